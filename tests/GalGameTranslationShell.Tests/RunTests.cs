/*
 * Runs the main form's run button and path checks against shell scripts under a run folder, set as
 * the tool and game paths in DataMgr.DataBox. The scripts write what they were given and their
 * process ids to files the tests then read.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GalGameTranslationShell.Data;
using Xunit;

namespace GalGameTranslationShell.Tests
{
    [Collection("Program")]
    public class RunTests
    {
        static readonly string Dir = ProgramFolder.Folder + "run" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Writes an executable shell script and returns its path.
        /// </summary>
        static string Script(string name, string body)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Dir + name));
            File.WriteAllText(Dir + name, "#!/bin/sh\n" + body + "\n");
            // The shebang line and the execute bit, set before returning, let the script be
            // started as a program.
            Process.Start("chmod", "+x \"" + Dir + name + "\"").WaitForExit();
            return Dir + name;
        }

        [Fact]
        public void RunStartsAgthWithTheCheckedOptionsAndEndsTheHelpers()
        {
            // Each argument is printed in brackets, so /C /T gives [/C][/T] and a path with a
            // space stays one item; pwd adds the working folder as a second line.
            DataMgr.DataBox.AGTH = Script("agth", "{ printf '[%s]' \"$@\"; echo; pwd; } > \"" + Dir + "agth.txt\"");
            // exec keeps the id written by $$ for the sleeping process, so the check below finds
            // that very process ended or alive.
            DataMgr.DataBox.C2tran = Script("c2tran", "echo $$ > \"" + Dir + "c2tran.pid\"; exec sleep 60");
            DataMgr.DataBox.JBeijingV6 = Script("jbv6", "echo $$ > \"" + Dir + "jbv6.pid\"; exec sleep 60");
            DataMgr.DataBox.GamePath = Script("my game/game.exe", "");
            DataMgr.DataBox.SpCode = "/HS";
            using (frmMain form = new frmMain())
            {
                form.Show();
                Reach.Field<CheckBox>(form, "chkTop").Checked = true;
                Reach.Field<CheckBox>(form, "chkConvert").Checked = true;
                Reach.Field<CheckBox>(form, "chkRemoveRep").Checked = true;
                Reach.Field<NumericUpDown>(form, "nudRemoveRep").Value = 3;
                Reach.Field<CheckBox>(form, "chkKF").Checked = true;
                Reach.Field<NumericUpDown>(form, "nudKF1").Value = 2;
                Reach.Field<NumericUpDown>(form, "nudKF2").Value = 1;
                Reach.Call(form, "btnRun_Click", null, null);
                Assert.True(form.Visible);
            }
            string[] record = File.ReadAllLines(Dir + "agth.txt");
            // The options come in a fixed order: /KS3 carries nudRemoveRep's 3, /KF2:1 carries
            // nudKF1 and nudKF2, then the special code and last the game path.
            Assert.Equal("[/C][/T][/R][/KS3][/KF2:1][/HS][" + Dir + "my game/game.exe]", record[0]);
            // The game is expected to start in its own folder, not the test's working folder.
            Assert.Equal(Dir + "my game", record[1]);
            // A folder under /proc exists only while the process with that id lives, so the
            // helpers get a short time to end first.
            Thread.Sleep(200);
            foreach (string helper in new[] { "c2tran.pid", "jbv6.pid" })
                Assert.False(Directory.Exists("/proc/" + File.ReadAllText(Dir + helper).Trim()));
        }

        [Fact]
        public void RunRefusesAnEmptyBoxAndAPathThatNamesNoFile()
        {
            DataMgr.DataBox.AGTH = DataMgr.DataBox.C2tran = DataMgr.DataBox.JBeijingV6 = Script("tool", "");
            DataMgr.DataBox.GamePath = "";
            using (frmMain form = new frmMain())
            {
                form.Show();
                // The checks read the text boxes, so the empty game box fails and a filled one
                // passes even when its file is missing.
                Assert.True((bool)Reach.Call(form, "ChkTxtEmpty"));
                Reach.Field<TextBox>(form, "txtGamePath").Text = Dir + "gone.exe";
                Assert.False((bool)Reach.Call(form, "ChkTxtEmpty"));
                Assert.False((bool)Reach.Call(form, "ChkFileExists"));
                Reach.Field<TextBox>(form, "txtGamePath").Text = Dir + "tool";
                Assert.True((bool)Reach.Call(form, "ChkFileExists"));
            }
        }

        [Fact]
        public void DetectFillsThePathOnlyWhenTheToolLiesBesideTheExe()
        {
            string agth = ProgramFolder.Folder + Path.Combine("AGTH", "agth.exe");
            string path = "prior";
            PathDetect.DetectAGTH(ref path);
            Assert.Equal("prior", path);
            Directory.CreateDirectory(Path.GetDirectoryName(agth));
            File.WriteAllText(agth, "");
            PathDetect.DetectAGTH(ref path);
            // The folder is removed before the assert so a failure leaves no agth.exe for later
            // tests.
            Directory.Delete(Path.GetDirectoryName(agth), true);
            Assert.Equal(agth, path);
        }
    }
}
