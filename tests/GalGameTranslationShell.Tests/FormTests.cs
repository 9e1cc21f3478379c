/*
 * Drives a shown main form through Reach to check the background image, panel transparency, drag
 * and drop, and the settings written at exit. The tests read and write the program's folder and
 * DataMgr.DataBox.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using GalGameTranslationShell.Data;
using Xunit;

namespace GalGameTranslationShell.Tests
{
    [Collection("Program")]
    public class FormTests
    {
        [Fact]
        public void BackgroundIsLoadedLaidOutAndDeleted()
        {
            // A 40 by 30 bitmap saved as bgi in the program's folder lets the loaded image's size
            // show where it came from.
            using (Bitmap picture = new Bitmap(40, 30))
                picture.Save(Program.Path + "bgi");
            using (frmMain form = new frmMain())
            {
                form.Show();
                form.LoadBackgroundImage();
                Assert.Equal(new Size(40, 30), form.BackgroundImage.Size);
                // Index 3 is expected to give Stretch, which is value 3 of ImageLayout.
                Reach.Field<ComboBox>(form, "cmbBackgroundImageLayout").SelectedIndex = 3;
                Assert.Equal(ImageLayout.Stretch, form.BackgroundImageLayout);
                form.DisableBackgroundImage();
                Assert.Null(form.BackgroundImage);
            }
            // Disabling must delete the saved bgi file as well as drop the shown image.
            Assert.False(File.Exists(Program.Path + "bgi"));
        }

        [Fact]
        public void TransparencySetsTheAlphaOfTheFourPanels()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                // A setting of 4 is expected to give each of the four group boxes an alpha of 100.
                Reach.Field<NumericUpDown>(form, "nudGrbAlpha").Value = 4;
                foreach (string panel in new[] { "grbPath", "grbAGTH", "grbUI", "grbRun" })
                    Assert.Equal(100, Reach.Field<GroupBox>(form, panel).BackColor.A);
            }
        }

        [Fact]
        public void DropsFillTheBoxes()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                TextBox game = Reach.Field<TextBox>(form, "txtGamePath");
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { "first.exe", "second.exe" });
                // The handler is called directly with the game box as sender; of two dropped
                // files, only the first is expected in GamePath.
                Reach.Call(form, "txt_File_DragDrop", game, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("first.exe", DataMgr.DataBox.GamePath);
                TextBox code = Reach.Field<TextBox>(form, "txtSpCode");
                code.Text = "old";
                DataObject text = new DataObject(DataFormats.UnicodeText, "/HS-8@0");
                // A text drop is expected to replace the box's old text, not add to it.
                Reach.Call(form, "Text_DragDrop", code, new DragEventArgs(text, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("/HS-8@0", code.Text);
            }
        }

        [Fact]
        public void SettingsAreSavedAtExit()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                Reach.Field<TextBox>(form, "txtSpCode").Text = "/HA-8";
                Reach.Field<CheckBox>(form, "chkEnableApp").Checked = true;
                Reach.Field<NumericUpDown>(form, "nudKF2").Value = 5;
                form.Size = new Size(500, 400);
                // The values were set only through the controls, so closing must carry them into
                // the settings that get saved.
                form.Close();
            }
            // The exit handler is called by reflection so the data file is written now.
            Reach.Call(typeof(DataMgr), "Application_ApplicationExit", null, null);
            string file = Reach.Field<string>(typeof(DataMgr), "FILE_NAME");
            DataBox saved;
            using (FileStream stream = File.OpenRead(file))
                saved = (DataBox)new BinaryFormatter().Deserialize(stream);
            // The file is deleted before the asserts so a failing one leaves nothing for later
            // tests.
            File.Delete(file);
            Assert.Equal("/HA-8", saved.SpCode);
            Assert.True(saved.UseApp);
            Assert.Equal(5, saved.PKF2);
            Assert.Equal(new Size(500, 400), saved.FrmSize);
        }
    }
}
