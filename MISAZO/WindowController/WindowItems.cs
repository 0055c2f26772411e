using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using MISAZO.WindowController.API;

namespace MISAZO.WindowController {
  #region 他プロセスのメモリ
  /// <summary>コントロールの構造体をやり取りするため対象プロセス内に確保するメモリ（構造体＋文字列バッファ）</summary>
  internal class WindowMemory : IDisposable {
    public const int TextMax = 1024;
    private Window Target;
    private IntPtr hProcess;
    private int StructSize;
    public IntPtr Address;
    public IntPtr TextAddress { get { return new IntPtr(Address.ToInt64() + StructSize); } }

    // 確保（プロセスを開けなければ null）
    public static WindowMemory Alloc(Window wTarget, Type tStruct) {
      IntPtr hProc = WinAPI.OpenProcess(P_MSG.PROCESS_ALL_ACCESS, false, (uint)wTarget.PID);
      if (hProc == IntPtr.Zero) return null;
      WindowMemory wm = new WindowMemory();
      wm.Target = wTarget;
      wm.hProcess = hProc;
      wm.StructSize = Marshal.SizeOf(tStruct);
      wm.Address = WinAPI.VirtualAllocEx(hProc, IntPtr.Zero, (uint)(wm.StructSize + TextMax * 2), P_MSG.MEM_COMMIT, P_MSG.PAGE_READWRITE);
      return wm;
    }

    public void Write(object oStruct) {
      byte[] buf = new byte[StructSize];
      IntPtr ip = Marshal.AllocHGlobal(StructSize);
      Marshal.StructureToPtr(oStruct, ip, false);
      Marshal.Copy(ip, buf, 0, StructSize);
      Marshal.FreeHGlobal(ip);
      int iDone;
      WinAPI.WriteProcessMemory(hProcess, Address, buf, StructSize, out iDone);
    }

    public T Read<T>() {
      byte[] buf = new byte[StructSize];
      int iDone;
      WinAPI.ReadProcessMemory(hProcess, Address, buf, StructSize, out iDone);
      IntPtr ip = Marshal.AllocHGlobal(StructSize);
      Marshal.Copy(buf, 0, ip, StructSize);
      T t = (T)Marshal.PtrToStructure(ip, typeof(T));
      Marshal.FreeHGlobal(ip);
      return t;
    }

    // 文字列バッファ（UTF-16）
    public void WriteText(string sText) {
      byte[] buf = Encoding.Unicode.GetBytes(sText + "\0");
      int iDone;
      WinAPI.WriteProcessMemory(hProcess, TextAddress, buf, buf.Length, out iDone);
    }
    public string ReadText() {
      byte[] buf = new byte[TextMax * 2];
      int iDone;
      WinAPI.ReadProcessMemory(hProcess, TextAddress, buf, buf.Length, out iDone);
      string sText = Encoding.Unicode.GetString(buf);
      int iEnd = sText.IndexOf('\0');
      return (iEnd < 0) ? sText : sText.Substring(0, iEnd);
    }

    // 確保したメモリのアドレスを lParam にして送る
    public IntPtr Send(uint uMsg, IntPtr wParam) {
      return WinAPI.SendMessage(Target.HWND, uMsg, wParam, Address);
    }

    public void Dispose() {
      WinAPI.VirtualFreeEx(hProcess, Address, 0, P_MSG.MEM_RELEASE);
      WinAPI.CloseHandle(hProcess);
    }
  }
  #endregion 他プロセスのメモリ

  #region メニュー
  public class WindowMenu {
    private Window Target;
    private IntPtr _HMENU;
    internal WindowMenu(Window wTarget, IntPtr hMenu) {
      Target = wTarget;
      _HMENU = hMenu;
    }
    public IntPtr HMENU { get { return _HMENU; } }

