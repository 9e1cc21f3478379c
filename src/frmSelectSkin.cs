/*
 * Lets the user pick a skin from SkinManager's names, listed after a no-skin entry. Each selection
 * previews at once through SkinManager and the main form's background. OK saves the current skin,
 * and any other close restores the saved one and reloads the background. SkinManager's state and
 * the main form are shared with the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalGameTranslationShell
{
    /// <summary>
    /// Skin dialog. Picking a name previews it; OK keeps it, Cancel or closing goes back to the
    /// saved skin. A skin and a background image exclude each other.
    /// </summary>
    public class frmSelectSkin : Form
    {
        #region Private Field
        private IContainer components = null;
        private ListBox lstSkins;
        private Button btnOK;
        private Button btnCancel;
        private frmMain mainForm;
        #endregion
        public frmSelectSkin(frmMain mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
        }

        #region Form Event

        private void frmSelectSkin_Load(object sender, EventArgs e)
        {
            if (!SkinManager.ChkDir())
            {
                MessageBox.Show("找不到 Skins 文件夹");
                Close();
                return;
            }
            // Item 0 is no skin; the skins follow it. CurSkin is null while no skin was ever set.
            lstSkins.Items.AddRange(SkinManager.GetSkinNames());
            // Any name not in the list, including the empty string used for null, gives IndexOf
            // -1, and Math.Max turns that into item 0.
            lstSkins.SelectedIndex = Math.Max(0, lstSkins.Items.IndexOf(SkinManager.CurSkin ?? String.Empty));
            // Wired after the first selection, so opening previews nothing.
            lstSkins.SelectedIndexChanged += new EventHandler(lstSkins_SelectedIndexChanged);
        }
        /// <summary>
        /// 关闭时, 除确定外都回到保存的皮肤
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void frmSelectSkin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After OK the skin was already saved by btnOK_Click, so nothing is undone.
            if (DialogResult == DialogResult.OK) return;
            // A null or empty saved name means no skin was kept, so the preview is removed instead
            // of set.
            if (String.IsNullOrEmpty(SkinManager.PrvSkin)) SkinManager.ResetSkin();
            else SkinManager.SetSkin(SkinManager.PrvSkin);
            // A preview may have cleared the background, so it is loaded again.
            mainForm.LoadBackgroundImage();
        }
        #endregion

        #region Control Event
        /// <summary>
        /// 预览皮肤
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void lstSkins_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSkins.SelectedIndex == 0)
            {
                SkinManager.ResetSkin();
                mainForm.LoadBackgroundImage();
            }
            else
            {
                SkinManager.SetSkin((string)lstSkins.SelectedItem);
                // The preview only clears the image; OK disables it, and a close without OK
                // reloads it.
                mainForm.ClearBackgroundImage();
            }
        }
        /// <summary>
        /// 保存皮肤
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SkinManager.SaveSkin();
            // With no skin chosen, the background is left as it is.
            if (!String.IsNullOrEmpty(SkinManager.CurSkin)) mainForm.DisableBackgroundImage();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lstSkins = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lstSkins
            // 
            lstSkins.Items.Add("(不使用皮肤)");
            lstSkins.Location = new Point(12, 12);
            lstSkins.Name = "lstSkins";
            lstSkins.Size = new Size(200, 160);
            lstSkins.TabIndex = 0;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(56, 182);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(137, 182);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "取消";
            // 
            // frmSelectSkin
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(224, 217);
            Controls.Add(lstSkins);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectSkin";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择皮肤";
            TopMost = true;
            Load += new EventHandler(frmSelectSkin_Load);
            FormClosed += new FormClosedEventHandler(frmSelectSkin_FormClosed);
            ResumeLayout(false);

        }
    }
}
