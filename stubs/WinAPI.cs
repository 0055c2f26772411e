// Stand-in for the Windows desktop API (user32 / gdi32 / kernel32) that MISAZO.WindowController calls.
// It is not Windows: it serves the real X11 desktop through libX11 / libXtst / libXRes / libXext (windows = X windows,
// text = _NET_WM_NAME, class = WM_CLASS, process = X-Resource client ids, input = XTest), and for windows of
// its own process the WinForms control behind the handle (class name, styles, LB_/CB_/LVM_/TVM_/TCM_/BM_
// messages). Mono makes two X windows per control (an outer "whole" window and the inner "client" window
// that is Control.Handle); the pair is one window here and its HWND is the inner one.
// Menus are read from the X property _MISAZO_MENU that a window's own program publishes
// (one line per item: depth \t id \t flags \t text).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MISAZO.WindowController.API {
  public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

  public static class WinAPI {
    #region X11
    private const string LibX11 = "libX11.so.6", LibXtst = "libXtst.so.6", LibXRes = "libXRes.so.1", LibXext = "libXext.so.6";
    private delegate int XErrorHandler(IntPtr pDisplay, IntPtr pEvent);

    [StructLayout(LayoutKind.Sequential)]
    private struct XWindowAttributes {
      public int x, y, width, height, border_width, depth;
      public IntPtr visual, root;
      public int c_class, bit_gravity, win_gravity, backing_store;
      public IntPtr backing_planes, backing_pixel;
      public int save_under;
      public IntPtr colormap;
      public int map_installed, map_state;
      public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
      public int override_redirect;
      public IntPtr screen;
    }

    [DllImport(LibX11)] private static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport(LibX11)] private static extern IntPtr XDefaultRootWindow(IntPtr dpy);
    [DllImport(LibX11)] private static extern IntPtr XSetErrorHandler(IntPtr handler);
    [DllImport(LibX11)] private static extern int XSync(IntPtr dpy, bool discard);
    [DllImport(LibX11)] private static extern int XFlush(IntPtr dpy);
    [DllImport(LibX11)] private static extern int XFree(IntPtr data);
    [DllImport(LibX11)] private static extern IntPtr XInternAtom(IntPtr dpy, string name, bool onlyIfExists);
    [DllImport(LibX11)] private static extern int XQueryTree(IntPtr dpy, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
    [DllImport(LibX11)] private static extern int XGetWindowAttributes(IntPtr dpy, IntPtr w, out XWindowAttributes attr);
    [DllImport(LibX11)] private static extern bool XTranslateCoordinates(IntPtr dpy, IntPtr src, IntPtr dest, int x, int y, out int dx, out int dy, out IntPtr child);
    [DllImport(LibX11)] private static extern int XGetWindowProperty(IntPtr dpy, IntPtr w, IntPtr prop, IntPtr offset, IntPtr length, bool delete, IntPtr reqType, out IntPtr actualType, out int actualFormat, out IntPtr nItems, out IntPtr bytesAfter, out IntPtr data);
    [DllImport(LibX11)] private static extern int XChangeProperty(IntPtr dpy, IntPtr w, IntPtr prop, IntPtr type, int format, int mode, byte[] data, int count);
    [DllImport(LibX11)] private static extern int XChangeProperty(IntPtr dpy, IntPtr w, IntPtr prop, IntPtr type, int format, int mode, IntPtr[] data, int count);
    [DllImport(LibX11)] private static extern int XMapWindow(IntPtr dpy, IntPtr w);
    [DllImport(LibX11)] private static extern int XUnmapWindow(IntPtr dpy, IntPtr w);
    [DllImport(LibX11)] private static extern int XRaiseWindow(IntPtr dpy, IntPtr w);
    [DllImport(LibX11)] private static extern int XMoveResizeWindow(IntPtr dpy, IntPtr w, int x, int y, int width, int height);
    [DllImport(LibX11)] private static extern int XSetInputFocus(IntPtr dpy, IntPtr w, int revertTo, IntPtr time);
    [DllImport(LibX11)] private static extern int XGetInputFocus(IntPtr dpy, out IntPtr w, out int revertTo);
    [DllImport(LibX11)] private static extern int XSendEvent(IntPtr dpy, IntPtr w, bool propagate, IntPtr mask, IntPtr[] ev);
    [DllImport(LibX11)] private static extern bool XQueryPointer(IntPtr dpy, IntPtr w, out IntPtr root, out IntPtr child, out int rootX, out int rootY, out int winX, out int winY, out uint mask);
    [DllImport(LibX11)] private static extern int XWarpPointer(IntPtr dpy, IntPtr src, IntPtr dest, int srcX, int srcY, uint srcW, uint srcH, int destX, int destY);
    [DllImport(LibX11)] private static extern int XQueryKeymap(IntPtr dpy, byte[] keys);
    [DllImport(LibX11)] private static extern byte XKeysymToKeycode(IntPtr dpy, IntPtr keysym);
    [DllImport(LibX11)] private static extern IntPtr XGetImage(IntPtr dpy, IntPtr d, int x, int y, uint w, uint h, IntPtr planes, int format);
    [DllImport(LibX11)] private static extern int XDestroyImage(IntPtr image);
    [DllImport(LibXtst)] private static extern int XTestFakeMotionEvent(IntPtr dpy, int screen, int x, int y, IntPtr delay);
    [DllImport(LibXtst)] private static extern int XTestFakeRelativeMotionEvent(IntPtr dpy, int x, int y, IntPtr delay);
    [DllImport(LibXtst)] private static extern int XTestFakeButtonEvent(IntPtr dpy, uint button, bool press, IntPtr delay);
    [DllImport(LibXtst)] private static extern int XTestFakeKeyEvent(IntPtr dpy, uint keycode, bool press, IntPtr delay);
    [DllImport(LibXRes)] private static extern int XResQueryClientIds(IntPtr dpy, IntPtr numSpecs, IntPtr[] specs, out IntPtr numIds, out IntPtr ids);
    [DllImport(LibXRes)] private static extern int XResGetClientPid(IntPtr value);
    [DllImport(LibXRes)] private static extern void XResClientIdsDestroy(IntPtr numIds, IntPtr ids);
    [DllImport(LibXext)] private static extern void XShapeCombineRectangles(IntPtr dpy, IntPtr w, int kind, int x, int y, IntPtr rects, int n, int op, int ordering);

    private const int IsUnmapped = 0, IsViewable = 2, ClientMessage = 33, PropModeReplace = 0, ZPixmap = 2;
    private static readonly object oLock = new object();
    private static IntPtr pDisplay = IntPtr.Zero;
    private static IntPtr hRoot;
    private static XErrorHandler fError = OnXError;
    private static IntPtr pError = Marshal.GetFunctionPointerForDelegate(fError);
    private static Dictionary<string, IntPtr> dicAtom = new Dictionary<string, IntPtr>();

    // X のエラー（消えたウィンドウ等）でプロセスを止めない。Mono の接続のエラーも無視する
    // （元のハンドラは Mono の delegate で、ここからは呼べない）
    private static int OnXError(IntPtr pDpy, IntPtr pEvent) {
      return 0;
    }

    // 自分の Display 接続（oLock の中で使う）
    private static IntPtr Dpy {
      get {
        if (pDisplay == IntPtr.Zero) {
          pDisplay = XOpenDisplay(IntPtr.Zero);
          hRoot = XDefaultRootWindow(pDisplay);
        }
        // Mono が後からハンドラを入れ替えても自分のものに戻す
        XSetErrorHandler(pError);
        return pDisplay;
      }
    }

    private static IntPtr Root { get { return (Dpy == IntPtr.Zero) ? IntPtr.Zero : hRoot; } }

    private static IntPtr Atom(string sName) {
      IntPtr a;
      if (!dicAtom.TryGetValue(sName, out a)) {
        a = XInternAtom(Dpy, sName, false);
        dicAtom[sName] = a;
      }
      return a;
    }

    // プロパティの生データ（無ければ null）。format 32 は long 単位
    private static byte[] GetProp(IntPtr w, string sName, out IntPtr aType) {
      IntPtr nItems, nAfter, pData;
      int iFormat;
      aType = IntPtr.Zero;
      if (XGetWindowProperty(Dpy, w, Atom(sName), IntPtr.Zero, new IntPtr(0x100000), false, IntPtr.Zero, out aType, out iFormat, out nItems, out nAfter, out pData) != 0) return null;
      if (aType == IntPtr.Zero) {
        if (pData != IntPtr.Zero) XFree(pData);
        return null;
      }
      int iSize = (int)nItems * (iFormat == 32 ? IntPtr.Size : iFormat / 8);
      byte[] buf = new byte[iSize];
      if (iSize > 0) Marshal.Copy(pData, buf, 0, iSize);
      XFree(pData);
      return buf;
    }

    private static string GetPropText(IntPtr w, string sName) {
      IntPtr aType;
      byte[] buf = GetProp(w, sName, out aType);
      if (buf == null) return null;
      return (aType == Atom("STRING")) ? Encoding.GetEncoding("iso-8859-1").GetString(buf) : Encoding.UTF8.GetString(buf);
    }

    private static long[] GetPropLongs(IntPtr w, string sName) {
      IntPtr aType;
      byte[] buf = GetProp(w, sName, out aType);
      if (buf == null) return null;
      long[] lAry = new long[buf.Length / 8];
      for (int i = 0; i < lAry.Length; i++) lAry[i] = BitConverter.ToInt64(buf, i * 8);
      return lAry;
    }

    private static void SetPropText(IntPtr w, string sName, string sType, string sValue) {
      byte[] buf = Encoding.UTF8.GetBytes(sValue);
      XChangeProperty(Dpy, w, Atom(sName), Atom(sType), 8, PropModeReplace, buf, buf.Length);
    }

    // 子ウィンドウ（X の重なり順: 下から上）。失敗したら null
    private static IntPtr[] Children(IntPtr w, out IntPtr hParent) {
      IntPtr hRootW, pKids;
      int iCount;
      hParent = IntPtr.Zero;
      if (XQueryTree(Dpy, w, out hRootW, out hParent, out pKids, out iCount) == 0) return null;
      IntPtr[] hAry = new IntPtr[iCount];
      if (iCount > 0) Marshal.Copy(pKids, hAry, 0, iCount);
      if (pKids != IntPtr.Zero) XFree(pKids);
      return hAry;
    }
    private static IntPtr[] Children(IntPtr w) { IntPtr p; return Children(w, out p); }
    private static IntPtr ParentOf(IntPtr w) { IntPtr p; Children(w, out p); return p; }

    // Mono の外側ウィンドウ: 子が1つだけで、自分は WM_PROTOCOLS を持ち、子は持たない
    private static bool IsWhole(IntPtr w, out IntPtr hInner) {
      hInner = IntPtr.Zero;
      IntPtr[] hKids = Children(w);
      if (hKids == null || hKids.Length != 1 || w == hRoot) return false;
      IntPtr aType;
      if (GetProp(w, "WM_PROTOCOLS", out aType) == null || GetProp(hKids[0], "WM_PROTOCOLS", out aType) != null) return false;
      hInner = hKids[0];
      return true;
    }

    // X のウィンドウ → HWND（外側なら内側）
    private static IntPtr Inner(IntPtr w) {
      IntPtr hInner;
      return IsWhole(w, out hInner) ? hInner : w;
    }

    // HWND → 外側のウィンドウ（組でなければそのまま）
    private static IntPtr Whole(IntPtr h) {
      IntPtr hInner, hParent = ParentOf(h);
      if (hParent != IntPtr.Zero && IsWhole(hParent, out hInner) && hInner == h) return hParent;
      return h;
    }

    // ルートの子（トップレベル）の外側ウィンドウ
    private static IntPtr TopWhole(IntPtr h) {
      IntPtr w = Whole(Inner(h));
      while (w != hRoot) {
        IntPtr p = ParentOf(w);
        if (p == IntPtr.Zero || p == hRoot) break;
        w = p;
      }
      return w;
    }

    private static bool Attr(IntPtr w, out XWindowAttributes xa) {
      return XGetWindowAttributes(Dpy, w, out xa) != 0;
    }

    // スクリーン座標の矩形（bBorder: X の枠を含む。XMoveResizeWindow の位置は枠の外側）
    private static Rectangle ScreenRect(IntPtr w, bool bBorder = false) {
      XWindowAttributes xa;
      int iX, iY;
      IntPtr hChild;
      if (!Attr(w, out xa) || !XTranslateCoordinates(Dpy, w, hRoot, 0, 0, out iX, out iY, out hChild)) return Rectangle.Empty;
      Rectangle rc = new Rectangle(iX, iY, xa.width, xa.height);
      if (bBorder) rc.Inflate(xa.border_width, xa.border_width);
      return rc;
    }
    #endregion X11

    #region 自プロセスのコントロール
    private static Dictionary<Control, List<IntPtr>> dicItemData = new Dictionary<Control, List<IntPtr>>();
    private static Dictionary<object, uint> dicItemState = new Dictionary<object, uint>();
    private static HashSet<IntPtr> hsClassWritten = new HashSet<IntPtr>();
    private static readonly MethodInfo miWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
    private const int LB_ERR = -1;

    // HWND の裏にある自プロセスのコントロール（無ければ null）
    private static Control Ctrl(IntPtr h) {
      if (h == IntPtr.Zero) return null;
      Control c = Control.FromHandle(h);
      if (c == null) {
        IntPtr hInner;
        lock (oLock) hInner = Inner(h);
        if (hInner != h) c = Control.FromHandle(hInner);
      }
      return c;
    }

    // UI スレッドで実行（変更とメッセージ。値を読むだけなら呼んだスレッドで読む: UI スレッドを待たない）
    private static T OnUI<T>(Control c, Func<T> f) {
      return c.InvokeRequired ? (T)c.Invoke(f) : f();
    }

    // 変更を X サーバへ届けさせる（Mono の接続で往復させる）
    private static void Push(Control c) {
      c.PointToScreen(Point.Empty);
    }

    // Win32 のクラス名
    private static string ClassOf(Control c) {
      if (c is ButtonBase) return "Button";
      if (c is ListBox) return "ListBox";
      if (c is ComboBox) return "ComboBox";
      if (c is ListView) return "SysListView32";
      if (c is TreeView) return "SysTreeView32";
      if (c is TabControl) return "SysTabControl32";
      if (c is RichTextBox) return "RichEdit20W";
      if (c is TextBox) return "Edit";
      if (c is Label) return "Static";
      if (c is TrackBar) return "msctls_trackbar32";
      if (c is StatusBar || c is StatusStrip) return "msctls_statusbar32";
      return "WindowsForms10.Window.8.app.0";
    }

    private static int StyleOf(Control c) {
      P_WS ws = 0;
      if (c.Parent != null) ws |= P_WS.WS_CHILD | P_WS.WS_CLIPSIBLINGS;
      if (c.Visible) ws |= P_WS.WS_VISIBLE;
      if (!c.Enabled) ws |= P_WS.WS_DISABLED;
      Form f = c as Form;
      if (f != null) {
        ws |= P_WS.WS_CLIPCHILDREN | P_WS.WS_CLIPSIBLINGS;
        if (f.FormBorderStyle != FormBorderStyle.None) ws |= P_WS.WS_BORDER | P_WS.WS_DLGFRAME;
        if (f.FormBorderStyle == FormBorderStyle.Sizable || f.FormBorderStyle == FormBorderStyle.SizableToolWindow) ws |= P_WS.WS_THICKFRAME;
        if (f.ControlBox) ws |= P_WS.WS_SYSMENU;
        if (f.MinimizeBox) ws |= P_WS.WS_GROUP;    // WS_MINIMIZEBOX
        if (f.MaximizeBox) ws |= P_WS.WS_TABSTOP;  // WS_MAXIMIZEBOX
        if (f.WindowState == FormWindowState.Minimized) ws |= P_WS.WS_MINIMIZE;
        if (f.WindowState == FormWindowState.Maximized) ws |= P_WS.WS_MAXIMIZE;
        return (int)ws;
      }
      if (c.TabStop) ws |= P_WS.WS_TABSTOP;
      PropertyInfo pi = c.GetType().GetProperty("BorderStyle", typeof(BorderStyle));
      if (pi != null && (BorderStyle)pi.GetValue(c, null) == BorderStyle.FixedSingle) ws |= P_WS.WS_BORDER;
      return (int)ws;
    }

    private static int ExStyleOf(Control c, bool bLayered) {
      P_WS_EX we = 0;
      if (bLayered) we |= P_WS_EX.WS_EX_LAYERED;
      if (c.AllowDrop) we |= P_WS_EX.WS_EX_ACCEPTFILES;
      Form f = c as Form;
      if (f != null) {
        if (f.TopMost) we |= P_WS_EX.WS_EX_TOPMOST;
        if (f.ShowInTaskbar) we |= P_WS_EX.WS_EX_APPWINDOW;
        if (f.FormBorderStyle == FormBorderStyle.FixedToolWindow || f.FormBorderStyle == FormBorderStyle.SizableToolWindow) we |= P_WS_EX.WS_EX_TOOLWINDOW;
        if (f.FormBorderStyle != FormBorderStyle.None) we |= P_WS_EX.WS_EX_WINDOWEDGE;
        return (int)(we | P_WS_EX.WS_EX_CONTROLPARENT);
      }
      PropertyInfo pi = c.GetType().GetProperty("BorderStyle", typeof(BorderStyle));
      if (pi != null && (BorderStyle)pi.GetValue(c, null) == BorderStyle.Fixed3D) we |= P_WS_EX.WS_EX_CLIENTEDGE;
      return (int)we;
    }

    // 項目データ（WinForms には無いので横に持つ）
    private static List<IntPtr> ItemData(Control c) {
      List<IntPtr> lData;
      if (!dicItemData.TryGetValue(c, out lData)) dicItemData[c] = lData = new List<IntPtr>();
      return lData;
    }
    private static IntPtr GetData(Control c, int i) {
      List<IntPtr> lData = ItemData(c);
      return (i < lData.Count) ? lData[i] : IntPtr.Zero;
    }
    private static void SetData(Control c, int i, IntPtr p) {
      List<IntPtr> lData = ItemData(c);
      while (lData.Count <= i) lData.Add(IntPtr.Zero);
      lData[i] = p;
    }
    private static void InsertData(Control c, int i) {
      List<IntPtr> lData = ItemData(c);
      if (i < lData.Count) lData.Insert(i, IntPtr.Zero);
    }
    private static void RemoveData(Control c, int i) {
      List<IntPtr> lData = ItemData(c);
      if (i < lData.Count) lData.RemoveAt(i);
    }

    // 項目の状態ビットのうち WinForms に無いもの（オーバーレイ等）
    private static uint SideState(object o) {
      uint u;
      return dicItemState.TryGetValue(o, out u) ? u : 0;
    }

    // 文字列の受け渡し（StringBuilder か lParam のバッファ）
    private static int PutText(string sText, int iMax, StringBuilder sb, IntPtr p) {
      if (iMax > 0 && sText.Length > iMax - 1) sText = sText.Substring(0, iMax - 1);
      if (sb != null) {
        sb.Length = 0;
        sb.Append(sText);
      } else if (p != IntPtr.Zero && iMax != 0) {
        char[] cAry = (sText + "\0").ToCharArray();
        Marshal.Copy(cAry, 0, p, cAry.Length);
      }
      return sText.Length;
    }
    private static string GetText(string sIn, IntPtr p) {
      if (sIn != null) return sIn;
      return (p == IntPtr.Zero) ? "" : Marshal.PtrToStringUni(p);
    }
    private static T Rd<T>(IntPtr p) { return (T)Marshal.PtrToStructure(p, typeof(T)); }
    private static void Wr(object o, IntPtr p) { Marshal.StructureToPtr(o, p, false); }

    // 自プロセスのコントロールへのメッセージ（UI スレッドで呼ぶ）
    private static IntPtr CtrlMessage(Control c, uint uMsg, IntPtr wParam, IntPtr lParam, StringBuilder sb, string sIn) {
      int iW = (int)wParam.ToInt64(), iL = (int)lParam.ToInt64();
      switch (uMsg) {
        case (uint)P_WM.WM_GETTEXT: return new IntPtr(PutText(c.Text, iW, sb, lParam));
        case (uint)P_WM.WM_GETTEXTLENGTH: return new IntPtr(c.Text.Length);
        case (uint)P_WM.WM_SETTEXT: c.Text = GetText(sIn, lParam); Push(c); return new IntPtr(1);
      }
      if (c is ListBox) {
        ListBox lb = (ListBox)c;
        bool bIn = iW >= 0 && iW < lb.Items.Count;
        switch (uMsg) {
          case P_MSG.LB_GETCOUNT: return new IntPtr(lb.Items.Count);
          case P_MSG.LB_GETTEXT: return new IntPtr(bIn ? PutText(lb.GetItemText(lb.Items[iW]), -1, sb, lParam) : LB_ERR);
          case P_MSG.LB_GETTEXTLEN: return new IntPtr(bIn ? lb.GetItemText(lb.Items[iW]).Length : LB_ERR);
          case P_MSG.LB_GETITEMDATA: return bIn ? GetData(c, iW) : new IntPtr(LB_ERR);
          case P_MSG.LB_SETITEMDATA: if (!bIn) return new IntPtr(LB_ERR); SetData(c, iW, lParam); return IntPtr.Zero;
          case P_MSG.LB_GETSEL: return new IntPtr(bIn ? (lb.GetSelected(iW) ? 1 : 0) : LB_ERR);
          case P_MSG.LB_SETSEL:
            // 複数選択のリストだけ（Win32 と同じ）
            if (lb.SelectionMode == SelectionMode.One || lb.SelectionMode == SelectionMode.None) return new IntPtr(LB_ERR);
            if (iL == -1) {
              for (int i = 0; i < lb.Items.Count; i++) lb.SetSelected(i, iW != 0);
            } else {
              if (iL < 0 || iL >= lb.Items.Count) return new IntPtr(LB_ERR);
              lb.SetSelected(iL, iW != 0);
            }
            return IntPtr.Zero;
          case P_MSG.LB_GETCURSEL: return new IntPtr(lb.SelectedIndex);
          case P_MSG.LB_SETCURSEL:
            if (lb.SelectionMode != SelectionMode.One) return new IntPtr(LB_ERR);
            lb.SelectedIndex = bIn ? iW : -1;
            return new IntPtr(bIn ? iW : LB_ERR);
          case P_MSG.LB_GETCARETINDEX: return new IntPtr(Caret(lb, -1));
          case P_MSG.LB_SETCARETINDEX:
            if (!bIn) return new IntPtr(LB_ERR);
            Caret(lb, iW);
            return IntPtr.Zero;
          case P_MSG.LB_DELETESTRING:
            if (!bIn) return new IntPtr(LB_ERR);
            lb.Items.RemoveAt(iW);
            RemoveData(c, iW);
            return new IntPtr(lb.Items.Count);
          case P_MSG.LB_INSERTSTRING: {
            int i = (iW < 0 || iW > lb.Items.Count) ? lb.Items.Count : iW;
            lb.Items.Insert(i, GetText(sIn, lParam));
            InsertData(c, i);
            return new IntPtr(i);
          }
        }
      }
      if (c is ComboBox) {
        ComboBox cb = (ComboBox)c;
        bool bIn = iW >= 0 && iW < cb.Items.Count;
        switch (uMsg) {
          case P_MSG.CB_GETCOUNT: return new IntPtr(cb.Items.Count);
          case P_MSG.CB_GETLBTEXT: return new IntPtr(bIn ? PutText(cb.GetItemText(cb.Items[iW]), -1, sb, lParam) : LB_ERR);
          case P_MSG.CB_GETLBTEXTLEN: return new IntPtr(bIn ? cb.GetItemText(cb.Items[iW]).Length : LB_ERR);
          case P_MSG.CB_GETITEMDATA: return bIn ? GetData(c, iW) : new IntPtr(LB_ERR);
          case P_MSG.CB_SETITEMDATA: if (!bIn) return new IntPtr(LB_ERR); SetData(c, iW, lParam); return IntPtr.Zero;
          case P_MSG.CB_GETCURSEL: return new IntPtr(cb.SelectedIndex);
          case P_MSG.CB_SETCURSEL:
            cb.SelectedIndex = bIn ? iW : -1;
            return new IntPtr(bIn ? iW : LB_ERR);
          case P_MSG.CB_DELETESTRING:
            if (!bIn) return new IntPtr(LB_ERR);
            cb.Items.RemoveAt(iW);
            RemoveData(c, iW);
            return new IntPtr(cb.Items.Count);
          case P_MSG.CB_INSERTSTRING: {
            int i = (iW < 0 || iW > cb.Items.Count) ? cb.Items.Count : iW;
            cb.Items.Insert(i, GetText(sIn, lParam));
            InsertData(c, i);
            return new IntPtr(i);
          }
        }
      }
      if (c is ListView) {
        IntPtr? r = ListViewMessage((ListView)c, uMsg, iW, lParam);
        if (r.HasValue) return r.Value;
      }
      if (c is TreeView) {
        IntPtr? r = TreeViewMessage((TreeView)c, uMsg, iW, lParam);
        if (r.HasValue) return r.Value;
      }
      if (c is TabControl) {
        TabControl tc = (TabControl)c;
        bool bIn = iW >= 0 && iW < tc.TabCount;
        switch (uMsg) {
          case P_MSG.TCM_GETITEMCOUNT: return new IntPtr(tc.TabCount);
          case P_MSG.TCM_GETITEMW: {
            if (!bIn) return IntPtr.Zero;
            TCITEM tci = Rd<TCITEM>(lParam);
            if ((tci.mask & P_MSG.TCIF_TEXT) != 0) PutText(tc.TabPages[iW].Text, tci.cchTextMax, null, tci.pszText);
            return new IntPtr(1);
          }
          case P_MSG.TCM_SETITEMW: {
            if (!bIn) return IntPtr.Zero;
            TCITEM tci = Rd<TCITEM>(lParam);
            if ((tci.mask & P_MSG.TCIF_TEXT) != 0) tc.TabPages[iW].Text = GetText(null, tci.pszText);
            return new IntPtr(1);
          }
          case P_MSG.TCM_GETCURSEL:
          case P_MSG.TCM_GETCURFOCUS: return new IntPtr(tc.SelectedIndex);
          case P_MSG.TCM_SETCURSEL: {
            int iOld = tc.SelectedIndex;
            if (!bIn) return new IntPtr(-1);
            tc.SelectedIndex = iW;
            return new IntPtr(iOld);
          }
          case P_MSG.TCM_SETCURFOCUS:
            if (bIn) tc.SelectedIndex = iW;
            return IntPtr.Zero;
        }
      }
      if (c is ButtonBase) {
        FieldInfo fiPressed = typeof(ButtonBase).GetField("is_pressed", BindingFlags.NonPublic | BindingFlags.Instance);
        switch (uMsg) {
          case P_MSG.BM_GETCHECK: return new IntPtr(CheckOf(c));
          case P_MSG.BM_SETCHECK:
            if (c is CheckBox) ((CheckBox)c).CheckState = (iW == (int)P_BST.BST_CHECKED) ? CheckState.Checked : (iW == (int)P_BST.BST_INDETERMINATE) ? CheckState.Indeterminate : CheckState.Unchecked;
            if (c is RadioButton) ((RadioButton)c).Checked = iW == (int)P_BST.BST_CHECKED;
            return IntPtr.Zero;
          case P_MSG.BM_GETSTATE: {
            int iState = CheckOf(c);
            if ((bool)fiPressed.GetValue(c)) iState |= (int)P_BST.BST_PUSHED;
            if (c.Focused) iState |= (int)P_BST.BST_FOCUS;
            return new IntPtr(iState);
          }
          case P_MSG.BM_SETSTATE:
            fiPressed.SetValue(c, iW != 0);
            c.Invalidate();
            return IntPtr.Zero;
          case P_MSG.BM_CLICK:
            if (c is IButtonControl) ((IButtonControl)c).PerformClick();
            else if (c is RadioButton) ((RadioButton)c).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            return IntPtr.Zero;
        }
      }
      // その他はコントロールの WndProc へ
      object[] oArgs = { Message.Create(c.Handle, (int)uMsg, wParam, lParam) };
      miWndProc.Invoke(c, oArgs);
      return ((Message)oArgs[0]).Result;
    }

    private static int CheckOf(Control c) {
      if (c is CheckBox) {
        CheckState cs = ((CheckBox)c).CheckState;
        return (cs == CheckState.Checked) ? (int)P_BST.BST_CHECKED : (cs == CheckState.Indeterminate) ? (int)P_BST.BST_INDETERMINATE : 0;
      }
      if (c is RadioButton) return ((RadioButton)c).Checked ? (int)P_BST.BST_CHECKED : 0;
      return 0;
    }

    // ListBox のキャレット（Mono の内部プロパティ FocusedItem）。iSet < 0 なら取得だけ
    private static int Caret(ListBox lb, int iSet) {
      PropertyInfo pi = typeof(ListBox).GetProperty("FocusedItem", BindingFlags.NonPublic | BindingFlags.Instance);
      if (iSet >= 0) {
        pi.SetValue(lb, iSet, null);
        lb.Invalidate();
      }
      return (int)pi.GetValue(lb, null);
    }

    // ListView の項目の状態
    private static uint LvState(ListViewItem lvi) {
      uint u = SideState(lvi) & ~(uint)(P_LVIS.LVIS_FOCUSED | P_LVIS.LVIS_SELECTED) & ~P_MSG.LVIS_STATEIMAGEMASK;
      if (lvi.Focused) u |= (uint)P_LVIS.LVIS_FOCUSED;
      if (lvi.Selected) u |= (uint)P_LVIS.LVIS_SELECTED;
      u |= (uint)((lvi.StateImageIndex + 1) & 0xF) << 12;
      return u;
    }
    private static void SetLvState(ListViewItem lvi, uint uState, uint uMask) {
      if ((uMask & (uint)P_LVIS.LVIS_FOCUSED) != 0) lvi.Focused = (uState & (uint)P_LVIS.LVIS_FOCUSED) != 0;
      if ((uMask & (uint)P_LVIS.LVIS_SELECTED) != 0) lvi.Selected = (uState & (uint)P_LVIS.LVIS_SELECTED) != 0;
      if ((uMask & P_MSG.LVIS_STATEIMAGEMASK) != 0) lvi.StateImageIndex = (int)((uState & P_MSG.LVIS_STATEIMAGEMASK) >> 12) - 1;
      uint uSide = uMask & ~(uint)(P_LVIS.LVIS_FOCUSED | P_LVIS.LVIS_SELECTED) & ~P_MSG.LVIS_STATEIMAGEMASK;
      dicItemState[lvi] = (SideState(lvi) & ~uSide) | (uState & uSide);
    }

    private static IntPtr? ListViewMessage(ListView lv, uint uMsg, int iW, IntPtr lParam) {
      switch (uMsg) {
        case P_MSG.LVM_GETITEMCOUNT: return new IntPtr(lv.Items.Count);
        case P_MSG.LVM_GETHEADER: return (lv.Columns.Count > 0) ? lv.Handle : IntPtr.Zero;
        case P_MSG.LVM_GETNEXTITEM: {
          uint uFlag = (uint)lParam.ToInt64();
          for (int i = iW + 1; i < lv.Items.Count; i++) {
            ListViewItem lvi = lv.Items[i];
            if ((uFlag & P_MSG.LVNI_FOCUSED) != 0 && !lvi.Focused) continue;
            if ((uFlag & P_MSG.LVNI_SELECTED) != 0 && !lvi.Selected) continue;
            return new IntPtr(i);
          }
          return new IntPtr(-1);
        }
        case P_MSG.LVM_GETCOLUMNW: {
          if (iW < 0 || iW >= lv.Columns.Count) return IntPtr.Zero;
          LVCOLUMN lvc = Rd<LVCOLUMN>(lParam);
          if ((lvc.mask & P_MSG.LVCF_TEXT) != 0) PutText(lv.Columns[iW].Text, lvc.cchTextMax, null, lvc.pszText);
          lvc.cx = lv.Columns[iW].Width;
          lvc.iSubItem = iW;
          Wr(lvc, lParam);
          return new IntPtr(1);
        }
        case P_MSG.LVM_GETITEMW:
        case P_MSG.LVM_SETITEMW: {
          LVITEM it = Rd<LVITEM>(lParam);
          if (it.iItem < 0 || it.iItem >= lv.Items.Count) return IntPtr.Zero;
          ListViewItem lvi = lv.Items[it.iItem];
          if (uMsg == P_MSG.LVM_GETITEMW) {
            if ((it.mask & P_MSG.LVIF_TEXT) != 0) PutText(SubText(lvi, it.iSubItem), it.cchTextMax, null, it.pszText);
            if ((it.mask & P_MSG.LVIF_STATE) != 0) it.state = LvState(lvi) & it.stateMask;
            if ((it.mask & P_MSG.LVIF_IMAGE) != 0) it.iImage = lvi.ImageIndex;
            if ((it.mask & P_MSG.LVIF_PARAM) != 0) it.lParam = IntPtr.Zero;
            Wr(it, lParam);
          } else {
            if ((it.mask & P_MSG.LVIF_TEXT) != 0) SetSubText(lvi, it.iSubItem, GetText(null, it.pszText));
            if ((it.mask & P_MSG.LVIF_STATE) != 0) SetLvState(lvi, it.state, it.stateMask);
            if ((it.mask & P_MSG.LVIF_IMAGE) != 0) lvi.ImageIndex = it.iImage;
          }
          return new IntPtr(1);
        }
        case P_MSG.LVM_GETITEMTEXTW: {
          if (iW < 0 || iW >= lv.Items.Count) return IntPtr.Zero;
          LVITEM it = Rd<LVITEM>(lParam);
          return new IntPtr(PutText(SubText(lv.Items[iW], it.iSubItem), it.cchTextMax, null, it.pszText));
        }
        case P_MSG.LVM_SETITEMTEXTW: {
          if (iW < 0 || iW >= lv.Items.Count) return IntPtr.Zero;
          LVITEM it = Rd<LVITEM>(lParam);
          SetSubText(lv.Items[iW], it.iSubItem, GetText(null, it.pszText));
          return new IntPtr(1);
        }
        case P_MSG.LVM_GETITEMSTATE:
          if (iW < 0 || iW >= lv.Items.Count) return IntPtr.Zero;
          return new IntPtr(LvState(lv.Items[iW]) & (uint)lParam.ToInt64());
        case P_MSG.LVM_SETITEMSTATE: {
          LVITEM it = Rd<LVITEM>(lParam);
          if (iW == -1) {
            foreach (ListViewItem lvi in lv.Items) SetLvState(lvi, it.state, it.stateMask);
          } else {
            if (iW < 0 || iW >= lv.Items.Count) return IntPtr.Zero;
            SetLvState(lv.Items[iW], it.state, it.stateMask);
          }
          return new IntPtr(1);
        }
      }
      return null;
    }

    private static string SubText(ListViewItem lvi, int iSub) {
      return (iSub >= 0 && iSub < lvi.SubItems.Count) ? lvi.SubItems[iSub].Text : "";
    }
    private static void SetSubText(ListViewItem lvi, int iSub, string sText) {
      while (lvi.SubItems.Count <= iSub) lvi.SubItems.Add("");
      lvi.SubItems[iSub].Text = sText;
    }

    // TreeView の項目の状態
    private static uint TvState(TreeNode tn) {
      uint uMine = (uint)(P_TVIS.TVIS_SELECTED | P_TVIS.TVIS_EXPANDED | P_TVIS.TVIS_BOLD) | P_MSG.TVIS_STATEIMAGEMASK;
      uint u = SideState(tn) & ~uMine;
      if (tn.TreeView.SelectedNode == tn) u |= (uint)P_TVIS.TVIS_SELECTED;
      if (tn.IsExpanded) u |= (uint)P_TVIS.TVIS_EXPANDED;
      if (tn.NodeFont != null && tn.NodeFont.Bold) u |= (uint)P_TVIS.TVIS_BOLD;
      u |= (uint)((tn.StateImageIndex + 1) & 0xF) << 12;
      return u;
    }
    private static void SetTvState(TreeNode tn, uint uState, uint uMask) {
      TreeView tv = tn.TreeView;
      if ((uMask & (uint)P_TVIS.TVIS_SELECTED) != 0) {
        if ((uState & (uint)P_TVIS.TVIS_SELECTED) != 0) tv.SelectedNode = tn;
        else if (tv.SelectedNode == tn) tv.SelectedNode = null;
      }
      if ((uMask & (uint)P_TVIS.TVIS_EXPANDED) != 0) {
        if ((uState & (uint)P_TVIS.TVIS_EXPANDED) != 0) tn.Expand(); else tn.Collapse();
      }
      if ((uMask & (uint)P_TVIS.TVIS_BOLD) != 0) tn.NodeFont = ((uState & (uint)P_TVIS.TVIS_BOLD) != 0) ? new Font(tv.Font, FontStyle.Bold) : null;
      if ((uMask & P_MSG.TVIS_STATEIMAGEMASK) != 0) tn.StateImageIndex = (int)((uState & P_MSG.TVIS_STATEIMAGEMASK) >> 12) - 1;
      uint uSide = uMask & ~((uint)(P_TVIS.TVIS_SELECTED | P_TVIS.TVIS_EXPANDED | P_TVIS.TVIS_BOLD) | P_MSG.TVIS_STATEIMAGEMASK);
      dicItemState[tn] = (SideState(tn) & ~uSide) | (uState & uSide);
    }

    private static IntPtr Hti(TreeNode tn) { return (tn == null) ? IntPtr.Zero : tn.Handle; }

    private static IntPtr? TreeViewMessage(TreeView tv, uint uMsg, int iW, IntPtr lParam) {
      switch (uMsg) {
        case P_MSG.TVM_GETCOUNT: return new IntPtr(tv.GetNodeCount(true));
        case P_MSG.TVM_GETNEXTITEM: {
          TreeNode tn = (lParam == IntPtr.Zero) ? null : TreeNode.FromHandle(tv, lParam);
          switch ((uint)iW) {
            case P_MSG.TVGN_ROOT: return Hti((tv.Nodes.Count > 0) ? tv.Nodes[0] : null);
            case P_MSG.TVGN_CHILD: {
              TreeNodeCollection tns = (tn == null) ? tv.Nodes : tn.Nodes;
              return Hti((tns.Count > 0) ? tns[0] : null);
            }
            case P_MSG.TVGN_NEXT: return Hti((tn == null) ? null : tn.NextNode);
            case P_MSG.TVGN_PARENT: return Hti((tn == null) ? null : tn.Parent);
            case P_MSG.TVGN_CARET: return Hti(tv.SelectedNode);
            case P_MSG.TVGN_FIRSTVISIBLE: return Hti(tv.TopNode);
          }
          return IntPtr.Zero;
        }
        case P_MSG.TVM_GETITEMW:
        case P_MSG.TVM_SETITEMW: {
          TVITEM it = Rd<TVITEM>(lParam);
          TreeNode tn = TreeNode.FromHandle(tv, it.hItem);
          if (tn == null) return IntPtr.Zero;
          if (uMsg == P_MSG.TVM_GETITEMW) {
            if ((it.mask & P_MSG.TVIF_TEXT) != 0) PutText(tn.Text, it.cchTextMax, null, it.pszText);
            if ((it.mask & P_MSG.TVIF_STATE) != 0) it.state = TvState(tn) & it.stateMask;
            it.cChildren = tn.Nodes.Count;
            Wr(it, lParam);
          } else {
            if ((it.mask & P_MSG.TVIF_TEXT) != 0) tn.Text = GetText(null, it.pszText);
            if ((it.mask & P_MSG.TVIF_STATE) != 0) SetTvState(tn, it.state, it.stateMask);
          }
          return new IntPtr(1);
        }
        case P_MSG.TVM_EXPAND: {
          TreeNode tn = TreeNode.FromHandle(tv, lParam);
          if (tn == null) return IntPtr.Zero;
          if ((uint)iW == P_MSG.TVE_EXPAND) tn.Expand();
          else if ((uint)iW == P_MSG.TVE_COLLAPSE) tn.Collapse();
          return new IntPtr(1);
        }
        case P_MSG.TVM_SELECTITEM: {
          TreeNode tn = (lParam == IntPtr.Zero) ? null : TreeNode.FromHandle(tv, lParam);
          if ((uint)iW == P_MSG.TVGN_CARET) tv.SelectedNode = tn;
          else if ((uint)iW == P_MSG.TVGN_FIRSTVISIBLE && tn != null) tv.TopNode = tn;
          return new IntPtr(1);
        }
      }
      return null;
    }
    #endregion 自プロセスのコントロール

    #region ウィンドウの列挙・関係
    public static bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam) {
      List<IntPtr> hList = new List<IntPtr>();
      lock (oLock) {
        IntPtr[] hKids = Children(Root);
        if (hKids == null) return false;
        for (int i = hKids.Length - 1; i >= 0; i--) hList.Add(Inner(hKids[i]));
      }
      foreach (IntPtr h in hList) {
        if (!lpEnumFunc(h, lParam)) break;
      }
      return true;
    }

    public static IntPtr GetWindow(IntPtr hWnd, uint uCmd) {
      if (uCmd == P_MSG.GW_OWNER) {
        Control c = Ctrl(hWnd);
        if (c is Form) return (((Form)c).Owner == null) ? IntPtr.Zero : ((Form)c).Owner.Handle;
        lock (oLock) return Owner(Whole(Inner(hWnd)));
      }
      lock (oLock) {
        if (uCmd == P_MSG.GW_CHILD) {
          IntPtr[] hKids = Children(Inner(hWnd));
          return (hKids == null || hKids.Length == 0) ? IntPtr.Zero : Inner(hKids[hKids.Length - 1]);
        }
        // 兄弟（上から順）
        IntPtr w = Whole(Inner(hWnd)), hParent;
        Children(w, out hParent);
        IntPtr[] hSibs = (hParent == IntPtr.Zero) ? null : Children(hParent);
        if (hSibs == null) return IntPtr.Zero;
        int iPos = Array.IndexOf(hSibs, w);
        switch (uCmd) {
          case P_MSG.GW_HWNDFIRST: return Inner(hSibs[hSibs.Length - 1]);
          case P_MSG.GW_HWNDNEXT: return (iPos > 0) ? Inner(hSibs[iPos - 1]) : IntPtr.Zero;
        }
      }
      return IntPtr.Zero;
    }

    // トップレベルの所有者（WM_TRANSIENT_FOR）
    private static IntPtr Owner(IntPtr w) {
      if (ParentOf(w) != hRoot) return IntPtr.Zero;
      long[] lAry = GetPropLongs(w, "WM_TRANSIENT_FOR");
      return (lAry == null || lAry.Length == 0 || lAry[0] == 0) ? IntPtr.Zero : Inner(new IntPtr(lAry[0]));
    }

    public static IntPtr GetAncestor(IntPtr hWnd, uint gaFlags) {
      lock (oLock) {
        IntPtr w = Whole(Inner(hWnd));
        if (gaFlags == P_MSG.GA_PARENT) return ParentOf(w);
        return (w == hRoot) ? w : Inner(TopWhole(w));
      }
    }

    public static IntPtr GetDesktopWindow() {
      lock (oLock) return Root;
    }

    public static bool IsWindow(IntPtr hWnd) {
      if (hWnd == IntPtr.Zero) return false;
      XWindowAttributes xa;
      lock (oLock) return Attr(hWnd, out xa);
    }

    public static bool IsWindowVisible(IntPtr hWnd) {
      XWindowAttributes xa;
      lock (oLock) return Attr(Whole(Inner(hWnd)), out xa) && xa.map_state == IsViewable;
    }

    public static bool IsWindowEnabled(IntPtr hWnd) {
      Control c = Ctrl(hWnd);
      if (c != null) return c.Enabled;
      return IsWindow(hWnd);
    }

    // 戻り値は「前に無効だったか」
    public static bool EnableWindow(IntPtr hWnd, bool bEnable) {
      Control c = Ctrl(hWnd);
      if (c == null) return false;
      return OnUI(c, () => {
        bool bOld = !c.Enabled;
        c.Enabled = bEnable;
        return bOld;
      });
    }

    public static IntPtr WindowFromPoint(POINT Point) {
      lock (oLock) {
        IntPtr w = Root, hChild;
        int iX, iY;
        while (XTranslateCoordinates(Dpy, hRoot, w, Point.X, Point.Y, out iX, out iY, out hChild) && hChild != IntPtr.Zero) w = hChild;
        return Inner(w);
      }
    }

    public static IntPtr GetForegroundWindow() {
      lock (oLock) {
        long[] lActive = GetPropLongs(Root, "_NET_ACTIVE_WINDOW");
        if (lActive != null && lActive.Length > 0 && lActive[0] != 0) return Inner(TopWhole(new IntPtr(lActive[0])));
        IntPtr hFocus;
        int iRevert;
        XGetInputFocus(Dpy, out hFocus, out iRevert);
        if (hFocus == new IntPtr(1)) {
          // PointerRoot: キー入力はポインタの下のトップレベルへ行く
          IntPtr r;
          int iX, iY, iWX, iWY;
          uint uMask;
          XQueryPointer(Dpy, hRoot, out r, out hFocus, out iX, out iY, out iWX, out iWY, out uMask);
        }
        if (hFocus == IntPtr.Zero || hFocus == hRoot) return IntPtr.Zero;
        return Inner(TopWhole(hFocus));
      }
    }

    public static bool SetForegroundWindow(IntPtr hWnd) {
      lock (oLock) {
        IntPtr w = TopWhole(hWnd);
        XWindowAttributes xa;
        if (!Attr(w, out xa)) return false;
        XRaiseWindow(Dpy, w);
        if (xa.map_state == IsViewable) XSetInputFocus(Dpy, w, 2, IntPtr.Zero);  // RevertToParent
        // ウィンドウマネージャがあれば _NET_ACTIVE_WINDOW で頼む
        if (GetPropLongs(hRoot, "_NET_ACTIVE_WINDOW") != null) SendClientMessage(hRoot, w, Atom("_NET_ACTIVE_WINDOW"), 0x180000, 2, 0, 0, 0, 0);
        XSync(Dpy, false);
        return true;
      }
    }

    public static bool ShowWindow(IntPtr hWnd, int nCmdShow) {
      Control c = Ctrl(hWnd);
      if (c != null) {
        return OnUI(c, () => {
          bool bOld = c.Visible;
          c.Visible = nCmdShow != P_MSG.SW_HIDE;
          if (nCmdShow == P_MSG.SW_RESTORE && c is Form) ((Form)c).WindowState = FormWindowState.Normal;
          Push(c);
          return bOld;
        });
      }
      lock (oLock) {
        IntPtr w = Whole(Inner(hWnd));
        XWindowAttributes xa;
        if (!Attr(w, out xa)) return false;
        if (nCmdShow == P_MSG.SW_HIDE) XUnmapWindow(Dpy, w); else XMapWindow(Dpy, w);
        XSync(Dpy, false);
        return xa.map_state != IsUnmapped;
      }
    }
    #endregion ウィンドウの列挙・関係

    #region テキスト・クラス・プロセス
    private static string WindowText(IntPtr hWnd) {
      Control c = Ctrl(hWnd);
      if (c != null) return c.Text;
      lock (oLock) {
        IntPtr w = Whole(Inner(hWnd));
        return GetPropText(w, "_NET_WM_NAME") ?? GetPropText(w, "WM_NAME") ?? "";
      }
    }

    public static int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount) {
      return PutText(WindowText(hWnd), nMaxCount, lpString, IntPtr.Zero);
    }

    public static int GetWindowTextLength(IntPtr hWnd) {
      return WindowText(hWnd).Length;
    }

    public static bool SetWindowText(IntPtr hWnd, string lpString) {
      Control c = Ctrl(hWnd);
      if (c != null) {
        return OnUI(c, () => {
          c.Text = lpString;
          Push(c);
          return true;
        });
      }
      lock (oLock) {
        IntPtr w = Whole(Inner(hWnd));
        XWindowAttributes xa;
        if (!Attr(w, out xa)) return false;
        SetPropText(w, "_NET_WM_NAME", "UTF8_STRING", lpString);
        SetPropText(w, "WM_NAME", "UTF8_STRING", lpString);
        XSync(Dpy, false);
        return true;
      }
    }

    public static int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount) {
      Control c = Ctrl(hWnd);
      string sClass;
      lock (oLock) {
        IntPtr w = Whole(Inner(hWnd));
        if (c != null) {
          // 自プロセスはコントロールの種類から。他のプロセスにも同じ名前が見えるよう WM_CLASS に書く
          sClass = ClassOf(c);
          if (!hsClassWritten.Contains(w)) {
            SetPropText(w, "WM_CLASS", "STRING", sClass + "\0" + sClass + "\0");
            XFlush(Dpy);
            hsClassWritten.Add(w);
          }
        } else {
          IntPtr aType;
          byte[] buf = GetProp(w, "WM_CLASS", out aType);
          string[] sAry = (buf == null) ? new string[0] : Encoding.UTF8.GetString(buf).Split('\0');
          sClass = (sAry.Length > 1) ? sAry[1] : (sAry.Length > 0) ? sAry[0] : "";
        }
      }
      return PutText(sClass, nMaxCount, lpClassName, IntPtr.Zero);
    }

    // プロセス ID は X-Resource のクライアント ID から。スレッド ID は主スレッド（= PID）とする
    public static uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId) {
      lpdwProcessId = 0;
      lock (oLock) {
        XWindowAttributes xa;
        if (!Attr(hWnd, out xa)) return 0;
        IntPtr nIds, pIds;
        // XResClientIdSpec { client, mask = XRES_CLIENT_ID_PID_MASK }
        if (XResQueryClientIds(Dpy, new IntPtr(1), new IntPtr[] { hWnd, new IntPtr(2) }, out nIds, out pIds) == 0) {
          for (int i = 0; i < (int)nIds; i++) {
            int iPid = XResGetClientPid(new IntPtr(pIds.ToInt64() + i * 32));
            if (iPid > 0) lpdwProcessId = (uint)iPid;
          }
          XResClientIdsDestroy(nIds, pIds);
        }
      }
      return lpdwProcessId;
    }
    #endregion テキスト・クラス・プロセス

    #region スタイル
    private static bool HasOpacity(IntPtr hWnd) {
      lock (oLock) return GetPropLongs(TopWhole(hWnd), "_NET_WM_WINDOW_OPACITY") != null;
    }

    public static int GetWindowLong(IntPtr hWnd, P_GWL nIndex) {
      Control c = Ctrl(hWnd);
      if (c != null) {
        switch (nIndex) {
          case P_GWL.GWL_STYLE: return StyleOf(c);
          case P_GWL.GWL_EXSTYLE: return ExStyleOf(c, HasOpacity(hWnd));
          case P_GWL.GWL_HWNDPARENT:
            if (c.Parent != null) return c.Parent.Handle.ToInt32();
            return (c is Form && ((Form)c).Owner != null) ? ((Form)c).Owner.Handle.ToInt32() : 0;
        }
        return 0;
      }
      lock (oLock) {
        IntPtr w = Whole(Inner(hWnd));
        XWindowAttributes xa;
        if (!Attr(w, out xa)) return 0;
        IntPtr hParent = ParentOf(w);
        switch (nIndex) {
          case P_GWL.GWL_STYLE: {
            P_WS ws = 0;
            if (xa.map_state != IsUnmapped) ws |= P_WS.WS_VISIBLE;
            if (hParent != hRoot) ws |= P_WS.WS_CHILD;
            return (int)ws;
          }
          case P_GWL.GWL_EXSTYLE: {
            P_WS_EX we = 0;
            long[] lState = GetPropLongs(w, "_NET_WM_STATE");
            if (lState != null && Array.IndexOf(lState, Atom("_NET_WM_STATE_ABOVE").ToInt64()) >= 0) we |= P_WS_EX.WS_EX_TOPMOST;
            if (GetPropLongs(TopWhole(w), "_NET_WM_WINDOW_OPACITY") != null) we |= P_WS_EX.WS_EX_LAYERED;
            return (int)we;
          }
          case P_GWL.GWL_HWNDPARENT:
            return ((hParent != hRoot) ? hParent : Owner(w)).ToInt32();
        }
      }
      return 0;
    }

    // GWL_STYLE は WS_VISIBLE / WS_DISABLED、GWL_EXSTYLE は WS_EX_TOPMOST を反映する
    public static int SetWindowLong(IntPtr hWnd, P_GWL nIndex, int dwNewLong) {
      int iOld = GetWindowLong(hWnd, nIndex);
      Control c = Ctrl(hWnd);
      if (nIndex == P_GWL.GWL_STYLE) {
        bool bVisible = (dwNewLong & (int)P_WS.WS_VISIBLE) != 0;
        if (c != null) {
          OnUI(c, () => {
            c.Visible = bVisible;
            c.Enabled = (dwNewLong & (int)P_WS.WS_DISABLED) == 0;
            Push(c);
            return 0;
          });
        } else {
          lock (oLock) {
            IntPtr w = Whole(Inner(hWnd));
            if (bVisible) XMapWindow(Dpy, w); else XUnmapWindow(Dpy, w);
            XSync(Dpy, false);
          }
        }
      } else if (nIndex == P_GWL.GWL_EXSTYLE) {
        bool bTop = (dwNewLong & (int)P_WS_EX.WS_EX_TOPMOST) != 0;
        if (c is Form) {
          OnUI(c, () => { ((Form)c).TopMost = bTop; Push(c); return 0; });
          // WS_EX_TRANSPARENT はクリックを通す（X の入力範囲を空にする）
          if ((dwNewLong & (int)P_WS_EX.WS_EX_TRANSPARENT) != 0) {
            lock (oLock) XShapeCombineRectangles(Dpy, Whole(Inner(hWnd)), 2, 0, 0, IntPtr.Zero, 0, 0, 0);  // ShapeInput, ShapeSet
          }
        } else if (c == null) {
          lock (oLock) {
            IntPtr w = TopWhole(hWnd);
            IntPtr aAbove = Atom("_NET_WM_STATE_ABOVE");
            long[] lState = GetPropLongs(w, "_NET_WM_STATE") ?? new long[0];
            List<IntPtr> aList = new List<IntPtr>();
            foreach (long l in lState) if (l != aAbove.ToInt64()) aList.Add(new IntPtr(l));
            if (bTop) {
              aList.Add(aAbove);
              XRaiseWindow(Dpy, w);
            }
            XChangeProperty(Dpy, w, Atom("_NET_WM_STATE"), Atom("ATOM"), 32, PropModeReplace, aList.ToArray(), aList.Count);
            XSync(Dpy, false);
          }
        }
      }
      return iOld;
    }

    // 透明度はトップレベルの _NET_WM_WINDOW_OPACITY（0..0xFFFFFFFF）
    public static bool SetLayeredWindowAttributes(IntPtr hWnd, uint crKey, byte bAlpha, uint dwFlags) {
      if ((dwFlags & P_MSG.LWA_ALPHA) == 0) return true;
      lock (oLock) {
        IntPtr w = TopWhole(hWnd);
        XWindowAttributes xa;
        if (!Attr(w, out xa)) return false;
        uint uOpacity = (uint)(bAlpha * 0xFFFFFFFFL / 255);
        XChangeProperty(Dpy, w, Atom("_NET_WM_WINDOW_OPACITY"), Atom("CARDINAL"), 32, PropModeReplace, new IntPtr[] { new IntPtr(uOpacity) }, 1);
        XSync(Dpy, false);
        return true;
      }
    }

    public static bool GetLayeredWindowAttributes(IntPtr hWnd, out uint pcrKey, out byte pbAlpha, out uint pdwFlags) {
      pcrKey = 0;
      pbAlpha = 255;
      pdwFlags = 0;
      long[] lAry;
      lock (oLock) lAry = GetPropLongs(TopWhole(hWnd), "_NET_WM_WINDOW_OPACITY");
      if (lAry == null || lAry.Length == 0) return false;
      pbAlpha = (byte)(((uint)lAry[0]) >> 24);
      pdwFlags = P_MSG.LWA_ALPHA;
      return true;
    }
    #endregion スタイル

    #region 位置・大きさ
    // ウィンドウ矩形は外側ウィンドウのスクリーン座標（X の枠は含む。ウィンドウマネージャの枠は含まない）
    public static bool GetWindowRect(IntPtr hWnd, out RECT lpRect) {
      Rectangle rc;
      lock (oLock) rc = ScreenRect(Whole(Inner(hWnd)), true);
      lpRect = new RECT { Left = rc.Left, Top = rc.Top, Right = rc.Right, Bottom = rc.Bottom };
      return !rc.IsEmpty;
    }

    public static bool GetClientRect(IntPtr hWnd, out RECT lpRect) {
      lpRect = new RECT();
      Control c = Ctrl(hWnd);
      if (c != null) {
        Size sz = c.ClientSize;
        lpRect.Right = sz.Width;
        lpRect.Bottom = sz.Height;
        return true;
      }
      lock (oLock) {
        IntPtr h = Inner(hWnd), w = Whole(h);
        XWindowAttributes xa, xaW;
        if (!Attr(h, out xa)) return false;
        lpRect.Right = xa.width;
        lpRect.Bottom = xa.height;
        // 内側が外側からはみ出す分は除く
        if (w != h && Attr(w, out xaW)) {
          lpRect.Right = Math.Min(xa.width, xaW.width - xa.x);
          lpRect.Bottom = Math.Min(xa.height, xaW.height - xa.y);
        }
        return true;
      }
    }

    // クライアント領域の原点 = HWND（内側）ウィンドウの原点
    public static bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint) {
      lock (oLock) {
        Rectangle rc = ScreenRect(Inner(hWnd));
        if (rc.IsEmpty) return false;
        lpPoint.X += rc.X;
        lpPoint.Y += rc.Y;
        return true;
      }
    }

    public static bool ScreenToClient(IntPtr hWnd, ref POINT lpPoint) {
      lock (oLock) {
        Rectangle rc = ScreenRect(Inner(hWnd));
        if (rc.IsEmpty) return false;
        lpPoint.X -= rc.X;
        lpPoint.Y -= rc.Y;
        return true;
      }
    }

    // X, Y は子ウィンドウなら親のクライアント座標、トップレベルならスクリーン座標
    public static bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint) {
      Control c = Ctrl(hWnd);
      if (c != null) {
        return OnUI(c, () => {
          if (c is Form) {
            // フォームのウィンドウ矩形はクライアント領域（枠はウィンドウマネージャのもの）
            c.Location = new Point(X, Y);
            c.ClientSize = new Size(nWidth, nHeight);
          } else {
            c.Bounds = new Rectangle(X, Y, nWidth, nHeight);
          }
          Push(c);
          return true;
        });
      }
      lock (oLock) {
        IntPtr w = Whole(Inner(hWnd));
        XWindowAttributes xa;
        if (!Attr(w, out xa) || nWidth <= 0 || nHeight <= 0) return false;
        XMoveResizeWindow(Dpy, w, X, Y, nWidth - 2 * xa.border_width, nHeight - 2 * xa.border_width);
        XSync(Dpy, false);
        return true;
      }
    }
    #endregion 位置・大きさ

    #region 入力
    public static bool GetCursorPos(out POINT lpPoint) {
      lpPoint = new POINT();
      lock (oLock) {
        IntPtr r, c;
        int iX, iY, iWX, iWY;
        uint uMask;
        if (!XQueryPointer(Dpy, hRoot, out r, out c, out iX, out iY, out iWX, out iWY, out uMask)) return false;
        lpPoint = new POINT(iX, iY);
        return true;
      }
    }

    public static bool SetCursorPos(int X, int Y) {
      lock (oLock) {
        XWarpPointer(Dpy, IntPtr.Zero, hRoot, 0, 0, 0, 0, X, Y);
        XFlush(Dpy);
        return true;
      }
    }

    // 仮想キー → keysym（左右のある修飾キーは両方）
    private static int[] KeySyms(int vKey) {
      if (vKey >= 0x30 && vKey <= 0x39) return new int[] { vKey };                  // 0-9
      if (vKey >= 0x41 && vKey <= 0x5A) return new int[] { vKey + 0x20 };           // a-z
      if (vKey >= 0x60 && vKey <= 0x69) return new int[] { 0xFFB0 + vKey - 0x60 };  // テンキー 0-9
      if (vKey >= 0x70 && vKey <= 0x87) return new int[] { 0xFFBE + vKey - 0x70 };  // F1-F24
      switch (vKey) {
        case 0x08: return new int[] { 0xFF08 };  // BACK
        case 0x09: return new int[] { 0xFF09 };  // TAB
        case 0x0C: return new int[] { 0xFF0B };  // CLEAR
        case 0x0D: return new int[] { 0xFF0D };  // RETURN
        case 0x10: return new int[] { 0xFFE1, 0xFFE2 };  // SHIFT
        case 0x11: return new int[] { 0xFFE3, 0xFFE4 };  // CONTROL
        case 0x12: return new int[] { 0xFFE9, 0xFFEA };  // MENU (Alt)
        case 0x13: return new int[] { 0xFF13 };  // PAUSE
        case 0x14: return new int[] { 0xFFE5 };  // CAPITAL
        case 0x1B: return new int[] { 0xFF1B };  // ESCAPE
        case 0x20: return new int[] { 0x20 };    // SPACE
        case 0x21: return new int[] { 0xFF55 };  // PRIOR
        case 0x22: return new int[] { 0xFF56 };  // NEXT
        case 0x23: return new int[] { 0xFF57 };  // END
        case 0x24: return new int[] { 0xFF50 };  // HOME
        case 0x25: return new int[] { 0xFF51 };  // LEFT
        case 0x26: return new int[] { 0xFF52 };  // UP
        case 0x27: return new int[] { 0xFF53 };  // RIGHT
        case 0x28: return new int[] { 0xFF54 };  // DOWN
        case 0x2C: return new int[] { 0xFF61 };  // SNAPSHOT
        case 0x2D: return new int[] { 0xFF63 };  // INSERT
        case 0x2E: return new int[] { 0xFFFF };  // DELETE
        case 0x5B: return new int[] { 0xFFEB };  // LWIN
        case 0x5C: return new int[] { 0xFFEC };  // RWIN
        case 0x5D: return new int[] { 0xFF67 };  // APPS
        case 0x6A: return new int[] { 0xFFAA };  // MULTIPLY
        case 0x6B: return new int[] { 0xFFAB };  // ADD
        case 0x6C: return new int[] { 0xFFAC };  // SEPARATOR
        case 0x6D: return new int[] { 0xFFAD };  // SUBTRACT
        case 0x6E: return new int[] { 0xFFAE };  // DECIMAL
        case 0x6F: return new int[] { 0xFFAF };  // DIVIDE
        case 0x90: return new int[] { 0xFF7F };  // NUMLOCK
        case 0x91: return new int[] { 0xFF14 };  // SCROLL
        case 0xA0: return new int[] { 0xFFE1 };  // LSHIFT
        case 0xA1: return new int[] { 0xFFE2 };  // RSHIFT
        case 0xA2: return new int[] { 0xFFE3 };  // LCONTROL
        case 0xA3: return new int[] { 0xFFE4 };  // RCONTROL
        case 0xA4: return new int[] { 0xFFE9 };  // LMENU
        case 0xA5: return new int[] { 0xFFEA };  // RMENU
        case 0xBA: return new int[] { 0x3B };    // OEM_1 ;
        case 0xBB: return new int[] { 0x3D };    // OEM_PLUS =
        case 0xBC: return new int[] { 0x2C };    // OEM_COMMA ,
        case 0xBD: return new int[] { 0x2D };    // OEM_MINUS -
        case 0xBE: return new int[] { 0x2E };    // OEM_PERIOD .
        case 0xBF: return new int[] { 0x2F };    // OEM_2 /
        case 0xC0: return new int[] { 0x60 };    // OEM_3 `
        case 0xDB: return new int[] { 0x5B };    // OEM_4 [
        case 0xDC: return new int[] { 0x5C };    // OEM_5 \
        case 0xDD: return new int[] { 0x5D };    // OEM_6 ]
        case 0xDE: return new int[] { 0x27 };    // OEM_7 '
        case 0xE2: return new int[] { 0x3C };    // OEM_102 <
      }
      return new int[0];
    }

    public static short GetAsyncKeyState(int vKey) {
      lock (oLock) {
        // マウスのボタン（Button1Mask=左, Button2Mask=中, Button3Mask=右）
        uint uBtn = (vKey == 1) ? 0x100u : (vKey == 2) ? 0x400u : (vKey == 4) ? 0x200u : 0;
        if (uBtn != 0) {
          IntPtr r, c;
          int iX, iY, iWX, iWY;
          uint uMask;
          XQueryPointer(Dpy, hRoot, out r, out c, out iX, out iY, out iWX, out iWY, out uMask);
          return (short)(((uMask & uBtn) != 0) ? unchecked((short)0x8000) : 0);
        }
        int[] iSyms = KeySyms(vKey);
        if (iSyms.Length == 0) return 0;
        byte[] bKeys = new byte[32];
        XQueryKeymap(Dpy, bKeys);
        foreach (int iSym in iSyms) {
          int iCode = XKeysymToKeycode(Dpy, new IntPtr(iSym));
          if (iCode != 0 && (bKeys[iCode / 8] & (1 << (iCode % 8))) != 0) return unchecked((short)0x8000);
        }
        return 0;
      }
    }

    // MOUSEEVENTF_ABSOLUTE の座標は 0..65535 で画面全体
    public static void mouse_event(uint dwFlags, int dx, int dy, uint dwData, UIntPtr dwExtraInfo) {
      lock (oLock) {
        IntPtr dpy = Dpy;
        if ((dwFlags & P_MSG.MOUSEEVENTF_MOVE) != 0) {
          if ((dwFlags & P_MSG.MOUSEEVENTF_ABSOLUTE) != 0) {
            XWindowAttributes xa;
            Attr(hRoot, out xa);
            int iX = Math.Min(xa.width - 1, (int)Math.Round(dx * (double)xa.width / 65536));
            int iY = Math.Min(xa.height - 1, (int)Math.Round(dy * (double)xa.height / 65536));
            XTestFakeMotionEvent(dpy, -1, iX, iY, IntPtr.Zero);
          } else {
            XTestFakeRelativeMotionEvent(dpy, dx, dy, IntPtr.Zero);
          }
        }
        if ((dwFlags & P_MSG.MOUSEEVENTF_LEFTDOWN) != 0) XTestFakeButtonEvent(dpy, 1, true, IntPtr.Zero);
        if ((dwFlags & P_MSG.MOUSEEVENTF_LEFTUP) != 0) XTestFakeButtonEvent(dpy, 1, false, IntPtr.Zero);
        if ((dwFlags & P_MSG.MOUSEEVENTF_RIGHTDOWN) != 0) XTestFakeButtonEvent(dpy, 3, true, IntPtr.Zero);
        if ((dwFlags & P_MSG.MOUSEEVENTF_RIGHTUP) != 0) XTestFakeButtonEvent(dpy, 3, false, IntPtr.Zero);
        if ((dwFlags & P_MSG.MOUSEEVENTF_MIDDLEDOWN) != 0) XTestFakeButtonEvent(dpy, 2, true, IntPtr.Zero);
        if ((dwFlags & P_MSG.MOUSEEVENTF_MIDDLEUP) != 0) XTestFakeButtonEvent(dpy, 2, false, IntPtr.Zero);
        XFlush(dpy);
      }
    }

    public static void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo) {
      lock (oLock) {
        int[] iSyms = KeySyms(bVk);
        if (iSyms.Length == 0) return;
        int iCode = XKeysymToKeycode(Dpy, new IntPtr(iSyms[0]));
        if (iCode == 0) return;
        XTestFakeKeyEvent(Dpy, (uint)iCode, (dwFlags & P_MSG.KEYEVENTF_KEYUP) == 0, IntPtr.Zero);
        XFlush(Dpy);
      }
    }

    public static uint GetDoubleClickTime() {
      return (uint)SystemInformation.DoubleClickTime;
    }
    #endregion 入力

    #region メッセージ
    // ClientMessage（format 32）。XEvent は long 24 個分
    private static bool SendClientMessage(IntPtr hDest, IntPtr hEventWindow, IntPtr aType, long lMask, long l0, long l1, long l2, long l3, long l4) {
      IntPtr[] ev = new IntPtr[24];
      ev[0] = new IntPtr(ClientMessage);
      ev[3] = Dpy;
      ev[4] = hEventWindow;
      ev[5] = aType;
      ev[6] = new IntPtr(32);
      ev[7] = new IntPtr(l0); ev[8] = new IntPtr(l1); ev[9] = new IntPtr(l2); ev[10] = new IntPtr(l3); ev[11] = new IntPtr(l4);
      return XSendEvent(Dpy, hDest, false, new IntPtr(lMask), ev) != 0;
    }

    // Mono の X11 ドライバは _SWF_PostMessageAtom の ClientMessage をポストされたメッセージとして WndProc へ渡す
    // 自プロセスのコントロールは Send と同じ処理を後でコントロールのスレッドで（キーは WM_CHAR を作る Mono のループへ）
    public static bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam) {
      Control c = Ctrl(hWnd);
      if (c != null && (Msg < (uint)P_WM.WM_KEYDOWN || Msg > (uint)P_WM.WM_SYSKEYUP)) {
        c.BeginInvoke((Func<IntPtr>)(() => CtrlMessage(c, Msg, wParam, lParam, null, null)));
        return true;
      }
      lock (oLock) {
        IntPtr h = Inner(hWnd), w = Whole(h);
        XWindowAttributes xa;
        if (!Attr(w, out xa)) return false;
        bool bRet = SendClientMessage(w, w, Atom("_SWF_PostMessageAtom"), 0, h.ToInt64(), Msg, wParam.ToInt64(), lParam.ToInt64(), 0);
        XFlush(Dpy);
        return bRet;
      }
    }

    private static IntPtr Send(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam, StringBuilder sb, string sIn) {
      Control c = Ctrl(hWnd);
      if (c != null) return OnUI(c, () => CtrlMessage(c, Msg, wParam, lParam, sb, sIn));
      // 他のプロセス: テキストは X から（設定は SetWindowText と同じ）。それ以外はポストする
      switch (Msg) {
        case (uint)P_WM.WM_GETTEXT: return new IntPtr(PutText(WindowText(hWnd), (int)wParam.ToInt64(), sb, lParam));
        case (uint)P_WM.WM_GETTEXTLENGTH: return new IntPtr(WindowText(hWnd).Length);
        case (uint)P_WM.WM_SETTEXT: return new IntPtr(SetWindowText(hWnd, GetText(sIn, lParam)) ? 1 : 0);
      }
      PostMessage(hWnd, Msg, wParam, lParam);
      return IntPtr.Zero;
    }

    public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam) {
      return Send(hWnd, Msg, wParam, lParam, null, null);
    }

    public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, StringBuilder lParam) {
      return Send(hWnd, Msg, wParam, IntPtr.Zero, lParam, null);
    }

    public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, string lParam) {
      return Send(hWnd, Msg, wParam, IntPtr.Zero, null, lParam);
    }
    #endregion メッセージ

    #region メニュー
    // _MISAZO_MENU の1項目
    private class MenuNode {
      public uint ID;
      public string Text;
      public List<MenuNode> Items;
    }
    // HMENU → (HWND, ポップアップの位置の並び)
    private static List<KeyValuePair<IntPtr, string>> lMenus = new List<KeyValuePair<IntPtr, string>>();
    private const int HMENU_BASE = 0x00A10000;

    private static IntPtr MenuHandle(IntPtr hWnd, string sPath) {
      lock (lMenus) {
        KeyValuePair<IntPtr, string> kv = new KeyValuePair<IntPtr, string>(hWnd, sPath);
        int i = lMenus.IndexOf(kv);
        if (i < 0) {
          lMenus.Add(kv);
          i = lMenus.Count - 1;
        }
        return new IntPtr(HMENU_BASE + i * 4);
      }
    }

    // メニューバーの項目（プロパティが無ければ null）
    private static List<MenuNode> ReadMenu(IntPtr hWnd) {
      string sMenu;
      lock (oLock) {
        IntPtr h = Inner(hWnd);
        sMenu = GetPropText(h, "_MISAZO_MENU") ?? GetPropText(Whole(h), "_MISAZO_MENU");
      }
      if (sMenu == null) return null;
      List<MenuNode> lBar = new List<MenuNode>();
      List<List<MenuNode>> lLevels = new List<List<MenuNode>> { lBar };
      foreach (string sLine in sMenu.Split('\n')) {
        string[] sCols = sLine.Split(new char[] { '\t' }, 4);
        if (sCols.Length < 4) continue;
        int iDepth = int.Parse(sCols[0]);
        if (iDepth >= lLevels.Count) continue;
        MenuNode mn = new MenuNode { ID = unchecked((uint)int.Parse(sCols[1])), Text = sCols[3] };
        lLevels[iDepth].Add(mn);
        lLevels.RemoveRange(iDepth + 1, lLevels.Count - iDepth - 1);
        if (mn.ID == 0xFFFFFFFF) {
          mn.Items = new List<MenuNode>();
          lLevels.Add(mn.Items);
        }
      }
      return lBar;
    }

    // HMENU の項目一覧
    private static List<MenuNode> MenuItems(IntPtr hMenu, out IntPtr hWnd, out string sPath) {
      hWnd = IntPtr.Zero;
      sPath = null;
      int i = (int)(hMenu.ToInt64() - HMENU_BASE) / 4;
      lock (lMenus) {
        if (hMenu.ToInt64() < HMENU_BASE || i >= lMenus.Count) return null;
        hWnd = lMenus[i].Key;
        sPath = lMenus[i].Value;
      }
      List<MenuNode> lItems = ReadMenu(hWnd);
      foreach (string sPos in sPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries)) {
        int iPos = int.Parse(sPos);
        if (lItems == null || iPos >= lItems.Count) return null;
        lItems = lItems[iPos].Items;
      }
      return lItems;
    }

    // 位置またはコマンド ID で項目を探す（ID は下の階層も探す）
    private static MenuNode FindMenuItem(List<MenuNode> lItems, uint uItem, bool bByPosition) {
      if (lItems == null) return null;
      if (bByPosition) return (uItem < lItems.Count) ? lItems[(int)uItem] : null;
      foreach (MenuNode mn in lItems) {
        if (mn.Items == null && mn.ID == uItem) return mn;
        MenuNode mnSub = FindMenuItem(mn.Items, uItem, false);
        if (mnSub != null) return mnSub;
      }
      return null;
    }

    public static IntPtr GetMenu(IntPtr hWnd) {
      return (ReadMenu(hWnd) == null) ? IntPtr.Zero : MenuHandle(hWnd, "");
    }

    public static int GetMenuItemCount(IntPtr hMenu) {
      IntPtr hWnd;
      string sPath;
      List<MenuNode> lItems = MenuItems(hMenu, out hWnd, out sPath);
      return (lItems == null) ? -1 : lItems.Count;
    }

    public static int GetMenuString(IntPtr hMenu, uint uIDItem, StringBuilder lpString, int nMaxCount, uint uFlag) {
      IntPtr hWnd;
      string sPath;
      MenuNode mn = FindMenuItem(MenuItems(hMenu, out hWnd, out sPath), uIDItem, (uFlag & P_MSG.MF_BYPOSITION) != 0);
      return (mn == null) ? 0 : PutText(mn.Text, nMaxCount, lpString, IntPtr.Zero);
    }

    public static IntPtr GetSubMenu(IntPtr hMenu, int nPos) {
      IntPtr hWnd;
      string sPath;
      List<MenuNode> lItems = MenuItems(hMenu, out hWnd, out sPath);
      if (lItems == null || nPos < 0 || nPos >= lItems.Count || lItems[nPos].Items == null) return IntPtr.Zero;
      return MenuHandle(hWnd, sPath + "/" + nPos);
    }

    public static uint GetMenuItemID(IntPtr hMenu, int nPos) {
      IntPtr hWnd;
      string sPath;
      List<MenuNode> lItems = MenuItems(hMenu, out hWnd, out sPath);
      if (lItems == null || nPos < 0 || nPos >= lItems.Count) return 0xFFFFFFFF;
      return lItems[nPos].ID;
    }

    public static bool GetMenuItemInfo(IntPtr hMenu, uint uItem, bool fByPosition, ref MENUITEMINFO lpmii) {
      IntPtr hWnd;
      string sPath;
      List<MenuNode> lItems = MenuItems(hMenu, out hWnd, out sPath);
      MenuNode mn = FindMenuItem(lItems, uItem, fByPosition);
      if (mn == null) return false;
      if ((lpmii.fMask & P_MSG.MIIM_ID) != 0) lpmii.wID = mn.ID;
      if ((lpmii.fMask & P_MSG.MIIM_SUBMENU) != 0) lpmii.hSubMenu = (fByPosition && mn.Items != null) ? MenuHandle(hWnd, sPath + "/" + uItem) : IntPtr.Zero;
      if ((lpmii.fMask & P_MSG.MIIM_DATA) != 0) lpmii.dwItemData = UIntPtr.Zero;
      return true;
    }
    #endregion メニュー

    #region 他プロセスのメモリ（自プロセスだけ扱える）
    private static readonly IntPtr hSelf = new IntPtr(0x7FFE);

    public static IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, uint dwProcessId) {
      return (dwProcessId == (uint)Process.GetCurrentProcess().Id) ? hSelf : IntPtr.Zero;
    }

    public static bool CloseHandle(IntPtr hObject) {
      return hObject == hSelf;
    }

    public static IntPtr VirtualAllocEx(IntPtr hProcess, IntPtr lpAddress, uint dwSize, uint flAllocationType, uint flProtect) {
      if (hProcess != hSelf) return IntPtr.Zero;
      IntPtr p = Marshal.AllocHGlobal((int)dwSize);
      Marshal.Copy(new byte[dwSize], 0, p, (int)dwSize);
      return p;
    }

    public static bool VirtualFreeEx(IntPtr hProcess, IntPtr lpAddress, uint dwSize, uint dwFreeType) {
      if (hProcess != hSelf || lpAddress == IntPtr.Zero) return false;
      Marshal.FreeHGlobal(lpAddress);
      return true;
    }

    public static bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, int dwSize, out int lpNumberOfBytesRead) {
      lpNumberOfBytesRead = 0;
      if (hProcess != hSelf || lpBaseAddress == IntPtr.Zero) return false;
      Marshal.Copy(lpBaseAddress, lpBuffer, 0, dwSize);
      lpNumberOfBytesRead = dwSize;
      return true;
    }

    public static bool WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, int dwSize, out int lpNumberOfBytesWritten) {
      lpNumberOfBytesWritten = 0;
      if (hProcess != hSelf || lpBaseAddress == IntPtr.Zero) return false;
      Marshal.Copy(lpBuffer, 0, lpBaseAddress, dwSize);
      lpNumberOfBytesWritten = dwSize;
      return true;
    }
    #endregion 他プロセスのメモリ

    #region 画像
    // hdcBlt は Graphics.GetHdc() の値。画像は画面（X）から取る
    // （Mono の DrawToBitmap は子コントロールを描かないので自プロセスのウィンドウも画面から）
    public static bool PrintWindow(IntPtr hWnd, IntPtr hdcBlt, uint nFlags) {
      Rectangle rc;
      lock (oLock) {
        IntPtr h = Inner(hWnd), w = Whole(h);
        rc = ScreenRect(w, true);
        if ((nFlags & P_MSG.PW_CLIENTONLY) != 0) rc = Rectangle.Intersect(rc, ScreenRect(h));
      }
      if (rc.IsEmpty) return false;
      using (Bitmap bmp = ScreenImage(rc)) {
        using (Graphics g = Graphics.FromHdc(hdcBlt)) {
          g.DrawImageUnscaled(bmp, 0, 0);
        }
      }
      return true;
    }

    // 画面の矩形を XGetImage で取得（画面外は黒）
    private static Bitmap ScreenImage(Rectangle rc) {
      Bitmap bmp = new Bitmap(rc.Width, rc.Height, PixelFormat.Format32bppRgb);
      lock (oLock) {
        XWindowAttributes xa;
        Attr(hRoot, out xa);
        Rectangle rcIn = Rectangle.Intersect(rc, new Rectangle(0, 0, xa.width, xa.height));
        if (rcIn.IsEmpty) return bmp;
        IntPtr pImage = XGetImage(Dpy, hRoot, rcIn.X, rcIn.Y, (uint)rcIn.Width, (uint)rcIn.Height, new IntPtr(-1), ZPixmap);
        if (pImage == IntPtr.Zero) return bmp;
        // XImage: data(16) bytes_per_line(44)。24 ビット画面は 1 画素 4 バイト（BGRX）
        IntPtr pData = Marshal.ReadIntPtr(pImage, 16);
        int iStride = Marshal.ReadInt32(pImage, 44);
        BitmapData bd = bmp.LockBits(new Rectangle(rcIn.X - rc.X, rcIn.Y - rc.Y, rcIn.Width, rcIn.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
        byte[] bRow = new byte[rcIn.Width * 4];
        for (int y = 0; y < rcIn.Height; y++) {
          Marshal.Copy(new IntPtr(pData.ToInt64() + y * iStride), bRow, 0, bRow.Length);
          Marshal.Copy(bRow, 0, new IntPtr(bd.Scan0.ToInt64() + y * bd.Stride), bRow.Length);
        }
        bmp.UnlockBits(bd);
        XDestroyImage(pImage);
      }
      return bmp;
    }
    #endregion 画像
  }
}
