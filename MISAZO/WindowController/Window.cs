using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MISAZO.WindowController.API;

namespace MISAZO.WindowController {
  /// <summary>座標の基準（comboBoxMouseMode の並び順）</summary>
  public enum PointMode { WindowAuto = 0, WindowRightTop, WindowLeftBottom, WindowRightBottom, WindowRatio }
  /// <summary>マウス操作の種類（comboBoxMouseType の並び順）</summary>
  public enum MType { ClickLeft = 0, DblClick, Down, Up, Move }
  /// <summary>マウスのボタン（comboBoxMouseBtn の並び順）</summary>
  public enum MBtn { Left = 0, Middle, Right, Move }
  /// <summary>マウスメッセージと同時に押されている仮想キー（MK_*）</summary>
  [Flags] public enum MKey { None = 0, LButton = 0x0001, RButton = 0x0002, Shift = 0x0004, Control = 0x0008, MButton = 0x0010 }
  /// <summary>キー操作の種類（comboBoxKeyType の並び順）</summary>
  public enum KType { Click = 0, Down, Up }
  /// <summary>同時押しキー</summary>
  [Flags] public enum KMod { None = 0, Alt = 1, Ctrl = 2, Shift = 4 }

  /// <summary>ウィンドウの矩形（スクリーン座標）</summary>
  public class WindowRect {
    public Rectangle Window;
    public Rectangle Client;
  }

  /// <summary>ウィンドウ（HWND）の操作</summary>
  public partial class Window {
    #region 静的設定
    /// <summary>待機・移動中にこのキーが押されたら中断する</summary>
    public static KBtn BreakKey = KBtn.NONE;
    /// <summary>Window検索で出現を待つ時間（ms）</summary>
    public static int WaitTime = 10000;
    #endregion 静的設定

    private IntPtr _HWND;
    private Window(IntPtr hWnd) {
      _HWND = hWnd;
    }

    #region 検索
    /// <summary>ハンドルからWindowを作成（存在は確認しない）</summary>
    public static Window GetWindow(IntPtr hWnd) {
      return new Window(hWnd);
    }

    public static Window GetTopChild(string sProc, string sClass, string sText) { return GetTopChild(sProc, (object)sClass, sText, -1); }
    public static Window GetTopChild(string sProc, string sClass, string sText, int iNum) { return GetTopChild(sProc, (object)sClass, sText, iNum); }
    public static Window GetTopChild(string sProc, Regex rClass, Regex rText) { return GetTopChild(sProc, (object)rClass, rText, -1); }
    public static Window GetTopChild(string sProc, Regex rClass, Regex rText, int iNum) { return GetTopChild(sProc, (object)rClass, rText, iNum); }
    public static Window GetTopChild(int iPID, string sClass, string sText) { return GetTopChild(iPID, (object)sClass, sText, -1); }
    public static Window GetTopChild(int iPID, string sClass, string sText, int iNum) { return GetTopChild(iPID, (object)sClass, sText, iNum); }
    public static Window GetTopChild(int iPID, Regex rClass, Regex rText) { return GetTopChild(iPID, (object)rClass, rText, -1); }
    public static Window GetTopChild(int iPID, Regex rClass, Regex rText, int iNum) { return GetTopChild(iPID, (object)rClass, rText, iNum); }

    private static Window GetTopChild(string sProc, object oClass, object oText, int iNum) {
      // プロセスは待機中に起動することもあるので毎回探す
      return Find(delegate() { return EnumTop(GetPIDs(sProc)); }, oClass, oText, iNum, "Process=" + sProc);
    }
    private static Window GetTopChild(int iPID, object oClass, object oText, int iNum) {
      List<int> iPIDs = new List<int>();
      iPIDs.Add(iPID);
      return Find(delegate() { return EnumTop(iPIDs); }, oClass, oText, iNum, "PID=" + iPID);
    }

    /// <summary>プロセスのトップレベルWindow一覧（0は全プロセス）</summary>
    public static List<Window> GetTopChildList(int iPID) {
      List<int> iPIDs = new List<int>();
      iPIDs.Add(iPID);
      return EnumTop(iPIDs);
    }
    public static List<Window> GetTopChildList(string sProc, string sClass, string sText) {
      return Filter(EnumTop(GetPIDs(sProc)), sClass, sText);
    }

    public Window GetChild(string sClass, string sText) { return GetChild((object)sClass, sText, -1); }
    public Window GetChild(string sClass, string sText, int iNum) { return GetChild((object)sClass, sText, iNum); }
    public Window GetChild(Regex rClass, Regex rText) { return GetChild((object)rClass, rText, -1); }
    public Window GetChild(Regex rClass, Regex rText, int iNum) { return GetChild((object)rClass, rText, iNum); }

