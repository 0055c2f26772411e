using System;
using System.Collections.Generic;
using System.Diagnostics;
using MISAZO.WindowController.API;

namespace MISAZO.WindowController.Tool {
  /// <summary>
  /// デスクトップのマウス・キーボード入力を、カーソル下のWindowと一緒に記録する。
  /// Begin() の後 Poll() を繰り返し呼び、End() で記録内容を受け取る（自プロセスのWindowへの入力は記録しない）
  /// </summary>
  public class InputCapture {
    // マウスボタンの仮想キー（VK_LBUTTON, VK_MBUTTON, VK_RBUTTON）
    private static readonly int[] MouseVKs = { (int)KBtn.LBUTTON, (int)KBtn.MBUTTON, (int)KBtn.RBUTTON };
    private static readonly MBtn[] MouseBtns = { MBtn.Left, MBtn.Middle, MBtn.Right };

    private CaptureData Data;
    private POINT PrvPoint;
    private bool[] PrvMouse = new bool[3];
    private bool[] PrvKeys = new bool[256];
    private int MyPID;

    /// <summary>記録開始（記録内容を初期化し、現在の入力状態を基準にする）</summary>
    public void Begin() {
      this.Data = new CaptureData();
      this.MyPID = Process.GetCurrentProcess().Id;
      WinAPI.GetCursorPos(out this.PrvPoint);
      for (int i = 0; i < MouseVKs.Length; i++) this.PrvMouse[i] = IsDown(MouseVKs[i]);
      for (int iVK = 0x08; iVK <= 0xFE; iVK++) this.PrvKeys[iVK] = (iVK < (int)KBtn.LSHIFT || iVK > (int)KBtn.RMENU) && IsDown(iVK);
    }

    /// <summary>入力状態を1回調べて、変化があれば記録する（記録スレッドから繰り返し呼ぶ）</summary>
    public void Poll() {
      // 先に全部の状態を読む（Window情報の取得に時間がかかっても、その間の押下を取りこぼさないように）
      uint uTime = (uint)Environment.TickCount;
      POINT pt;
      WinAPI.GetCursorPos(out pt);
      bool[] bMouse = new bool[MouseVKs.Length];
      for (int i = 0; i < MouseVKs.Length; i++) bMouse[i] = IsDown(MouseVKs[i]);
      bool[] bKeys = new bool[256];
      // 左右別の Shift/Ctrl/Alt 0xA0-0xA5 は 0x10-0x12 と重なるので読まない
      for (int iVK = 0x08; iVK <= 0xFE; iVK++) bKeys[iVK] = (iVK < (int)KBtn.LSHIFT || iVK > (int)KBtn.RMENU) && IsDown(iVK);

      // マウス移動
      if (pt.X != this.PrvPoint.X || pt.Y != this.PrvPoint.Y) {
        this.PrvPoint = pt;
        this.AddPointItem(new CaptureMouseMove(), pt, uTime);
      }

      // マウスボタン
      for (int i = 0; i < MouseVKs.Length; i++) {
        if (bMouse[i] == this.PrvMouse[i]) continue;
        this.PrvMouse[i] = bMouse[i];
        CaptureMouseButton cBtn = bMouse[i] ? (CaptureMouseButton)new CaptureMouseDown() : new CaptureMouseUp();
        cBtn.Btn = MouseBtns[i];
        this.AddPointItem(cBtn, pt, uTime);
      }

      // キー
      for (int iVK = 0x08; iVK <= 0xFE; iVK++) {
        if (bKeys[iVK] == this.PrvKeys[iVK]) continue;
        this.PrvKeys[iVK] = bKeys[iVK];
        // 対象はフォアグラウンドWindow、無ければカーソル下のWindow
        IntPtr hWnd = WinAPI.GetForegroundWindow();
        if (hWnd == IntPtr.Zero) hWnd = WinAPI.WindowFromPoint(pt);
        if (!this.AddWindowInfo(hWnd)) continue;
        CaptureKey cKey = bKeys[iVK] ? (CaptureKey)new CaptureKeyDown() : new CaptureKeyUp();
        cKey.HWND = hWnd;
        cKey.Time = uTime;
        cKey.Keys.Add((KBtn)iVK);
        this.Data.Items.Add(cKey);
      }
    }

    /// <summary>記録を終了し、記録内容を返す</summary>
    public CaptureData End() {
      CaptureData cData = this.Data;
      this.Data = null;
      return cData;
    }

    private static bool IsDown(int iVK) {
      return (WinAPI.GetAsyncKeyState(iVK) & 0x8000) != 0;
    }

    /// <summary>カーソル下のWindowに、クライアント左上基準の座標で記録する</summary>
    private void AddPointItem(CaptureDataItemPointMode cdItem, POINT pt, uint uTime) {
      IntPtr hWnd = WinAPI.WindowFromPoint(pt);
      if (!this.AddWindowInfo(hWnd)) return;
      POINT ptClient = pt;
      WinAPI.ScreenToClient(hWnd, ref ptClient);
      cdItem.HWND = hWnd;
      cdItem.Time = uTime;
      cdItem.PointMode = PointMode.WindowAuto;
      cdItem.DX = ptClient.X;
      cdItem.DY = ptClient.Y;
      this.Data.Items.Add(cdItem);
    }

    #region Window情報
    /// <summary>Windowと祖先の情報を登録する。記録しないWindow（無い・デスクトップ・自プロセス・調べている間に消えた）は false</summary>
    private bool AddWindowInfo(IntPtr hWnd) {
      if (this.Data.HWNDtoWindowInfo.ContainsKey(hWnd)) return true;
      if (hWnd == IntPtr.Zero || hWnd == WinAPI.GetDesktopWindow()) return false;
      try {
        Window wTarget = Window.GetWindow(hWnd);
        if (wTarget.PID == this.MyPID) return false;
        this.AddWindowInfo(wTarget);
        return true;
      } catch (Exception) {
        return false;
      }
    }

    private WindowInfo AddWindowInfo(Window wTarget) {
      if (this.Data.HWNDtoWindowInfo.ContainsKey(wTarget.HWND)) return this.Data.HWNDtoWindowInfo[wTarget.HWND];
      WindowInfo wi = new WindowInfo();
      wi.HWND = wTarget.HWND;
      wi.Class = wTarget.Class;
      wi.Text = wTarget.Text;
      wi.ProcID = wTarget.PID;
      Window wParent = wTarget.GetParent();
      if (wParent == null) {
        wi.Root = wi.HWND;
        wi.ProcName = Process.GetProcessById(wi.ProcID).ProcessName;
      } else {
        WindowInfo wiParent = this.AddWindowInfo(wParent);
        wi.Parent = wiParent.HWND;
        wi.Root = wiParent.Root;
      }

      // SameNum は FormMain の GetTopChild / GetChild 表示と同じ求め方（唯一なら -1、見つからなければ -2：未確定）
      List<Window> wSames = (wParent == null) ? Window.GetTopChildList(wi.ProcName, wi.Class, wi.Text) : wParent.GetChildList(wi.Class, wi.Text);
      wi.SameNum = -2;
      for (int i = 0; i < wSames.Count; i++) {
        if (wSames[i].HWND == wi.HWND) wi.SameNum = (wSames.Count == 1) ? -1 : i;
      }

      this.Data.Windows.Add(wi);
      this.Data.HWNDtoWindowInfo.Add(wi.HWND, wi);
      return wi;
    }
    #endregion Window情報
  }
}
