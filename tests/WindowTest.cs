// MISAZO.WindowController の Window（検索・コントロール・座標・入力・画像・枠線）のテスト
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using MISAZO.WindowController;
using MISAZO.WindowController.API;

namespace MISAZO.Tests {
  /// <summary>
  /// RequiresSTA runs the fixture on a single-threaded apartment thread, because the form is
  /// created, shown and pumped on the test thread itself.
  /// </summary>
  [TestFixture, RequiresSTA]
  public class WindowTest {
    /// <summary>
    /// The form and its children are built once and shared by every test, so changes one test makes
    /// (list text, selection, click count) stay visible to later tests.
    /// </summary>
    private Form fTest;
    private ListBox lbTest;
    private Button bSame1, bSame2, bOther;
    private Panel pTest;
    /// <summary>
    /// The random suffix makes the title unique, so title lookups match only this form and no other
    /// window on the desktop.
    /// </summary>
    private string sTitle = "WindowTest-" + Guid.NewGuid().ToString("N").Substring(0, 8);
    /// <summary>
    /// Counts bOther's Click events; the Find test expects it to go from 0 to 1 to 2, so no other
    /// test may click that button.
    /// </summary>
    private int iClicked;
    /// <summary>
    /// Holds the client point from pTest's last MouseDown, which lets the mouse test check exactly
    /// where a synthetic click landed.
    /// </summary>
    private Point pDown;

    [TestFixtureSetUp]
    public void FixtureSetUp() {
      fTest = new Form();
      fTest.Text = sTitle;
      // Without Manual, the form's default start position would override the Bounds set on the
      // next line.
      fTest.StartPosition = FormStartPosition.Manual;
      fTest.Bounds = new Rectangle(300, 200, 400, 300);
      lbTest = new ListBox();
      lbTest.Bounds = new Rectangle(0, 0, 100, 80);
      lbTest.Items.AddRange(new object[] { "a", "b", "c" });
      bSame1 = new Button(); bSame1.Text = "同じ"; bSame1.Bounds = new Rectangle(110, 0, 60, 25);
      bSame2 = new Button(); bSame2.Text = "同じ"; bSame2.Bounds = new Rectangle(110, 30, 60, 25);
      bOther = new Button(); bOther.Text = "別"; bOther.Bounds = new Rectangle(110, 60, 60, 25);
      bOther.Click += delegate { iClicked++; };
      pTest = new Panel();
      pTest.Bounds = new Rectangle(10, 100, 200, 100);
      // A distinct solid color that GetPixel and GetImage must read back; masking with 0xFFFFFF in
      // those checks drops the alpha byte.
      pTest.BackColor = Color.FromArgb(0x12, 0x34, 0x56);
      pTest.MouseDown += delegate(object sender, MouseEventArgs e) { pDown = e.Location; };
      fTest.Controls.AddRange(new Control[] { lbTest, bSame1, bSame2, bOther, pTest });
      fTest.Show();
      // Lets the form be shown and painted before any test searches for it.
      Pump();
    }

    [TestFixtureTearDown]
    public void FixtureTearDown() {
      // Hides any outline that RectDraw left showing before the form closes.
      Window.RectDraw(null);
      fTest.Close();
      Pump();
    }

    [TearDown]
    public void TearDown() {
      // WaitTime and BreakKey are static, and tests set them to 300 and SHIFT, so they are reset
      // here after every test.
      Window.WaitTime = 10000;
      Window.BreakKey = KBtn.NONE;
    }

    // メッセージ処理と描画を進める
    private static void Pump() {
      // Ten rounds of DoEvents with 20 ms sleeps give about 200 ms for posted messages and
      // repaints; tests call this after any action whose effect arrives later.
      for (int i = 0; i < 10; i++) {
        Application.DoEvents();
        Thread.Sleep(20);
      }
    }

    private Window TopWindow() {
      return Window.GetTopChild(Process.GetCurrentProcess().Id, null, sTitle);
    }

