using System.Windows.Forms;
namespace MISAZO.Main {
	/// <summary>
	/// フォーム/Form
	/// </summary>
	public partial class FormMain : Form {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.buttonCapture = new System.Windows.Forms.Button();
			this.labelFinder2 = new System.Windows.Forms.Label();
			this.labelFinder = new System.Windows.Forms.Label();
			this.treeViewWindow = new System.Windows.Forms.TreeView();
			this.contextMenuStripTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem最新の状態に更新選択部分 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem最新の状態に更新全体 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem全て展開 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem階層構造をファイルに保存選択部分 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem階層構造をファイルに保存全体 = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.checkBoxShowRect = new System.Windows.Forms.CheckBox();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.buttonVersion = new System.Windows.Forms.Button();
			this.groupBoxProperty = new System.Windows.Forms.GroupBox();
			this.labelModule = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.labelState = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.textBoxFuncStr = new System.Windows.Forms.TextBox();
			this.labelProcess = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.labelClass = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageComboBox = new System.Windows.Forms.TabPage();
			this.buttonComboBoxFocusedIndex = new System.Windows.Forms.Button();
			this.label31 = new System.Windows.Forms.Label();
			this.textBoxComboBoxItemData = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.textBoxComboBoxText = new System.Windows.Forms.TextBox();
			this.listViewComboBox = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripControlList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItemファイルに保存選択部分 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemファイルに保存全体 = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPageListBox = new System.Windows.Forms.TabPage();
			this.buttonListBoxFocusedIndex = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.textBoxListBoxItemData = new System.Windows.Forms.TextBox();
			this.checkBoxListBoxSelected = new System.Windows.Forms.CheckBox();
			this.label29 = new System.Windows.Forms.Label();
			this.textBoxListBoxText = new System.Windows.Forms.TextBox();
			this.listViewListBox = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.tabPageListView = new System.Windows.Forms.TabPage();
			this.buttonListViewFocusedIndex = new System.Windows.Forms.Button();
			this.comboBoxListViewItems = new System.Windows.Forms.ComboBox();
			this.buttonListViewState = new System.Windows.Forms.Button();
			this.checkBoxListViewSelected = new System.Windows.Forms.CheckBox();
			this.label25 = new System.Windows.Forms.Label();
			this.textBoxListViewItems = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.textBoxListViewOverLayImageIndex = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.textBoxListViewStateImageIndex = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.checkedListBoxListViewState = new System.Windows.Forms.CheckedListBox();
			this.listViewListView = new System.Windows.Forms.ListView();
			this.tabPageTreeView = new System.Windows.Forms.TabPage();
			this.buttonTreeViewState = new System.Windows.Forms.Button();
			this.buttonTreeViewSetFirstVisible = new System.Windows.Forms.Button();
			this.buttonTreeViewSetFocus = new System.Windows.Forms.Button();
			this.checkBoxTreeViewExpanded = new System.Windows.Forms.CheckBox();
			this.checkBoxTreeViewSelected = new System.Windows.Forms.CheckBox();
			this.label24 = new System.Windows.Forms.Label();
			this.textBoxTreeViewText = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.textBoxTreeViewOverLayImageIndex = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.textBoxTreeViewStateImageIndex = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.textBoxTreeViewHTREEITEM = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.checkedListBoxTreeViewState = new System.Windows.Forms.CheckedListBox();
			this.treeViewTreeView = new System.Windows.Forms.TreeView();
			this.tabPageTab = new System.Windows.Forms.TabPage();
			this.buttonTabFocusedIndex = new System.Windows.Forms.Button();
			this.label33 = new System.Windows.Forms.Label();
			this.textBoxTabText = new System.Windows.Forms.TextBox();
			this.listViewTab = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.tabPageButton = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.checkedListBoxButtonCheck = new System.Windows.Forms.CheckedListBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.buttonButtonCheck = new System.Windows.Forms.Button();
			this.checkedListBoxButtonState = new System.Windows.Forms.CheckedListBox();
			this.buttonButtonState = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.checkBoxButtonPost = new System.Windows.Forms.CheckBox();
			this.buttonButtonScriptAdd = new System.Windows.Forms.Button();
			this.buttonButtonRun = new System.Windows.Forms.Button();
			this.tabPageMenu = new System.Windows.Forms.TabPage();
			this.HMENU = new System.Windows.Forms.Label();
			this.textBoxMenuHMENU = new System.Windows.Forms.TextBox();
			this.checkBoxMenuString = new System.Windows.Forms.CheckBox();
			this.checkBoxMenuPost = new System.Windows.Forms.CheckBox();
			this.buttonMenuScriptAdd = new System.Windows.Forms.Button();
			this.buttonMenuRun = new System.Windows.Forms.Button();
			this.treeViewMenu = new System.Windows.Forms.TreeView();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBoxMousePost = new System.Windows.Forms.GroupBox();
			this.checkBoxMousePost = new System.Windows.Forms.CheckBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.radioButtonMouseFuncM = new System.Windows.Forms.RadioButton();
			this.radioButtonMouseFuncE = new System.Windows.Forms.RadioButton();
			this.radioButtonMouseFuncI = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxMouseMode = new System.Windows.Forms.ComboBox();
			this.textBoxMouseX = new System.Windows.Forms.TextBox();
			this.textBoxMouseY = new System.Windows.Forms.TextBox();
			this.groupBoxMouseFunc = new System.Windows.Forms.GroupBox();
			this.comboBoxMouseType = new System.Windows.Forms.ComboBox();
			this.comboBoxMouseBtn = new System.Windows.Forms.ComboBox();
			this.groupBoxMouseOtherKeys = new System.Windows.Forms.GroupBox();
			this.checkBoxMouseCtrl = new System.Windows.Forms.CheckBox();
			this.checkBoxMouseShift = new System.Windows.Forms.CheckBox();
			this.checkBoxMouseR = new System.Windows.Forms.CheckBox();
			this.checkBoxMouseM = new System.Windows.Forms.CheckBox();
			this.checkBoxMouseL = new System.Windows.Forms.CheckBox();
			this.buttonMouseScriptAdd = new System.Windows.Forms.Button();
			this.buttonMouseRun = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.radioButtonKeyMessage = new System.Windows.Forms.RadioButton();
			this.radioButtonKeyEvent = new System.Windows.Forms.RadioButton();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.comboBoxKeySelect = new System.Windows.Forms.ComboBox();
			this.buttonKeyAdd = new System.Windows.Forms.Button();
			this.textBoxKeys = new System.Windows.Forms.TextBox();
			this.comboBoxKeyType = new System.Windows.Forms.ComboBox();
			this.groupBoxKeyOther = new System.Windows.Forms.GroupBox();
			this.checkBoxKeyAlt = new System.Windows.Forms.CheckBox();
			this.checkBoxKeyCtrl = new System.Windows.Forms.CheckBox();
			this.checkBoxKeyShift = new System.Windows.Forms.CheckBox();
			this.buttonKeyScriptAdd = new System.Windows.Forms.Button();
			this.buttonKeyRun = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.textBoxOtherWParam = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxOtherLParam = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.comboBoxOtherWM = new System.Windows.Forms.ComboBox();
			this.checkBoxOtherPost = new System.Windows.Forms.CheckBox();
			this.buttonOtherScriptAdd = new System.Windows.Forms.Button();
			this.buttonOtherRun = new System.Windows.Forms.Button();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.buttonGetImage = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.trackBarLayerd = new System.Windows.Forms.TrackBar();
			this.label40 = new System.Windows.Forms.Label();
			this.textBoxWindowStyleEx = new System.Windows.Forms.TextBox();
			this.buttonWindowStyleEx = new System.Windows.Forms.Button();
			this.label39 = new System.Windows.Forms.Label();
			this.checkedListBoxWindowStyleEx = new System.Windows.Forms.CheckedListBox();
			this.label38 = new System.Windows.Forms.Label();
			this.textBoxWindowStyle = new System.Windows.Forms.TextBox();
			this.buttonWindowStyle = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.checkedListBoxWindowStyle = new System.Windows.Forms.CheckedListBox();
			this.checkBoxWindowEnabled = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxTextStr = new System.Windows.Forms.TextBox();
			this.radioButtonTextGet = new System.Windows.Forms.RadioButton();
			this.radioButtonTextSet = new System.Windows.Forms.RadioButton();
			this.buttonTextSetGet = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label34 = new System.Windows.Forms.Label();
			this.textBoxRectH = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.textBoxRectX = new System.Windows.Forms.TextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.textBoxRectW = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.textBoxRectY = new System.Windows.Forms.TextBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.textBoxWaitMs = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.radioButtonWaitChild = new System.Windows.Forms.RadioButton();
			this.radioButtonWaitSelf = new System.Windows.Forms.RadioButton();
			this.groupBoxWaitChild = new System.Windows.Forms.GroupBox();
			this.textBoxWaitChildSameNum = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.textBoxWaitChildClass = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxWaitChildText = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.buttonWaitScriptAdd = new System.Windows.Forms.Button();
			this.buttonWaitRun = new System.Windows.Forms.Button();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.textBoxCompileOption = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.checkBoxShowControlTab = new System.Windows.Forms.CheckBox();
			this.checkBoxToolTipShow = new System.Windows.Forms.CheckBox();
			this.textBoxReference = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.buttonInitScript = new System.Windows.Forms.Button();
			this.buttonCompile = new System.Windows.Forms.Button();
			this.richTextBoxScript = new System.Windows.Forms.RichTextBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.timerFinder = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.contextMenuStripTree.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.groupBoxProperty.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageComboBox.SuspendLayout();
			this.contextMenuStripControlList.SuspendLayout();
			this.tabPageListBox.SuspendLayout();
			this.tabPageListView.SuspendLayout();
			this.tabPageTreeView.SuspendLayout();
			this.tabPageTab.SuspendLayout();
			this.tabPageButton.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.tabPageMenu.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBoxMousePost.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBoxMouseFunc.SuspendLayout();
			this.groupBoxMouseOtherKeys.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBoxKeyOther.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarLayerd)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBoxWaitChild.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(681, 444);
			this.toolStripContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(681, 469);
			this.toolStripContainer1.TabIndex = 1;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.buttonInitScript);
			this.splitContainer1.Panel2.Controls.Add(this.buttonCompile);
			this.splitContainer1.Panel2.Controls.Add(this.richTextBoxScript);
			this.splitContainer1.Size = new System.Drawing.Size(681, 444);
			this.splitContainer1.SplitterDistance = 352;
			this.splitContainer1.TabIndex = 9;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.buttonCapture);
			this.splitContainer2.Panel1.Controls.Add(this.labelFinder2);
			this.splitContainer2.Panel1.Controls.Add(this.labelFinder);
			this.splitContainer2.Panel1.Controls.Add(this.treeViewWindow);
			this.splitContainer2.Panel1.Controls.Add(this.checkBoxShowRect);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
			this.splitContainer2.Size = new System.Drawing.Size(681, 352);
			this.splitContainer2.SplitterDistance = 260;
			this.splitContainer2.TabIndex = 0;
			// 
			// buttonCapture
			// 
			this.buttonCapture.Location = new System.Drawing.Point(209, 1);
			this.buttonCapture.Name = "buttonCapture";
			this.buttonCapture.Size = new System.Drawing.Size(48, 22);
			this.buttonCapture.TabIndex = 14;
			this.buttonCapture.Text = "記録";
			this.toolTips.SetToolTip(this.buttonCapture, "マウス操作・キーボード操作の記録を開始します。\r\n\r\n画面左上に表示されるボタンを押すと記録を終了し、\r\n記録した内容が表示されます。");
			this.buttonCapture.UseVisualStyleBackColor = true;
			this.buttonCapture.Click += new System.EventHandler(this.buttonCapture_Click);
			// 
			// labelFinder2
			// 
			this.labelFinder2.Image = ((System.Drawing.Image)(resources.GetObject("labelFinder2.Image")));
			this.labelFinder2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelFinder2.Location = new System.Drawing.Point(72, 4);
			this.labelFinder2.Name = "labelFinder2";
			this.labelFinder2.Size = new System.Drawing.Size(63, 19);
			this.labelFinder2.TabIndex = 21;
			this.labelFinder2.Text = "FinderB";
			this.labelFinder2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTips.SetToolTip(this.labelFinder2, "クリックでWindowを選択します。\r\n\r\nクリックすると選択モードに入り、ウィンドウに枠が表示されます。\r\n選択を完了するには、SHIFTキーを押すか、枠中央の赤い点をクリックしてください。\r\nウィンドウ一覧は更新され、更新・追加・削除情報はリセットされます。\r\n\r\n通常のファインダと違い、画面遷移で表示されるウィンドウも取得できます。\r\n");
			this.labelFinder2.Click += new System.EventHandler(this.labelFinder2_Click);
			// 
			// labelFinder
			// 
			this.labelFinder.Image = ((System.Drawing.Image)(resources.GetObject("labelFinder.Image")));
			this.labelFinder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelFinder.Location = new System.Drawing.Point(3, 4);
			this.labelFinder.Name = "labelFinder";
			this.labelFinder.Size = new System.Drawing.Size(63, 19);
			this.labelFinder.TabIndex = 20;
			this.labelFinder.Text = "FinderA";
			this.labelFinder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTips.SetToolTip(this.labelFinder, "ドラッグ＆ドロップでWindowを選択します。\r\n\r\n＋上でマウスのボタンを押し、調べたいWindowまで移動したあと、マウスのボタンを離してください。\r\n\r\n対象Windowが、Window一覧を表示後に作成されたWindowの場合エラーメッセージが表示されます。\r\nその場合、Window一覧を最新の状態に更新した後に再度操作して下さい。");
			this.labelFinder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelFinder_MouseDown);
			this.labelFinder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelFinder_MouseUp);
			// 
			// treeViewWindow
			// 
			this.treeViewWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewWindow.ContextMenuStrip = this.contextMenuStripTree;
			this.treeViewWindow.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.treeViewWindow.FullRowSelect = true;
			this.treeViewWindow.HideSelection = false;
			this.treeViewWindow.ImageIndex = 1;
			this.treeViewWindow.ImageList = this.imageListTree;
			this.treeViewWindow.LineColor = System.Drawing.Color.CornflowerBlue;
			this.treeViewWindow.Location = new System.Drawing.Point(0, 24);
			this.treeViewWindow.Name = "treeViewWindow";
			this.treeViewWindow.SelectedImageIndex = 0;
			this.treeViewWindow.Size = new System.Drawing.Size(260, 328);
			this.treeViewWindow.TabIndex = 0;
			this.treeViewWindow.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewWindow_BeforeExpand);
			this.treeViewWindow.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewWindow_AfterSelect);
			// 
			// contextMenuStripTree
			// 
			this.contextMenuStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem最新の状態に更新選択部分,
            this.ToolStripMenuItem最新の状態に更新全体,
            this.ToolStripMenuItem全て展開,
            this.ToolStripMenuItem階層構造をファイルに保存選択部分,
            this.ToolStripMenuItem階層構造をファイルに保存全体});
			this.contextMenuStripTree.Name = "contextMenuStripTree";
			this.contextMenuStripTree.Size = new System.Drawing.Size(255, 114);
			// 
			// ToolStripMenuItem最新の状態に更新選択部分
			// 
			this.ToolStripMenuItem最新の状態に更新選択部分.Name = "ToolStripMenuItem最新の状態に更新選択部分";
			this.ToolStripMenuItem最新の状態に更新選択部分.Size = new System.Drawing.Size(254, 22);
			this.ToolStripMenuItem最新の状態に更新選択部分.Text = "最新の状態に更新（選択部分）";
			this.ToolStripMenuItem最新の状態に更新選択部分.ToolTipText = "現在選択しているノード配下を最新の状態に更新します。\r\n\r\n現在の状態から変化のあったWindowについては下記のようにアイコンが変わります。\r\n[△]：前回の更新以降にTextが更新されたWindow\r\n[＋]：前回の更新以降に追加されたWindow\r\n[×]：前回の更新以降に削除されたWindow（もう一度更新するとリストからも消えます）\r\n";
			this.ToolStripMenuItem最新の状態に更新選択部分.Click += new System.EventHandler(this.ToolStripMenuItem最新の状態に更新選択部分_Click);
			// 
			// ToolStripMenuItem最新の状態に更新全体
			// 
			this.ToolStripMenuItem最新の状態に更新全体.Name = "ToolStripMenuItem最新の状態に更新全体";
			this.ToolStripMenuItem最新の状態に更新全体.Size = new System.Drawing.Size(254, 22);
			this.ToolStripMenuItem最新の状態に更新全体.Text = "最新の状態に更新（全体）";
			this.ToolStripMenuItem最新の状態に更新全体.ToolTipText = "全てのプロセスを最新の状態に更新します。\r\n※追加・更新・削除情報はリセットされます。";
			this.ToolStripMenuItem最新の状態に更新全体.Click += new System.EventHandler(this.ToolStripMenuItem最新の状態に更新全体_Click);
			// 
			// ToolStripMenuItem全て展開
			// 
			this.ToolStripMenuItem全て展開.Name = "ToolStripMenuItem全て展開";
			this.ToolStripMenuItem全て展開.Size = new System.Drawing.Size(254, 22);
			this.ToolStripMenuItem全て展開.Text = "全て展開";
			this.ToolStripMenuItem全て展開.ToolTipText = "現在選択しているノード配下が全て開いた状態になります。";
			this.ToolStripMenuItem全て展開.Click += new System.EventHandler(this.ToolStripMenuItem全て展開_Click);
			// 
			// ToolStripMenuItem階層構造をファイルに保存選択部分
			// 
			this.ToolStripMenuItem階層構造をファイルに保存選択部分.Name = "ToolStripMenuItem階層構造をファイルに保存選択部分";
			this.ToolStripMenuItem階層構造をファイルに保存選択部分.Size = new System.Drawing.Size(254, 22);
			this.ToolStripMenuItem階層構造をファイルに保存選択部分.Text = "階層構造をファイルに保存（選択部分）";
			this.ToolStripMenuItem階層構造をファイルに保存選択部分.ToolTipText = "現在選択しているノード配下をテキストファルに保存します。";
			this.ToolStripMenuItem階層構造をファイルに保存選択部分.Click += new System.EventHandler(this.ToolStripMenuItemファイルに保存選択部分_Click);
			// 
			// ToolStripMenuItem階層構造をファイルに保存全体
			// 
			this.ToolStripMenuItem階層構造をファイルに保存全体.Name = "ToolStripMenuItem階層構造をファイルに保存全体";
			this.ToolStripMenuItem階層構造をファイルに保存全体.Size = new System.Drawing.Size(254, 22);
			this.ToolStripMenuItem階層構造をファイルに保存全体.Text = "階層構造をファイルに保存（全体）";
			this.ToolStripMenuItem階層構造をファイルに保存全体.ToolTipText = "全てのプロセス配下のノード情報をテキストファイルに保存します。";
			this.ToolStripMenuItem階層構造をファイルに保存全体.Click += new System.EventHandler(this.ToolStripMenuItemファイルに保存全体_Click);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTree.Images.SetKeyName(0, "");
			this.imageListTree.Images.SetKeyName(1, "");
			this.imageListTree.Images.SetKeyName(2, "");
			this.imageListTree.Images.SetKeyName(3, "");
			this.imageListTree.Images.SetKeyName(4, "");
			this.imageListTree.Images.SetKeyName(5, "");
			// 
			// checkBoxShowRect
			// 
			this.checkBoxShowRect.AutoSize = true;
			this.checkBoxShowRect.Checked = true;
			this.checkBoxShowRect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowRect.Location = new System.Drawing.Point(141, 6);
			this.checkBoxShowRect.Name = "checkBoxShowRect";
			this.checkBoxShowRect.Size = new System.Drawing.Size(72, 16);
			this.checkBoxShowRect.TabIndex = 12;
			this.checkBoxShowRect.Text = "位置表示";
			this.toolTips.SetToolTip(this.checkBoxShowRect, "操作対象のWindowに枠を表示するかどうか。");
			this.checkBoxShowRect.UseVisualStyleBackColor = true;
			this.checkBoxShowRect.CheckedChanged += new System.EventHandler(this.checkBoxShowRect_CheckedChanged);
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.buttonVersion);
			this.splitContainer3.Panel1.Controls.Add(this.groupBoxProperty);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.tabControl);
			this.splitContainer3.Size = new System.Drawing.Size(417, 352);
			this.splitContainer3.SplitterDistance = 153;
			this.splitContainer3.TabIndex = 1;
			// 
			// buttonVersion
			// 
			this.buttonVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonVersion.Location = new System.Drawing.Point(331, 1);
			this.buttonVersion.Name = "buttonVersion";
			this.buttonVersion.Size = new System.Drawing.Size(85, 22);
			this.buttonVersion.TabIndex = 1;
			this.buttonVersion.Text = "バージョン情報";
			this.buttonVersion.UseVisualStyleBackColor = true;
			this.buttonVersion.Click += new System.EventHandler(this.buttonVersion_Click);
			// 
			// groupBoxProperty
			// 
			this.groupBoxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxProperty.Controls.Add(this.labelModule);
			this.groupBoxProperty.Controls.Add(this.label15);
			this.groupBoxProperty.Controls.Add(this.labelState);
			this.groupBoxProperty.Controls.Add(this.label14);
			this.groupBoxProperty.Controls.Add(this.textBoxFuncStr);
			this.groupBoxProperty.Controls.Add(this.labelProcess);
			this.groupBoxProperty.Controls.Add(this.labelText);
			this.groupBoxProperty.Controls.Add(this.labelClass);
			this.groupBoxProperty.Controls.Add(this.label3);
			this.groupBoxProperty.Controls.Add(this.label2);
			this.groupBoxProperty.Controls.Add(this.label1);
			this.groupBoxProperty.Location = new System.Drawing.Point(0, 24);
			this.groupBoxProperty.Name = "groupBoxProperty";
			this.groupBoxProperty.Size = new System.Drawing.Size(413, 127);
			this.groupBoxProperty.TabIndex = 0;
			this.groupBoxProperty.TabStop = false;
			this.groupBoxProperty.Text = "Window情報";
			// 
			// labelModule
			// 
			this.labelModule.AutoSize = true;
			this.labelModule.Location = new System.Drawing.Point(63, 57);
			this.labelModule.Name = "labelModule";
			this.labelModule.Size = new System.Drawing.Size(11, 12);
			this.labelModule.TabIndex = 7;
			this.labelModule.Text = "-";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(10, 57);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(41, 12);
			this.label15.TabIndex = 6;
			this.label15.Text = "Module";
			// 
			// labelState
			// 
			this.labelState.AutoSize = true;
			this.labelState.Location = new System.Drawing.Point(63, 71);
			this.labelState.Name = "labelState";
			this.labelState.Size = new System.Drawing.Size(11, 12);
			this.labelState.TabIndex = 11;
			this.labelState.Text = "-";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(10, 71);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(24, 12);
			this.label14.TabIndex = 10;
			this.label14.Text = "Info";
			// 
			// textBoxFuncStr
			// 
			this.textBoxFuncStr.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFuncStr.Location = new System.Drawing.Point(10, 86);
			this.textBoxFuncStr.Multiline = true;
			this.textBoxFuncStr.Name = "textBoxFuncStr";
			this.textBoxFuncStr.ReadOnly = true;
			this.textBoxFuncStr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxFuncStr.Size = new System.Drawing.Size(397, 35);
			this.textBoxFuncStr.TabIndex = 13;
			this.textBoxFuncStr.Text = "-";
			// 
			// labelProcess
			// 
			this.labelProcess.AutoSize = true;
			this.labelProcess.Location = new System.Drawing.Point(63, 43);
			this.labelProcess.Name = "labelProcess";
			this.labelProcess.Size = new System.Drawing.Size(11, 12);
			this.labelProcess.TabIndex = 5;
			this.labelProcess.Text = "-";
			// 
			// labelText
			// 
			this.labelText.AutoSize = true;
			this.labelText.Location = new System.Drawing.Point(63, 29);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(11, 12);
			this.labelText.TabIndex = 3;
			this.labelText.Text = "-";
			// 
			// labelClass
			// 
			this.labelClass.AutoSize = true;
			this.labelClass.Location = new System.Drawing.Point(63, 15);
			this.labelClass.Name = "labelClass";
			this.labelClass.Size = new System.Drawing.Size(11, 12);
			this.labelClass.TabIndex = 1;
			this.labelClass.Text = "-";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 43);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "Process";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "Text";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(10, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Class";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageComboBox);
			this.tabControl.Controls.Add(this.tabPageListBox);
			this.tabControl.Controls.Add(this.tabPageListView);
			this.tabControl.Controls.Add(this.tabPageTreeView);
			this.tabControl.Controls.Add(this.tabPageTab);
			this.tabControl.Controls.Add(this.tabPageButton);
			this.tabControl.Controls.Add(this.tabPageMenu);
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Controls.Add(this.tabPage3);
			this.tabControl.Controls.Add(this.tabPage5);
			this.tabControl.Controls.Add(this.tabPage4);
			this.tabControl.Controls.Add(this.tabPage6);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(417, 195);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageComboBox
			// 
			this.tabPageComboBox.Controls.Add(this.buttonComboBoxFocusedIndex);
			this.tabPageComboBox.Controls.Add(this.label31);
			this.tabPageComboBox.Controls.Add(this.textBoxComboBoxItemData);
			this.tabPageComboBox.Controls.Add(this.label32);
			this.tabPageComboBox.Controls.Add(this.textBoxComboBoxText);
			this.tabPageComboBox.Controls.Add(this.listViewComboBox);
			this.tabPageComboBox.Location = new System.Drawing.Point(4, 21);
			this.tabPageComboBox.Name = "tabPageComboBox";
			this.tabPageComboBox.Size = new System.Drawing.Size(409, 170);
			this.tabPageComboBox.TabIndex = 7;
			this.tabPageComboBox.Text = "ComboBox";
			this.tabPageComboBox.UseVisualStyleBackColor = true;
			// 
			// buttonComboBoxFocusedIndex
			// 
			this.buttonComboBoxFocusedIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonComboBoxFocusedIndex.Location = new System.Drawing.Point(313, 7);
			this.buttonComboBoxFocusedIndex.Name = "buttonComboBoxFocusedIndex";
			this.buttonComboBoxFocusedIndex.Size = new System.Drawing.Size(88, 23);
			this.buttonComboBoxFocusedIndex.TabIndex = 5;
			this.buttonComboBoxFocusedIndex.Text = "Focus";
			this.toolTips.SetToolTip(this.buttonComboBoxFocusedIndex, "「CtrlComboBox[...].Focus」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.buttonComboBoxFocusedIndex.UseVisualStyleBackColor = true;
			this.buttonComboBoxFocusedIndex.Click += new System.EventHandler(this.buttonComboBoxFocusedIndex_Click);
			// 
			// label31
			// 
			this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(4, 149);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(51, 12);
			this.label31.TabIndex = 1;
			this.label31.Text = "ItemData";
			// 
			// textBoxComboBoxItemData
			// 
			this.textBoxComboBoxItemData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxComboBoxItemData.Location = new System.Drawing.Point(61, 146);
			this.textBoxComboBoxItemData.Name = "textBoxComboBoxItemData";
			this.textBoxComboBoxItemData.Size = new System.Drawing.Size(72, 19);
			this.textBoxComboBoxItemData.TabIndex = 2;
			this.toolTips.SetToolTip(this.textBoxComboBoxItemData, "「CtrlComboBox[...].ItemData」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxComboBoxItemData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxComboBoxItemData_KeyPress);
			// 
			// label32
			// 
			this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(139, 149);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(28, 12);
			this.label32.TabIndex = 3;
			this.label32.Text = "Text";
			// 
			// textBoxComboBoxText
			// 
			this.textBoxComboBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxComboBoxText.Location = new System.Drawing.Point(173, 146);
			this.textBoxComboBoxText.Name = "textBoxComboBoxText";
			this.textBoxComboBoxText.Size = new System.Drawing.Size(134, 19);
			this.textBoxComboBoxText.TabIndex = 4;
			this.toolTips.SetToolTip(this.textBoxComboBoxText, "「CtrlComboBox[...].Text」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxComboBoxText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxComboBoxText_KeyPress);
			// 
			// listViewComboBox
			// 
			this.listViewComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewComboBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
			this.listViewComboBox.ContextMenuStrip = this.contextMenuStripControlList;
			this.listViewComboBox.FullRowSelect = true;
			this.listViewComboBox.GridLines = true;
			this.listViewComboBox.HideSelection = false;
			this.listViewComboBox.Location = new System.Drawing.Point(6, 7);
			this.listViewComboBox.Name = "listViewComboBox";
			this.listViewComboBox.Size = new System.Drawing.Size(301, 133);
			this.listViewComboBox.TabIndex = 0;
			this.toolTips.SetToolTip(this.listViewComboBox, "「CtrlComboBox.Items」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.listViewComboBox.UseCompatibleStateImageBehavior = false;
			this.listViewComboBox.View = System.Windows.Forms.View.Details;
			this.listViewComboBox.SelectedIndexChanged += new System.EventHandler(this.listViewComboBox_SelectedIndexChanged);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "選択";
			this.columnHeader3.Width = 45;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "値";
			this.columnHeader4.Width = 231;
			// 
			// contextMenuStripControlList
			// 
			this.contextMenuStripControlList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemファイルに保存選択部分,
            this.ToolStripMenuItemファイルに保存全体});
			this.contextMenuStripControlList.Name = "contextMenuStripControlList";
			this.contextMenuStripControlList.Size = new System.Drawing.Size(198, 48);
			// 
			// ToolStripMenuItemファイルに保存選択部分
			// 
			this.ToolStripMenuItemファイルに保存選択部分.Name = "ToolStripMenuItemファイルに保存選択部分";
			this.ToolStripMenuItemファイルに保存選択部分.Size = new System.Drawing.Size(197, 22);
			this.ToolStripMenuItemファイルに保存選択部分.Text = "ファイルに保存（選択部分）";
			this.ToolStripMenuItemファイルに保存選択部分.Click += new System.EventHandler(this.ToolStripMenuItemファイルに保存選択部分_Click);
			// 
			// ToolStripMenuItemファイルに保存全体
			// 
			this.ToolStripMenuItemファイルに保存全体.Name = "ToolStripMenuItemファイルに保存全体";
			this.ToolStripMenuItemファイルに保存全体.Size = new System.Drawing.Size(197, 22);
			this.ToolStripMenuItemファイルに保存全体.Text = "ファイルに保存（全体）";
			this.ToolStripMenuItemファイルに保存全体.Click += new System.EventHandler(this.ToolStripMenuItemファイルに保存全体_Click);
			// 
			// tabPageListBox
			// 
			this.tabPageListBox.Controls.Add(this.buttonListBoxFocusedIndex);
			this.tabPageListBox.Controls.Add(this.label30);
			this.tabPageListBox.Controls.Add(this.textBoxListBoxItemData);
			this.tabPageListBox.Controls.Add(this.checkBoxListBoxSelected);
			this.tabPageListBox.Controls.Add(this.label29);
			this.tabPageListBox.Controls.Add(this.textBoxListBoxText);
			this.tabPageListBox.Controls.Add(this.listViewListBox);
			this.tabPageListBox.Location = new System.Drawing.Point(4, 21);
			this.tabPageListBox.Name = "tabPageListBox";
			this.tabPageListBox.Size = new System.Drawing.Size(409, 170);
			this.tabPageListBox.TabIndex = 8;
			this.tabPageListBox.Text = "ListBox";
			this.tabPageListBox.UseVisualStyleBackColor = true;
			// 
			// buttonListBoxFocusedIndex
			// 
			this.buttonListBoxFocusedIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonListBoxFocusedIndex.Location = new System.Drawing.Point(313, 7);
			this.buttonListBoxFocusedIndex.Name = "buttonListBoxFocusedIndex";
			this.buttonListBoxFocusedIndex.Size = new System.Drawing.Size(88, 23);
			this.buttonListBoxFocusedIndex.TabIndex = 5;
			this.buttonListBoxFocusedIndex.Text = "Focus";
			this.toolTips.SetToolTip(this.buttonListBoxFocusedIndex, "「CtrlLIstBox[...].Focus」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.buttonListBoxFocusedIndex.UseVisualStyleBackColor = true;
			this.buttonListBoxFocusedIndex.Click += new System.EventHandler(this.buttonListBoxFocusedIndex_Click);
			// 
			// label30
			// 
			this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(4, 149);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(51, 12);
			this.label30.TabIndex = 1;
			this.label30.Text = "ItemData";
			// 
			// textBoxListBoxItemData
			// 
			this.textBoxListBoxItemData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxListBoxItemData.Location = new System.Drawing.Point(61, 146);
			this.textBoxListBoxItemData.Name = "textBoxListBoxItemData";
			this.textBoxListBoxItemData.Size = new System.Drawing.Size(72, 19);
			this.textBoxListBoxItemData.TabIndex = 2;
			this.toolTips.SetToolTip(this.textBoxListBoxItemData, "「CtrlLIstBox[...].ItemData」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxListBoxItemData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxListBoxItemData_KeyPress);
			// 
			// checkBoxListBoxSelected
			// 
			this.checkBoxListBoxSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxListBoxSelected.AutoSize = true;
			this.checkBoxListBoxSelected.Location = new System.Drawing.Point(313, 36);
			this.checkBoxListBoxSelected.Name = "checkBoxListBoxSelected";
			this.checkBoxListBoxSelected.Size = new System.Drawing.Size(68, 16);
			this.checkBoxListBoxSelected.TabIndex = 6;
			this.checkBoxListBoxSelected.Text = "Selected";
			this.toolTips.SetToolTip(this.checkBoxListBoxSelected, "「CtrlLIstBox[...].Selected」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.checkBoxListBoxSelected.UseVisualStyleBackColor = true;
			this.checkBoxListBoxSelected.CheckedChanged += new System.EventHandler(this.checkBoxListBoxSelected_CheckedChanged);
			// 
			// label29
			// 
			this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(139, 149);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(28, 12);
			this.label29.TabIndex = 3;
			this.label29.Text = "Text";
			// 
			// textBoxListBoxText
			// 
			this.textBoxListBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxListBoxText.Location = new System.Drawing.Point(173, 146);
			this.textBoxListBoxText.Name = "textBoxListBoxText";
			this.textBoxListBoxText.Size = new System.Drawing.Size(134, 19);
			this.textBoxListBoxText.TabIndex = 4;
			this.toolTips.SetToolTip(this.textBoxListBoxText, "「CtrlLIstBox[...].Text」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxListBoxText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxListBoxText_KeyPress);
			// 
			// listViewListBox
			// 
			this.listViewListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listViewListBox.ContextMenuStrip = this.contextMenuStripControlList;
			this.listViewListBox.FullRowSelect = true;
			this.listViewListBox.GridLines = true;
			this.listViewListBox.HideSelection = false;
			this.listViewListBox.Location = new System.Drawing.Point(6, 7);
			this.listViewListBox.Name = "listViewListBox";
			this.listViewListBox.Size = new System.Drawing.Size(301, 133);
			this.listViewListBox.TabIndex = 0;
			this.toolTips.SetToolTip(this.listViewListBox, "「CtrlLIstBox.Items」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.listViewListBox.UseCompatibleStateImageBehavior = false;
			this.listViewListBox.View = System.Windows.Forms.View.Details;
			this.listViewListBox.SelectedIndexChanged += new System.EventHandler(this.listViewListBox_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "選択";
			this.columnHeader1.Width = 45;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "値";
			this.columnHeader2.Width = 230;
			// 
			// tabPageListView
			// 
			this.tabPageListView.Controls.Add(this.buttonListViewFocusedIndex);
			this.tabPageListView.Controls.Add(this.comboBoxListViewItems);
			this.tabPageListView.Controls.Add(this.buttonListViewState);
			this.tabPageListView.Controls.Add(this.checkBoxListViewSelected);
			this.tabPageListView.Controls.Add(this.label25);
			this.tabPageListView.Controls.Add(this.textBoxListViewItems);
			this.tabPageListView.Controls.Add(this.label26);
			this.tabPageListView.Controls.Add(this.textBoxListViewOverLayImageIndex);
			this.tabPageListView.Controls.Add(this.label27);
			this.tabPageListView.Controls.Add(this.textBoxListViewStateImageIndex);
			this.tabPageListView.Controls.Add(this.label28);
			this.tabPageListView.Controls.Add(this.checkedListBoxListViewState);
			this.tabPageListView.Controls.Add(this.listViewListView);
			this.tabPageListView.Location = new System.Drawing.Point(4, 21);
			this.tabPageListView.Name = "tabPageListView";
			this.tabPageListView.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageListView.Size = new System.Drawing.Size(409, 170);
			this.tabPageListView.TabIndex = 9;
			this.tabPageListView.Text = "ListView";
			this.tabPageListView.UseVisualStyleBackColor = true;
			// 
			// buttonListViewFocusedIndex
			// 
			this.buttonListViewFocusedIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonListViewFocusedIndex.Location = new System.Drawing.Point(242, 7);
			this.buttonListViewFocusedIndex.Name = "buttonListViewFocusedIndex";
			this.buttonListViewFocusedIndex.Size = new System.Drawing.Size(88, 23);
			this.buttonListViewFocusedIndex.TabIndex = 4;
			this.buttonListViewFocusedIndex.Text = "Focus";
			this.toolTips.SetToolTip(this.buttonListViewFocusedIndex, "「CtrlListView[...].Focus」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.buttonListViewFocusedIndex.UseVisualStyleBackColor = true;
			this.buttonListViewFocusedIndex.Click += new System.EventHandler(this.buttonListViewFocusedIndex_Click);
			// 
			// comboBoxListViewItems
			// 
			this.comboBoxListViewItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBoxListViewItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxListViewItems.FormattingEnabled = true;
			this.comboBoxListViewItems.Location = new System.Drawing.Point(45, 145);
			this.comboBoxListViewItems.Name = "comboBoxListViewItems";
			this.comboBoxListViewItems.Size = new System.Drawing.Size(109, 20);
			this.comboBoxListViewItems.TabIndex = 2;
			this.toolTips.SetToolTip(this.comboBoxListViewItems, "「CtrlListView[...].Items」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.comboBoxListViewItems.SelectedIndexChanged += new System.EventHandler(this.comboBoxListViewItems_SelectedIndexChanged);
			// 
			// buttonListViewState
			// 
			this.buttonListViewState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonListViewState.Location = new System.Drawing.Point(335, 83);
			this.buttonListViewState.Name = "buttonListViewState";
			this.buttonListViewState.Size = new System.Drawing.Size(68, 23);
			this.buttonListViewState.TabIndex = 11;
			this.buttonListViewState.Text = "State設定";
			this.toolTips.SetToolTip(this.buttonListViewState, "Stateチェックリストに設定した内容を設定します。");
			this.buttonListViewState.UseVisualStyleBackColor = true;
			this.buttonListViewState.Click += new System.EventHandler(this.buttonListViewState_Click);
			// 
			// checkBoxListViewSelected
			// 
			this.checkBoxListViewSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxListViewSelected.AutoSize = true;
			this.checkBoxListViewSelected.Location = new System.Drawing.Point(336, 11);
			this.checkBoxListViewSelected.Name = "checkBoxListViewSelected";
			this.checkBoxListViewSelected.Size = new System.Drawing.Size(68, 16);
			this.checkBoxListViewSelected.TabIndex = 5;
			this.checkBoxListViewSelected.Text = "Selected";
			this.toolTips.SetToolTip(this.checkBoxListViewSelected, "「CtrlListView[...].Selected」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.checkBoxListViewSelected.UseVisualStyleBackColor = true;
			this.checkBoxListViewSelected.CheckedChanged += new System.EventHandler(this.checkBoxListViewSelected_CheckedChanged);
			// 
			// label25
			// 
			this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 150);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(33, 12);
			this.label25.TabIndex = 1;
			this.label25.Text = "Items";
			// 
			// textBoxListViewItems
			// 
			this.textBoxListViewItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxListViewItems.Location = new System.Drawing.Point(160, 145);
			this.textBoxListViewItems.Name = "textBoxListViewItems";
			this.textBoxListViewItems.Size = new System.Drawing.Size(76, 19);
			this.textBoxListViewItems.TabIndex = 3;
			this.toolTips.SetToolTip(this.textBoxListViewItems, "「CtrlListView[...].SetItem」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxListViewItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxListViewItems_KeyPress);
			// 
			// label26
			// 
			this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(240, 62);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(89, 12);
			this.label26.TabIndex = 8;
			this.label26.Text = "StateImageIndex";
			// 
			// textBoxListViewOverLayImageIndex
			// 
			this.textBoxListViewOverLayImageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxListViewOverLayImageIndex.Location = new System.Drawing.Point(345, 38);
			this.textBoxListViewOverLayImageIndex.Name = "textBoxListViewOverLayImageIndex";
			this.textBoxListViewOverLayImageIndex.Size = new System.Drawing.Size(59, 19);
			this.textBoxListViewOverLayImageIndex.TabIndex = 7;
			this.toolTips.SetToolTip(this.textBoxListViewOverLayImageIndex, "「CtrlListView[...].OverLayImageIndex」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxListViewOverLayImageIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxListViewOverLayImageIndex_KeyPress);
			// 
			// label27
			// 
			this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(240, 41);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(104, 12);
			this.label27.TabIndex = 6;
			this.label27.Text = "OverLayImageIndex";
			// 
			// textBoxListViewStateImageIndex
			// 
			this.textBoxListViewStateImageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxListViewStateImageIndex.Location = new System.Drawing.Point(345, 59);
			this.textBoxListViewStateImageIndex.Name = "textBoxListViewStateImageIndex";
			this.textBoxListViewStateImageIndex.Size = new System.Drawing.Size(59, 19);
			this.textBoxListViewStateImageIndex.TabIndex = 9;
			this.toolTips.SetToolTip(this.textBoxListViewStateImageIndex, "「CtrlListView[...].StateImageIndex」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxListViewStateImageIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxListViewStateImageIndex_KeyPress);
			// 
			// label28
			// 
			this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(239, 88);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(32, 12);
			this.label28.TabIndex = 10;
			this.label28.Text = "State";
			// 
			// checkedListBoxListViewState
			// 
			this.checkedListBoxListViewState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxListViewState.FormattingEnabled = true;
			this.checkedListBoxListViewState.Items.AddRange(new object[] {
            "LVIS_FOCUSED",
            "LVIS_SELECTED",
            "LVIS_CUT",
            "LVIS_DROPHILITED",
            "LVIS_ACTIVATING"});
			this.checkedListBoxListViewState.Location = new System.Drawing.Point(241, 106);
			this.checkedListBoxListViewState.Name = "checkedListBoxListViewState";
			this.checkedListBoxListViewState.Size = new System.Drawing.Size(162, 60);
			this.checkedListBoxListViewState.TabIndex = 12;
			this.toolTips.SetToolTip(this.checkedListBoxListViewState, "「CtrlListView[...].State」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n行の状態です。\r\n設定しても反映されない場合があります。");
			// 
			// listViewListView
			// 
			this.listViewListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewListView.ContextMenuStrip = this.contextMenuStripControlList;
			this.listViewListView.FullRowSelect = true;
			this.listViewListView.GridLines = true;
			this.listViewListView.HideSelection = false;
			this.listViewListView.Location = new System.Drawing.Point(6, 7);
			this.listViewListView.Name = "listViewListView";
			this.listViewListView.Size = new System.Drawing.Size(230, 132);
			this.listViewListView.TabIndex = 0;
			this.toolTips.SetToolTip(this.listViewListView, "「CtrlListView.Items」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.listViewListView.UseCompatibleStateImageBehavior = false;
			this.listViewListView.View = System.Windows.Forms.View.Details;
			this.listViewListView.SelectedIndexChanged += new System.EventHandler(this.listViewListView_SelectedIndexChanged);
			// 
			// tabPageTreeView
			// 
			this.tabPageTreeView.Controls.Add(this.buttonTreeViewState);
			this.tabPageTreeView.Controls.Add(this.buttonTreeViewSetFirstVisible);
			this.tabPageTreeView.Controls.Add(this.buttonTreeViewSetFocus);
			this.tabPageTreeView.Controls.Add(this.checkBoxTreeViewExpanded);
			this.tabPageTreeView.Controls.Add(this.checkBoxTreeViewSelected);
			this.tabPageTreeView.Controls.Add(this.label24);
			this.tabPageTreeView.Controls.Add(this.textBoxTreeViewText);
			this.tabPageTreeView.Controls.Add(this.label22);
			this.tabPageTreeView.Controls.Add(this.textBoxTreeViewOverLayImageIndex);
			this.tabPageTreeView.Controls.Add(this.label21);
			this.tabPageTreeView.Controls.Add(this.textBoxTreeViewStateImageIndex);
			this.tabPageTreeView.Controls.Add(this.label20);
			this.tabPageTreeView.Controls.Add(this.textBoxTreeViewHTREEITEM);
			this.tabPageTreeView.Controls.Add(this.label23);
			this.tabPageTreeView.Controls.Add(this.checkedListBoxTreeViewState);
			this.tabPageTreeView.Controls.Add(this.treeViewTreeView);
			this.tabPageTreeView.Location = new System.Drawing.Point(4, 21);
			this.tabPageTreeView.Name = "tabPageTreeView";
			this.tabPageTreeView.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTreeView.Size = new System.Drawing.Size(409, 170);
			this.tabPageTreeView.TabIndex = 10;
			this.tabPageTreeView.Text = "TreeView";
			this.tabPageTreeView.UseVisualStyleBackColor = true;
			// 
			// buttonTreeViewState
			// 
			this.buttonTreeViewState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTreeViewState.Location = new System.Drawing.Point(333, 100);
			this.buttonTreeViewState.Name = "buttonTreeViewState";
			this.buttonTreeViewState.Size = new System.Drawing.Size(68, 23);
			this.buttonTreeViewState.TabIndex = 14;
			this.buttonTreeViewState.Text = "State設定";
			this.toolTips.SetToolTip(this.buttonTreeViewState, "Stateチェックリストに設定した内容を設定します。");
			this.buttonTreeViewState.UseVisualStyleBackColor = true;
			this.buttonTreeViewState.Click += new System.EventHandler(this.buttonTreeViewState_Click);
			// 
			// buttonTreeViewSetFirstVisible
			// 
			this.buttonTreeViewSetFirstVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTreeViewSetFirstVisible.Location = new System.Drawing.Point(312, 6);
			this.buttonTreeViewSetFirstVisible.Name = "buttonTreeViewSetFirstVisible";
			this.buttonTreeViewSetFirstVisible.Size = new System.Drawing.Size(91, 23);
			this.buttonTreeViewSetFirstVisible.TabIndex = 6;
			this.buttonTreeViewSetFirstVisible.Text = "SetFirstVisible";
			this.toolTips.SetToolTip(this.buttonTreeViewSetFirstVisible, "「CtrlTreeView[...].SetFirstVisible」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.buttonTreeViewSetFirstVisible.UseVisualStyleBackColor = true;
			this.buttonTreeViewSetFirstVisible.Click += new System.EventHandler(this.buttonTreeViewSetFirstVisible_Click);
			// 
			// buttonTreeViewSetFocus
			// 
			this.buttonTreeViewSetFocus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTreeViewSetFocus.Location = new System.Drawing.Point(237, 6);
			this.buttonTreeViewSetFocus.Name = "buttonTreeViewSetFocus";
			this.buttonTreeViewSetFocus.Size = new System.Drawing.Size(73, 23);
			this.buttonTreeViewSetFocus.TabIndex = 5;
			this.buttonTreeViewSetFocus.Text = "Focus";
			this.toolTips.SetToolTip(this.buttonTreeViewSetFocus, "「CtrlTreeView[...].Focus」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.buttonTreeViewSetFocus.UseVisualStyleBackColor = true;
			this.buttonTreeViewSetFocus.Click += new System.EventHandler(this.buttonTreeViewSetFocus_Click);
			// 
			// checkBoxTreeViewExpanded
			// 
			this.checkBoxTreeViewExpanded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxTreeViewExpanded.AutoSize = true;
			this.checkBoxTreeViewExpanded.Location = new System.Drawing.Point(239, 32);
			this.checkBoxTreeViewExpanded.Name = "checkBoxTreeViewExpanded";
			this.checkBoxTreeViewExpanded.Size = new System.Drawing.Size(73, 16);
			this.checkBoxTreeViewExpanded.TabIndex = 7;
			this.checkBoxTreeViewExpanded.Text = "Expanded";
			this.toolTips.SetToolTip(this.checkBoxTreeViewExpanded, "「CtrlTreeView[...].Expanded」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.checkBoxTreeViewExpanded.UseVisualStyleBackColor = true;
			this.checkBoxTreeViewExpanded.CheckedChanged += new System.EventHandler(this.checkBoxTreeViewExpanded_CheckedChanged);
			// 
			// checkBoxTreeViewSelected
			// 
			this.checkBoxTreeViewSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxTreeViewSelected.AutoSize = true;
			this.checkBoxTreeViewSelected.Location = new System.Drawing.Point(333, 32);
			this.checkBoxTreeViewSelected.Name = "checkBoxTreeViewSelected";
			this.checkBoxTreeViewSelected.Size = new System.Drawing.Size(68, 16);
			this.checkBoxTreeViewSelected.TabIndex = 8;
			this.checkBoxTreeViewSelected.Text = "Selected";
			this.toolTips.SetToolTip(this.checkBoxTreeViewSelected, "「CtrlTreeView[...].Selected」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.checkBoxTreeViewSelected.UseVisualStyleBackColor = true;
			this.checkBoxTreeViewSelected.CheckedChanged += new System.EventHandler(this.checkBoxTreeViewSelected_CheckedChanged);
			// 
			// label24
			// 
			this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(152, 149);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(28, 12);
			this.label24.TabIndex = 3;
			this.label24.Text = "Text";
			// 
			// textBoxTreeViewText
			// 
			this.textBoxTreeViewText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTreeViewText.Location = new System.Drawing.Point(181, 146);
			this.textBoxTreeViewText.Name = "textBoxTreeViewText";
			this.textBoxTreeViewText.Size = new System.Drawing.Size(50, 19);
			this.textBoxTreeViewText.TabIndex = 4;
			this.toolTips.SetToolTip(this.textBoxTreeViewText, "「CtrlTreeView[...].Text」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxTreeViewText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTreeViewText_KeyPress);
			// 
			// label22
			// 
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(237, 78);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(89, 12);
			this.label22.TabIndex = 11;
			this.label22.Text = "StateImageIndex";
			// 
			// textBoxTreeViewOverLayImageIndex
			// 
			this.textBoxTreeViewOverLayImageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTreeViewOverLayImageIndex.Location = new System.Drawing.Point(342, 54);
			this.textBoxTreeViewOverLayImageIndex.Name = "textBoxTreeViewOverLayImageIndex";
			this.textBoxTreeViewOverLayImageIndex.Size = new System.Drawing.Size(59, 19);
			this.textBoxTreeViewOverLayImageIndex.TabIndex = 10;
			this.toolTips.SetToolTip(this.textBoxTreeViewOverLayImageIndex, "「CtrlTreeView[...].OverLayImageIndex」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxTreeViewOverLayImageIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTreeViewOverLayImageIndex_KeyPress);
			// 
			// label21
			// 
			this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(237, 57);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(104, 12);
			this.label21.TabIndex = 9;
			this.label21.Text = "OverLayImageIndex";
			// 
			// textBoxTreeViewStateImageIndex
			// 
			this.textBoxTreeViewStateImageIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTreeViewStateImageIndex.Location = new System.Drawing.Point(342, 75);
			this.textBoxTreeViewStateImageIndex.Name = "textBoxTreeViewStateImageIndex";
			this.textBoxTreeViewStateImageIndex.Size = new System.Drawing.Size(59, 19);
			this.textBoxTreeViewStateImageIndex.TabIndex = 12;
			this.toolTips.SetToolTip(this.textBoxTreeViewStateImageIndex, "「CtrlTreeView[...].StateImageIndex」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxTreeViewStateImageIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTreeViewStateImageIndex_KeyPress);
			// 
			// label20
			// 
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(2, 149);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(68, 12);
			this.label20.TabIndex = 1;
			this.label20.Text = "HTREEITEM";
			// 
			// textBoxTreeViewHTREEITEM
			// 
			this.textBoxTreeViewHTREEITEM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxTreeViewHTREEITEM.Location = new System.Drawing.Point(72, 146);
			this.textBoxTreeViewHTREEITEM.Name = "textBoxTreeViewHTREEITEM";
			this.textBoxTreeViewHTREEITEM.ReadOnly = true;
			this.textBoxTreeViewHTREEITEM.Size = new System.Drawing.Size(74, 19);
			this.textBoxTreeViewHTREEITEM.TabIndex = 2;
			this.toolTips.SetToolTip(this.textBoxTreeViewHTREEITEM, "「CtrlTreeView[...].HTREEITEM」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			// 
			// label23
			// 
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(237, 105);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(32, 12);
			this.label23.TabIndex = 13;
			this.label23.Text = "State";
			// 
			// checkedListBoxTreeViewState
			// 
			this.checkedListBoxTreeViewState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxTreeViewState.FormattingEnabled = true;
			this.checkedListBoxTreeViewState.Items.AddRange(new object[] {
            "TVIS_SELECTED",
            "TVIS_CUT",
            "TVIS_DROPHILITED",
            "TVIS_BOLD",
            "TVIS_EXPANDED",
            "TVIS_EXPANDEDONCE",
            "TVIS_EXPANDPARTIAL"});
			this.checkedListBoxTreeViewState.Location = new System.Drawing.Point(239, 123);
			this.checkedListBoxTreeViewState.Name = "checkedListBoxTreeViewState";
			this.checkedListBoxTreeViewState.Size = new System.Drawing.Size(162, 46);
			this.checkedListBoxTreeViewState.TabIndex = 15;
			this.toolTips.SetToolTip(this.checkedListBoxTreeViewState, "「CtrlTreeView[...].State」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n行の状態です。\r\n設定しても反映されない場合があります。");
			// 
			// treeViewTreeView
			// 
			this.treeViewTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewTreeView.ContextMenuStrip = this.contextMenuStripControlList;
			this.treeViewTreeView.HideSelection = false;
			this.treeViewTreeView.Indent = 18;
			this.treeViewTreeView.ItemHeight = 16;
			this.treeViewTreeView.Location = new System.Drawing.Point(3, 3);
			this.treeViewTreeView.Name = "treeViewTreeView";
			this.treeViewTreeView.Size = new System.Drawing.Size(228, 137);
			this.treeViewTreeView.TabIndex = 0;
			this.toolTips.SetToolTip(this.treeViewTreeView, "「CtrlTreeView.Items」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.treeViewTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTreeView_AfterSelect);
			// 
			// tabPageTab
			// 
			this.tabPageTab.Controls.Add(this.buttonTabFocusedIndex);
			this.tabPageTab.Controls.Add(this.label33);
			this.tabPageTab.Controls.Add(this.textBoxTabText);
			this.tabPageTab.Controls.Add(this.listViewTab);
			this.tabPageTab.Location = new System.Drawing.Point(4, 21);
			this.tabPageTab.Name = "tabPageTab";
			this.tabPageTab.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTab.Size = new System.Drawing.Size(409, 170);
			this.tabPageTab.TabIndex = 11;
			this.tabPageTab.Text = "Tab";
			this.tabPageTab.UseVisualStyleBackColor = true;
			// 
			// buttonTabFocusedIndex
			// 
			this.buttonTabFocusedIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTabFocusedIndex.Location = new System.Drawing.Point(313, 7);
			this.buttonTabFocusedIndex.Name = "buttonTabFocusedIndex";
			this.buttonTabFocusedIndex.Size = new System.Drawing.Size(88, 23);
			this.buttonTabFocusedIndex.TabIndex = 3;
			this.buttonTabFocusedIndex.Text = "Focus";
			this.toolTips.SetToolTip(this.buttonTabFocusedIndex, "「CtrlTab[...].Focus」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.buttonTabFocusedIndex.UseVisualStyleBackColor = true;
			this.buttonTabFocusedIndex.Click += new System.EventHandler(this.buttonTabFocusedIndex_Click);
			// 
			// label33
			// 
			this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(8, 150);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(28, 12);
			this.label33.TabIndex = 1;
			this.label33.Text = "Text";
			// 
			// textBoxTabText
			// 
			this.textBoxTabText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTabText.Location = new System.Drawing.Point(42, 147);
			this.textBoxTabText.Name = "textBoxTabText";
			this.textBoxTabText.Size = new System.Drawing.Size(265, 19);
			this.textBoxTabText.TabIndex = 2;
			this.toolTips.SetToolTip(this.textBoxTabText, "「CtrlTab[...].Text」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n入力後にENTERで設定されます。");
			this.textBoxTabText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTabText_KeyPress);
			// 
			// listViewTab
			// 
			this.listViewTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewTab.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
			this.listViewTab.ContextMenuStrip = this.contextMenuStripControlList;
			this.listViewTab.FullRowSelect = true;
			this.listViewTab.GridLines = true;
			this.listViewTab.HideSelection = false;
			this.listViewTab.Location = new System.Drawing.Point(6, 7);
			this.listViewTab.Name = "listViewTab";
			this.listViewTab.Size = new System.Drawing.Size(301, 134);
			this.listViewTab.TabIndex = 0;
			this.toolTips.SetToolTip(this.listViewTab, "「CtrlTab.Items」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.listViewTab.UseCompatibleStateImageBehavior = false;
			this.listViewTab.View = System.Windows.Forms.View.Details;
			this.listViewTab.SelectedIndexChanged += new System.EventHandler(this.listViewTab_SelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "選択";
			this.columnHeader5.Width = 45;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "値";
			this.columnHeader6.Width = 231;
			// 
			// tabPageButton
			// 
			this.tabPageButton.Controls.Add(this.groupBox10);
			this.tabPageButton.Controls.Add(this.groupBox9);
			this.tabPageButton.Controls.Add(this.buttonButtonScriptAdd);
			this.tabPageButton.Controls.Add(this.buttonButtonRun);
			this.tabPageButton.Location = new System.Drawing.Point(4, 21);
			this.tabPageButton.Name = "tabPageButton";
			this.tabPageButton.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageButton.Size = new System.Drawing.Size(409, 170);
			this.tabPageButton.TabIndex = 12;
			this.tabPageButton.Text = "Button";
			this.tabPageButton.UseVisualStyleBackColor = true;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.checkedListBoxButtonCheck);
			this.groupBox10.Controls.Add(this.label16);
			this.groupBox10.Controls.Add(this.label18);
			this.groupBox10.Controls.Add(this.buttonButtonCheck);
			this.groupBox10.Controls.Add(this.checkedListBoxButtonState);
			this.groupBox10.Controls.Add(this.buttonButtonState);
			this.groupBox10.Location = new System.Drawing.Point(3, 63);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(398, 92);
			this.groupBox10.TabIndex = 1;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "状態";
			// 
			// checkedListBoxButtonCheck
			// 
			this.checkedListBoxButtonCheck.FormattingEnabled = true;
			this.checkedListBoxButtonCheck.Items.AddRange(new object[] {
            "BST_CHECKED",
            "BST_INDETERMINATE",
            "BST_PUSHED",
            "BST_FOCUS"});
			this.checkedListBoxButtonCheck.Location = new System.Drawing.Point(50, 21);
			this.checkedListBoxButtonCheck.Name = "checkedListBoxButtonCheck";
			this.checkedListBoxButtonCheck.Size = new System.Drawing.Size(141, 60);
			this.checkedListBoxButtonCheck.TabIndex = 1;
			this.toolTips.SetToolTip(this.checkedListBoxButtonCheck, "「CtrlButton.Check」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\nチェックボックスなどの状態です。\r\n設定しても反映されない場合があります。");
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(212, 29);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(32, 12);
			this.label16.TabIndex = 3;
			this.label16.Text = "State";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(10, 29);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(37, 12);
			this.label18.TabIndex = 0;
			this.label18.Text = "Check";
			// 
			// buttonButtonCheck
			// 
			this.buttonButtonCheck.Location = new System.Drawing.Point(8, 44);
			this.buttonButtonCheck.Name = "buttonButtonCheck";
			this.buttonButtonCheck.Size = new System.Drawing.Size(39, 23);
			this.buttonButtonCheck.TabIndex = 2;
			this.buttonButtonCheck.Text = "設定";
			this.toolTips.SetToolTip(this.buttonButtonCheck, "Checkチェックリストで選択した内容を設定します。");
			this.buttonButtonCheck.UseVisualStyleBackColor = true;
			this.buttonButtonCheck.Click += new System.EventHandler(this.buttonButtonCheck_Click);
			// 
			// checkedListBoxButtonState
			// 
			this.checkedListBoxButtonState.FormattingEnabled = true;
			this.checkedListBoxButtonState.Items.AddRange(new object[] {
            "BST_CHECKED",
            "BST_INDETERMINATE",
            "BST_PUSHED",
            "BST_FOCUS"});
			this.checkedListBoxButtonState.Location = new System.Drawing.Point(250, 21);
			this.checkedListBoxButtonState.Name = "checkedListBoxButtonState";
			this.checkedListBoxButtonState.Size = new System.Drawing.Size(141, 60);
			this.checkedListBoxButtonState.TabIndex = 4;
			this.toolTips.SetToolTip(this.checkedListBoxButtonState, "「CtrlButton.State」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\nボタンなどの状態です。\r\n設定しても反映されない場合があります。");
			// 
			// buttonButtonState
			// 
			this.buttonButtonState.Location = new System.Drawing.Point(204, 44);
			this.buttonButtonState.Name = "buttonButtonState";
			this.buttonButtonState.Size = new System.Drawing.Size(40, 23);
			this.buttonButtonState.TabIndex = 5;
			this.buttonButtonState.Text = "設定";
			this.toolTips.SetToolTip(this.buttonButtonState, "Stateチェックリストで選択した内容を設定します。");
			this.buttonButtonState.UseVisualStyleBackColor = true;
			this.buttonButtonState.Click += new System.EventHandler(this.buttonButtonState_Click);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.checkBoxButtonPost);
			this.groupBox9.Location = new System.Drawing.Point(3, 6);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(150, 52);
			this.groupBox9.TabIndex = 0;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "クリックメッセージ送信方法";
			// 
			// checkBoxButtonPost
			// 
			this.checkBoxButtonPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxButtonPost.AutoSize = true;
			this.checkBoxButtonPost.Checked = true;
			this.checkBoxButtonPost.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxButtonPost.Location = new System.Drawing.Point(21, 23);
			this.checkBoxButtonPost.Name = "checkBoxButtonPost";
			this.checkBoxButtonPost.Size = new System.Drawing.Size(47, 16);
			this.checkBoxButtonPost.TabIndex = 0;
			this.checkBoxButtonPost.Text = "Post";
			this.toolTips.SetToolTip(this.checkBoxButtonPost, "有効の場合、PostMessageでメッセージを送信します。\r\n無効の場合、SendMessageでメッセージを送信します。\r\n\r\nSendMessageの場合、処理が完了するまで待機します。\r\nそのため、場合によってはフリーズしたようになってしまいます。\r\n例）[保存]メニューをSendMessageで実行すると、\r\n　　[ファイルを保存]ダイアログが閉じられるまで処理が戻ってこない場合がある。");
			this.checkBoxButtonPost.UseVisualStyleBackColor = true;
			// 
			// buttonButtonScriptAdd
			// 
			this.buttonButtonScriptAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonButtonScriptAdd.Location = new System.Drawing.Point(312, 35);
			this.buttonButtonScriptAdd.Name = "buttonButtonScriptAdd";
			this.buttonButtonScriptAdd.Size = new System.Drawing.Size(89, 23);
			this.buttonButtonScriptAdd.TabIndex = 3;
			this.buttonButtonScriptAdd.Text = "ソースに追加";
			this.buttonButtonScriptAdd.UseVisualStyleBackColor = true;
			this.buttonButtonScriptAdd.Click += new System.EventHandler(this.buttonButtonScriptAdd_Click);
			// 
			// buttonButtonRun
			// 
			this.buttonButtonRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonButtonRun.Location = new System.Drawing.Point(312, 6);
			this.buttonButtonRun.Name = "buttonButtonRun";
			this.buttonButtonRun.Size = new System.Drawing.Size(89, 23);
			this.buttonButtonRun.TabIndex = 2;
			this.buttonButtonRun.Text = "メッセージ送信";
			this.toolTips.SetToolTip(this.buttonButtonRun, "「CtrlButton.Click」メソッドに対応します。");
			this.buttonButtonRun.UseVisualStyleBackColor = true;
			this.buttonButtonRun.Click += new System.EventHandler(this.buttonButtonRun_Click);
			// 
			// tabPageMenu
			// 
			this.tabPageMenu.Controls.Add(this.HMENU);
			this.tabPageMenu.Controls.Add(this.textBoxMenuHMENU);
			this.tabPageMenu.Controls.Add(this.checkBoxMenuString);
			this.tabPageMenu.Controls.Add(this.checkBoxMenuPost);
			this.tabPageMenu.Controls.Add(this.buttonMenuScriptAdd);
			this.tabPageMenu.Controls.Add(this.buttonMenuRun);
			this.tabPageMenu.Controls.Add(this.treeViewMenu);
			this.tabPageMenu.Location = new System.Drawing.Point(4, 21);
			this.tabPageMenu.Name = "tabPageMenu";
			this.tabPageMenu.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMenu.Size = new System.Drawing.Size(409, 170);
			this.tabPageMenu.TabIndex = 6;
			this.tabPageMenu.Text = "Menu";
			this.tabPageMenu.UseVisualStyleBackColor = true;
			// 
			// HMENU
			// 
			this.HMENU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.HMENU.AutoSize = true;
			this.HMENU.Location = new System.Drawing.Point(312, 109);
			this.HMENU.Name = "HMENU";
			this.HMENU.Size = new System.Drawing.Size(45, 12);
			this.HMENU.TabIndex = 5;
			this.HMENU.Text = "HMENU";
			// 
			// textBoxMenuHMENU
			// 
			this.textBoxMenuHMENU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxMenuHMENU.Location = new System.Drawing.Point(325, 124);
			this.textBoxMenuHMENU.Name = "textBoxMenuHMENU";
			this.textBoxMenuHMENU.ReadOnly = true;
			this.textBoxMenuHMENU.Size = new System.Drawing.Size(76, 19);
			this.textBoxMenuHMENU.TabIndex = 6;
			// 
			// checkBoxMenuString
			// 
			this.checkBoxMenuString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxMenuString.AutoSize = true;
			this.checkBoxMenuString.Checked = true;
			this.checkBoxMenuString.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMenuString.Location = new System.Drawing.Point(313, 86);
			this.checkBoxMenuString.Name = "checkBoxMenuString";
			this.checkBoxMenuString.Size = new System.Drawing.Size(84, 16);
			this.checkBoxMenuString.TabIndex = 4;
			this.checkBoxMenuString.Text = "文字列指定";
			this.toolTips.SetToolTip(this.checkBoxMenuString, "ソースを追加する際の動作です。\r\nチェックした場合、メニュー項目の文字列をキーとするソースを追加します。\r\nチェックしなかった場合、メニュー項目のIDをキーとするソースを追加します。");
			this.checkBoxMenuString.UseVisualStyleBackColor = true;
			// 
			// checkBoxMenuPost
			// 
			this.checkBoxMenuPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxMenuPost.AutoSize = true;
			this.checkBoxMenuPost.Checked = true;
			this.checkBoxMenuPost.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMenuPost.Location = new System.Drawing.Point(313, 64);
			this.checkBoxMenuPost.Name = "checkBoxMenuPost";
			this.checkBoxMenuPost.Size = new System.Drawing.Size(47, 16);
			this.checkBoxMenuPost.TabIndex = 3;
			this.checkBoxMenuPost.Text = "Post";
			this.toolTips.SetToolTip(this.checkBoxMenuPost, "有効の場合、PostMessageでメッセージを送信します。\r\n無効の場合、SendMessageでメッセージを送信します。\r\n\r\nSendMessageの場合、処理が完了するまで待機します。\r\nそのため、場合によってはフリーズしたようになってしまいます。\r\n例）[保存]メニューをSendMessageで実行すると、\r\n　　[ファイルを保存]ダイアログが閉じられるまで処理が戻ってこない場合がある。");
			this.checkBoxMenuPost.UseVisualStyleBackColor = true;
			// 
			// buttonMenuScriptAdd
			// 
			this.buttonMenuScriptAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMenuScriptAdd.Location = new System.Drawing.Point(312, 35);
			this.buttonMenuScriptAdd.Name = "buttonMenuScriptAdd";
			this.buttonMenuScriptAdd.Size = new System.Drawing.Size(89, 23);
			this.buttonMenuScriptAdd.TabIndex = 2;
			this.buttonMenuScriptAdd.Text = "ソースに追加";
			this.buttonMenuScriptAdd.UseVisualStyleBackColor = true;
			this.buttonMenuScriptAdd.Click += new System.EventHandler(this.buttonMenuScriptAdd_Click);
			// 
			// buttonMenuRun
			// 
			this.buttonMenuRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMenuRun.Location = new System.Drawing.Point(312, 6);
			this.buttonMenuRun.Name = "buttonMenuRun";
			this.buttonMenuRun.Size = new System.Drawing.Size(89, 23);
			this.buttonMenuRun.TabIndex = 1;
			this.buttonMenuRun.Text = "メッセージ送信";
			this.toolTips.SetToolTip(this.buttonMenuRun, "「Menu[...].Select」　or 「WmCommand」メソッドに対応します。");
			this.buttonMenuRun.UseVisualStyleBackColor = true;
			this.buttonMenuRun.Click += new System.EventHandler(this.buttonMenuRun_Click);
			// 
			// treeViewMenu
			// 
			this.treeViewMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewMenu.ContextMenuStrip = this.contextMenuStripControlList;
			this.treeViewMenu.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.treeViewMenu.HideSelection = false;
			this.treeViewMenu.Location = new System.Drawing.Point(3, 6);
			this.treeViewMenu.Name = "treeViewMenu";
			this.treeViewMenu.Size = new System.Drawing.Size(303, 158);
			this.treeViewMenu.TabIndex = 0;
			this.toolTips.SetToolTip(this.treeViewMenu, "「Menu」プロパティに対応します。");
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBoxMousePost);
			this.tabPage1.Controls.Add(this.groupBox11);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBoxMouseFunc);
			this.tabPage1.Controls.Add(this.groupBoxMouseOtherKeys);
			this.tabPage1.Controls.Add(this.buttonMouseScriptAdd);
			this.tabPage1.Controls.Add(this.buttonMouseRun);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(409, 170);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "マウス";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBoxMousePost
			// 
			this.groupBoxMousePost.Controls.Add(this.checkBoxMousePost);
			this.groupBoxMousePost.Location = new System.Drawing.Point(220, 79);
			this.groupBoxMousePost.Name = "groupBoxMousePost";
			this.groupBoxMousePost.Size = new System.Drawing.Size(85, 39);
			this.groupBoxMousePost.TabIndex = 7;
			this.groupBoxMousePost.TabStop = false;
			this.groupBoxMousePost.Text = "送信方式";
			this.groupBoxMousePost.Visible = false;
			// 
			// checkBoxMousePost
			// 
			this.checkBoxMousePost.AutoSize = true;
			this.checkBoxMousePost.Checked = true;
			this.checkBoxMousePost.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMousePost.Location = new System.Drawing.Point(6, 18);
			this.checkBoxMousePost.Name = "checkBoxMousePost";
			this.checkBoxMousePost.Size = new System.Drawing.Size(47, 16);
			this.checkBoxMousePost.TabIndex = 1;
			this.checkBoxMousePost.Text = "Post";
			this.toolTips.SetToolTip(this.checkBoxMousePost, "有効の場合、PostMessageでメッセージを送信します。\r\n無効の場合、SendMessageでメッセージを送信します。\r\n\r\nSendMessageの場合、処理が完了するまで待機します。\r\nそのため、場合によってはフリーズしたようになってしまいます。\r\n例）[保存]ボタンをSendMessageで押下すると、\r\n　　[ファイルを保存]ダイアログが閉じられるまで処理が戻ってこない場合がある。");
			this.checkBoxMousePost.UseVisualStyleBackColor = true;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.radioButtonMouseFuncM);
			this.groupBox11.Controls.Add(this.radioButtonMouseFuncE);
			this.groupBox11.Controls.Add(this.radioButtonMouseFuncI);
			this.groupBox11.Location = new System.Drawing.Point(3, 3);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(117, 70);
			this.groupBox11.TabIndex = 6;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "動作";
			// 
			// radioButtonMouseFuncM
			// 
			this.radioButtonMouseFuncM.AutoSize = true;
			this.radioButtonMouseFuncM.Location = new System.Drawing.Point(7, 31);
			this.radioButtonMouseFuncM.Name = "radioButtonMouseFuncM";
			this.radioButtonMouseFuncM.Size = new System.Drawing.Size(100, 16);
			this.radioButtonMouseFuncM.TabIndex = 2;
			this.radioButtonMouseFuncM.Text = "操作(Message)";
			this.toolTips.SetToolTip(this.radioButtonMouseFuncM, "「MouseM」メソッドに対応します。\r\n\r\nマウス操作を行います。\r\nSendMessageでマウス関連メッセージを送信します。\r\nバックグラウンドのウィンドウでも操作できる場合があります。\r\nマウスカーソルは実際には移動しません。");
			this.radioButtonMouseFuncM.UseVisualStyleBackColor = true;
			this.radioButtonMouseFuncM.CheckedChanged += new System.EventHandler(this.radioButtonMouseFuncI_CheckedChanged);
			// 
			// radioButtonMouseFuncE
			// 
			this.radioButtonMouseFuncE.AutoSize = true;
			this.radioButtonMouseFuncE.Checked = true;
			this.radioButtonMouseFuncE.Location = new System.Drawing.Point(7, 14);
			this.radioButtonMouseFuncE.Name = "radioButtonMouseFuncE";
			this.radioButtonMouseFuncE.Size = new System.Drawing.Size(84, 16);
			this.radioButtonMouseFuncE.TabIndex = 1;
			this.radioButtonMouseFuncE.TabStop = true;
			this.radioButtonMouseFuncE.Text = "操作(Event)";
			this.toolTips.SetToolTip(this.radioButtonMouseFuncE, "「MouseE」メソッドに対応します。\r\n\r\nマウス操作を行います。\r\nmouse_eventでマウス関連メッセージを送信します。\r\n対象ウィンドウはフォアグラウンドになります。\r\nマウスカーソルは実際に移動します。");
			this.radioButtonMouseFuncE.UseVisualStyleBackColor = true;
			this.radioButtonMouseFuncE.CheckedChanged += new System.EventHandler(this.radioButtonMouseFuncI_CheckedChanged);
			// 
			// radioButtonMouseFuncI
			// 
			this.radioButtonMouseFuncI.AutoSize = true;
			this.radioButtonMouseFuncI.Location = new System.Drawing.Point(7, 48);
			this.radioButtonMouseFuncI.Name = "radioButtonMouseFuncI";
			this.radioButtonMouseFuncI.Size = new System.Drawing.Size(47, 16);
			this.radioButtonMouseFuncI.TabIndex = 0;
			this.radioButtonMouseFuncI.Text = "移動";
			this.toolTips.SetToolTip(this.radioButtonMouseFuncI, "「MouseMove」メソッドに対応します。\r\n\r\nマウスカーソルを移動します。");
			this.radioButtonMouseFuncI.UseVisualStyleBackColor = true;
			this.radioButtonMouseFuncI.CheckedChanged += new System.EventHandler(this.radioButtonMouseFuncI_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.comboBoxMouseMode);
			this.groupBox3.Controls.Add(this.textBoxMouseX);
			this.groupBox3.Controls.Add(this.textBoxMouseY);
			this.groupBox3.Location = new System.Drawing.Point(3, 119);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(302, 45);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "座標";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(107, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "X";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(199, 22);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(12, 12);
			this.label6.TabIndex = 3;
			this.label6.Text = "Y";
			// 
			// comboBoxMouseMode
			// 
			this.comboBoxMouseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMouseMode.FormattingEnabled = true;
			this.comboBoxMouseMode.Items.AddRange(new object[] {
            "左上基準",
            "右上基準",
            "左下基準",
            "右下基準",
            "割合"});
			this.comboBoxMouseMode.Location = new System.Drawing.Point(6, 18);
			this.comboBoxMouseMode.Name = "comboBoxMouseMode";
			this.comboBoxMouseMode.Size = new System.Drawing.Size(88, 20);
			this.comboBoxMouseMode.TabIndex = 0;
			this.toolTips.SetToolTip(this.comboBoxMouseMode, "Window内の座標の基準を指定します。\r\n割合指定の場合、X/Yはパーセント指定（0～100)です。\r\nそれ以外の場合、X/Yはピクセル指定です。\r\n\r\n対象のウィンドウのサイズを変更した際に、\r\n内部の表示がどのように変化するかを見て基準を決定してください。");
			this.comboBoxMouseMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMouseMode_SelectedIndexChanged);
			// 
			// textBoxMouseX
			// 
			this.textBoxMouseX.Location = new System.Drawing.Point(125, 19);
			this.textBoxMouseX.Name = "textBoxMouseX";
			this.textBoxMouseX.Size = new System.Drawing.Size(60, 19);
			this.textBoxMouseX.TabIndex = 2;
			this.textBoxMouseX.Text = "50";
			this.toolTips.SetToolTip(this.textBoxMouseX, "横方向の座標。\r\n\r\n位置表示の赤枠内の中心にある赤い点をドラッグ＆ドロップすることでも指定できます。");
			this.textBoxMouseX.TextChanged += new System.EventHandler(this.textBoxMouseX_TextChanged);
			// 
			// textBoxMouseY
			// 
			this.textBoxMouseY.Location = new System.Drawing.Point(217, 19);
			this.textBoxMouseY.Name = "textBoxMouseY";
			this.textBoxMouseY.Size = new System.Drawing.Size(60, 19);
			this.textBoxMouseY.TabIndex = 4;
			this.textBoxMouseY.Text = "50";
			this.toolTips.SetToolTip(this.textBoxMouseY, "縦方向の座標。\r\n\r\n位置表示の赤枠内の中心にある赤い点をドラッグ＆ドロップすることでも指定できます。");
			this.textBoxMouseY.TextChanged += new System.EventHandler(this.textBoxMouseY_TextChanged);
			// 
			// groupBoxMouseFunc
			// 
			this.groupBoxMouseFunc.Controls.Add(this.comboBoxMouseType);
			this.groupBoxMouseFunc.Controls.Add(this.comboBoxMouseBtn);
			this.groupBoxMouseFunc.Location = new System.Drawing.Point(126, 3);
			this.groupBoxMouseFunc.Name = "groupBoxMouseFunc";
			this.groupBoxMouseFunc.Size = new System.Drawing.Size(179, 70);
			this.groupBoxMouseFunc.TabIndex = 0;
			this.groupBoxMouseFunc.TabStop = false;
			this.groupBoxMouseFunc.Text = "操作";
			// 
			// comboBoxMouseType
			// 
			this.comboBoxMouseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMouseType.FormattingEnabled = true;
			this.comboBoxMouseType.Items.AddRange(new object[] {
            "クリック",
            "ダブルクリック",
            "押すだけ",
            "放すだけ",
            "移動"});
			this.comboBoxMouseType.Location = new System.Drawing.Point(76, 14);
			this.comboBoxMouseType.Name = "comboBoxMouseType";
			this.comboBoxMouseType.Size = new System.Drawing.Size(97, 20);
			this.comboBoxMouseType.TabIndex = 3;
			this.toolTips.SetToolTip(this.comboBoxMouseType, "マウス操作の種類を選択してください。");
			this.comboBoxMouseType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMouseType_SelectedIndexChanged);
			// 
			// comboBoxMouseBtn
			// 
			this.comboBoxMouseBtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMouseBtn.FormattingEnabled = true;
			this.comboBoxMouseBtn.Items.AddRange(new object[] {
            "左",
            "中",
            "右",
            "移動"});
			this.comboBoxMouseBtn.Location = new System.Drawing.Point(11, 14);
			this.comboBoxMouseBtn.Name = "comboBoxMouseBtn";
			this.comboBoxMouseBtn.Size = new System.Drawing.Size(59, 20);
			this.comboBoxMouseBtn.TabIndex = 2;
			this.toolTips.SetToolTip(this.comboBoxMouseBtn, "マウスのボタンを選択してください。");
			this.comboBoxMouseBtn.SelectedIndexChanged += new System.EventHandler(this.comboBoxMouseBtn_SelectedIndexChanged);
			// 
			// groupBoxMouseOtherKeys
			// 
			this.groupBoxMouseOtherKeys.Controls.Add(this.checkBoxMouseCtrl);
			this.groupBoxMouseOtherKeys.Controls.Add(this.checkBoxMouseShift);
			this.groupBoxMouseOtherKeys.Controls.Add(this.checkBoxMouseR);
			this.groupBoxMouseOtherKeys.Controls.Add(this.checkBoxMouseM);
			this.groupBoxMouseOtherKeys.Controls.Add(this.checkBoxMouseL);
			this.groupBoxMouseOtherKeys.Location = new System.Drawing.Point(3, 79);
			this.groupBoxMouseOtherKeys.Name = "groupBoxMouseOtherKeys";
			this.groupBoxMouseOtherKeys.Size = new System.Drawing.Size(211, 39);
			this.groupBoxMouseOtherKeys.TabIndex = 0;
			this.groupBoxMouseOtherKeys.TabStop = false;
			this.groupBoxMouseOtherKeys.Text = "同時入力仮想キー";
			this.groupBoxMouseOtherKeys.Visible = false;
			// 
			// checkBoxMouseCtrl
			// 
			this.checkBoxMouseCtrl.AutoSize = true;
			this.checkBoxMouseCtrl.Location = new System.Drawing.Point(167, 18);
			this.checkBoxMouseCtrl.Name = "checkBoxMouseCtrl";
			this.checkBoxMouseCtrl.Size = new System.Drawing.Size(43, 16);
			this.checkBoxMouseCtrl.TabIndex = 4;
			this.checkBoxMouseCtrl.Text = "Ctrl";
			this.toolTips.SetToolTip(this.checkBoxMouseCtrl, "キーボードのCTRL");
			this.checkBoxMouseCtrl.UseVisualStyleBackColor = true;
			// 
			// checkBoxMouseShift
			// 
			this.checkBoxMouseShift.AutoSize = true;
			this.checkBoxMouseShift.Location = new System.Drawing.Point(118, 18);
			this.checkBoxMouseShift.Name = "checkBoxMouseShift";
			this.checkBoxMouseShift.Size = new System.Drawing.Size(48, 16);
			this.checkBoxMouseShift.TabIndex = 3;
			this.checkBoxMouseShift.Text = "Shift";
			this.toolTips.SetToolTip(this.checkBoxMouseShift, "キーボードのSHIFT");
			this.checkBoxMouseShift.UseVisualStyleBackColor = true;
			// 
			// checkBoxMouseR
			// 
			this.checkBoxMouseR.AutoSize = true;
			this.checkBoxMouseR.Location = new System.Drawing.Point(81, 18);
			this.checkBoxMouseR.Name = "checkBoxMouseR";
			this.checkBoxMouseR.Size = new System.Drawing.Size(36, 16);
			this.checkBoxMouseR.TabIndex = 2;
			this.checkBoxMouseR.Text = "右";
			this.toolTips.SetToolTip(this.checkBoxMouseR, "マウスの右ボタン");
			this.checkBoxMouseR.UseVisualStyleBackColor = true;
			// 
			// checkBoxMouseM
			// 
			this.checkBoxMouseM.AutoSize = true;
			this.checkBoxMouseM.Location = new System.Drawing.Point(44, 18);
			this.checkBoxMouseM.Name = "checkBoxMouseM";
			this.checkBoxMouseM.Size = new System.Drawing.Size(36, 16);
			this.checkBoxMouseM.TabIndex = 1;
			this.checkBoxMouseM.Text = "中";
			this.toolTips.SetToolTip(this.checkBoxMouseM, "マウスの中ボタン");
			this.checkBoxMouseM.UseVisualStyleBackColor = true;
			// 
			// checkBoxMouseL
			// 
			this.checkBoxMouseL.AutoSize = true;
			this.checkBoxMouseL.Location = new System.Drawing.Point(7, 18);
			this.checkBoxMouseL.Name = "checkBoxMouseL";
			this.checkBoxMouseL.Size = new System.Drawing.Size(36, 16);
			this.checkBoxMouseL.TabIndex = 0;
			this.checkBoxMouseL.Text = "左";
			this.toolTips.SetToolTip(this.checkBoxMouseL, "マウスの左ボタン");
			this.checkBoxMouseL.UseVisualStyleBackColor = true;
			// 
			// buttonMouseScriptAdd
			// 
			this.buttonMouseScriptAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMouseScriptAdd.Location = new System.Drawing.Point(312, 35);
			this.buttonMouseScriptAdd.Name = "buttonMouseScriptAdd";
			this.buttonMouseScriptAdd.Size = new System.Drawing.Size(89, 23);
			this.buttonMouseScriptAdd.TabIndex = 4;
			this.buttonMouseScriptAdd.Text = "ソースに追加";
			this.buttonMouseScriptAdd.UseVisualStyleBackColor = true;
			this.buttonMouseScriptAdd.Click += new System.EventHandler(this.buttonMouseScriptAdd_Click);
			// 
			// buttonMouseRun
			// 
			this.buttonMouseRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMouseRun.Location = new System.Drawing.Point(312, 6);
			this.buttonMouseRun.Name = "buttonMouseRun";
			this.buttonMouseRun.Size = new System.Drawing.Size(89, 23);
			this.buttonMouseRun.TabIndex = 3;
			this.buttonMouseRun.Text = "メッセージ送信";
			this.toolTips.SetToolTip(this.buttonMouseRun, "「MouseE」 or 「MouseM」 or 「MouseMove」メソッドに対応します。");
			this.buttonMouseRun.UseVisualStyleBackColor = true;
			this.buttonMouseRun.Click += new System.EventHandler(this.buttonMouseRun_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox13);
			this.tabPage2.Controls.Add(this.groupBox8);
			this.tabPage2.Controls.Add(this.groupBoxKeyOther);
			this.tabPage2.Controls.Add(this.buttonKeyScriptAdd);
			this.tabPage2.Controls.Add(this.buttonKeyRun);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(409, 170);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "キーボード";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.radioButtonKeyMessage);
			this.groupBox13.Controls.Add(this.radioButtonKeyEvent);
			this.groupBox13.Location = new System.Drawing.Point(3, 3);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(117, 55);
			this.groupBox13.TabIndex = 7;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "動作";
			// 
			// radioButtonKeyMessage
			// 
			this.radioButtonKeyMessage.AutoSize = true;
			this.radioButtonKeyMessage.Location = new System.Drawing.Point(7, 31);
			this.radioButtonKeyMessage.Name = "radioButtonKeyMessage";
			this.radioButtonKeyMessage.Size = new System.Drawing.Size(100, 16);
			this.radioButtonKeyMessage.TabIndex = 2;
			this.radioButtonKeyMessage.Text = "操作(Message)";
			this.toolTips.SetToolTip(this.radioButtonKeyMessage, "「MouseM」メソッドに対応します。\r\n\r\nマウス操作を行います。\r\nSendMessageでマウス関連メッセージを送信します。\r\nバックグラウンドのウィンドウでも操作できる場合があります。\r\nマウスカーソルは実際には移動しません。");
			this.radioButtonKeyMessage.UseVisualStyleBackColor = true;
			// 
			// radioButtonKeyEvent
			// 
			this.radioButtonKeyEvent.AutoSize = true;
			this.radioButtonKeyEvent.Checked = true;
			this.radioButtonKeyEvent.Location = new System.Drawing.Point(7, 14);
			this.radioButtonKeyEvent.Name = "radioButtonKeyEvent";
			this.radioButtonKeyEvent.Size = new System.Drawing.Size(84, 16);
			this.radioButtonKeyEvent.TabIndex = 1;
			this.radioButtonKeyEvent.TabStop = true;
			this.radioButtonKeyEvent.Text = "操作(Event)";
			this.toolTips.SetToolTip(this.radioButtonKeyEvent, "「MouseE」メソッドに対応します。\r\n\r\nマウス操作を行います。\r\nmouse_eventでマウス関連メッセージを送信します。\r\n対象ウィンドウはフォアグラウンドになります。\r\nマウスカーソルは実際に移動します。");
			this.radioButtonKeyEvent.UseVisualStyleBackColor = true;
			this.radioButtonKeyEvent.CheckedChanged += new System.EventHandler(this.radioButtonKeyEvent_CheckedChanged);
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox8.Controls.Add(this.comboBoxKeySelect);
			this.groupBox8.Controls.Add(this.buttonKeyAdd);
			this.groupBox8.Controls.Add(this.textBoxKeys);
			this.groupBox8.Controls.Add(this.comboBoxKeyType);
			this.groupBox8.Location = new System.Drawing.Point(3, 64);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(393, 78);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "入力キー";
			// 
			// comboBoxKeySelect
			// 
			this.comboBoxKeySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKeySelect.FormattingEnabled = true;
			this.comboBoxKeySelect.Location = new System.Drawing.Point(13, 18);
			this.comboBoxKeySelect.Name = "comboBoxKeySelect";
			this.comboBoxKeySelect.Size = new System.Drawing.Size(163, 20);
			this.comboBoxKeySelect.TabIndex = 19;
			this.toolTips.SetToolTip(this.comboBoxKeySelect, resources.GetString("comboBoxKeySelect.ToolTip"));
			// 
			// buttonKeyAdd
			// 
			this.buttonKeyAdd.Location = new System.Drawing.Point(182, 16);
			this.buttonKeyAdd.Name = "buttonKeyAdd";
			this.buttonKeyAdd.Size = new System.Drawing.Size(54, 23);
			this.buttonKeyAdd.TabIndex = 21;
			this.buttonKeyAdd.Text = "追加";
			this.toolTips.SetToolTip(this.buttonKeyAdd, "入力するキーの仮想キーコードを選択し、[追加]ボタンを押してください。");
			this.buttonKeyAdd.UseVisualStyleBackColor = true;
			this.buttonKeyAdd.Visible = false;
			this.buttonKeyAdd.Click += new System.EventHandler(this.buttonKeyAdd_Click);
			// 
			// textBoxKeys
			// 
			this.textBoxKeys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxKeys.Location = new System.Drawing.Point(13, 44);
			this.textBoxKeys.Name = "textBoxKeys";
			this.textBoxKeys.Size = new System.Drawing.Size(374, 19);
			this.textBoxKeys.TabIndex = 22;
			this.toolTips.SetToolTip(this.textBoxKeys, "入力するキーの一覧です。\r\n\r\n入力するキーの仮想キーコードを選択し、[追加]ボタンを押してください。");
			this.textBoxKeys.Visible = false;
			// 
			// comboBoxKeyType
			// 
			this.comboBoxKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKeyType.FormattingEnabled = true;
			this.comboBoxKeyType.Items.AddRange(new object[] {
            "クリック",
            "押すだけ",
            "放すだけ"});
			this.comboBoxKeyType.Location = new System.Drawing.Point(182, 18);
			this.comboBoxKeyType.Name = "comboBoxKeyType";
			this.comboBoxKeyType.Size = new System.Drawing.Size(91, 20);
			this.comboBoxKeyType.TabIndex = 23;
			this.toolTips.SetToolTip(this.comboBoxKeyType, "キー操作の種類を選択してください。");
			// 
			// groupBoxKeyOther
			// 
			this.groupBoxKeyOther.Controls.Add(this.checkBoxKeyAlt);
			this.groupBoxKeyOther.Controls.Add(this.checkBoxKeyCtrl);
			this.groupBoxKeyOther.Controls.Add(this.checkBoxKeyShift);
			this.groupBoxKeyOther.Location = new System.Drawing.Point(126, 3);
			this.groupBoxKeyOther.Name = "groupBoxKeyOther";
			this.groupBoxKeyOther.Size = new System.Drawing.Size(176, 55);
			this.groupBoxKeyOther.TabIndex = 0;
			this.groupBoxKeyOther.TabStop = false;
			this.groupBoxKeyOther.Text = "同時入力キー";
			this.groupBoxKeyOther.Visible = false;
			// 
			// checkBoxKeyAlt
			// 
			this.checkBoxKeyAlt.AutoSize = true;
			this.checkBoxKeyAlt.Location = new System.Drawing.Point(119, 24);
			this.checkBoxKeyAlt.Name = "checkBoxKeyAlt";
			this.checkBoxKeyAlt.Size = new System.Drawing.Size(39, 16);
			this.checkBoxKeyAlt.TabIndex = 14;
			this.checkBoxKeyAlt.Text = "Alt";
			this.toolTips.SetToolTip(this.checkBoxKeyAlt, "ALTを同時押しする場合、対象のWindowがフォアグラウンドでないと動作しない場合があるようです。");
			this.checkBoxKeyAlt.UseVisualStyleBackColor = true;
			// 
			// checkBoxKeyCtrl
			// 
			this.checkBoxKeyCtrl.AutoSize = true;
			this.checkBoxKeyCtrl.Location = new System.Drawing.Point(70, 24);
			this.checkBoxKeyCtrl.Name = "checkBoxKeyCtrl";
			this.checkBoxKeyCtrl.Size = new System.Drawing.Size(43, 16);
			this.checkBoxKeyCtrl.TabIndex = 13;
			this.checkBoxKeyCtrl.Text = "Ctrl";
			this.checkBoxKeyCtrl.UseVisualStyleBackColor = true;
			// 
			// checkBoxKeyShift
			// 
			this.checkBoxKeyShift.AutoSize = true;
			this.checkBoxKeyShift.Location = new System.Drawing.Point(16, 24);
			this.checkBoxKeyShift.Name = "checkBoxKeyShift";
			this.checkBoxKeyShift.Size = new System.Drawing.Size(48, 16);
			this.checkBoxKeyShift.TabIndex = 12;
			this.checkBoxKeyShift.Text = "Shift";
			this.checkBoxKeyShift.UseVisualStyleBackColor = true;
			// 
			// buttonKeyScriptAdd
			// 
			this.buttonKeyScriptAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonKeyScriptAdd.Location = new System.Drawing.Point(312, 35);
			this.buttonKeyScriptAdd.Name = "buttonKeyScriptAdd";
			this.buttonKeyScriptAdd.Size = new System.Drawing.Size(89, 23);
			this.buttonKeyScriptAdd.TabIndex = 3;
			this.buttonKeyScriptAdd.Text = "ソースに追加";
			this.buttonKeyScriptAdd.UseVisualStyleBackColor = true;
			this.buttonKeyScriptAdd.Click += new System.EventHandler(this.buttonKeyScriptAdd_Click);
			// 
			// buttonKeyRun
			// 
			this.buttonKeyRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonKeyRun.Location = new System.Drawing.Point(312, 6);
			this.buttonKeyRun.Name = "buttonKeyRun";
			this.buttonKeyRun.Size = new System.Drawing.Size(89, 23);
			this.buttonKeyRun.TabIndex = 2;
			this.buttonKeyRun.Text = "メッセージ送信";
			this.toolTips.SetToolTip(this.buttonKeyRun, "「KeyM」 or 「KeyF」メソッドに対応します。");
			this.buttonKeyRun.UseVisualStyleBackColor = true;
			this.buttonKeyRun.Click += new System.EventHandler(this.buttonKeyRun_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox4);
			this.tabPage3.Controls.Add(this.groupBox5);
			this.tabPage3.Controls.Add(this.buttonOtherScriptAdd);
			this.tabPage3.Controls.Add(this.buttonOtherRun);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(409, 170);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "メッセージ";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textBoxOtherWParam);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.textBoxOtherLParam);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Location = new System.Drawing.Point(8, 57);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(244, 45);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "パラメータ";
			// 
			// textBoxOtherWParam
			// 
			this.textBoxOtherWParam.Location = new System.Drawing.Point(59, 19);
			this.textBoxOtherWParam.Name = "textBoxOtherWParam";
			this.textBoxOtherWParam.Size = new System.Drawing.Size(60, 19);
			this.textBoxOtherWParam.TabIndex = 1;
			this.textBoxOtherWParam.Text = "0";
			this.toolTips.SetToolTip(this.textBoxOtherWParam, "SendMessage/PostMessageのパラメータ。");
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 12);
			this.label7.TabIndex = 0;
			this.label7.Text = "wParam";
			// 
			// textBoxOtherLParam
			// 
			this.textBoxOtherLParam.Location = new System.Drawing.Point(171, 19);
			this.textBoxOtherLParam.Name = "textBoxOtherLParam";
			this.textBoxOtherLParam.Size = new System.Drawing.Size(60, 19);
			this.textBoxOtherLParam.TabIndex = 3;
			this.textBoxOtherLParam.Text = "0";
			this.toolTips.SetToolTip(this.textBoxOtherLParam, "SendMessage/PostMessageのパラメータ。");
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(125, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(40, 12);
			this.label8.TabIndex = 2;
			this.label8.Text = "lParam";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.comboBoxOtherWM);
			this.groupBox5.Controls.Add(this.checkBoxOtherPost);
			this.groupBox5.Location = new System.Drawing.Point(8, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(244, 45);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "動作";
			// 
			// comboBoxOtherWM
			// 
			this.comboBoxOtherWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOtherWM.FormattingEnabled = true;
			this.comboBoxOtherWM.Location = new System.Drawing.Point(59, 16);
			this.comboBoxOtherWM.Name = "comboBoxOtherWM";
			this.comboBoxOtherWM.Size = new System.Drawing.Size(172, 20);
			this.comboBoxOtherWM.Sorted = true;
			this.comboBoxOtherWM.TabIndex = 8;
			this.toolTips.SetToolTip(this.comboBoxOtherWM, "Windowへ送信するメッセージを選択して下さい。\r\n\r\n危険なメッセージもありますので、ご注意ください。\r\n詳しくは、SendMessageぐぐってください。。");
			// 
			// checkBoxOtherPost
			// 
			this.checkBoxOtherPost.AutoSize = true;
			this.checkBoxOtherPost.Location = new System.Drawing.Point(6, 20);
			this.checkBoxOtherPost.Name = "checkBoxOtherPost";
			this.checkBoxOtherPost.Size = new System.Drawing.Size(47, 16);
			this.checkBoxOtherPost.TabIndex = 6;
			this.checkBoxOtherPost.Text = "Post";
			this.toolTips.SetToolTip(this.checkBoxOtherPost, "有効の場合、PostMessageでメッセージを送ります。\r\n無効の場合、SendMessageでメッセージを送ります。");
			this.checkBoxOtherPost.UseVisualStyleBackColor = true;
			// 
			// buttonOtherScriptAdd
			// 
			this.buttonOtherScriptAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOtherScriptAdd.Location = new System.Drawing.Point(312, 35);
			this.buttonOtherScriptAdd.Name = "buttonOtherScriptAdd";
			this.buttonOtherScriptAdd.Size = new System.Drawing.Size(89, 23);
			this.buttonOtherScriptAdd.TabIndex = 3;
			this.buttonOtherScriptAdd.Text = "ソースに追加";
			this.buttonOtherScriptAdd.UseVisualStyleBackColor = true;
			this.buttonOtherScriptAdd.Click += new System.EventHandler(this.buttonOtherScriptAdd_Click);
			// 
			// buttonOtherRun
			// 
			this.buttonOtherRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOtherRun.Location = new System.Drawing.Point(312, 6);
			this.buttonOtherRun.Name = "buttonOtherRun";
			this.buttonOtherRun.Size = new System.Drawing.Size(89, 23);
			this.buttonOtherRun.TabIndex = 2;
			this.buttonOtherRun.Text = "メッセージ送信";
			this.toolTips.SetToolTip(this.buttonOtherRun, "「SendMessage」 or 「PostMessage」メソッドに対応します。");
			this.buttonOtherRun.UseVisualStyleBackColor = true;
			this.buttonOtherRun.Click += new System.EventHandler(this.buttonOtherRun_Click);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.buttonGetImage);
			this.tabPage5.Controls.Add(this.panel1);
			this.tabPage5.Controls.Add(this.label40);
			this.tabPage5.Controls.Add(this.textBoxWindowStyleEx);
			this.tabPage5.Controls.Add(this.buttonWindowStyleEx);
			this.tabPage5.Controls.Add(this.label39);
			this.tabPage5.Controls.Add(this.checkedListBoxWindowStyleEx);
			this.tabPage5.Controls.Add(this.label38);
			this.tabPage5.Controls.Add(this.textBoxWindowStyle);
			this.tabPage5.Controls.Add(this.buttonWindowStyle);
			this.tabPage5.Controls.Add(this.label5);
			this.tabPage5.Controls.Add(this.checkedListBoxWindowStyle);
			this.tabPage5.Controls.Add(this.checkBoxWindowEnabled);
			this.tabPage5.Controls.Add(this.groupBox1);
			this.tabPage5.Controls.Add(this.groupBox7);
			this.tabPage5.Location = new System.Drawing.Point(4, 21);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(409, 170);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "その他";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// buttonGetImage
			// 
			this.buttonGetImage.Location = new System.Drawing.Point(338, 14);
			this.buttonGetImage.Name = "buttonGetImage";
			this.buttonGetImage.Size = new System.Drawing.Size(61, 23);
			this.buttonGetImage.TabIndex = 3;
			this.buttonGetImage.Text = "画像取得";
			this.toolTips.SetToolTip(this.buttonGetImage, "「GetImage」 or 「GetPixel」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n※ウィンドウが最全面にないと正しく動作しません。");
			this.buttonGetImage.UseVisualStyleBackColor = true;
			this.buttonGetImage.Click += new System.EventHandler(this.buttonGetImage_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.trackBarLayerd);
			this.panel1.Location = new System.Drawing.Point(3, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(92, 20);
			this.panel1.TabIndex = 38;
			// 
			// trackBarLayerd
			// 
			this.trackBarLayerd.BackColor = System.Drawing.SystemColors.Window;
			this.trackBarLayerd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trackBarLayerd.Location = new System.Drawing.Point(0, 0);
			this.trackBarLayerd.Maximum = 255;
			this.trackBarLayerd.Name = "trackBarLayerd";
			this.trackBarLayerd.Size = new System.Drawing.Size(92, 20);
			this.trackBarLayerd.TabIndex = 0;
			this.trackBarLayerd.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarLayerd.Value = 255;
			this.trackBarLayerd.ValueChanged += new System.EventHandler(this.trackBarLayerd_ValueChanged);
			// 
			// label40
			// 
			this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(253, 151);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(17, 12);
			this.label40.TabIndex = 11;
			this.label40.Text = "他";
			// 
			// textBoxWindowStyleEx
			// 
			this.textBoxWindowStyleEx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxWindowStyleEx.Location = new System.Drawing.Point(278, 148);
			this.textBoxWindowStyleEx.Name = "textBoxWindowStyleEx";
			this.textBoxWindowStyleEx.Size = new System.Drawing.Size(121, 19);
			this.textBoxWindowStyleEx.TabIndex = 12;
			this.toolTips.SetToolTip(this.textBoxWindowStyleEx, "上のチェックリストにないStyleExです。\r\n\r\n設定時には上のチェックリストの値と、この値をORした値が設定されます。");
			// 
			// buttonWindowStyleEx
			// 
			this.buttonWindowStyleEx.Location = new System.Drawing.Point(211, 121);
			this.buttonWindowStyleEx.Name = "buttonWindowStyleEx";
			this.buttonWindowStyleEx.Size = new System.Drawing.Size(38, 23);
			this.buttonWindowStyleEx.TabIndex = 13;
			this.buttonWindowStyleEx.Text = "設定";
			this.toolTips.SetToolTip(this.buttonWindowStyleEx, "StyleExチェックリストで選択した内容を設定します。");
			this.buttonWindowStyleEx.UseVisualStyleBackColor = true;
			this.buttonWindowStyleEx.Click += new System.EventHandler(this.buttonWindowStyleEx_Click);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(210, 106);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(44, 12);
			this.label39.TabIndex = 14;
			this.label39.Text = "StyleEx";
			// 
			// checkedListBoxWindowStyleEx
			// 
			this.checkedListBoxWindowStyleEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.checkedListBoxWindowStyleEx.FormattingEnabled = true;
			this.checkedListBoxWindowStyleEx.Items.AddRange(new object[] {
            "WS_EX_DLGMODALFRAME",
            "WS_EX_NOPARENTNOTIFY",
            "WS_EX_TOPMOST",
            "WS_EX_ACCEPTFILES",
            "WS_EX_TRANSPARENT",
            "WS_EX_MDICHILD",
            "WS_EX_TOOLWINDOW",
            "WS_EX_WINDOWEDGE",
            "WS_EX_CLIENTEDGE",
            "WS_EX_CONTEXTHELP",
            "WS_EX_RIGHT",
            "WS_EX_LEFT",
            "WS_EX_RTLREADING",
            "WS_EX_LEFTSCROLLBAR",
            "WS_EX_CONTROLPARENT",
            "WS_EX_STATICEDGE",
            "WS_EX_APPWINDOW",
            "WS_EX_LAYERED",
            "WS_EX_NOINHERITLAYOUT",
            "WS_EX_LAYOUTRTL",
            "WS_EX_COMPOSITED",
            "WS_EX_NOACTIVATE"});
			this.checkedListBoxWindowStyleEx.Location = new System.Drawing.Point(255, 98);
			this.checkedListBoxWindowStyleEx.Name = "checkedListBoxWindowStyleEx";
			this.checkedListBoxWindowStyleEx.Size = new System.Drawing.Size(144, 46);
			this.checkedListBoxWindowStyleEx.TabIndex = 10;
			this.toolTips.SetToolTip(this.checkedListBoxWindowStyleEx, "「StyleEx」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n選択後に設定ボタンを押してください。");
			// 
			// label38
			// 
			this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(50, 151);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(17, 12);
			this.label38.TabIndex = 6;
			this.label38.Text = "他";
			// 
			// textBoxWindowStyle
			// 
			this.textBoxWindowStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxWindowStyle.Location = new System.Drawing.Point(73, 148);
			this.textBoxWindowStyle.Name = "textBoxWindowStyle";
			this.textBoxWindowStyle.Size = new System.Drawing.Size(121, 19);
			this.textBoxWindowStyle.TabIndex = 7;
			this.toolTips.SetToolTip(this.textBoxWindowStyle, "上のチェックリストにないStyleです。\r\n\r\n設定時には上のチェックリストの値と、この値をORした値が設定されます。");
			// 
			// buttonWindowStyle
			// 
			this.buttonWindowStyle.Location = new System.Drawing.Point(6, 121);
			this.buttonWindowStyle.Name = "buttonWindowStyle";
			this.buttonWindowStyle.Size = new System.Drawing.Size(38, 23);
			this.buttonWindowStyle.TabIndex = 8;
			this.buttonWindowStyle.Text = "設定";
			this.toolTips.SetToolTip(this.buttonWindowStyle, "Styleチェックリストで選択した内容を設定します。");
			this.buttonWindowStyle.UseVisualStyleBackColor = true;
			this.buttonWindowStyle.Click += new System.EventHandler(this.buttonWindowStyle_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 106);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 12);
			this.label5.TabIndex = 9;
			this.label5.Text = "Style";
			// 
			// checkedListBoxWindowStyle
			// 
			this.checkedListBoxWindowStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.checkedListBoxWindowStyle.FormattingEnabled = true;
			this.checkedListBoxWindowStyle.Items.AddRange(new object[] {
            "WS_OVERLAPPED",
            "WS_POPUP",
            "WS_CHILD",
            "WS_MINIMIZE",
            "WS_VISIBLE",
            "WS_DISABLED",
            "WS_CLIPSIBLINGS",
            "WS_CLIPCHILDREN",
            "WS_MAXIMIZE",
            "WS_BORDER",
            "WS_DLGFRAME",
            "WS_VSCROLL",
            "WS_HSCROLL",
            "WS_SYSMENU",
            "WS_THICKFRAME",
            "WS_GROUP",
            "WS_TABSTOP"});
			this.checkedListBoxWindowStyle.Location = new System.Drawing.Point(50, 98);
			this.checkedListBoxWindowStyle.Name = "checkedListBoxWindowStyle";
			this.checkedListBoxWindowStyle.Size = new System.Drawing.Size(144, 46);
			this.checkedListBoxWindowStyle.TabIndex = 5;
			this.toolTips.SetToolTip(this.checkedListBoxWindowStyle, "「Style」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n選択後に設定ボタンを押してください。");
			// 
			// checkBoxWindowEnabled
			// 
			this.checkBoxWindowEnabled.AutoSize = true;
			this.checkBoxWindowEnabled.Location = new System.Drawing.Point(10, 6);
			this.checkBoxWindowEnabled.Name = "checkBoxWindowEnabled";
			this.checkBoxWindowEnabled.Size = new System.Drawing.Size(64, 16);
			this.checkBoxWindowEnabled.TabIndex = 2;
			this.checkBoxWindowEnabled.Text = "Enabled";
			this.toolTips.SetToolTip(this.checkBoxWindowEnabled, "「IsEnabled」 or 「SetEnable」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.checkBoxWindowEnabled.UseVisualStyleBackColor = true;
			this.checkBoxWindowEnabled.CheckedChanged += new System.EventHandler(this.checkBoxWindowEnabled_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxTextStr);
			this.groupBox1.Controls.Add(this.radioButtonTextGet);
			this.groupBox1.Controls.Add(this.radioButtonTextSet);
			this.groupBox1.Controls.Add(this.buttonTextSetGet);
			this.groupBox1.Location = new System.Drawing.Point(10, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(389, 43);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "文字列（GetText/SetText）";
			// 
			// textBoxTextStr
			// 
			this.textBoxTextStr.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTextStr.Location = new System.Drawing.Point(158, 7);
			this.textBoxTextStr.Multiline = true;
			this.textBoxTextStr.Name = "textBoxTextStr";
			this.textBoxTextStr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxTextStr.Size = new System.Drawing.Size(187, 35);
			this.textBoxTextStr.TabIndex = 2;
			// 
			// radioButtonTextGet
			// 
			this.radioButtonTextGet.AutoSize = true;
			this.radioButtonTextGet.Checked = true;
			this.radioButtonTextGet.Location = new System.Drawing.Point(6, 18);
			this.radioButtonTextGet.Name = "radioButtonTextGet";
			this.radioButtonTextGet.Size = new System.Drawing.Size(70, 16);
			this.radioButtonTextGet.TabIndex = 0;
			this.radioButtonTextGet.TabStop = true;
			this.radioButtonTextGet.Text = "Text取得";
			this.toolTips.SetToolTip(this.radioButtonTextGet, "「GetText」 メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n対象WindowのTextを取得します。");
			this.radioButtonTextGet.UseVisualStyleBackColor = true;
			// 
			// radioButtonTextSet
			// 
			this.radioButtonTextSet.AutoSize = true;
			this.radioButtonTextSet.Location = new System.Drawing.Point(82, 18);
			this.radioButtonTextSet.Name = "radioButtonTextSet";
			this.radioButtonTextSet.Size = new System.Drawing.Size(70, 16);
			this.radioButtonTextSet.TabIndex = 1;
			this.radioButtonTextSet.Text = "Text設定";
			this.toolTips.SetToolTip(this.radioButtonTextSet, "「SetText」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\n対象WindowのTextを設定します。");
			this.radioButtonTextSet.UseVisualStyleBackColor = true;
			// 
			// buttonTextSetGet
			// 
			this.buttonTextSetGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTextSetGet.Location = new System.Drawing.Point(347, 14);
			this.buttonTextSetGet.Name = "buttonTextSetGet";
			this.buttonTextSetGet.Size = new System.Drawing.Size(38, 23);
			this.buttonTextSetGet.TabIndex = 3;
			this.buttonTextSetGet.Text = "送信";
			this.toolTips.SetToolTip(this.buttonTextSetGet, "「GetText」 or 「SetText」メソッドに対応します。\r\nこのプロパティに対するソース生成機能はありません。");
			this.buttonTextSetGet.UseVisualStyleBackColor = true;
			this.buttonTextSetGet.Click += new System.EventHandler(this.buttonTextSetGet_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label34);
			this.groupBox7.Controls.Add(this.textBoxRectH);
			this.groupBox7.Controls.Add(this.label37);
			this.groupBox7.Controls.Add(this.textBoxRectX);
			this.groupBox7.Controls.Add(this.label36);
			this.groupBox7.Controls.Add(this.textBoxRectW);
			this.groupBox7.Controls.Add(this.label35);
			this.groupBox7.Controls.Add(this.textBoxRectY);
			this.groupBox7.Location = new System.Drawing.Point(96, 3);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(236, 39);
			this.groupBox7.TabIndex = 1;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "領域（Rect）";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(6, 16);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(12, 12);
			this.label34.TabIndex = 0;
			this.label34.Text = "X";
			// 
			// textBoxRectH
			// 
			this.textBoxRectH.Location = new System.Drawing.Point(189, 13);
			this.textBoxRectH.Name = "textBoxRectH";
			this.textBoxRectH.Size = new System.Drawing.Size(35, 19);
			this.textBoxRectH.TabIndex = 4;
			this.toolTips.SetToolTip(this.textBoxRectH, "「Rect」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\nウィンドウの高さです。\r\n入力後にENTERで設定されます。");
			this.textBoxRectH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRectXYWH_KeyPress);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(173, 16);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(13, 12);
			this.label37.TabIndex = 3;
			this.label37.Text = "H";
			// 
			// textBoxRectX
			// 
			this.textBoxRectX.Location = new System.Drawing.Point(21, 13);
			this.textBoxRectX.Name = "textBoxRectX";
			this.textBoxRectX.Size = new System.Drawing.Size(35, 19);
			this.textBoxRectX.TabIndex = 1;
			this.toolTips.SetToolTip(this.textBoxRectX, "「Rect」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\nウィンドウの左上のX座標です。\r\n入力後にENTERで設定されます。");
			this.textBoxRectX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRectXYWH_KeyPress);
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(116, 16);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(14, 12);
			this.label36.TabIndex = 2;
			this.label36.Text = "W";
			// 
			// textBoxRectW
			// 
			this.textBoxRectW.Location = new System.Drawing.Point(133, 13);
			this.textBoxRectW.Name = "textBoxRectW";
			this.textBoxRectW.Size = new System.Drawing.Size(35, 19);
			this.textBoxRectW.TabIndex = 3;
			this.toolTips.SetToolTip(this.textBoxRectW, "「Rect」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\nウィンドウの横幅です。\r\n入力後にENTERで設定されます。");
			this.textBoxRectW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRectXYWH_KeyPress);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(61, 16);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(12, 12);
			this.label35.TabIndex = 3;
			this.label35.Text = "Y";
			// 
			// textBoxRectY
			// 
			this.textBoxRectY.Location = new System.Drawing.Point(76, 13);
			this.textBoxRectY.Name = "textBoxRectY";
			this.textBoxRectY.Size = new System.Drawing.Size(35, 19);
			this.textBoxRectY.TabIndex = 2;
			this.toolTips.SetToolTip(this.textBoxRectY, "「Rect」プロパティに対応します。\r\nこのプロパティに対するソース生成機能はありません。\r\n\r\nウィンドウの左上のY座標です。\r\n入力後にENTERで設定されます。");
			this.textBoxRectY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRectXYWH_KeyPress);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox6);
			this.tabPage4.Controls.Add(this.groupBoxWaitChild);
			this.tabPage4.Controls.Add(this.buttonWaitScriptAdd);
			this.tabPage4.Controls.Add(this.buttonWaitRun);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(409, 170);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "待機";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.textBoxWaitMs);
			this.groupBox6.Controls.Add(this.label11);
			this.groupBox6.Controls.Add(this.radioButtonWaitChild);
			this.groupBox6.Controls.Add(this.radioButtonWaitSelf);
			this.groupBox6.Location = new System.Drawing.Point(6, 6);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(300, 40);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "対象";
			// 
			// textBoxWaitMs
			// 
			this.textBoxWaitMs.Location = new System.Drawing.Point(233, 12);
			this.textBoxWaitMs.Name = "textBoxWaitMs";
			this.textBoxWaitMs.Size = new System.Drawing.Size(61, 19);
			this.textBoxWaitMs.TabIndex = 3;
			this.textBoxWaitMs.Text = "5000";
			this.toolTips.SetToolTip(this.textBoxWaitMs, "待機する時間。(ms)");
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(198, 15);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 12);
			this.label11.TabIndex = 2;
			this.label11.Text = "時間";
			// 
			// radioButtonWaitChild
			// 
			this.radioButtonWaitChild.AutoSize = true;
			this.radioButtonWaitChild.Checked = true;
			this.radioButtonWaitChild.Location = new System.Drawing.Point(91, 15);
			this.radioButtonWaitChild.Name = "radioButtonWaitChild";
			this.radioButtonWaitChild.Size = new System.Drawing.Size(95, 16);
			this.radioButtonWaitChild.TabIndex = 1;
			this.radioButtonWaitChild.TabStop = true;
			this.radioButtonWaitChild.Text = "配下のWindow";
			this.toolTips.SetToolTip(this.radioButtonWaitChild, "現在選択しているWindowの配下の子Windowがアクティブになるまで待機します。");
			this.radioButtonWaitChild.UseVisualStyleBackColor = true;
			// 
			// radioButtonWaitSelf
			// 
			this.radioButtonWaitSelf.AutoSize = true;
			this.radioButtonWaitSelf.Location = new System.Drawing.Point(6, 13);
			this.radioButtonWaitSelf.Name = "radioButtonWaitSelf";
			this.radioButtonWaitSelf.Size = new System.Drawing.Size(79, 16);
			this.radioButtonWaitSelf.TabIndex = 0;
			this.radioButtonWaitSelf.Text = "このWindow";
			this.toolTips.SetToolTip(this.radioButtonWaitSelf, "現在選択しているWindowがアクティブになるまで待機します。");
			this.radioButtonWaitSelf.UseVisualStyleBackColor = true;
			this.radioButtonWaitSelf.CheckedChanged += new System.EventHandler(this.radioButtonWaitSelf_CheckedChanged);
			// 
			// groupBoxWaitChild
			// 
			this.groupBoxWaitChild.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxWaitChild.Controls.Add(this.textBoxWaitChildSameNum);
			this.groupBoxWaitChild.Controls.Add(this.label12);
			this.groupBoxWaitChild.Controls.Add(this.textBoxWaitChildClass);
			this.groupBoxWaitChild.Controls.Add(this.label9);
			this.groupBoxWaitChild.Controls.Add(this.textBoxWaitChildText);
			this.groupBoxWaitChild.Controls.Add(this.label10);
			this.groupBoxWaitChild.Location = new System.Drawing.Point(6, 52);
			this.groupBoxWaitChild.Name = "groupBoxWaitChild";
			this.groupBoxWaitChild.Size = new System.Drawing.Size(300, 97);
			this.groupBoxWaitChild.TabIndex = 1;
			this.groupBoxWaitChild.TabStop = false;
			this.groupBoxWaitChild.Text = "配下Window";
			// 
			// textBoxWaitChildSameNum
			// 
			this.textBoxWaitChildSameNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWaitChildSameNum.Location = new System.Drawing.Point(129, 68);
			this.textBoxWaitChildSameNum.Name = "textBoxWaitChildSameNum";
			this.textBoxWaitChildSameNum.Size = new System.Drawing.Size(165, 19);
			this.textBoxWaitChildSameNum.TabIndex = 5;
			this.textBoxWaitChildSameNum.Text = "0";
			this.toolTips.SetToolTip(this.textBoxWaitChildSameNum, "ClassとTextが一致するWindowの中で、何番目のWindowを対象とするか。\r\n※0から始まります。一番初めに一致するWindowが0です。");
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 71);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(115, 12);
			this.label12.TabIndex = 4;
			this.label12.Text = "条件合致Window番号";
			// 
			// textBoxWaitChildClass
			// 
			this.textBoxWaitChildClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWaitChildClass.Location = new System.Drawing.Point(59, 19);
			this.textBoxWaitChildClass.Name = "textBoxWaitChildClass";
			this.textBoxWaitChildClass.Size = new System.Drawing.Size(235, 19);
			this.textBoxWaitChildClass.TabIndex = 1;
			this.toolTips.SetToolTip(this.textBoxWaitChildClass, "対象WindowのClass名を指定してください。");
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 22);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(34, 12);
			this.label9.TabIndex = 0;
			this.label9.Text = "Class";
			// 
			// textBoxWaitChildText
			// 
			this.textBoxWaitChildText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWaitChildText.Location = new System.Drawing.Point(59, 43);
			this.textBoxWaitChildText.Name = "textBoxWaitChildText";
			this.textBoxWaitChildText.Size = new System.Drawing.Size(235, 19);
			this.textBoxWaitChildText.TabIndex = 3;
			this.toolTips.SetToolTip(this.textBoxWaitChildText, "対象WindowのTextを指定してください");
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 46);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(28, 12);
			this.label10.TabIndex = 2;
			this.label10.Text = "Text";
			// 
			// buttonWaitScriptAdd
			// 
			this.buttonWaitScriptAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWaitScriptAdd.Location = new System.Drawing.Point(312, 35);
			this.buttonWaitScriptAdd.Name = "buttonWaitScriptAdd";
			this.buttonWaitScriptAdd.Size = new System.Drawing.Size(89, 23);
			this.buttonWaitScriptAdd.TabIndex = 3;
			this.buttonWaitScriptAdd.Text = "ソースに追加";
			this.buttonWaitScriptAdd.UseVisualStyleBackColor = true;
			this.buttonWaitScriptAdd.Click += new System.EventHandler(this.buttonWaitScriptAdd_Click);
			// 
			// buttonWaitRun
			// 
			this.buttonWaitRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWaitRun.Location = new System.Drawing.Point(312, 6);
			this.buttonWaitRun.Name = "buttonWaitRun";
			this.buttonWaitRun.Size = new System.Drawing.Size(89, 23);
			this.buttonWaitRun.TabIndex = 2;
			this.buttonWaitRun.Text = "メッセージ送信";
			this.toolTips.SetToolTip(this.buttonWaitRun, "「WaitForActive」 or 「WaitForChildActive」メソッドに対応します。");
			this.buttonWaitRun.UseVisualStyleBackColor = true;
			this.buttonWaitRun.Click += new System.EventHandler(this.buttonWaitRun_Click);
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.textBoxCompileOption);
			this.tabPage6.Controls.Add(this.label17);
			this.tabPage6.Controls.Add(this.checkBoxShowControlTab);
			this.tabPage6.Controls.Add(this.checkBoxToolTipShow);
			this.tabPage6.Controls.Add(this.textBoxReference);
			this.tabPage6.Controls.Add(this.label13);
			this.tabPage6.Location = new System.Drawing.Point(4, 21);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(409, 170);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "設定";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// textBoxCompileOption
			// 
			this.textBoxCompileOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCompileOption.Location = new System.Drawing.Point(61, 31);
			this.textBoxCompileOption.Name = "textBoxCompileOption";
			this.textBoxCompileOption.Size = new System.Drawing.Size(340, 19);
			this.textBoxCompileOption.TabIndex = 5;
			this.textBoxCompileOption.Text = "/target:winexe /debug";
			this.toolTips.SetToolTip(this.textBoxCompileOption, "コンパイル時に指定するオプション。\r\n詳しくは、「csc オプション C#」でぐぐってください。\r\n\r\n例）\r\n　/target:exe　　　・・・　コンソールアプリケーション\r\n　/target:winexe  ・・・　Windowsアプリケーション");
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 34);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(48, 12);
			this.label17.TabIndex = 4;
			this.label17.Text = "オプション";
			// 
			// checkBoxShowControlTab
			// 
			this.checkBoxShowControlTab.AutoSize = true;
			this.checkBoxShowControlTab.Location = new System.Drawing.Point(8, 92);
			this.checkBoxShowControlTab.Name = "checkBoxShowControlTab";
			this.checkBoxShowControlTab.Size = new System.Drawing.Size(178, 16);
			this.checkBoxShowControlTab.TabIndex = 3;
			this.checkBoxShowControlTab.Text = "コントロールのタブを常に表示する";
			this.toolTips.SetToolTip(this.checkBoxShowControlTab, "コントロールタブを常に表示するかどうか。\r\n\r\nチェックした場合、常に表示します。\r\nチェックしなかった場合、コントロールだと判定した時にだけ表示します。\r\n正確に判定はできない場合があるので、その場合にはチェックしてください。");
			this.checkBoxShowControlTab.UseVisualStyleBackColor = true;
			this.checkBoxShowControlTab.CheckedChanged += new System.EventHandler(this.checkBoxShowControlTab_CheckedChanged);
			// 
			// checkBoxToolTipShow
			// 
			this.checkBoxToolTipShow.AutoSize = true;
			this.checkBoxToolTipShow.Checked = true;
			this.checkBoxToolTipShow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxToolTipShow.Location = new System.Drawing.Point(8, 70);
			this.checkBoxToolTipShow.Name = "checkBoxToolTipShow";
			this.checkBoxToolTipShow.Size = new System.Drawing.Size(147, 16);
			this.checkBoxToolTipShow.TabIndex = 2;
			this.checkBoxToolTipShow.Text = "ToolTip表示を有効にする";
			this.toolTips.SetToolTip(this.checkBoxToolTipShow, "ToolTip表示（説明文）の表示をするかどうか。\r\n\r\n無効にすると、この文章などの説明文が表示されなくなります。");
			this.checkBoxToolTipShow.UseVisualStyleBackColor = true;
			// 
			// textBoxReference
			// 
			this.textBoxReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxReference.Location = new System.Drawing.Point(61, 6);
			this.textBoxReference.Name = "textBoxReference";
			this.textBoxReference.Size = new System.Drawing.Size(340, 19);
			this.textBoxReference.TabIndex = 1;
			this.textBoxReference.Text = "MISAZO.WindowController.dll ; System.dll ; System.Windows.Forms.dll ; System.Drawing.dll";
			this.toolTips.SetToolTip(this.textBoxReference, "コンパイル時に参照するDLL。\r\n複数指定する場合は ; で区切ってください。\r\n\r\n例）\r\n　WindowController.dll ; System.dll");
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 12);
			this.label13.TabIndex = 0;
			this.label13.Text = "参照";
			// 
			// buttonInitScript
			// 
			this.buttonInitScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonInitScript.Location = new System.Drawing.Point(613, 30);
			this.buttonInitScript.Name = "buttonInitScript";
			this.buttonInitScript.Size = new System.Drawing.Size(65, 22);
			this.buttonInitScript.TabIndex = 22;
			this.buttonInitScript.Text = "初期化";
			this.toolTips.SetToolTip(this.buttonInitScript, "ソースを初期状態に戻します。");
			this.buttonInitScript.UseVisualStyleBackColor = true;
			this.buttonInitScript.Click += new System.EventHandler(this.buttonInitScript_Click);
			// 
			// buttonCompile
			// 
			this.buttonCompile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCompile.Location = new System.Drawing.Point(613, 2);
			this.buttonCompile.Name = "buttonCompile";
			this.buttonCompile.Size = new System.Drawing.Size(65, 22);
			this.buttonCompile.TabIndex = 21;
			this.buttonCompile.Text = "コンパイル";
			this.toolTips.SetToolTip(this.buttonCompile, "ソースをコンパイル・実行します。");
			this.buttonCompile.UseVisualStyleBackColor = true;
			this.buttonCompile.Click += new System.EventHandler(this.buttonCompile_Click);
			// 
			// richTextBoxScript
			// 
			this.richTextBoxScript.AcceptsTab = true;
			this.richTextBoxScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxScript.DetectUrls = false;
			this.richTextBoxScript.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.richTextBoxScript.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.richTextBoxScript.HideSelection = false;
			this.richTextBoxScript.Location = new System.Drawing.Point(0, 0);
			this.richTextBoxScript.Name = "richTextBoxScript";
			this.richTextBoxScript.Size = new System.Drawing.Size(607, 88);
			this.richTextBoxScript.TabIndex = 0;
			this.richTextBoxScript.Text = "";
			this.richTextBoxScript.WordWrap = false;
			this.richTextBoxScript.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxScript_KeyPress);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.Location = new System.Drawing.Point(3, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(111, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 472);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(681, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolTips
			// 
			this.toolTips.AutoPopDelay = 5000;
			this.toolTips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.toolTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(180)))));
			this.toolTips.InitialDelay = 500;
			this.toolTips.ReshowDelay = 100;
			this.toolTips.ShowAlways = true;
			this.toolTips.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTips_Popup);
			// 
			// timerFinder
			// 
			this.timerFinder.Interval = 50;
			this.timerFinder.Tick += new System.EventHandler(this.timerFinder_Tick);
			// 
			// FormMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(681, 494);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStripContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMain";
			this.Text = "WindowController";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.contextMenuStripTree.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.groupBoxProperty.ResumeLayout(false);
			this.groupBoxProperty.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabPageComboBox.ResumeLayout(false);
			this.tabPageComboBox.PerformLayout();
			this.contextMenuStripControlList.ResumeLayout(false);
			this.tabPageListBox.ResumeLayout(false);
			this.tabPageListBox.PerformLayout();
			this.tabPageListView.ResumeLayout(false);
			this.tabPageListView.PerformLayout();
			this.tabPageTreeView.ResumeLayout(false);
			this.tabPageTreeView.PerformLayout();
			this.tabPageTab.ResumeLayout(false);
			this.tabPageTab.PerformLayout();
			this.tabPageButton.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.tabPageMenu.ResumeLayout(false);
			this.tabPageMenu.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.groupBoxMousePost.ResumeLayout(false);
			this.groupBoxMousePost.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBoxMouseFunc.ResumeLayout(false);
			this.groupBoxMouseOtherKeys.ResumeLayout(false);
			this.groupBoxMouseOtherKeys.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBoxKeyOther.ResumeLayout(false);
			this.groupBoxKeyOther.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarLayerd)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBoxWaitChild.ResumeLayout(false);
			this.groupBoxWaitChild.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
