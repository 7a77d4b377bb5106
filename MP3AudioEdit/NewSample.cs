/*
 * Modal dialog that asks for the sample rate and channel layout of a new, empty document. The spin
 * box limits the rate to 8000–96000 Hz and starts at 44100, and Stereo is checked by default. OK
 * copies both choices into the public fields and sets DialogResult to OK, while Cancel closes
 * without touching them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// Sampling rate and channels of a new, empty document.
	/// </summary>
	public class NewSample : System.Windows.Forms.Form
	{
		// PUBLIC ACCESS FIELDS, set only when OK is pressed.
		public int		nSampleRate;
		public bool		bStereo;

		private System.Windows.Forms.Label labelSampleRate;
		private System.Windows.Forms.NumericUpDown numericUpDownSampleRate;
		private System.Windows.Forms.Label labelChannels;
		private System.Windows.Forms.RadioButton radioButtonMono;
		private System.Windows.Forms.RadioButton radioButtonStereo;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public NewSample()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			nSampleRate = (int)numericUpDownSampleRate.Value;
			// Mono is the only other choice, so a false value means one channel.
			bStereo = radioButtonStereo.Checked;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelSampleRate = new System.Windows.Forms.Label();
			this.numericUpDownSampleRate = new System.Windows.Forms.NumericUpDown();
			this.labelChannels = new System.Windows.Forms.Label();
			this.radioButtonMono = new System.Windows.Forms.RadioButton();
			this.radioButtonStereo = new System.Windows.Forms.RadioButton();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleRate)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSampleRate
			// 
			this.labelSampleRate.AutoSize = true;
			this.labelSampleRate.Location = new System.Drawing.Point(12, 14);
			this.labelSampleRate.Name = "labelSampleRate";
			this.labelSampleRate.TabIndex = 0;
			this.labelSampleRate.Text = "Sample rate (Hz):";
			// 
			// numericUpDownSampleRate
			// 
			this.numericUpDownSampleRate.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownSampleRate.Maximum = new decimal(new int[] { 96000, 0, 0, 0 });
			this.numericUpDownSampleRate.Minimum = new decimal(new int[] { 8000, 0, 0, 0 });
			this.numericUpDownSampleRate.Name = "numericUpDownSampleRate";
			this.numericUpDownSampleRate.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownSampleRate.TabIndex = 1;
			this.numericUpDownSampleRate.Value = new decimal(new int[] { 44100, 0, 0, 0 });
			// 
			// labelChannels
			// 
			this.labelChannels.AutoSize = true;
			this.labelChannels.Location = new System.Drawing.Point(12, 42);
			this.labelChannels.Name = "labelChannels";
			this.labelChannels.TabIndex = 2;
			this.labelChannels.Text = "Channels:";
			// 
			// radioButtonMono
			// 
			this.radioButtonMono.AutoSize = true;
			this.radioButtonMono.Location = new System.Drawing.Point(130, 40);
			this.radioButtonMono.Name = "radioButtonMono";
			this.radioButtonMono.TabIndex = 3;
			this.radioButtonMono.Text = "Mono";
			// 
			// radioButtonStereo
			// 
			this.radioButtonStereo.AutoSize = true;
			this.radioButtonStereo.Checked = true;
			this.radioButtonStereo.Location = new System.Drawing.Point(190, 40);
			this.radioButtonStereo.Name = "radioButtonStereo";
			this.radioButtonStereo.TabIndex = 4;
			this.radioButtonStereo.TabStop = true;
			this.radioButtonStereo.Text = "Stereo";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(48, 72);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 23);
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(136, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// NewSample
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 107);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.radioButtonStereo);
			this.Controls.Add(this.radioButtonMono);
			this.Controls.Add(this.labelChannels);
			this.Controls.Add(this.numericUpDownSampleRate);
			this.Controls.Add(this.labelSampleRate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NewSample";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Sample";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleRate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
