using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MISAZO.WindowController.Tool {
  /// <summary>記録項目を一覧表示用の行にする</summary>
  public static class CaptureDataItemFormatter {
    // comboBoxMouseMode / comboBoxMouseBtn の表示名（PointMode / MBtn の並び順）
    private static readonly string[] PointModeNames = { "左上基準", "右上基準", "左下基準", "右下基準", "割合" };
    private static readonly string[] BtnNames = { "左", "中", "右", "移動" };

    /// <summary>
    /// 列：間隔（仮の文字列。呼び出し側で上書き）, 操作, 情報１, 情報２, PointMode, X, Y。
    /// MouseMove の情報１は移動時間、ボタンの情報１はボタン、キーの情報１はキー。Tag は記録項目
    /// </summary>
    public static ListViewItem GetListViewItem(CaptureDataItem cdItem) {
      string sInfo1 = "";
      if (cdItem is CaptureMouseMove) {
        sInfo1 = ((CaptureMouseMove)cdItem).MovingTime.ToString();
      } else if (cdItem is CaptureMouseButton) {
        sInfo1 = BtnNames[(int)((CaptureMouseButton)cdItem).Btn];
      } else if (cdItem is CaptureKey) {
        List<string> sKeys = new List<string>();
        foreach (KBtn kBtn in ((CaptureKey)cdItem).Keys) sKeys.Add(kBtn.ToString());
        sInfo1 = string.Join(",", sKeys.ToArray());
      }

      ListViewItem lvItem = new ListViewItem("-");
      // 操作名はクラス名から "Capture" を除いたもの（MouseMove, MouseDown, KeyClick …）
      lvItem.SubItems.Add(cdItem.GetType().Name.Substring("Capture".Length));
      lvItem.SubItems.Add(sInfo1);
      lvItem.SubItems.Add("");
      if (cdItem is CaptureDataItemPointMode) {
        CaptureDataItemPointMode cdItemPM = (CaptureDataItemPointMode)cdItem;
        lvItem.SubItems.Add(PointModeNames[(int)cdItemPM.PointMode]);
        lvItem.SubItems.Add(cdItemPM.DX.ToString());
        lvItem.SubItems.Add(cdItemPM.DY.ToString());
      } else {
        lvItem.SubItems.Add("");
        lvItem.SubItems.Add("");
        lvItem.SubItems.Add("");
      }
      lvItem.Tag = cdItem;
      return lvItem;
    }
  }
}
