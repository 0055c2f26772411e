/*
 * Dialog that lets the user drop recorded data by process. The constructor lists each distinct
 * process of the recorded windows, all checked. OK removes every item and WindowInfo whose root
 * window belongs to an unchecked process, then redraws FCapture and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MISAZO.WindowController.Tool;

namespace MISAZO.Main {
	public class FormCaptureProcess : Form {
		private IContainer components = null;
		private Label label1;
		private CheckedListBox checkedListBoxProcess;
		private Button buttonOK;
		private Button buttonCancel;
		private FormCapture FCapture;
		// checkedListBoxProcess の行ごとのプロセスID
		private List<int> ProcIDs = new List<int>();

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.checkedListBoxProcess = new System.Windows.Forms.CheckedListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(239, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "記録を残すProcessにチェックを付けて下さい。";
			// 
			// checkedListBoxProcess
			// 
			this.checkedListBoxProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxProcess.CheckOnClick = true;
			this.checkedListBoxProcess.FormattingEnabled = true;
			this.checkedListBoxProcess.Location = new System.Drawing.Point(12, 28);
			this.checkedListBoxProcess.Name = "checkedListBoxProcess";
			this.checkedListBoxProcess.Size = new System.Drawing.Size(256, 158);
			this.checkedListBoxProcess.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(112, 196);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(193, 196);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormCaptureProcess
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(280, 228);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkedListBoxProcess);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCaptureProcess";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "関連Process設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public FormCaptureProcess(FormCapture fCapture) {
			InitializeComponent();
			FCapture = fCapture;
			// 関連Process設定ボタンの下に表示
			this.Location = fCapture.buttonProcessForm.PointToScreen(new Point(0, fCapture.buttonProcessForm.Height));
			// 記録したトップレベルWindowのプロセスを列挙（全てチェック）
			foreach (WindowInfo wi in FCapture.Data.Windows) {
				// Windows without a process name are not listed, and a process ID is added only
				// once; ProcIDs stays index-aligned with the list rows.
				if (wi.ProcName != null && !ProcIDs.Contains(wi.ProcID)) {
					ProcIDs.Add(wi.ProcID);
					// The ID is zero-padded to five digits so rows line up, e.g. 42 shows as
					// "00042 - name".
					checkedListBoxProcess.Items.Add(wi.ProcID.ToString().PadLeft(5, '0') + " - " + wi.ProcName, true);
				}
			}
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			List<int> pidDel = new List<int>();
			for (int i = 0; i < checkedListBoxProcess.Items.Count; i++) {
				if (!checkedListBoxProcess.GetItemChecked(i)) {
					pidDel.Add(ProcIDs[i]);
				}
			}
			CaptureData cData = FCapture.Data;
			// チェックの無いプロセスの行を削除（プロセスはルートWindowのプロセスID）
			for (int i = 0; i < cData.Items.Count; i++) {
				// An item's process is taken from its root window, looked up through
				// HWNDtoWindowInfo twice. This runs before any WindowInfo is removed so those
				// lookups still resolve.
				if (pidDel.Contains(cData.HWNDtoWindowInfo[cData.HWNDtoWindowInfo[cData.Items[i].HWND].Root].ProcID)) {
					cData.Items.RemoveAt(i);
					// Stepping back after RemoveAt keeps the next item, now at index i, from being
					// skipped.
					i--;
				}
			}
			// 同じプロセスのWindow情報も削除
			List<WindowInfo> wiDel = new List<WindowInfo>();
			// Matches are gathered first because the list cannot be changed while it is being
			// enumerated.
			foreach (WindowInfo wi in cData.Windows) {
				if (pidDel.Contains(cData.HWNDtoWindowInfo[wi.Root].ProcID)) {
					wiDel.Add(wi);
				}
			}
			foreach (WindowInfo wi in wiDel) {
				cData.Windows.Remove(wi);
				cData.HWNDtoWindowInfo.Remove(wi.HWND);
			}
			FCapture.DispData();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