    [Test]
    public void ListBox_FoundByProcessAndClass_ReadAndChanged() {
      // The same lookup as TopWindow, but by process name instead of process id.
      Window wTop = Window.GetTopChild(Process.GetCurrentProcess().ProcessName, null, sTitle);
      Assert.AreEqual(fTest.Handle, wTop.HWND);
      Window wList = wTop.GetChild(new Regex("(?i)listbox"), null);
      Assert.AreEqual(lbTest.Handle, wList.HWND);
      Assert.AreEqual(wTop.HWND, wList.GetParent().HWND);
      // The form is top level, so GetParent returns null for it.
      Assert.IsNull(wTop.GetParent());

      WindowListBox wlb = wList.CtrlListBox;
      Assert.AreEqual(new string[] { "a", "b", "c" }, wlb.Items.ConvertAll(delegate(WindowListBoxItem i) { return i.Text; }).ToArray());
      // Writes made through the wrapper reach the real ListBox, which the asserts after Pump
      // confirm.
      wlb.Items[1].Text = "B";
      wlb.Items[2].Selected = true;
      Pump();
      Assert.AreEqual("B", lbTest.Items[1]);
      Assert.AreEqual(2, lbTest.SelectedIndex);
      Assert.IsTrue(wList.CtrlListBox.Items[2].Selected);
      Assert.IsFalse(wList.CtrlListBox.Items[0].Selected);
    }

    [Test]
    public void Find_MatchRulesAndSameConditionNumber() {
      Window wTop = TopWindow();
      // 番号無しで複数一致は SameWindowException、番号は列挙順
      WindowException ex = Assert.Throws<WindowException>(delegate { wTop.GetChild(null, "同じ"); });
      Assert.AreEqual(WindowExceptionType.SameWindowException, ex.Type);
      // Index 1 gives bSame2, the second button added; index 2 is past the two matches and fails
      // like a non-match.
      Assert.AreEqual(bSame2.Handle, wTop.GetChild(null, "同じ", 1).HWND);
      Assert.AreEqual(2, wTop.GetChildList(null, "同じ").Count);
      // 正規表現は部分一致、文字列は完全一致
      Assert.AreEqual(bOther.Handle, wTop.GetChild(null, new Regex("^別$")).HWND);
      Assert.AreEqual(1, Window.GetTopChildList("Idle", null, sTitle).Count);
      Assert.IsTrue(Window.GetTopChildList(0).Exists(delegate(Window w) { return w.HWND == fTest.Handle; }));

      // Lowering WaitTime makes the expected misses below fail quickly.
      Window.WaitTime = 300;
      // "同" is only part of the button text, and plain-string matching is exact, so nothing is
      // found.
      ex = Assert.Throws<WindowException>(delegate { wTop.GetChild(null, "同"); });
      Assert.AreEqual(WindowExceptionType.NotChildWindowException, ex.Type);
      ex = Assert.Throws<WindowException>(delegate { wTop.GetChild(null, "同じ", 2); });
      Assert.AreEqual(WindowExceptionType.NotChildWindowException, ex.Type);

      // ボタンのクリック（BM_CLICK）。ポストは後で UI スレッドで
      wTop.GetChild(null, "別").CtrlButton.Click(false);
      // Click(false) counts at once (1), while Click(true) is counted only after Pump handles it
      // (2).
      wTop.GetChild(null, "別").CtrlButton.Click(true);
      Assert.AreEqual(1, iClicked);
      Pump();
      Assert.AreEqual(2, iClicked);
    }

