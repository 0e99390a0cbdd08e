/*
 * Checks how BaseLocalizer builds its texts: built-in texts first, then NAME=text lines from a
 * translation file. Each test writes its file to a temp path through WriteTranslation. It also
 * checks that a saved file reads back the same texts and that XtraViewerLocalizer pairs a name
 * with a localizer.
 */
using System;
using System.IO;
using System.Linq;
using XtraViewer.Localizer;
using Xunit;

namespace XtraViewer.Tests
{
    public class LocalizerTests
    {
        private static string WriteTranslation(params string[] lines)
        {
            // GetTempFileName already creates an empty file, which WriteAllLines overwrites with
            // one line per argument.
            var fileName = Path.GetTempFileName();
            File.WriteAllLines(fileName, lines);
            return fileName;
        }

        [Fact]
        public void BuiltInTextsFallBackToMemberName()
        {
            var localizer = new BaseLocalizer();

            Assert.Equal("Waiting...", localizer.GetLocalizedString(LocalizeString.WaitingForResponse));
            // RecentSessions has no built-in text, so the member name itself is returned.
            Assert.Equal("RecentSessions", localizer.GetLocalizedString(LocalizeString.RecentSessions));
        }

        [Fact]
        public void TranslationFileWinsOverBuiltInTexts()
        {
            // Sendd matches no member and is skipped, and of the two Send lines the first one is
            // kept. Chat= maps Chat to an empty string instead of its built-in text.
            var localizer = new BaseLocalizer(WriteTranslation(
                "Sendd=skipped",
                "Send=Envoyer",
                "Send=ignored",
                "Chat="));

            Assert.Equal("Envoyer", localizer.GetLocalizedString(LocalizeString.Send));
            Assert.Equal("", localizer.GetLocalizedString(LocalizeString.Chat));
            // A member absent from the file keeps its built-in text.
            Assert.Equal("Waiting...", localizer.GetLocalizedString(LocalizeString.WaitingForResponse));
        }

        [Fact]
        public void MissingTranslationFileThrows()
        {
            // A fresh GUID name means no such file exists.
            var fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

            Assert.Throws<FileNotFoundException>(() => new BaseLocalizer(fileName));
        }

        [Fact]
        public void SavedFileReadsBackEveryText()
        {
            var localizer = new BaseLocalizer(WriteTranslation("Send=Envoyer"));
            var fileName = Path.GetTempFileName();

            localizer.SaveToFile(fileName);

            var members = Enum.GetValues(typeof(LocalizeString)).Cast<LocalizeString>().ToList();
            // The saved file holds one member=text line per member in enum order, translated texts
            // included.
            Assert.Equal(members.Select(m => m + "=" + localizer.GetLocalizedString(m)), File.ReadAllLines(fileName));
            var reloaded = new BaseLocalizer(fileName);
            // Loading the saved file gives back every text unchanged, so the round trip loses
            // nothing.
            Assert.All(members, m => Assert.Equal(localizer.GetLocalizedString(m), reloaded.GetLocalizedString(m)));
            Assert.Equal("Envoyer", reloaded.GetLocalizedString(LocalizeString.Send));
        }

        [Fact]
        public void NamedSetGivesItsNameAndTexts()
        {
            IXtraViewerLocalizer set = new XtraViewerLocalizer("French", new BaseLocalizer(WriteTranslation("Send=Envoyer")));

            Assert.Equal("French", set.Name);
            Assert.Equal("Envoyer", set.Localizer.GetLocalizedString(LocalizeString.Send));
        }
    }
}
