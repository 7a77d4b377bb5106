/*
 * Modal dialog that gathers ten reverb settings, nine numbers and a wet-only flag, and hands them
 * to the caller through public fields. OK or Enter converts each input to double and returns an OK
 * result. Cancel or Escape closes with the fields untouched, which leaves zeros and false on a new
 * instance.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Reverb : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ranges come from the inputs. Room size, reverberance, HF damping, both tones and stereo
		/// width use the NumericUpDown default of 0 to 100 percent. Pre-delay runs from 0 to 500
		/// ms, and both gains from -10 to 10 dB.
		/// </summary>
		public double dblRoomSize;
		public double dblDelay;
		public double dblReverberance;
		public double dblHfDamping;
		public double dblToneLow;
		public double dblToneHigh;
		public double dblWetGain;
		public double dblDryGain;
		public double dblStereoWidth;
		public bool bWetOnly;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownRoomSize;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownDelay;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownReverberance;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownHfDamping;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUpDownToneLow;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownToneHigh;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numericUpDownWetGain;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown numericUpDownDryGain;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown numericUpDownStereoWidth;
		private System.Windows.Forms.CheckBox checkBoxWetOnly;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Reverb()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// The dialog opens at 75% room size, 10 ms pre-delay, 50% reverberance and damping,
			// 100% for both tones and for width, and -1 dB for both gains.
			dblRoomSize = (double)numericUpDownRoomSize.Value;
			dblDelay = (double)numericUpDownDelay.Value;
			dblReverberance = (double)numericUpDownReverberance.Value;
			dblHfDamping = (double)numericUpDownHfDamping.Value;
			dblToneLow = (double)numericUpDownToneLow.Value;
			dblToneHigh = (double)numericUpDownToneHigh.Value;
			// Gains move in 0.5 dB steps and show one decimal, so a value such as -1.5 converts to
			// double exactly.
			dblWetGain = (double)numericUpDownWetGain.Value;
			dblDryGain = (double)numericUpDownDryGain.Value;
			dblStereoWidth = (double)numericUpDownStereoWidth.Value;
			bWetOnly = checkBoxWetOnly.Checked;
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
			this.numericUpDownRoomSize = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownDelay = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownReverberance = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownHfDamping = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownToneLow = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownToneHigh = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownWetGain = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDownDryGain = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.numericUpDownStereoWidth = new System.Windows.Forms.NumericUpDown();
			this.checkBoxWetOnly = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRoomSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownReverberance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHfDamping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToneLow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToneHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWetGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDryGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStereoWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Room size (%):";
			// 
			// numericUpDownRoomSize
			// 
			this.numericUpDownRoomSize.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownRoomSize.Name = "numericUpDownRoomSize";
			this.numericUpDownRoomSize.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownRoomSize.TabIndex = 0;
			this.numericUpDownRoomSize.Value = 75M;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Pre-delay (ms):";
			// 
			// numericUpDownDelay
			// 
			this.numericUpDownDelay.Location = new System.Drawing.Point(130, 38);
			this.numericUpDownDelay.Maximum = 500M;
			this.numericUpDownDelay.Name = "numericUpDownDelay";
			this.numericUpDownDelay.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDelay.TabIndex = 1;
			this.numericUpDownDelay.Value = 10M;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 66);
			this.label3.Name = "label3";
			this.label3.Text = "Reverberance (%):";
			// 
			// numericUpDownReverberance
			// 
			this.numericUpDownReverberance.Location = new System.Drawing.Point(130, 64);
			this.numericUpDownReverberance.Name = "numericUpDownReverberance";
			this.numericUpDownReverberance.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownReverberance.TabIndex = 2;
			this.numericUpDownReverberance.Value = 50M;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 92);
			this.label4.Name = "label4";
			this.label4.Text = "HF damping (%):";
			// 
			// numericUpDownHfDamping
			// 
			this.numericUpDownHfDamping.Location = new System.Drawing.Point(130, 90);
			this.numericUpDownHfDamping.Name = "numericUpDownHfDamping";
			this.numericUpDownHfDamping.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownHfDamping.TabIndex = 3;
			this.numericUpDownHfDamping.Value = 50M;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 118);
			this.label5.Name = "label5";
			this.label5.Text = "Tone low (%):";
			// 
			// numericUpDownToneLow
			// 
			this.numericUpDownToneLow.Location = new System.Drawing.Point(130, 116);
			this.numericUpDownToneLow.Name = "numericUpDownToneLow";
			this.numericUpDownToneLow.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownToneLow.TabIndex = 4;
			this.numericUpDownToneLow.Value = 100M;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 144);
			this.label6.Name = "label6";
			this.label6.Text = "Tone high (%):";
			// 
			// numericUpDownToneHigh
			// 
			this.numericUpDownToneHigh.Location = new System.Drawing.Point(130, 142);
			this.numericUpDownToneHigh.Name = "numericUpDownToneHigh";
			this.numericUpDownToneHigh.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownToneHigh.TabIndex = 5;
			this.numericUpDownToneHigh.Value = 100M;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 170);
			this.label7.Name = "label7";
			this.label7.Text = "Wet gain (dB):";
			// 
			// numericUpDownWetGain
			// 
			this.numericUpDownWetGain.DecimalPlaces = 1;
			this.numericUpDownWetGain.Increment = 0.5M;
			this.numericUpDownWetGain.Location = new System.Drawing.Point(130, 168);
			this.numericUpDownWetGain.Maximum = 10M;
			this.numericUpDownWetGain.Minimum = -10M;
			this.numericUpDownWetGain.Name = "numericUpDownWetGain";
			this.numericUpDownWetGain.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownWetGain.TabIndex = 6;
			this.numericUpDownWetGain.Value = -1M;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 196);
			this.label8.Name = "label8";
			this.label8.Text = "Dry gain (dB):";
			// 
			// numericUpDownDryGain
			// 
			this.numericUpDownDryGain.DecimalPlaces = 1;
			this.numericUpDownDryGain.Increment = 0.5M;
			this.numericUpDownDryGain.Location = new System.Drawing.Point(130, 194);
			this.numericUpDownDryGain.Maximum = 10M;
			this.numericUpDownDryGain.Minimum = -10M;
			this.numericUpDownDryGain.Name = "numericUpDownDryGain";
			this.numericUpDownDryGain.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDryGain.TabIndex = 7;
			this.numericUpDownDryGain.Value = -1M;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 222);
			this.label9.Name = "label9";
			this.label9.Text = "Stereo width (%):";
			// 
			// numericUpDownStereoWidth
			// 
			this.numericUpDownStereoWidth.Location = new System.Drawing.Point(130, 220);
			this.numericUpDownStereoWidth.Name = "numericUpDownStereoWidth";
			this.numericUpDownStereoWidth.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownStereoWidth.TabIndex = 8;
			this.numericUpDownStereoWidth.Value = 100M;
			// 
			// checkBoxWetOnly
			// 
			this.checkBoxWetOnly.AutoSize = true;
			this.checkBoxWetOnly.Location = new System.Drawing.Point(12, 248);
			this.checkBoxWetOnly.Name = "checkBoxWetOnly";
			this.checkBoxWetOnly.TabIndex = 9;
			this.checkBoxWetOnly.Text = "Wet only";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(33, 280);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 10;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(114, 280);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Reverb
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(222, 315);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.checkBoxWetOnly);
			this.Controls.Add(this.numericUpDownStereoWidth);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.numericUpDownDryGain);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.numericUpDownWetGain);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDownToneHigh);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numericUpDownToneLow);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numericUpDownHfDamping);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownReverberance);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownDelay);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownRoomSize);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Reverb";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Reverb";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRoomSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownReverberance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHfDamping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToneLow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToneHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWetGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDryGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStereoWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