    public List<WindowMenuItem> Items {
      get {
        List<WindowMenuItem> wmiList = new List<WindowMenuItem>();
        int iCount = WinAPI.GetMenuItemCount(_HMENU);
        for (int i = 0; i < iCount; i++) {
          StringBuilder sb = new StringBuilder(256);
          WinAPI.GetMenuString(_HMENU, (uint)i, sb, sb.Capacity, P_MSG.MF_BYPOSITION);
          MENUITEMINFO mii = new MENUITEMINFO();
          mii.cbSize = (uint)Marshal.SizeOf(typeof(MENUITEMINFO));
          mii.fMask = P_MSG.MIIM_DATA;
          WinAPI.GetMenuItemInfo(_HMENU, (uint)i, true, ref mii);
          IntPtr hSub = WinAPI.GetSubMenu(_HMENU, i);
          wmiList.Add(new WindowMenuItem(Target, WinAPI.GetMenuItemID(_HMENU, i), sb.ToString(), mii.dwItemData,
            (hSub == IntPtr.Zero) ? null : new WindowMenu(Target, hSub)));
        }
        return wmiList;
      }
    }

    /// <summary>項目の文字列（"ゲーム(&G)" など）で取得</summary>
    public WindowMenuItem this[string sText] {
      get {
        foreach (WindowMenuItem wmi in Items) {
          if (wmi.Text == sText) return wmi;
        }
        throw new WindowException(WindowExceptionType.NotChildWindowException, "対象のメニューが見つかりませんでした。(\"" + sText + "\")");
      }
    }
  }

  public class WindowMenuItem {
    private Window Target;
    private uint _ID;
    private string _Text;
    private UIntPtr _ItemData;
    private WindowMenu _Menu;
    internal WindowMenuItem(Window wTarget, uint uID, string sText, UIntPtr uData, WindowMenu wmSub) {
      Target = wTarget;
      _ID = uID;
      _Text = sText;
      _ItemData = uData;
      _Menu = wmSub;
    }
    public uint ID { get { return _ID; } }
    public string Text { get { return _Text; } }
    public UIntPtr ItemData { get { return _ItemData; } }
    /// <summary>サブメニュー（無ければ null）</summary>
    public WindowMenu Menu { get { return _Menu; } }
    /// <summary>WM_COMMAND で項目を選択</summary>
    public void Select(bool bPost) { Target.WmCommand(_ID, bPost); }
  }
  #endregion メニュー

  #region ボタン
  public class WindowButton {
    private Window Target;
    internal WindowButton(Window wTarget) { Target = wTarget; }

    public P_BST State {
      get { return (P_BST)Target.SendMessage(P_MSG.BM_GETSTATE, 0, 0); }
      set { Target.SendMessage(P_MSG.BM_SETSTATE, ((value & P_BST.BST_PUSHED) != 0) ? 1 : 0, 0); }
    }
    public P_BST Check {
      get { return (P_BST)Target.SendMessage(P_MSG.BM_GETCHECK, 0, 0); }
      set { Target.SendMessage(P_MSG.BM_SETCHECK, (int)value, 0); }
    }
    public void Click(bool bPost) {
      if (bPost) {
        Target.PostMessage(P_MSG.BM_CLICK, 0, 0);
      } else {
        Target.SendMessage(P_MSG.BM_CLICK, 0, 0);
      }
    }
  }
  #endregion ボタン

  #region コンボボックス
  public class WindowComboBox {
    private Window Target;
    internal WindowComboBox(Window wTarget) { Target = wTarget; }

    public List<WindowComboBoxItem> Items {
      get {
        List<WindowComboBoxItem> wList = new List<WindowComboBoxItem>();
        int iCount = Target.SendMessage(P_MSG.CB_GETCOUNT, 0, 0);
        for (int i = 0; i < iCount; i++) wList.Add(new WindowComboBoxItem(Target, i));
        return wList;
      }
    }
    public int FocusedIndex {
      get { return Target.SendMessage(P_MSG.CB_GETCURSEL, 0, 0); }
      set { Target.SendMessage(P_MSG.CB_SETCURSEL, value, 0); }
    }
  }

  public class WindowComboBoxItem {
    private Window Target;
    private int _Index;
    internal WindowComboBoxItem(Window wTarget, int iIndex) { Target = wTarget; _Index = iIndex; }
    public int Index { get { return _Index; } }

