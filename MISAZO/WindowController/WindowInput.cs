using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MISAZO.WindowController.API;

namespace MISAZO.WindowController {
  public partial class Window {
    #region 中断キー
    // BreakKey が押されていたら中断
    private static void CheckBreakKey() {
      if (BreakKey != KBtn.NONE && (WinAPI.GetAsyncKeyState((int)BreakKey) & 0x8000) != 0) {
        throw new WindowException(WindowExceptionType.BreakKeyException, "中断キー(" + BreakKey + ")が押されたため中断しました。");
      }
    }
    #endregion 中断キー

    #region マウス
    /// <summary>実際のマウス入力（カーソルを移動してボタン操作）</summary>
    public void MouseE(MType mType, MBtn mBtn, PointMode pMode, int iX, int iY) {
      POINT p = GetScreenPoint(pMode, iX, iY);
      WinAPI.SetCursorPos(p.X, p.Y);
      if (mBtn == MBtn.Move || mType == MType.Move) return;

      uint uDown, uUp;
      if (mBtn == MBtn.Left) {
        uDown = P_MSG.MOUSEEVENTF_LEFTDOWN; uUp = P_MSG.MOUSEEVENTF_LEFTUP;
      } else if (mBtn == MBtn.Middle) {
        uDown = P_MSG.MOUSEEVENTF_MIDDLEDOWN; uUp = P_MSG.MOUSEEVENTF_MIDDLEUP;
      } else {
        uDown = P_MSG.MOUSEEVENTF_RIGHTDOWN; uUp = P_MSG.MOUSEEVENTF_RIGHTUP;
      }
      int iCount = (mType == MType.DblClick) ? 2 : 1;
      for (int i = 0; i < iCount; i++) {
        if (mType != MType.Up) WinAPI.mouse_event(uDown, 0, 0, 0, UIntPtr.Zero);
        if (mType != MType.Down) WinAPI.mouse_event(uUp, 0, 0, 0, UIntPtr.Zero);
      }
    }

    /// <summary>マウスメッセージ（WM_xBUTTONxxx / WM_MOUSEMOVE）を送る</summary>
    public void MouseM(MType mType, MBtn mBtn, PointMode pMode, int iX, int iY, MKey mKey, bool bPost) {
      POINT p = GetPoint(pMode, iX, iY);
      int iLParam = (p.Y << 16) | (p.X & 0xFFFF);
      int iWParam = (int)mKey;
      if (mBtn == MBtn.Move || mType == MType.Move) {
        MouseMsg(P_WM.WM_MOUSEMOVE, iWParam, iLParam, bPost);
        return;
      }

      P_WM wDown, wUp, wDbl;
      if (mBtn == MBtn.Left) {
        wDown = P_WM.WM_LBUTTONDOWN; wUp = P_WM.WM_LBUTTONUP; wDbl = P_WM.WM_LBUTTONDBLCLK;
      } else if (mBtn == MBtn.Middle) {
        wDown = P_WM.WM_MBUTTONDOWN; wUp = P_WM.WM_MBUTTONUP; wDbl = P_WM.WM_MBUTTONDBLCLK;
      } else {
        wDown = P_WM.WM_RBUTTONDOWN; wUp = P_WM.WM_RBUTTONUP; wDbl = P_WM.WM_RBUTTONDBLCLK;
      }
      switch (mType) {
        case MType.ClickLeft:
          MouseMsg(wDown, iWParam, iLParam, bPost);
          MouseMsg(wUp, iWParam, iLParam, bPost);
          break;
        case MType.DblClick:
          // Windowsと同じ並び（DOWN, UP, DBLCLK, UP）
          MouseMsg(wDown, iWParam, iLParam, bPost);
          MouseMsg(wUp, iWParam, iLParam, bPost);
          MouseMsg(wDbl, iWParam, iLParam, bPost);
          MouseMsg(wUp, iWParam, iLParam, bPost);
          break;
        case MType.Down:
          MouseMsg(wDown, iWParam, iLParam, bPost);
          break;
        case MType.Up:
          MouseMsg(wUp, iWParam, iLParam, bPost);
          break;
      }
    }

    private void MouseMsg(P_WM wMsg, int iWParam, int iLParam, bool bPost) {
      if (bPost) {
        PostMessage((uint)wMsg, iWParam, iLParam);
      } else {
        SendMessage((uint)wMsg, iWParam, iLParam);
      }
    }

    /// <summary>現在位置から指定位置までカーソルを iMs かけて移動</summary>
    public void MouseMove(PointMode pMode, int iX, int iY, int iMs) {
      POINT pEnd = GetScreenPoint(pMode, iX, iY);
      POINT pStart;
      WinAPI.GetCursorPos(out pStart);
      int iStep = Math.Max(1, iMs / 10);
      for (int i = 1; i <= iStep; i++) {
        CheckBreakKey();
        WinAPI.SetCursorPos(pStart.X + (pEnd.X - pStart.X) * i / iStep, pStart.Y + (pEnd.Y - pStart.Y) * i / iStep);
        Thread.Sleep(10);
      }
    }
    #endregion マウス

