/*
 * Shows a process and window tree and details of the chosen window, and turns a chosen window into
 * a C# expression that finds it again. ListAllProcess builds the tree from scratch. UpdateNode
 * refreshes it in place, using each node's ImageIndex as a state code across passes. Each window
 * node keeps its Window in Tag and its last-seen title in Name, and each process node keeps its
 * PID string in Name for ShowNode. The DispInfo* methods fill one tab per control kind and show or
 * hide that tab. DispInfoFunction writes the lookup expression to textBoxFuncStr, and ScriptAdd
 * reads it back and splices it into richTextBoxScript at a marker comment.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using MISAZO.WindowController;
using MISAZO.WindowController.API;
using MISAZO.WindowController.Tool;

namespace MISAZO.Main {
  public partial class FormMain : System.Windows.Forms.Form {
    private string OutputFileName = "Output";
    /// <summary>
    /// Holds the same marker comment that ScriptAdd searches for, so generated code lands inside
    /// Main just above it.
    /// </summary>
    public string DefaultSourceCode = "using System;\nusing MISAZO.WindowController;\n\npublic class Test {\n\tpublic static void Main() {\n\t\t\n\t\t//【この上に追加されます】\n\t}\n}";

    /// <summary>
    /// The startup folder joined with the executable's name without its extension; for D\Tool.exe
    /// this gives D\Tool.
    /// </summary>
    private string MyName = 
      System.Windows.Forms.Application.StartupPath + "\\" + 
      System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

    /// <summary>
    /// Sets static Window state that every later Window call shares, then starts the periodic
    /// outline redraw that FormRectUpdate feeds.
    /// </summary>
    public FormMain() {
      this.InitializeComponent();
      Window.WaitTime = 1000;
      Window.RectDrawAutoUpdateBegin(200);
    }

    #region Windowツリーを更新
    /// <summary>
    /// Rebuilds the whole tree. Every top-level window is added twice: under the "#Top Windows"
    /// node (PID 0) and under its owning process's node. Process nodes that end up empty are
    /// removed at the end, and the "#Top Windows" node is removed too if it has no windows.
    /// </summary>
    private void ListAllProcess() {
      this.treeViewWindow.BeginUpdate();

      // ツリーを消去
      this.treeViewWindow.Nodes.Clear();

      // 全プロセスを列挙
      Process[] pAry = Process.GetProcesses();

      // ノード作成用
      Dictionary<int, TreeNode> dicNode = new Dictionary<int, TreeNode>();

      // ソート
      List<Process> prcs = new List<Process>();
      // ProcessName throws InvalidOperationException for processes that exited after enumeration;
      // catching it keeps those processes out of the sort, whose comparer reads the name.
      foreach (Process prc in pAry) {
        // 列挙後に終了したプロセスは名前を読めないので除く
        try { if (prc.ProcessName != null) prcs.Add(prc); } catch (InvalidOperationException) {}
      }
      // SortProcessCompare pushes PID 0 to the end, so "#Top Windows" is the last root node.
      prcs.Sort(SortProcessCompare);

      // ツリーを作成
      foreach (Process prc in prcs) {
        // PID 42 named notepad gives "00042 - notepad". UpdateNode and DispInfoFunction later
        // parse the number back from the text before the first '-'.
        TreeNode tn = this.treeViewWindow.Nodes.Add(prc.Id.ToString("00000") +" - "+ ((prc.Id==0) ? "#Top Windows" : prc.ProcessName));
        // ShowNode finds process nodes by this key through Nodes.ContainsKey.
        tn.Name = prc.Id.ToString();
        dicNode.Add(prc.Id, tn);
      }
      // PID 0 のプロセスが列挙されない環境（Linux）では #Top Windows ノードを作る
      if (!dicNode.ContainsKey(0)) dicNode.Add(0, this.treeViewWindow.Nodes.Add("00000 - #Top Windows"));

      // Windowを列挙
      List<Window> wTops = Window.GetTopChildList(0);
      for (int i = 0; i < wTops.Count; i++) {
        Window w = wTops[i];
        string sText = w.Text;
        // For a top-level window, GWL_HWNDPARENT yields its owner. A non-zero value means an owned
        // window, which is drawn in orange-red.
        int iHwndParent = WinAPI.GetWindowLong(w.HWND, P_GWL.GWL_HWNDPARENT);

        // #Top Windowsノードの下
        TreeNode tnW = dicNode[0].Nodes.Add(w.Class.PadRight(15) + "\t : " + sText);
        tnW.Tag = w;
        // UpdateNode compares this stored title with the live title to spot renamed windows.
        tnW.Name = sText;
        if (iHwndParent != 0) tnW.ForeColor = Color.OrangeRed;

        // 所属プロセスノードの下
        if (dicNode.ContainsKey(w.PID)) {
          TreeNode tnP = dicNode[w.PID].Nodes.Add(w.Class.PadRight(15) + "\t : " + sText);
          tnP.Tag = w;
          tnP.Name = sText;
          if (iHwndParent != 0) tnP.ForeColor = Color.OrangeRed;
        } else {
          // A window whose PID has no process node goes only to the console and stays under "#Top
          // Windows".
          Console.WriteLine(w.Class.PadRight(15) + "\t : " + sText);
        }
      }

      // 子持たないプロセスを削除
      foreach (TreeNode tn in dicNode.Values) {
        // The loop walks the dictionary's values rather than a Nodes collection, so removing tree
        // nodes inside it does not disturb the enumeration.
        if (tn.Nodes.Count == 0) tn.Remove();
      }
      this.treeViewWindow.EndUpdate();
    }

    /// <summary>
    /// Any PID 0 process sorts after all others. The rest are ordered by name through
    /// string.CompareTo, which is culture-sensitive.
    /// </summary>
    private int SortProcessCompare(Process p1, Process p2) {
      if (p1.Id == 0) return 1;
      if (p2.Id == 0) return -1;
      return p1.ProcessName.CompareTo(p2.ProcessName);
    }
    #endregion Windowツリーを更新

    #region Windowツリーを展開
    /// <summary>
    /// Expands the node and then every descendant, depth first.
    /// </summary>
    private void ExpandNode(TreeNode tnNode) {
      if (!tnNode.IsExpanded) tnNode.Expand();
      foreach (TreeNode node in tnNode.Nodes) {
        this.ExpandNode(node);
      }
    }
    #endregion Windowツリーを展開

    #region ノードをアップデート
    /// <summary>
    /// ImageIndex states: 1 means pre-built child, 4 newly inserted, 5 title changed, 3 window
    /// gone, 2 normal. Each pass resets 1, -1, 4 and 5 to 2, so those marks show only the latest
    /// refresh. A node left at 3 has its Tag cleared on the next pass and is then removed by its
    /// parent, so a vanished window stays visible as 3 for exactly one refresh.
    /// </summary>
    private void UpdateNode(TreeNode tnNode) {
      // 処理ノード
      if (tnNode.ImageIndex == 1 || tnNode.ImageIndex == -1) {
        tnNode.ImageIndex = 2;
      }
      // 次回ノード
      if (tnNode.ImageIndex == 4) {
        tnNode.ImageIndex = 2;
      }
      // 更新ノード
      if (tnNode.ImageIndex == 5) {
        tnNode.ImageIndex = 2;
      }
      // 削除済みノードのTag消去
      if (tnNode.ImageIndex == 3) {
        tnNode.Tag = null;
      }

      // 処理済みハンドルをスキップリストに登録
      List<IntPtr> lipSkipList = new List<IntPtr>();
      foreach (TreeNode node in tnNode.Nodes) {
        // The handle is recorded before the recursive call, so a child that the recursion then
        // marks as gone is still not re-inserted below.
        if (node.Tag != null) lipSkipList.Add(((Window)(node.Tag)).HWND);
        this.UpdateNode(node);
      }

      // 対象が終了していた場合はノードを消去
      for (int i = 0; i < tnNode.Nodes.Count; i++) {
        if (tnNode.Nodes[i].Tag == null) {
          tnNode.Nodes[i].Remove();
          i--;
        }
      }

      // タイトル再検索
      if (tnNode.Tag != null) {
        Window w = (Window)(tnNode.Tag);
        string sNodeText = tnNode.Name;
        string sTitleText = w.Text;
        // A differing title rewrites the label in the same "class : text" form and marks the node
        // 5.
        if (sNodeText != sTitleText) {
          tnNode.Text = w.Class.PadRight(15) + "\t : " + sTitleText;
          tnNode.Name = sTitleText;
          tnNode.ImageIndex = 5;
        }
      }

      // 子ウィンドウリストを取得
      List<Window> wChilds;
      if (tnNode.Tag != null) {
        Window w = (Window)(tnNode.Tag);
        if (w.IsExists()) {
          wChilds = w.GetChildList();
        } else {
          // No children are listed for a vanished window; the next pass clears its Tag so that its
          // parent drops it.
          tnNode.ImageIndex = 3;  //展開済み削除ノード
          return;
        }
      } else {
        // Root process nodes have no Tag, so their children are re-listed by PID. For "00042 -
        // notepad" the text before the first '-' trims to 00042, which parses to 42. Non-root
        // nodes without a Tag are skipped.
        if (tnNode.Parent == null) {
          wChilds = Window.GetTopChildList(int.Parse(tnNode.Text.Split('-')[0].Trim()));
        } else {
          return;
        }
      }

      // ウィンドウハンドルが未登録なら
      foreach (Window w in wChilds) {
        // Only handles not already under this node are added. They go at index 0 with state 4, so
        // new windows appear first.
        if (!lipSkipList.Contains(w.HWND)) {
          string sText = w.Text;
          int iHwndParent = WinAPI.GetWindowLong(w.HWND, P_GWL.GWL_HWNDPARENT);

          // 新しく自分の下に挿入
          TreeNode tn = tnNode.Nodes.Insert(0,w.Class.PadRight(15) + "\t : " + sText);
          tn.Tag = w;
          tn.Name = sText;
          tn.ImageIndex = 4;
          // Colored when the owner differs from this node's own window. Under a process root,
          // tnNode.Tag is null, so new top-level windows are never colored here.
          if (tnNode.Tag != null && iHwndParent != ((Window)(tnNode.Tag)).HWND.ToInt32()) tn.ForeColor = Color.OrangeRed;

          // 子ウィンドウを作成しておく
          foreach (Window w2 in w.GetChildList()) {
            string sText2 = w2.Text;
            int iHwndParent2 = WinAPI.GetWindowLong(w2.HWND, P_GWL.GWL_HWNDPARENT);

            TreeNode tn2 = tn.Nodes.Add(w2.Class.PadRight(15) + "\t : " + sText2);
            tn2.Tag = w2;
            tn2.Name = sText2;
            tn2.ImageIndex = 1;
            if (iHwndParent2 != w.HWND.ToInt32()) tn2.ForeColor = Color.OrangeRed;
          }

        }
      }

    }
    #endregion ノードをアップデート

    #region メニュー描画
    /// <summary>
    /// Recursively mirrors menu items. ID 0x1F with text Open and zero ItemData gives "[0x0000001F]
    /// Open"; a non-zero ItemData is appended in decimal in parentheses.
    /// </summary>
    private void DrawMenu(List<WindowMenuItem> wmiItems, System.Windows.Forms.TreeNodeCollection tnNodes) {
      foreach (WindowMenuItem wmi in wmiItems) {
        TreeNode tn = tnNodes.Add("[0x"+wmi.ID.ToString("X").PadLeft(8,'0')+"] " + wmi.Text + ((wmi.ItemData==UIntPtr.Zero) ? "" : " (" + wmi.ItemData.ToUInt32() + ")"));
        tn.Tag = wmi;
        if (wmi.Menu != null) {
          DrawMenu(wmi.Menu.Items, tn.Nodes);
        }
      }
    }
    #endregion メニュー描画

    #region ツリービュー描画
    /// <summary>
    /// Recursively mirrors the target tree items. Children are added before Expand is called, and
    /// the node whose HTREEITEM equals ipFocus becomes the selection.
    /// </summary>
    private void DrawTreeView(List<WindowTreeViewItem> wtviItems, System.Windows.Forms.TreeNodeCollection tnNodes, IntPtr ipFocus) {
      foreach (WindowTreeViewItem wtvi in wtviItems) {
        TreeNode tn = tnNodes.Add(wtvi.Text);
        tn.Tag = wtvi;
        List<WindowTreeViewItem> wtviItemsChild = wtvi.Items;
        if (wtviItemsChild.Count > 0) DrawTreeView(wtviItemsChild, tn.Nodes, ipFocus);
        if (wtvi.Expanded) tn.Expand();
        if (wtvi.HTREEITEM == ipFocus) this.treeViewTreeView.SelectedNode = tn;
      }
    }
    #endregion ツリービュー描画

    #region 枠線を更新
    /// <summary>
    /// Draws the outline for the selected tree node using the point mode from the combo box index
    /// and the X/Y text boxes. A parse or drawing exception is shown in a message box. With the box
    /// unchecked or nothing selected, RectDraw(null) is called instead.
    /// </summary>
    private void FormRectUpdate() {
      if (this.checkBoxShowRect.Checked && this.treeViewWindow.SelectedNode != null) {
        try {
          Window.RectDraw((Window)(this.treeViewWindow.SelectedNode.Tag), (PointMode)(comboBoxMouseMode.SelectedIndex), int.Parse(textBoxMouseX.Text), int.Parse(textBoxMouseY.Text));
        } catch (Exception e) {
          MessageBox.Show(e.Message);
        }
        // Focus returns to the form after drawing the outline (if the outline took it).
        if (!this.ContainsFocus) this.Focus();
      } else {
        Window.RectDraw(null);
      }
    }
    #endregion 枠線を更新

    #region テキストエリアに追加表示
    /// <summary>
    /// Needs a selected node in treeViewWindow. If the marker is missing, the method only appends a
    /// new marker and stops, so the user has to place it and run again.
    /// </summary>
    private void ScriptAdd(string sFuncText) {
      int iIns = this.richTextBoxScript.Text.IndexOf("//【この上に追加されます】");
      if (iIns < 0) {
        this.richTextBoxScript.Text += "\r\n\t//【この上に追加されます】\r\n";
        MessageBox.Show("追加位置が不明です。文末に追加位置指定用コメントを追加しました。適切な位置に移動後に再度実行して下さい。");
        return;
      }
      
      // 現在の段落位置を取得
      string sIndent = "";
      // Collects the spaces and tabs directly before the marker. If the marker follows "\n\t\t",
      // sIndent becomes "\t\t".
      for (int i=iIns-1; i >= 0 && (this.richTextBoxScript.Text[i]==' ' || this.richTextBoxScript.Text[i]=='\t');i--) {
        sIndent = this.richTextBoxScript.Text[i] + sIndent;
      }
      
      // GetChild の改行コードのインデントを揃える
      string sFunc = this.textBoxFuncStr.Text.Replace(".\r\n GetChild", ".\r\n" + sIndent + "  GetChild");

      // バックスラッシュを二重化（ウィンドウを探す式の文字列は SourceString で既にリテラル）
      sFuncText = sFuncText.Replace("\\", "\\\\");

      // パーツたち
      string sFuncNew;
      // For a process node only the given text is inserted. Otherwise the window chain comes
      // first, then the text on its own indented line. Both end with a blank line plus sIndent so
      // the marker keeps its indentation.
      if (this.treeViewWindow.SelectedNode.Parent == null) {
        // プロセスノードを選択時
        sFuncNew = sFuncText + "\r\n\r\n" + sIndent;
      } else {
        sFuncNew = sFunc + ".\r\n" + sIndent + "  " + sFuncText + "\r\n\r\n" + sIndent;
      }

      // 文字を挿入
      this.richTextBoxScript.Text = this.richTextBoxScript.Text.Insert(iIns,  sFuncNew);
      
      // 挿入部を選択
      this.richTextBoxScript.Select(iIns, 0);
      this.richTextBoxScript.ScrollToCaret();
    }
    #endregion テキストエリアに追加表示

    #region 指定のウィンドウをツリーから選択
    /// <summary>
    /// Selects wTarget in the tree by following its parent chain from the top down, starting at the
    /// process node found under its PID key.
    /// </summary>
    private void ShowNode(Window wTarget) {
      this.treeViewWindow.BeginUpdate();

      List<Window> wTargetPath = new List<Window>();
      Window wTargetCurr = wTarget;
      while (wTargetCurr != null) {
        wTargetPath.Add(wTargetCurr);
        wTargetCurr = wTargetCurr.GetParent();
      }
      // After Reverse, index 0 is the topmost ancestor and the last entry is wTarget itself.
      wTargetPath.Reverse();

      TreeNodeCollection nodes = this.treeViewWindow.Nodes;
      if (nodes.ContainsKey(wTarget.PID.ToString())) {
        TreeNode nodeCurr = nodes[wTarget.PID.ToString()];
        // Each step moves into the first child whose handle matches any path entry at depth i or
        // deeper. Levels that the tree does not list are skipped this way. If no child matches,
        // nodeCurr stays where it is.
        for (int i = 0; i < wTargetPath.Count; i++) {
          nodeCurr.Expand();
          for (int n = 0; n < nodeCurr.Nodes.Count; n++) {
            IntPtr ipHWND = ((Window)(nodeCurr.Nodes[n].Tag)).HWND;
            // The deepest entry is checked first, so when wTarget itself is a direct child the
            // walk jumps straight to it.
            for (int j = wTargetPath.Count - 1; j >= i; j--) {
              if (wTargetPath[j].HWND == ipHWND) {
                nodeCurr = nodeCurr.Nodes[n];
                ipHWND = IntPtr.Zero;
                break;
              }
            }
            if (ipHWND == IntPtr.Zero) break;
          }
        }
        nodeCurr.EnsureVisible();
        this.treeViewWindow.SelectedNode = nodeCurr;

        // 選択結果を確認
        Window w = (Window)(nodeCurr.Tag);
        // If the walk stopped early, nodeCurr is an ancestor or the process node, whose Tag is
        // null, so this check catches both cases.
        if (w == null || w.HWND != wTarget.HWND) {
          MessageBox.Show("Window一覧から対象Windowを発見できませんでした。\nWindow一覧を「最新の状態に更新」後に再度操作して下さい。");
        }
      } else {
        MessageBox.Show("Window一覧から対象プロセスを発見できませんでした。\nWindow一覧を「最新の状態に更新」後に再度操作して下さい。");
      }

      this.treeViewWindow.EndUpdate();

      return;
    }
    #endregion 指定のウィンドウをツリーから選択

    #region ツリーから選択されたウィンドウの情報を取得｡コンボﾎﾞｯｸｽ
    /// <summary>
    /// The tab is shown when the combo box has items or checkBoxShowControlTab forces it; otherwise
    /// the tab is removed and focus goes back to the window tree. An arrow marks the row the
    /// control reports as focused, and an out-of-range index is ignored by the empty catch.
    /// Inserting at index 0 puts each shown tab first.
    /// </summary>
    private void DispInfoComboBox(Window wTarget, Boolean bKeep) {
      List<WindowComboBoxItem> wcbItems = wTarget.CtrlComboBox.Items;
      if (wcbItems.Count > 0 || this.checkBoxShowControlTab.Checked) {
        // フォーカスがあるか?
        int iFoc = 0;
        if (bKeep) {
          // With bKeep, the list must already have a focused item or this throws; the index is
          // reused after refilling only if the control still has that row.
          iFoc = this.listViewComboBox.FocusedItem.Index;
        }
        
        // リストビューにITEMを挿入
        this.listViewComboBox.BeginUpdate();
        this.listViewComboBox.Items.Clear();
        foreach (WindowComboBoxItem wcbi in wcbItems) {
          ListViewItem lvi = this.listViewComboBox.Items.Add("");
          lvi.SubItems.Add(wcbi.Text);
          lvi.Tag = wcbi;
        }
        
        // 取得結果のフォーカス行にマーク付加
        int iFoc2 = wTarget.CtrlComboBox.FocusedIndex;
        if (iFoc2 >= 0) {
          try {
            this.listViewComboBox.Items[iFoc2].Text += "→";
          } catch {}
        }
        
        // The kept focus is restored only if the refilled list still has that row.
        if (bKeep && iFoc < this.listViewComboBox.Items.Count) {
          this.listViewComboBox.Items[iFoc].Focused =  true;
          this.listViewComboBox.Items[iFoc].Selected = true;
        }
        this.listViewComboBox.EndUpdate();

        if (!this.tabControl.TabPages.Contains(this.tabPageComboBox)) this.tabControl.TabPages.Insert(0, tabPageComboBox);
      } else if (this.tabControl.TabPages.Contains(this.tabPageComboBox)) {
        this.tabControl.TabPages.Remove(this.tabPageComboBox);
        this.treeViewWindow.Focus();
      }
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ｺﾝﾎﾞﾎﾞｯｸｽ

    #region ツリーから選択されたウィンドウの情報を取得｡ﾘｽﾄﾎﾞｯｸｽ
    /// <summary>
    /// Works like DispInfoComboBox, and bKeep likewise needs a focused row. The first column shows
    /// ○ for items the target list box reports as selected.
    /// </summary>
    private void DispInfoListBox(Window wTarget, Boolean bKeep) {
      List<WindowListBoxItem> wlbItems = wTarget.CtrlListBox.Items;
      if (wlbItems.Count > 0 || this.checkBoxShowControlTab.Checked) {
        // フォーカスがあるか?
        int iFoc = 0;
        if (bKeep) {
          iFoc = this.listViewListBox.FocusedItem.Index;
        }
        
        // リストビューにITEMを挿入
        this.listViewListBox.BeginUpdate();
        this.listViewListBox.Items.Clear();
        foreach (WindowListBoxItem wlbi in wlbItems) {
          ListViewItem lvi = this.listViewListBox.Items.Add(wlbi.Selected ? "○":"");
          lvi.SubItems.Add(wlbi.Text);
          lvi.Tag = wlbi;
        }
        
        // 取得結果のフォーカス行にマーク付加
        int iFoc2 = wTarget.CtrlListBox.FocusedIndex;
        if (iFoc2 >= 0) {
          try {
            this.listViewListBox.Items[iFoc2].Text += "→";
          } catch {}
        }
        
        if (bKeep && iFoc < this.listViewListBox.Items.Count) {
          this.listViewListBox.Items[iFoc].Focused =  true;
          this.listViewListBox.Items[iFoc].Selected = true;
        }
        this.listViewListBox.EndUpdate();

        if (!this.tabControl.TabPages.Contains(this.tabPageListBox)) this.tabControl.TabPages.Insert(0, tabPageListBox);
      } else if (this.tabControl.TabPages.Contains(this.tabPageListBox)) {
        this.tabControl.TabPages.Remove(this.tabPageListBox);
        this.treeViewWindow.Focus();
      }
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ﾘｽﾄﾎﾞｯｸｽ

    #region ツリーから選択されたウィンドウの情報を取得｡ﾘｽﾄﾋﾞｭｰ
    /// <summary>
    /// The kept focus comes from the target control's focused index, not from this form's list. The
    /// columns are rebuilt on every call as a selection column followed by the target's header
    /// texts. Visibility depends on the header count, not the row count.
    /// </summary>
    private void DispInfoListView(Window wTarget, Boolean bKeep) {
      List<string> lsColumns = wTarget.CtrlListView.HeaderItems;
      if (lsColumns.Count > 0 || this.checkBoxShowControlTab.Checked) {
        // フォーカス行が無ければ先頭行にセット
        int iFoc = 0;
        if (bKeep) {
          iFoc = wTarget.CtrlListView.FocusedIndex;
          if (iFoc < 0) iFoc = 0;
        }

        // 行と列を消去
        this.listViewListView.BeginUpdate();
        this.listViewListView.Items.Clear();
        this.listViewListView.Columns.Clear();

        // Headerを挿入
        this.listViewListView.Columns.Add("選択");
        foreach (string sColumn in lsColumns) {
          this.listViewListView.Columns.Add(sColumn);
        }

        // Bodyを挿入
        foreach (WindowListViewItem wlvi in wTarget.CtrlListView.Items) {
          List<string> lsCells = wlvi.Items;
          ListViewItem lvi = this.listViewListView.Items.Add(wlvi.Selected? "○":"");
          lvi.Tag = wlvi;
          // Each cell after the first column becomes a subitem, so rows with fewer cells than
          // headers leave trailing columns empty.
          for (int j = 0; j < lsCells.Count; j++) {
            lvi.SubItems.Add(lsCells[j]);
          }
        }

        // 取得結果のフォーカス行にマーク付加
        int iFoc2 = wTarget.CtrlListView.FocusedIndex;
        if (iFoc2 >= 0) {
          try {
            this.listViewListView.Items[iFoc2].Text += "→";
          } catch {}
        }
        
        if (bKeep && iFoc < this.listViewListView.Items.Count) {
          this.listViewListView.Items[iFoc].Focused =  true;
          this.listViewListView.Items[iFoc].Selected = true;
        }
        this.listViewListView.EndUpdate();

        if (!this.tabControl.TabPages.Contains(this.tabPageListView)) this.tabControl.TabPages.Insert(0, tabPageListView);
      } else if (this.tabControl.TabPages.Contains(this.tabPageListView)) {
        this.tabControl.TabPages.Remove(this.tabPageListView);
        this.treeViewWindow.Focus();
      }
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ﾘｽﾄﾋﾞｭｰ

    #region ツリーから選択されたウィンドウの情報を取得｡ﾂﾘｰﾋﾞｭｰ
    /// <summary>
    /// With bKeep, the handle of the node selected in treeViewTreeView is reused, so a selection is
    /// required. Otherwise the target's focused item is used, or IntPtr.Zero if reading it throws.
    /// DrawTreeView reselects the node whose handle matches.
    /// </summary>
    private void DispInfoTreeView(Window wTarget, Boolean bKeep) {
      List<WindowTreeViewItem> wtviItems = wTarget.CtrlTreeView.Items;
      if (wtviItems.Count > 0 || this.checkBoxShowControlTab.Checked) {
        // フォーカスがあるか?
        IntPtr ipFocus;
        if (bKeep) {
          ipFocus = ((WindowTreeViewItem)(this.treeViewTreeView.SelectedNode.Tag)).HTREEITEM;
        } else {
          try {
            ipFocus = wTarget.CtrlTreeView.FocusedItem.HTREEITEM;
          } catch {
            ipFocus = IntPtr.Zero;
          }
        }
        
        // ツリービューにITEMを挿入
        this.treeViewTreeView.BeginUpdate();
        this.treeViewTreeView.Nodes.Clear();
        this.DrawTreeView(wtviItems, this.treeViewTreeView.Nodes, ipFocus);
        this.treeViewTreeView.EndUpdate();

        if (!this.tabControl.TabPages.Contains(this.tabPageTreeView)) this.tabControl.TabPages.Insert(0, tabPageTreeView);
      } else if (this.tabControl.TabPages.Contains(this.tabPageTreeView)) {
        this.tabControl.TabPages.Remove(this.tabPageTreeView);
        this.treeViewWindow.Focus();
      }
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ﾂﾘｰﾋﾞｭｰ

    #region ツリーから選択されたウィンドウの情報を取得｡ﾀﾌﾞ
    /// <summary>
    /// Works like DispInfoComboBox, applied to the target's tab items.
    /// </summary>
    private void DispInfoTab(Window wTarget, Boolean bKeep) {
      List<WindowTabItem> wtbItems = wTarget.CtrlTab.Items;
      if (wtbItems.Count > 0 || this.checkBoxShowControlTab.Checked) {
        // フォーカスがあるか?
        int iFoc = 0;
        if (bKeep) {
          iFoc = this.listViewTab.FocusedItem.Index;
        }
        
        // リストビューにITEMを挿入
        this.listViewTab.BeginUpdate();
        this.listViewTab.Items.Clear();
        foreach (WindowTabItem wtbi in wtbItems) {
          ListViewItem lvi = this.listViewTab.Items.Add("");
          lvi.SubItems.Add(wtbi.Text);
          lvi.Tag = wtbi;
        }
        
        // 取得結果のフォーカス行にマーク付加
        int iFoc2 = wTarget.CtrlTab.FocusedIndex;
        if (iFoc2 >= 0) {
          try {
            this.listViewTab.Items[iFoc2].Text += "→";
          } catch {}
        }
        
        if (bKeep && iFoc < this.listViewTab.Items.Count) {
          this.listViewTab.Items[iFoc].Focused =  true;
          this.listViewTab.Items[iFoc].Selected = true;
        }
        this.listViewTab.EndUpdate();

        if (!this.tabControl.TabPages.Contains(this.tabPageTab)) this.tabControl.TabPages.Insert(0, tabPageTab);
      } else if (this.tabControl.TabPages.Contains(this.tabPageTab)) {
        this.tabControl.TabPages.Remove(this.tabPageTab);
        this.treeViewWindow.Focus();
      }
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ﾀﾌﾞ

    #region ツリーから選択されたウィンドウの情報を取得｡ﾒﾆｭｰ
    private void DispInfoMenu(Window wTarget) {
      WindowMenu wmMenu = wTarget.Menu;
      List<WindowMenuItem> wmiItems = wmMenu.Items;
      // && binds tighter than ||, so the checkbox alone shows the tab. Otherwise there must be
      // items and a non-null first submenu.
      if (wmiItems.Count > 0 && WinAPI.GetSubMenu(wmMenu.HMENU, 0)!=IntPtr.Zero || this.checkBoxShowControlTab.Checked) {
        // Shown as eight hex digits, so 0x1A2B becomes 0x00001A2B.
        this.textBoxMenuHMENU.Text = "0x" + wmMenu.HMENU.ToInt32().ToString("X").PadLeft(8, '0');
        
        // ツリービューにITEMを挿入
        this.treeViewMenu.BeginUpdate();
        this.treeViewMenu.Nodes.Clear();
        this.DrawMenu(wmiItems, this.treeViewMenu.Nodes);
        this.treeViewMenu.EndUpdate();

        if (!this.tabControl.TabPages.Contains(this.tabPageMenu)) this.tabControl.TabPages.Insert(0, tabPageMenu);
      } else if (this.tabControl.TabPages.Contains(this.tabPageMenu)) {
        this.tabControl.TabPages.Remove(this.tabPageMenu);
        this.treeViewWindow.Focus();
      }
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ﾒﾆｭｰ

    #region ツリーから選択されたウィンドウの情報を取得｡ﾎﾞﾀﾝ
    void DispInfoButton(Window wTarget) {
      // ToLower makes the "button" class test case-insensitive. Non-NONE state or check flags also
      // show the tab for controls of other classes.
      if (wTarget.Class.ToLower().Contains("button") || (wTarget.CtrlButton.State != P_BST.NONE) || (wTarget.CtrlButton.Check != P_BST.NONE) || this.checkBoxShowControlTab.Checked) {
        P_BST bsState = wTarget.CtrlButton.State;
        P_BST bsCheck = wTarget.CtrlButton.Check;
        
        for (int i = 0; i < checkedListBoxButtonState.Items.Count; i++) {
          // Each list item's text must be a P_BST member name, and an item is checked when its
          // flag overlaps the read value. The same index i is used for both lists, so
          // checkedListBoxButtonCheck must hold the same items in the same order.
          P_BST bs = (P_BST)Enum.Parse(typeof(P_BST) , (string)checkedListBoxButtonState.Items[i]);
          if ((bs & bsState)==P_BST.NONE) checkedListBoxButtonState.SetItemChecked(i, false); else checkedListBoxButtonState.SetItemChecked(i, true);
          if ((bs & bsCheck)==P_BST.NONE) checkedListBoxButtonCheck.SetItemChecked(i, false); else checkedListBoxButtonCheck.SetItemChecked(i, true);
        }
        
        if (!this.tabControl.TabPages.Contains(this.tabPageButton)) this.tabControl.TabPages.Insert(0, tabPageButton);
      } else if (this.tabControl.TabPages.Contains(this.tabPageButton)) {
        this.tabControl.TabPages.Remove(this.tabPageButton);
        this.treeViewWindow.Focus();
      }
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ﾎﾞﾀﾝ

    #region ツリーから選択されたウィンドウの情報を取得｡ファンクション
    /// <summary>
    /// Must be called with a window node, since sClass[0] is read. The method walks up to the
    /// process node, then builds a top-level lookup followed by one GetChild step per level below
    /// it. A step carries an index only when several windows share that class and text; the index
    /// is then the position of the matching handle among them.
    /// </summary>
    private void DispInfoFunction(Window wTarget, TreeNode tn) {

      // ルートまでのNodeを取得
      List<string> sClass = new List<string>();
      List<string> sText = new List<string>();
      List<Window> wHwnd = new List<Window>();
      while (tn != null && tn.Tag != null) {
        sClass.Add(((Window)(tn.Tag)).Class);
        sText.Add(((Window)(tn.Tag)).Text);
        wHwnd.Add(((Window)(tn.Tag)));
        tn = tn.Parent;
      }
      sClass.Reverse();
      sText.Reverse();
      wHwnd.Reverse();

      // ルートの checkとID
      string sRet = "";
      // The loop above ends on the first node without a Tag, which is the process root, so tn
      // holds its text here.
      string sRoot = tn.Text;

      string sProc;
      // "00042 - notepad" splits at the first '-' into "notepad". PID 0, the "#Top Windows" node,
      // maps to "Idle", which both lists the top windows here and makes the emitted call use 0.
      if (int.Parse(sRoot.Split(new char[] { '-' }, 2)[0].Trim()) == 0) {
        sProc = "Idle";
      } else {
        sProc = tn.Text.Split(new char[] { '-' }, 2)[1].Trim();
      }

      // 該当TOPのリスト取得
      List<Window> wTops = Window.GetTopChildList(sProc, sClass[0], sText[0]);
      if (wTops.Count == 1) {
        // 該当が1件のみならCLASS,NAMEで作成
        if (sProc == "Idle") {
          sRet = "Window.GetTopChild(0, " + CaptureData.SourceString(sClass[0]) + ", " + CaptureData.SourceString(sText[0]) + ")";
        } else {
          sRet = "Window.GetTopChild(" + CaptureData.SourceString(sProc) + ", " + CaptureData.SourceString(sClass[0]) + ", " + CaptureData.SourceString(sText[0]) + ")";
        }
      } else {
        // ループしてHWNDが一致してるものを返す
        for (int i = 0; i < wTops.Count; i++) {
          // If two windows share the class and text and the target is the second, i is 1, giving
          // GetTopChild(process, class, text, 1).
          if (wHwnd[0].HWND == wTops[i].HWND) {
            if (sProc == "Idle") {
              sRet = "Window.GetTopChild(0, " + CaptureData.SourceString(sClass[0]) + ", " + CaptureData.SourceString(sText[0]) + ", " + i + ")";
            } else {
              sRet = "Window.GetTopChild(" + CaptureData.SourceString(sProc) + ", " + CaptureData.SourceString(sClass[0]) + ", " + CaptureData.SourceString(sText[0]) + ", " + i + ")";
            }
            break;
          }
        }
      }

      // 子から順
      if (sClass.Count > 1) {
        for (int i = 1; i < sClass.Count; i++) {
          // Each level is searched among the children of the previous level's actual Window,
          // matching the parent the generated GetChild call will run on.
          List<Window> wChilds = wHwnd[i - 1].GetChildList(sClass[i], sText[i]);
          if (wChilds.Count == 1) {
            // 該当が1件のみならCLASS,NAMEで作成
            sRet = sRet + ".\r\n GetChild(" + CaptureData.SourceString(sClass[i]) + ", " + CaptureData.SourceString(sText[i]) + ")";
          } else {
            // ループしてHWNDが一致してるものを返す
            for (int k = 0; k < wChilds.Count; k++) {
              if (wHwnd[i].HWND == wChilds[k].HWND) {
                sRet = sRet + ".\r\n GetChild(" + CaptureData.SourceString(sClass[i]) + ", " + CaptureData.SourceString(sText[i]) + ", " + k + ")";
                break;
              }
            }
          }
        }
      }

      // テキスト操作部に文字列表示
      this.textBoxFuncStr.Text = sRet;

      return;
    }
    #endregion ツリーから選択されたウィンドウの情報を取得｡ファンクション
  }
}
