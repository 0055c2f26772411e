/*
 * Plays the Windows Minesweeper game from a small settings form by reading cell states from screen
 * pixels and clicking cells. The start button launches winmine if it isn't running and builds a
 * grid of cell codes. It then loops in a fixed order: rescan the unknown cells, mark certain
 * mines, derive certain safe cells from those mines, and click the safe cells. When nothing is
 * certain, the first mode clicks a low-scoring guess and restarts after hitting a mine. The third
 * mode only draws a hint screenshot.
 */
using System;
using System.Windows.Forms;
using MISAZO.WindowController;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;

public class Test
{
	/// <summary>
	/// Main builds these controls, and the click handler later reads the chosen mode and the wait
	/// value from them.
	/// </summary>
	static Form FormMain;
	static RadioButton RadioButtonA;
	static RadioButton RadioButtonB;
	static RadioButton RadioButtonC;
	static TextBox TextBoxSpeed;

	/// <summary>
	/// Builds the form with three mutually exclusive modes, a wait box defaulting to 200 and a
	/// start button, then runs the message loop until the form closes.
	/// </summary>
	static void Main()
	{
		//メニュー作成
		FormMain = new Form();
		FormMain.Text = "AutoMineSweeper";
		FormMain.Width = 330;
		FormMain.Height = 160;

		//メニュー作成2
		TableLayoutPanel TablePanel = new TableLayoutPanel();
		TablePanel.Dock = DockStyle.Fill;
		FormMain.Controls.Add(TablePanel);

		RadioButtonA = new RadioButton();
		RadioButtonA.AutoSize = true;
		RadioButtonA.Checked = true;
		RadioButtonA.Text = "自動解除（不明の場合は適当に開き、失敗したら再挑戦)";
		TablePanel.Controls.Add(RadioButtonA);

		RadioButtonB = new RadioButton();
		RadioButtonB.AutoSize = true;
		RadioButtonB.Text = "自動解除（不明の場合は中断）";
		TablePanel.Controls.Add(RadioButtonB);

		RadioButtonC = new RadioButton();
		RadioButtonC.AutoSize = true;
		RadioButtonC.Text = "ヒント表示（確実に爆弾の有る位置・無い位置を表示）";
		TablePanel.Controls.Add(RadioButtonC);

		//設定2
		FlowLayoutPanel FlowPanel1 = new FlowLayoutPanel();
		FlowPanel1.AutoSize = true;
		TablePanel.Controls.Add(FlowPanel1);

		//解除速度
		Label LblSpeed = new Label();
		LblSpeed.AutoSize = true;
		LblSpeed.TextAlign = ContentAlignment.BottomRight;
		LblSpeed.Text = "Wait:";
		FlowPanel1.Controls.Add(LblSpeed);

		TextBoxSpeed = new TextBox();
		TextBoxSpeed.Width = 50;
		TextBoxSpeed.Text = "200";
		FlowPanel1.Controls.Add(TextBoxSpeed);

		//BUTTON
		Button ButtonStart = new Button();
		ButtonStart.Text = "開始";
		ButtonStart.Click += new EventHandler(buttonStart_Click);
		FlowPanel1.Controls.Add(ButtonStart);

		Label lblEsc = new Label();
		lblEsc.AutoSize = true;
		lblEsc.Text = "※ESCキーで中断します";
		TablePanel.Controls.Add(lblEsc);

		//実行
		Application.Run(FormMain);
	}


