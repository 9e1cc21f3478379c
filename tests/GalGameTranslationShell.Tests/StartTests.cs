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
    }
}
