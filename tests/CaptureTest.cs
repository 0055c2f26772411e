// 記録（InputCapture）と記録内容（CaptureData / CaptureDataWriter / FormCapture の子フォーム）のテスト
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using NUnit.Framework;
using MISAZO.Main;
using MISAZO.WindowController;
using MISAZO.WindowController.Tool;

namespace MISAZO.Tests {
  [TestFixture]
  public class CaptureTest {
    /// <summary>
    /// Holds the winmine process started by the replay test; TearDown kills it when it is still
    /// running, so a failed assertion leaves no game behind.
    /// </summary>
    private Process ProcMine;
    /// <summary>
    /// Holds the forms a test makes; TearDown disposes them even when the test fails.
    /// </summary>
    private List<Form> Forms = new List<Form>();

    [TearDown]
    public void TearDown() {
      if (ProcMine != null && !ProcMine.HasExited) ProcMine.Kill();
      ProcMine = null;
      foreach (Form f in Forms) f.Dispose();
      Forms.Clear();
    }

    #region データ作成
    // トップ 0x100(pid 10 "proc1") > 子 0x101 > 孫 0x102、トップ 0x200(pid 20 "proc2")
    private static CaptureData NewData() {
      // Class and Text hold a quote, backslashes and a regex pattern, which the source generator
      // and the file writer both have to escape.
      CaptureData cData = new CaptureData();
      AddWindow(cData, 0x100, 0, 0x100, "proc1", 10, "Cls\"x", "t\\1", 1);
      AddWindow(cData, 0x101, 0x100, 0x100, null, 10, "Btn\\d+", null, -1);
      AddWindow(cData, 0x102, 0x101, 0x100, null, 10, null, "OK", -2);
      AddWindow(cData, 0x200, 0, 0x200, "proc2", 20, "C2", "T2", -1);
      return cData;
    }

    /// <summary>
    /// Each window goes both into the Windows list and into HWNDtoWindowInfo, the two views the
    /// code under test expects to agree.
    /// </summary>
    private static WindowInfo AddWindow(CaptureData cData, int iHWND, int iParent, int iRoot, string sProc, int iPID, string sClass, string sText, int iSameNum) {
      WindowInfo wi = new WindowInfo();
      wi.HWND = new IntPtr(iHWND);
      wi.Parent = new IntPtr(iParent);
      wi.Root = new IntPtr(iRoot);
      wi.ProcName = sProc;
      wi.ProcID = iPID;
      wi.Class = sClass;
      wi.Text = sText;
      wi.SameNum = iSameNum;
      cData.Windows.Add(wi);
      cData.HWNDtoWindowInfo.Add(wi.HWND, wi);
      return wi;
    }

    /// <summary>
    /// Items are appended in call order, so each test lists its rows in the order they would have
    /// been recorded.
    /// </summary>
    private static T Add<T>(CaptureData cData, int iHWND, uint uTime) where T : CaptureDataItem, new() {
      T cdItem = new T();
      cdItem.HWND = new IntPtr(iHWND);
      cdItem.Time = uTime;
      cData.Items.Add(cdItem);
      return cdItem;
    }

    /// <summary>
    /// Button rows always target the child window 0x101.
    /// </summary>
    private static CaptureMouseButton AddBtn<T>(CaptureData cData, uint uTime, MBtn mBtn, int iX, int iY) where T : CaptureMouseButton, new() {
      CaptureMouseButton cBtn = Add<T>(cData, 0x101, uTime);
      cBtn.Btn = mBtn;
      cBtn.DX = iX;
      cBtn.DY = iY;
      return cBtn;
    }

    /// <summary>
    /// Key rows always target the top window 0x100; passing no key gives a row with an empty key
    /// list.
    /// </summary>
    private static void AddKey<T>(CaptureData cData, uint uTime, params KBtn[] kKeys) where T : CaptureKey, new() {
      Add<T>(cData, 0x100, uTime).Keys.AddRange(kKeys);
    }

