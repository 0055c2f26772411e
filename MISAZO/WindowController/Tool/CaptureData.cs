using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using MISAZO.WindowController.API;

namespace MISAZO.WindowController.Tool {
  /// <summary>記録内容（操作の並びと、操作したWindowの情報）</summary>
  public class CaptureData {
    /// <summary>キー入力をまとめる閾値(ms)</summary>
    private const uint KeyJoinTime = 500;
    /// <summary>マウスのDown/Upを「ほぼ同じ位置」とみなす距離(px)</summary>
    private const int ClickDistance = 2;

    public List<CaptureDataItem> Items = new List<CaptureDataItem>();
    public List<WindowInfo> Windows = new List<WindowInfo>();
    public Dictionary<IntPtr, WindowInfo> HWNDtoWindowInfo = new Dictionary<IntPtr, WindowInfo>();

    #region 最適化
    /// <summary>
    /// 隣り合った行だけをまとめる：マウス Down+Up → Click、Click+Click → DblClick（GetDoubleClickTime 以内・ほぼ同じ位置）、
    /// キー Down+Up → Click、KeyClick の連続（500ms 以内）→ 一つの KeyClick
    /// </summary>
    public void Optimize() {
      uint uDblTime = WinAPI.GetDoubleClickTime();

      // マウス Down+Up → Click
      for (int i = 0; i < this.Items.Count - 1; i++) {
        CaptureMouseDown cDown = this.Items[i] as CaptureMouseDown;
        CaptureMouseUp cUp = this.Items[i + 1] as CaptureMouseUp;
        if (cDown != null && cUp != null && IsSameClick(cDown, cUp, uDblTime)) {
          this.Items[i] = CopyButton(cDown, new CaptureMouseClick());
          this.Items.RemoveAt(i + 1);
        }
      }

      // マウス Click+Click → DblClick
      for (int i = 0; i < this.Items.Count - 1; i++) {
        CaptureMouseClick cClick1 = this.Items[i] as CaptureMouseClick;
        CaptureMouseClick cClick2 = this.Items[i + 1] as CaptureMouseClick;
        if (cClick1 != null && cClick2 != null && IsSameClick(cClick1, cClick2, uDblTime)) {
          this.Items[i] = CopyButton(cClick1, new CaptureMouseDblClick());
          this.Items.RemoveAt(i + 1);
        }
      }

      // キー Down+Up → Click
      for (int i = 0; i < this.Items.Count - 1; i++) {
        CaptureKeyDown cDown = this.Items[i] as CaptureKeyDown;
        CaptureKeyUp cUp = this.Items[i + 1] as CaptureKeyUp;
        if (cDown != null && cUp != null && cDown.HWND == cUp.HWND && cUp.Time - cDown.Time <= KeyJoinTime
            && cDown.Keys.Count == 1 && cUp.Keys.Count == 1 && cDown.Keys[0] == cUp.Keys[0]) {
          CaptureKeyClick cClick = new CaptureKeyClick();
          cClick.HWND = cDown.HWND;
          cClick.Time = cDown.Time;
          cClick.Keys.AddRange(cDown.Keys);
          this.Items[i] = cClick;
          this.Items.RemoveAt(i + 1);
        }
      }

      // KeyClick の連続 → 一行（前のキーから閾値以内のものを前の行へ）
      uint uLast = 0;
      for (int i = 0; i < this.Items.Count; i++) {
        CaptureKeyClick cClick = this.Items[i] as CaptureKeyClick;
        if (cClick == null) continue;
        CaptureKeyClick cPrv = (i > 0) ? this.Items[i - 1] as CaptureKeyClick : null;
        if (cPrv != null && cPrv.HWND == cClick.HWND && cClick.Time - uLast <= KeyJoinTime) {
          cPrv.Keys.AddRange(cClick.Keys);
          this.Items.RemoveAt(i);
          i--;
        }
        uLast = cClick.Time;
      }
    }

