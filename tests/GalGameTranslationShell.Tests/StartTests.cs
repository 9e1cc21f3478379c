/*
 * Checks that stored settings reach the main form's controls, and that the program started under
 * mono keeps running when its data file is cut short.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GalGameTranslationShell.Data;
using Xunit;

namespace GalGameTranslationShell.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void ShownMainFormHoldsTheStoredSettings()
        {
            DataMgr.DataBox.GamePath = "game.exe";
            DataMgr.DataBox.SpCode = "/HA-4@1234";
            DataMgr.DataBox.IsKF = true;
            DataMgr.DataBox.PKF1 = 3;
            DataMgr.DataBox.Alpha = 4;
            // The settings are set before the form is made, so it must read them when built or
            // shown.
            using (frmMain form = new frmMain())
            {
                form.Show();
                Assert.Equal("game.exe", Reach.Field<TextBox>(form, "txtGamePath").Text);
                Assert.Equal("/HA-4@1234", Reach.Field<TextBox>(form, "txtSpCode").Text);
                Assert.True(Reach.Field<CheckBox>(form, "chkKF").Checked);
                Assert.Equal(3, Reach.Field<NumericUpDown>(form, "nudKF1").Value);
                Assert.Equal(4, Reach.Field<NumericUpDown>(form, "nudGrbAlpha").Value);
            }
        }

        [Fact]
        public void StartGoesOnWithNewSettingsWhenTheDataFileIsCutShort()
        {
            string file = ProgramFolder.Folder + "GalGameTranslationShell.DAT";
            // The four bytes make a data file that ends early.
            File.WriteAllBytes(file, new byte[] { 0, 1, 0, 0 });
            ProcessStartInfo start = new ProcessStartInfo("mono", "GalGameTranslationShell.exe");
            start.WorkingDirectory = ProgramFolder.Folder;
            start.UseShellExecute = false;
            using (Process program = Process.Start(start))
            {
                // A start that fails ends the program at once; one that goes on shows the window.
                bool ended = program.WaitForExit(5000);
                // A program still running is killed and the file deleted before the assert, so
                // neither outlives a failing run.
                if (!ended) program.Kill();
                File.Delete(file);
                Assert.False(ended);
            }
        }
    }
}