    public string Text {
      get {
        StringBuilder sb = new StringBuilder(Target.SendMessage(P_MSG.CB_GETLBTEXTLEN, _Index, 0) + 1);
        WinAPI.SendMessage(Target.HWND, P_MSG.CB_GETLBTEXT, new IntPtr(_Index), sb);
        return sb.ToString();
      }
      set {
        // 削除して同じ位置に挿入（ItemData は引き継ぐ）
        IntPtr ipData = ItemData;
        Target.SendMessage(P_MSG.CB_DELETESTRING, _Index, 0);
        WinAPI.SendMessage(Target.HWND, P_MSG.CB_INSERTSTRING, new IntPtr(_Index), value);
        ItemData = ipData;
      }
    }
    public IntPtr ItemData {
      get { return WinAPI.SendMessage(Target.HWND, P_MSG.CB_GETITEMDATA, new IntPtr(_Index), IntPtr.Zero); }
      set { WinAPI.SendMessage(Target.HWND, P_MSG.CB_SETITEMDATA, new IntPtr(_Index), value); }
    }
    public void Focus() { Target.SendMessage(P_MSG.CB_SETCURSEL, _Index, 0); }
  }
  #endregion コンボボックス

  #region リストボックス
  public class WindowListBox {
    private Window Target;
    internal WindowListBox(Window wTarget) { Target = wTarget; }

    public List<WindowListBoxItem> Items {
      get {
        List<WindowListBoxItem> wList = new List<WindowListBoxItem>();
        int iCount = Target.SendMessage(P_MSG.LB_GETCOUNT, 0, 0);
        for (int i = 0; i < iCount; i++) wList.Add(new WindowListBoxItem(Target, i));
        return wList;
      }
    }
    public int FocusedIndex {
      get { return Target.SendMessage(P_MSG.LB_GETCARETINDEX, 0, 0); }
      set { Target.SendMessage(P_MSG.LB_SETCARETINDEX, value, 0); }
    }
  }

  public class WindowListBoxItem {
    private const int LB_ERR = -1;
    private Window Target;
    private int _Index;
    internal WindowListBoxItem(Window wTarget, int iIndex) { Target = wTarget; _Index = iIndex; }
    public int Index { get { return _Index; } }

    public string Text {
      get {
        StringBuilder sb = new StringBuilder(Target.SendMessage(P_MSG.LB_GETTEXTLEN, _Index, 0) + 1);
        WinAPI.SendMessage(Target.HWND, P_MSG.LB_GETTEXT, new IntPtr(_Index), sb);
        return sb.ToString();
      }
      set {
        // 削除して同じ位置に挿入（ItemData は引き継ぐ）
        IntPtr ipData = ItemData;
        Target.SendMessage(P_MSG.LB_DELETESTRING, _Index, 0);
        WinAPI.SendMessage(Target.HWND, P_MSG.LB_INSERTSTRING, new IntPtr(_Index), value);
        ItemData = ipData;
      }
    }
    public IntPtr ItemData {
      get { return WinAPI.SendMessage(Target.HWND, P_MSG.LB_GETITEMDATA, new IntPtr(_Index), IntPtr.Zero); }
      set { WinAPI.SendMessage(Target.HWND, P_MSG.LB_SETITEMDATA, new IntPtr(_Index), value); }
    }
    public bool Selected {
      get { return Target.SendMessage(P_MSG.LB_GETSEL, _Index, 0) > 0; }
      set {
        // 単一選択のリストは LB_SETSEL が使えないので LB_SETCURSEL
        if (Target.SendMessage(P_MSG.LB_SETSEL, value ? 1 : 0, _Index) == LB_ERR) {
          Target.SendMessage(P_MSG.LB_SETCURSEL, value ? _Index : -1, 0);
        }
      }
    }
    public void Focus() { Target.SendMessage(P_MSG.LB_SETCARETINDEX, _Index, 0); }
  }
  #endregion リストボックス

  #region タブ
  public class WindowTab {
    private Window Target;
    internal WindowTab(Window wTarget) { Target = wTarget; }

    public List<WindowTabItem> Items {
      get {
        List<WindowTabItem> wList = new List<WindowTabItem>();
        int iCount = Target.SendMessage(P_MSG.TCM_GETITEMCOUNT, 0, 0);
        for (int i = 0; i < iCount; i++) wList.Add(new WindowTabItem(Target, i));
        return wList;
      }
    }
    public int FocusedIndex {
      get { return Target.SendMessage(P_MSG.TCM_GETCURFOCUS, 0, 0); }
      set { Target.SendMessage(P_MSG.TCM_SETCURFOCUS, value, 0); }
    }
  }

  public class WindowTabItem {
    private Window Target;
    private int _Index;
    internal WindowTabItem(Window wTarget, int iIndex) { Target = wTarget; _Index = iIndex; }
    public int Index { get { return _Index; } }

