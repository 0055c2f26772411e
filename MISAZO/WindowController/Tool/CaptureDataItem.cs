using System;
using System.Collections.Generic;

namespace MISAZO.WindowController.Tool {
  #region 記録項目の基底
  /// <summary>記録した操作1件（HWND：対象Window、Time：記録時刻 ms）</summary>
  public abstract class CaptureDataItem {
    public IntPtr HWND;
    public uint Time;
  }

  /// <summary>座標を持つ操作（DX/DY は PointMode 基準の座標）</summary>
  public abstract class CaptureDataItemPointMode : CaptureDataItem {
    public PointMode PointMode = PointMode.WindowAuto;
    public int DX;
    public int DY;
  }
  #endregion

  #region マウス
  /// <summary>マウス移動（MovingTime：移動にかける時間 ms）</summary>
  public class CaptureMouseMove : CaptureDataItemPointMode {
    public int MovingTime;
  }

  /// <summary>マウスボタン操作</summary>
  public abstract class CaptureMouseButton : CaptureDataItemPointMode {
    public MBtn Btn;
  }
  public class CaptureMouseDown : CaptureMouseButton { }
  public class CaptureMouseUp : CaptureMouseButton { }
  public class CaptureMouseClick : CaptureMouseButton { }
  public class CaptureMouseDblClick : CaptureMouseButton { }
  #endregion

  #region キーボード
  /// <summary>キー操作（Keys：押した順のキー）</summary>
  public abstract class CaptureKey : CaptureDataItem {
    public List<KBtn> Keys = new List<KBtn>();
  }
  public class CaptureKeyDown : CaptureKey { }
  public class CaptureKeyUp : CaptureKey { }
  public class CaptureKeyClick : CaptureKey { }
  #endregion
}
