/*
 * Shows recorded input operations held in CaptureData on two tabs. One tab is a time-ordered list
 * of the operations with the gap before each; the other is a tree of the windows they touched,
 * grouped under their process. Selecting a row or node outlines the target window through
 * Window.RectDraw and, for items with a point, moves a small red marker form onto it. Edits made
 * in the list (time gaps, move durations, deletions, merging of MouseMove rows) and in the tree
 * (Class, Text, SameNum and regex options, through SetInfo) are written straight into Data.
 * DispData then redraws whichever tab is active. Matching checks the tree against running
 * processes and live windows and colours each node by the result, while Save, Load, drag-and-drop
 * and source generation move Data in and out of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MISAZO.WindowController;
using MISAZO.WindowController.Tool;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace MISAZO.Main {
	public class FormCapture : Form {
		private IContainer components;
		private ListView listViewData;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private Button buttonOptimize;
		private Button buttonRemoveMouseMove;
		private Button buttonMakeSource;
		private ContextMenuStrip contextMenuStripItemList;
		private ToolStripMenuItem ToolStripMenuItem選択した行を削除;
		private ToolStripMenuItem ToolStripMenuItem選択した行と同じProcessの行を全て削除;
		private TextBox textBoxTimeSpan;
		private Label label1;
		private Button buttonSave;
		private Button buttonLoad;
		private SaveFileDialog saveFileDialog;
		private OpenFileDialog openFileDialog;
		private ToolTip toolTips;
		private CheckBox checkBoxRectDraw;
		public Button buttonProcessForm;
		public Button buttonPointModeForm;
		private TabControl tabControl;
		private TabPage tabPageItems;
		private TabPage tabPageWindows;
		private SplitContainer splitContainer1;
		private CheckBox checkBoxRegex;
		private TreeView treeViewWindows;
		private TextBox textBoxSameNum;
		private Label label3;
		private TextBox textBoxClass;
		private Label label2;
		private TextBox textBoxText;
		private Label label4;
		private ListView listViewCaptureItems;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private ColumnHeader columnHeader14;
		private ColumnHeader columnHeader15;
		private ColumnHeader columnHeader16;
		private ColumnHeader columnHeader17;
		private ColumnHeader columnHeader18;
		private ContextMenuStrip contextMenuStripWindowList;
		private ContextMenuStrip contextMenuStripWindowTree;
		private ToolStripMenuItem ToolStripMenuItem選択した行を削除WindowTab;
		private ToolStripMenuItem ToolStripMenuItem選択したWindow配下の操作を全て削除;
		/// <summary>
		/// The capture being edited. Load and drag-drop assign a new object here, so anything
		/// holding the earlier reference no longer sees the form's data.
		/// </summary>
		public CaptureData Data;
		/// <summary>
		/// The main form, used for the script text box, the compile handler and the tooltip switch.
		/// </summary>
		public FormMain Main;
		/// <summary>
		/// A borderless red form used as the point marker, owned by this form and created in the
		/// constructor.
		/// </summary>
		public Form PointForm;
		private CheckBox checkBoxTextEnable;
		private CheckBox checkBoxClassEnable;
		private CheckedListBox checkedListBoxText;
		private CheckedListBox checkedListBoxClass;
		private Button buttonMatching;
		/// <summary>
		/// Rebuilt on every DispWindowTab; maps a window handle to its tree node so that a child
		/// window can be hung under its parent's node.
		/// </summary>
		private Dictionary<IntPtr, TreeNode> DicHWNDtoTreeNode;
		/// <summary>
		/// Remembered selections; the list and tree rebuilds compare against these to reselect the
		/// same entry after redrawing.
		/// </summary>
		private WindowInfo SelectedWInfo;
		private CaptureDataItem SelectedCDItem;
		/// <summary>
		/// Tag of the last selected tree node; deletions made in the right-hand list also remove
		/// items from its CDItems.
		/// </summary>
		private TreeNodeTagData SelectedTreeNode;
		/// <summary>
		/// Bounds saved before a regex option list is enlarged on hover, restored when the mouse
		/// leaves.
		/// </summary>
		private Rectangle PrvRegexBoundsClass;
		private Rectangle PrvRegexBoundsText;
		private Button buttonRemoveMouseMove2;
		private Label label5;
		private TextBox textBoxMouseMoveTime;

		/// <summary>
		/// Disposes the components container, which owns the tooltip and the context menus created
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds and lays out the controls and wires every event handler below; the handler names
		/// used here must exist in this class.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCapture));
			this.listViewData = new System.Windows.Forms.ListView();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripItemList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem選択した行を削除 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem選択した行と同じProcessの行を全て削除 = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonOptimize = new System.Windows.Forms.Button();
			this.buttonRemoveMouseMove = new System.Windows.Forms.Button();
			this.buttonMakeSource = new System.Windows.Forms.Button();
			this.textBoxTimeSpan = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonProcessForm = new System.Windows.Forms.Button();
			this.buttonPointModeForm = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.checkedListBoxText = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxClass = new System.Windows.Forms.CheckedListBox();
			this.checkBoxTextEnable = new System.Windows.Forms.CheckBox();
			this.checkBoxClassEnable = new System.Windows.Forms.CheckBox();
			this.checkBoxRegex = new System.Windows.Forms.CheckBox();
			this.textBoxSameNum = new System.Windows.Forms.TextBox();
			this.textBoxClass = new System.Windows.Forms.TextBox();
			this.textBoxText = new System.Windows.Forms.TextBox();
			this.buttonMatching = new System.Windows.Forms.Button();
			this.buttonRemoveMouseMove2 = new System.Windows.Forms.Button();
			this.textBoxMouseMoveTime = new System.Windows.Forms.TextBox();
			this.checkBoxRectDraw = new System.Windows.Forms.CheckBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageItems = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPageWindows = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeViewWindows = new System.Windows.Forms.TreeView();
			this.contextMenuStripWindowTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem選択したWindow配下の操作を全て削除 = new System.Windows.Forms.ToolStripMenuItem();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.listViewCaptureItems = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripWindowList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem選択した行を削除WindowTab = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripItemList.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageItems.SuspendLayout();
			this.tabPageWindows.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuStripWindowTree.SuspendLayout();
			this.contextMenuStripWindowList.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewData
			// 
			this.listViewData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader10,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader11});
			this.listViewData.ContextMenuStrip = this.contextMenuStripItemList;
			this.listViewData.FullRowSelect = true;
			this.listViewData.GridLines = true;
			this.listViewData.HideSelection = false;
			this.listViewData.Location = new System.Drawing.Point(1, 30);
			this.listViewData.Name = "listViewData";
			this.listViewData.Size = new System.Drawing.Size(918, 435);
			this.listViewData.TabIndex = 3;
			this.listViewData.UseCompatibleStateImageBehavior = false;
			this.listViewData.View = System.Windows.Forms.View.Details;
			this.listViewData.SelectedIndexChanged += new System.EventHandler(this.listViewData_SelectedIndexChanged);
			this.listViewData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewData_KeyDown);
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "間隔";
			this.columnHeader9.Width = 57;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "操作";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "情報１";
			this.columnHeader2.Width = 80;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "情報２";
			this.columnHeader3.Width = 80;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "PointMode";
			this.columnHeader4.Width = 69;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "X";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader5.Width = 43;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Y";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader6.Width = 43;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Process";
			this.columnHeader10.Width = 95;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Class";
			this.columnHeader7.Width = 140;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Text";
			this.columnHeader8.Width = 140;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "SameNum";
			this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader11.Width = 37;
			// 
			// contextMenuStripItemList
			// 
			this.contextMenuStripItemList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem選択した行を削除,
            this.ToolStripMenuItem選択した行と同じProcessの行を全て削除});
			this.contextMenuStripItemList.Name = "contextMenuStripList";
			this.contextMenuStripItemList.Size = new System.Drawing.Size(271, 48);
			// 
			// ToolStripMenuItem選択した行を削除
			// 
			this.ToolStripMenuItem選択した行を削除.Name = "ToolStripMenuItem選択した行を削除";
			this.ToolStripMenuItem選択した行を削除.Size = new System.Drawing.Size(270, 22);
			this.ToolStripMenuItem選択した行を削除.Text = "選択した行を削除";
			this.ToolStripMenuItem選択した行を削除.Click += new System.EventHandler(this.ToolStripMenuItem選択した行を削除_Click);
			// 
			// ToolStripMenuItem選択した行と同じProcessの行を全て削除
			// 
			this.ToolStripMenuItem選択した行と同じProcessの行を全て削除.Name = "ToolStripMenuItem選択した行と同じProcessの行を全て削除";
			this.ToolStripMenuItem選択した行と同じProcessの行を全て削除.Size = new System.Drawing.Size(270, 22);
			this.ToolStripMenuItem選択した行と同じProcessの行を全て削除.Text = "選択した行と同じProcessの行を全て削除";
			this.ToolStripMenuItem選択した行と同じProcessの行を全て削除.Click += new System.EventHandler(this.ToolStripMenuItem選択した行と同じProcessの行を全て削除_Click);
			// 
			// buttonOptimize
			// 
			this.buttonOptimize.Location = new System.Drawing.Point(246, 3);
			this.buttonOptimize.Name = "buttonOptimize";
			this.buttonOptimize.Size = new System.Drawing.Size(117, 23);
			this.buttonOptimize.TabIndex = 2;
			this.buttonOptimize.Text = "最適化？";
			this.toolTips.SetToolTip(this.buttonOptimize, "マウスをほぼ同じ位置で閾値の時間内ででDown/Upした場合、Click/DblClickにまとめます。(閾値：GetDoubleClickTimeで得た値)\r\nキーボードを連続して閾値の時間内に入力した場合、一つの行にまとめます。(閾値：500ms…テキトーな値です。。)\r\n\r\n※間に他の操作（マウス移動）などが入っている場合はまとめません。");
			this.buttonOptimize.UseVisualStyleBackColor = true;
			this.buttonOptimize.Click += new System.EventHandler(this.buttonOptimize_Click);
			// 
			// buttonRemoveMouseMove
			// 
			this.buttonRemoveMouseMove.Location = new System.Drawing.Point(0, 3);
			this.buttonRemoveMouseMove.Name = "buttonRemoveMouseMove";
			this.buttonRemoveMouseMove.Size = new System.Drawing.Size(117, 23);
			this.buttonRemoveMouseMove.TabIndex = 0;
			this.buttonRemoveMouseMove.Text = "マウス移動全削除";
			this.toolTips.SetToolTip(this.buttonRemoveMouseMove, "マウス移動の行を全て削除します。");
			this.buttonRemoveMouseMove.UseVisualStyleBackColor = true;
			this.buttonRemoveMouseMove.Click += new System.EventHandler(this.buttonRemoveMouseMove_Click);
			// 
			// buttonMakeSource
			// 
			this.buttonMakeSource.Location = new System.Drawing.Point(316, 0);
			this.buttonMakeSource.Name = "buttonMakeSource";
			this.buttonMakeSource.Size = new System.Drawing.Size(90, 23);
			this.buttonMakeSource.TabIndex = 3;
			this.buttonMakeSource.Text = "ソース生成";
			this.toolTips.SetToolTip(this.buttonMakeSource, "記録内容を元にソースコードを生成します。\r\n\r\n生成した結果はメインウィンドウのソースコード領域に上書きされます。");
			this.buttonMakeSource.UseVisualStyleBackColor = true;
			this.buttonMakeSource.Click += new System.EventHandler(this.buttonMakeSource_Click);
			// 
			// textBoxTimeSpan
			// 
			this.textBoxTimeSpan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTimeSpan.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxTimeSpan.Location = new System.Drawing.Point(859, 5);
			this.textBoxTimeSpan.Name = "textBoxTimeSpan";
			this.textBoxTimeSpan.Size = new System.Drawing.Size(60, 19);
			this.textBoxTimeSpan.TabIndex = 3;
			this.textBoxTimeSpan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTips.SetToolTip(this.textBoxTimeSpan, "前の動作からの間隔です。\r\nソース生成時に、Sleepに変換されます。\r\n入力後にENTERを押して下さい。");
			this.textBoxTimeSpan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTimeSpan_KeyPress);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(824, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "間隔";
			// 
			// buttonProcessForm
			// 
			this.buttonProcessForm.Location = new System.Drawing.Point(84, 0);
			this.buttonProcessForm.Name = "buttonProcessForm";
			this.buttonProcessForm.Size = new System.Drawing.Size(105, 23);
			this.buttonProcessForm.TabIndex = 1;
			this.buttonProcessForm.Text = "関連Process設定";
			this.toolTips.SetToolTip(this.buttonProcessForm, "関連Process選択フォームが表示されます。\r\n\r\n操作内容に関係の無いプロセスに関する記録を一括削除できます。\r\n\r\n※記録機能は、マウスポインタの下にある全てのWindowの情報を取得していますので、\r\n　関係の無いWindowに対する操作も記録されてしまっています。");
			this.buttonProcessForm.UseVisualStyleBackColor = true;
			this.buttonProcessForm.Click += new System.EventHandler(this.buttonProcessForm_Click);
			// 
			// buttonPointModeForm
			// 
			this.buttonPointModeForm.Location = new System.Drawing.Point(195, 0);
			this.buttonPointModeForm.Name = "buttonPointModeForm";
			this.buttonPointModeForm.Size = new System.Drawing.Size(105, 23);
			this.buttonPointModeForm.TabIndex = 2;
			this.buttonPointModeForm.Text = "PointMode設定";
			this.toolTips.SetToolTip(this.buttonPointModeForm, resources.GetString("buttonPointModeForm.ToolTip"));
			this.buttonPointModeForm.UseVisualStyleBackColor = true;
			this.buttonPointModeForm.Click += new System.EventHandler(this.buttonPointModeForm_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(422, 0);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(53, 23);
			this.buttonSave.TabIndex = 4;
			this.buttonSave.Text = "Save";
			this.toolTips.SetToolTip(this.buttonSave, "現在の記録内容をファイルに保存します。");
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(481, 0);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(53, 23);
			this.buttonLoad.TabIndex = 5;
			this.buttonLoad.Text = "Load";
			this.toolTips.SetToolTip(this.buttonLoad, "ファイルから記録内容を読み込みます。");
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "WindowController記録(wcd)|*.wcd";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "WindowController記録(wcd)|*.wcd";
			// 
			// toolTips
			// 
			this.toolTips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.toolTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(180)))));
			this.toolTips.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTips_Popup);
			// 
			// checkedListBoxText
			// 
			this.checkedListBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxText.Enabled = false;
			this.checkedListBoxText.FormattingEnabled = true;
			this.checkedListBoxText.Location = new System.Drawing.Point(354, 414);
			this.checkedListBoxText.Name = "checkedListBoxText";
			this.checkedListBoxText.Size = new System.Drawing.Size(128, 18);
			this.checkedListBoxText.TabIndex = 9;
			this.toolTips.SetToolTip(this.checkedListBoxText, "Textの正規表現オプション。\r\n\r\nIgnoreCase : 大文字・小文字を区別しない。\r\n他はぐぐってください。。");
			this.checkedListBoxText.MouseEnter += new System.EventHandler(this.checkedListBoxText_Enter);
			this.checkedListBoxText.MouseLeave += new System.EventHandler(this.checkedListBoxText_Leave);
			// 
			// checkedListBoxClass
			// 
			this.checkedListBoxClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxClass.Enabled = false;
			this.checkedListBoxClass.FormattingEnabled = true;
			this.checkedListBoxClass.Location = new System.Drawing.Point(354, 388);
			this.checkedListBoxClass.Name = "checkedListBoxClass";
			this.checkedListBoxClass.Size = new System.Drawing.Size(128, 18);
			this.checkedListBoxClass.TabIndex = 5;
			this.toolTips.SetToolTip(this.checkedListBoxClass, "Classの正規表現オプション。\r\n\r\nIgnoreCase : 大文字・小文字を区別しない。\r\n他はぐぐってください。。");
			this.checkedListBoxClass.MouseEnter += new System.EventHandler(this.checkedListBoxClass_Enter);
			this.checkedListBoxClass.MouseLeave += new System.EventHandler(this.checkedListBoxClass_Leave);
			// 
			// checkBoxTextEnable
			// 
			this.checkBoxTextEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxTextEnable.AutoSize = true;
			this.checkBoxTextEnable.Checked = true;
			this.checkBoxTextEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxTextEnable.Location = new System.Drawing.Point(45, 415);
			this.checkBoxTextEnable.Name = "checkBoxTextEnable";
			this.checkBoxTextEnable.Size = new System.Drawing.Size(48, 16);
			this.checkBoxTextEnable.TabIndex = 7;
			this.checkBoxTextEnable.Text = "有効";
			this.toolTips.SetToolTip(this.checkBoxTextEnable, "Text指定を有効にするかどうか。\r\n\r\n無効の場合、全ての文字列に一致します。\r\n有効の場合、指定した文字列と、完全一致または正規表現で比較します。");
			this.checkBoxTextEnable.UseVisualStyleBackColor = true;
			this.checkBoxTextEnable.CheckedChanged += new System.EventHandler(this.checkBoxTextEnable_CheckedChanged);
			// 
			// checkBoxClassEnable
			// 
			this.checkBoxClassEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxClassEnable.AutoSize = true;
			this.checkBoxClassEnable.Checked = true;
			this.checkBoxClassEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxClassEnable.Location = new System.Drawing.Point(45, 390);
			this.checkBoxClassEnable.Name = "checkBoxClassEnable";
			this.checkBoxClassEnable.Size = new System.Drawing.Size(48, 16);
			this.checkBoxClassEnable.TabIndex = 3;
			this.checkBoxClassEnable.Text = "有効";
			this.toolTips.SetToolTip(this.checkBoxClassEnable, "Class指定を有効にするかどうか。\r\n\r\n無効の場合、全ての文字列に一致します。\r\n有効の場合、指定した文字列と、完全一致または正規表現で比較します。");
			this.checkBoxClassEnable.UseVisualStyleBackColor = true;
			this.checkBoxClassEnable.CheckedChanged += new System.EventHandler(this.checkBoxClassEnable_CheckedChanged);
			// 
			// checkBoxRegex
			// 
			this.checkBoxRegex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxRegex.AutoSize = true;
			this.checkBoxRegex.Location = new System.Drawing.Point(357, 439);
			this.checkBoxRegex.Name = "checkBoxRegex";
			this.checkBoxRegex.Size = new System.Drawing.Size(72, 16);
			this.checkBoxRegex.TabIndex = 12;
			this.checkBoxRegex.Text = "正規表現";
			this.toolTips.SetToolTip(this.checkBoxRegex, "Class/Textの比較に正規表現を用いるかどうか。");
			this.checkBoxRegex.UseVisualStyleBackColor = true;
			this.checkBoxRegex.CheckedChanged += new System.EventHandler(this.checkBoxRegex_CheckedChanged);
			// 
			// textBoxSameNum
			// 
			this.textBoxSameNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxSameNum.Location = new System.Drawing.Point(94, 437);
			this.textBoxSameNum.Name = "textBoxSameNum";
			this.textBoxSameNum.Size = new System.Drawing.Size(70, 19);
			this.textBoxSameNum.TabIndex = 11;
			this.toolTips.SetToolTip(this.textBoxSameNum, "ClassとTextで指定した条件に一致するWindowが複数存在する場合に、\r\nそれらのWindowの中で、何番目を対象とするか。\r\n\r\n１個しか存在しない場合、-1を指定してください。\r\n複数存在する場合、その番号-1の値を指定してください。\r\n（複数一致した中の1番目を対象とするなら0を指定する）");
			this.textBoxSameNum.Leave += new System.EventHandler(this.textBoxSameNum_Leave);
			// 
			// textBoxClass
			// 
			this.textBoxClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxClass.Location = new System.Drawing.Point(94, 388);
			this.textBoxClass.Name = "textBoxClass";
			this.textBoxClass.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxClass.Size = new System.Drawing.Size(254, 19);
			this.textBoxClass.TabIndex = 4;
			this.toolTips.SetToolTip(this.textBoxClass, "Classと比較する文字列。\r\n\r\n完全一致　または　正規表現。\r\n");
			this.textBoxClass.WordWrap = false;
			this.textBoxClass.Leave += new System.EventHandler(this.textBoxClass_Leave);
			// 
			// textBoxText
			// 
			this.textBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxText.Location = new System.Drawing.Point(94, 413);
			this.textBoxText.Name = "textBoxText";
			this.textBoxText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxText.Size = new System.Drawing.Size(254, 19);
			this.textBoxText.TabIndex = 8;
			this.toolTips.SetToolTip(this.textBoxText, "Textと比較する文字列。\r\n\r\n完全一致　または　正規表現。\r\n");
			this.textBoxText.WordWrap = false;
			this.textBoxText.Leave += new System.EventHandler(this.textBoxText_Leave);
			// 
			// buttonMatching
			// 
			this.buttonMatching.Location = new System.Drawing.Point(0, 3);
			this.buttonMatching.Name = "buttonMatching";
			this.buttonMatching.Size = new System.Drawing.Size(127, 23);
			this.buttonMatching.TabIndex = 0;
			this.buttonMatching.Text = "現在のウィンドウと比較";
			this.toolTips.SetToolTip(this.buttonMatching, resources.GetString("buttonMatching.ToolTip"));
			this.buttonMatching.UseVisualStyleBackColor = true;
			this.buttonMatching.Click += new System.EventHandler(this.buttonMatching_Click);
			// 
			// buttonRemoveMouseMove2
			// 
			this.buttonRemoveMouseMove2.Location = new System.Drawing.Point(123, 3);
			this.buttonRemoveMouseMove2.Name = "buttonRemoveMouseMove2";
			this.buttonRemoveMouseMove2.Size = new System.Drawing.Size(117, 23);
			this.buttonRemoveMouseMove2.TabIndex = 1;
			this.buttonRemoveMouseMove2.Text = "マウス移動統合";
			this.toolTips.SetToolTip(this.buttonRemoveMouseMove2, "マウス移動の行を統合します。\r\n\r\n連続したMouseMoveの行は、その中で最後の行を残して削除し、\r\n最後の行のMouseMoveは徐々に移動する設定に変更します。");
			this.buttonRemoveMouseMove2.UseVisualStyleBackColor = true;
			this.buttonRemoveMouseMove2.Click += new System.EventHandler(this.buttonRemoveMouseMove2_Click);
			// 
			// textBoxMouseMoveTime
			// 
			this.textBoxMouseMoveTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxMouseMoveTime.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxMouseMoveTime.Location = new System.Drawing.Point(749, 5);
			this.textBoxMouseMoveTime.Name = "textBoxMouseMoveTime";
			this.textBoxMouseMoveTime.Size = new System.Drawing.Size(60, 19);
			this.textBoxMouseMoveTime.TabIndex = 5;
			this.textBoxMouseMoveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTips.SetToolTip(this.textBoxMouseMoveTime, "MouseMoveの時間です。\r\n指定した時間(ms)をかけて徐々にマウスが移動します。\r\n\r\n入力後にENTERを押して下さい。");
			this.textBoxMouseMoveTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMouseMoveTime_KeyPress);
			// 
			// checkBoxRectDraw
			// 
			this.checkBoxRectDraw.AutoSize = true;
			this.checkBoxRectDraw.Checked = true;
			this.checkBoxRectDraw.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxRectDraw.Location = new System.Drawing.Point(5, 5);
			this.checkBoxRectDraw.Name = "checkBoxRectDraw";
			this.checkBoxRectDraw.Size = new System.Drawing.Size(72, 16);
			this.checkBoxRectDraw.TabIndex = 0;
			this.checkBoxRectDraw.Text = "位置表示";
			this.checkBoxRectDraw.UseVisualStyleBackColor = true;
			this.checkBoxRectDraw.CheckedChanged += new System.EventHandler(this.checkBoxRectDraw_CheckedChanged);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPageItems);
			this.tabControl.Controls.Add(this.tabPageWindows);
			this.tabControl.Location = new System.Drawing.Point(1, 24);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(930, 493);
			this.tabControl.TabIndex = 6;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPageItems
			// 
			this.tabPageItems.Controls.Add(this.label5);
			this.tabPageItems.Controls.Add(this.textBoxMouseMoveTime);
			this.tabPageItems.Controls.Add(this.buttonOptimize);
			this.tabPageItems.Controls.Add(this.buttonRemoveMouseMove2);
			this.tabPageItems.Controls.Add(this.listViewData);
			this.tabPageItems.Controls.Add(this.buttonRemoveMouseMove);
			this.tabPageItems.Controls.Add(this.label1);
			this.tabPageItems.Controls.Add(this.textBoxTimeSpan);
			this.tabPageItems.Location = new System.Drawing.Point(4, 21);
			this.tabPageItems.Name = "tabPageItems";
			this.tabPageItems.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageItems.Size = new System.Drawing.Size(922, 468);
			this.tabPageItems.TabIndex = 0;
			this.tabPageItems.Text = "操作一覧";
			this.tabPageItems.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(654, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(89, 12);
			this.label5.TabIndex = 4;
			this.label5.Text = "MouseMove時間";
			// 
			// tabPageWindows
			// 
			this.tabPageWindows.Controls.Add(this.splitContainer1);
			this.tabPageWindows.Location = new System.Drawing.Point(4, 21);
			this.tabPageWindows.Name = "tabPageWindows";
			this.tabPageWindows.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWindows.Size = new System.Drawing.Size(922, 468);
			this.tabPageWindows.TabIndex = 1;
			this.tabPageWindows.Text = "Window一覧";
			this.tabPageWindows.UseVisualStyleBackColor = true;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.buttonMatching);
			this.splitContainer1.Panel1.Controls.Add(this.checkedListBoxText);
			this.splitContainer1.Panel1.Controls.Add(this.checkedListBoxClass);
			this.splitContainer1.Panel1.Controls.Add(this.checkBoxTextEnable);
			this.splitContainer1.Panel1.Controls.Add(this.checkBoxClassEnable);
			this.splitContainer1.Panel1.Controls.Add(this.checkBoxRegex);
			this.splitContainer1.Panel1.Controls.Add(this.treeViewWindows);
			this.splitContainer1.Panel1.Controls.Add(this.textBoxSameNum);
			this.splitContainer1.Panel1.Controls.Add(this.label3);
			this.splitContainer1.Panel1.Controls.Add(this.textBoxClass);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel1.Controls.Add(this.textBoxText);
			this.splitContainer1.Panel1.Controls.Add(this.label4);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.listViewCaptureItems);
			this.splitContainer1.Size = new System.Drawing.Size(916, 462);
			this.splitContainer1.SplitterDistance = 485;
			this.splitContainer1.TabIndex = 10;
			// 
			// treeViewWindows
			// 
			this.treeViewWindows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewWindows.ContextMenuStrip = this.contextMenuStripWindowTree;
			this.treeViewWindows.HideSelection = false;
			this.treeViewWindows.Indent = 18;
			this.treeViewWindows.ItemHeight = 16;
			this.treeViewWindows.Location = new System.Drawing.Point(0, 29);
			this.treeViewWindows.Name = "treeViewWindows";
			this.treeViewWindows.Size = new System.Drawing.Size(483, 353);
			this.treeViewWindows.TabIndex = 1;
			this.treeViewWindows.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewWindows_AfterSelect);
			this.treeViewWindows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewWindows_KeyDown);
			// 
			// contextMenuStripWindowTree
			// 
			this.contextMenuStripWindowTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem選択したWindow配下の操作を全て削除});
			this.contextMenuStripWindowTree.Name = "contextMenuStripWindowTree";
			this.contextMenuStripWindowTree.Size = new System.Drawing.Size(263, 26);
			// 
			// ToolStripMenuItem選択したWindow配下の操作を全て削除
			// 
			this.ToolStripMenuItem選択したWindow配下の操作を全て削除.Name = "ToolStripMenuItem選択したWindow配下の操作を全て削除";
			this.ToolStripMenuItem選択したWindow配下の操作を全て削除.Size = new System.Drawing.Size(262, 22);
			this.ToolStripMenuItem選択したWindow配下の操作を全て削除.Text = "選択したWindow配下の操作を全て削除";
			this.ToolStripMenuItem選択したWindow配下の操作を全て削除.Click += new System.EventHandler(this.ToolStripMenuItem選択したWindow配下の操作を全て削除_Click);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 441);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 12);
			this.label3.TabIndex = 10;
			this.label3.Text = "SameNum";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 416);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "Text";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 391);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "Class";
			// 
			// listViewCaptureItems
			// 
			this.listViewCaptureItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewCaptureItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
			this.listViewCaptureItems.ContextMenuStrip = this.contextMenuStripWindowList;
			this.listViewCaptureItems.FullRowSelect = true;
			this.listViewCaptureItems.GridLines = true;
			this.listViewCaptureItems.HideSelection = false;
			this.listViewCaptureItems.Location = new System.Drawing.Point(0, 29);
			this.listViewCaptureItems.Name = "listViewCaptureItems";
			this.listViewCaptureItems.Size = new System.Drawing.Size(427, 433);
			this.listViewCaptureItems.TabIndex = 0;
			this.listViewCaptureItems.UseCompatibleStateImageBehavior = false;
			this.listViewCaptureItems.View = System.Windows.Forms.View.Details;
			this.listViewCaptureItems.SelectedIndexChanged += new System.EventHandler(this.listViewCaptureItems_SelectedIndexChanged);
			this.listViewCaptureItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewCaptureItems_KeyDown);
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "時間";
			this.columnHeader12.Width = 52;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "操作";
			this.columnHeader13.Width = 80;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "情報１";
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "情報２";
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "PointMode";
			this.columnHeader16.Width = 70;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "X";
			this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader17.Width = 40;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "Y";
			this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader18.Width = 40;
			// 
			// contextMenuStripWindowList
			// 
			this.contextMenuStripWindowList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem選択した行を削除WindowTab});
			this.contextMenuStripWindowList.Name = "contextMenuStripWindowList";
			this.contextMenuStripWindowList.Size = new System.Drawing.Size(158, 26);
			// 
			// ToolStripMenuItem選択した行を削除WindowTab
			// 
			this.ToolStripMenuItem選択した行を削除WindowTab.Name = "ToolStripMenuItem選択した行を削除WindowTab";
			this.ToolStripMenuItem選択した行を削除WindowTab.Size = new System.Drawing.Size(157, 22);
			this.ToolStripMenuItem選択した行を削除WindowTab.Text = "選択した行を削除";
			this.ToolStripMenuItem選択した行を削除WindowTab.Click += new System.EventHandler(this.ToolStripMenuItem選択した行を削除WindowTab_Click);
			// 
			// FormCapture
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(931, 516);
			this.Controls.Add(this.checkBoxRectDraw);
			this.Controls.Add(this.buttonPointModeForm);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonProcessForm);
			this.Controls.Add(this.buttonMakeSource);
			this.Controls.Add(this.buttonLoad);
			this.Controls.Add(this.buttonSave);
			this.Name = "FormCapture";
			this.Text = "記録内容";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormCapture_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormCapture_DragEnter);
			this.contextMenuStripItemList.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageItems.ResumeLayout(false);
			this.tabPageItems.PerformLayout();
			this.tabPageWindows.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuStripWindowTree.ResumeLayout(false);
			this.contextMenuStripWindowList.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// -1 means no item has been shown yet; checkBoxRectDraw_CheckedChanged tests for it.
		/// </summary>
		private IntPtr RectDrawEx_PrvHWND = new IntPtr(-1);
		/// <summary>
		/// InitializeComponent must run before DispData, which reads tabControl and fills the list
		/// views.
		/// </summary>
		public FormCapture(FormMain fMain, CaptureData cData) {
			InitializeComponent();
			Data = cData;
			Main = fMain;
			DispData();
			// The marker is shown with this form as owner, then sized to 6x6 and hidden until an
			// item with a point is selected.
			PointForm = new Form();
			PointForm.FormBorderStyle = FormBorderStyle.None;
			PointForm.BackColor = Color.Red;
			PointForm.ShowInTaskbar = false;
			PointForm.Show(this);
			PointForm.Width = 6;
			PointForm.Height = 6;
			PointForm.Visible = false;
			// "None" is skipped because it is the zero value and cannot be a checkable flag. The
			// remaining names are parsed back by name.
			foreach (string regexOpt in Enum.GetNames(typeof(RegexOptions))) {
				if (regexOpt != "None") {
					checkedListBoxClass.Items.Add(regexOpt);
					checkedListBoxText.Items.Add(regexOpt);
				}
			}
		}

		/// <summary>
		/// Outlines the window of cdItem and, when bDispPoint is true and the item carries a point,
		/// shows the red marker on it. While drawing is switched off it only records the handle.
		/// </summary>
		public void RectDrawEx(CaptureDataItem cdItem, bool bDispPoint) {
			if (checkBoxRectDraw.Checked) {
				// The handle may belong to a window that has since closed, hence the existence
				// check before drawing.
				Window wTmp = Window.GetWindow(cdItem.HWND);
				if (wTmp.IsExists()) {
					// The rectangle is redrawn only when the target window changes.
					if (cdItem.HWND != RectDrawEx_PrvHWND) {
						Window.RectDraw(wTmp);
						RectDrawEx_PrvHWND = cdItem.HWND;
					}
					// Only an item with a point has one to show; the marker's bounds are set below.
					PointForm.Visible = bDispPoint && cdItem is CaptureDataItemPointMode;
				}
				else {
					Window.RectDraw(null);
					PointForm.Visible = false;
					// The handle is remembered even when the window is gone, so the check box can
					// try to redraw it later.
					RectDrawEx_PrvHWND = cdItem.HWND;
				}
				// The marker bounds are updated even when it stays hidden. For example, RectForm
				// at left 100 and top 50 with DX 20 and DY 10 gives bounds (117, 57, 6, 6).
				if (cdItem is CaptureDataItemPointMode) {
					CaptureDataItemPointMode cdItemPM = cdItem as CaptureDataItemPointMode;
					// The 6x6 red marker is centred on the point by offsetting 3 pixels from the
					// window's RectForm corner.
					PointForm.Bounds = new Rectangle(Window.RectForm.Left + cdItemPM.DX - 3, Window.RectForm.Top + cdItemPM.DY - 3, 6, 6);
					PointForm.TopMost = true;
				}
			}
			else {
				// The handle is recorded while drawing is off, so turning drawing on shows the
				// current item's window.
				RectDrawEx_PrvHWND = cdItem.HWND;
			}
		}

		/// <summary>
		/// Only the visible tab is filled and the other tab's controls are emptied;
		/// tabControl_SelectedIndexChanged calls this again when the user switches.
		/// </summary>
		public void DispData() {
			if (tabControl.SelectedTab == tabPageItems) {
				treeViewWindows.Nodes.Clear();
				listViewCaptureItems.Items.Clear();
				DispItemTab();
			}
			else {
				listViewData.Items.Clear();
				DispWindowTab();
			}
		}

		/// <summary>
		/// Rebuilds every row from Data.Items in order, with the item kept in Tag. Process name of
		/// the root window, Class, Text and SameNum columns are appended after the formatter's own
		/// columns.
		/// </summary>
		public void DispItemTab() {
			listViewData.BeginUpdate();
			ListViewItem lviSelected = null;
			listViewData.Items.Clear();
			uint TimeOld = 0;
			foreach (CaptureDataItem ci in Data.Items) {
				ListViewItem lvItem = CaptureDataItemFormatter.GetListViewItem(ci);
				// TimeOld 0 marks the first row. For example, times 1000, 1250 and 1300 show
				// Start, 0250 and 0050.
				if (TimeOld == 0) {
					lvItem.Text = "Start";
					TimeOld = ci.Time;
				}
				else {
					// Time is in milliseconds. The gap from the previous item is shown zero-padded
					// to four digits; a first item whose time is 0 keeps the "Start" label.
					lvItem.Text = ((int)(ci.Time - TimeOld)).ToString().PadLeft(4, '0');
					TimeOld = ci.Time;
				}
				// Each item's HWND, and that window's Root, are looked up in HWNDtoWindowInfo, so
				// both need entries there.
				WindowInfo wi = Data.HWNDtoWindowInfo[ci.HWND];
				lvItem.SubItems.Add(Data.HWNDtoWindowInfo[wi.Root].ProcName);
				lvItem.SubItems.Add(wi.Class);
				lvItem.SubItems.Add(wi.Text);
				lvItem.SubItems.Add(wi.SameNum.ToString());
				lvItem.Tag = ci;
				// SameNum -2 is highlighted so those rows stand out.
				if (wi.SameNum == -2) {
					lvItem.BackColor = Color.Red;
				}
				listViewData.Items.Add(lvItem);
				if (ci == SelectedCDItem) {
					lviSelected = lvItem;
				}
			}
			// The selection is restored only when the previously selected item is still in
			// Data.Items.
			if (lviSelected != null) {
				// The view is scrolled to the last row first so that EnsureVisible then brings the
				// selected row into view from below.
				listViewData.TopItem = listViewData.Items[listViewData.Items.Count - 1];
				lviSelected.Selected = true;
				lviSelected.EnsureVisible();
			}
			listViewData.Focus();
			listViewData.EndUpdate();
		}

		/// <summary>
		/// Row index is used to index Data.Items, so this relies on the list rows matching
		/// Data.Items one to one. That holds after the deletions and time edits that call it, since
		/// these change both together or change no rows.
		/// </summary>
		public void DispItemTab_Time() {
			// Listの時間欄だけ更新する
			listViewData.BeginUpdate();
			uint TimeOld = 0;
			foreach (ListViewItem lvItem in listViewData.Items) {
				uint TimeNew = Data.Items[lvItem.Index].Time;
				if (TimeOld == 0) {
					lvItem.Text = "Start";
					TimeOld = TimeNew;
				}
				else {
					lvItem.Text = ((int)(TimeNew - TimeOld)).ToString().PadLeft(4, '0');
					TimeOld = TimeNew;
				}
			}
			listViewData.EndUpdate();
		}

		/// <summary>
		/// Rebuilds the window tree from Data.Windows: process nodes at the top level, windows
		/// nested by their Parent handle below.
		/// </summary>
		public void DispWindowTab() {
			treeViewWindows.BeginUpdate();
			TreeNode tnSelected = null;
			// Unrelated window entries are dropped before the tree is built.
			Data.RemoveNoRelationWindowInfo();
			// A working copy, so entries can be removed as they are placed without changing
			// Data.Windows.
			List<WindowInfo> listWi = new List<WindowInfo>();
			foreach (WindowInfo wi in Data.Windows) {
				listWi.Add(wi);
			}
			treeViewWindows.Nodes.Clear();
			listViewCaptureItems.Items.Clear();
			DicHWNDtoTreeNode = new Dictionary<IntPtr, TreeNode>();
			// Windows are placed in passes. A window with a ProcName goes under its process node.
			// Any other window is placed only once its Parent already has a node. Passes repeat
			// until every window is placed, or until a pass places nothing.
			while (true) {
				int listWi_CountTmp = listWi.Count;
				for (int i = 0; i < listWi.Count; i++) {
					WindowInfo wi = listWi[i];
					// Node label, for example "Edit : abc(0)" for Class Edit, Text abc and SameNum
					// 0.
					string sTmp = wi.Class + " : " + wi.Text + "(" + wi.SameNum + ")";
					if (wi.ProcName != null) {
						// The process ID is padded to five digits, and the label doubles as the
						// node key, so one node is reused per process. For example, ID 42 with
						// "notepad" gives "00042 - notepad".
						string pName = wi.ProcID.ToString().PadLeft(5, '0') + " - " + wi.ProcName;
						TreeNode tn;
						if (treeViewWindows.Nodes.ContainsKey(pName)) {
							tn = treeViewWindows.Nodes[pName];
						}
						else {
							tn = treeViewWindows.Nodes.Add(pName);
							// Nodes.Add(string) sets only the text, so Name is set too, letting
							// ContainsKey find the process node for the next window.
							tn.Name = pName;
						}
						TreeNode tnAdd = tn.Nodes.Add(sTmp);
						tnAdd.Tag = new TreeNodeTagData(Data, wi);
						DicHWNDtoTreeNode.Add(wi.HWND, tnAdd);
						// i is stepped back because the current entry was removed from listWi and
						// the next one has shifted into its place.
						listWi.Remove(wi);
						i--;
						if (wi == SelectedWInfo) {
							tnSelected = tnAdd;
						}
					}
					else {
						// No i-- in this branch, so the entry that moves into slot i is not seen
						// until the next pass, which the outer loop provides.
						if (DicHWNDtoTreeNode.ContainsKey(wi.Parent)) {
							TreeNode tnAdd = DicHWNDtoTreeNode[wi.Parent].Nodes.Add(sTmp);
							tnAdd.Tag = new TreeNodeTagData(Data, wi);
							DicHWNDtoTreeNode.Add(wi.HWND, tnAdd);
							listWi.Remove(wi);
							if (wi == SelectedWInfo) {
								tnSelected = tnAdd;
							}
						}
					}
				}
				if (listWi.Count == 0)
					break;
				// When a pass removes nothing, the remaining windows have no reachable parent, so
				// looping further could not finish.
				if (listWi_CountTmp == listWi.Count) {
					// 何一つリストから消えなかったらはてな
					MessageBox.Show("FormCaptureWindow-エラー：データが変な気がします。。");
					break;
				}
			}
			// Expanded before selecting so the selected node can be scrolled into view.
			treeViewWindows.ExpandAll();
			if (tnSelected != null) {
				treeViewWindows.SelectedNode = tnSelected;
				listViewCaptureItems.Focus();
				tnSelected.EnsureVisible();
			}
			treeViewWindows.EndUpdate();
		}

		/// <summary>
		/// Removes the items of the selected rows from Data.Items, then the rows themselves. Window
		/// info is left in place, and callers refresh the time column where needed.
		/// </summary>
		private void RemoveListViewSelectedItems(ListView lvTarget) {
			if (lvTarget.SelectedItems != null) {
				// Rows are gathered first and removed afterwards, because removing them while
				// walking SelectedItems would change that collection.
				List<ListViewItem> liDel = new List<ListViewItem>();
				foreach (ListViewItem lvItem in lvTarget.SelectedItems) {
					CaptureDataItem cd = (CaptureDataItem)lvItem.Tag;
					Data.Items.Remove(cd);
					liDel.Add(lvItem);
					// The selected node's snapshot is kept in step so that it does not list
					// deleted items.
					if (SelectedTreeNode != null && SelectedTreeNode.CDItems.Contains(cd)) {
						SelectedTreeNode.CDItems.Remove(cd);
					}
				}
				lvTarget.BeginUpdate();
				foreach (ListViewItem lvItem in liDel) {
					lvItem.Remove();
				}
				lvTarget.EndUpdate();
			}
		}

		/// <summary>
		/// Deletes the selected node, its descendants, their window info and their recorded items.
		/// The list view on the right is not cleared here.
		/// </summary>
		private void RemoveTreeViewSelectedNodes(TreeView tvTarget) {
			if (tvTarget.SelectedNode != null) {
				// Data is removed before the node itself, because the tags of the node and its
				// children are still needed to find what to delete.
				RemoveTreeViewSelectedNodes_Sub(tvTarget.SelectedNode);
				tvTarget.SelectedNode.Remove();
			}
		}
		/// <summary>
		/// Removes each window's info and its recorded items, then does the same for every child
		/// node recursively.
		/// </summary>
		private void RemoveTreeViewSelectedNodes_Sub(TreeNode tn) {
			if (tn.Tag != null) {
				TreeNodeTagData tn_tag = (TreeNodeTagData)tn.Tag;
				if (tn_tag != null) {
					// The window is removed both from the handle map and from the window list, so
					// DispItemTab must not be reached with items still pointing at it.
					Data.HWNDtoWindowInfo.Remove(tn_tag.WInfo.HWND);
					Data.Windows.Remove(tn_tag.WInfo);
					// Only the items in the node's snapshot are removed; that snapshot was taken
					// when the tree was last built.
					foreach (CaptureDataItem cd in tn_tag.CDItems) {
						Data.Items.Remove(cd);
					}
				}
			}
			if (tn.Nodes != null) {
				foreach (TreeNode tn2 in tn.Nodes) {
					RemoveTreeViewSelectedNodes_Sub(tn2);
				}
			}
		}

		/// <summary>
		/// Holds a window's info and a snapshot of the items recorded on its handle, taken when the
		/// node is built.
		/// </summary>
		class TreeNodeTagData {
			/// <summary>
			/// The window info edited by SetInfo and read by Matching.
			/// </summary>
			public WindowInfo WInfo;
			/// <summary>
			/// Items whose HWND equals the window's handle, kept in Data.Items order.
			/// </summary>
			public List<CaptureDataItem> CDItems;
			public TreeNodeTagData(CaptureData cData, WindowInfo wInfo) {
				WInfo = wInfo;
				CDItems = new List<CaptureDataItem>();
				foreach (CaptureDataItem cdItem in cData.Items) {
					if (cdItem.HWND == WInfo.HWND) {
						CDItems.Add(cdItem);
					}
				}
			}
		}

		/// <summary>
		/// Replacement for each two-character match of the pattern in SetInfo: \n gives LF, \r
		/// gives CR, and the only other possible match, a doubled backslash, gives one backslash.
		/// For example, the typed text a\\n becomes a, backslash, n.
		/// </summary>
		private static string Unescape(Match m) {
			return (m.Value == @"\n") ? "\n" : (m.Value == @"\r") ? "\r" : @"\";
		}

		/// <summary>
		/// Copies the editing controls back into the selected node's window info and relabels the
		/// node. Process nodes have no tag and are skipped.
		/// </summary>
		private void SetInfo() {
			TreeNode tn = treeViewWindows.SelectedNode;
			if (tn != null && tn.Tag != null) {
				try {
					TreeNodeTagData tn_tag = (TreeNodeTagData)tn.Tag;
					// The parse and the range check run before any field is assigned, so bad
					// SameNum input shows a message and leaves the window info unchanged.
					int intTmp = int.Parse(textBoxSameNum.Text);
					// SameNum -1 means the window is the only match; 0 or more picks the match at
					// that position, with 0 being the first.
					if (intTmp < -1)
						throw new Exception("SameNumは-1以上を指定して下さい。\n\n-1      : 同じ条件のWindowは存在しない\n 0以上 : 同じ条件のWindowの中で何番目か(0が1番目)");
					tn_tag.WInfo.SameNum = intTmp;
					// This undoes the escaping done when the node was selected, turning \n and \r
					// back into line breaks in one pass, so an escaped backslash before n stays a
					// backslash. A disabled field stores null, which matches any string.
					tn_tag.WInfo.Class = checkBoxClassEnable.Checked ? Regex.Replace(textBoxClass.Text, @"\\[\\rn]", new MatchEvaluator(Unescape)) : null;
					tn_tag.WInfo.Text = checkBoxTextEnable.Checked ? Regex.Replace(textBoxText.Text, @"\\[\\rn]", new MatchEvaluator(Unescape)) : null;
					// (RegexOptions)(-1) marks plain exact comparison with no regex.
					// RegexOptions.None still means a regex with no options.
					tn_tag.WInfo.RegOptClass = checkBoxRegex.Checked ? CheckedListBoxRegexGet(checkedListBoxClass) : (RegexOptions)(-1);
					tn_tag.WInfo.RegOptText = checkBoxRegex.Checked ? CheckedListBoxRegexGet(checkedListBoxText) : (RegexOptions)(-1);
					tn.Text = tn_tag.WInfo.Class + " : " + tn_tag.WInfo.Text + "(" + tn_tag.WInfo.SameNum + ")";
				}
				catch (Exception ex) {
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Rebuilds the tree, then for each process node looks up running processes by name and
		/// tests every window node against them, colouring each node by the result.
		/// </summary>
		private void Matching() {
			DispWindowTab();
			// With nothing selected after the rebuild, the view is scrolled to the first process
			// node.
			if (treeViewWindows.SelectedNode == null && treeViewWindows.Nodes != null && treeViewWindows.Nodes.Count > 0) {
				treeViewWindows.Nodes[0].EnsureVisible();
			}

			foreach (TreeNode tn in treeViewWindows.Nodes) {
				// Process nodes carry no tag, so the process name is read from the first window
				// under them.
				TreeNodeTagData tn_tag = (TreeNodeTagData)tn.Nodes[0].Tag;
				Process[] procs = Process.GetProcessesByName(tn_tag.WInfo.ProcName);
				int flagProc;
				// One running process is shown in blue and checked. None is shown in red and all
				// its windows turn gray. Several are shown in violet and only the first process is
				// checked.
				if (procs.Length == 1) {
					tn.ForeColor = Color.Blue;
					flagProc = 0;
				}
				else if (procs.Length == 0) {
					tn.ForeColor = Color.Red;
					flagProc = -1;
				}
				else {
					tn.ForeColor = Color.Violet;
					flagProc = 0;
				}
				if (flagProc >= 0) {
					foreach (TreeNode tn_WinInfo in tn.Nodes) {
						
						// With several matching processes, all windows are checked against the
						// first one only.
						Matching_WindowMatching(tn_WinInfo, procs[flagProc], null);
					}
				}
				else {
					foreach (TreeNode tn_WinInfo in tn.Nodes) {
						Matching_SetGray(tn_WinInfo);
					}
				}
			}
		}
		/// <summary>
		/// Searches for the node's window, among the process's top-level windows when wParent is
		/// null or among wParent's children otherwise, then recurses into child nodes. Red means
		/// not found, violet means a NotChildWindowException, blue means found.
		/// </summary>
		private void Matching_WindowMatching(TreeNode tnWindow, Process pProc, Window wParent) {
			// wParentがnullの場合は、pProc.Idをプロセスに持つWindowを対象
			Window wFound = null;
			WindowInfo wInfo = ((TreeNodeTagData)tnWindow.Tag).WInfo;
			// The flag starts as a miss. A NotChildWindowException turns it into a window miss,
			// and any found handle turns it into a hit.
			int nFlag = -1;		// -1:はずれ、0:あたり、1:windowはずれ
			try {
				if (wParent == null) {
					// (RegexOptions)(-1) selects the overloads that compare plain strings; SameNum
					// -1 selects the overloads without an index.
					if (wInfo.RegOptClass == (RegexOptions)(-1)) {
						if (wInfo.SameNum == -1) {
							wFound = Window.GetTopChild(pProc.Id, wInfo.Class, wInfo.Text);
						}
						else {
							wFound = Window.GetTopChild(pProc.Id, wInfo.Class, wInfo.Text, wInfo.SameNum);
						}
					}
					else {
						// A null Class or Text stays a null Regex. With RegexOptions.None the
						// Regex is built without the options argument.
						Regex rClass = wInfo.Class == null ? null : wInfo.RegOptClass == RegexOptions.None ? new Regex(wInfo.Class) : new Regex(wInfo.Class, wInfo.RegOptClass);
						Regex rText = wInfo.Text == null ? null : wInfo.RegOptText == RegexOptions.None ? new Regex(wInfo.Text) : new Regex(wInfo.Text, wInfo.RegOptText);
						if (wInfo.SameNum == -1) {
							wFound = Window.GetTopChild(pProc.Id, rClass, rText);
						}
						else {
							wFound = Window.GetTopChild(pProc.Id, rClass, rText, wInfo.SameNum);
						}
					}
				}
				else {
					if (wInfo.RegOptClass == (RegexOptions)(-1)) {
						if (wInfo.SameNum == -1) {
							wFound = wParent.GetChild(wInfo.Class, wInfo.Text);
						}
						else {
							wFound = wParent.GetChild(wInfo.Class, wInfo.Text, wInfo.SameNum);
						}
					}
					else {
						Regex rClass = wInfo.Class == null ? null : wInfo.RegOptClass == RegexOptions.None ? new Regex(wInfo.Class) : new Regex(wInfo.Class, wInfo.RegOptClass);
						Regex rText = wInfo.Text == null ? null : wInfo.RegOptText == RegexOptions.None ? new Regex(wInfo.Text) : new Regex(wInfo.Text, wInfo.RegOptText);
						if (wInfo.SameNum == -1) {
							wFound = wParent.GetChild(rClass, rText);
						}
						else {
							wFound = wParent.GetChild(rClass, rText, wInfo.SameNum);
						}
					}
				}
			}
			catch (WindowException wex) {
				if (wex.Type == WindowExceptionType.NotChildWindowException) {
					nFlag = 1;
				}
				else {
					// Other window errors are reported and leave the flag at -1, so the node turns
					// red.
					MessageBox.Show(wex.Type + " : " + wex.Message);
				}
			}
			catch (Exception ex) {
				// Any other failure, for example an invalid pattern in the Regex constructor, is
				// reported the same way.
				MessageBox.Show(ex.Message);
			}
			// A found handle counts as a hit regardless of the flag.
			if (wFound != null)
				nFlag = 0;
			if (nFlag == 0) {
				tnWindow.ForeColor = Color.Blue;
				foreach (TreeNode tn in tnWindow.Nodes) {
					// Children are searched only under the window actually found for this node.
					Matching_WindowMatching(tn, pProc, wFound);
				}
			}
			else {
				if (nFlag == -1) {
					tnWindow.ForeColor = Color.Red;
				}
				else {
					tnWindow.ForeColor = Color.Violet;
				}
				// When this node does not match, its subtree cannot be checked, so all of it turns
				// gray.
				foreach (TreeNode tn in tnWindow.Nodes) {
					Matching_SetGray(tn);
				}
			}
		}
		/// <summary>
		/// Marks a node and its whole subtree gray, meaning it was not checked.
		/// </summary>
		private void Matching_SetGray(TreeNode tnWindow) {
			tnWindow.ForeColor = Color.Gray;
			foreach (TreeNode tn in tnWindow.Nodes) {
				Matching_SetGray(tn);
			}
		}

		/// <summary>
		/// Checks each option named in the list whose bit is set in rOpt. For example, IgnoreCase |
		/// Multiline checks exactly those two, and None unchecks all.
		/// </summary>
		private void CheckedListBoxRegexSet(CheckedListBox clBox, RegexOptions rOpt) {
			for (int i = 0; i < clBox.Items.Count; i++) {
				// Items hold RegexOptions names, so each is parsed back. A box is checked when its
				// bit is set in rOpt.
				RegexOptions rOptTmp = (RegexOptions)Enum.Parse(typeof(RegexOptions), (string)clBox.Items[i]);
				if ((rOpt & rOptTmp) == RegexOptions.None)
					clBox.SetItemChecked(i, false);
				else
					clBox.SetItemChecked(i, true);
			}
		}
		/// <summary>
		/// ORs together the checked option names. With none checked the result is
		/// RegexOptions.None, which SetInfo stores as a regex without options rather than as -1.
		/// </summary>
		private RegexOptions CheckedListBoxRegexGet(CheckedListBox clBox) {
			RegexOptions rOpt = RegexOptions.None;
			foreach (string sTmp in clBox.CheckedItems) {
				rOpt |= (RegexOptions)Enum.Parse(typeof(RegexOptions), sTmp);
			}
			return rOpt;
		}

		private void FormCapture_DragDrop(object sender, DragEventArgs e) {
			//ファイルがドロップされた時の処理
			//ファイル名の配列を取得
			string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
			// Only a single dropped file is accepted.
			if (filenames.Length == 1) {
				try {
					// A loaded file replaces Data entirely and the current tab is redrawn from it.
					Data = CaptureDataWriter.Load(filenames[0]);
					DispData();
				}
				catch (Exception ex) {
					MessageBox.Show(ex.Message);
				}
			}
			else {
				MessageBox.Show("ファイルを一つドロップして下さい。");
			}
		}

		private void FormCapture_DragEnter(object sender, DragEventArgs e) {
			//ドラッグされているデータがファイルの場合のみコピーを許可する
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			}
			else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// The merging rules live in CaptureData.Optimize; the form only redraws afterwards.
		/// </summary>
		private void buttonOptimize_Click(object sender, EventArgs e) {
			Data.Optimize();
			DispData();
		}

		private void buttonRemoveMouseMove_Click(object sender, EventArgs e) {
			for (int i = 0; i < Data.Items.Count; i++) {
				CaptureDataItem cdItem = Data.Items[i];
				// The exact type is compared, so only CaptureMouseMove items are removed, not
				// types derived from it.
				if (cdItem.GetType() == typeof(CaptureMouseMove)) {
					Data.Items.Remove(cdItem);
					// Stepping back makes the item that moved into slot i get checked too.
					i--;
				}
			}
			DispData();
		}
		/// <summary>
		/// Folds each run of consecutive MouseMove items into its last move. For example, moves at
		/// 1000 and 1200 with MovingTime 0, then a click at 1500: the later move gets MovingTime
		/// 200, everything from the first move on drops by 200, and what remains is a move at 1000
		/// and the click at 1300.
		/// </summary>
		private void buttonRemoveMouseMove2_Click(object sender, EventArgs e) {
			for (int i = 0; i < Data.Items.Count; i++) {
				CaptureDataItem cdItem = Data.Items[i];
				// A MouseMove followed by another kind of item is left as it is.
				if (cdItem.GetType() == typeof(CaptureMouseMove)) {
					if (i < Data.Items.Count - 1) {
						CaptureDataItem cdItemNext = Data.Items[i+1];
						if (cdItemNext.GetType() == typeof(CaptureMouseMove)) {
							CaptureMouseMove cmmItem = (CaptureMouseMove)cdItem;
							CaptureMouseMove cmmItemNext = (CaptureMouseMove)cdItemNext;
							// 移動時間は、cmmItemの時間[and 移動時間] ＋ cmmItemからcmmItemNextまでの時間
							cmmItemNext.MovingTime += cmmItem.MovingTime + (int)(cmmItemNext.Time - cmmItem.Time);
							// cmmItemからcmmItemNextまでの時間
							uint TimeSpan = cmmItemNext.Time - cmmItem.Time;
							// Every item from the earlier move onward is pulled back by the gap.
							// The surviving move then starts at the earlier move's time, and all
							// later gaps stay the same.
							for (int j = i; j < Data.Items.Count; j++) {
								// cmmItemの時間＜TimeSpanの場合uintがオーバーラップして大変な数値に行きます。。気をつけて。
								Data.Items[j].Time -= TimeSpan;
							}
							// The earlier move is removed only after the shift, and i is stepped
							// back so the merged move is compared with the item after it.
							Data.Items.Remove(cmmItem);
							// The merged move now sits at index i, so stepping back compares it
							// with the next item again.
							i--;
						}
					}
					else {
						// A MouseMove that is the last item has no next move to fold into, so it
						// is dropped.
						Data.Items.Remove(cdItem);
						i--;
					}
				}
			}
			DispData();
		}

		/// <summary>
		/// Asks before overwriting the main form's script with generated source, then offers to
		/// compile by calling the main form's compile handler directly with null arguments.
		/// </summary>
		private void buttonMakeSource_Click(object sender, EventArgs e) {
			DialogResult dr = MessageBox.Show("ソースコードを生成します。\n現在のソースは消去されます。よろしいですか？",
						   "確認",
						   MessageBoxButtons.OKCancel);
			if (dr == DialogResult.OK) {
				Main.richTextBoxScript.Text = Data.MakeSource();
				Main.richTextBoxScript.Focus();
				dr = MessageBox.Show("コンパイルしますか？",
						   "確認",
						   MessageBoxButtons.OKCancel);
				if (dr == DialogResult.OK) {
					Main.buttonCompile_Click(null, null);
				}
			}
		}
		/// <summary>
		/// Opened modally with this form passed in.
		/// </summary>
		private void buttonProcessForm_Click(object sender, EventArgs e) {
			new FormCaptureProcess(this).ShowDialog();
		}
		private void buttonPointModeForm_Click(object sender, EventArgs e) {
			new FormCapturePointMode(this).ShowDialog();
		}
		/// <summary>
		/// Save errors are shown in a message box and not raised further.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e) {
			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
				try {
					CaptureDataWriter.Save(saveFileDialog.FileName, Data);
				}
				catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}
		/// <summary>
		/// On success the loaded capture replaces Data and the active tab is redrawn; on failure
		/// Data is kept.
		/// </summary>
		private void buttonLoad_Click(object sender, EventArgs e) {
			if (openFileDialog.ShowDialog() == DialogResult.OK) {
				try {
					Data = CaptureDataWriter.Load(openFileDialog.FileName);
					DispData();
				}
				catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		private void buttonMatching_Click(object sender, EventArgs e) {
			Matching();
		}

		/// <summary>
		/// Turning drawing back on redraws the last recorded window if it still exists; turning it
		/// off clears the outline and hides the marker.
		/// </summary>
		private void checkBoxRectDraw_CheckedChanged(object sender, EventArgs e) {
			if (checkBoxRectDraw.Checked) {
				// -1 is the initial value and means no item has been shown yet.
				if (RectDrawEx_PrvHWND.ToInt32() != -1) {
					Window wTmp = Window.GetWindow(RectDrawEx_PrvHWND);
					if (wTmp.IsExists()) {
						Window.RectDraw(wTmp);
					}
				}
			}
			else {
				Window.RectDraw(null);
				PointForm.Visible = false;
			}
		}

		/// <summary>
		/// Each option list is usable only when both the regex box and its own field's box are
		/// checked. The new state is then written through SetInfo.
		/// </summary>
		private void checkBoxRegex_CheckedChanged(object sender, EventArgs e) {
			checkedListBoxClass.Enabled= checkBoxRegex.Checked && checkBoxClassEnable.Checked;
			checkedListBoxText.Enabled = checkBoxRegex.Checked && checkBoxTextEnable.Checked;
			SetInfo();
		}
		private void checkBoxClassEnable_CheckedChanged(object sender, EventArgs e) {
			textBoxClass.Enabled = checkBoxClassEnable.Checked;
			checkedListBoxClass.Enabled = checkBoxClassEnable.Checked && checkBoxRegex.Checked;
			SetInfo();
		}
		private void checkBoxTextEnable_CheckedChanged(object sender, EventArgs e) {
			textBoxText.Enabled = checkBoxTextEnable.Checked;
			checkedListBoxText.Enabled = checkBoxTextEnable.Checked && checkBoxRegex.Checked;
			SetInfo();
		}
		/// <summary>
		/// Raised on MouseEnter, not on focus.
		/// </summary>
		private void checkedListBoxClass_Enter(object sender, EventArgs e) {
			PrvRegexBoundsClass = checkedListBoxClass.Bounds;
			// On hover the list grows 140 px upward so all options show. The old bounds are kept
			// so they can be restored on leave.
			checkedListBoxClass.Bounds = new Rectangle(PrvRegexBoundsClass.X, PrvRegexBoundsClass.Y - 140, PrvRegexBoundsClass.Width, PrvRegexBoundsClass.Height + 140);
		}
		/// <summary>
		/// Raised on MouseLeave; options ticked while the list was enlarged are written back here.
		/// </summary>
		private void checkedListBoxClass_Leave(object sender, EventArgs e) {
			checkedListBoxClass.Bounds = PrvRegexBoundsClass;
			SetInfo();
		}
		private void checkedListBoxText_Enter(object sender, EventArgs e) {
			PrvRegexBoundsText = checkedListBoxText.Bounds;
			checkedListBoxText.Bounds = new Rectangle(PrvRegexBoundsText.X, PrvRegexBoundsText.Y - 140, PrvRegexBoundsText.Width, PrvRegexBoundsText.Height + 140);
		}
		private void checkedListBoxText_Leave(object sender, EventArgs e) {
			checkedListBoxText.Bounds = PrvRegexBoundsText;
			SetInfo();
		}

		/// <summary>
		/// On Enter, sets the gap before each selected row to the typed value by shifting that row
		/// and every later item. A later selected row's gap is unaffected by earlier shifts,
		/// because both of its ends move by the same amount.
		/// </summary>
		private void textBoxTimeSpan_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				if (listViewData.SelectedItems != null) {
					try {
						// A non-numeric or negative entry makes the parse throw, and nothing is
						// changed.
						uint timeTmp = uint.Parse(textBoxTimeSpan.Text);
						foreach (ListViewItem lv in listViewData.SelectedItems) {
							try {
								// The first row has no previous item and keeps its time.
								if (lv.Index > 0) {
									// Time is unsigned, so timeTmp - span wraps when the new gap
									// is shorter. Adding the wrapped value wraps back, which still
									// gives the intended shift. For example, span 500 and timeTmp
									// 200 lower every following time by 300.
									uint span = ((CaptureDataItem)lv.Tag).Time - ((CaptureDataItem)listViewData.Items[lv.Index - 1].Tag).Time;
									// The shift goes to this row and every later item, so only
									// this gap changes and all later gaps are kept.
									for (int i = lv.Index; i < Data.Items.Count; i++) {
										Data.Items[i].Time += timeTmp - span;
									}
								}
							}
							catch (Exception ex) {
								MessageBox.Show(ex.Message);
							}
						}
					}
					catch (Exception ex) {
						MessageBox.Show(ex.Message);
					}
					// Only the time column depends on the shifted times, so just that column is
					// redrawn.
					DispItemTab_Time();
				}
			}
		}
		private void textBoxClass_Leave(object sender, EventArgs e) {
			SetInfo();
		}
		private void textBoxText_Leave(object sender, EventArgs e) {
			SetInfo();
		}
		private void textBoxSameNum_Leave(object sender, EventArgs e) {
			SetInfo();
		}

		/// <summary>
		/// On Enter, sets the moving time of every selected MouseMove row and updates its shown
		/// value in place.
		/// </summary>
		private void textBoxMouseMoveTime_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				if (listViewData.SelectedItems != null) {
					listViewData.BeginUpdate();
					try {
						int mmTimeTmp = int.Parse(textBoxMouseMoveTime.Text);
						foreach (ListViewItem lv in listViewData.SelectedItems) {
							// Unlike the removal buttons, this type test also accepts types
							// derived from CaptureMouseMove.
							if (lv.Tag is CaptureMouseMove) {
								CaptureMouseMove cmm = lv.Tag as CaptureMouseMove;
								cmm.MovingTime = mmTimeTmp;
								// SubItems[2] is the first info column, which shows the moving
								// time for MouseMove rows.
								lv.SubItems[2].Text = mmTimeTmp.ToString();
							}
						}
					}
					catch (Exception ex) {
						MessageBox.Show(ex.Message);
					}
					listViewData.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Acts only on a single selection: outlines the item's window and fills the time and
		/// moving-time boxes. For example, an item at 1250 after one at 1000 shows 250.
		/// </summary>
		private void listViewData_SelectedIndexChanged(object sender, EventArgs e) {
			if (listViewData.FocusedItem != null && listViewData.SelectedItems != null && listViewData.SelectedItems.Count == 1) {
				ListViewItem lv = listViewData.FocusedItem;
				CaptureDataItem cdItem = lv.Tag as CaptureDataItem;
				RectDrawEx(cdItem, true);
				SelectedCDItem = cdItem;
				// Remembered so DispWindowTab can select this window's node.
				SelectedWInfo = Data.HWNDtoWindowInfo[cdItem.HWND];
				listViewData.Focus();
				// For the first row the time and moving-time boxes are left unchanged.
				if (lv.Index > 0) {
					textBoxTimeSpan.Text = (cdItem.Time - ((CaptureDataItem)listViewData.Items[lv.Index - 1].Tag).Time).ToString();
					if (cdItem is CaptureMouseMove) {
						textBoxMouseMoveTime.Text = ((CaptureMouseMove)cdItem).MovingTime.ToString();
					}
					else {
						textBoxMouseMoveTime.Text = "-";
					}
				}
			}
		}
		/// <summary>
		/// The list rows are removed directly, so only the time column needs redrawing.
		/// </summary>
		private void listViewData_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				RemoveListViewSelectedItems(listViewData);
				DispItemTab_Time();
			}
		}
		/// <summary>
		/// With no row or several rows selected, the marker is hidden instead.
		/// </summary>
		private void listViewCaptureItems_SelectedIndexChanged(object sender, EventArgs e) {
			System.Windows.Forms.ListView.SelectedListViewItemCollection slvi = listViewCaptureItems.SelectedItems;
			if (slvi != null) {
				if (slvi.Count == 1) {
					CaptureDataItem cdItem = (CaptureDataItem)slvi[0].Tag;
					RectDrawEx(cdItem, true);
					SelectedCDItem = cdItem;
					listViewCaptureItems.Focus();
				}
				else {
					PointForm.Visible = false;
				}
			}
		}
		/// <summary>
		/// The tree node's snapshot is updated by RemoveListViewSelectedItems; the tree itself is
		/// not rebuilt.
		/// </summary>
		private void listViewCaptureItems_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				RemoveListViewSelectedItems(listViewCaptureItems);
			}
		}

		/// <summary>
		/// Loads the selected window's settings into the editing controls and lists its recorded
		/// items on the right. Process nodes have no tag, so for them the list is only cleared.
		/// </summary>
		private void treeViewWindows_AfterSelect(object sender, TreeViewEventArgs e) {
			TreeNode tn = treeViewWindows.SelectedNode;
			if (tn != null) {
				// The handlers are detached while the controls are filled from the selected node.
				// Otherwise each Checked change would run SetInfo and write half-loaded values
				// into the window info.
				checkBoxClassEnable.CheckedChanged -= new EventHandler(checkBoxClassEnable_CheckedChanged);
				checkBoxTextEnable.CheckedChanged -= new EventHandler(checkBoxTextEnable_CheckedChanged);
				checkBoxRegex.CheckedChanged -= new EventHandler(checkBoxRegex_CheckedChanged);
				ListViewItem lvSelected = null;
				listViewCaptureItems.BeginUpdate();
				listViewCaptureItems.Items.Clear();
				TreeNodeTagData tn_tag = (TreeNodeTagData)tn.Tag;
				if (tn_tag != null) {
					if (tn_tag.WInfo.Class == null) {
						textBoxClass.Text = "";
						textBoxClass.Enabled = false;
						// A null Class disables the field; SetInfo treats an unchecked field as
						// null.
						checkBoxClassEnable.Checked = false;
						checkedListBoxClass.Enabled = false;
					}
					else {
						// Backslash is escaped first, so a real backslash before r or n stays
						// distinct from an escaped CR or LF. For example, the text a\n with a
						// literal backslash shows as a\\n.
						textBoxClass.Text = tn_tag.WInfo.Class.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
						textBoxClass.Enabled = true;
						checkBoxClassEnable.Checked = true;
						checkedListBoxClass.Enabled = true;
					}
					if (tn_tag.WInfo.Text == null) {
						textBoxText.Text = "";
						textBoxText.Enabled = false;
						checkBoxTextEnable.Checked = false;
						checkedListBoxText.Enabled = false;
					}
					else {
						textBoxText.Text = tn_tag.WInfo.Text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
						textBoxText.Enabled = true;
						checkBoxTextEnable.Checked = true;
						checkedListBoxText.Enabled = true;
					}
					// -1 means plain comparison, so the regex box is cleared and all options
					// unticked.
					if (tn_tag.WInfo.RegOptClass == (RegexOptions)(-1)) {
						checkBoxRegex.Checked = false;
						checkedListBoxClass.Enabled = false;
						checkedListBoxText.Enabled = false;
						CheckedListBoxRegexSet(checkedListBoxClass, RegexOptions.None);
						CheckedListBoxRegexSet(checkedListBoxText, RegexOptions.None);
					}
					else {
						checkBoxRegex.Checked = true;
						CheckedListBoxRegexSet(checkedListBoxClass, tn_tag.WInfo.RegOptClass);
						CheckedListBoxRegexSet(checkedListBoxText, tn_tag.WInfo.RegOptText);
					}
					textBoxSameNum.Text = tn_tag.WInfo.SameNum.ToString();
					SelectedTreeNode = tn_tag;
					SelectedWInfo = tn_tag.WInfo;
					foreach (CaptureDataItem cd in tn_tag.CDItems) {
						ListViewItem lvb = CaptureDataItemFormatter.GetListViewItem(cd);
						// Time is in milliseconds and TimeSpan ticks are 100 ns, hence the factor
						// 10000. The label shows seconds since the first item plus hundredths; for
						// example, 75230 ms shows "0075.23".
						TimeSpan ts = new TimeSpan((long)(cd.Time - Data.Items[0].Time) * TimeSpan.TicksPerMillisecond);
						lvb.Text = ((ts.Hours * 60 + ts.Minutes) * 60 + ts.Seconds).ToString("0000") + "." + (ts.Milliseconds / 10).ToString("00");
						lvb.Tag = cd;
						listViewCaptureItems.Items.Add(lvb);
						if (cd == SelectedCDItem) {
							lvSelected = lvb;
						}
					}
					// A missing window gives no outline; the handle is still recorded below.
					Window wTmp = Window.GetWindow(tn_tag.WInfo.HWND);
					if (wTmp == null) {
						Window.RectDraw(null);
					}
					else {
						Window.RectDraw(wTmp);
					}
					// Recorded so that RectDrawEx and the drawing check box work from this window
					// next.
					RectDrawEx_PrvHWND = tn_tag.WInfo.HWND;
					PointForm.Visible = false;
					treeViewWindows.Focus();
					if (lvSelected != null) {
						// Scrolls to the last row first so EnsureVisible brings the selected row
						// in from below, as in DispItemTab.
						listViewCaptureItems.TopItem = listViewCaptureItems.Items[listViewCaptureItems.Items.Count - 1];
						lvSelected.Selected = true;
						lvSelected.EnsureVisible();
					}
				}
				listViewCaptureItems.EndUpdate();
				// The handlers are reattached only after every control reflects the new node.
				checkBoxClassEnable.CheckedChanged += new EventHandler(checkBoxClassEnable_CheckedChanged);
				checkBoxTextEnable.CheckedChanged += new EventHandler(checkBoxTextEnable_CheckedChanged);
				checkBoxRegex.CheckedChanged += new EventHandler(checkBoxRegex_CheckedChanged);
			}
		}
		private void treeViewWindows_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				RemoveTreeViewSelectedNodes(treeViewWindows);
			}
		}

		/// <summary>
		/// Each tab switch rebuilds the newly shown tab from Data.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
			DispData();
		}

		/// <summary>
		/// Same as pressing Delete in the list.
		/// </summary>
		private void ToolStripMenuItem選択した行を削除_Click(object sender, EventArgs e) {
			RemoveListViewSelectedItems(listViewData);
			DispItemTab_Time();
		}
		/// <summary>
		/// For each selected row, removes every item whose root window has the same process ID,
		/// including the row's own item. The lookups go through HWNDtoWindowInfo, which is not
		/// changed, so a later selected row whose item was already removed still resolves.
		/// </summary>
		private void ToolStripMenuItem選択した行と同じProcessの行を全て削除_Click(object sender, EventArgs e) {
			if (listViewData.SelectedItems != null) {
				foreach (ListViewItem lv in listViewData.SelectedItems) {
					CaptureDataItem cd = (CaptureDataItem)lv.Tag;
					for (int i = 0; i < Data.Items.Count; i++) {
						// Rows are matched by the process ID of their root window, so child
						// windows of the same process are removed too.
						if (Data.HWNDtoWindowInfo[Data.HWNDtoWindowInfo[Data.Items[i].HWND].Root].ProcID ==
							 Data.HWNDtoWindowInfo[Data.HWNDtoWindowInfo[cd.HWND].Root].ProcID) {
							Data.Items.RemoveAt(i);
							i--;
						}
					}
				}
				DispData();
			}
		}

		/// <summary>
		/// Removes the selected rows of the right-hand list on the window tab.
		/// </summary>
		private void ToolStripMenuItem選択した行を削除WindowTab_Click(object sender, EventArgs e) {
			RemoveListViewSelectedItems(listViewCaptureItems);
		}

		/// <summary>
		/// Same as pressing Delete in the tree.
		/// </summary>
		private void ToolStripMenuItem選択したWindow配下の操作を全て削除_Click(object sender, EventArgs e) {
			RemoveTreeViewSelectedNodes(treeViewWindows);
		}

		/// <summary>
		/// Shows the tooltip by hand with a long display time when the main form's tooltip box is
		/// checked, and cancels it otherwise.
		/// </summary>
		private void toolTips_Popup(object sender, PopupEventArgs e) {
			if (Main.checkBoxToolTipShow.Checked) {
				// The handler is detached while showing the tip by hand, so the Show call does not
				// raise Popup again. The tip stays for 30 seconds.
				toolTips.Popup -= new PopupEventHandler(toolTips_Popup);
				toolTips.Show(toolTips.GetToolTip(e.AssociatedControl), e.AssociatedControl, 30000);
				toolTips.Popup += new PopupEventHandler(toolTips_Popup);
				// Pending messages are processed before the handler returns.
				Application.DoEvents();
			}
			else {
				// Tooltips are suppressed unless the main window enables them.
				e.Cancel = true;
			}
		}
	}
}
