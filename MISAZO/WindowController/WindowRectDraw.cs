using System;
using System.Drawing;
using System.Windows.Forms;
using MISAZO.WindowController.API;

namespace MISAZO.WindowController {
  public partial class Window {
    #region 枠線表示
    // 枠は上・左・右・下の細いFormと点のFormで描く（内側のクリックは下のWindowに届く）
    // [0]=上（RectForm、位置は対象のクライアント左上）、[1]=左、[2]=右、[3]=下、[4]=点
    // Formは作ったスレッドでしか扱えないので、UIスレッドごとに持つ
    private const int RectLine = 3;
    [ThreadStatic] private static Form[] RectForms;
    [ThreadStatic] private static Window RectTarget;
    [ThreadStatic] private static bool RectPoint;
    [ThreadStatic] private static PointMode RectMode;
    [ThreadStatic] private static int RectX, RectY;
    [ThreadStatic] private static Timer RectTimer;

    /// <summary>枠線のForm（Left/Top は対象のクライアント左上のスクリーン座標）</summary>
    public static Form RectForm {
      get {
        RectCreate();
        return RectForms[0];
      }
    }

    /// <summary>対象のクライアント領域に枠線を表示（null で消す）</summary>
    public static void RectDraw(Window wTarget) {
      RectTarget = wTarget;
      RectPoint = false;
      RectUpdate();
    }

    /// <summary>枠線と指定位置の点を表示</summary>
    public static void RectDraw(Window wTarget, PointMode pMode, int iX, int iY) {
      RectTarget = wTarget;
      RectPoint = true;
      RectMode = pMode;
      RectX = iX;
      RectY = iY;
      RectUpdate();
    }

    /// <summary>対象の移動・サイズ変更に枠線を追従させる</summary>
    public static void RectDrawAutoUpdateBegin(int iMs) {
      if (RectTimer == null) {
        RectTimer = new Timer();
        RectTimer.Tick += delegate(object sender, EventArgs e) { RectUpdate(); };
      }
      RectTimer.Interval = iMs;
      RectTimer.Start();
    }

    // 呼んだUIスレッドで作成
    private static void RectCreate() {
      if (RectForms != null) return;
      RectForms = new Form[5];
      for (int i = 0; i < RectForms.Length; i++) RectForms[i] = new WindowRectForm();
    }

    private static void RectUpdate() {
      if (RectTarget == null || !RectTarget.IsExists()) {
        // 消すときはFormを破棄する（次に表示するとき作り直す）
        if (RectForms != null) {
          foreach (Form f in RectForms) f.Dispose();
          RectForms = null;
        }
        return;
      }
      RectCreate();
      Rectangle rc = RectTarget.GetWindowRect().Client;
      RectPlace(0, new Rectangle(rc.X, rc.Y, rc.Width, RectLine));
      RectPlace(1, new Rectangle(rc.X, rc.Y, RectLine, rc.Height));
      RectPlace(2, new Rectangle(rc.Right - RectLine, rc.Y, RectLine, rc.Height));
      RectPlace(3, new Rectangle(rc.X, rc.Bottom - RectLine, rc.Width, RectLine));
      if (RectPoint) {
        POINT p = RectTarget.GetPoint(RectMode, RectX, RectY);
        RectPlace(4, new Rectangle(rc.X + p.X - 3, rc.Y + p.Y - 3, 6, 6));
      } else {
        RectForms[4].Hide();
      }
    }

    private static void RectPlace(int iIdx, Rectangle rc) {
      Form f = RectForms[iIdx];
      if (!f.Visible) f.Show();
      if (f.Bounds != rc) f.Bounds = rc;
      // TopMost が効かない環境でも後から出たWindowの下にならないよう、置くたびに最前面へ
      f.BringToFront();
    }
    #endregion 枠線表示
  }

  /// <summary>枠線用の赤いForm（最前面、枠なし、タスクバーに出さない、アクティブにしない）</summary>
  internal class WindowRectForm : Form {
    public WindowRectForm() {
      this.FormBorderStyle = FormBorderStyle.None;
      this.StartPosition = FormStartPosition.Manual;
      this.ShowInTaskbar = false;
      this.BackColor = Color.Red;
      this.TopMost = true;
      // 表示してもフォーカスを奪わない（Mono は ShowWithoutActivation を見ないため無効にしておく）
      this.Enabled = false;
    }
    protected override bool ShowWithoutActivation { get { return true; } }
    // クリックは下のWindowへ通す
    protected override void OnHandleCreated(EventArgs e) {
      base.OnHandleCreated(e);
      WinAPI.SetWindowLong(this.Handle, P_GWL.GWL_EXSTYLE, WinAPI.GetWindowLong(this.Handle, P_GWL.GWL_EXSTYLE) | (int)P_WS_EX.WS_EX_TRANSPARENT);
    }
  }
}
