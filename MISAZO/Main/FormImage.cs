/*
 * Tool window that captures images of a target window and inspects its pixels. The first tab shows
 * a capture of the client area or whole window, optionally with the cursor, and can save it. The
 * third tab does the same through GetImage2. The GetPixel tab shows a 100×100 crosshair view taken
 * from a padded client capture, steered by scroll bars or typed coordinates. Coordinates are shown
 * in a selectable PointMode, and the colour is read live from the window. Failure to capture on
 * load closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

namespace MISAZO.Main
{
    /// <summary>
    /// FormImage の概要の説明です。
    /// </summary>
    public class FormImage : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxGetBitmap;
        private System.Windows.Forms.RadioButton radioButtonClient;
        private System.Windows.Forms.RadioButton radioButtonWindow;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonReGet;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private PictureBox pictureBoxGetPixel;
        private HScrollBar hScrollBarGetPixel;
        private VScrollBar vScrollBarGetPixel;
        private Panel panel1;
        private Label label2;
        private TextBox textBoxY;
        private Label label1;
        private TextBox textBoxX;
        private Label label6;
        private Label label5;
        private Label label4;
        private Panel panelColor;
        private Label labelB;
        private Label labelG;
        private Label labelR;
        private ComboBox comboBoxPointMode;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label3;
        private MISAZO.WindowController.Window TargetWindow; //対象ウィンドウ
        private Panel panel2;
        private CheckBox checkBoxGetMouse;
        /// <summary>
        /// Client capture with a 50-pixel margin on every side, so the 100×100 view can be centred
        /// on any pixel, edges included.
        /// </summary>
        private System.Drawing.Bitmap ClientBmp;
        private TabPage tabPage3;
        private RadioButton radioButtonClient2;
        private RadioButton radioButtonWindow2;
        private CheckBox checkBoxGetMouse2;
        private Panel panel3;
        private PictureBox pictureBoxGetBitmap2;
        private Button buttonReGet2;
        private Button buttonSave2;
        
        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            pictureBoxGetBitmap = new PictureBox();
            radioButtonClient = new RadioButton();
            radioButtonWindow = new RadioButton();
            buttonSave = new Button();
            buttonReGet = new Button();
            saveFileDialog = new SaveFileDialog();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            panel2 = new Panel();
            tabPage2 = new TabPage();
            groupBox2 = new GroupBox();
            panelColor = new Panel();
            label3 = new Label();
            labelB = new Label();
            label4 = new Label();
            labelG = new Label();
            label5 = new Label();
            labelR = new Label();
            label6 = new Label();
            groupBox1 = new GroupBox();
            comboBoxPointMode = new ComboBox();
            textBoxX = new TextBox();
            label1 = new Label();
            textBoxY = new TextBox();
            label2 = new Label();
            panel1 = new Panel();
            pictureBoxGetPixel = new PictureBox();
            vScrollBarGetPixel = new VScrollBar();
            hScrollBarGetPixel = new HScrollBar();
            checkBoxGetMouse = new CheckBox();
            tabPage3 = new TabPage();
            radioButtonClient2 = new RadioButton();
            radioButtonWindow2 = new RadioButton();
            checkBoxGetMouse2 = new CheckBox();
            panel3 = new Panel();
            pictureBoxGetBitmap2 = new PictureBox();
            buttonReGet2 = new Button();
            buttonSave2 = new Button();
            ((ISupportInitialize)(pictureBoxGetBitmap)).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel2.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(pictureBoxGetPixel)).BeginInit();
            tabPage3.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)(pictureBoxGetBitmap2)).BeginInit();
            SuspendLayout();
            // 
            // pictureBoxGetBitmap
            // 
            pictureBoxGetBitmap.Location = new Point(0, 0);
            pictureBoxGetBitmap.Name = "pictureBoxGetBitmap";
            pictureBoxGetBitmap.Size = new Size(299, 167);
            pictureBoxGetBitmap.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxGetBitmap.TabIndex = 0;
            pictureBoxGetBitmap.TabStop = false;
            // 
            // radioButtonClient
            // 
            radioButtonClient.AutoSize = true;
            radioButtonClient.Checked = true;
            radioButtonClient.Location = new Point(97, 6);
            radioButtonClient.Name = "radioButtonClient";
            radioButtonClient.Size = new Size(77, 16);
            radioButtonClient.TabIndex = 1;
            radioButtonClient.TabStop = true;
            radioButtonClient.Text = "Client領域";
            radioButtonClient.UseVisualStyleBackColor = true;
            radioButtonClient.CheckedChanged += new EventHandler(this.radioButtonClient_CheckedChanged);
            // 
            // radioButtonWindow
            // 
            radioButtonWindow.AutoSize = true;
            radioButtonWindow.Location = new Point(6, 6);
            radioButtonWindow.Name = "radioButtonWindow";
            radioButtonWindow.Size = new Size(85, 16);
            radioButtonWindow.TabIndex = 0;
            radioButtonWindow.Text = "Window全体";
            radioButtonWindow.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            buttonSave.Location = new Point(380, 3);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(75, 23);
            buttonSave.TabIndex = 4;
            buttonSave.Text = "保存";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonReGet
            // 
            buttonReGet.Location = new Point(299, 3);
            buttonReGet.Name = "buttonReGet";
            buttonReGet.Size = new Size(75, 23);
            buttonReGet.TabIndex = 3;
            buttonReGet.Text = "再取得";
            buttonReGet.UseVisualStyleBackColor = true;
            buttonReGet.Click += new EventHandler(this.buttonReGet_Click);
            // 
            // saveFileDialog
            // 
            saveFileDialog.Filter = "BMP|*.bmp|JPG|*.jpg|PNG|*.png|全てのファイル|*.*";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(465, 244);
            tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = Color.Transparent;
            tabPage1.Controls.Add(radioButtonClient);
            tabPage1.Controls.Add(radioButtonWindow);
            tabPage1.Controls.Add(checkBoxGetMouse);
            tabPage1.Controls.Add(panel2);
            tabPage1.Controls.Add(buttonReGet);
            tabPage1.Controls.Add(buttonSave);
            tabPage1.Location = new Point(4, 21);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(457, 219);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "GetImage";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            panel2.AutoScroll = true;
            panel2.BackColor = Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(pictureBoxGetBitmap);
            panel2.Location = new Point(0, 28);
            panel2.Name = "panel2";
            panel2.Size = new Size(457, 191);
            panel2.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Controls.Add(groupBox1);
            tabPage2.Controls.Add(panel1);
            tabPage2.Location = new Point(4, 21);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(457, 219);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "GetPixel";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(panelColor);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(labelB);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(labelG);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(labelR);
            groupBox2.Controls.Add(label6);
            groupBox2.Location = new Point(142, 56);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(238, 78);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "ピクセル情報";
            // 
            // panelColor
            // 
            panelColor.BorderStyle = BorderStyle.Fixed3D;
            panelColor.Location = new Point(27, 18);
            panelColor.Name = "panelColor";
            panelColor.Size = new Size(50, 50);
            panelColor.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(9, 36);
            label3.Name = "label3";
            label3.Size = new Size(17, 12);
            label3.TabIndex = 1;
            label3.Text = "色";
            // 
            // labelB
            // 
            labelB.Location = new Point(110, 56);
            labelB.Name = "labelB";
            labelB.Size = new Size(36, 12);
            labelB.TabIndex = 7;
            labelB.Text = "-";
            labelB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(93, 18);
            label4.Name = "label4";
            label4.Size = new Size(13, 12);
            label4.TabIndex = 2;
            label4.Text = "R";
            // 
            // labelG
            // 
            labelG.Location = new Point(110, 37);
            labelG.Name = "labelG";
            labelG.Size = new Size(36, 12);
            labelG.TabIndex = 5;
            labelG.Text = "-";
            labelG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(93, 37);
            label5.Name = "label5";
            label5.Size = new Size(13, 12);
            label5.TabIndex = 4;
            label5.Text = "G";
            // 
            // labelR
            // 
            labelR.Location = new Point(110, 18);
            labelR.Name = "labelR";
            labelR.Size = new Size(36, 12);
            labelR.TabIndex = 3;
            labelR.Text = "-";
            labelR.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(93, 56);
            label6.Name = "label6";
            label6.Size = new Size(13, 12);
            label6.TabIndex = 6;
            label6.Text = "B";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(comboBoxPointMode);
            groupBox1.Controls.Add(textBoxX);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBoxY);
            groupBox1.Controls.Add(label2);
            groupBox1.Location = new Point(142, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(238, 43);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "座標";
            // 
            // comboBoxPointMode
            // 
            comboBoxPointMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPointMode.FormattingEnabled = true;
            comboBoxPointMode.Items.AddRange(new object[] {
            "左上基準",
            "右上基準",
            "左下基準",
            "右下基準"});
            comboBoxPointMode.Location = new Point(6, 15);
            comboBoxPointMode.Name = "comboBoxPointMode";
            comboBoxPointMode.Size = new Size(88, 20);
            comboBoxPointMode.TabIndex = 0;
            comboBoxPointMode.SelectedIndexChanged += new EventHandler(this.comboBoxPointMode_SelectedIndexChanged);
            // 
            // textBoxX
            // 
            textBoxX.Location = new Point(118, 16);
            textBoxX.Name = "textBoxX";
            textBoxX.Size = new Size(38, 19);
            textBoxX.TabIndex = 2;
            textBoxX.Text = "0";
            textBoxX.TextChanged += new EventHandler(this.textBoxX_TextChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(104, 19);
            label1.Name = "label1";
            label1.Size = new Size(12, 12);
            label1.TabIndex = 1;
            label1.Text = "X";
            // 
            // textBoxY
            // 
            textBoxY.Location = new Point(180, 16);
            textBoxY.Name = "textBoxY";
            textBoxY.Size = new Size(38, 19);
            textBoxY.TabIndex = 4;
            textBoxY.Text = "0";
            textBoxY.TextChanged += new EventHandler(this.textBoxY_TextChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(162, 19);
            label2.Name = "label2";
            label2.Size = new Size(12, 12);
            label2.TabIndex = 3;
            label2.Text = "Y";
            // 
            // panel1
            // 
            panel1.AutoScrollMargin = new Size(100, 100);
            panel1.BackColor = SystemColors.Control;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(pictureBoxGetPixel);
            panel1.Controls.Add(vScrollBarGetPixel);
            panel1.Controls.Add(hScrollBarGetPixel);
            panel1.Location = new Point(3, 6);
            panel1.Name = "panel1";
            panel1.Size = new Size(128, 128);
            panel1.TabIndex = 0;
            // 
            // pictureBoxGetPixel
            // 
            pictureBoxGetPixel.Location = new Point(3, 3);
            pictureBoxGetPixel.Name = "pictureBoxGetPixel";
            pictureBoxGetPixel.Size = new Size(100, 100);
            pictureBoxGetPixel.TabIndex = 0;
            pictureBoxGetPixel.TabStop = false;
            // 
            // vScrollBarGetPixel
            // 
            vScrollBarGetPixel.LargeChange = 1;
            vScrollBarGetPixel.Location = new Point(106, 3);
            vScrollBarGetPixel.Name = "vScrollBarGetPixel";
            vScrollBarGetPixel.Size = new Size(17, 100);
            vScrollBarGetPixel.TabIndex = 0;
            vScrollBarGetPixel.Scroll += new ScrollEventHandler(this.vScrollBarGetPixel_Scroll);
            // 
            // hScrollBarGetPixel
            // 
            hScrollBarGetPixel.LargeChange = 1;
            hScrollBarGetPixel.Location = new Point(3, 106);
            hScrollBarGetPixel.Name = "hScrollBarGetPixel";
            hScrollBarGetPixel.Size = new Size(100, 17);
            hScrollBarGetPixel.TabIndex = 1;
            hScrollBarGetPixel.Scroll += new ScrollEventHandler(this.hScrollBarGetPixel_Scroll);
            // 
            // checkBoxGetMouse
            // 
            checkBoxGetMouse.AutoSize = true;
            checkBoxGetMouse.Location = new Point(180, 6);
            checkBoxGetMouse.Name = "checkBoxGetMouse";
            checkBoxGetMouse.Size = new Size(113, 16);
            checkBoxGetMouse.TabIndex = 2;
            checkBoxGetMouse.Text = "マウスカーソル取得";
            checkBoxGetMouse.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(radioButtonClient2);
            tabPage3.Controls.Add(radioButtonWindow2);
            tabPage3.Controls.Add(checkBoxGetMouse2);
            tabPage3.Controls.Add(panel3);
            tabPage3.Controls.Add(buttonReGet2);
            tabPage3.Controls.Add(buttonSave2);
            tabPage3.Location = new Point(4, 21);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(457, 219);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "GetImage2";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // radioButtonClient2
            // 
            radioButtonClient2.AutoSize = true;
            radioButtonClient2.Checked = true;
            radioButtonClient2.Location = new Point(97, 6);
            radioButtonClient2.Name = "radioButtonClient2";
            radioButtonClient2.Size = new Size(77, 16);
            radioButtonClient2.TabIndex = 1;
            radioButtonClient2.TabStop = true;
            radioButtonClient2.Text = "Client領域";
            radioButtonClient2.UseVisualStyleBackColor = true;
            radioButtonClient2.CheckedChanged += new EventHandler(this.radioButtonClient2_CheckedChanged);
            // 
            // radioButtonWindow2
            // 
            radioButtonWindow2.AutoSize = true;
            radioButtonWindow2.Location = new Point(6, 6);
            radioButtonWindow2.Name = "radioButtonWindow2";
            radioButtonWindow2.Size = new Size(85, 16);
            radioButtonWindow2.TabIndex = 0;
            radioButtonWindow2.Text = "Window全体";
            radioButtonWindow2.UseVisualStyleBackColor = true;
            // 
            // checkBoxGetMouse2
            // 
            checkBoxGetMouse2.AutoSize = true;
            checkBoxGetMouse2.Location = new Point(180, 6);
            checkBoxGetMouse2.Name = "checkBoxGetMouse2";
            checkBoxGetMouse2.Size = new Size(113, 16);
            checkBoxGetMouse2.TabIndex = 2;
            checkBoxGetMouse2.Text = "マウスカーソル取得";
            checkBoxGetMouse2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            panel3.AutoScroll = true;
            panel3.BackColor = Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(pictureBoxGetBitmap2);
            panel3.Location = new Point(0, 28);
            panel3.Name = "panel3";
            panel3.Size = new Size(457, 191);
            panel3.TabIndex = 0;
            // 
            // pictureBoxGetBitmap2
            // 
            pictureBoxGetBitmap2.Location = new Point(0, 0);
            pictureBoxGetBitmap2.Name = "pictureBoxGetBitmap2";
            pictureBoxGetBitmap2.Size = new Size(299, 167);
            pictureBoxGetBitmap2.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxGetBitmap2.TabIndex = 0;
            pictureBoxGetBitmap2.TabStop = false;
            // 
            // buttonReGet2
            // 
            buttonReGet2.Location = new Point(299, 3);
            buttonReGet2.Name = "buttonReGet2";
            buttonReGet2.Size = new Size(75, 23);
            buttonReGet2.TabIndex = 3;
            buttonReGet2.Text = "再取得";
            buttonReGet2.UseVisualStyleBackColor = true;
            buttonReGet2.Click += new EventHandler(this.buttonReGet2_Click);
            // 
            // buttonSave2
            // 
            buttonSave2.Location = new Point(380, 3);
            buttonSave2.Name = "buttonSave2";
            buttonSave2.Size = new Size(75, 23);
            buttonSave2.TabIndex = 4;
            buttonSave2.Text = "保存";
            buttonSave2.UseVisualStyleBackColor = true;
            buttonSave2.Click += new EventHandler(this.buttonSave2_Click);
            // 
            // FormImage
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(465, 244);
            Controls.Add(tabControl1);
            Name = "FormImage";
            Text = "画像取得";
            Load += new EventHandler(this.FormImage_Load);
            ((ISupportInitialize)(pictureBoxGetBitmap)).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tabPage2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(pictureBoxGetPixel)).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((ISupportInitialize)(pictureBoxGetBitmap2)).EndInit();
            ResumeLayout(false);
        }

#endregion

        // 子フォームの表示
        public FormImage(MISAZO.WindowController.Window wTarget)
        {
            InitializeComponent();
            TargetWindow = wTarget;
        }

        /// <summary>
        /// If the main capture fails the form is closed; if only GetImage2 fails, that tab alone is
        /// dropped.
        /// </summary>
        private void FormImage_Load(object sender, System.EventArgs e)
        {
            try
            {
                GetImage();
            }
            catch
            {
                MessageBox.Show("画像取得は利用できません");
                Close();
                return;
            }
            try
            {
                GetImage2();
            }
            catch
            {
                MessageBox.Show("GetImage2は利用できません");
                // Index 1 is tabPage3 (GetImage2), because tabs were added as tabPage1, tabPage3,
                // tabPage2.
                tabControl1.TabPages.RemoveAt(1);
            }
            // Selecting the first mode raises SelectedIndexChanged, which fills the coordinate and
            // colour fields.
            comboBoxPointMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 画像を取得 
        /// </summary>
        private void GetImage()
        {
            // The GetPixel tab always works from a client-area capture, whatever the radio buttons
            // say.
            System.Drawing.Bitmap bmptemp = TargetWindow.GetImage(true);
            if (ClientBmp != null) ClientBmp.Dispose();
            // Example: a 300×200 capture becomes 400×300, with the image drawn at (50,50) over a
            // fill matching the panel colour.
            ClientBmp = new Bitmap(bmptemp.Width + 100, bmptemp.Height + 100);
            using (Graphics g = Graphics.FromImage(ClientBmp))
            {
                g.Clear(Color.FromArgb(222, 222, 255));
                g.DrawImage(bmptemp, 50, 50);
            }
            // Scroll values are pixel offsets into the capture; with LargeChange 1 they can reach
            // the full width and height.
            hScrollBarGetPixel.Maximum = bmptemp.Width;
            vScrollBarGetPixel.Maximum = bmptemp.Height;
            hScrollBarGetPixel.Value = 0;
            vScrollBarGetPixel.Value = 0;
            GetPixel(0, 0, true);
            bmptemp.Dispose();
            //取得できた画像
            if (pictureBoxGetBitmap.Image != null) pictureBoxGetBitmap.Image.Dispose();
            // The displayed picture is a separate capture using the tab's client/window and cursor
            // options. The old image is disposed first so its handle is released.
            pictureBoxGetBitmap.Image = TargetWindow.GetImage(radioButtonClient.Checked, checkBoxGetMouse.Checked);
        }

        /// <summary>
        /// 画像を取得 
        /// </summary>
        private void GetImage2()
        {
            if (pictureBoxGetBitmap2.Image != null) pictureBoxGetBitmap2.Image.Dispose();
            pictureBoxGetBitmap2.Image = TargetWindow.GetImage2(radioButtonClient2.Checked, checkBoxGetMouse2.Checked);
        }

        /// <summary>
        /// Renders the zoom view for offset (x,y) and, when bDispInfo is set, refreshes the
        /// coordinate boxes and colour readout.
        /// </summary>
        private void GetPixel(int x, int y, bool bDispInfo)
        {
            // Because of the 50-pixel margin, the clone's centre (50,50) is image pixel (x,y). For
            // example, x=10, y=20 clones from padded (10,20), whose centre (60,70) is image pixel
            // (10,20).
            System.Drawing.Bitmap bmptemp = ClientBmp.Clone(new Rectangle(x, y, 100, 100), ClientBmp.PixelFormat);
            Graphics g = Graphics.FromImage(bmptemp);
            // Each crosshair line stops two pixels short of the centre, so the target pixel stays
            // visible.
            g.DrawLine(Pens.Yellow, new Point(50, 0), new Point(50, 48));
            g.DrawLine(Pens.Yellow, new Point(50, 52), new Point(50, 100));
            g.DrawLine(Pens.Yellow, new Point(0, 50), new Point(48, 50));
            g.DrawLine(Pens.Yellow, new Point(52, 50), new Point(100, 50));
            g.Dispose();
            if (pictureBoxGetPixel.Image != null) pictureBoxGetPixel.Image.Dispose();
            pictureBoxGetPixel.Image = bmptemp;
            // The text boxes are written with their TextChanged handlers detached; otherwise each
            // write would parse, move the scroll bars and call GetPixel again.
            if (bDispInfo)
            {
                //座標を修正
                MISAZO.WindowController.API.POINT p = TargetWindow.GetPointRev((MISAZO.WindowController.PointMode)comboBoxPointMode.SelectedIndex, x, y);
                //座標の表示
                textBoxX.TextChanged -= new EventHandler(this.textBoxX_TextChanged);
                textBoxX.Text = p.X.ToString();
                textBoxX.TextChanged += new EventHandler(this.textBoxX_TextChanged);
                textBoxY.TextChanged -= new EventHandler(this.textBoxY_TextChanged);
                textBoxY.Text = p.Y.ToString();
                textBoxY.TextChanged += new EventHandler(this.textBoxY_TextChanged);

                // The colour is read live from the window at the converted point, not from the
                // stored bitmap.
                System.Drawing.Color c = TargetWindow.GetPixel((MISAZO.WindowController.PointMode)comboBoxPointMode.SelectedIndex, p.X, p.Y);
                panelColor.BackColor = c;
                labelR.Text = c.R.ToString();
                labelG.Text = c.G.ToString();
                labelB.Text = c.B.ToString();
            }

        }

        /// <summary>
        /// Only the client radio is wired. Switching between the pair fires this once, since
        /// CheckedChanged fires on uncheck as well as check.
        /// </summary>
        private void radioButtonClient_CheckedChanged(object sender, System.EventArgs e)
        {
            //取得できた画像
            GetImage();
        }

        private void radioButtonClient2_CheckedChanged(object sender, System.EventArgs e)
        {
            //取得できた画像
            GetImage2();
        }
        private void buttonReGet_Click(object sender, System.EventArgs e)
        {
            GetImage();
        }

        private void buttonReGet2_Click(object sender, System.EventArgs e)
        {
            GetImage2();
        }

        /// <summary>
        /// The format comes from the lower-cased extension. Anything other than .bmp, .jpg or .png
        /// is saved as PNG under the chosen name, after a notice.
        /// </summary>
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.Drawing.Imaging.ImageFormat format;
                switch (System.IO.Path.GetExtension(saveFileDialog.FileName).ToLower())
                {
                    case ".bmp":
                        format = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    case ".jpg":
                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".png":
                        format = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    default:
                        MessageBox.Show("拡張子から画像形式を判別できませんでした。PNG形式で保存します。");
                        format = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                }
                // This saves the image on the first tab, not the padded GetPixel capture.
                pictureBoxGetBitmap.Image.Save(saveFileDialog.FileName, format);
            }
        }

        private void buttonSave2_Click(object sender, System.EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.Drawing.Imaging.ImageFormat format;
                switch (System.IO.Path.GetExtension(saveFileDialog.FileName).ToLower())
                {
                    case ".bmp":
                        format = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    case ".jpg":
                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".png":
                        format = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    default:
                        MessageBox.Show("拡張子から画像形式を判別できませんでした。PNG形式で保存します。");
                        format = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                }
                // This saves the GetImage2 tab's image.
                pictureBoxGetBitmap2.Image.Save(saveFileDialog.FileName, format);
            }
        }
        #region GetPixelタブの処理
        private void hScrollBarGetPixel_Scroll(object sender, ScrollEventArgs e)
        {
            int x = e.NewValue;
            int y = vScrollBarGetPixel.Value;
            // While dragging, only the zoom view follows the thumb; coordinates and colour update
            // once scrolling ends.
            GetPixel(x, y, e.Type == ScrollEventType.EndScroll);
        }

        private void vScrollBarGetPixel_Scroll(object sender, ScrollEventArgs e)
        {
            int x = hScrollBarGetPixel.Value;
            int y = e.NewValue;
            GetPixel(x, y, e.Type == ScrollEventType.EndScroll);
        }

        private void comboBoxPointMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int x = hScrollBarGetPixel.Value;
            int y = vScrollBarGetPixel.Value;
            GetPixel(x, y, true);
        }

        /// <summary>
        /// Typed X and Y are converted from the selected mode back to an image offset. Only the
        /// horizontal bar is moved, because setting Value does not raise Scroll, so GetPixel is
        /// called directly.
        /// </summary>
        private void textBoxX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //座標から移動量を算出する
                var point = TargetWindow.GetPoint((MISAZO.WindowController.PointMode)comboBoxPointMode.SelectedIndex
                    , int.Parse(textBoxX.Text), int.Parse(textBoxY.Text));
                hScrollBarGetPixel.Value = point.X;
                //移動量の変更
                GetPixel(hScrollBarGetPixel.Value, vScrollBarGetPixel.Value, true);
            }
            catch (Exception exp)
            {
                // Empty or non-numeric text, or an offset outside the scroll range, ends up here
                // and is shown as a message; the view stays where it was.
                MessageBox.Show(exp.Message);
            }
        }
        private void textBoxY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //座標から移動量を算出する
                var point = TargetWindow.GetPoint((MISAZO.WindowController.PointMode)comboBoxPointMode.SelectedIndex
                    , int.Parse(textBoxX.Text), int.Parse(textBoxY.Text));
                // This mirrors the X handler but moves only the vertical bar.
                vScrollBarGetPixel.Value = point.Y;
                //移動量の変更
                GetPixel(hScrollBarGetPixel.Value, vScrollBarGetPixel.Value, true);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        #endregion

    }
}
