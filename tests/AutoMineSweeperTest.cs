/*
 * Drives the AutoMineSweeper program from outside its form. The program's private static Main runs
 * on a background STA thread, and its form is read from the private static field FormMain. Each
 * test starts winmine with a fixed seed, sets a mode radio button and the wait text on the form's
 * thread, and calls the private start handler. Run then polls the open forms until a message box
 * or the named form appears, and returns its text after closing it. Every test begins and ends by
 * killing all winmine processes, so each test finds only its own game window.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MISAZO.Tests;
using MISAZO.WindowController;
using NUnit.Framework;

// AutoMineSweeper (Test.cs) をそのフォームから動かし、winmine の代役を相手に確認する
[TestFixture]
public class AutoMineSweeperTest {
  static Form FormApp;
  static Thread AppThread;

  [TestFixtureSetUp]
  public void StartApp() {
    Thread tApp = new Thread(() => typeof(Test).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
    tApp.SetApartmentState(ApartmentState.STA);
    tApp.IsBackground = true;
    tApp.Start();
    AppThread = tApp;
    // Waits at most 100 × 100 ms = 10 s for FormMain to be set and its handle created, because the
    // later Invoke calls need a created handle.
    for (int i = 0; i < 100 && (FormApp == null || !FormApp.IsHandleCreated); i++) {
      Thread.Sleep(100);
      FormApp = (Form)Field("FormMain");
    }
  }

  [TestFixtureTearDown]
  public void EndApp() {
    FormApp.Invoke((MethodInvoker)delegate { FormApp.Close(); });
  }

  [SetUp]
  public void KillGame() {
    foreach (Process p in Process.GetProcessesByName("winmine")) { p.Kill(); p.WaitForExit(); }
  }

  [TearDown]
  public void CloseGame() {
    KillGame();
  }

  static object Field(string sName) {
    return typeof(Test).GetField(sName, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
  }

  // 盤面を固定した winmine を起動する
  static Window StartGame(int iSeed) {
    Process.Start("winmine", iSeed.ToString());
    Window.WaitTime = 10000;
    return Window.GetTopChild("winmine", "マインスイーパ", "マインスイーパ");
  }

  // モードと Wait を設定して「開始」を押し、表示されたメッセージを返して閉じる
  static string Run(string sRadio, string sWait, string sFormTitle = null) {
    FormApp.Invoke((MethodInvoker)delegate {
      ((RadioButton)Field(sRadio)).Checked = true;
      ((TextBox)Field("TextBoxSpeed")).Text = sWait;
    });
    // BeginInvoke lets the test thread carry on polling while the handler runs on the form's
    // thread and shows its message.
    FormApp.BeginInvoke((MethodInvoker)delegate {
      typeof(Test).GetMethod("buttonStart_Click", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, EventArgs.Empty });
    });
    DateTime dtEnd = DateTime.Now.AddMinutes(4);
    while (DateTime.Now < dtEnd) {
      Thread.Sleep(200);
      string sRet = null;
      FormApp.Invoke((MethodInvoker)delegate {
        // The forms are copied first, because closing a form while enumerating
        // Application.OpenForms would change the collection under the loop.
        foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) {
          FieldInfo fiText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
          if (fiText != null) {
            sRet = (string)fiText.GetValue(f);
            f.Close();
          } else if (sFormTitle != null && f.Text == sFormTitle) {
            sRet = f.Text;
            f.Close();
          }
        }
      });
      if (sRet != null) return sRet;
    }
    Assert.Fail("メッセージが表示されませんでした");
    return null;
  }

  // 未開封のセル数（Test.cs と同じ白の判定）
  static int CountClosed(Window wMine) {
    int iCnt = 0;
    for (int y = 1; y <= 9; y++) {
      for (int x = 1; x <= 9; x++) {
        // The point lies one pixel inside the cell's top-left corner; for cell (1,1) it is (13,
        // 56).
        if ((wMine.GetPixel(PointMode.WindowAuto, x * 16 - 3, y * 16 + 40).ToArgb() & 0xffffff) == 0xffffff) iCnt++;
      }
    }
    return iCnt;
  }

  [Test]
  public void Mode1SolvesTheBoard() {
    Window wMine = StartGame(12345);
    Assert.AreEqual("爆弾処理完了！", Run("RadioButtonA", "0"));
    // 勝った盤面では地雷 10 個（旗）だけが未開封
    Assert.AreEqual(10, CountClosed(wMine));
  }

  [Test]
  public void Mode1EndsTheProgramOnAColourItCannotRead() {
    Window wMine = StartGame(12345);
    // 表に無い色の窓が盤面を覆う
    IntPtr pDpy = X11.XOpenDisplay(IntPtr.Zero);
    try {
      X11.XMapWindow(pDpy, X11.XCreateSimpleWindow(pDpy, wMine.HWND, 0, 50, 164, 157, 0, UIntPtr.Zero, new UIntPtr(0x123456)));
      X11.XSync(pDpy, false);
      Assert.AreEqual("判別できませんでした", Run("RadioButtonA", "0"));
      // Main must return by itself after the unreadable colour; the finally block starts the
      // program again for the later tests.
      Assert.IsTrue(AppThread.Join(10000), "プログラムが終わりませんでした");
      // 覆いを消して再描画を待つと、盤面はクリックされていない
      X11.XCloseDisplay(pDpy);
      pDpy = IntPtr.Zero;
      Thread.Sleep(500);
      Assert.AreEqual(81, CountClosed(wMine));
    } finally {
      if (pDpy != IntPtr.Zero) X11.XCloseDisplay(pDpy);
      StartApp();
    }
  }

  [Test]
  public void Mode2StopsWhenNothingIsProvable() {
    Window wMine = StartGame(5);
    Assert.AreEqual("わかりません。。", Run("RadioButtonB", "0"));
    Assert.AreEqual(81, CountClosed(wMine));
  }

  [Test]
  public void Mode2ReportsFailureAfterAMine() {
    Window wMine = StartGame(5);
    // 地雷を1つ開けてから開始する（安全なセルなら顔でやり直す）
    wMine.SetForeground();
    bool bBomb = false;
    for (int i = 0; i < 81 && !bBomb; i++) {
      int x = i % 9 + 1, y = i / 9 + 1;
      // The point x*16+4, y*16+47 is the middle of cell (x, y). A black pixel there after the
      // click means an opened mine; otherwise a click on the face at (82, 30) starts a new random
      // board and the next cell is tried.
      wMine.MouseE(MType.ClickLeft, MBtn.Left, PointMode.WindowAuto, x * 16 + 4, y * 16 + 47);
      Thread.Sleep(100);
      bBomb = (wMine.GetPixel(PointMode.WindowAuto, x * 16 + 4, y * 16 + 47).ToArgb() & 0xffffff) == 0;
      if (!bBomb) wMine.MouseE(MType.ClickLeft, MBtn.Left, PointMode.WindowAuto, 82, 30);
    }
    Assert.AreEqual("爆弾処理失敗。。", Run("RadioButtonB", "0"));
  }

  [Test]
  public void Mode3ShowsHintAndClicksNothing() {
    Window wMine = StartGame(3);
    // 1セル開けてヒントの材料を作る
    wMine.SetForeground();
    wMine.MouseE(MType.ClickLeft, MBtn.Left, PointMode.WindowAuto, 5 * 16 + 4, 5 * 16 + 47);
    Thread.Sleep(200);
    int iClosed = CountClosed(wMine);
    Assert.AreEqual("ヒント画像", Run("RadioButtonC", "0", "ヒント画像"));
    Thread.Sleep(500);
    Assert.AreEqual(iClosed, CountClosed(wMine));
  }

  [Test]
  public void BadWaitIsReportedAndNothingStarts() {
    string sExpected = null;
    // The expected text comes from the runtime's own FormatException, so the check holds whatever
    // language its messages use.
    try { int.Parse("abc"); } catch (FormatException e) { sExpected = e.Message; }
    Assert.AreEqual(sExpected, Run("RadioButtonA", "abc"));
    Assert.AreEqual(0, Process.GetProcessesByName("winmine").Length);
  }
}