    private static bool IsSameClick(CaptureMouseButton cFirst, CaptureMouseButton cNext, uint uDblTime) {
      return cFirst.HWND == cNext.HWND && cFirst.Btn == cNext.Btn && cFirst.PointMode == cNext.PointMode
        && Math.Abs(cFirst.DX - cNext.DX) <= ClickDistance && Math.Abs(cFirst.DY - cNext.DY) <= ClickDistance
        && cNext.Time - cFirst.Time <= uDblTime;
    }

    private static CaptureMouseButton CopyButton(CaptureMouseButton cFrom, CaptureMouseButton cTo) {
      cTo.HWND = cFrom.HWND;
      cTo.Time = cFrom.Time;
      cTo.PointMode = cFrom.PointMode;
      cTo.DX = cFrom.DX;
      cTo.DY = cFrom.DY;
      cTo.Btn = cFrom.Btn;
      return cTo;
    }
    #endregion 最適化

    #region 関係の無いWindow情報を削除
    /// <summary>どの操作からも（直接または祖先として）参照されないWindow情報を削除する</summary>
    public void RemoveNoRelationWindowInfo() {
      Dictionary<IntPtr, bool> dicUsed = new Dictionary<IntPtr, bool>();
      foreach (CaptureDataItem cdItem in this.Items) {
        // 操作対象から親をたどって登録
        IntPtr hWnd = cdItem.HWND;
        while (hWnd != IntPtr.Zero && !dicUsed.ContainsKey(hWnd) && this.HWNDtoWindowInfo.ContainsKey(hWnd)) {
          dicUsed.Add(hWnd, true);
          hWnd = this.HWNDtoWindowInfo[hWnd].Parent;
        }
      }
      for (int i = 0; i < this.Windows.Count; i++) {
        WindowInfo wi = this.Windows[i];
        if (!dicUsed.ContainsKey(wi.HWND)) {
          this.HWNDtoWindowInfo.Remove(wi.HWND);
          this.Windows.RemoveAt(i);
          i--;
        }
      }
    }
    #endregion 関係の無いWindow情報を削除

    #region ソース生成
    /// <summary>記録内容を再生するスクリプト（FormMain.DefaultSourceCode の形）を作る</summary>
    public string MakeSource() {
      StringBuilder sb = new StringBuilder();
      sb.Append("using System;\nusing MISAZO.WindowController;\n\npublic class Test {\n\tpublic static void Main() {\n");

      // Windowごとの変数名（初めて使う所で検索する）
      Dictionary<IntPtr, string> dicVar = new Dictionary<IntPtr, string>();
      for (int i = 0; i < this.Items.Count; i++) {
        CaptureDataItem cdItem = this.Items[i];
        // 前の操作からの間隔
        if (i > 0) {
          int iSpan = (int)(cdItem.Time - this.Items[i - 1].Time);
          if (iSpan > 0) sb.Append("\t\tSystem.Threading.Thread.Sleep(" + iSpan + ");\n");
        }
        string sVar = MakeSourceWindow(sb, cdItem.HWND, dicVar);
        sb.Append("\t\t" + sVar + "." + MakeSourceItem(cdItem) + ";\n");
      }

      sb.Append("\t\t\n\t\t//【この上に追加されます】\n\t}\n}");
      return sb.ToString();
    }

    /// <summary>Windowを検索する変数を（未定義なら祖先から順に）定義して変数名を返す</summary>
    private string MakeSourceWindow(StringBuilder sb, IntPtr hWnd, Dictionary<IntPtr, string> dicVar) {
      if (dicVar.ContainsKey(hWnd)) return dicVar[hWnd];
      WindowInfo wi = this.HWNDtoWindowInfo[hWnd];
      string sFind;
      if (wi.Parent == IntPtr.Zero) {
        sFind = "Window.GetTopChild(" + SourceString(wi.ProcName) + ", " + SourceCondition(wi) + ")";
      } else {
        sFind = MakeSourceWindow(sb, wi.Parent, dicVar) + ".GetChild(" + SourceCondition(wi) + ")";
      }
      string sVar = "w" + dicVar.Count;
      sb.Append("\t\tWindow " + sVar + " = " + sFind + ";\n");
      dicVar.Add(hWnd, sVar);
      return sVar;
    }

