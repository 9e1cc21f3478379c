using System.Drawing;
using System.Windows.Forms;

namespace GalGameTranslationShell
{
    /// <summary>
    /// 背景可透明的文本框
    /// The background is drawn with BackAlpha, so what lies behind the box shows through it.
    /// </summary>
    public class AlphaBlendTextBox : TextBox
    {
        private byte backAlpha = 255;

        public AlphaBlendTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 背景透明度, 0 为全透明, 255 为不透明
        /// </summary>
        public byte BackAlpha
        {
            get
            {
                return backAlpha;
            }

            set
            {
                backAlpha = value;
                // The colour already set takes the new alpha.
                BackColor = BackColor;
            }
        }

        /// <summary>
        /// Any colour set here keeps its RGB and takes BackAlpha as its alpha.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = Color.FromArgb(backAlpha, value);
            }
        }
    }
}