    [Test]
    public void XErrorOnMonosConnection_ProcessGoesOn() {
      // ライブラリのハンドラが入った後、Mono の接続で無いウィンドウを使う（閉じた DnD の相手等: BadWindow）
      Assert.IsNotNull(TopWindow());
      // Reflection reads Mono's private static X display handle, so the X calls below use Mono's
      // own connection.
      IntPtr pMono = (IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
      X11.XCreateSimpleWindow(pMono, new IntPtr(0x7FFFF0), 0, 0, 1, 1, 0, UIntPtr.Zero, UIntPtr.Zero);
      // XSync makes the server report the error now, inside this test.
      X11.XSync(pMono, false);
      // The lookup still working afterwards shows the error did not end the process.
      Assert.AreEqual(fTest.Handle, TopWindow().HWND);
    }

    [Test]
    public void OtherWindowWithBorder_SetTextAndRect_ReadBack() {
      // A separate connection owns a window that none of the form's code created.
      IntPtr pDpy = X11.XOpenDisplay(IntPtr.Zero);
      try {
        // The window has a 5-pixel border and is never mapped.
        Window w = Window.GetWindow(X11.XCreateSimpleWindow(pDpy, X11.XDefaultRootWindow(pDpy), 10, 10, 200, 100, 5, UIntPtr.Zero, UIntPtr.Zero));
        X11.XSync(pDpy, false);
        w.SetText("別の題名");
        Assert.AreEqual("別の題名", w.Text);
        // 位置と大きさは X の枠を含む
        w.Rect = new Rectangle(100, 800, 300, 150);
        Assert.AreEqual(new Rectangle(100, 800, 300, 150), w.Rect);
      } finally {
        // Closing the connection also destroys the window it created.
        X11.XCloseDisplay(pDpy);
      }
    }

    [Test]
    public void PointMode_GetPointAndGetPointRev_RoundTrip() {
      Window wPanel = Window.GetWindow(pTest.Handle);
      // クライアント 200x100
      int[,] iExp = { { 10, 20 }, { 190, 20 }, { 10, 80 }, { 190, 80 }, { 50, 50 } };
      for (int m = 0; m < 5; m++) {
        int iX = (m == 4) ? 25 : 10, iY = (m == 4) ? 50 : 20;
        // The cast relies on PointMode having the values 0 to 4 in this order.
        POINT p = wPanel.GetPoint((PointMode)m, iX, iY);
        Assert.AreEqual(iExp[m, 0], p.X, "X " + (PointMode)m);
        Assert.AreEqual(iExp[m, 1], p.Y, "Y " + (PointMode)m);
        // GetPointRev must undo GetPoint for every mode.
        POINT pRev = wPanel.GetPointRev((PointMode)m, p.X, p.Y);
        Assert.AreEqual(iX, pRev.X);
        Assert.AreEqual(iY, pRev.Y);
      }
    }

    [Test]
    public void GetPixelAndImage_MatchPanelColor() {
      // The panel is repainted before pixels are read.
      pTest.Refresh();
      Pump();
      Window wPanel = Window.GetWindow(pTest.Handle);
      // Offset (5,5) from the bottom right of 200x100 is (195,95), still inside the panel color.
      Assert.AreEqual(0x123456, wPanel.GetPixel(PointMode.WindowRightBottom, 5, 5).ToArgb() & 0xFFFFFF);
      using (Bitmap bmp = wPanel.GetImage(true)) {
        // With true, the image has the 200x100 client size.
        Assert.AreEqual(new Size(200, 100), bmp.Size);
        Assert.AreEqual(0x123456, bmp.GetPixel(100, 50).ToArgb() & 0xFFFFFF);
      }
    }

    [Test]
    public void MouseE_ClickInsideOutlineReachesWindow() {
      Window wPanel = Window.GetWindow(pTest.Handle);
      Window.RectDraw(wPanel, PointMode.WindowAuto, 20, 20);
      Pump();
      Rectangle rc = wPanel.GetWindowRect().Client;
      Assert.AreEqual(rc.Location, Window.RectForm.Location);
      Assert.IsTrue(Window.RectForm.Visible);

      pDown = Point.Empty;
      // The click reaches the panel even while the outline is showing.
      wPanel.MouseE(MType.ClickLeft, MBtn.Left, PointMode.WindowAuto, 40, 30);
      Pump();
      Assert.AreEqual(new Point(40, 30), pDown);

      // メッセージでのクリック
      wPanel.MouseM(MType.Down, MBtn.Left, PointMode.WindowRightBottom, 10, 10, MKey.LButton, false);
      Pump();
      Assert.AreEqual(new Point(190, 90), pDown);

      Window.RectDraw(null);
      Pump();
      Assert.IsFalse(Window.RectForm.Visible);
    }

    [Test]
    public void MouseMove_AbortedByBreakKey() {
      Window wPanel = Window.GetWindow(pTest.Handle);
      Window.BreakKey = KBtn.SHIFT;
      // SHIFT is pressed before the move, so the break key is already held when MouseMove starts.
      WinAPI.keybd_event((byte)KBtn.SHIFT, 0, 0, UIntPtr.Zero);
      try {
        WindowException ex = Assert.Throws<WindowException>(delegate { wPanel.MouseMove(PointMode.WindowAuto, 50, 50, 2000); });
        Assert.AreEqual(WindowExceptionType.BreakKeyException, ex.Type);
      } finally {
        // 0x0002 is KEYEVENTF_KEYUP; releasing in finally keeps SHIFT from staying down if the
        // assert fails.
        WinAPI.keybd_event((byte)KBtn.SHIFT, 0, 0x0002, UIntPtr.Zero);
      }
      // 離せば最後まで移動する
      wPanel.MouseMove(PointMode.WindowAuto, 50, 50, 50);
      POINT p;
      WinAPI.GetCursorPos(out p);
      Rectangle rc = wPanel.GetWindowRect().Client;
      // Once the key is released, the cursor ends exactly (50,50) from the client origin in screen
      // coordinates.
      Assert.AreEqual(new Point(rc.X + 50, rc.Y + 50), new Point(p.X, p.Y));
    }
  }
}