    private static string Kinds(CaptureData cData) {
      List<string> sKinds = new List<string>();
      // Gives one word per row: the type name without Capture, plus the key codes in decimal. A
      // CaptureKeyClick with keys 0x41 and 0x42 becomes KeyClick:65:66.
      foreach (CaptureDataItem cdItem in cData.Items) {
        string sKind = cdItem.GetType().Name.Replace("Capture", "");
        if (cdItem is CaptureKey) {
          foreach (KBtn k in ((CaptureKey)cdItem).Keys) sKind += ":" + (int)k;
        }
        sKinds.Add(sKind);
      }
      return string.Join(" ", sKinds.ToArray());
    }
    #endregion

    [Test]
    public void Optimize_JoinsMouseDownUpIntoClickAndTwoClicksIntoDblClick() {
      CaptureData cData = NewData();
      // The first down and up are 50 ms and one pixel apart and become a Click; the second pair
      // becomes another Click. The two Clicks, 100 ms apart, become one DblClick that keeps the
      // first press's time and point (1000, 10, 10).
      AddBtn<CaptureMouseDown>(cData, 1000, MBtn.Left, 10, 10);
      AddBtn<CaptureMouseUp>(cData, 1050, MBtn.Left, 11, 10);
      AddBtn<CaptureMouseDown>(cData, 1100, MBtn.Left, 10, 11);
      AddBtn<CaptureMouseUp>(cData, 1150, MBtn.Left, 10, 11);
      // 間にマウス移動 → まとめない
      AddBtn<CaptureMouseDown>(cData, 3000, MBtn.Left, 10, 10);
      Add<CaptureMouseMove>(cData, 0x101, 3010);
      AddBtn<CaptureMouseUp>(cData, 3050, MBtn.Left, 10, 10);
      // 離れた位置（ドラッグ）→ まとめない
      AddBtn<CaptureMouseDown>(cData, 5000, MBtn.Right, 10, 10);
      AddBtn<CaptureMouseUp>(cData, 5050, MBtn.Right, 40, 40);
      // Click 2回でも閾値より遅ければ Click のまま
      AddBtn<CaptureMouseDown>(cData, 7000, MBtn.Left, 10, 10);
      AddBtn<CaptureMouseUp>(cData, 7050, MBtn.Left, 10, 10);
      // This press comes GetDoubleClickTime() + 60 ms after the previous one, just past the system
      // double-click time, so both Clicks stay apart.
      AddBtn<CaptureMouseDown>(cData, 7060 + MISAZO.WindowController.API.WinAPI.GetDoubleClickTime(), MBtn.Left, 10, 10);
      AddBtn<CaptureMouseUp>(cData, 7100 + MISAZO.WindowController.API.WinAPI.GetDoubleClickTime(), MBtn.Left, 10, 10);

      cData.Optimize();

      Assert.AreEqual("MouseDblClick MouseDown MouseMove MouseUp MouseDown MouseUp MouseClick MouseClick", Kinds(cData));
      CaptureMouseDblClick cDbl = (CaptureMouseDblClick)cData.Items[0];
      Assert.AreEqual(new int[] { 1000, 10, 10 }, new int[] { (int)cDbl.Time, cDbl.DX, cDbl.DY });
    }

