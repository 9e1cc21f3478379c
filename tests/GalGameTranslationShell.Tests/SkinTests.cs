/*
 * Checks skin names and the dialog's OK and Cancel paths against a Skins folder that the
 * constructor fills before every test.
 */
using System.IO;
using System.Windows.Forms;
using GalGameTranslationShell.Data;
using Xunit;

namespace GalGameTranslationShell.Tests
{
    [Collection("Program")]
    public class SkinTests
    {
        static readonly string Skins = ProgramFolder.Folder + "Skins";

        public SkinTests()
        {
            Directory.CreateDirectory(Skins);
            // a.b.ssk shows that only the last extension is cut, and readme.txt that other files
            // are left out.
            foreach (string name in new[] { "Blue.ssk", "a.b.ssk", "readme.txt" })
                File.WriteAllText(Path.Combine(Skins, name), "");
        }

        [Fact]
        public void SkinNamesAreTheSkinFilesByTheirWholeName()
        {
            string[] names = SkinManager.GetSkinNames();
            Assert.Equal(2, names.Length);
            Assert.Contains("Blue", names);
            Assert.Contains("a.b", names);
        }

        [Fact]
        public void PickThenOkKeepsTheSkinAndDropsTheBackground()
        {
            File.WriteAllText(Program.Path + "bgi", "");
            using (frmMain main = new frmMain())
            using (frmSelectSkin dialog = new frmSelectSkin(main))
            {
                dialog.Show();
                // Setting SelectedItem raises the handler that Load wired, so the skin is
                // previewed at once.
                Reach.Field<ListBox>(dialog, "lstSkins").SelectedItem = "a.b";
                Reach.Field<Button>(dialog, "btnOK").PerformClick();
                // The dialog is modeless, so Close is what raises FormClosed with the result the
                // button set.
                dialog.Close();
            }
            Assert.Equal("a.b", DataMgr.DataBox.SkinName);
            // A kept skin is expected to delete the saved background file.
            Assert.False(File.Exists(Program.Path + "bgi"));
        }

        [Fact]
        public void PickThenCancelGoesBackToTheSavedSkin()
        {
            DataMgr.DataBox.SkinName = "Blue";
            SkinManager.LoadSkin();
            using (frmMain main = new frmMain())
            using (frmSelectSkin dialog = new frmSelectSkin(main))
            {
                dialog.Show();
                Reach.Field<ListBox>(dialog, "lstSkins").SelectedItem = "a.b";
                // Only the current skin moves with the preview; the saved name stays Blue until
                // OK.
                Assert.Equal("a.b", SkinManager.CurSkin);
                Reach.Field<Button>(dialog, "btnCancel").PerformClick();
                dialog.Close();
            }
            Assert.Equal("Blue", DataMgr.DataBox.SkinName);
            Assert.Equal("Blue", SkinManager.CurSkin);
        }
    }
}
