// Stand-in for the Windows Minesweeper game (winmine) that AutoMineSweeper (AutoMineSweeper/Test.cs)
// starts and plays. It is not the game itself: only a 9x9 board with 10 mines, drawn with the
// geometry and the exact colours Test.cs reads, a face that restarts, and the "ゲーム(&G)" menu
// published as the X property _MISAZO_MENU (items are selected by a posted WM_COMMAND).
// Usage: winmine [seed]
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Winmine {
  public class FormMine : Form {
    private const int Cols = 9, Rows = 9, Mines = 10;
    private const int WM_COMMAND = 0x0111;
    private const int ID_NEW = 510, ID_EXIT = 512, ID_MARKS = 521;
    // セルの状態
    private const int CELL_CLOSE = 0, CELL_OPEN = 1, CELL_FLAG = 2, CELL_MARK = 3;
    private static readonly int[] NumberColors = { 0, 0x0000FF, 0x008000, 0xFF0000, 0x000080, 0x800000, 0x008080, 0x000000, 0x808080 };
    // 7セグメント (a b c d e f g) の数字パターン
    private static readonly int[] Segments = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };
    private static readonly Rectangle FaceRect = new Rectangle(70, 16, 24, 24);

    private Random Rnd;
    private bool[,] IsMine = new bool[Cols + 2, Rows + 2];
    private int[,] State = new int[Cols + 2, Rows + 2];
    private int GameState;  // 0:プレイ中 1:失敗 2:成功
    private int BoomX, BoomY;
    private bool Marks = false;
    private IntPtr XDisplay = IntPtr.Zero;
    private IntPtr XWhole = IntPtr.Zero;

    public FormMine(Random rnd) {
      this.Rnd = rnd;
      this.Text = "マインスイーパ";
      this.FormBorderStyle = FormBorderStyle.None;  // 枠付きだと client の X window が Form.Size になる
      this.MaximizeBox = false;
      this.ClientSize = new Size(164, 207);
      this.BackColor = Color.FromArgb(0xC0, 0xC0, 0xC0);
      this.DoubleBuffered = true;
      this.NewGame();
    }

    [STAThread]
    static void Main(string[] args) {
      int iSeed;
      Random rnd = (args.Length > 0 && int.TryParse(args[0], out iSeed)) ? new Random(iSeed) : new Random();
      Application.Run(new FormMine(rnd));
    }

    #region ゲーム
    /// <summary>
    /// Mines are laid here before any cell is opened, so in this stub the very first click can hit
    /// a mine and end the game; Windows Minesweeper never lets the first opened cell be a mine.
    /// </summary>
    private void NewGame() {
      Array.Clear(this.IsMine, 0, this.IsMine.Length);
      Array.Clear(this.State, 0, this.State.Length);
      for (int iCnt = 0; iCnt < Mines; ) {
        int iX = this.Rnd.Next(Cols) + 1, iY = this.Rnd.Next(Rows) + 1;
        if (this.IsMine[iX, iY]) continue;
        this.IsMine[iX, iY] = true;
        iCnt++;
      }
      this.GameState = 0;
      this.Invalidate();
    }

    private int CountMines(int iX, int iY) {
      int iCnt = 0;
      for (int iDy = -1; iDy <= 1; iDy++) for (int iDx = -1; iDx <= 1; iDx++) if (this.IsMine[iX + iDx, iY + iDy]) iCnt++;
      return iCnt;
    }

    private void Open(int iX, int iY) {
      if (this.State[iX, iY] == CELL_OPEN || this.State[iX, iY] == CELL_FLAG) return;
      // 爆弾
      if (this.IsMine[iX, iY]) {
        this.GameState = 1;
        this.BoomX = iX; this.BoomY = iY;
        for (int y = 1; y <= Rows; y++) for (int x = 1; x <= Cols; x++) {
          if (this.IsMine[x, y] && this.State[x, y] != CELL_FLAG) this.State[x, y] = CELL_OPEN;
        }
        return;
      }
      // 空白は周りに広げる
      System.Collections.Generic.Stack<Point> stPoint = new System.Collections.Generic.Stack<Point>();
      stPoint.Push(new Point(iX, iY));
      while (stPoint.Count > 0) {
        Point pt = stPoint.Pop();
        if (pt.X < 1 || pt.X > Cols || pt.Y < 1 || pt.Y > Rows) continue;
        if (this.State[pt.X, pt.Y] == CELL_OPEN || this.State[pt.X, pt.Y] == CELL_FLAG) continue;
        this.State[pt.X, pt.Y] = CELL_OPEN;
        if (this.CountMines(pt.X, pt.Y) != 0) continue;
        for (int iDy = -1; iDy <= 1; iDy++) for (int iDx = -1; iDx <= 1; iDx++) stPoint.Push(new Point(pt.X + iDx, pt.Y + iDy));
      }
      // 安全なセルを全部開いたら成功
      for (int y = 1; y <= Rows; y++) for (int x = 1; x <= Cols; x++) {
        if (!this.IsMine[x, y] && this.State[x, y] != CELL_OPEN) return;
      }
      this.GameState = 2;
      for (int y = 1; y <= Rows; y++) for (int x = 1; x <= Cols; x++) if (this.IsMine[x, y]) this.State[x, y] = CELL_FLAG;
    }

    /// <summary>
    /// Only the right button is handled on press and only the left on release; this stub has no way
    /// to open a number's neighbours by pressing both buttons or the middle one, which Windows
    /// Minesweeper offers.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e) {
      base.OnMouseDown(e);
      int iX = (e.X + 4) / 16, iY = (e.Y - 39) / 16;
      if (e.Button != MouseButtons.Right || this.GameState != 0 || iX < 1 || iX > Cols || iY < 1 || iY > Rows) return;
      // 旗 → ? → なし
      int iState = this.State[iX, iY];
      if (iState == CELL_CLOSE) this.State[iX, iY] = CELL_FLAG;
      else if (iState == CELL_FLAG) this.State[iX, iY] = this.Marks ? CELL_MARK : CELL_CLOSE;
      else if (iState == CELL_MARK) this.State[iX, iY] = CELL_CLOSE;
      this.Invalidate();
    }

    protected override void OnMouseUp(MouseEventArgs e) {
      base.OnMouseUp(e);
      if (e.Button != MouseButtons.Left) return;
      if (FaceRect.Contains(e.Location)) {
        this.NewGame();
        return;
      }
      int iX = (e.X + 4) / 16, iY = (e.Y - 39) / 16;
      if (this.GameState != 0 || iX < 1 || iX > Cols || iY < 1 || iY > Rows) return;
      this.Open(iX, iY);
      this.Invalidate();
    }
    #endregion ゲーム

    #region 描画
    private static void Fill(Graphics g, int iRgb, int iX, int iY, int iW, int iH) {
      using (SolidBrush br = new SolidBrush(Color.FromArgb(iRgb >> 16, (iRgb >> 8) & 0xFF, iRgb & 0xFF))) g.FillRectangle(br, iX, iY, iW, iH);
    }

    // 凹凸の枠 (iW x iH, 幅 iB)
    private static void Frame(Graphics g, int iX, int iY, int iW, int iH, int iB, bool bRaised) {
      Fill(g, bRaised ? 0x808080 : 0xFFFFFF, iX, iY, iW, iH);
      Fill(g, bRaised ? 0xFFFFFF : 0x808080, iX, iY, iW - iB, iH - iB);
      Fill(g, 0xC0C0C0, iX + iB, iY + iB, iW - iB * 2, iH - iB * 2);
    }

    // 8x11 の数字 (1 は中央の縦棒)
    private static void Digit(Graphics g, int iRgb, int iX, int iY, int iNum) {
      if (iNum == 1) { Fill(g, iRgb, iX + 3, iY, 2, 11); return; }
      int iSeg = Segments[iNum];
      if ((iSeg & 0x01) != 0) Fill(g, iRgb, iX, iY, 8, 2);          // a
      if ((iSeg & 0x02) != 0) Fill(g, iRgb, iX + 6, iY, 2, 7);      // b
      if ((iSeg & 0x04) != 0) Fill(g, iRgb, iX + 6, iY + 5, 2, 6);  // c
      if ((iSeg & 0x08) != 0) Fill(g, iRgb, iX, iY + 9, 8, 2);      // d
      if ((iSeg & 0x10) != 0) Fill(g, iRgb, iX, iY + 5, 2, 6);      // e
      if ((iSeg & 0x20) != 0) Fill(g, iRgb, iX, iY, 2, 7);          // f
      if ((iSeg & 0x40) != 0) Fill(g, iRgb, iX, iY + 5, 8, 2);      // g
    }

    private void DrawCell(Graphics g, int x, int y) {
      int iL = x * 16 - 4, iT = y * 16 + 39;
      int iState = this.State[x, y];
      if (iState != CELL_OPEN) {
        // 未開: 左上白・右下灰の凸
        Fill(g, 0x808080, iL, iT, 16, 16);
        Fill(g, 0xFFFFFF, iL, iT, 14, 14);
        Fill(g, 0xC0C0C0, iL + 2, iT + 2, 12, 12);
        if (iState == CELL_FLAG) {
          Fill(g, 0xFF0000, iL + 4, iT + 3, 5, 5);
          Fill(g, 0x000000, iL + 8, iT + 3, 2, 9);
          Fill(g, 0x000000, iL + 4, iT + 11, 8, 2);
        } else if (iState == CELL_MARK) {
          Fill(g, 0x000000, iL + 5, iT + 3, 6, 2);
          Fill(g, 0x000000, iL + 4, iT + 4, 2, 2);
          Fill(g, 0x000000, iL + 10, iT + 3, 2, 5);
          Fill(g, 0x000000, iL + 7, iT + 7, 2, 3);
          Fill(g, 0x000000, iL + 7, iT + 11, 2, 2);
        }
        return;
      }
      // 開いたセル: 灰の背景と左上の線
      bool bBoom = this.GameState == 1 && x == this.BoomX && y == this.BoomY;
      Fill(g, 0x808080, iL, iT, 16, 16);
      Fill(g, bBoom ? 0xFF0000 : 0xC0C0C0, iL + 1, iT + 1, 15, 15);
      if (this.IsMine[x, y]) {
        Fill(g, 0x000000, iL + 4, iT + 4, 8, 8);
        Fill(g, 0x000000, iL + 7, iT + 2, 2, 12);
        Fill(g, 0x000000, iL + 2, iT + 7, 12, 2);
        Fill(g, 0xFFFFFF, iL + 5, iT + 5, 2, 2);
        return;
      }
      int iNum = this.CountMines(x, y);
      if (iNum > 0) Digit(g, NumberColors[iNum], iL + 4, iT + 3, iNum);
    }

    /// <summary>
    /// The top panel gets only the mine counter and the face; this stub draws no elapsed-time
    /// counter, unlike Windows Minesweeper, which shows one to the right of the face.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
      Graphics g = e.Graphics;
      Fill(g, 0xC0C0C0, 0, 0, this.ClientSize.Width, this.ClientSize.Height);
      Fill(g, 0xFFFFFF, 0, 0, 164, 3);
      Fill(g, 0xFFFFFF, 0, 0, 3, 207);
      // 上のパネル: 残り爆弾数と顔
      Frame(g, 9, 9, 150, 38, 2, false);
      Fill(g, 0x000000, 16, 16, 37, 24);
      int iFlag = 0;
      for (int y = 1; y <= Rows; y++) for (int x = 1; x <= Cols; x++) if (this.State[x, y] == CELL_FLAG) iFlag++;
      // The counter stops at 000 here when more cells are flagged than there are mines; Windows
      // Minesweeper shows a negative count instead.
      int iRest = Math.Max(0, Mines - iFlag);
      for (int i = 0; i < 3; i++) Digit(g, 0xFF0000, 19 + i * 11, 22, iRest / (i == 0 ? 100 : i == 1 ? 10 : 1) % 10);
      Frame(g, FaceRect.X, FaceRect.Y, FaceRect.Width, FaceRect.Height, 2, true);
      using (SolidBrush br = new SolidBrush(Color.Yellow)) g.FillEllipse(br, FaceRect.X + 4, FaceRect.Y + 4, 16, 16);
      if (this.GameState == 2) {
        Fill(g, 0x000000, FaceRect.X + 7, FaceRect.Y + 9, 10, 3);  // サングラス
      } else if (this.GameState == 1) {
        Fill(g, 0x000000, FaceRect.X + 8, FaceRect.Y + 9, 3, 3);
        Fill(g, 0x000000, FaceRect.X + 13, FaceRect.Y + 9, 3, 3);
      } else {
        Fill(g, 0x000000, FaceRect.X + 9, FaceRect.Y + 9, 2, 2);
        Fill(g, 0x000000, FaceRect.X + 13, FaceRect.Y + 9, 2, 2);
      }
      // 口: 笑顔と泣き顔
      int iMouth = this.GameState == 1 ? 16 : 15;
      Fill(g, 0x000000, FaceRect.X + 9, FaceRect.Y + iMouth, 6, 1);
      Fill(g, 0x000000, FaceRect.X + 8, FaceRect.Y + (this.GameState == 1 ? 17 : 14), 1, 1);
      Fill(g, 0x000000, FaceRect.X + 15, FaceRect.Y + (this.GameState == 1 ? 17 : 14), 1, 1);
      // 盤面
      Frame(g, 9, 52, 150, 150, 3, false);
      for (int y = 1; y <= Rows; y++) for (int x = 1; x <= Cols; x++) this.DrawCell(g, x, y);
      if (this.XDisplay == IntPtr.Zero) this.BeginInvoke((MethodInvoker)this.PublishWindow);
    }
    #endregion 描画

    #region メニュー (X プロパティで公開し、WM_COMMAND で受ける)
    [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11")] static extern int XCloseDisplay(IntPtr dpy);
    [DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr dpy, string name, bool onlyIfExists);
    [DllImport("libX11")] static extern int XChangeProperty(IntPtr dpy, IntPtr w, IntPtr prop, IntPtr type, int format, int mode, byte[] data, int count);
    [DllImport("libX11")] static extern int XQueryTree(IntPtr dpy, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
    [DllImport("libX11")] static extern int XFree(IntPtr data);
    [DllImport("libX11")] static extern int XFlush(IntPtr dpy);

    private void SetProperty(IntPtr w, string sName, string sType, string sValue) {
      byte[] bData = Encoding.UTF8.GetBytes(sValue);
      XChangeProperty(this.XDisplay, w, XInternAtom(this.XDisplay, sName, false), XInternAtom(this.XDisplay, sType, false), 8, 0, bData, bData.Length);
    }

    private void PublishMenu() {
      if (this.XDisplay == IntPtr.Zero) return;
      string sMenu = "0\t-1\t0\tゲーム(&G)\n" +
        "1\t" + ID_NEW + "\t0\t新しいゲーム(&N)\n" +
        "1\t" + ID_MARKS + "\t" + (this.Marks ? 8 : 0) + "\t? マークを使用(&M)\n" +
        "1\t" + ID_EXIT + "\t0\t終了(&X)";
      this.SetProperty(this.Handle, "_MISAZO_MENU", "UTF8_STRING", sMenu);
      if (this.XWhole != this.Handle) this.SetProperty(this.XWhole, "_MISAZO_MENU", "UTF8_STRING", sMenu);
      XFlush(this.XDisplay);
    }

    // 最初の描画の後に公開する（クラス名で見つけた時には盤面が描かれている）
    private void PublishWindow() {
      if (this.XDisplay != IntPtr.Zero) return;
      this.XDisplay = XOpenDisplay(IntPtr.Zero);
      // ルートの子 (whole window) まで親をたどる
      IntPtr wCur = this.Handle, wRoot, wParent, pChildren;
      int iCount;
      while (XQueryTree(this.XDisplay, wCur, out wRoot, out wParent, out pChildren, out iCount) != 0) {
        if (pChildren != IntPtr.Zero) XFree(pChildren);
        if (wParent == wRoot || wParent == IntPtr.Zero) break;
        wCur = wParent;
      }
      this.XWhole = wCur;
      // メニューを先に公開してからクラス名を付ける (クラス名で見つけた時にはメニューが有る)
      this.PublishMenu();
      this.SetProperty(this.XWhole, "WM_CLASS", "STRING", "マインスイーパ\0マインスイーパ\0");
      XFlush(this.XDisplay);
    }

    protected override void OnFormClosed(FormClosedEventArgs e) {
      if (this.XDisplay != IntPtr.Zero) XCloseDisplay(this.XDisplay);
      this.XDisplay = IntPtr.Zero;
      base.OnFormClosed(e);
    }

    /// <summary>
    /// Only the three published commands are handled; this stub has none of the board-size,
    /// custom-field, colour or best-times commands that the Game menu of Windows Minesweeper
    /// carries.
    /// </summary>
    protected override void WndProc(ref Message m) {
      if (m.Msg == WM_COMMAND) {
        switch ((int)m.WParam & 0xFFFF) {
          case ID_NEW: this.NewGame(); return;
          case ID_MARKS: this.Marks = !this.Marks; this.PublishMenu(); return;
          case ID_EXIT: this.Close(); return;
        }
      }
      base.WndProc(ref m);
    }
    #endregion メニュー
  }
}
