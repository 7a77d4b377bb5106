/*
 * Modal dialog for noise-reduction settings. Clicking OK copies its four spinners and one checkbox
 * into the public fields, then closes with DialogResult.OK. Cancel, Escape or closing the window
 * skip the copy, so callers should read the fields only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class NoiseReduction : System.Windows.Forms.Form
	{
		public double dblSensitivity;
		public double dblNoiseGain;
		public double dblFreqSmoothingHz;
		public double dblAttckDecayTime;
		public bool bLeaveNoise;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownSensitivity;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownNoiseGain;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownFreqSmoothingHz;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownAttckDecayTime;
		private System.Windows.Forms.CheckBox checkBoxLeaveNoise;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public NoiseReduction()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// The spinner bounds limit these values: noise floor -80 to -20 dB, reduction 1 to 97
			// dB, smoothing 0 to 1000 Hz in steps of 10, and time 0 to 1 s in 0.01 steps.
			dblSensitivity = (double)numericUpDownSensitivity.Value;
			dblNoiseGain = (double)numericUpDownNoiseGain.Value;
			dblFreqSmoothingHz = (double)numericUpDownFreqSmoothingHz.Value;
			dblAttckDecayTime = (double)numericUpDownAttckDecayTime.Value;
			bLeaveNoise = checkBoxLeaveNoise.Checked;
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
			this.numericUpDownSensitivity = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownNoiseGain = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownFreqSmoothingHz = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownAttckDecayTime = new System.Windows.Forms.NumericUpDown();
			this.checkBoxLeaveNoise = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNoiseGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreqSmoothingHz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttckDecayTime)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Noise floor (dB):";
			// 
			// numericUpDownSensitivity
			// 
			this.numericUpDownSensitivity.Location = new System.Drawing.Point(180, 12);
			this.numericUpDownSensitivity.Maximum = -20M;
			this.numericUpDownSensitivity.Minimum = -80M;
			this.numericUpDownSensitivity.Name = "numericUpDownSensitivity";
			this.numericUpDownSensitivity.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSensitivity.TabIndex = 0;
			this.numericUpDownSensitivity.Value = -50M;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Noise reduction (dB):";
			// 
			// numericUpDownNoiseGain
			// 
			this.numericUpDownNoiseGain.Location = new System.Drawing.Point(180, 38);
			this.numericUpDownNoiseGain.Maximum = 97M;
			this.numericUpDownNoiseGain.Minimum = 1M;
			this.numericUpDownNoiseGain.Name = "numericUpDownNoiseGain";
			this.numericUpDownNoiseGain.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownNoiseGain.TabIndex = 1;
			this.numericUpDownNoiseGain.Value = 12M;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 66);
			this.label3.Name = "label3";
			this.label3.Text = "Frequency smoothing (Hz):";
			// 
			// numericUpDownFreqSmoothingHz
			// 
			this.numericUpDownFreqSmoothingHz.Increment = 10M;
			this.numericUpDownFreqSmoothingHz.Location = new System.Drawing.Point(180, 64);
			this.numericUpDownFreqSmoothingHz.Maximum = 1000M;
			this.numericUpDownFreqSmoothingHz.Name = "numericUpDownFreqSmoothingHz";
			this.numericUpDownFreqSmoothingHz.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownFreqSmoothingHz.TabIndex = 2;
			this.numericUpDownFreqSmoothingHz.Value = 150M;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 92);
			this.label4.Name = "label4";
			this.label4.Text = "Attack/decay time (s):";
			// 
			// numericUpDownAttckDecayTime
			// 
			this.numericUpDownAttckDecayTime.DecimalPlaces = 2;
			this.numericUpDownAttckDecayTime.Increment = 0.01M;
			this.numericUpDownAttckDecayTime.Location = new System.Drawing.Point(180, 90);
			this.numericUpDownAttckDecayTime.Maximum = 1M;
			this.numericUpDownAttckDecayTime.Name = "numericUpDownAttckDecayTime";
			this.numericUpDownAttckDecayTime.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAttckDecayTime.TabIndex = 3;
			this.numericUpDownAttckDecayTime.Value = 0.15M;
			// 
			// checkBoxLeaveNoise
			// 
			this.checkBoxLeaveNoise.AutoSize = true;
			this.checkBoxLeaveNoise.Location = new System.Drawing.Point(12, 118);
			this.checkBoxLeaveNoise.Name = "checkBoxLeaveNoise";
			this.checkBoxLeaveNoise.TabIndex = 4;
			this.checkBoxLeaveNoise.Text = "Leave only the noise";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(58, 150);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(139, 150);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// NoiseReduction
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(272, 185);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.checkBoxLeaveNoise);
			this.Controls.Add(this.numericUpDownAttckDecayTime);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownFreqSmoothingHz);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownNoiseGain);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownSensitivity);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NoiseReduction";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Noise Reduction";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNoiseGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreqSmoothingHz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttckDecayTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