    public string Text {
      get {
        WindowMemory wm = WindowMemory.Alloc(Target, typeof(TCITEM));
        if (wm == null) return "";
        using (wm) {
          TCITEM tci = new TCITEM();
          tci.mask = P_MSG.TCIF_TEXT;
          tci.pszText = wm.TextAddress;
          tci.cchTextMax = WindowMemory.TextMax;
          wm.Write(tci);
          wm.Send(P_MSG.TCM_GETITEMW, new IntPtr(_Index));
          return wm.ReadText();
        }
      }
      set {
        WindowMemory wm = WindowMemory.Alloc(Target, typeof(TCITEM));
        if (wm == null) return;
        using (wm) {
          TCITEM tci = new TCITEM();
          tci.mask = P_MSG.TCIF_TEXT;
          tci.pszText = wm.TextAddress;
          wm.Write(tci);
          wm.WriteText(value);
          wm.Send(P_MSG.TCM_SETITEMW, new IntPtr(_Index));
        }
      }
    }
    public void Focus() { Target.SendMessage(P_MSG.TCM_SETCURFOCUS, _Index, 0); }
  }
  #endregion タブ

  #region リストビュー
  public class WindowListView {
    private Window Target;
    internal WindowListView(Window wTarget) { Target = wTarget; }

    /// <summary>列見出し（ヘッダが無ければ空）</summary>
    public List<string> HeaderItems {
      get {
        List<string> sList = new List<string>();
        if (Target.SendMessage(P_MSG.LVM_GETHEADER, 0, 0) == 0) return sList;
        WindowMemory wm = WindowMemory.Alloc(Target, typeof(LVCOLUMN));
        if (wm == null) return sList;
        using (wm) {
          for (int i = 0; ; i++) {
            LVCOLUMN lvc = new LVCOLUMN();
            lvc.mask = P_MSG.LVCF_TEXT;
            lvc.pszText = wm.TextAddress;
            lvc.cchTextMax = WindowMemory.TextMax;
            wm.Write(lvc);
            if (wm.Send(P_MSG.LVM_GETCOLUMNW, new IntPtr(i)) == IntPtr.Zero) break;
            sList.Add(wm.ReadText());
          }
        }
        return sList;
      }
    }

    public List<WindowListViewItem> Items {
      get {
        List<WindowListViewItem> wList = new List<WindowListViewItem>();
        int iCount = Target.SendMessage(P_MSG.LVM_GETITEMCOUNT, 0, 0);
        for (int i = 0; i < iCount; i++) wList.Add(new WindowListViewItem(Target, i));
        return wList;
      }
    }

    public int FocusedIndex {
      get { return Target.SendMessage(P_MSG.LVM_GETNEXTITEM, -1, (int)P_MSG.LVNI_FOCUSED); }
    }
  }

  public class WindowListViewItem {
    private const uint LVIS_ALL = 0x00FF;
    private Window Target;
    private int _Index;
    internal WindowListViewItem(Window wTarget, int iIndex) { Target = wTarget; _Index = iIndex; }
    public int Index { get { return _Index; } }

    /// <summary>各列のテキスト</summary>
    public List<string> Items {
      get {
        List<string> sList = new List<string>();
        int iCols = Math.Max(1, new WindowListView(Target).HeaderItems.Count);
        WindowMemory wm = WindowMemory.Alloc(Target, typeof(LVITEM));
        if (wm == null) return sList;
        using (wm) {
          for (int i = 0; i < iCols; i++) {
            LVITEM lvi = new LVITEM();
            lvi.iSubItem = i;
            lvi.pszText = wm.TextAddress;
            lvi.cchTextMax = WindowMemory.TextMax;
            wm.Write(lvi);
            wm.Send(P_MSG.LVM_GETITEMTEXTW, new IntPtr(_Index));
            sList.Add(wm.ReadText());
          }
        }
        return sList;
      }
    }

    public void SetItem(int iColumn, string sText) {
      WindowMemory wm = WindowMemory.Alloc(Target, typeof(LVITEM));
      if (wm == null) return;
      using (wm) {
        LVITEM lvi = new LVITEM();
        lvi.iSubItem = iColumn;
        lvi.pszText = wm.TextAddress;
        wm.Write(lvi);
        wm.WriteText(sText);
        wm.Send(P_MSG.LVM_SETITEMTEXTW, new IntPtr(_Index));
      }
    }

