/*
 * Modal normalize dialog. Clicking OK copies the gain, level, DC and stereo choices into public
 * fields and returns DialogResult.OK, while Cancel closes without copying. The gain and DC boxes
 * start checked.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Normalize : System.Windows.Forms.Form
	{
		public bool fGain;
		public double dblLevel;
		public bool fDC;
		public bool fStereoInd;

		private System.Windows.Forms.CheckBox checkBoxGain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownLevel;
		private System.Windows.Forms.CheckBox checkBoxDC;
		private System.Windows.Forms.CheckBox checkBoxStereoInd;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Normalize()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			fGain = checkBoxGain.Checked;
			// The level comes from a spinner limited to -60 to 0 dB in 0.1 steps, with a default
			// of -1.
			dblLevel = (double)numericUpDownLevel.Value;
			fDC = checkBoxDC.Checked;
			fStereoInd = checkBoxStereoInd.Checked;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.checkBoxGain = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownLevel = new System.Windows.Forms.NumericUpDown();
			this.checkBoxDC = new System.Windows.Forms.CheckBox();
			this.checkBoxStereoInd = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevel)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxGain
			// 
			this.checkBoxGain.AutoSize = true;
			this.checkBoxGain.Checked = true;
			this.checkBoxGain.Location = new System.Drawing.Point(12, 14);
			this.checkBoxGain.Name = "checkBoxGain";
			this.checkBoxGain.TabIndex = 0;
			this.checkBoxGain.Text = "Normalize maximum amplitude";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 40);
			this.label1.Name = "label1";
			this.label1.Text = "Peak level (dB):";
			// 
			// numericUpDownLevel
			// 
			this.numericUpDownLevel.DecimalPlaces = 1;
			this.numericUpDownLevel.Increment = 0.1M;
			this.numericUpDownLevel.Location = new System.Drawing.Point(120, 38);
			this.numericUpDownLevel.Maximum = 0M;
			this.numericUpDownLevel.Minimum = -60M;
			this.numericUpDownLevel.Name = "numericUpDownLevel";
			this.numericUpDownLevel.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownLevel.TabIndex = 1;
			this.numericUpDownLevel.Value = -1M;
			// 
			// checkBoxDC
			// 
			this.checkBoxDC.AutoSize = true;
			this.checkBoxDC.Checked = true;
			this.checkBoxDC.Location = new System.Drawing.Point(12, 66);
			this.checkBoxDC.Name = "checkBoxDC";
			this.checkBoxDC.TabIndex = 2;
			this.checkBoxDC.Text = "Remove DC offset";
			// 
			// checkBoxStereoInd
			// 
			this.checkBoxStereoInd.AutoSize = true;
			this.checkBoxStereoInd.Location = new System.Drawing.Point(12, 92);
			this.checkBoxStereoInd.Name = "checkBoxStereoInd";
			this.checkBoxStereoInd.TabIndex = 3;
			this.checkBoxStereoInd.Text = "Normalize stereo channels independently";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(66, 124);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(147, 124);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Normalize
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(288, 159);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.checkBoxStereoInd);
			this.Controls.Add(this.checkBoxDC);
			this.Controls.Add(this.numericUpDownLevel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkBoxGain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Normalize";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Normalize";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
