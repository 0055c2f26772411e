using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using Microsoft.CSharp;
using MISAZO.Utility;
using MISAZO.WindowController;
using MISAZO.WindowController.API;
using MISAZO.WindowController.Tool;

namespace MISAZO.Main
{
    /// <summary>
    /// WindowControllerのメインフォームです
    /// </summary>
    public partial class FormMain : Form
    {
        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer1;
        private SplitContainer splitContainer2;
        private TreeView treeViewWindow;
        private StatusStrip statusStrip1;
        private GroupBox groupBoxProperty;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label labelProcess;
        private Label labelText;
        private Label labelClass;
        private ContextMenuStrip contextMenuStripTree;
        private ToolStripMenuItem ToolStripMenuItem最新の状態に更新選択部分;
        private ToolStripMenuItem ToolStripMenuItem最新の状態に更新全体;
        private CheckBox checkBoxShowRect;
        private TextBox textBoxFuncStr;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer1;
        private Label labelState;
        private Label label14;
        private ToolStripMenuItem ToolStripMenuItem全て展開;
        private ImageList imageListTree;
        private Button buttonCapture;
        private Label labelModule;
        private Label label15;
        private ToolTip toolTips;
        private System.Windows.Forms.Timer timerFinder;
        private Label labelFinder;
        public Button buttonCompile;
        public RichTextBox richTextBoxScript;
        public CheckBox checkBoxToolTipShow;
        private Button buttonInitScript;
        private TabControl tabControl;
        private TabPage tabPageComboBox;
        private Button buttonComboBoxFocusedIndex;
        private Label label31;
        private TextBox textBoxComboBoxItemData;
        private Label label32;
        private TextBox textBoxComboBoxText;
        private ListView listViewComboBox;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private TabPage tabPageListBox;
        private Button buttonListBoxFocusedIndex;
        private Label label30;
        private TextBox textBoxListBoxItemData;
        private CheckBox checkBoxListBoxSelected;
        private Label label29;
        private TextBox textBoxListBoxText;
        private ListView listViewListBox;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TabPage tabPageListView;
        private Button buttonListViewFocusedIndex;
        private ComboBox comboBoxListViewItems;
        private Button buttonListViewState;
        private CheckBox checkBoxListViewSelected;
        private Label label25;
        private TextBox textBoxListViewItems;
        private Label label26;
        private TextBox textBoxListViewOverLayImageIndex;
        private Label label27;
        private TextBox textBoxListViewStateImageIndex;
        private Label label28;
        private CheckedListBox checkedListBoxListViewState;
        private ListView listViewListView;
        private TabPage tabPageTreeView;
        private Button buttonTreeViewState;
        private Button buttonTreeViewSetFirstVisible;
        private Button buttonTreeViewSetFocus;
        private CheckBox checkBoxTreeViewExpanded;
        private CheckBox checkBoxTreeViewSelected;
        private Label label24;
        private TextBox textBoxTreeViewText;
        private Label label22;
        private TextBox textBoxTreeViewOverLayImageIndex;
        private Label label21;
        private TextBox textBoxTreeViewStateImageIndex;
        private Label label20;
        private TextBox textBoxTreeViewHTREEITEM;
        private Label label23;
        private CheckedListBox checkedListBoxTreeViewState;
        private TreeView treeViewTreeView;
        private TabPage tabPageTab;
        private Button buttonTabFocusedIndex;
        private Label label33;
        private TextBox textBoxTabText;
        private ListView listViewTab;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private TabPage tabPageMenu;
        private Label HMENU;
        private TextBox textBoxMenuHMENU;
        private CheckBox checkBoxMenuString;
        private CheckBox checkBoxMenuPost;
        private Button buttonMenuScriptAdd;
        private Button buttonMenuRun;
        private TreeView treeViewMenu;
        private TabPage tabPageButton;
        private GroupBox groupBox10;
        private CheckedListBox checkedListBoxButtonCheck;
        private Label label16;
        private Label label18;
        private Button buttonButtonCheck;
        private CheckedListBox checkedListBoxButtonState;
        private Button buttonButtonState;
        private GroupBox groupBox9;
        private CheckBox checkBoxButtonPost;
        private Button buttonButtonScriptAdd;
        private Button buttonButtonRun;
        private TabPage tabPage1;
        private GroupBox groupBox3;
        private Label label4;
        private Label label6;
        private ComboBox comboBoxMouseMode;
        private TextBox textBoxMouseX;
        private TextBox textBoxMouseY;
        private GroupBox groupBoxMouseFunc;
        private ComboBox comboBoxMouseType;
        private ComboBox comboBoxMouseBtn;
        private CheckBox checkBoxMousePost;
        private GroupBox groupBoxMouseOtherKeys;
        private CheckBox checkBoxMouseCtrl;
        private CheckBox checkBoxMouseShift;
        private CheckBox checkBoxMouseR;
        private CheckBox checkBoxMouseM;
        private CheckBox checkBoxMouseL;
        private Button buttonMouseScriptAdd;
        private Button buttonMouseRun;
        private TabPage tabPage2;
        private GroupBox groupBox8;
        private ComboBox comboBoxKeySelect;
        private Button buttonKeyAdd;
        private TextBox textBoxKeys;
        private GroupBox groupBoxKeyOther;
        private CheckBox checkBoxKeyAlt;
        private CheckBox checkBoxKeyCtrl;
        private CheckBox checkBoxKeyShift;
        private Button buttonKeyScriptAdd;
        private Button buttonKeyRun;
        private TabPage tabPage5;
        private Button buttonTextSetGet;
        private TextBox textBoxTextStr;
        private GroupBox groupBox1;
        private RadioButton radioButtonTextGet;
        private RadioButton radioButtonTextSet;
        private TabPage tabPage4;
        private GroupBox groupBox6;
        private TextBox textBoxWaitMs;
        private Label label11;
        private RadioButton radioButtonWaitChild;
        private RadioButton radioButtonWaitSelf;
        private GroupBox groupBoxWaitChild;
        private TextBox textBoxWaitChildSameNum;
        private Label label12;
        private TextBox textBoxWaitChildClass;
        private Label label9;
        private TextBox textBoxWaitChildText;
        private Label label10;
        private Button buttonWaitScriptAdd;
        private Button buttonWaitRun;
        private TabPage tabPage3;
        private GroupBox groupBox4;
        private TextBox textBoxOtherWParam;
        private Label label7;
        private TextBox textBoxOtherLParam;
        private Label label8;
        private GroupBox groupBox5;
        private ComboBox comboBoxOtherWM;
        private CheckBox checkBoxOtherPost;
        private Button buttonOtherScriptAdd;
        private Button buttonOtherRun;
        private TabPage tabPage6;
        private CheckBox checkBoxShowControlTab;
        private TextBox textBoxReference;
        private Label label13;
        private ToolStrip toolStrip1;
        private Label label34;
        private TextBox textBoxRectH;
        private TextBox textBoxRectY;
        private TextBox textBoxRectW;
        private TextBox textBoxRectX;
        private GroupBox groupBox7;
        private Label label37;
        private Label label36;
        private Label label35;
        private CheckBox checkBoxWindowEnabled;
        private CheckedListBox checkedListBoxWindowStyle;
        private Button buttonWindowStyle;
        private Label label5;
        private Label label38;
        private TextBox textBoxWindowStyle;
        private Label label40;
        private TextBox textBoxWindowStyleEx;
        private Button buttonWindowStyleEx;
        private Label label39;
        private CheckedListBox checkedListBoxWindowStyleEx;
        /// <summary>
        /// Holds the cursor that was active before the finder drag began, so it can be put back
        /// when finder mode ends.
        /// </summary>
        private Cursor FinderCursorTemp;
        /// <summary>
        /// Left position saved alongside the cursor while the finder is active; it is only
        /// meaningful while FinderMode is true.
        /// </summary>
        private int FinderLeftTemp;
        /// <summary>
        /// Window currently under the finder; compared against the next hit so the highlight is
        /// only redrawn when the target changes.
        /// </summary>
        private IntPtr FinderHWND;
        /// <summary>
        /// Color step used while the finder highlights a window, advanced on each timer tick.
        /// </summary>
        private int FinderColorNum;
        /// <summary>
        /// False outside a finder drag; the finder timer and the saved cursor/left values are only
        /// meaningful while this is true.
        /// </summary>
        private bool FinderMode = false;
        private GroupBox groupBox11;
        private RadioButton radioButtonMouseFuncM;
        private RadioButton radioButtonMouseFuncE;
        private RadioButton radioButtonMouseFuncI;
        private GroupBox groupBoxMousePost;
        private GroupBox groupBox13;
        private RadioButton radioButtonKeyMessage;
        private RadioButton radioButtonKeyEvent;
        private ComboBox comboBoxKeyType;
        private TextBox textBoxCompileOption;
        private Label label17;
        private TrackBar trackBarLayerd;
        private Panel panel1;
        private Label labelFinder2;
        private ToolStripMenuItem ToolStripMenuItem階層構造をファイルに保存選択部分;
        private ToolStripMenuItem ToolStripMenuItem階層構造をファイルに保存全体;
        private SaveFileDialog saveFileDialog;
        private ContextMenuStrip contextMenuStripControlList;
        private ToolStripMenuItem ToolStripMenuItemファイルに保存選択部分;
        private ToolStripMenuItem ToolStripMenuItemファイルに保存全体;
        private Button buttonVersion;
        private Button buttonGetImage;

