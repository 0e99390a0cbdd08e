/*
 * Resolves a LocalizeString key to display text in three steps: text loaded from a translation
 * file, else a built-in English string, else the key's own name. The file-taking constructor fills
 * a dictionary from lines of the form Key=Text. The parameterless constructor leaves that
 * dictionary null, so only the built-in and name fallbacks apply. SaveToFile walks every
 * LocalizeString member, asks GetLocalizedString for its current text and writes it in the same
 * Key=Text format, so its output can be loaded back or edited into a new translation. The
 * dictionary is written only during construction and read afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace XtraViewer.Localizer
{
    public class BaseLocalizer
    {
        /// <summary>
        /// Translations keyed by enum member. It is null when built with the parameterless
        /// constructor, and the null check in GetLocalizedString allows for that.
        /// </summary>
        private Dictionary<LocalizeString, string> _localizeData;

        /// <summary>
        /// Virtual, so a subclass can supply its own texts. SaveToFile also calls it, so overridden
        /// texts end up in saved files.
        /// </summary>
        public virtual string GetLocalizedString(LocalizeString str)
        {
            // Loaded text wins over the built-in English: a file line Send=Envoyer makes Send
            // return Envoyer instead of Send.
            if (_localizeData != null && _localizeData.ContainsKey(str))
                return _localizeData[str];

            // Built-in English defaults. Members without a case here fall through to the name
            // fallback at the end.
            switch (str)
            {
                case LocalizeString.LiveThumbnail:
                    return "Live Thumbnail";
                case LocalizeString.Screen:
                    return "Screen";

                case LocalizeString.Connecting:
                    return "Connecting";
                case LocalizeString.ConnectingTo:
                    return "Connecting to";
                case LocalizeString.PleaseWait:
                    return "Please Wait";

                case LocalizeString.Connected:
                    return "Connected";
                case LocalizeString.ActiveSession:
                    return "Active Session";
                case LocalizeString.ExitSession:
                    return "Exit Session";
                case LocalizeString.Chat:
                    return "Chat";

                case LocalizeString.ThisComputer:
                    return "This Computer";
                case LocalizeString.RemoteComputer:
                    return "Remote Computer";
                case LocalizeString.Username:
                    return "Username";
                case LocalizeString.Password:
                    return "Password";
                case LocalizeString.RefreshPassword:
                    return "Refresh Password";
                case LocalizeString.SetPassword:
                    return "Set Password";
                case LocalizeString.ShowOrHidePassword:
                    return "Show/Hide Password";
                case LocalizeString.EditPassword:
                    return "Edit Password";
                case LocalizeString.UnattendedPassword:
                    return "Unattended Password";
                case LocalizeString.Connect:
                    return "Connect";

                case LocalizeString.ChangeCategory:
                    return "Change Category";
                case LocalizeString.Rename:
                    return "Rename";
                case LocalizeString.Remove:
                    return "Remove";
                case LocalizeString.Add:
                    return "Add";
                case LocalizeString.EditName:
                    return "Edit Name";

                case LocalizeString.AreYouSureToStopRemoteSession:
                    return "Are you sure to stop remote session";
                case LocalizeString.ShowChat:
                    return "Show chat";
                case LocalizeString.HideChat:
                    return "Hide chat";
                case LocalizeString.StopSession:
                    return "Stop Session";
                case LocalizeString.SendFile:
                    return "Send File";
                case LocalizeString.Send:
                    return "Send";
                case LocalizeString.ChatMessagePlaceHolder:
                    return "Chat message...";
                case LocalizeString.YouAreRemoting:
                    return "You are remoting";
                case LocalizeString.IsRemotingYourComputer:
                    return "is remoting your computer";
                case LocalizeString.ErrorReadingFile:
                    return "Error reading file";
                case LocalizeString.RequestingToSendFile:
                    return "Requesting to send file";
                case LocalizeString.WouldYouLikeToSendYouTheFile:
                    return "would you like to send you the file";
                case LocalizeString.Filename:
                    return "Filename";
                case LocalizeString.LiveThumbnailWillDisplayAfterYouConnectToAnyPartner:
                    return "Live thumbnail will display after you connect to any partner";
                case LocalizeString.Show:
                    return "Show";
                case LocalizeString.Hide:
                    return "Hide";
                case LocalizeString.Exit:
                    return "Exit";

                case LocalizeString.Disconnected:
                    return "Disconnected";
                case LocalizeString.FolderCategory:
                    return "Folder Category";
                case LocalizeString.AllCategory:
                    return "All Category";
                case LocalizeString.NoCategory:
                    return "No Category";
                case LocalizeString.Category:
                    return "Category";
                case LocalizeString.ShowOrHideIP:
                    return "Show/Hide IP";
                case LocalizeString.NewConnection:
                    return "New Connection";
                case LocalizeString.Getting:
                    return "Getting";
                case LocalizeString.ThereIsNewVersion:
                    return "There is new version";
                case LocalizeString.TheApplicationWillUpdateRightNow:
                    return "The application will update right now";
                case LocalizeString.NewCategory:
                    return "New Category";
                case LocalizeString.RemoteAddressCouldNotBeTheSameAsYourAddress:
                    return "Remote address could not be the same as your address";
                case LocalizeString.NotConnected:
                    return "Not connected";
                case LocalizeString.IncorrectPassword:
                    return "Incorrect Password";
                case LocalizeString.PasswordRequired:
                    return "Password required";
                case LocalizeString.CouldNotConnectToAddress:
                    return "Could not connect to address";
                case LocalizeString.Unknown:
                    return "Unknown";
                case LocalizeString.PasswordConfiguration:
                    return "Password Configuration";


                case LocalizeString.You:
                    return "You";
                case LocalizeString.Me:
                    return "Me";
                case LocalizeString.TheFileNotExistsAnymore:
                    return "The file not exists anymore";
                case LocalizeString.Save:
                    return "Save";
                case LocalizeString.Cancel:
                    return "Cancel";
                case LocalizeString.OpenFolder:
                    return "Open Folder";
                case LocalizeString.FileReceived:
                    return "File Received";
                case LocalizeString.WaitingForResponse:
                    return "Waiting...";
                case LocalizeString.Cancelled:
                    return "Cancelled";
                case LocalizeString.FileSent:
                    return "File Sent";
                case LocalizeString.StartWithWindows:
                    return "Start with Windows";
                case LocalizeString.UpdateThumbInSeconds:
                    return "Update Time (s)";
                case LocalizeString.ThumbSize:
                    return "Thumb Size";
                case LocalizeString.AlreadyConnectToThisPartner:
                    return "Already connected to this partner";
                case LocalizeString.WouldYouLikeToConnectAnyway:
                    return "Would you like to connect anyway?";
                case LocalizeString.HasDisconnected:
                    return "Has disconnected";
                case LocalizeString.SomeFeaturesAreNotSupported:
                    return "Some features are not supported";
                case LocalizeString.CouldNotConnectTo:
                    return "Could not connect to";
                case LocalizeString.CheckForUpdate:
                    return "Check for update";
                case LocalizeString.Restart:
                    return "Restart";
                case LocalizeString.AreYouSureToRestartApplication:
                    return "Are you sure to restart application?";
                case LocalizeString.YourApplicationIsUpToDate:
                    return "Your application is up to date";
                case LocalizeString.IsTyping:
                    return "Is typing...";
                case LocalizeString.NewName:
                    return "New name";
                case LocalizeString.AlreadyExists:
                    return "Already exists";
                case LocalizeString.NewFolder:
                    return "New folder";
                case LocalizeString.Reconnect:
                    return "Reconnect";

                case LocalizeString.DragFileHereToSend:
                    return "Drag file here to send";

                case LocalizeString.LicenseKey:
                    return "License key";
                case LocalizeString.YourLicenseKey:
                    return "Your license key";
            }

            // Last resort is the member's identifier. For example, RecentSessions has no case
            // above, so with no file entry it yields the string RecentSessions.
            return str.ToString();
        }

        /// <summary>
        /// Leaves _localizeData null, so lookups give English defaults or member names only.
        /// </summary>
        public BaseLocalizer()
        {
        }

        /// <summary>
        /// A missing or unreadable path makes File.ReadAllLines throw, so no object is built in
        /// that case.
        /// </summary>
        public BaseLocalizer(string localizeFileName)
        {
            LoadLocalizeData(localizeFileName);
        }

        private void LoadLocalizeData(string localizeFileName)
        {
            var lines = File.ReadAllLines(localizeFileName).ToList();

            // Created before any line is parsed, so a loaded localizer holds a non-null dictionary
            // even if it is empty.
            _localizeData = new Dictionary<LocalizeString, string>();

            foreach (var line in lines)
            {
                // The key is the text before the first '='. A blank line yields an empty key,
                // which fails to parse and is skipped.
                var parts = line.Split('=');
                var name = parts[0];
                // The text is the line with the key-and-'=' prefix removed: Or=x=y gives the text
                // x=y.
                var text = line.Replace(parts[0] + "=", "");
                LocalizeString key;
                // The name must match an enum member, and this overload is case-sensitive. Lines
                // that don't parse, such as headers or blank lines, are skipped.
                if (!Enum.TryParse(name, out key))
                    continue;

                // On a duplicate key the first line wins, and later ones are ignored instead of
                // throwing as Add would.
                if (!_localizeData.ContainsKey(key))
                    _localizeData.Add(key, text);
            }
        }

        /// <summary>
        /// Writes one Key=Text line per enum member in value order, which here matches declaration
        /// order. The output uses the format LoadLocalizeData reads.
        /// </summary>
        public void SaveToFile(string fileName)
        {
            // Names are collected as strings and parsed back below. Each parse gives back the same
            // member, since no two members share a value.
            var names = Enum.GetValues(typeof(LocalizeString)).Cast<object>().Select(e => e.ToString()).ToList();

            var builder = new StringBuilder();
            foreach (var name in names)
            {
                var key = (LocalizeString) Enum.Parse(typeof(LocalizeString), name);
                // Uses the full lookup, so a member with neither file text nor built-in English is
                // written as Name=Name, e.g. Accept=Accept.
                var text = GetLocalizedString(key);

                builder.AppendLine(name + "=" + text);
            }

            // Replaces any existing file at fileName; a failing path throws.
            File.WriteAllText(fileName, builder.ToString());
        }
    }
}