    [Test]
    public void Optimize_JoinsKeysTypedWithin500msButNotAcrossOtherRows() {
      CaptureData cData = NewData();
      // A, B and C start 400 ms apart and become one KeyClick:65:66:67. The MouseMove row at 900
      // cuts the run, so D stands alone, and E follows D by more than 500 ms, so it cannot join it
      // either.
      AddKey<CaptureKeyDown>(cData, 0, (KBtn)0x41);
      AddKey<CaptureKeyUp>(cData, 50, (KBtn)0x41);
      AddKey<CaptureKeyDown>(cData, 400, (KBtn)0x42);
      AddKey<CaptureKeyUp>(cData, 450, (KBtn)0x42);
      AddKey<CaptureKeyDown>(cData, 800, (KBtn)0x43);
      AddKey<CaptureKeyUp>(cData, 850, (KBtn)0x43);
      Add<CaptureMouseMove>(cData, 0x100, 900);
      AddKey<CaptureKeyDown>(cData, 950, (KBtn)0x44);
      AddKey<CaptureKeyUp>(cData, 1000, (KBtn)0x44);
      // 500ms を超えた
      AddKey<CaptureKeyDown>(cData, 1600, (KBtn)0x45);
      AddKey<CaptureKeyUp>(cData, 1650, (KBtn)0x45);
      // Shift を押したままの A
      AddKey<CaptureKeyDown>(cData, 3000, (KBtn)0x10);
      AddKey<CaptureKeyDown>(cData, 3050, (KBtn)0x41);
      AddKey<CaptureKeyUp>(cData, 3100, (KBtn)0x41);
      AddKey<CaptureKeyUp>(cData, 3150, (KBtn)0x10);

      cData.Optimize();

      Assert.AreEqual("KeyClick:65:66:67 MouseMove KeyClick:68 KeyClick:69 KeyDown:16 KeyClick:65 KeyUp:16", Kinds(cData));
      // The joined row keeps the time of its first key-down.
      Assert.AreEqual(0u, cData.Items[0].Time);
    }

    [Test]
    public void RemoveNoRelationWindowInfo_KeepsWindowsInUseAndTheirAncestors() {
      CaptureData cData = NewData();
      // Only 0x102 is used by a row. It keeps its parent 0x101 and the top window 0x100, while
      // 0x200 leaves both the list and the dictionary. IntPtr.ToString writes decimal, so the
      // handles read as 256, 257 and 258.
      Add<CaptureMouseMove>(cData, 0x102, 0);

      cData.RemoveNoRelationWindowInfo();

      Assert.AreEqual(new string[] { "256", "257", "258" }, cData.Windows.ConvertAll(wi => wi.HWND.ToString()).ToArray());
      Assert.IsFalse(cData.HWNDtoWindowInfo.ContainsKey(new IntPtr(0x200)));
    }

    [Test]
    public void MakeSource_FindsWindowsWithSameNumAndRegexAndCompiles() {
      CaptureData cData = NewData();
      // Setting RegOptClass on 0x101 makes the generated lookup build a Regex with those options;
      // RegOptText None with a null Text gives a (Regex)null argument.
      cData.HWNDtoWindowInfo[new IntPtr(0x101)].RegOptClass = RegexOptions.IgnoreCase | RegexOptions.Multiline;
      cData.HWNDtoWindowInfo[new IntPtr(0x101)].RegOptText = RegexOptions.None;
      // The move at 1000 and the click at 1250 yield Sleep(250) between them, the difference of
      // the two times; MovingTime 300 goes into the MouseMove call itself.
      CaptureMouseMove cMove = Add<CaptureMouseMove>(cData, 0x101, 1000);
      cMove.PointMode = PointMode.WindowRatio;
      cMove.DX = 50;
      cMove.DY = 25;
      cMove.MovingTime = 300;
      AddBtn<CaptureMouseClick>(cData, 1250, MBtn.Right, 10, 20);
      Add<CaptureMouseDblClick>(cData, 0x102, 1300);
      Add<CaptureMouseDown>(cData, 0x100, 1300);
      Add<CaptureMouseUp>(cData, 0x100, 1400);
      // 0x88, 0x89 は名前の無い（未割り当ての）キーコード
      AddKey<CaptureKeyClick>(cData, 1500, KBtn.ESCAPE, (KBtn)0x88);
      AddKey<CaptureKeyDown>(cData, 1600, (KBtn)0x89);
      AddKey<CaptureKeyUp>(cData, 1700, (KBtn)0x89);

      string sSource = cData.MakeSource();

      StringAssert.StartsWith("using System;\nusing MISAZO.WindowController;\n\npublic class Test {\n\tpublic static void Main() {\n", sSource);
      StringAssert.Contains("\t\tWindow w0 = Window.GetTopChild(\"proc1\", \"Cls\\\"x\", \"t\\\\1\", 1);\n"
        + "\t\tWindow w1 = w0.GetChild(new System.Text.RegularExpressions.Regex(@\"Btn\\d+\", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline), (System.Text.RegularExpressions.Regex)null);\n"
        + "\t\tw1.MouseMove(PointMode.WindowRatio, 50, 25, 300);\n"
        + "\t\tSystem.Threading.Thread.Sleep(250);\n"
        + "\t\tw1.MouseE(MType.ClickLeft, MBtn.Right, PointMode.WindowAuto, 10, 20);\n", sSource);
      StringAssert.Contains("\t\tWindow w2 = w1.GetChild((string)null, \"OK\");\n\t\tw2.MouseE(MType.DblClick, MBtn.Left, PointMode.WindowAuto, 0, 0);\n", sSource);
      StringAssert.Contains("\t\tw0.MouseE(MType.Down, MBtn.Left, PointMode.WindowAuto, 0, 0);\n", sSource);
      StringAssert.Contains("\t\tw0.KeyF(KType.Click, KMod.None, KBtn.ESCAPE, (KBtn)136);\n", sSource);
      // The source ends with the 100 ms gap from 1600 to 1700, the key-up on w0, and the marker
      // line that closes Main.
      StringAssert.EndsWith("\t\tSystem.Threading.Thread.Sleep(100);\n\t\tw0.KeyF(KType.Up, KMod.None, (KBtn)137);\n\t\t\n\t\t//【この上に追加されます】\n\t}\n}", sSource);

      // WindowController のコンパイルと同じ参照でコンパイルできる
      CompilerParameters cp = new CompilerParameters(new string[] { typeof(Window).Assembly.Location, "System.dll", "System.Windows.Forms.dll", "System.Drawing.dll" });
      cp.GenerateInMemory = true;
      CompilerResults cr = new CSharpCodeProvider().CompileAssemblyFromSource(cp, sSource);
      Assert.AreEqual(0, cr.Errors.Count, cr.Errors.Count > 0 ? cr.Errors[0].ToString() : "");
    }