    // 状態の取得・設定（LVM_GETITEMSTATE / LVM_SETITEMSTATE）
    private uint GetState(uint uMask) {
      return (uint)Target.SendMessage(P_MSG.LVM_GETITEMSTATE, _Index, (int)uMask);
    }
    private void SetState(uint uMask, uint uState) {
      WindowMemory wm = WindowMemory.Alloc(Target, typeof(LVITEM));
      if (wm == null) return;
      using (wm) {
        LVITEM lvi = new LVITEM();
        lvi.stateMask = uMask;
        lvi.state = uState;
        wm.Write(lvi);
        wm.Send(P_MSG.LVM_SETITEMSTATE, new IntPtr(_Index));
      }
    }

    public bool Selected {
      get { return GetState((uint)P_LVIS.LVIS_SELECTED) != 0; }
      set { SetState((uint)P_LVIS.LVIS_SELECTED, value ? (uint)P_LVIS.LVIS_SELECTED : 0); }
    }
    public P_LVIS State {
      get { return (P_LVIS)(GetState(LVIS_ALL) & LVIS_ALL); }
      set { SetState(LVIS_ALL, (uint)value); }
    }
    public int StateImageIndex {
      get { return (int)((GetState(P_MSG.LVIS_STATEIMAGEMASK) & P_MSG.LVIS_STATEIMAGEMASK) >> 12) - 1; }
      set { SetState(P_MSG.LVIS_STATEIMAGEMASK, (uint)(value + 1) << 12); }
    }
    public int OverLayImageIndex {
      get { return (int)((GetState(P_MSG.LVIS_OVERLAYMASK) & P_MSG.LVIS_OVERLAYMASK) >> 8); }
      set { SetState(P_MSG.LVIS_OVERLAYMASK, (uint)value << 8); }
    }
    public void Focus() { SetState((uint)P_LVIS.LVIS_FOCUSED, (uint)P_LVIS.LVIS_FOCUSED); }
  }
  #endregion リストビュー

  #region ツリービュー
  public class WindowTreeView {
    private Window Target;
    internal WindowTreeView(Window wTarget) { Target = wTarget; }

    // TVM_GETNEXTITEM
    internal static IntPtr NextItem(Window wTarget, uint uFlag, IntPtr hItem) {
      return WinAPI.SendMessage(wTarget.HWND, P_MSG.TVM_GETNEXTITEM, new IntPtr(uFlag), hItem);
    }

    // hFirst から TVGN_NEXT でたどった項目
    internal static List<WindowTreeViewItem> Siblings(Window wTarget, IntPtr hFirst) {
      List<WindowTreeViewItem> wList = new List<WindowTreeViewItem>();
      for (IntPtr h = hFirst; h != IntPtr.Zero; h = NextItem(wTarget, P_MSG.TVGN_NEXT, h)) {
        wList.Add(new WindowTreeViewItem(wTarget, h));
      }
      return wList;
    }

    public List<WindowTreeViewItem> Items {
      get { return Siblings(Target, NextItem(Target, P_MSG.TVGN_ROOT, IntPtr.Zero)); }
    }

    /// <summary>フォーカス（キャレット）のある項目（無ければ null）</summary>
    public WindowTreeViewItem FocusedItem {
      get {
        IntPtr h = NextItem(Target, P_MSG.TVGN_CARET, IntPtr.Zero);
        return (h == IntPtr.Zero) ? null : new WindowTreeViewItem(Target, h);
      }
    }
  }

  public class WindowTreeViewItem {
    private const uint TVIS_ALL = 0x00FF;
    private Window Target;
    private IntPtr _HTREEITEM;
    internal WindowTreeViewItem(Window wTarget, IntPtr hItem) { Target = wTarget; _HTREEITEM = hItem; }
    public IntPtr HTREEITEM { get { return _HTREEITEM; } }