    private Window GetChild(object oClass, object oText, int iNum) {
      return Find(delegate() {
        if (!IsExists()) throw new WindowException(WindowExceptionType.NotExistWindowException, "親Windowが存在しません。(HWND=0x" + _HWND.ToInt64().ToString("X8") + ")");
        return GetChildList();
      }, oClass, oText, iNum, "親HWND=0x" + _HWND.ToInt64().ToString("X8"));
    }

    /// <summary>直下の子Window一覧</summary>
    public List<Window> GetChildList() {
      List<Window> wList = new List<Window>();
      IntPtr hChild = WinAPI.GetWindow(_HWND, P_MSG.GW_CHILD);
      while (hChild != IntPtr.Zero) {
        wList.Add(new Window(hChild));
        hChild = WinAPI.GetWindow(hChild, P_MSG.GW_HWNDNEXT);
      }
      return wList;
    }
    public List<Window> GetChildList(string sClass, string sText) {
      return Filter(GetChildList(), sClass, sText);
    }

    /// <summary>親Window（デスクトップ直下ならnull）</summary>
    public Window GetParent() {
      IntPtr hParent = WinAPI.GetAncestor(_HWND, P_MSG.GA_PARENT);
      if (hParent == IntPtr.Zero || hParent == WinAPI.GetDesktopWindow()) return null;
      return new Window(hParent);
    }

    #region 検索の共通処理
    // プロセス名からPID一覧（Idle は全プロセス）
    private static List<int> GetPIDs(string sProc) {
      List<int> iPIDs = new List<int>();
      if (sProc == "Idle") {
        iPIDs.Add(0);
      } else {
        foreach (Process p in Process.GetProcessesByName(sProc)) iPIDs.Add(p.Id);
      }
      return iPIDs;
    }

    // トップレベルWindowを列挙（PID 0 は全プロセス）
    private static List<Window> EnumTop(List<int> iPIDs) {
      List<Window> wList = new List<Window>();
      WinAPI.EnumWindows(delegate(IntPtr hWnd, IntPtr lParam) {
        Window w = new Window(hWnd);
        if (iPIDs.Contains(0) || iPIDs.Contains(w.PID)) wList.Add(w);
        return true;
      }, IntPtr.Zero);
      return wList;
    }

    // 条件一致（null は何でも一致、文字列は完全一致、Regex は IsMatch）
    private static bool IsMatch(object oCond, string sValue) {
      if (oCond == null) return true;
      Regex r = oCond as Regex;
      if (r != null) return r.IsMatch(sValue);
      return (string)oCond == sValue;
    }

    private static List<Window> Filter(List<Window> wList, object oClass, object oText) {
      List<Window> wRet = new List<Window>();
      foreach (Window w in wList) {
        if (IsMatch(oClass, w.Class) && IsMatch(oText, w.Text)) wRet.Add(w);
      }
      return wRet;
    }

    private static string CondText(object oCond) {
      if (oCond == null) return "null";
      if (oCond is Regex) return "/" + oCond + "/";
      return "\"" + oCond + "\"";
    }

    // 同条件の番号で選ぶ（番号省略時は1件のみ許可）
    private static Window Pick(List<Window> wList, int iNum, string sCond) {
      if (iNum < 0) {
        if (wList.Count > 1) throw new WindowException(WindowExceptionType.SameWindowException, "同じ条件のWindowが複数存在します。番号を指定して下さい。" + sCond);
        return (wList.Count == 1) ? wList[0] : null;
      }
      return (wList.Count > iNum) ? wList[iNum] : null;
    }

    // WaitTime まで出現を待って検索
    private static Window Find(Func<List<Window>> fList, object oClass, object oText, int iNum, string sWhere) {
      string sCond = "\n(" + sWhere + ", Class=" + CondText(oClass) + ", Text=" + CondText(oText) + ((iNum < 0) ? "" : ", 番号=" + iNum) + ")";
      int iStart = Environment.TickCount;
      while (true) {
        Window w = Pick(Filter(fList(), oClass, oText), iNum, sCond);
        if (w != null) return w;
        if (Environment.TickCount - iStart >= WaitTime) {
          throw new WindowException(WindowExceptionType.NotChildWindowException, "対象のWindowが見つかりませんでした。" + sCond);
        }
        CheckBreakKey();
        Thread.Sleep(100);
      }
    }
    #endregion 検索の共通処理
    #endregion 検索

    #region 情報
    public IntPtr HWND { get { return _HWND; } }
    public int PID {
      get {
        uint uPID;
        WinAPI.GetWindowThreadProcessId(_HWND, out uPID);
        return (int)uPID;
      }
    }
    public string Class {
      get {
        StringBuilder sb = new StringBuilder(256);
        WinAPI.GetClassName(_HWND, sb, sb.Capacity);
        return sb.ToString();
      }
    }
    public string Text {
      get {
        StringBuilder sb = new StringBuilder(WinAPI.GetWindowTextLength(_HWND) + 1);
        WinAPI.GetWindowText(_HWND, sb, sb.Capacity);
        return sb.ToString();
      }
    }
    public bool IsExists() { return WinAPI.IsWindow(_HWND); }
    public bool IsVisible() { return WinAPI.IsWindowVisible(_HWND); }

