/*
 * A Windows Forms window gathers the paths of AGTH, c2tran, jBeijingV6 and a game, along with AGTH
 * switches and appearance settings, and then starts the three helper programs together. On load,
 * each setting control is bound both ways to DataMgr.DataBox with OnPropertyChanged, so edits
 * reach that object as they happen, and the window size is written back on close. The run button
 * checks that all four paths are filled in and exist, and builds the AGTH command line from the
 * checked options. It then starts AGTH, c2tran minimized and jBeijingV6, hides the form, and
 * blocks until AGTH exits, killing whichever of the other two is still running. The remaining
 * handlers manage the background image, its layout, a skin dialog and the group boxes'
 * transparency, keeping the image in a file named "bgi" under Program.Path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using GalGameTranslationShell.Data;
using TextBox = System.Windows.Forms.TextBox;

namespace GalGameTranslationShell
{
    public class frmMain : Form
    {
        /// <summary>
        /// btnRun_Click calls this with c2tran's main window handle and the value 6 to set that
        /// window's show state.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        #region Private Field
        private IContainer components = null;
        private Label label2;
        /// <summary>
        /// The four path boxes are ReadOnly, so their text changes only through the browse dialog
        /// or a file drop, and each change reaches DataBox through its Text binding.
        /// </summary>
        private AlphaBlendTextBox txtAGTHPath;
        private Button btnFindAGTH;
        private Label label3;
        private AlphaBlendTextBox txtc2tranPath;
        private Button btnFindc2tran;
        private Label label4;
        private AlphaBlendTextBox txtJBV6Path;
        private Button btnFindJBV6;
        /// <summary>
        /// A single exe-filtered dialog serves all four browse buttons through GetFileNameFromofd.
        /// </summary>
        private OpenFileDialog ofd_exe;
        private Label label1;
        private AlphaBlendTextBox txtGamePath;
        private Button btnFindGame;
        private Button btnRun;
        private CheckBox chkConvert;
        private Label label5;
        private AlphaBlendTextBox txtSpCode;
        private CheckBox chkEnableApp;
        private Label label6;
        /// <summary>
        /// When chkRemoveRep is checked, this value is appended directly after /KS in the AGTH
        /// arguments.
        /// </summary>
        private NumericUpDown nudRemoveRep;
        private Label label10;
        private CheckBox chkRemoveRep;
        private CheckBox chkKF;
        /// <summary>
        /// nudKF1 and nudKF2 give the two numbers of "/KF a:b"; the designer sets them to 32 and 16
        /// and caps nudKF1 at 1024.
        /// </summary>
        private NumericUpDown nudKF1;
        private NumericUpDown nudKF2;
        private Label label9;
        private Button btnChangeSkin;
        private GroupBox grbPath;
        private GroupBox grbAGTH;
        private ComboBox cmbBackgroundImageLayout;
        private Button btnChangeBackgroundImage;
        private GroupBox grbUI;
        private OpenFileDialog ofd_img;
        private Button btnDisableBgi;
        private GroupBox grbRun;
        /// <summary>
        /// Ranges from 0 to 10 and is multiplied by 25 in nudGrbAlpha_ValueChanged to give the
        /// group boxes' alpha.
        /// </summary>
        private NumericUpDown nudGrbAlpha;
        private CheckBox chkTop;
        #endregion
        /// <summary>
        /// Only the controls are built here; stored settings and the background are applied later,
        /// in frmMain_Load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        #region Form Event

        /// <summary>
        /// Adding a binding copies the stored value into its control, so handlers such as
        /// cmbBackgroundImageLayout_SelectedIndexChanged and nudGrbAlpha_ValueChanged run whenever
        /// the stored value differs from the designer default.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            LoadBackgroundImage();

            // The stored index is cast directly to ImageLayout by the combo's SelectedIndexChanged
            // handler.
            cmbBackgroundImageLayout.DataBindings.Add("SelectedIndex", DataMgr.DataBox, "BgiLayout", false, DataSourceUpdateMode.OnPropertyChanged);
            nudGrbAlpha.DataBindings.Add("Value", DataMgr.DataBox, "Alpha", false, DataSourceUpdateMode.OnPropertyChanged);
            // The size comes from DataBox and is stored again in frmMain_FormClosed; a first start
            // has none stored and keeps the designed size.
            if (!DataMgr.DataBox.FrmSize.IsEmpty) this.Size = DataMgr.DataBox.FrmSize;

            txtAGTHPath.DataBindings.Add("Text", DataMgr.DataBox, "AGTH", false, DataSourceUpdateMode.OnPropertyChanged);

            chkTop.DataBindings.Add("Checked", DataMgr.DataBox, "Top", false, DataSourceUpdateMode.OnPropertyChanged);
            chkRemoveRep.DataBindings.Add("Checked", DataMgr.DataBox, "IsRemoveRep", false, DataSourceUpdateMode.OnPropertyChanged);
            nudRemoveRep.DataBindings.Add("Value", DataMgr.DataBox, "RemoveRep", false, DataSourceUpdateMode.OnPropertyChanged);
            chkKF.DataBindings.Add("Checked", DataMgr.DataBox, "IsKF", false, DataSourceUpdateMode.OnPropertyChanged);
            nudKF1.DataBindings.Add("Value", DataMgr.DataBox, "PKF1", false, DataSourceUpdateMode.OnPropertyChanged);
            nudKF2.DataBindings.Add("Value", DataMgr.DataBox, "PKF2", false, DataSourceUpdateMode.OnPropertyChanged);
            // These two boxes clear each other in their CheckedChanged handlers, and because
            // Checked is bound OnPropertyChanged, the cleared value is written back to DataBox as
            // well.
            chkEnableApp.DataBindings.Add("Checked", DataMgr.DataBox, "UseApp", false, DataSourceUpdateMode.OnPropertyChanged);
            chkConvert.DataBindings.Add("Checked", DataMgr.DataBox, "ConvertLocal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSpCode.DataBindings.Add("Text", DataMgr.DataBox, "SpCode", false, DataSourceUpdateMode.OnPropertyChanged);
            txtGamePath.DataBindings.Add("Text", DataMgr.DataBox, "GamePath", false, DataSourceUpdateMode.OnPropertyChanged);
            txtc2tranPath.DataBindings.Add("Text", DataMgr.DataBox, "C2tran", false, DataSourceUpdateMode.OnPropertyChanged);
            txtJBV6Path.DataBindings.Add("Text", DataMgr.DataBox, "JBeijingV6", false, DataSourceUpdateMode.OnPropertyChanged);
        }
        #endregion

        #region Control Event

        /// <summary>
        /// Accepts only file lists, so txt_File_DragDrop, wired to the same four path boxes,
        /// receives FileDrop data.
        /// </summary>
        private void File_DragEnter(object sender, DragEventArgs e)
        {
            //检测是否可以接受拖放数据。 
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        private void txt_File_DragDrop(object sender, DragEventArgs e)
        {
            //接受拖放文件的处理。
            TextBox tb = sender as TextBox;
            // When several files are dropped, only the first path is kept; setting Text from code
            // works even though the box is ReadOnly.
            string[] ss = e.Data.GetData(DataFormats.FileDrop, false) as string[];
            tb.Text = ss[0];
        }
        /// <summary>
        /// 文字拖放前处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_DragEnter(object sender, DragEventArgs e)
        {
            //检测是否可以接受拖放数据。 
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// 文字拖放后处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_DragDrop(object sender, DragEventArgs e)
        {
            //接受拖放文字的处理。
            TextBox tb = sender as TextBox;
            // autoConvert true lets other text formats be returned as Unicode; txtSpCode is the
            // only box wired to this handler.
            tb.Text = e.Data.GetData(DataFormats.UnicodeText, true) as string;
        }
        /// <summary>
        /// 用来快速获取文件名
        /// </summary>
        /// <param name="tbox">要显示文本框</param>
        private void GetFileNameFromofd(TextBox tbox)
        {
            // A cancelled dialog leaves the box's text, and therefore the bound setting,
            // unchanged.
            if (ofd_exe.ShowDialog() == DialogResult.OK)
            {
                tbox.Text = ofd_exe.FileName;
            }
        }
        /// <summary>
        /// 查找AGTH路径
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnFindAGTH_Click(object sender, EventArgs e)
        {
            GetFileNameFromofd(txtAGTHPath);
        }
        /// <summary>
        /// 查找C2Tran路径
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnFindc2tran_Click(object sender, EventArgs e)
        {
            GetFileNameFromofd(txtc2tranPath);
        }
        /// <summary>
        /// 查找JBV6路径
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnFindJBV6_Click(object sender, EventArgs e)
        {
            GetFileNameFromofd(txtJBV6Path);
        }
        /// <summary>
        /// 查找游戏路径
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnFindGame_Click(object sender, EventArgs e)
        {
            GetFileNameFromofd(txtGamePath);
        }
        /// <summary>
        /// 使用APP参数改变后改变转码
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void chkEnableApp_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking chkConvert raises its handler, which does nothing for an unchecked box,
            // so the two handlers never loop.
            if (chkEnableApp.Checked) chkConvert.Checked = false;
        }
        /// <summary>
        /// 转码改变后改变使用APP参数
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void chkConvert_CheckedChanged(object sender, EventArgs e)
        {
            // Together with chkEnableApp_CheckedChanged, this keeps /R and /L from both reaching
            // the AGTH command line through the UI.
            if (chkConvert.Checked) chkEnableApp.Checked = false;
        }
        #endregion

        #region Logic Event

        /// <summary>
        /// 启动!!!!!!
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnRun_Click(object sender, EventArgs e)
        {
            // The empty check runs first, so a blank box gets its own message instead of the
            // missing-path one.
            if (ChkTxtEmpty())
            {
                MessageBox.Show("这么急做什么? 没看见还有空的框框吗,设置好再点我");
                return;
            }
            if (!ChkFileExists())
            {
                MessageBox.Show("在 路径中 有不存在的路径");
                return;
            }
            // Example: Top unchecked, convert checked, KS 5, KF 32 and 16, special code X, game
            // C:\g\a.exe gives the arguments /C /R /KS5 /KF32:16 X "C:\g\a.exe", with AGTH started
            // minimized.
            Process agth = new Process();
            agth.StartInfo.FileName = txtAGTHPath.Text;
            agth.StartInfo.Arguments = "/C";
            // With /T, the window style stays at its default; without it, AGTH starts minimized.
            if (chkTop.Checked) agth.StartInfo.Arguments += " /T";
            else agth.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;

            if (chkConvert.Checked) agth.StartInfo.Arguments += " /R";
            if (chkEnableApp.Checked) agth.StartInfo.Arguments += " /L";
            if (chkRemoveRep.Checked) agth.StartInfo.Arguments += " /KS" + nudRemoveRep.Value;
            if (chkKF.Checked) agth.StartInfo.Arguments += " /KF" + nudKF1.Value + ":" + nudKF2.Value;
            agth.StartInfo.Arguments += " " + txtSpCode.Text + " \"" + txtGamePath.Text + '"';
            // The working directory is the game's folder, cut at the last separator: C:\g\a.exe
            // gives C:\g.
            agth.StartInfo.WorkingDirectory = txtGamePath.Text.Substring(0, txtGamePath.Text.LastIndexOf(Path.DirectorySeparatorChar));
            agth.Start();

            Process c2tran = new Process();
            c2tran.StartInfo.FileName = txtc2tranPath.Text;
            c2tran.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            c2tran.Start();
            // Waiting until c2tran's message loop is idle lets its main window exist before
            // ShowWindow receives MainWindowHandle.
            c2tran.WaitForInputIdle();
            ShowWindow(c2tran.MainWindowHandle, 6);

            Process jbv6 = new Process();
            jbv6.StartInfo.FileName = txtJBV6Path.Text;
            jbv6.Start();
            // The form hides before WaitForExit blocks the UI thread, and it only shows again once
            // AGTH exits. DoEvents hands the hiding to the window system before the UI thread blocks.
            Hide();
            Application.DoEvents();
            // Only AGTH is waited on; the other two helpers live exactly as long as it does,
            // unless they close earlier.
            agth.WaitForExit();
            if(!c2tran.HasExited)c2tran.Kill();
            if(!jbv6.HasExited)jbv6.Kill();
            agth.Dispose(); c2tran.Dispose(); jbv6.Dispose();
            Show();

        }
        /// <summary>
        /// 检查主文本框是否为空
        /// </summary>
        /// <returns>是否为空</returns>
        private bool ChkTxtEmpty()
        {
            // True when any of the four path boxes is empty; the special code may be left empty.
            if (txtAGTHPath.Text.Length == 0 ||
                txtc2tranPath.Text.Length == 0 ||
                txtJBV6Path.Text.Length == 0 ||
                txtGamePath.Text.Length == 0)
                return true;
            return false;
        }
        /// <summary>
        /// 检查主文本框路径
        /// </summary>
        /// <returns>是否存在</returns>
        private bool ChkFileExists()
        {

            // File.Exists returns false for folders and empty strings, so only an existing file
            // path passes.
            if (!File.Exists(txtAGTHPath.Text) ||
                !File.Exists(txtc2tranPath.Text) ||
                !File.Exists(txtGamePath.Text) ||
                !File.Exists(txtJBV6Path.Text))
                return false;
            return true;
        }
        #endregion

        #region 背景设计
        /// <summary>
        /// 加载背景图片操作
        /// </summary>
        public void LoadBackgroundImage()
        {
            // Loads the saved background beside the exe only when the file exists; otherwise the
            // form keeps none. The image is copied, as one read from a stream needs the stream
            // open for as long as it is drawn.
            if (File.Exists(Program.Path + "bgi"))
            {
                // The copy in BackgroundImage owns its pixels, so closing fs right after leaves
                // the background intact.
                FileStream fs = File.Open(Program.Path + "bgi", FileMode.Open);
                using (Image img = Image.FromStream(fs)) BackgroundImage = new Bitmap(img);
                fs.Close();
            }

        }
        /// <summary>
        /// 更改背景
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnChangeBackgroundImage_Click(object sender, EventArgs e)
        {
            if (ofd_img.ShowDialog() == DialogResult.OK)
            {
                // The image is read from the chosen file before the copy overwrites any earlier
                // "bgi"; the saved "bgi" itself chosen again is kept as it is.
                Image img = Image.FromFile(ofd_img.FileName);
                // GetFullPath resolves relative parts before the plain string comparison, so two
                // spellings of the same folder path compare equal, but case differences do not.
                if (Path.GetFullPath(ofd_img.FileName) != Path.GetFullPath(Program.Path + "bgi"))
                    File.Copy(ofd_img.FileName, Program.Path + "bgi", true);
                // Image.FromFile keeps the chosen file open for as long as img is in use, unlike
                // the copy made in LoadBackgroundImage.
                SkinManager.ResetSkin();
                SkinManager.SaveSkin();
                BackgroundImage = img;
            }
        }
        /// <summary>
        /// 更改背景布局
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void cmbBackgroundImageLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's items follow ImageLayout's order: 默认 is None (0), 平铺 Tile, 居中 Center, 拉伸
            // Stretch, 缩放 Zoom (4).
            BackgroundImageLayout = (ImageLayout)cmbBackgroundImageLayout.SelectedIndex;
        }
        /// <summary>
        /// 清除背景
        /// </summary>
        public void ClearBackgroundImage()
        {
            // Only the in-memory image is removed; the "bgi" file stays, so LoadBackgroundImage
            // brings it back on the next start.
            BackgroundImage = null;
        }
        /// <summary>
        /// 清除背景并删除背景文件
        /// </summary>
        public void DisableBackgroundImage()
        {
            // File.Delete does not throw for a missing file, so this also works when no background
            // was ever saved.
            File.Delete(Program.Path + "bgi");
            ClearBackgroundImage();
        }
        /// <summary>
        /// 选择皮肤按钮
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnChangeSkin_Click(object sender, EventArgs e)
        {
            (new frmSelectSkin(this)).ShowDialog();
        }
        /// <summary>
        /// 取消背景
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnDisableBgi_Click(object sender, EventArgs e)
        {
            DisableBackgroundImage();
        }
        /// <summary>
        /// 关闭时保存窗口大小
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Size, not ClientSize, is stored, matching how frmMain_Load assigns it back.
            DataMgr.DataBox.FrmSize = this.Size;
        }

        #endregion

        /// <summary>
        /// 更改控件透明度事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void nudGrbAlpha_ValueChanged(object sender, EventArgs e)
        {
            // Example: a value of 5 gives alpha 125 over the form's BackColor RGB, 10 gives 250,
            // and 0 makes the boxes fully transparent; this replaces the designer's alpha of 64
            // the first time the value changes.
            Color back = Color.FromArgb((int)nudGrbAlpha.Value * 25, this.BackColor);
            grbAGTH.BackColor = back;
            grbPath.BackColor = back;
            grbRun.BackColor = back;
            grbUI.BackColor = back;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group boxes are anchored to None, AcceptButton makes Enter press
        /// Run, and TopMost keeps the form above other windows while it is visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            label2 = new Label();
            btnFindAGTH = new Button();
            label3 = new Label();
            btnFindc2tran = new Button();
            label4 = new Label();
            btnFindJBV6 = new Button();
            chkConvert = new CheckBox();
            label5 = new Label();
            ofd_exe = new OpenFileDialog();
            label1 = new Label();
            btnFindGame = new Button();
            btnRun = new Button();
            chkEnableApp = new CheckBox();
            label6 = new Label();
            nudRemoveRep = new NumericUpDown();
            label10 = new Label();
            chkRemoveRep = new CheckBox();
            chkKF = new CheckBox();
            nudKF1 = new NumericUpDown();
            nudKF2 = new NumericUpDown();
            label9 = new Label();
            btnChangeSkin = new Button();
            grbPath = new GroupBox();
            grbAGTH = new GroupBox();
            chkTop = new CheckBox();
            cmbBackgroundImageLayout = new ComboBox();
            btnChangeBackgroundImage = new Button();
            grbUI = new GroupBox();
            nudGrbAlpha = new NumericUpDown();
            btnDisableBgi = new Button();
            ofd_img = new OpenFileDialog();
            grbRun = new GroupBox();
            txtSpCode = new AlphaBlendTextBox();
            txtAGTHPath = new AlphaBlendTextBox();
            txtJBV6Path = new AlphaBlendTextBox();
            txtGamePath = new AlphaBlendTextBox();
            txtc2tranPath = new AlphaBlendTextBox();
            ((ISupportInitialize)(nudRemoveRep)).BeginInit();
            ((ISupportInitialize)(nudKF1)).BeginInit();
            ((ISupportInitialize)(nudKF2)).BeginInit();
            grbPath.SuspendLayout();
            grbAGTH.SuspendLayout();
            grbUI.SuspendLayout();
            ((ISupportInitialize)(nudGrbAlpha)).BeginInit();
            grbRun.SuspendLayout();
            SuspendLayout();
            // 
            // label2
            // 
            label2.BackColor = Color.Transparent;
            label2.BorderStyle = BorderStyle.FixedSingle;
            label2.Location = new Point(17, 18);
            label2.Margin = new Padding(3, 4, 3, 4);
            label2.Name = "label2";
            label2.Size = new Size(98, 21);
            label2.TabIndex = 2;
            label2.Text = "AGTH 路径";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFindAGTH
            // 
            btnFindAGTH.BackColor = Color.Transparent;
            btnFindAGTH.Location = new Point(349, 17);
            btnFindAGTH.Margin = new Padding(3, 4, 3, 4);
            btnFindAGTH.Name = "btnFindAGTH";
            btnFindAGTH.Size = new Size(31, 20);
            btnFindAGTH.TabIndex = 2;
            btnFindAGTH.Text = "...";
            btnFindAGTH.UseVisualStyleBackColor = false;
            btnFindAGTH.Click += new EventHandler(btnFindAGTH_Click);
            // 
            // label3
            // 
            label3.BackColor = Color.Transparent;
            label3.BorderStyle = BorderStyle.FixedSingle;
            label3.Location = new Point(17, 44);
            label3.Margin = new Padding(3, 4, 3, 4);
            label3.Name = "label3";
            label3.Size = new Size(98, 21);
            label3.TabIndex = 2;
            label3.Text = "c2tran 路径";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFindc2tran
            // 
            btnFindc2tran.BackColor = Color.Transparent;
            btnFindc2tran.Location = new Point(349, 44);
            btnFindc2tran.Margin = new Padding(3, 4, 3, 4);
            btnFindc2tran.Name = "btnFindc2tran";
            btnFindc2tran.Size = new Size(31, 20);
            btnFindc2tran.TabIndex = 4;
            btnFindc2tran.Text = "...";
            btnFindc2tran.UseVisualStyleBackColor = false;
            btnFindc2tran.Click += new EventHandler(btnFindc2tran_Click);
            // 
            // label4
            // 
            label4.BackColor = Color.Transparent;
            label4.BorderStyle = BorderStyle.FixedSingle;
            label4.Location = new Point(17, 72);
            label4.Margin = new Padding(3, 4, 3, 4);
            label4.Name = "label4";
            label4.Size = new Size(98, 21);
            label4.TabIndex = 2;
            label4.Text = "jBeijingV6 路径";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFindJBV6
            // 
            btnFindJBV6.BackColor = Color.Transparent;
            btnFindJBV6.Location = new Point(349, 72);
            btnFindJBV6.Margin = new Padding(3, 4, 3, 4);
            btnFindJBV6.Name = "btnFindJBV6";
            btnFindJBV6.Size = new Size(31, 20);
            btnFindJBV6.TabIndex = 6;
            btnFindJBV6.Text = "...";
            btnFindJBV6.UseVisualStyleBackColor = false;
            btnFindJBV6.Click += new EventHandler(btnFindJBV6_Click);
            // 
            // chkConvert
            // 
            chkConvert.AutoSize = true;
            chkConvert.BackColor = Color.Transparent;
            chkConvert.Location = new Point(159, 48);
            chkConvert.Margin = new Padding(3, 4, 3, 4);
            chkConvert.Name = "chkConvert";
            chkConvert.Size = new Size(96, 16);
            chkConvert.TabIndex = 11;
            chkConvert.Text = "AGTH线程转码";
            chkConvert.UseVisualStyleBackColor = false;
            chkConvert.CheckedChanged += new EventHandler(chkConvert_CheckedChanged);
            // 
            // label5
            // 
            label5.BackColor = Color.Transparent;
            label5.BorderStyle = BorderStyle.FixedSingle;
            label5.Location = new Point(21, 18);
            label5.Margin = new Padding(3, 4, 3, 4);
            label5.Name = "label5";
            label5.Size = new Size(61, 21);
            label5.TabIndex = 2;
            label5.Text = "特殊码";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ofd_exe
            // 
            ofd_exe.Filter = "可执行文件(*.exe)|*.exe";
            ofd_exe.Title = "打开可执行文件";
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.Location = new Point(17, 100);
            label1.Margin = new Padding(3, 4, 3, 4);
            label1.Name = "label1";
            label1.Size = new Size(98, 21);
            label1.TabIndex = 2;
            label1.Text = "游戏 路径";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFindGame
            // 
            btnFindGame.BackColor = Color.Transparent;
            btnFindGame.Location = new Point(349, 100);
            btnFindGame.Margin = new Padding(3, 4, 3, 4);
            btnFindGame.Name = "btnFindGame";
            btnFindGame.Size = new Size(31, 20);
            btnFindGame.TabIndex = 8;
            btnFindGame.Text = "...";
            btnFindGame.UseVisualStyleBackColor = false;
            btnFindGame.Click += new EventHandler(btnFindGame_Click);
            // 
            // btnRun
            // 
            btnRun.Anchor = AnchorStyles.None;
            btnRun.BackColor = Color.Transparent;
            btnRun.Location = new Point(9, 16);
            btnRun.Margin = new Padding(3, 4, 3, 4);
            btnRun.Name = "btnRun";
            btnRun.Size = new Size(102, 28);
            btnRun.TabIndex = 0;
            btnRun.Text = "运行";
            btnRun.UseVisualStyleBackColor = false;
            btnRun.Click += new EventHandler(btnRun_Click);
            // 
            // chkEnableApp
            // 
            chkEnableApp.AutoSize = true;
            chkEnableApp.BackColor = Color.Transparent;
            chkEnableApp.Location = new Point(87, 48);
            chkEnableApp.Margin = new Padding(3, 4, 3, 4);
            chkEnableApp.Name = "chkEnableApp";
            chkEnableApp.Size = new Size(66, 16);
            chkEnableApp.TabIndex = 10;
            chkEnableApp.Text = "使用APP";
            chkEnableApp.UseVisualStyleBackColor = false;
            chkEnableApp.CheckedChanged += new EventHandler(chkEnableApp_CheckedChanged);
            // 
            // label6
            // 
            label6.BackColor = Color.Transparent;
            label6.BorderStyle = BorderStyle.FixedSingle;
            label6.Location = new Point(21, 44);
            label6.Margin = new Padding(3, 4, 3, 4);
            label6.Name = "label6";
            label6.Size = new Size(61, 21);
            label6.TabIndex = 2;
            label6.Text = "消除乱码";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nudRemoveRep
            // 
            nudRemoveRep.BorderStyle = BorderStyle.FixedSingle;
            nudRemoveRep.Location = new Point(105, 95);
            nudRemoveRep.Margin = new Padding(3, 4, 3, 4);
            nudRemoveRep.Name = "nudRemoveRep";
            nudRemoveRep.Size = new Size(47, 21);
            nudRemoveRep.TabIndex = 16;
            // 
            // label10
            // 
            label10.BackColor = Color.Transparent;
            label10.Location = new Point(156, 95);
            label10.Name = "label10";
            label10.Size = new Size(19, 20);
            label10.TabIndex = 10;
            label10.Text = "字";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkRemoveRep
            // 
            chkRemoveRep.AutoSize = true;
            chkRemoveRep.BackColor = Color.Transparent;
            chkRemoveRep.Location = new Point(21, 97);
            chkRemoveRep.Margin = new Padding(3, 4, 3, 4);
            chkRemoveRep.Name = "chkRemoveRep";
            chkRemoveRep.Size = new Size(84, 16);
            chkRemoveRep.TabIndex = 15;
            chkRemoveRep.Text = "防止重复字";
            chkRemoveRep.UseVisualStyleBackColor = false;
            // 
            // chkKF
            // 
            chkKF.AutoSize = true;
            chkKF.BackColor = Color.Transparent;
            chkKF.Location = new Point(21, 72);
            chkKF.Margin = new Padding(3, 4, 3, 4);
            chkKF.Name = "chkKF";
            chkKF.Size = new Size(84, 16);
            chkKF.TabIndex = 12;
            chkKF.Tag = "";
            chkKF.Text = "防止重复句";
            chkKF.UseVisualStyleBackColor = false;
            // 
            // nudKF1
            // 
            nudKF1.BorderStyle = BorderStyle.FixedSingle;
            nudKF1.Location = new Point(105, 71);
            nudKF1.Margin = new Padding(3, 4, 3, 4);
            nudKF1.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            nudKF1.Name = "nudKF1";
            nudKF1.Size = new Size(47, 21);
            nudKF1.TabIndex = 13;
            nudKF1.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            // 
            // nudKF2
            // 
            nudKF2.BorderStyle = BorderStyle.FixedSingle;
            nudKF2.Location = new Point(174, 71);
            nudKF2.Margin = new Padding(3, 4, 3, 4);
            nudKF2.Name = "nudKF2";
            nudKF2.Size = new Size(44, 21);
            nudKF2.TabIndex = 14;
            nudKF2.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label9
            // 
            label9.BackColor = Color.Transparent;
            label9.Location = new Point(157, 71);
            label9.Name = "label9";
            label9.Size = new Size(11, 20);
            label9.TabIndex = 10;
            label9.Text = ":";
            label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnChangeSkin
            // 
            btnChangeSkin.BackColor = Color.Transparent;
            btnChangeSkin.Location = new Point(9, 15);
            btnChangeSkin.Margin = new Padding(3, 4, 3, 4);
            btnChangeSkin.Name = "btnChangeSkin";
            btnChangeSkin.Size = new Size(102, 20);
            btnChangeSkin.TabIndex = 18;
            btnChangeSkin.Text = "更换皮肤";
            btnChangeSkin.UseVisualStyleBackColor = false;
            btnChangeSkin.Click += new EventHandler(btnChangeSkin_Click);
            // 
            // grbPath
            // 
            grbPath.Anchor = AnchorStyles.None;
            grbPath.BackColor = Color.FromArgb(64, 255, 255, 255);
            grbPath.Controls.Add(btnFindAGTH);
            grbPath.Controls.Add(txtAGTHPath);
            grbPath.Controls.Add(btnFindJBV6);
            grbPath.Controls.Add(btnFindGame);
            grbPath.Controls.Add(txtJBV6Path);
            grbPath.Controls.Add(txtGamePath);
            grbPath.Controls.Add(btnFindc2tran);
            grbPath.Controls.Add(label4);
            grbPath.Controls.Add(label1);
            grbPath.Controls.Add(label3);
            grbPath.Controls.Add(label2);
            grbPath.Controls.Add(txtc2tranPath);
            grbPath.Location = new Point(17, 14);
            grbPath.Margin = new Padding(3, 4, 3, 4);
            grbPath.Name = "grbPath";
            grbPath.Padding = new Padding(3, 4, 3, 4);
            grbPath.Size = new Size(390, 128);
            grbPath.TabIndex = 16;
            grbPath.TabStop = false;
            grbPath.Text = "路径设置(必填,可以拖文件进去)游戏中文路径注意!表问我为啥-_-";
            // 
            // grbAGTH
            // 
            grbAGTH.Anchor = AnchorStyles.None;
            grbAGTH.BackColor = Color.FromArgb(64, 255, 255, 255);
            grbAGTH.Controls.Add(chkTop);
            grbAGTH.Controls.Add(chkRemoveRep);
            grbAGTH.Controls.Add(nudKF2);
            grbAGTH.Controls.Add(nudKF1);
            grbAGTH.Controls.Add(chkKF);
            grbAGTH.Controls.Add(nudRemoveRep);
            grbAGTH.Controls.Add(label9);
            grbAGTH.Controls.Add(label10);
            grbAGTH.Controls.Add(txtSpCode);
            grbAGTH.Controls.Add(chkEnableApp);
            grbAGTH.Controls.Add(label6);
            grbAGTH.Controls.Add(chkConvert);
            grbAGTH.Controls.Add(label5);
            grbAGTH.Location = new Point(17, 150);
            grbAGTH.Margin = new Padding(3, 4, 3, 4);
            grbAGTH.Name = "grbAGTH";
            grbAGTH.Padding = new Padding(3, 4, 3, 4);
            grbAGTH.Size = new Size(267, 147);
            grbAGTH.TabIndex = 17;
            grbAGTH.TabStop = false;
            grbAGTH.Text = "AGTH设置,可选";
            // 
            // chkTop
            // 
            chkTop.AutoSize = true;
            chkTop.BackColor = Color.Transparent;
            chkTop.Location = new Point(21, 121);
            chkTop.Margin = new Padding(3, 4, 3, 4);
            chkTop.Name = "chkTop";
            chkTop.Size = new Size(216, 16);
            chkTop.TabIndex = 17;
            chkTop.Text = "让 AGTH 显示在前端(不自动最小化)";
            chkTop.UseVisualStyleBackColor = false;
            // 
            // cmbBackgroundImageLayout
            // 
            cmbBackgroundImageLayout.BackColor = SystemColors.Window;
            cmbBackgroundImageLayout.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBackgroundImageLayout.FormattingEnabled = true;
            cmbBackgroundImageLayout.Items.AddRange(new object[] {
            "默认",
            "平铺",
            "居中",
            "拉伸",
            "缩放"});
            cmbBackgroundImageLayout.Location = new Point(9, 63);
            cmbBackgroundImageLayout.Margin = new Padding(3, 4, 3, 4);
            cmbBackgroundImageLayout.Name = "cmbBackgroundImageLayout";
            cmbBackgroundImageLayout.Size = new Size(61, 21);
            cmbBackgroundImageLayout.TabIndex = 21;
            cmbBackgroundImageLayout.SelectedIndexChanged += new EventHandler(cmbBackgroundImageLayout_SelectedIndexChanged);
            // 
            // btnChangeBackgroundImage
            // 
            btnChangeBackgroundImage.BackColor = Color.Transparent;
            btnChangeBackgroundImage.Location = new Point(9, 37);
            btnChangeBackgroundImage.Margin = new Padding(3, 4, 3, 4);
            btnChangeBackgroundImage.Name = "btnChangeBackgroundImage";
            btnChangeBackgroundImage.Size = new Size(75, 20);
            btnChangeBackgroundImage.TabIndex = 19;
            btnChangeBackgroundImage.Text = "更换背景";
            btnChangeBackgroundImage.UseVisualStyleBackColor = false;
            btnChangeBackgroundImage.Click += new EventHandler(btnChangeBackgroundImage_Click);
            // 
            // grbUI
            // 
            grbUI.Anchor = AnchorStyles.None;
            grbUI.BackColor = Color.FromArgb(64, 255, 255, 255);
            grbUI.Controls.Add(nudGrbAlpha);
            grbUI.Controls.Add(btnDisableBgi);
            grbUI.Controls.Add(cmbBackgroundImageLayout);
            grbUI.Controls.Add(btnChangeBackgroundImage);
            grbUI.Controls.Add(btnChangeSkin);
            grbUI.Location = new Point(290, 150);
            grbUI.Margin = new Padding(3, 4, 3, 4);
            grbUI.Name = "grbUI";
            grbUI.Padding = new Padding(3, 4, 3, 4);
            grbUI.Size = new Size(117, 89);
            grbUI.TabIndex = 20;
            grbUI.TabStop = false;
            grbUI.Text = "外观,透明度设置";
            // 
            // nudGrbAlpha
            // 
            nudGrbAlpha.BorderStyle = BorderStyle.FixedSingle;
            nudGrbAlpha.Location = new Point(75, 62);
            nudGrbAlpha.Margin = new Padding(3, 4, 3, 4);
            nudGrbAlpha.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            nudGrbAlpha.Name = "nudGrbAlpha";
            nudGrbAlpha.Size = new Size(35, 21);
            nudGrbAlpha.TabIndex = 22;
            nudGrbAlpha.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            nudGrbAlpha.ValueChanged += new EventHandler(nudGrbAlpha_ValueChanged);
            // 
            // btnDisableBgi
            // 
            btnDisableBgi.BackColor = Color.Transparent;
            btnDisableBgi.Location = new Point(89, 37);
            btnDisableBgi.Margin = new Padding(3, 4, 3, 4);
            btnDisableBgi.Name = "btnDisableBgi";
            btnDisableBgi.Size = new Size(21, 20);
            btnDisableBgi.TabIndex = 20;
            btnDisableBgi.Text = "×";
            btnDisableBgi.UseVisualStyleBackColor = false;
            btnDisableBgi.Click += new EventHandler(btnDisableBgi_Click);
            // 
            // ofd_img
            // 
            ofd_img.Title = "打开图片文件";
            // 
            // grbRun
            // 
            grbRun.Anchor = AnchorStyles.None;
            grbRun.BackColor = Color.FromArgb(64, 255, 255, 255);
            grbRun.Controls.Add(btnRun);
            grbRun.Location = new Point(290, 245);
            grbRun.Margin = new Padding(3, 4, 3, 4);
            grbRun.Name = "grbRun";
            grbRun.Padding = new Padding(3, 4, 3, 4);
            grbRun.Size = new Size(117, 52);
            grbRun.TabIndex = 21;
            grbRun.TabStop = false;
            grbRun.Text = "跑起来";
            // 
            // txtSpCode
            // 
            txtSpCode.AllowDrop = true;
            txtSpCode.BackAlpha = ((byte)(0));
            txtSpCode.BackColor = Color.FromArgb(255, 255, 255);
            txtSpCode.BorderStyle = BorderStyle.FixedSingle;
            txtSpCode.Location = new Point(87, 18);
            txtSpCode.Margin = new Padding(3, 4, 3, 4);
            txtSpCode.Name = "txtSpCode";
            txtSpCode.Size = new Size(167, 21);
            txtSpCode.TabIndex = 9;
            txtSpCode.DragDrop += new DragEventHandler(Text_DragDrop);
            txtSpCode.DragEnter += new DragEventHandler(Text_DragEnter);
            // 
            // txtAGTHPath
            // 
            txtAGTHPath.AllowDrop = true;
            txtAGTHPath.BackAlpha = ((byte)(0));
            txtAGTHPath.BackColor = Color.FromArgb(255, 255, 255);
            txtAGTHPath.BorderStyle = BorderStyle.FixedSingle;
            txtAGTHPath.Location = new Point(119, 18);
            txtAGTHPath.Margin = new Padding(3, 4, 3, 4);
            txtAGTHPath.Name = "txtAGTHPath";
            txtAGTHPath.ReadOnly = true;
            txtAGTHPath.Size = new Size(224, 21);
            txtAGTHPath.TabIndex = 1;
            txtAGTHPath.DragDrop += new DragEventHandler(txt_File_DragDrop);
            txtAGTHPath.DragEnter += new DragEventHandler(File_DragEnter);
            // 
            // txtJBV6Path
            // 
            txtJBV6Path.AllowDrop = true;
            txtJBV6Path.BackAlpha = ((byte)(0));
            txtJBV6Path.BackColor = Color.FromArgb(255, 255, 255);
            txtJBV6Path.BorderStyle = BorderStyle.FixedSingle;
            txtJBV6Path.Location = new Point(119, 72);
            txtJBV6Path.Margin = new Padding(3, 4, 3, 4);
            txtJBV6Path.Name = "txtJBV6Path";
            txtJBV6Path.ReadOnly = true;
            txtJBV6Path.Size = new Size(224, 21);
            txtJBV6Path.TabIndex = 5;
            txtJBV6Path.DragDrop += new DragEventHandler(txt_File_DragDrop);
            txtJBV6Path.DragEnter += new DragEventHandler(File_DragEnter);
            // 
            // txtGamePath
            // 
            txtGamePath.AllowDrop = true;
            txtGamePath.BackAlpha = ((byte)(0));
            txtGamePath.BackColor = Color.FromArgb(255, 255, 255);
            txtGamePath.BorderStyle = BorderStyle.FixedSingle;
            txtGamePath.Location = new Point(119, 100);
            txtGamePath.Margin = new Padding(3, 4, 3, 4);
            txtGamePath.Name = "txtGamePath";
            txtGamePath.ReadOnly = true;
            txtGamePath.Size = new Size(224, 21);
            txtGamePath.TabIndex = 7;
            txtGamePath.DragDrop += new DragEventHandler(txt_File_DragDrop);
            txtGamePath.DragEnter += new DragEventHandler(File_DragEnter);
            // 
            // txtc2tranPath
            // 
            txtc2tranPath.AllowDrop = true;
            txtc2tranPath.BackAlpha = ((byte)(0));
            txtc2tranPath.BackColor = Color.FromArgb(255, 255, 255);
            txtc2tranPath.BorderStyle = BorderStyle.FixedSingle;
            txtc2tranPath.Location = new Point(119, 44);
            txtc2tranPath.Margin = new Padding(3, 4, 3, 4);
            txtc2tranPath.Name = "txtc2tranPath";
            txtc2tranPath.ReadOnly = true;
            txtc2tranPath.Size = new Size(224, 21);
            txtc2tranPath.TabIndex = 3;
            txtc2tranPath.DragDrop += new DragEventHandler(txt_File_DragDrop);
            txtc2tranPath.DragEnter += new DragEventHandler(File_DragEnter);
            // 
            // frmMain
            // 
            AcceptButton = btnRun;
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Center;
            ClientSize = new Size(422, 313);
            Controls.Add(grbRun);
            Controls.Add(grbUI);
            Controls.Add(grbAGTH);
            Controls.Add(grbPath);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(3, 4, 3, 4);
            MinimumSize = new Size(430, 340);
            Name = "frmMain";
            Text = "GALGAME 集成翻译 Beta(20090831) By QQ10000001";
            TopMost = true;
            Load += new EventHandler(frmMain_Load);
            FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            ((ISupportInitialize)(nudRemoveRep)).EndInit();
            ((ISupportInitialize)(nudKF1)).EndInit();
            ((ISupportInitialize)(nudKF2)).EndInit();
            grbPath.ResumeLayout(false);
            grbPath.PerformLayout();
            grbAGTH.ResumeLayout(false);
            grbAGTH.PerformLayout();
            grbUI.ResumeLayout(false);
            ((ISupportInitialize)(nudGrbAlpha)).EndInit();
            grbRun.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