        /// <summary>
        /// Input capture helper created with the form, so it exists before any capture starts and
        /// for the whole life of the form.
        /// </summary>
        private InputCapture Capt = new InputCapture();
        /// <summary>
        /// Null while no capture runs; a non-null value means a capture thread has been started and
        /// must be ended before another one starts.
        /// </summary>
        private System.Threading.Thread CaptThread = null;
        /// <summary>
        /// Set to ask the capture thread to stop; the thread is expected to poll it rather than be
        /// aborted, so it must be cleared before a new thread starts.
        /// </summary>
        private bool CaptThreadEndFlag = false;
        /// <summary>
        /// Timer on the UI thread used while a capture runs, since the capture thread cannot touch
        /// form controls directly.
        /// </summary>
        private System.Windows.Forms.Timer CaptThreadTimer;
        /// <summary>
        /// Separate small form shown during a capture so the user has a way to end it while input
        /// goes to another program.
        /// </summary>
        private Form CaptEndForm;
        /// <summary>
        /// Button on the capture end form; pressing it is what ends the capture.
        /// </summary>
        private Button CaptEndButton;

        /// <summary>
        /// 表示更新中にチェックボックス等を書き換えるとき、変更イベントで対象へ設定し直さないための印
        /// </summary>
        private bool DispInfoUpdating = false;

        #region 起動・終了
        private void FormMain_Load(object sender, EventArgs e) {
            // 仮想キー・メッセージの一覧
            this.comboBoxKeySelect.Items.AddRange(Enum.GetNames(typeof(KBtn)));
            this.comboBoxKeySelect.SelectedIndex = 0;
            this.comboBoxOtherWM.Items.AddRange(Enum.GetNames(typeof(P_WM)));
            this.comboBoxOtherWM.SelectedIndex = 0;

            // 初期選択
            this.comboBoxMouseMode.SelectedIndex = 0;
            this.comboBoxMouseType.SelectedIndex = 0;
            this.comboBoxMouseBtn.SelectedIndex = 0;
            this.comboBoxKeyType.SelectedIndex = 0;
            this.radioButtonMouseFuncI_CheckedChanged(null, EventArgs.Empty);
            this.radioButtonKeyEvent_CheckedChanged(null, EventArgs.Empty);
            this.radioButtonWaitSelf_CheckedChanged(null, EventArgs.Empty);

            // 前回終了時のソース
            if (File.Exists(this.MyName + ".cs")) {
                this.richTextBoxScript.Text = File.ReadAllText(this.MyName + ".cs");
            } else {
                this.richTextBoxScript.Text = this.DefaultSourceCode;
            }

            // Window一覧
            this.ListAllProcess();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e) {
            // 記録中なら止める
            if (this.CaptThread != null) {
                this.CaptThreadEndFlag = true;
                this.CaptThread.Join();
                this.CaptThread = null;
            }
            // ソースを次回起動時のために保存
            File.WriteAllText(this.MyName + ".cs", this.richTextBoxScript.Text);
        }

        private void buttonVersion_Click(object sender, EventArgs e) {
            System.Reflection.AssemblyName anMe = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            MessageBox.Show(anMe.Name + "\nVersion " + anMe.Version, "バージョン情報");
        }

        private void toolTips_Popup(object sender, PopupEventArgs e) {
            if (this.checkBoxToolTipShow.Checked) {
                // 自分で表示し直す間は Popup が再発生しないよう外す。30秒表示
                this.toolTips.Popup -= new PopupEventHandler(this.toolTips_Popup);
                this.toolTips.Show(this.toolTips.GetToolTip(e.AssociatedControl), e.AssociatedControl, 30000);
                this.toolTips.Popup += new PopupEventHandler(this.toolTips_Popup);
                Application.DoEvents();
            } else {
                e.Cancel = true;
            }
        }
        #endregion 起動・終了

        #region 共通
        /// <summary>
        /// ツリーで選択中のWindow
        /// </summary>
        private Window GetSelectedWindow() {
            if (this.treeViewWindow.SelectedNode == null || this.treeViewWindow.SelectedNode.Tag == null) {
                throw new Exception("Window一覧からWindowを選択して下さい。");
            }
            return (Window)(this.treeViewWindow.SelectedNode.Tag);
        }