    [Test]
    public void SaveLoad_RoundTripsEveryKindAndField() {
      CaptureData cData = NewData();
      WindowInfo wi = cData.HWNDtoWindowInfo[new IntPtr(0x101)];
      wi.Text = "タブ\t改行\r\n\\n";
      wi.RegOptClass = RegexOptions.IgnoreCase;
      wi.RegOptText = RegexOptions.None;
      CaptureMouseMove cMove = Add<CaptureMouseMove>(cData, 0x102, 4000000000);
      cMove.PointMode = PointMode.WindowRightBottom;
      cMove.DX = -5;
      cMove.DY = 7;
      cMove.MovingTime = 120;
      AddBtn<CaptureMouseDown>(cData, 1, MBtn.Middle, 1, 2);
      AddBtn<CaptureMouseUp>(cData, 2, MBtn.Right, 3, 4);
      AddBtn<CaptureMouseClick>(cData, 3, MBtn.Left, 5, 6).PointMode = PointMode.WindowRatio;
      AddBtn<CaptureMouseDblClick>(cData, 4, MBtn.Left, 7, 8);
      AddKey<CaptureKeyDown>(cData, 5, (KBtn)0x10);
      AddKey<CaptureKeyUp>(cData, 6, (KBtn)0x10);
      AddKey<CaptureKeyClick>(cData, 7, KBtn.ESCAPE, (KBtn)0x41, (KBtn)0xFE);
      AddKey<CaptureKeyClick>(cData, 8);
      string sPath1 = Path.GetTempFileName(), sPath2 = Path.GetTempFileName();
      try {
        CaptureDataWriter.Save(sPath1, cData);
        CaptureData cLoad = CaptureDataWriter.Load(sPath1);
        CaptureDataWriter.Save(sPath2, cLoad);

        Assert.AreEqual(File.ReadAllText(sPath1), File.ReadAllText(sPath2));
        Assert.AreEqual(Kinds(cData), Kinds(cLoad));
        WindowInfo wiLoad = cLoad.HWNDtoWindowInfo[new IntPtr(0x101)];
        Assert.AreEqual(new object[] { "タブ\t改行\r\n\\n", null, new IntPtr(0x100), new IntPtr(0x100), RegexOptions.IgnoreCase, RegexOptions.None, -1, 10 },
          new object[] { wiLoad.Text, wiLoad.ProcName, wiLoad.Parent, wiLoad.Root, wiLoad.RegOptClass, wiLoad.RegOptText, wiLoad.SameNum, wiLoad.ProcID });
        // Windows[2] (0x102) has a null Class and never had RegOptClass set; it must load with the
        // null kept and the option as (RegexOptions)(-1).
        Assert.AreEqual(new object[] { null, "OK", -2, (RegexOptions)(-1) }, new object[] { cLoad.Windows[2].Class, cLoad.Windows[2].Text, cLoad.Windows[2].SameNum, cLoad.Windows[2].RegOptClass });
        CaptureMouseMove cMoveLoad = (CaptureMouseMove)cLoad.Items[0];
        Assert.AreEqual(new object[] { new IntPtr(0x102), 4000000000u, PointMode.WindowRightBottom, -5, 7, 120 },
          new object[] { cMoveLoad.HWND, cMoveLoad.Time, cMoveLoad.PointMode, cMoveLoad.DX, cMoveLoad.DY, cMoveLoad.MovingTime });
        Assert.AreEqual(MBtn.Middle, ((CaptureMouseButton)cLoad.Items[1]).Btn);
        Assert.AreEqual(PointMode.WindowRatio, ((CaptureMouseButton)cLoad.Items[3]).PointMode);
      } finally {
        File.Delete(sPath1);
        File.Delete(sPath2);
      }
    }