    #region キーボード
    /// <summary>キーメッセージ（WM_KEYDOWN/UP、Alt付きは WM_SYSKEYDOWN/UP）をポスト</summary>
    public void KeyM(KType kType, KMod kMod, params KBtn[] kKeys) {
      bool bAlt = (kMod & KMod.Alt) != 0;
      List<KBtn> kMods = ModKeys(kMod);
      if (kType != KType.Up) {
        foreach (KBtn k in kMods) KeyMsg(k, false, bAlt);
      }
      foreach (KBtn k in kKeys) {
        if (kType != KType.Up) KeyMsg(k, false, bAlt);
        if (kType != KType.Down) KeyMsg(k, true, bAlt);
      }
      if (kType != KType.Down) {
        kMods.Reverse();
        foreach (KBtn k in kMods) KeyMsg(k, true, bAlt);
      }
    }

    private void KeyMsg(KBtn kKey, bool bUp, bool bAlt) {
      // lParam: リピート回数1、bit29=Alt、bit30/31=離した
      int iLParam = 1;
      if (bAlt) iLParam |= 0x20000000;
      if (bUp) iLParam |= unchecked((int)0xC0000000);
      P_WM wMsg;
      if (bAlt) {
        wMsg = bUp ? P_WM.WM_SYSKEYUP : P_WM.WM_SYSKEYDOWN;
      } else {
        wMsg = bUp ? P_WM.WM_KEYUP : P_WM.WM_KEYDOWN;
      }
      PostMessage((uint)wMsg, (int)kKey, iLParam);
    }

    /// <summary>実際のキー入力（前面にしてから keybd_event）</summary>
    public void KeyF(KType kType, KMod kMod, params KBtn[] kKeys) {
      SetForeground();
      List<KBtn> kMods = ModKeys(kMod);
      if (kType != KType.Up) {
        foreach (KBtn k in kMods) WinAPI.keybd_event((byte)k, 0, 0, UIntPtr.Zero);
      }
      foreach (KBtn k in kKeys) {
        if (kType != KType.Up) WinAPI.keybd_event((byte)k, 0, 0, UIntPtr.Zero);
        if (kType != KType.Down) WinAPI.keybd_event((byte)k, 0, P_MSG.KEYEVENTF_KEYUP, UIntPtr.Zero);
      }
      if (kType != KType.Down) {
        kMods.Reverse();
        foreach (KBtn k in kMods) WinAPI.keybd_event((byte)k, 0, P_MSG.KEYEVENTF_KEYUP, UIntPtr.Zero);
      }
    }

    // 同時押しキーの仮想キー（押す順）
    private static List<KBtn> ModKeys(KMod kMod) {
      List<KBtn> kMods = new List<KBtn>();
      if ((kMod & KMod.Ctrl) != 0) kMods.Add(KBtn.CONTROL);
      if ((kMod & KMod.Shift) != 0) kMods.Add(KBtn.SHIFT);
      if ((kMod & KMod.Alt) != 0) kMods.Add(KBtn.MENU);
      return kMods;
    }
    #endregion キーボード

    #region メッセージ
    public int SendMessage(uint uMsg, int iWParam, int iLParam) {
      return (int)WinAPI.SendMessage(_HWND, uMsg, new IntPtr(iWParam), new IntPtr(iLParam)).ToInt64();
    }
    public bool PostMessage(uint uMsg, int iWParam, int iLParam) {
      return WinAPI.PostMessage(_HWND, uMsg, new IntPtr(iWParam), new IntPtr(iLParam));
    }
    #endregion メッセージ

    #region 待機
    /// <summary>このWindow（またはそのトップレベル）が前面になるまで待つ</summary>
    public void WaitForActive(int iMs) {
      int iStart = Environment.TickCount;
      while (true) {
        IntPtr hFore = WinAPI.GetForegroundWindow();
        if (hFore == _HWND || hFore == WinAPI.GetAncestor(_HWND, P_MSG.GA_ROOT)) return;
        if (Environment.TickCount - iStart >= iMs) {
          throw new WindowException(WindowExceptionType.TimeoutException, "Windowがアクティブになりませんでした。(HWND=0x" + _HWND.ToInt64().ToString("X8") + ", " + iMs + "ms)");
        }
        CheckBreakKey();
        Thread.Sleep(100);
      }
    }