	/// <summary>
	/// Runs the whole solve synchronously on the UI thread, so the settings form does not respond
	/// to input until the loop breaks or an exception reaches the catch below.
	/// </summary>
	static void buttonStart_Click(object sender, EventArgs e)
	{
		try
		{
			Window.BreakKey = KBtn.ESCAPE;
			Random rnd = new Random();
			// A non-numeric wait throws here, and the catch at the end shows its message.
			int wait = int.Parse(TextBoxSpeed.Text);
			if (System.Diagnostics.Process.GetProcessesByName("winmine").Length == 0)
			{
				System.Diagnostics.Process.Start("winmine");
			}

			//窓取得
			Window mineW = Window.GetTopChild("winmine", "マインスイーパ", "マインスイーパ");
			mineW.Menu["ゲーム(&G)"].Menu["? マークを使用(&M)"].Select(true);

			mineW.SetForeground();
			Rectangle mainR = mineW.GetWindowRect().Client;
			//縦横の数、難易度ごとに違う
			int xMax = (mainR.Width - 20) / 16;
			int yMax = (mainR.Height - 63) / 16;
			//2次元配列を作る（爆弾確認用）
			int[,] PanelType = new int[xMax + 2, yMax + 2];
			//2次元配列を作る（爆弾安全確率用）
			float[,] MineScore = new float[xMax + 2, yMax + 2];
			//-1は未確定
			for (int y = 1; y <= yMax; y++)
			{
				for (int x = 1; x <= xMax; x++)
				{
					// Codes used throughout: -1 not yet known, -2 known mine, -3 mine deduced but
					// not yet counted, -4 deduced safe, and 0 to 8 a revealed number.
					PanelType[x, y] = -1;
				}
			}
			while (true)
			{
				//爆弾踏んだら繰り返し
				bool isBomb = false;
				for (int y = 1; y <= yMax; y++)
				{
					for (int x = 1; x <= xMax; x++)
					{
						// Only cells still at -1 are read from the screen, so numbers already
						// recognised keep their value across passes.
						if (PanelType[x, y] == -1)
						{
							// A white pixel at this spot marks a raised, unopened cell.
							if ((mineW.GetPixel(PointMode.WindowAuto, x * 16 - 3, y * 16 + 40).ToArgb() & 0xffffff) == 0xffffff)
							{
								//押されて無い
								PanelType[x, y] = -1;
								// A flag here was not placed by this loop (its cells are no longer read):
								// winmine flags the mines left when the game is won, so it is a mine.
								if ((mineW.GetPixel(PointMode.WindowAuto, x * 16 + 2, y * 16 + 44).ToArgb() & 0xffffff) != 0xc0c0c0)
								{
									PanelType[x, y] = -2;
								}
							}
							else
							{
								//押されている
								Color GetC = mineW.GetPixel(PointMode.WindowAuto, x * 16 + 4, y * 16 + 47);
								// The colour sampled inside an opened cell identifies its digit,
								// with only the low 24 bits compared so that alpha is ignored.
								switch (GetC.ToArgb() & 0xffffff)
								{
									case 0x000000:
										//爆弾
										PanelType[x, y] = -2;
										isBomb = true;
										break;
									case 0x0000ff:
										//1
										PanelType[x, y] = 1;
										break;
									case 0x008000:
										//2
										PanelType[x, y] = 2;
										break;
									case 0xff0000:
										//3
										PanelType[x, y] = 3;
										break;
									case 0x000080:
										//4
										PanelType[x, y] = 4;
										break;
									case 0x800000:
										//5
										PanelType[x, y] = 5;
										break;
									case 0x008080:
										//6
										PanelType[x, y] = 6;
										break;
									case 0x808080:
										//8
										PanelType[x, y] = 8;
										break;
									// A grey cell is treated as blank (0) only when a second
									// sample higher up is also grey. Otherwise it is stored as 7.
									case 0xc0c0c0:
										if ((mineW.GetPixel(PointMode.WindowAuto, x * 16 + 4, y * 16 + 43).ToArgb() & 0xffffff) == 0xc0c0c0)
										{
											//周り8個完全展開
											PanelType[x, y] = 0;
										}
										else
										{
											//未確定要素有り
											PanelType[x, y] = 7;     //固定値で計算するから
										}
										break;
									// An unrecognised colour ends the application rather than
									// letting the deduction run on a wrong grid.
									default:
										MessageBox.Show("判別できませんでした");
										Application.Exit();
										return;
								}
							}
						}
					}
				}

				if (isBomb)
				{
					if (RadioButtonA.Checked)
					{
						//爆弾を開いていて、処理失敗したら再挑戦
						mineW.MouseE(MType.ClickLeft, MBtn.Left, PointMode.WindowAuto, mainR.Width / 2, 30);
						Thread.Sleep(10);
						for (int y = 1; y <= yMax; y++)
						{
							for (int x = 1; x <= xMax; x++)
							{
								PanelType[x, y] = -1;
							}
						}
						continue;
					}
					else
					{
						MessageBox.Show("爆弾処理失敗。。");
						break;
					}
				}


				//数字は確実（周りに爆弾がある・無しを判定）
				//中央の数字から確認していく
				for (int y = 1; y <= yMax; y++)
				{
					for (int x = 1; x <= xMax; x++)
					{
						// First rule: if a number equals the count of its neighbours that are
						// unknown or mine, every unknown neighbour is a mine. For example, a 2
						// with exactly two closed neighbours marks both as -3.
						if (PanelType[x, y] >= 0)
						{
							//未確定が周りに何個有るか
							int cnt = 0;
							if (PanelType[x - 1, y - 1] < 0) { cnt++; }
							if (PanelType[x + 0, y - 1] < 0) { cnt++; }
							if (PanelType[x + 1, y - 1] < 0) { cnt++; }
							if (PanelType[x - 1, y + 0] < 0) { cnt++; }
							if (PanelType[x + 1, y + 0] < 0) { cnt++; }
							if (PanelType[x - 1, y + 1] < 0) { cnt++; }
							if (PanelType[x + 0, y + 1] < 0) { cnt++; }
							if (PanelType[x + 1, y + 1] < 0) { cnt++; }

							//中央の数字＝未確定の個数
							if (cnt == PanelType[x, y])
							{
								//未確定の箇所は爆弾
								if (PanelType[x - 1, y - 1] == -1) { PanelType[x - 1, y - 1] = -3; }
								if (PanelType[x + 0, y - 1] == -1) { PanelType[x + 0, y - 1] = -3; }
								if (PanelType[x + 1, y - 1] == -1) { PanelType[x + 1, y - 1] = -3; }
								if (PanelType[x - 1, y + 0] == -1) { PanelType[x - 1, y + 0] = -3; }
								if (PanelType[x + 1, y + 0] == -1) { PanelType[x + 1, y + 0] = -3; }
								if (PanelType[x - 1, y + 1] == -1) { PanelType[x - 1, y + 1] = -3; }
								if (PanelType[x + 0, y + 1] == -1) { PanelType[x + 0, y + 1] = -3; }
								if (PanelType[x + 1, y + 1] == -1) { PanelType[x + 1, y + 1] = -3; }
							}
						}
					}
				}

				//マークを付けてまわる
				for (int y = 1; y <= yMax; y++)
				{
					// Marking goes through -3 first, so that cells found by the first rule are
					// turned into counted mines here, in one step, before the second rule runs.
					for (int x = 1; x <= xMax; x++)
					{
						if (PanelType[x, y] == -3)
						{
							// A right-click flag is placed only when the cell's pixel is still
							// grey, meaning it has no flag yet, and never in hint mode. The cell
							// becomes -2 either way.
							if ((mineW.GetPixel(PointMode.WindowAuto, x * 16 + 2, y * 16 + 44).ToArgb() & 0xffffff) == 0xc0c0c0 && !RadioButtonC.Checked)
							{
								//まだマークしてない

								mineW.MouseMove(PointMode.WindowAuto, x * 16 + 4, y * 16 + 47, wait);
								mineW.MouseE(MType.ClickLeft, MBtn.Right, PointMode.WindowAuto, x * 16 + 4, y * 16 + 47);
							}

							PanelType[x, y] = -2;			//爆弾に個数をカウント
						}
					}
				}

				//マーク後の個数比較
				for (int y = 1; y <= yMax; y++)
				{
					// Second rule: if a number already has that many -2 neighbours, its remaining
					// unknown neighbours are safe (-4). This relies on the marking pass having
					// just run.
					for (int x = 1; x <= xMax; x++)
					{
						if (PanelType[x, y] >= 0)
						{
							int cnt = 0;
							//数字の周りに何個爆弾有るか
							if (PanelType[x - 1, y - 1] == -2) { cnt++; }
							if (PanelType[x + 0, y - 1] == -2) { cnt++; }
							if (PanelType[x + 1, y - 1] == -2) { cnt++; }
							if (PanelType[x - 1, y + 0] == -2) { cnt++; }
							if (PanelType[x + 1, y + 0] == -2) { cnt++; }
							if (PanelType[x - 1, y + 1] == -2) { cnt++; }
							if (PanelType[x + 0, y + 1] == -2) { cnt++; }
							if (PanelType[x + 1, y + 1] == -2) { cnt++; }
							//周りの数字＝爆弾個数の場合は、残りの未確定は安全
							if (cnt == PanelType[x, y])
							{
								if (PanelType[x - 1, y - 1] == -1) { PanelType[x - 1, y - 1] = -4; }
								if (PanelType[x + 0, y - 1] == -1) { PanelType[x + 0, y - 1] = -4; }
								if (PanelType[x + 1, y - 1] == -1) { PanelType[x + 1, y - 1] = -4; }
								if (PanelType[x - 1, y + 0] == -1) { PanelType[x - 1, y + 0] = -4; }
								if (PanelType[x + 1, y + 0] == -1) { PanelType[x + 1, y + 0] = -4; }
								if (PanelType[x - 1, y + 1] == -1) { PanelType[x - 1, y + 1] = -4; }
								if (PanelType[x + 0, y + 1] == -1) { PanelType[x + 0, y + 1] = -4; }
								if (PanelType[x + 1, y + 1] == -1) { PanelType[x + 1, y + 1] = -4; }
							}
						}
					}
				}

				// Hint mode draws one character on each mine cell (red) and each safe cell (blue)
				// onto a screenshot of the window, shows it in a new form, and stops after this
				// single pass.
				if (RadioButtonC.Checked)
				{
					//スクリーンショット画像に描画
					Bitmap myImage = mineW.GetImage(true);
					using (Graphics g = Graphics.FromImage(myImage))
					using (Font f = new Font("MSゴシック", 9, FontStyle.Bold))
					{
						for (int y = 1; y <= yMax; y++)
						{
							for (int x = 1; x <= xMax; x++)
							{
								// The -3 check is kept, though the marking pass has already turned
								// every -3 into -2.
								if (PanelType[x, y] == -2 || PanelType[x, y] == -3)
								{
									g.DrawString("有", f, Brushes.Red, x * 16 - 5, y * 16 + 38);
								}
								if (PanelType[x, y] == -4)
								{
									g.DrawString("無", f, Brushes.Blue, x * 16 - 5, y * 16 + 38);
								}
							}
						}
					}

					//表示
					Form frmPic = new Form();
					PictureBox ptPic = new PictureBox();
					ptPic.Dock = DockStyle.Fill;
					ptPic.Image = myImage;
					frmPic.Text = "ヒント画像";
					frmPic.ClientSize = myImage.Size;
					frmPic.Controls.Add(ptPic);
					frmPic.Show();
					break;				//ループ抜ける
				}

				//安全な場所だけクリック
				int cntSafe = 0;
				int cntUnknown = 0;
				for (int y = 1; y <= yMax; y++)
				{
					for (int x = 1; x <= xMax; x++)
					{
						//明らかに安全な場所をクリック
						if (PanelType[x, y] == -4)
						{
							mineW.MouseMove(PointMode.WindowAuto, x * 16 + 4, y * 16 + 47, wait);
							mineW.MouseE(MType.ClickLeft, MBtn.Left, PointMode.WindowAuto, x * 16 + 4, y * 16 + 47);
							// A clicked cell goes back to -1 so that the next scan reads whatever
							// it now shows.
							PanelType[x, y] = -1;       //一応-1
							cntSafe++;
						}

						if (PanelType[x, y] == -1)      //-1の数を数える
						{
							cntUnknown++;
						}
					}
				}


				// No unknown cells remain once every cell is a number or a known mine, which ends
				// the loop.
				if (cntUnknown == 0)
				{
					//終了判定
					MessageBox.Show("爆弾処理完了！");
					break;
				}

				// Guessing happens only in a pass that clicked no safe cell. Otherwise the loop
				// rescans first, so that the new numbers can give new certainties.
				if (cntSafe == 0)
				{
					//安全な箇所がクリックに無かったら、確率計算
					if (RadioButtonA.Checked)
					{
						//安全な確率を計算
						for (int y = 1; y <= yMax; y++)
						{
							for (int x = 1; x <= xMax; x++)
							{
								MineScore[x, y] = 0;
							}
						}

						for (int y = 1; y <= yMax; y++)
						{
							for (int x = 1; x <= xMax; x++)
							{
								// Every cell that is not unknown gets 100, the starting minimum,
								// so it can only tie and never undercut an unknown cell.
								if (PanelType[x, y] != -1)
								{
									MineScore[x, y] = 100;
								}

								if (PanelType[x, y] >= 0)
								{
									// cnt counts known mines around this number, and cnt2 counts
									// its unknown neighbours.
									int cnt = 0;
									if (PanelType[x - 1, y - 1] == -2) { cnt++; }   //既に「有」で確定しているものをカウント
									if (PanelType[x + 0, y - 1] == -2) { cnt++; }
									if (PanelType[x + 1, y - 1] == -2) { cnt++; }
									if (PanelType[x - 1, y + 0] == -2) { cnt++; }
									if (PanelType[x + 1, y + 0] == -2) { cnt++; }
									if (PanelType[x - 1, y + 1] == -2) { cnt++; }
									if (PanelType[x + 0, y + 1] == -2) { cnt++; }
									if (PanelType[x + 1, y + 1] == -2) { cnt++; }

									int cnt2 = 0;
									if (PanelType[x - 1, y - 1] == -1) { cnt2++; }
									if (PanelType[x + 0, y - 1] == -1) { cnt2++; }
									if (PanelType[x + 1, y - 1] == -1) { cnt2++; }
									if (PanelType[x - 1, y + 0] == -1) { cnt2++; }
									if (PanelType[x + 1, y + 0] == -1) { cnt2++; }
									if (PanelType[x - 1, y + 1] == -1) { cnt2++; }
									if (PanelType[x + 0, y + 1] == -1) { cnt2++; }
									if (PanelType[x + 1, y + 1] == -1) { cnt2++; }

									//残りの爆弾数 / 未確定の数

									float MineShare = (float)(PanelType[x, y] - cnt) / cnt2;     //爆弾の数が探査範囲の中に何％か、で計算

									// Each unknown neighbour gets the share (number - mines) /
									// unknowns, summed over every number next to it. For example,
									// a 3 with one mine and four unknowns adds 0.5 to each of
									// those four. When cnt2 is 0, no neighbour is -1, so the
									// infinite or NaN share is never added.
									if (PanelType[x - 1, y - 1] == -1) { MineScore[x - 1, y - 1] += MineShare; }
									if (PanelType[x + 0, y - 1] == -1) { MineScore[x + 0, y - 1] += MineShare; }
									if (PanelType[x + 1, y - 1] == -1) { MineScore[x + 1, y - 1] += MineShare; }
									if (PanelType[x - 1, y + 0] == -1) { MineScore[x - 1, y + 0] += MineShare; }
									if (PanelType[x + 1, y + 0] == -1) { MineScore[x + 1, y + 0] += MineShare; }
									if (PanelType[x - 1, y + 1] == -1) { MineScore[x - 1, y + 1] += MineShare; }
									if (PanelType[x + 0, y + 1] == -1) { MineScore[x + 0, y + 1] += MineShare; }
									if (PanelType[x + 1, y + 1] == -1) { MineScore[x + 1, y + 1] += MineShare; }
								}
							}
						}

						//最小値を探す
						float MinScore = 100;
						for (int y = 1; y <= yMax; y++)
						{
							for (int x = 1; x <= xMax; x++)
							{
								// An unknown cell with no numbered neighbour still scores 0, so it
								// is raised to 1 here.
								if (MineScore[x, y] == 0)
								{
									MineScore[x, y] = 1;       //一応
								}
								if (MineScore[x, y] < MinScore)
								{
									MinScore = MineScore[x, y];
								}
							}
						}

						//最小値候補集める
						List<int> ListX = new List<int>();
						List<int> ListY = new List<int>();
						for (int y = 1; y <= yMax; y++)
						{
							for (int x = 1; x <= xMax; x++)
							{
								// Every cell tied at the lowest score is collected, and rnd picks
								// one of them at random.
								if (MineScore[x, y] == MinScore)
								{
									ListX.Add(x);
									ListY.Add(y);
								}
							}
						}

						//一つ選ぶ
						int pnt = rnd.Next(ListX.Count);

						//爆弾のない確率が高いところをクリック
						mineW.MouseMove(PointMode.WindowAuto, ListX[pnt] * 16 + 4, ListY[pnt] * 16 + 47, wait);
						mineW.MouseE(MType.ClickLeft, MBtn.Left, PointMode.WindowAuto, ListX[pnt] * 16 + 4, ListY[pnt] * 16 + 47);
					}
					else
					{
						MessageBox.Show("わかりません。。");
						break;
					}
				}

				// After a guess or a round of safe clicks, the loop rescans the board.
				Thread.Sleep(1);
			}
		}
		catch (Exception err)
		{
			// Any exception, including a bad wait value, is shown as a message box and ends this
			// run.
			MessageBox.Show(err.Message);
		}
	}
}
