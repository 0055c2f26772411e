using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MISAZO.WindowController.Tool {
  /// <summary>
  /// 記録内容のファイル(.wcd)の保存・読込。UTF-8 のテキストで、1行1件、項目はタブ区切り：
  ///   WCD	1
  ///   W	HWND	Parent	Root	ProcID	SameNum	RegOptClass	RegOptText	ProcName	Class	Text
  ///   I	種類	HWND	Time	…（MouseMove：PointMode DX DY MovingTime、Mouse*：PointMode DX DY Btn、Key*：キーコード(,区切り)）
  /// 文字列は \ → \\、タブ → \t、CR → \r、LF → \n、null → \N
  /// </summary>
  public static class CaptureDataWriter {
    private const string Header = "WCD\t1";

    #region 保存
    public static void Save(string sPath, CaptureData cData) {
      using (StreamWriter sw = new StreamWriter(sPath, false, new UTF8Encoding(false))) {
        sw.NewLine = "\n";
        sw.WriteLine(Header);
        foreach (WindowInfo wi in cData.Windows) {
          sw.WriteLine(string.Join("\t", new string[] { "W",
            wi.HWND.ToInt64().ToString(), wi.Parent.ToInt64().ToString(), wi.Root.ToInt64().ToString(),
            wi.ProcID.ToString(), wi.SameNum.ToString(), ((int)wi.RegOptClass).ToString(), ((int)wi.RegOptText).ToString(),
            Escape(wi.ProcName), Escape(wi.Class), Escape(wi.Text) }));
        }
        foreach (CaptureDataItem cdItem in cData.Items) {
          List<string> sCols = new List<string>();
          sCols.Add("I");
          sCols.Add(cdItem.GetType().Name.Substring("Capture".Length));
          sCols.Add(cdItem.HWND.ToInt64().ToString());
          sCols.Add(cdItem.Time.ToString());
          if (cdItem is CaptureDataItemPointMode) {
            CaptureDataItemPointMode cdItemPM = (CaptureDataItemPointMode)cdItem;
            sCols.Add(cdItemPM.PointMode.ToString());
            sCols.Add(cdItemPM.DX.ToString());
            sCols.Add(cdItemPM.DY.ToString());
            if (cdItem is CaptureMouseMove) {
              sCols.Add(((CaptureMouseMove)cdItem).MovingTime.ToString());
            } else {
              sCols.Add(((CaptureMouseButton)cdItem).Btn.ToString());
            }
          } else {
            List<string> sKeys = new List<string>();
            foreach (KBtn kBtn in ((CaptureKey)cdItem).Keys) sKeys.Add(((int)kBtn).ToString());
            sCols.Add(string.Join(",", sKeys.ToArray()));
          }
          sw.WriteLine(string.Join("\t", sCols.ToArray()));
        }
      }
    }

    private static string Escape(string sText) {
      if (sText == null) return "\\N";
      return sText.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
    }
    #endregion 保存

    #region 読込
    public static CaptureData Load(string sPath) {
      CaptureData cData = new CaptureData();
      string[] sLines = File.ReadAllLines(sPath, Encoding.UTF8);
      if (sLines.Length == 0 || sLines[0] != Header) throw new Exception("記録ファイルの形式が正しくありません。\n" + sPath);
      for (int i = 1; i < sLines.Length; i++) {
        if (sLines[i] == "") continue;
        string[] sCols = sLines[i].Split('\t');
        try {
          if (sCols[0] == "W") {
            WindowInfo wi = new WindowInfo();
            wi.HWND = new IntPtr(long.Parse(sCols[1]));
            wi.Parent = new IntPtr(long.Parse(sCols[2]));
            wi.Root = new IntPtr(long.Parse(sCols[3]));
            wi.ProcID = int.Parse(sCols[4]);
            wi.SameNum = int.Parse(sCols[5]);
            wi.RegOptClass = (RegexOptions)int.Parse(sCols[6]);
            wi.RegOptText = (RegexOptions)int.Parse(sCols[7]);
            wi.ProcName = Unescape(sCols[8]);
            wi.Class = Unescape(sCols[9]);
            wi.Text = Unescape(sCols[10]);
            cData.Windows.Add(wi);
            cData.HWNDtoWindowInfo.Add(wi.HWND, wi);
          } else {
            CaptureDataItem cdItem = NewItem(sCols[1]);
            cdItem.HWND = new IntPtr(long.Parse(sCols[2]));
            cdItem.Time = uint.Parse(sCols[3]);
            if (cdItem is CaptureDataItemPointMode) {
              CaptureDataItemPointMode cdItemPM = (CaptureDataItemPointMode)cdItem;
              cdItemPM.PointMode = (PointMode)Enum.Parse(typeof(PointMode), sCols[4]);
              cdItemPM.DX = int.Parse(sCols[5]);
              cdItemPM.DY = int.Parse(sCols[6]);
              if (cdItem is CaptureMouseMove) {
                ((CaptureMouseMove)cdItem).MovingTime = int.Parse(sCols[7]);
              } else {
                ((CaptureMouseButton)cdItem).Btn = (MBtn)Enum.Parse(typeof(MBtn), sCols[7]);
              }
            } else if (sCols[4] != "") {
              foreach (string sKey in sCols[4].Split(',')) ((CaptureKey)cdItem).Keys.Add((KBtn)int.Parse(sKey));
            }
            cData.Items.Add(cdItem);
          }
        } catch (Exception ex) {
          throw new Exception("記録ファイルの" + (i + 1) + "行目が読めません。\n" + ex.Message);
        }
      }
      return cData;
    }

    private static CaptureDataItem NewItem(string sKind) {
      switch (sKind) {
        case "MouseMove": return new CaptureMouseMove();
        case "MouseDown": return new CaptureMouseDown();
        case "MouseUp": return new CaptureMouseUp();
        case "MouseClick": return new CaptureMouseClick();
        case "MouseDblClick": return new CaptureMouseDblClick();
        case "KeyDown": return new CaptureKeyDown();
        case "KeyUp": return new CaptureKeyUp();
        case "KeyClick": return new CaptureKeyClick();
      }
      throw new Exception("不明な種類：" + sKind);
    }

    private static string Unescape(string sText) {
      if (sText == "\\N") return null;
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < sText.Length; i++) {
        if (sText[i] == '\\' && i + 1 < sText.Length) {
          i++;
          switch (sText[i]) {
            case 't': sb.Append('\t'); break;
            case 'r': sb.Append('\r'); break;
            case 'n': sb.Append('\n'); break;
            default: sb.Append(sText[i]); break;
          }
        } else {
          sb.Append(sText[i]);
        }
      }
      return sb.ToString();
    }
    #endregion 読込
  }
}