    public string Text {
      get {
        WindowMemory wm = WindowMemory.Alloc(Target, typeof(TVITEM));
        if (wm == null) return "";
        using (wm) {
          TVITEM tvi = new TVITEM();
          tvi.mask = P_MSG.TVIF_HANDLE | P_MSG.TVIF_TEXT;
          tvi.hItem = _HTREEITEM;
          tvi.pszText = wm.TextAddress;
          tvi.cchTextMax = WindowMemory.TextMax;
          wm.Write(tvi);
          wm.Send(P_MSG.TVM_GETITEMW, IntPtr.Zero);
          return wm.ReadText();
        }
      }
      set {
        WindowMemory wm = WindowMemory.Alloc(Target, typeof(TVITEM));
        if (wm == null) return;
        using (wm) {
          TVITEM tvi = new TVITEM();
          tvi.mask = P_MSG.TVIF_HANDLE | P_MSG.TVIF_TEXT;
          tvi.hItem = _HTREEITEM;
          tvi.pszText = wm.TextAddress;
          wm.Write(tvi);
          wm.WriteText(value);
          wm.Send(P_MSG.TVM_SETITEMW, IntPtr.Zero);
        }
      }
    }

    /// <summary>子項目</summary>
    public List<WindowTreeViewItem> Items {
      get { return WindowTreeView.Siblings(Target, WindowTreeView.NextItem(Target, P_MSG.TVGN_CHILD, _HTREEITEM)); }
    }

    // 状態の取得・設定（TVM_GETITEMW / TVM_SETITEMW）
    private uint GetState() {
      WindowMemory wm = WindowMemory.Alloc(Target, typeof(TVITEM));
      if (wm == null) return 0;
      using (wm) {
        TVITEM tvi = new TVITEM();
        tvi.mask = P_MSG.TVIF_HANDLE | P_MSG.TVIF_STATE;
        tvi.hItem = _HTREEITEM;
        tvi.stateMask = 0xFFFF;
        wm.Write(tvi);
        wm.Send(P_MSG.TVM_GETITEMW, IntPtr.Zero);
        return wm.Read<TVITEM>().state;
      }
    }
    private void SetState(uint uMask, uint uState) {
      WindowMemory wm = WindowMemory.Alloc(Target, typeof(TVITEM));
      if (wm == null) return;
      using (wm) {
        TVITEM tvi = new TVITEM();
        tvi.mask = P_MSG.TVIF_HANDLE | P_MSG.TVIF_STATE;
        tvi.hItem = _HTREEITEM;
        tvi.stateMask = uMask;
        tvi.state = uState;
        wm.Write(tvi);
        wm.Send(P_MSG.TVM_SETITEMW, IntPtr.Zero);
      }
    }

    public bool Expanded {
      get { return (GetState() & (uint)P_TVIS.TVIS_EXPANDED) != 0; }
      set { WinAPI.SendMessage(Target.HWND, P_MSG.TVM_EXPAND, new IntPtr(value ? P_MSG.TVE_EXPAND : P_MSG.TVE_COLLAPSE), _HTREEITEM); }
    }
    public bool Selected {
      get { return (GetState() & (uint)P_TVIS.TVIS_SELECTED) != 0; }
      set {
        if (value) {
          Focus();
        } else {
          SetState((uint)P_TVIS.TVIS_SELECTED, 0);
        }
      }
    }
    public P_TVIS State {
      get { return (P_TVIS)(GetState() & TVIS_ALL); }
      set { SetState(TVIS_ALL, (uint)value); }
    }
    public int StateImageIndex {
      get { return (int)((GetState() & P_MSG.TVIS_STATEIMAGEMASK) >> 12) - 1; }
      set { SetState(P_MSG.TVIS_STATEIMAGEMASK, (uint)(value + 1) << 12); }
    }
    public int OverLayImageIndex {
      get { return (int)((GetState() & P_MSG.TVIS_OVERLAYMASK) >> 8); }
      set { SetState(P_MSG.TVIS_OVERLAYMASK, (uint)value << 8); }
    }
    /// <summary>選択（キャレット）にする</summary>
    public void Focus() {
      WinAPI.SendMessage(Target.HWND, P_MSG.TVM_SELECTITEM, new IntPtr(P_MSG.TVGN_CARET), _HTREEITEM);
    }
    /// <summary>先頭に表示する</summary>
    public void SetFirstVisible() {
      WinAPI.SendMessage(Target.HWND, P_MSG.TVM_SELECTITEM, new IntPtr(P_MSG.TVGN_FIRSTVISIBLE), _HTREEITEM);
    }
  }
  #endregion ツリービュー
}
