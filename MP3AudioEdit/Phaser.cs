/*
 * Modal phaser dialog with six spinners. Clicking OK copies them into public fields, three as
 * floats and three as ints, and returns DialogResult.OK, while Cancel closes without touching the
 * fields. The defaults are 0.4 Hz, 0 degrees, 0% feedback, depth 100, 2 stages and dry/wet 128.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Phaser : System.Windows.Forms.Form
	{
		public float flFreq;
		public float flStartPhase;
		public float flFb;
		public int nDepth;
		public int nStages;
		public int nDrywet;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownFreq;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownStartPhase;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownFb;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownDepth;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUpDownStages;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownDrywet;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Phaser()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Frequency runs 0.1 to 4 Hz, start phase 0 to 360 and feedback -100 to 100, the last
			// using the spinner's default maximum.
			flFreq = (float)numericUpDownFreq.Value;
			flStartPhase = (float)numericUpDownStartPhase.Value;
			flFb = (float)numericUpDownFb.Value;
			// These spinners show no decimals, so the int casts drop nothing. Stages step by 2,
			// yet a typed odd value between 2 and 24 is still accepted.
			nDepth = (int)numericUpDownDepth.Value;
			nStages = (int)numericUpDownStages.Value;
			nDrywet = (int)numericUpDownDrywet.Value;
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
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownFreq = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownStartPhase = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownFb = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownDepth = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownStages = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownDrywet = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPhase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrywet)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "LFO frequency (Hz):";
			// 
			// numericUpDownFreq
			// 
			this.numericUpDownFreq.DecimalPlaces = 1;
			this.numericUpDownFreq.Increment = 0.1M;
			this.numericUpDownFreq.Location = new System.Drawing.Point(160, 12);
			this.numericUpDownFreq.Maximum = 4M;
			this.numericUpDownFreq.Minimum = 0.1M;
			this.numericUpDownFreq.Name = "numericUpDownFreq";
			this.numericUpDownFreq.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownFreq.TabIndex = 0;
			this.numericUpDownFreq.Value = 0.4M;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Start phase (degrees):";
			// 
			// numericUpDownStartPhase
			// 
			this.numericUpDownStartPhase.Location = new System.Drawing.Point(160, 38);
			this.numericUpDownStartPhase.Maximum = 360M;
			this.numericUpDownStartPhase.Name = "numericUpDownStartPhase";
			this.numericUpDownStartPhase.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownStartPhase.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 66);
			this.label3.Name = "label3";
			this.label3.Text = "Feedback (%):";
			// 
			// numericUpDownFb
			// 
			this.numericUpDownFb.Location = new System.Drawing.Point(160, 64);
			this.numericUpDownFb.Minimum = -100M;
			this.numericUpDownFb.Name = "numericUpDownFb";
			this.numericUpDownFb.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownFb.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 92);
			this.label4.Name = "label4";
			this.label4.Text = "Depth (0 - 255):";
			// 
			// numericUpDownDepth
			// 
			this.numericUpDownDepth.Location = new System.Drawing.Point(160, 90);
			this.numericUpDownDepth.Maximum = 255M;
			this.numericUpDownDepth.Name = "numericUpDownDepth";
			this.numericUpDownDepth.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDepth.TabIndex = 3;
			this.numericUpDownDepth.Value = 100M;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 118);
			this.label5.Name = "label5";
			this.label5.Text = "Stages (2 - 24):";
			// 
			// numericUpDownStages
			// 
			this.numericUpDownStages.Increment = 2M;
			this.numericUpDownStages.Location = new System.Drawing.Point(160, 116);
			this.numericUpDownStages.Maximum = 24M;
			this.numericUpDownStages.Minimum = 2M;
			this.numericUpDownStages.Name = "numericUpDownStages";
			this.numericUpDownStages.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownStages.TabIndex = 4;
			this.numericUpDownStages.Value = 2M;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 144);
			this.label6.Name = "label6";
			this.label6.Text = "Dry/wet (0 - 255):";
			// 
			// numericUpDownDrywet
			// 
			this.numericUpDownDrywet.Location = new System.Drawing.Point(160, 142);
			this.numericUpDownDrywet.Maximum = 255M;
			this.numericUpDownDrywet.Name = "numericUpDownDrywet";
			this.numericUpDownDrywet.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDrywet.TabIndex = 5;
			this.numericUpDownDrywet.Value = 128M;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(48, 176);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 6;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(129, 176);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Phaser
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(252, 211);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownDrywet);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numericUpDownStages);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numericUpDownDepth);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownFb);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownStartPhase);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownFreq);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Phaser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Phaser";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPhase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrywet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
