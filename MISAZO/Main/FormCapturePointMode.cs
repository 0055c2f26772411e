/*
 * Dialog that switches the coordinate basis of every recorded mouse item in the owning
 * FormCapture's data. It opens under buttonPointModeForm with the first mode selected. OK converts
 * the items in place, calls DispData to redraw, and closes with OK; Cancel changes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MISAZO.WindowController;
using MISAZO.WindowController.API;
using MISAZO.WindowController.Tool;

namespace MISAZO.Main {
	public class FormCapturePointMode : Form {
		private IContainer components = null;
		private Label label1;
		private ComboBox comboBoxPointMode;
		private Button buttonOK;
		private Button buttonCancel;
		private FormCapture FCapture;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxPointMode = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(311, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "記録した全てのマウス操作の座標の基準を変更します。\r\n（Windowが存在すれば、同じ位置になるよう座標を変換）";
			// 
			// comboBoxPointMode
			// 
			this.comboBoxPointMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPointMode.FormattingEnabled = true;
			this.comboBoxPointMode.Items.AddRange(new object[] {
            "左上基準",
            "右上基準",
            "左下基準",
            "右下基準",
            "割合"});
			this.comboBoxPointMode.Location = new System.Drawing.Point(12, 44);
			this.comboBoxPointMode.Name = "comboBoxPointMode";
			this.comboBoxPointMode.Size = new System.Drawing.Size(88, 20);
			this.comboBoxPointMode.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(172, 76);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(253, 76);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormCapturePointMode
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(340, 108);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxPointMode);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCapturePointMode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PointMode設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public FormCapturePointMode(FormCapture fCapture) {
			InitializeComponent();
			FCapture = fCapture;
			// PointMode設定ボタンの下に表示
			this.Location = fCapture.buttonPointModeForm.PointToScreen(new Point(0, fCapture.buttonPointModeForm.Height));
			comboBoxPointMode.SelectedIndex = 0;
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			// コンボの並びは PointMode の並び
			PointMode pMode = (PointMode)comboBoxPointMode.SelectedIndex;
			foreach (CaptureDataItem cdItem in FCapture.Data.Items) {
				CaptureDataItemPointMode cdItemPM = cdItem as CaptureDataItemPointMode;
				// Items that are not point-mode items, or are already in the target mode, are
				// skipped.
				if (cdItemPM == null || cdItemPM.PointMode == pMode)
					continue;
				Window wTmp = Window.GetWindow(cdItemPM.HWND);
				// Windowが今あれば、クライアント座標を経由して同じ位置になる座標に変換。無ければ数値はそのまま
				if (wTmp.IsExists()) {
					POINT pClient = wTmp.GetPoint(cdItemPM.PointMode, cdItemPM.DX, cdItemPM.DY);
					POINT pNew = wTmp.GetPointRev(pMode, pClient.X, pClient.Y);
					cdItemPM.DX = pNew.X;
					cdItemPM.DY = pNew.Y;
				}
				cdItemPM.PointMode = pMode;
			}
			FCapture.DispData();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