    /// <summary>Class, Text[, SameNum] の引数部分</summary>
    private static string SourceCondition(WindowInfo wi) {
      string sRet;
      if (wi.RegOptClass == (RegexOptions)(-1)) {
        sRet = SourceString(wi.Class) + ", " + SourceString(wi.Text);
      } else {
        sRet = SourceRegex(wi.Class, wi.RegOptClass) + ", " + SourceRegex(wi.Text, wi.RegOptText);
      }
      if (wi.SameNum >= 0) sRet += ", " + wi.SameNum;
      return sRet;
    }

    /// <summary>文字列リテラル（null は (string)null）。メイン画面のウィンドウを探す式も使う</summary>
    public static string SourceString(string sText) {
      if (sText == null) return "(string)null";
      StringBuilder sb = new StringBuilder("\"");
      foreach (char c in sText) {
        switch (c) {
          case '\\': sb.Append("\\\\"); break;
          case '"': sb.Append("\\\""); break;
          case '\r': sb.Append("\\r"); break;
          case '\n': sb.Append("\\n"); break;
          case '\t': sb.Append("\\t"); break;
          default:
            if (c < ' ') sb.Append("\\u" + ((int)c).ToString("X4")); else sb.Append(c);
            break;
        }
      }
      return sb.Append("\"").ToString();
    }

    /// <summary>正規表現（null は (Regex)null、RegexOptions.None はオプション無し）</summary>
    private static string SourceRegex(string sPattern, RegexOptions rOpt) {
      if (sPattern == null) return "(System.Text.RegularExpressions.Regex)null";
      string sRet = "new System.Text.RegularExpressions.Regex(@\"" + sPattern.Replace("\"", "\"\"") + "\"";
      if (rOpt != RegexOptions.None) {
        List<string> sOpts = new List<string>();
        foreach (RegexOptions rOne in Enum.GetValues(typeof(RegexOptions))) {
          if (rOne != RegexOptions.None && (rOpt & rOne) == rOne) sOpts.Add("System.Text.RegularExpressions.RegexOptions." + rOne);
        }
        sRet += ", " + string.Join(" | ", sOpts.ToArray());
      }
      return sRet + ")";
    }

    /// <summary>操作を再生する呼び出し</summary>
    private static string MakeSourceItem(CaptureDataItem cdItem) {
      if (cdItem is CaptureMouseMove) {
        CaptureMouseMove cMove = (CaptureMouseMove)cdItem;
        return "MouseMove(PointMode." + cMove.PointMode + ", " + cMove.DX + ", " + cMove.DY + ", " + cMove.MovingTime + ")";
      }
      if (cdItem is CaptureMouseButton) {
        CaptureMouseButton cBtn = (CaptureMouseButton)cdItem;
        MType mType = (cdItem is CaptureMouseClick) ? MType.ClickLeft : (cdItem is CaptureMouseDblClick) ? MType.DblClick : (cdItem is CaptureMouseDown) ? MType.Down : MType.Up;
        return "MouseE(MType." + mType + ", MBtn." + cBtn.Btn + ", PointMode." + cBtn.PointMode + ", " + cBtn.DX + ", " + cBtn.DY + ")";
      }
      CaptureKey cKey = (CaptureKey)cdItem;
      KType kType = (cdItem is CaptureKeyClick) ? KType.Click : (cdItem is CaptureKeyDown) ? KType.Down : KType.Up;
      StringBuilder sb = new StringBuilder("KeyF(KType." + kType + ", KMod.None");
      foreach (KBtn kBtn in cKey.Keys) {
        // 名前の無いキーコードは数値で
        sb.Append(Enum.IsDefined(typeof(KBtn), kBtn) ? ", KBtn." + kBtn : ", (KBtn)" + (int)kBtn);
      }
      return sb.Append(")").ToString();
    }
    #endregion ソース生成
  }
}