        /// <summary>
        /// "0x..." 形式（先頭の | は無視）の16進文字列を数値に。空なら0
        /// </summary>
        private int ParseHexText(string sText) {
            sText = sText.Trim().TrimStart('|').Trim();
            if (sText == "") return 0;
            if (sText.StartsWith("0x") || sText.StartsWith("0X")) sText = sText.Substring(2);
            return Convert.ToInt32(sText, 16);
        }
        #endregion 共通

        #region Windowツリー
        private void treeViewWindow_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
            // 展開する子ノードの子を作成
            this.treeViewWindow.BeginUpdate();
            foreach (TreeNode tn in e.Node.Nodes) {
                this.UpdateNode(tn);
            }
            this.treeViewWindow.EndUpdate();
        }

        private void treeViewWindow_AfterSelect(object sender, TreeViewEventArgs e) {
            TreeNode tn = e.Node;
            try {
                if (tn.Tag == null) {
                    // プロセスノード
                    this.labelClass.Text = "-";
                    this.labelText.Text = "-";
                    this.labelState.Text = "-";
                    this.textBoxFuncStr.Text = "-";
                    this.labelProcess.Text = tn.Text;
                    try {
                        this.labelModule.Text = Process.GetProcessById(int.Parse(tn.Text.Split('-')[0].Trim())).MainModule.FileName;
                    } catch {
                        this.labelModule.Text = "-";
                    }
                    foreach (TabPage tp in new TabPage[] { this.tabPageComboBox, this.tabPageListBox, this.tabPageListView, this.tabPageTreeView, this.tabPageTab, this.tabPageMenu, this.tabPageButton }) {
                        this.tabControl.TabPages.Remove(tp);
                    }
                } else {
                    this.DispInfoWindow((Window)(tn.Tag), tn);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }

            // Mono では選択中のタブを消すと、選択し直すまでどのタブも表示されない
            if (this.tabControl.SelectedTab != null && !this.tabControl.SelectedTab.Visible && this.tabControl.TabCount > 1) {
                int iTab = this.tabControl.SelectedIndex;
                this.tabControl.SelectedIndex = (iTab + 1) % this.tabControl.TabCount;
                this.tabControl.SelectedIndex = iTab;
            }
            this.FormRectUpdate();
        }

        private void DispInfoWindow(Window wTarget, TreeNode tn) {
            // Window情報
            this.labelClass.Text = wTarget.Class;
            this.labelText.Text = wTarget.Text;
            try {
                Process prc = Process.GetProcessById(wTarget.PID);
                this.labelProcess.Text = wTarget.PID + " - " + prc.ProcessName;
                try {
                    this.labelModule.Text = prc.MainModule.FileName;
                } catch {
                    this.labelModule.Text = "-";
                }
            } catch {
                this.labelProcess.Text = wTarget.PID + " - ";
                this.labelModule.Text = "-";
            }
            Rectangle rRect = wTarget.Rect;
            this.labelState.Text = "HWND:0x" + wTarget.HWND.ToInt64().ToString("X").PadLeft(8, '0')
                + "  " + (wTarget.IsVisible() ? "表示" : "非表示")
                + "  " + (wTarget.IsEnabled() ? "有効" : "無効")
                + "  (" + rRect.X + ", " + rRect.Y + ") " + rRect.Width + "x" + rRect.Height;
            this.DispInfoFunction(wTarget, tn);

            // コントロールのタブ
            this.DispInfoComboBox(wTarget, false);
            this.DispInfoListBox(wTarget, false);
            this.DispInfoListView(wTarget, false);
            this.DispInfoTreeView(wTarget, false);
            this.DispInfoTab(wTarget, false);
            // メニューはトップレベルのWindowだけ
            if (tn.Parent.Tag == null || this.checkBoxShowControlTab.Checked) {
                this.DispInfoMenu(wTarget);
            } else if (this.tabControl.TabPages.Contains(this.tabPageMenu)) {
                this.tabControl.TabPages.Remove(this.tabPageMenu);
            }
            this.DispInfoButton(wTarget);

            // ListViewの列選択
            this.comboBoxListViewItems.Items.Clear();
            for (int i = 1; i < this.listViewListView.Columns.Count; i++) {
                this.comboBoxListViewItems.Items.Add(this.listViewListView.Columns[i].Text);
            }
            if (this.comboBoxListViewItems.Items.Count > 0) this.comboBoxListViewItems.SelectedIndex = 0;

            // その他タブ
            this.DispInfoOther(wTarget);
        }

        private void checkBoxShowRect_CheckedChanged(object sender, EventArgs e) {
            this.FormRectUpdate();
        }

        private void checkBoxShowControlTab_CheckedChanged(object sender, EventArgs e) {
            // 選択中のWindowを表示し直す
            if (this.treeViewWindow.SelectedNode != null) {
                this.treeViewWindow_AfterSelect(this.treeViewWindow, new TreeViewEventArgs(this.treeViewWindow.SelectedNode));
            }
        }

        private void ToolStripMenuItem最新の状態に更新選択部分_Click(object sender, EventArgs e) {
            if (this.treeViewWindow.SelectedNode == null) return;
            this.treeViewWindow.BeginUpdate();
            this.UpdateNode(this.treeViewWindow.SelectedNode);
            this.treeViewWindow.EndUpdate();
        }

        private void ToolStripMenuItem最新の状態に更新全体_Click(object sender, EventArgs e) {
            this.ListAllProcess();
        }

        private void ToolStripMenuItem全て展開_Click(object sender, EventArgs e) {
            this.treeViewWindow.BeginUpdate();
            foreach (TreeNode tn in this.treeViewWindow.Nodes) {
                this.ExpandNode(tn);
            }
            this.treeViewWindow.EndUpdate();
        }
        #endregion Windowツリー

        #region ファイルに保存
        // Window一覧の「階層構造をファイルに保存」と、コントロールの一覧の「ファイルに保存」の両方から呼ばれる
        private void ToolStripMenuItemファイルに保存選択部分_Click(object sender, EventArgs e) {
            this.SaveControlText(sender, false);
        }

        private void ToolStripMenuItemファイルに保存全体_Click(object sender, EventArgs e) {
            this.SaveControlText(sender, true);
        }

        private void SaveControlText(object sender, bool bAll) {
            Control ctrl;
            if (sender == this.ToolStripMenuItem階層構造をファイルに保存選択部分 || sender == this.ToolStripMenuItem階層構造をファイルに保存全体) {
                ctrl = this.treeViewWindow;
            } else {
                ctrl = this.contextMenuStripControlList.SourceControl;
            }
            string sText = this.GetControlText(ctrl, bAll);
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK) {
                try {
                    File.WriteAllText(this.saveFileDialog.FileName, sText);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// ツリーはタブで字下げしたノードの文字列、リストは列をタブで区切った行
        /// </summary>
        private string GetControlText(Control ctrl, bool bAll) {
            StringBuilder sbText = new StringBuilder();
            if (ctrl is TreeView) {
                TreeView tv = (TreeView)ctrl;
                if (bAll) {
                    foreach (TreeNode tn in tv.Nodes) this.AppendNodeText(sbText, tn, 0);
                } else if (tv.SelectedNode != null) {
                    this.AppendNodeText(sbText, tv.SelectedNode, 0);
                }
            } else if (ctrl is ListView) {
                foreach (ListViewItem lvi in ((ListView)ctrl).Items) {
                    if (!bAll && !lvi.Selected) continue;
                    List<string> lsCells = new List<string>();
                    foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems) lsCells.Add(lvsi.Text);
                    sbText.AppendLine(string.Join("\t", lsCells.ToArray()));
                }
            }
            return sbText.ToString();
        }

        private void AppendNodeText(StringBuilder sbText, TreeNode tnNode, int iLevel) {
            sbText.AppendLine(new string('\t', iLevel) + tnNode.Text);
            foreach (TreeNode tn in tnNode.Nodes) this.AppendNodeText(sbText, tn, iLevel + 1);
        }
        #endregion ファイルに保存

        #region ComboBoxタブ
        private void listViewComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            ListViewItem lvi = this.listViewComboBox.FocusedItem;
            if (lvi == null) return;
            try {
                this.textBoxComboBoxText.Text = lvi.SubItems[1].Text;
                this.textBoxComboBoxItemData.Text = ((WindowComboBoxItem)(lvi.Tag)).ItemData.ToString();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonComboBoxFocusedIndex_Click(object sender, EventArgs e) {
            try {
                ((WindowComboBoxItem)(this.listViewComboBox.FocusedItem.Tag)).Focus();
                this.DispInfoComboBox(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxComboBoxText_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowComboBoxItem)(this.listViewComboBox.FocusedItem.Tag)).Text = this.textBoxComboBoxText.Text;
                this.DispInfoComboBox(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxComboBoxItemData_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowComboBoxItem)(this.listViewComboBox.FocusedItem.Tag)).ItemData = new IntPtr(long.Parse(this.textBoxComboBoxItemData.Text));
                this.DispInfoComboBox(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion ComboBoxタブ

        #region ListBoxタブ
        private void listViewListBox_SelectedIndexChanged(object sender, EventArgs e) {
            ListViewItem lvi = this.listViewListBox.FocusedItem;
            if (lvi == null) return;
            try {
                WindowListBoxItem wlbi = (WindowListBoxItem)(lvi.Tag);
                this.textBoxListBoxText.Text = lvi.SubItems[1].Text;
                this.textBoxListBoxItemData.Text = wlbi.ItemData.ToString();
                bool bSelected = wlbi.Selected;
                this.DispInfoUpdating = true;
                this.checkBoxListBoxSelected.Checked = bSelected;
                this.DispInfoUpdating = false;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonListBoxFocusedIndex_Click(object sender, EventArgs e) {
            try {
                ((WindowListBoxItem)(this.listViewListBox.FocusedItem.Tag)).Focus();
                this.DispInfoListBox(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void checkBoxListBoxSelected_CheckedChanged(object sender, EventArgs e) {
            if (this.DispInfoUpdating) return;
            try {
                ((WindowListBoxItem)(this.listViewListBox.FocusedItem.Tag)).Selected = this.checkBoxListBoxSelected.Checked;
                this.DispInfoListBox(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxListBoxText_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowListBoxItem)(this.listViewListBox.FocusedItem.Tag)).Text = this.textBoxListBoxText.Text;
                this.DispInfoListBox(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxListBoxItemData_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowListBoxItem)(this.listViewListBox.FocusedItem.Tag)).ItemData = new IntPtr(long.Parse(this.textBoxListBoxItemData.Text));
                this.DispInfoListBox(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion ListBoxタブ

        #region ListViewタブ
        private void listViewListView_SelectedIndexChanged(object sender, EventArgs e) {
            ListViewItem lvi = this.listViewListView.FocusedItem;
            if (lvi == null) return;
            try {
                WindowListViewItem wlvi = (WindowListViewItem)(lvi.Tag);
                this.comboBoxListViewItems_SelectedIndexChanged(null, EventArgs.Empty);
                this.textBoxListViewStateImageIndex.Text = wlvi.StateImageIndex.ToString();
                this.textBoxListViewOverLayImageIndex.Text = wlvi.OverLayImageIndex.ToString();
                P_LVIS lsState = wlvi.State;
                bool bSelected = wlvi.Selected;
                this.DispInfoUpdating = true;
                for (int i = 0; i < this.checkedListBoxListViewState.Items.Count; i++) {
                    P_LVIS ls = (P_LVIS)Enum.Parse(typeof(P_LVIS), (string)this.checkedListBoxListViewState.Items[i]);
                    this.checkedListBoxListViewState.SetItemChecked(i, (ls & lsState) != P_LVIS.NONE);
                }
                this.checkBoxListViewSelected.Checked = bSelected;
                this.DispInfoUpdating = false;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void comboBoxListViewItems_SelectedIndexChanged(object sender, EventArgs e) {
            // 選択した列の値を表示（0列目は選択マーク）
            ListViewItem lvi = this.listViewListView.FocusedItem;
            int iCol = this.comboBoxListViewItems.SelectedIndex;
            if (lvi == null || iCol < 0) return;
            this.textBoxListViewItems.Text = (iCol + 1 < lvi.SubItems.Count) ? lvi.SubItems[iCol + 1].Text : "";
        }

        private void buttonListViewFocusedIndex_Click(object sender, EventArgs e) {
            try {
                ((WindowListViewItem)(this.listViewListView.FocusedItem.Tag)).Focus();
                this.DispInfoListView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonListViewState_Click(object sender, EventArgs e) {
            try {
                P_LVIS lsState = P_LVIS.NONE;
                foreach (string sName in this.checkedListBoxListViewState.CheckedItems) {
                    lsState |= (P_LVIS)Enum.Parse(typeof(P_LVIS), sName);
                }
                ((WindowListViewItem)(this.listViewListView.FocusedItem.Tag)).State = lsState;
                this.DispInfoListView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void checkBoxListViewSelected_CheckedChanged(object sender, EventArgs e) {
            if (this.DispInfoUpdating) return;
            try {
                ((WindowListViewItem)(this.listViewListView.FocusedItem.Tag)).Selected = this.checkBoxListViewSelected.Checked;
                this.DispInfoListView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxListViewItems_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowListViewItem)(this.listViewListView.FocusedItem.Tag)).SetItem(this.comboBoxListViewItems.SelectedIndex, this.textBoxListViewItems.Text);
                this.DispInfoListView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxListViewStateImageIndex_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowListViewItem)(this.listViewListView.FocusedItem.Tag)).StateImageIndex = int.Parse(this.textBoxListViewStateImageIndex.Text);
                this.DispInfoListView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxListViewOverLayImageIndex_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowListViewItem)(this.listViewListView.FocusedItem.Tag)).OverLayImageIndex = int.Parse(this.textBoxListViewOverLayImageIndex.Text);
                this.DispInfoListView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion ListViewタブ

        #region TreeViewタブ
        private void treeViewTreeView_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                WindowTreeViewItem wtvi = (WindowTreeViewItem)(e.Node.Tag);
                this.textBoxTreeViewHTREEITEM.Text = "0x" + wtvi.HTREEITEM.ToInt64().ToString("X").PadLeft(8, '0');
                this.textBoxTreeViewText.Text = wtvi.Text;
                this.textBoxTreeViewStateImageIndex.Text = wtvi.StateImageIndex.ToString();
                this.textBoxTreeViewOverLayImageIndex.Text = wtvi.OverLayImageIndex.ToString();
                P_TVIS tsState = wtvi.State;
                bool bExpanded = wtvi.Expanded;
                bool bSelected = wtvi.Selected;
                this.DispInfoUpdating = true;
                for (int i = 0; i < this.checkedListBoxTreeViewState.Items.Count; i++) {
                    P_TVIS ts = (P_TVIS)Enum.Parse(typeof(P_TVIS), (string)this.checkedListBoxTreeViewState.Items[i]);
                    this.checkedListBoxTreeViewState.SetItemChecked(i, (ts & tsState) != P_TVIS.NONE);
                }
                this.checkBoxTreeViewExpanded.Checked = bExpanded;
                this.checkBoxTreeViewSelected.Checked = bSelected;
                this.DispInfoUpdating = false;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonTreeViewState_Click(object sender, EventArgs e) {
            try {
                P_TVIS tsState = P_TVIS.NONE;
                foreach (string sName in this.checkedListBoxTreeViewState.CheckedItems) {
                    tsState |= (P_TVIS)Enum.Parse(typeof(P_TVIS), sName);
                }
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).State = tsState;
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonTreeViewSetFirstVisible_Click(object sender, EventArgs e) {
            try {
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).SetFirstVisible();
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonTreeViewSetFocus_Click(object sender, EventArgs e) {
            try {
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).Focus();
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void checkBoxTreeViewExpanded_CheckedChanged(object sender, EventArgs e) {
            if (this.DispInfoUpdating) return;
            try {
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).Expanded = this.checkBoxTreeViewExpanded.Checked;
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void checkBoxTreeViewSelected_CheckedChanged(object sender, EventArgs e) {
            if (this.DispInfoUpdating) return;
            try {
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).Selected = this.checkBoxTreeViewSelected.Checked;
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxTreeViewText_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).Text = this.textBoxTreeViewText.Text;
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxTreeViewStateImageIndex_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).StateImageIndex = int.Parse(this.textBoxTreeViewStateImageIndex.Text);
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxTreeViewOverLayImageIndex_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).OverLayImageIndex = int.Parse(this.textBoxTreeViewOverLayImageIndex.Text);
                this.DispInfoTreeView(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion TreeViewタブ

        #region Tabタブ
        private void listViewTab_SelectedIndexChanged(object sender, EventArgs e) {
            ListViewItem lvi = this.listViewTab.FocusedItem;
            if (lvi == null) return;
            this.textBoxTabText.Text = lvi.SubItems[1].Text;
        }

        private void buttonTabFocusedIndex_Click(object sender, EventArgs e) {
            try {
                ((WindowTabItem)(this.listViewTab.FocusedItem.Tag)).Focus();
                this.DispInfoTab(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxTabText_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                ((WindowTabItem)(this.listViewTab.FocusedItem.Tag)).Text = this.textBoxTabText.Text;
                this.DispInfoTab(this.GetSelectedWindow(), true);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion Tabタブ

        #region Buttonタブ
        private void buttonButtonRun_Click(object sender, EventArgs e) {
            try {
                this.GetSelectedWindow().CtrlButton.Click(this.checkBoxButtonPost.Checked);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonButtonScriptAdd_Click(object sender, EventArgs e) {
            try {
                this.ScriptAdd("CtrlButton.Click(" + (this.checkBoxButtonPost.Checked ? "true" : "false") + ");");
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonButtonState_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                wTarget.CtrlButton.State = this.GetCheckedButtonState(this.checkedListBoxButtonState);
                this.DispInfoButton(wTarget);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonButtonCheck_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                wTarget.CtrlButton.Check = this.GetCheckedButtonState(this.checkedListBoxButtonCheck);
                this.DispInfoButton(wTarget);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private P_BST GetCheckedButtonState(CheckedListBox clbList) {
            P_BST bsState = P_BST.NONE;
            foreach (string sName in clbList.CheckedItems) {
                bsState |= (P_BST)Enum.Parse(typeof(P_BST), sName);
            }
            return bsState;
        }
        #endregion Buttonタブ

        #region Menuタブ
        private void buttonMenuRun_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                WindowMenuItem wmi = (WindowMenuItem)(this.treeViewMenu.SelectedNode.Tag);
                if (this.checkBoxMenuString.Checked) {
                    wmi.Select(this.checkBoxMenuPost.Checked);
                } else {
                    wTarget.WmCommand(wmi.ID, this.checkBoxMenuPost.Checked);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonMenuScriptAdd_Click(object sender, EventArgs e) {
            try {
                TreeNode tnMenu = this.treeViewMenu.SelectedNode;
                string sPost = this.checkBoxMenuPost.Checked ? "true" : "false";
                if (this.checkBoxMenuString.Checked) {
                    // 上位のメニューから文字列でたどる
                    string sPath = "";
                    for (TreeNode tn = tnMenu; tn != null; tn = tn.Parent) {
                        sPath = "Menu[\"" + ((WindowMenuItem)(tn.Tag)).Text + "\"]" + ((sPath == "") ? "" : ".") + sPath;
                    }
                    this.ScriptAdd(sPath + ".Select(" + sPost + ");");
                } else {
                    this.ScriptAdd("WmCommand(0x" + ((WindowMenuItem)(tnMenu.Tag)).ID.ToString("X").PadLeft(8, '0') + ", " + sPost + ");");
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion Menuタブ

        #region マウスタブ
        private void radioButtonMouseFuncI_CheckedChanged(object sender, EventArgs e) {
            // 送信方式と同時入力仮想キーは操作(Message)だけ、操作の種類は移動以外
            this.groupBoxMousePost.Visible = this.radioButtonMouseFuncM.Checked;
            this.groupBoxMouseOtherKeys.Visible = this.radioButtonMouseFuncM.Checked;
            this.groupBoxMouseFunc.Enabled = !this.radioButtonMouseFuncI.Checked;
        }

        private void comboBoxMouseType_SelectedIndexChanged(object sender, EventArgs e) {
            // 移動にボタンは無い
            this.comboBoxMouseBtn.Enabled = (this.comboBoxMouseType.SelectedIndex != (int)MType.Move);
        }

        private void comboBoxMouseBtn_SelectedIndexChanged(object sender, EventArgs e) {
            // ボタンが移動なら操作の種類は無い
            this.comboBoxMouseType.Enabled = (this.comboBoxMouseBtn.SelectedIndex != (int)MBtn.Move);
        }

        private void comboBoxMouseMode_SelectedIndexChanged(object sender, EventArgs e) {
            this.FormRectUpdate();
        }

        private void textBoxMouseX_TextChanged(object sender, EventArgs e) {
            this.FormRectUpdate();
        }

        private void textBoxMouseY_TextChanged(object sender, EventArgs e) {
            this.FormRectUpdate();
        }

        private MKey GetMouseKey() {
            MKey mKey = MKey.None;
            if (this.checkBoxMouseL.Checked) mKey |= MKey.LButton;
            if (this.checkBoxMouseM.Checked) mKey |= MKey.MButton;
            if (this.checkBoxMouseR.Checked) mKey |= MKey.RButton;
            if (this.checkBoxMouseShift.Checked) mKey |= MKey.Shift;
            if (this.checkBoxMouseCtrl.Checked) mKey |= MKey.Control;
            return mKey;
        }

        private void buttonMouseRun_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                PointMode pMode = (PointMode)(this.comboBoxMouseMode.SelectedIndex);
                int iX = int.Parse(this.textBoxMouseX.Text);
                int iY = int.Parse(this.textBoxMouseY.Text);
                MType mType = (MType)(this.comboBoxMouseType.SelectedIndex);
                MBtn mBtn = (MBtn)(this.comboBoxMouseBtn.SelectedIndex);
                if (this.radioButtonMouseFuncI.Checked) {
                    wTarget.MouseMove(pMode, iX, iY, 0);
                } else if (this.radioButtonMouseFuncE.Checked) {
                    wTarget.MouseE(mType, mBtn, pMode, iX, iY);
                } else {
                    wTarget.MouseM(mType, mBtn, pMode, iX, iY, this.GetMouseKey(), this.checkBoxMousePost.Checked);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonMouseScriptAdd_Click(object sender, EventArgs e) {
            try {
                string sPoint = "PointMode." + (PointMode)(this.comboBoxMouseMode.SelectedIndex) + ", " + int.Parse(this.textBoxMouseX.Text) + ", " + int.Parse(this.textBoxMouseY.Text);
                string sFunc = "MType." + (MType)(this.comboBoxMouseType.SelectedIndex) + ", MBtn." + (MBtn)(this.comboBoxMouseBtn.SelectedIndex) + ", " + sPoint;
                if (this.radioButtonMouseFuncI.Checked) {
                    this.ScriptAdd("MouseMove(" + sPoint + ", 0);");
                } else if (this.radioButtonMouseFuncE.Checked) {
                    this.ScriptAdd("MouseE(" + sFunc + ");");
                } else {
                    string sKey = EnumUtility.GetFlagString(this.GetMouseKey());
                    this.ScriptAdd("MouseM(" + sFunc + ", " + ((sKey == "") ? "MKey.None" : sKey) + ", " + (this.checkBoxMousePost.Checked ? "true" : "false") + ");");
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion マウスタブ

        #region キーボードタブ
        private void radioButtonKeyEvent_CheckedChanged(object sender, EventArgs e) {
            // 操作(Message)はキー一覧と同時入力キー、操作(Event)は一つのキーと種類
            bool bList = this.radioButtonKeyMessage.Checked;
            this.buttonKeyAdd.Visible = bList;
            this.textBoxKeys.Visible = bList;
            this.groupBoxKeyOther.Visible = bList;
            this.comboBoxKeyType.Visible = !bList;
        }

        private void buttonKeyAdd_Click(object sender, EventArgs e) {
            this.textBoxKeys.Text += ((this.textBoxKeys.Text.Trim() == "") ? "" : ",") + this.comboBoxKeySelect.Text;
        }

        private KBtn[] GetKeys() {
            if (this.radioButtonKeyEvent.Checked) return new KBtn[] { (KBtn)Enum.Parse(typeof(KBtn), this.comboBoxKeySelect.Text) };
            List<KBtn> lkKeys = new List<KBtn>();
            foreach (string sKey in this.textBoxKeys.Text.Split(',')) {
                if (sKey.Trim() == "") continue;
                lkKeys.Add((KBtn)Enum.Parse(typeof(KBtn), sKey.Trim()));
            }
            return lkKeys.ToArray();
        }

        private KType GetKeyType() {
            // 種類は操作(Event)だけ、一覧はクリック
            return this.radioButtonKeyEvent.Checked ? (KType)(this.comboBoxKeyType.SelectedIndex) : KType.Click;
        }

        private KMod GetKeyMod() {
            KMod kMod = KMod.None;
            if (this.radioButtonKeyEvent.Checked) return kMod;
            if (this.checkBoxKeyAlt.Checked) kMod |= KMod.Alt;
            if (this.checkBoxKeyCtrl.Checked) kMod |= KMod.Ctrl;
            if (this.checkBoxKeyShift.Checked) kMod |= KMod.Shift;
            return kMod;
        }

        private void buttonKeyRun_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                KType kType = this.GetKeyType();
                if (this.radioButtonKeyMessage.Checked) {
                    wTarget.KeyM(kType, this.GetKeyMod(), this.GetKeys());
                } else {
                    wTarget.KeyF(kType, this.GetKeyMod(), this.GetKeys());
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonKeyScriptAdd_Click(object sender, EventArgs e) {
            try {
                string sMod = EnumUtility.GetFlagString(this.GetKeyMod());
                string sFunc = "(KType." + this.GetKeyType() + ", " + ((sMod == "") ? "KMod.None" : sMod);
                foreach (KBtn kKey in this.GetKeys()) sFunc += ", KBtn." + kKey;
                this.ScriptAdd((this.radioButtonKeyMessage.Checked ? "KeyM" : "KeyF") + sFunc + ");");
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion キーボードタブ

        #region メッセージタブ
        private void buttonOtherRun_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                uint uMsg = (uint)(P_WM)Enum.Parse(typeof(P_WM), this.comboBoxOtherWM.Text);
                int iWParam = int.Parse(this.textBoxOtherWParam.Text);
                int iLParam = int.Parse(this.textBoxOtherLParam.Text);
                if (this.checkBoxOtherPost.Checked) {
                    wTarget.PostMessage(uMsg, iWParam, iLParam);
                } else {
                    wTarget.SendMessage(uMsg, iWParam, iLParam);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonOtherScriptAdd_Click(object sender, EventArgs e) {
            try {
                P_WM wmMsg = (P_WM)Enum.Parse(typeof(P_WM), this.comboBoxOtherWM.Text);
                this.ScriptAdd((this.checkBoxOtherPost.Checked ? "PostMessage" : "SendMessage")
                    + "((uint)MISAZO.WindowController.API.P_WM." + wmMsg + ", " + int.Parse(this.textBoxOtherWParam.Text) + ", " + int.Parse(this.textBoxOtherLParam.Text) + ");");
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion メッセージタブ

        #region 待機タブ
        private void radioButtonWaitSelf_CheckedChanged(object sender, EventArgs e) {
            this.groupBoxWaitChild.Enabled = !this.radioButtonWaitSelf.Checked;
        }

        private void buttonWaitRun_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                int iMs = int.Parse(this.textBoxWaitMs.Text);
                if (this.radioButtonWaitSelf.Checked) {
                    wTarget.WaitForActive(iMs);
                    MessageBox.Show("Windowがアクティブになりました。");
                } else {
                    Window wChild = wTarget.WaitForChildActive(this.textBoxWaitChildClass.Text, this.textBoxWaitChildText.Text, int.Parse(this.textBoxWaitChildSameNum.Text), iMs);
                    MessageBox.Show("Windowがアクティブになりました。\n" + wChild.Class + " : " + wChild.Text);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonWaitScriptAdd_Click(object sender, EventArgs e) {
            try {
                int iMs = int.Parse(this.textBoxWaitMs.Text);
                if (this.radioButtonWaitSelf.Checked) {
                    this.ScriptAdd("WaitForActive(" + iMs + ");");
                } else {
                    this.ScriptAdd("WaitForChildActive(\"" + this.textBoxWaitChildClass.Text + "\", \"" + this.textBoxWaitChildText.Text + "\", " + int.Parse(this.textBoxWaitChildSameNum.Text) + ", " + iMs + ");");
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion 待機タブ

        #region その他タブ
        private void DispInfoOther(Window wTarget) {
            Rectangle rRect = wTarget.Rect;
            this.textBoxRectX.Text = rRect.X.ToString();
            this.textBoxRectY.Text = rRect.Y.ToString();
            this.textBoxRectW.Text = rRect.Width.ToString();
            this.textBoxRectH.Text = rRect.Height.ToString();

            // Style：チェックリストにあるものはチェック、残りは「他」に
            P_WS wsStyle = wTarget.Style;
            P_WS wsList = 0;
            for (int i = 0; i < this.checkedListBoxWindowStyle.Items.Count; i++) {
                P_WS ws = (P_WS)Enum.Parse(typeof(P_WS), (string)this.checkedListBoxWindowStyle.Items[i]);
                this.checkedListBoxWindowStyle.SetItemChecked(i, (ws & wsStyle) != 0);
                wsList |= ws;
            }
            this.textBoxWindowStyle.Text = EnumUtility.GetFlagString(wsStyle & ~wsList).TrimStart('|');

            P_WS_EX wsxStyle = wTarget.StyleEx;
            P_WS_EX wsxList = 0;
            for (int i = 0; i < this.checkedListBoxWindowStyleEx.Items.Count; i++) {
                P_WS_EX wsx = (P_WS_EX)Enum.Parse(typeof(P_WS_EX), (string)this.checkedListBoxWindowStyleEx.Items[i]);
                this.checkedListBoxWindowStyleEx.SetItemChecked(i, (wsx & wsxStyle) != 0);
                wsxList |= wsx;
            }
            this.textBoxWindowStyleEx.Text = EnumUtility.GetFlagString(wsxStyle & ~wsxList).TrimStart('|');

            bool bEnabled = wTarget.IsEnabled();
            this.DispInfoUpdating = true;
            this.checkBoxWindowEnabled.Checked = bEnabled;
            this.DispInfoUpdating = false;
        }

        private void buttonTextSetGet_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                if (this.radioButtonTextGet.Checked) {
                    this.textBoxTextStr.Text = wTarget.GetText();
                } else {
                    wTarget.SetText(this.textBoxTextStr.Text);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxRectXYWH_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            try {
                Window wTarget = this.GetSelectedWindow();
                wTarget.Rect = new Rectangle(int.Parse(this.textBoxRectX.Text), int.Parse(this.textBoxRectY.Text), int.Parse(this.textBoxRectW.Text), int.Parse(this.textBoxRectH.Text));
                this.DispInfoOther(wTarget);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            this.FormRectUpdate();
        }

        private void buttonWindowStyle_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                P_WS wsStyle = (P_WS)this.ParseHexText(this.textBoxWindowStyle.Text);
                foreach (string sName in this.checkedListBoxWindowStyle.CheckedItems) {
                    wsStyle |= (P_WS)Enum.Parse(typeof(P_WS), sName);
                }
                wTarget.Style = wsStyle;
                this.DispInfoOther(wTarget);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonWindowStyleEx_Click(object sender, EventArgs e) {
            try {
                Window wTarget = this.GetSelectedWindow();
                P_WS_EX wsxStyle = (P_WS_EX)this.ParseHexText(this.textBoxWindowStyleEx.Text);
                foreach (string sName in this.checkedListBoxWindowStyleEx.CheckedItems) {
                    wsxStyle |= (P_WS_EX)Enum.Parse(typeof(P_WS_EX), sName);
                }
                wTarget.StyleEx = wsxStyle;
                this.DispInfoOther(wTarget);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void checkBoxWindowEnabled_CheckedChanged(object sender, EventArgs e) {
            if (this.DispInfoUpdating) return;
            try {
                this.GetSelectedWindow().SetEnable(this.checkBoxWindowEnabled.Checked);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void trackBarLayerd_ValueChanged(object sender, EventArgs e) {
            try {
                this.GetSelectedWindow().SetTransparent((byte)(this.trackBarLayerd.Value));
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonGetImage_Click(object sender, EventArgs e) {
            try {
                new FormImage(this.GetSelectedWindow()).Show();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion その他タブ

        #region スクリプト
        private void buttonInitScript_Click(object sender, EventArgs e) {
            this.richTextBoxScript.Text = this.DefaultSourceCode;
        }

        /// <summary>
        /// スクリプトをコンパイルし、できたプログラムを実行します（FormCaptureからも呼ばれます）
        /// </summary>
        public void buttonCompile_Click(object sender, EventArgs e) {
            CompilerParameters cpParam = new CompilerParameters();
            cpParam.GenerateExecutable = true;
            cpParam.OutputAssembly = Path.Combine(Application.StartupPath, this.OutputFileName + ".exe");
            cpParam.CompilerOptions = this.textBoxCompileOption.Text;
            // 起動フォルダにあるDLLはフルパスで参照
            foreach (string sRef in this.textBoxReference.Text.Split(';')) {
                string sName = sRef.Trim();
                if (sName == "") continue;
                string sPath = Path.Combine(Application.StartupPath, sName);
                cpParam.ReferencedAssemblies.Add(File.Exists(sPath) ? sPath : sName);
            }

            CompilerResults crResult;
            try {
                // 前回の実行ファイルは消しておく（作られなかったとき古いものを起動しない）
                File.Delete(cpParam.OutputAssembly);
                crResult = new CSharpCodeProvider().CompileAssemblyFromSource(cpParam, this.richTextBoxScript.Text);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "コンパイルエラー");
                return;
            }

            // エラー表示
            if (crResult.Errors.HasErrors) {
                StringBuilder sbErr = new StringBuilder();
                foreach (CompilerError ceErr in crResult.Errors) {
                    if (ceErr.IsWarning) continue;
                    sbErr.AppendLine(ceErr.Line + "行目 : " + ceErr.ErrorText);
                }
                MessageBox.Show(sbErr.ToString(), "コンパイルエラー");
                return;
            }

            // 実行
            try {
                Process.Start(cpParam.OutputAssembly);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void richTextBoxScript_KeyPress(object sender, KeyPressEventArgs e) {
            // 改行時は前の行の字下げを引き継ぐ
            if (e.KeyChar != '\r') return;
            int iLine = this.richTextBoxScript.GetLineFromCharIndex(this.richTextBoxScript.SelectionStart);
            string sLine = (iLine < this.richTextBoxScript.Lines.Length) ? this.richTextBoxScript.Lines[iLine] : "";
            string sIndent = sLine.Substring(0, sLine.Length - sLine.TrimStart(' ', '\t').Length);
            this.richTextBoxScript.SelectedText = "\n" + sIndent;
            e.Handled = true;
        }

        private void FormMain_DragEnter(object sender, DragEventArgs e) {
            // ファイルの場合のみコピーを許可する
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e) {
            string[] sFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (sFiles.Length != 1) {
                MessageBox.Show("ファイルを一つドロップして下さい。");
                return;
            }
            try {
                if (Path.GetExtension(sFiles[0]).ToLower() == ".wcd") {
                    // 記録データは記録内容画面で開く
                    new FormCapture(this, CaptureDataWriter.Load(sFiles[0])).Show();
                } else {
                    this.richTextBoxScript.Text = File.ReadAllText(sFiles[0]);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion スクリプト

        #region ファインダ
        // FinderA：ドラッグ中の間だけ FinderMode。FinderB：FinderMode にせずタイマーだけ動かす
        private void labelFinder_MouseDown(object sender, MouseEventArgs e) {
            this.FinderMode = true;
            this.FinderHWND = IntPtr.Zero;
            this.FinderCursorTemp = this.Cursor;
            this.Cursor = Cursors.Cross;
            // 画面の邪魔にならないよう退避
            this.FinderLeftTemp = this.Left;
            this.Left = -this.Width - 100;
            this.timerFinder.Start();
        }

        private void labelFinder_MouseUp(object sender, MouseEventArgs e) {
            if (!this.FinderMode) return;
            this.timerFinder.Stop();
            this.FinderMode = false;
            this.Cursor = this.FinderCursorTemp;
            this.Left = this.FinderLeftTemp;
            if (this.FinderHWND != IntPtr.Zero) this.ShowNode(Window.GetWindow(this.FinderHWND));
        }

        private void labelFinder2_Click(object sender, EventArgs e) {
            this.FinderHWND = IntPtr.Zero;
            this.timerFinder.Start();
        }

        private void timerFinder_Tick(object sender, EventArgs e) {
            POINT ptCursor;
            WinAPI.GetCursorPos(out ptCursor);

            // FinderB：SHIFT（0x10）か、枠中央の赤い点の上で左ボタン（0x01）で終了
            if (!this.FinderMode && this.FinderHWND != IntPtr.Zero) {
                bool bEnd = WinAPI.GetAsyncKeyState((int)KBtn.SHIFT) < 0;
                if (!bEnd && WinAPI.GetAsyncKeyState((int)KBtn.LBUTTON) < 0) {
                    Window wFinder = Window.GetWindow(this.FinderHWND);
                    Rectangle rClient = wFinder.GetWindowRect().Client;
                    POINT ptCenter = wFinder.GetPoint(PointMode.WindowRatio, 50, 50);
                    bEnd = Math.Abs(ptCursor.X - rClient.X - ptCenter.X) <= 3 && Math.Abs(ptCursor.Y - rClient.Y - ptCenter.Y) <= 3;
                }
                if (bEnd) {
                    this.timerFinder.Stop();
                    this.ListAllProcess();
                    this.ShowNode(Window.GetWindow(this.FinderHWND));
                    return;
                }
            }

            // カーソル下のWindowに枠（枠・点のForm自身は対象外）
            IntPtr ipHWND = WinAPI.WindowFromPoint(ptCursor);
            Control ctrlHit = Control.FromHandle(ipHWND);
            bool bRectForm = (ctrlHit != null && ctrlHit.GetType() == Window.RectForm.GetType());
            if (ipHWND != IntPtr.Zero && ipHWND != this.FinderHWND && !bRectForm) {
                this.FinderHWND = ipHWND;
                if (this.FinderMode) {
                    Window.RectDraw(Window.GetWindow(ipHWND));
                } else {
                    Window.RectDraw(Window.GetWindow(ipHWND), PointMode.WindowRatio, 50, 50);
                }
            }

            // 枠の色を回す
            Color[] cColors = { Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta };
            this.FinderColorNum = (this.FinderColorNum + 1) % cColors.Length;
            Window.RectForm.BackColor = cColors[this.FinderColorNum];
        }
        #endregion ファインダ

        #region 記録
        private void buttonCapture_Click(object sender, EventArgs e) {
            // 記録スレッド開始
            this.CaptThreadEndFlag = false;
            this.CaptThread = new System.Threading.Thread(() => {
                this.Capt.Begin();
                while (!this.CaptThreadEndFlag) {
                    this.Capt.Poll();
                    System.Threading.Thread.Sleep(10);
                }
            });
            this.CaptThread.Start();

            // 画面左上に終了ボタン
            this.CaptEndButton = new Button();
            this.CaptEndButton.Text = "記録終了";
            this.CaptEndButton.Dock = DockStyle.Fill;
            this.CaptEndButton.Click += new EventHandler(this.CaptEndButton_Click);
            this.CaptEndForm = new Form();
            this.CaptEndForm.FormBorderStyle = FormBorderStyle.None;
            this.CaptEndForm.ShowInTaskbar = false;
            this.CaptEndForm.TopMost = true;
            this.CaptEndForm.StartPosition = FormStartPosition.Manual;
            this.CaptEndForm.Location = Screen.PrimaryScreen.Bounds.Location;
            this.CaptEndForm.Size = new Size(80, 30);
            this.CaptEndForm.Controls.Add(this.CaptEndButton);
            this.CaptEndForm.Show();

            this.Hide();
        }

        private void CaptEndButton_Click(object sender, EventArgs e) {
            // 記録スレッド終了
            this.CaptThreadEndFlag = true;
            this.CaptThread.Join();
            this.CaptThread = null;
            this.CaptEndForm.Close();

            this.Show();
            new FormCapture(this, this.Capt.End()).Show();
        }
        #endregion 記録


        #region Disposeメソッド
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created when the designer adds container-owned parts such as
            // timers, tooltips or image lists, so it can be null; disposing it releases those
            // along with the form. Unmanaged cleanup is left to the base class, which runs in both
            // branches.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called even when disposing is false so that Form can release its window handle on
            // the finalizer path as well.
            base.Dispose(disposing);
        }
        #endregion
    }
}