    /// <summary>条件に合う子Windowが表示されるまで待つ</summary>
    public Window WaitForChildActive(string sClass, string sText, int iNum, int iMs) {
      string sCond = "\n(Class=" + CondText(sClass) + ", Text=" + CondText(sText) + ((iNum < 0) ? "" : ", 番号=" + iNum) + ")";
      int iStart = Environment.TickCount;
      while (true) {
        Window w = Pick(GetChildList(sClass, sText), iNum, sCond);
        if (w != null && w.IsVisible()) return w;
        if (Environment.TickCount - iStart >= iMs) {
          throw new WindowException(WindowExceptionType.TimeoutException, "子Windowが表示されませんでした。(" + iMs + "ms)" + sCond);
        }
        CheckBreakKey();
        Thread.Sleep(100);
      }
    }
    #endregion 待機

    #region 座標
    /// <summary>PointMode の座標をクライアント座標に変換</summary>
    public POINT GetPoint(PointMode pMode, int iX, int iY) {
      Size sz = ClientSize();
      switch (pMode) {
        case PointMode.WindowRightTop: return new POINT(sz.Width - iX, iY);
        case PointMode.WindowLeftBottom: return new POINT(iX, sz.Height - iY);
        case PointMode.WindowRightBottom: return new POINT(sz.Width - iX, sz.Height - iY);
        case PointMode.WindowRatio: return new POINT(sz.Width * iX / 100, sz.Height * iY / 100);
        default: return new POINT(iX, iY);
      }
    }

    /// <summary>クライアント座標を PointMode の座標に変換（GetPoint の逆）</summary>
    public POINT GetPointRev(PointMode pMode, int iX, int iY) {
      Size sz = ClientSize();
      switch (pMode) {
        case PointMode.WindowRightTop: return new POINT(sz.Width - iX, iY);
        case PointMode.WindowLeftBottom: return new POINT(iX, sz.Height - iY);
        case PointMode.WindowRightBottom: return new POINT(sz.Width - iX, sz.Height - iY);
        case PointMode.WindowRatio: return new POINT((int)Math.Round(iX * 100.0 / sz.Width), (int)Math.Round(iY * 100.0 / sz.Height));
        default: return new POINT(iX, iY);
      }
    }

    private Size ClientSize() {
      RECT rc;
      WinAPI.GetClientRect(_HWND, out rc);
      return new Size(rc.Right - rc.Left, rc.Bottom - rc.Top);
    }

    private POINT GetScreenPoint(PointMode pMode, int iX, int iY) {
      POINT p = GetPoint(pMode, iX, iY);
      WinAPI.ClientToScreen(_HWND, ref p);
      return p;
    }
    #endregion 座標

    #region 画像
    /// <summary>画面上の指定位置の色</summary>
    public Color GetPixel(PointMode pMode, int iX, int iY) {
      POINT p = GetScreenPoint(pMode, iX, iY);
      using (Bitmap bmp = new Bitmap(1, 1)) {
        using (Graphics g = Graphics.FromImage(bmp)) {
          g.CopyFromScreen(p.X, p.Y, 0, 0, new Size(1, 1));
        }
        return bmp.GetPixel(0, 0);
      }
    }

    public Bitmap GetImage(bool bClient) { return GetImage(bClient, false); }

    /// <summary>画面からWindow（またはクライアント領域）の画像を取得</summary>
    public Bitmap GetImage(bool bClient, bool bWithMouse) {
      WindowRect wr = GetWindowRect();
      Rectangle rc = bClient ? wr.Client : wr.Window;
      Bitmap bmp = new Bitmap(rc.Width, rc.Height);
      using (Graphics g = Graphics.FromImage(bmp)) {
        g.CopyFromScreen(rc.Location, Point.Empty, rc.Size);
        if (bWithMouse) DrawCursor(g, rc);
      }
      return bmp;
    }

    /// <summary>PrintWindow でWindow（またはクライアント領域）の画像を取得</summary>
    public Bitmap GetImage2(bool bClient, bool bWithMouse) {
      WindowRect wr = GetWindowRect();
      Rectangle rc = bClient ? wr.Client : wr.Window;
      Bitmap bmp = new Bitmap(rc.Width, rc.Height);
      using (Graphics g = Graphics.FromImage(bmp)) {
        IntPtr hDC = g.GetHdc();
        bool bRet = WinAPI.PrintWindow(_HWND, hDC, bClient ? P_MSG.PW_CLIENTONLY : 0);
        g.ReleaseHdc(hDC);
        if (!bRet) {
          bmp.Dispose();
          throw new WindowException(WindowExceptionType.NotExistWindowException, "PrintWindowで画像を取得できませんでした。(HWND=0x" + _HWND.ToInt64().ToString("X8") + ")");
        }
        if (bWithMouse) DrawCursor(g, rc);
      }
      return bmp;
    }

    // マウスカーソルを描画（rc は画像のスクリーン座標）
    private static void DrawCursor(Graphics g, Rectangle rc) {
      POINT p;
      WinAPI.GetCursorPos(out p);
      Cursor c = Cursors.Default;
      c.Draw(g, new Rectangle(p.X - rc.X - c.HotSpot.X, p.Y - rc.Y - c.HotSpot.Y, c.Size.Width, c.Size.Height));
    }
    #endregion 画像
  }
}
