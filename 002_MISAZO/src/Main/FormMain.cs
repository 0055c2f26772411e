using System;
using System.Windows.Forms;
using MISAZO.WindowController;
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
