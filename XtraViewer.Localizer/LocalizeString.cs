/*
 * Names every piece of user-facing text as a key that BaseLocalizer looks up. The member names
 * themselves are the keys in translation files: LoadLocalizeData parses them and SaveToFile writes
 * them. Renaming a member therefore leaves existing file lines for it unmatched, and those lines
 * are skipped. Members take implicit integer values by position, and SaveToFile writes them in
 * that order.
 */
namespace XtraViewer.Localizer
{
    public enum LocalizeString
    {
        LiveThumbnail,
        Screen,

        // Remote
        Connecting,
        ConnectingTo,
        PleaseWait,

        Connected,
        ActiveSession,
        ExitSession,
        Chat,

        ThisComputer,
        RemoteComputer,
        Username,
        Password,
        RefreshPassword,
        SetPassword,
        ShowOrHidePassword,
        EditPassword,
        UnattendedPassword,

        Connect,
        Disconnected,

        ChangeCategory,
        Rename,
        Remove,
        Add,
        EditName,

        AreYouSureToStopRemoteSession,
        ShowChat,
        HideChat,
        StopSession,
        SendFile,
        Send,
        ChatMessagePlaceHolder,
        YouAreRemoting,
        IsRemotingYourComputer,
        ErrorReadingFile,
        RequestingToSendFile,
        WouldYouLikeToSendYouTheFile,
        Filename,

        LiveThumbnailWillDisplayAfterYouConnectToAnyPartner,
        Show,
        Hide,
        Exit,

        /// <summary>
        /// RecentSessions, Accept and Reject have no built-in English text in BaseLocalizer.
        /// Without a file entry, they display as their own names.
        /// </summary>
        RecentSessions,

        FolderCategory,
        AllCategory,
        NoCategory,
        Category,

        ShowOrHideIP,
        NewConnection,
        Getting,

        ThereIsNewVersion,
        TheApplicationWillUpdateRightNow,
        NewCategory,
        RemoteAddressCouldNotBeTheSameAsYourAddress,
        NotConnected,
        IncorrectPassword,
        CouldNotConnectToAddress,
        Unknown,
        PasswordRequired,

        // chat
        You,
        Me,

        // password
        PasswordConfiguration,

        Accept,
        Reject,

        // file
        TheFileNotExistsAnymore,
        Save,
        Cancel,
        OpenFolder,
        FileReceived,
        WaitingForResponse,
        Cancelled,
        FileSent,

        // option
        StartWithWindows,
        UpdateThumbInSeconds,
        ThumbSize,

        AlreadyConnectToThisPartner,
        WouldYouLikeToConnectAnyway,
        HasDisconnected,
        SomeFeaturesAreNotSupported,
        CouldNotConnectTo,
        CheckForUpdate,
        Restart,
        AreYouSureToRestartApplication,
        YourApplicationIsUpToDate,
        IsTyping,
        NewName,
        AlreadyExists,
        NewFolder,
        Reconnect,
        
        /// <summary>
        /// From here on, only DragFileHereToSend, LicenseKey and YourLicenseKey have built-in
        /// English text. The rest return their own names unless a loaded file supplies them; for
        /// example, ScreenSize yields "ScreenSize".
        /// </summary>
        ScreenModeShrink,
        ScreenModeStretch,

        ScreenSize,

        TheConnectionHasBeenLost,
        TryingReconnect,

        Online,
        Offline,
        ClickRetryToReconnect,

        StartService,
        On,
        Off,
        Speaker,
        SpeakerOn,
        SpeakerOff,
        Audio,
        AudioOn,
        AudioOff,

        RecordScreen,
        StartRecordScreen,
        StopRecordScreen,
        ComingSoon,
        Notification,
        ThisFeatureIsComingSoon,

        Scale,
        ScreenScale,

        DragFileHereToSend,
        Or,
        MaxFileSizeToSend,
        FileTooBig,

        Compressing,

        LicenseKey,
        YourLicenseKey,
        InvalidLicenseKey,
        ValidLicenseKey,
        NotRegistered,
        License,
        Email,
        Name,
        Forever,
        ExpiredDate,
        InvalidEmail,

        Setting,
        AudioSetting,
        Disable,
        Enable,
        StandardDevice,
        SpecifyDevice,
        OutputAudio,
        TransmissionAudio,
        Apply,
        Close,

        RecordingScreen,
        ClickHereToStopRecordingScreen,
        VideoSaved,
        WouldYouLikeToOpenRecordedVideoFile,
        Successfully,
        Failure,

        ThisAudioDeviceIsNotSupported,

        CheckLogFileForMoreDetail,

        Favorite,
        Favorites,
        Address,

        /// <summary>
        /// Last member; adding new members after it keeps every earlier member's value unchanged.
        /// </summary>
        AreYouSureToExitXtraViewer
    }
}
