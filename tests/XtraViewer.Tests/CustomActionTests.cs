/*
 * Runs the XtraAfterInstallDll custom action in process through MsiHost.Program.Run with TargetDir
 * set, then checks the message box it raises. Run blocks until the action returns, so the box is
 * read and closed from a timer tick. The immediate run must return 0 and show TargetDir as text;
 * the deferred run must return 1603 with the caption Custom Action Error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XtraViewer.Tests
{
    public class CustomActionTests
    {
        private const string EntryPoint = "XtraAfterInstallDll!XtraAfterInstallDll.CustomAction.MyCustomAction";
        private const int Success = 0;
        /// <summary>
        /// Windows Installer's fatal-error code, the result expected when the action fails.
        /// </summary>
        private const int Failure = 1603;

        /// <summary>
        /// Runs the action through MsiHost as the installer runs it. A timer made on this thread
        /// ticks inside the message box's modal loop, reads the box and closes it.
        /// </summary>
        private static int RunAndCloseBox(bool deferred, out string text, out string caption)
        {
            string boxText = null;
            string boxCaption = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Until the box is open there are no forms, so the tick returns and the timer
                    // polls again 100 ms later.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (box == null)
                        return;
                    // The box's text is read by reflection from the non-public instance field
                    // msgbox_text, while the caption is the form's own Text.
                    boxText = (string) box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    boxCaption = box.Text;
                    box.Close();
                };
                timer.Start();
                // The trailing slash is part of the value that the immediate test expects the box
                // to show.
                var properties = new Dictionary<string, string> { { "TargetDir", "/opt/XtraViewer/" } };
                var result = MsiHost.Program.Run(EntryPoint, deferred, properties);
                // Copied only after Run returns; if no box ever opened, both outs stay null.
                text = boxText;
                caption = boxCaption;
                return result;
            }
        }

        [Fact]
        public void ImmediateActionShowsTargetDir()
        {
            string text, caption;

            Assert.Equal(Success, RunAndCloseBox(false, out text, out caption));
            Assert.Equal("/opt/XtraViewer/", text);
        }

        [Fact]
        public void DeferredActionCannotReadTargetDirAndFails()
        {
            string text, caption;

            Assert.Equal(Failure, RunAndCloseBox(true, out text, out caption));
            Assert.Equal("Custom Action Error", caption);
        }
    }
}