    /// <summary>WM_GETTEXT でテキスト取得（他プロセスのエディット等も可）</summary>
    public string GetText() {
      int iLen = SendMessage((uint)P_WM.WM_GETTEXTLENGTH, 0, 0);
      StringBuilder sb = new StringBuilder(iLen + 1);
      WinAPI.SendMessage(_HWND, (uint)P_WM.WM_GETTEXT, new IntPtr(sb.Capacity), sb);
      return sb.ToString();
    }
    public void SetText(string sText) {
      WinAPI.SendMessage(_HWND, (uint)P_WM.WM_SETTEXT, IntPtr.Zero, sText);
    }

    public bool IsEnabled() { return WinAPI.IsWindowEnabled(_HWND); }
    public void SetEnable(bool bEnable) { WinAPI.EnableWindow(_HWND, bEnable); }

    /// <summary>Windowの矩形（スクリーン座標）</summary>
    public Rectangle Rect {
      get {
        RECT rc;
        WinAPI.GetWindowRect(_HWND, out rc);
        return Rectangle.FromLTRB(rc.Left, rc.Top, rc.Right, rc.Bottom);
      }
      set {
        // 子Windowは親のクライアント座標で指定する
        POINT p = new POINT(value.X, value.Y);
        Window wParent = GetParent();
        if (wParent != null) WinAPI.ScreenToClient(wParent.HWND, ref p);
        WinAPI.MoveWindow(_HWND, p.X, p.Y, value.Width, value.Height, true);
      }
    }

    /// <summary>Window全体とクライアント領域の矩形（スクリーン座標）</summary>
    public WindowRect GetWindowRect() {
      WindowRect wr = new WindowRect();
      wr.Window = Rect;
      RECT rc;
      WinAPI.GetClientRect(_HWND, out rc);
      POINT p = new POINT(0, 0);
      WinAPI.ClientToScreen(_HWND, ref p);
      wr.Client = new Rectangle(p.X, p.Y, rc.Right - rc.Left, rc.Bottom - rc.Top);
      return wr;
    }

    public P_WS Style {
      get { return (P_WS)WinAPI.GetWindowLong(_HWND, P_GWL.GWL_STYLE); }
      set { WinAPI.SetWindowLong(_HWND, P_GWL.GWL_STYLE, (int)value); }
    }
    public P_WS_EX StyleEx {
      get { return (P_WS_EX)WinAPI.GetWindowLong(_HWND, P_GWL.GWL_EXSTYLE); }
      set { WinAPI.SetWindowLong(_HWND, P_GWL.GWL_EXSTYLE, (int)value); }
    }

    /// <summary>透明度（トップレベルWindowをレイヤードにする）</summary>
    public void SetTransparent(byte bAlpha) {
      IntPtr hTop = WinAPI.GetAncestor(_HWND, P_MSG.GA_ROOT);
      int iEx = WinAPI.GetWindowLong(hTop, P_GWL.GWL_EXSTYLE);
      WinAPI.SetWindowLong(hTop, P_GWL.GWL_EXSTYLE, iEx | (int)P_WS_EX.WS_EX_LAYERED);
      WinAPI.SetLayeredWindowAttributes(hTop, 0, bAlpha, P_MSG.LWA_ALPHA);
    }
    public void SetForeground() { WinAPI.SetForegroundWindow(_HWND); }
    #endregion 情報

    #region コントロール
    public WindowMenu Menu { get { return new WindowMenu(this, WinAPI.GetMenu(_HWND)); } }
    /// <summary>WM_COMMAND（メニュー選択）</summary>
    public void WmCommand(uint uID, bool bPost) {
      if (bPost) {
        WinAPI.PostMessage(_HWND, (uint)P_WM.WM_COMMAND, new IntPtr(uID), IntPtr.Zero);
      } else {
        WinAPI.SendMessage(_HWND, (uint)P_WM.WM_COMMAND, new IntPtr(uID), IntPtr.Zero);
      }
    }
    public WindowButton CtrlButton { get { return new WindowButton(this); } }
    public WindowComboBox CtrlComboBox { get { return new WindowComboBox(this); } }
    public WindowListBox CtrlListBox { get { return new WindowListBox(this); } }
    public WindowListView CtrlListView { get { return new WindowListView(this); } }
    public WindowTreeView CtrlTreeView { get { return new WindowTreeView(this); } }
    public WindowTab CtrlTab { get { return new WindowTab(this); } }
    #endregion コントロール
  }
}