    [Test]
    public void Load_RejectsFileWithoutHeader() {
      string sPath = Path.GetTempFileName();
      try {
        File.WriteAllText(sPath, "W\t1\n");
        // A file whose first row is a window row rather than the header must make Load throw.
        // Assert.Throws needs the exact type Exception, not a subclass.
        Assert.Throws<Exception>(() => CaptureDataWriter.Load(sPath));
      } finally {
        File.Delete(sPath);
      }
    }

    #region FormCapture から
    private FormCapture NewFormCapture(CaptureData cData) {
      // The form is built with null as its first argument and is not shown unless a test calls
      // Show.
      FormCapture fCapture = new FormCapture(null, cData);
      Forms.Add(fCapture);
      return fCapture;
    }

    private static T Field<T>(object oTarget, string sName) {
      // Reads a private instance field by name through reflection; a wrong name makes GetField
      // return null, and the call then fails with NullReferenceException.
      return (T)oTarget.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oTarget);
    }

    private static void ClickOK(Form fTarget) {
      // Runs the private OK handler directly, so a dialog acts without ever being shown.
      fTarget.GetType().GetMethod("buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fTarget, new object[] { null, EventArgs.Empty });
    }

    [Test]
    public void FormCaptureProcess_RemovesRowsAndWindowsOfUntickedProcess() {
      CaptureData cData = NewData();
      Add<CaptureMouseMove>(cData, 0x102, 100);
      AddKey<CaptureKeyClick>(cData, 200, (KBtn)0x41);
      Add<CaptureMouseClick>(cData, 0x200, 300);
      FormCapture fCapture = NewFormCapture(cData);
      ListView lvData = Field<ListView>(fCapture, "listViewData");
      // 書式の列（間隔～Y）＋ Process, Class, Text, SameNum が列見出しと揃う
      Assert.AreEqual(lvData.Columns.Count, lvData.Items[0].SubItems.Count);
      // Row 0 is the MouseMove on 0x102. Column 7 shows proc1, the process of its top window
      // 0x100, although 0x102 itself has no ProcName.
      Assert.AreEqual("MouseMove", lvData.Items[0].SubItems[1].Text);
      Assert.AreEqual("proc1", lvData.Items[0].SubItems[7].Text);

      FormCaptureProcess fProcess = new FormCaptureProcess(fCapture);
      Forms.Add(fProcess);
      CheckedListBox clbProcess = Field<CheckedListBox>(fProcess, "checkedListBoxProcess");
      // Processes are listed by five-digit id and name. Unticking proc1 and pressing OK drops its
      // MouseMove and KeyClick rows and its three windows, leaving only the click on 0x200 in the
      // data and in the list view.
      Assert.AreEqual(new object[] { "00010 - proc1", "00020 - proc2" }, new object[] { clbProcess.Items[0], clbProcess.Items[1] });
      clbProcess.SetItemChecked(0, false);
      ClickOK(fProcess);

      Assert.AreEqual("MouseClick", Kinds(cData));
      Assert.AreEqual(1, cData.Windows.Count);
      Assert.AreEqual(1, lvData.Items.Count);
    }

    [Test]
    public void FormCapture_WindowText_BackslashBeforeNAndLineBreakKeptWhenTheBoxIsLeft() {
      CaptureData cData = NewData();
      WindowInfo wi = cData.Windows[0];
      wi.Text = "C:\\new\r\n";
      Add<CaptureMouseClick>(cData, 0x100, 100);
      FormCapture fCapture = NewFormCapture(cData);
      // The form is shown and DoEvents pumped so that the tab and tree selection events fill
      // textBoxText.
      fCapture.Show();
      Field<TabControl>(fCapture, "tabControl").SelectedTab = Field<TabPage>(fCapture, "tabPageWindows");
      Field<TreeView>(fCapture, "treeViewWindows").SelectedNode = Field<Dictionary<IntPtr, TreeNode>>(fCapture, "DicHWNDtoTreeNode")[new IntPtr(0x100)];
      Application.DoEvents();
      // In the box a backslash is doubled and CR LF appears as the two escapes \r\n; the Leave
      // handler turns the text back into the stored value unchanged.
      Assert.AreEqual(@"C:\\new\r\n", Field<TextBox>(fCapture, "textBoxText").Text);
      fCapture.GetType().GetMethod("textBoxText_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fCapture, new object[] { null, EventArgs.Empty });
      Assert.AreEqual("C:\\new\r\n", wi.Text);
    }

    [Test]
    public void FormCapturePointMode_KeepsThePointOnTheLiveWindow() {
      Form fTarget = new Form();
      Forms.Add(fTarget);
      fTarget.Text = "CaptureTestPointMode";
      fTarget.ClientSize = new System.Drawing.Size(200, 100);
      fTarget.Show();
      Application.DoEvents();
      IntPtr hWnd = Window.GetTopChild(Process.GetCurrentProcess().Id, (string)null, "CaptureTestPointMode").HWND;
      CaptureData cData = new CaptureData();
      // The data refers to this live form's handle, so the dialog can convert the point against a
      // real window.
      AddWindow(cData, (int)hWnd, 0, (int)hWnd, "p", 1, "c", "t", -1);
      CaptureMouseClick cClick = Add<CaptureMouseClick>(cData, (int)hWnd, 0);
      cClick.DX = 30;
      cClick.DY = 40;
      FormCapture fCapture = NewFormCapture(cData);
      FormCapturePointMode fPM = new FormCapturePointMode(fCapture);
      Forms.Add(fPM);
      ComboBox cbMode = Field<ComboBox>(fPM, "comboBoxPointMode");

      // Switching to WindowRightBottom rewrites DX and DY into the offset that GetPointRev gives
      // for window point (30, 40). Switching back to WindowAuto restores (30, 40), so the point on
      // the window never moves.
      cbMode.SelectedIndex = (int)PointMode.WindowRightBottom;
      ClickOK(fPM);
      Window wTarget = Window.GetWindow(hWnd);
      Assert.AreEqual(wTarget.GetPointRev(PointMode.WindowRightBottom, 30, 40), new MISAZO.WindowController.API.POINT(cClick.DX, cClick.DY));
      Assert.AreEqual(PointMode.WindowRightBottom, cClick.PointMode);

      cbMode.SelectedIndex = (int)PointMode.WindowAuto;
      ClickOK(fPM);
      Assert.AreEqual(new int[] { 30, 40 }, new int[] { cClick.DX, cClick.DY });
    }
    #endregion

    /// <summary>
    /// Polls up to 50 × 100 ms = 5 s and returns true as soon as the pixel's flagged-or-not state
    /// matches bFlagged.
    /// </summary>
    private static bool WaitFlag(Window wMine, bool bFlagged) {
      // マス(1,1)の旗の位置の色（未開封で旗無しなら C0C0C0）が変わるまで待つ
      for (int i = 0; i < 50; i++) {
        if (((wMine.GetPixel(PointMode.WindowAuto, 18, 60).ToArgb() & 0xFFFFFF) != 0xC0C0C0) == bFlagged) return true;
        Thread.Sleep(100);
      }
      return false;
    }

    [Test]
    public void InputCapture_RecordsAClickOnAnotherProcessWindowAndTheSourceReplaysIt() {
      // UseShellExecute false starts winmine directly, so ProcMine.Id is the id compared with the
      // recorded ProcID below.
      ProcMine = Process.Start(new ProcessStartInfo("winmine") { UseShellExecute = false });
      Window wMine = null;
      // GetTopChild throws WindowException until the window exists; this loop retries for up to
      // 100 × 100 ms = 10 s.
      for (int i = 0; i < 100 && wMine == null; i++) {
        try {
          wMine = Window.GetTopChild("winmine", "マインスイーパ", "マインスイーパ");
        } catch (WindowException) {
          Thread.Sleep(100);
        }
      }
      // Waits until cell (1,1) reads as closed and unflagged before recording starts.
      Assert.IsTrue(WaitFlag(wMine, false));
      // 記録スレッドの代わりに、入力のたびに Poll する
      InputCapture capt = new InputCapture();
      capt.Begin();
      wMine.MouseMove(PointMode.WindowAuto, 20, 63, 0);
      capt.Poll();
      // The point (20, 63) lies in cell (1,1); one right click there sets the flag.
      wMine.MouseE(MType.Down, MBtn.Right, PointMode.WindowAuto, 20, 63);
      capt.Poll();
      // The 60 ms pause puts the up row at least 50 ms after the down row, as asserted below.
      Thread.Sleep(60);
      wMine.MouseE(MType.Up, MBtn.Right, PointMode.WindowAuto, 20, 63);
      capt.Poll();
      CaptureData cData = capt.End();

      List<CaptureDataItem> cButtons = cData.Items.FindAll(c => c is CaptureMouseButton);
      Assert.AreEqual("MouseDown MouseUp", string.Join(" ", cButtons.ConvertAll(c => c.GetType().Name.Replace("Capture", "")).ToArray()));
      CaptureMouseButton cDown = (CaptureMouseButton)cButtons[0];
      Assert.AreEqual(new object[] { MBtn.Right, PointMode.WindowAuto, 20, 63 }, new object[] { cDown.Btn, cDown.PointMode, cDown.DX, cDown.DY });
      // The top window is reached through the Root of the clicked window's entry; it must be the
      // winmine window itself, with no parent and SameNum -1.
      WindowInfo wiRoot = cData.HWNDtoWindowInfo[cData.HWNDtoWindowInfo[cDown.HWND].Root];
      Assert.AreEqual(new object[] { "winmine", ProcMine.Id, wMine.HWND, IntPtr.Zero, -1 }, new object[] { wiRoot.ProcName, wiRoot.ProcID, wiRoot.HWND, wiRoot.Parent, wiRoot.SameNum });
      Assert.IsTrue(cButtons[1].Time >= cDown.Time + 50);
      Assert.IsTrue(WaitFlag(wMine, true));

      // 最適化 → ソース生成 → コンパイルして実行すると同じ右クリックで旗が外れる
      cData.Optimize();
      Assert.IsTrue(cData.Items.Exists(c => c is CaptureMouseClick));
      CompilerParameters cp = new CompilerParameters(new string[] { typeof(Window).Assembly.Location, "System.dll", "System.Windows.Forms.dll", "System.Drawing.dll" });
      cp.GenerateInMemory = true;
      CompilerResults cr = new CSharpCodeProvider().CompileAssemblyFromSource(cp, cData.MakeSource());
      cr.CompiledAssembly.GetType("Test").GetMethod("Main").Invoke(null, null);
      Assert.IsTrue(WaitFlag(wMine, false));
    }
  }
}
