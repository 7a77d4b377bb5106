/*
 * Reuses the envelope control as a gain-over-frequency curve from 0 Hz to half the sampling rate,
 * and returns its points in dblWhen, dblGainDB and nStepNum once OK is pressed.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Equalizer : System.Windows.Forms.Form
	{
		public double[] dblWhen;
		public double[] dblGainDB;
		public int nStepNum;

		private WindowsFormsSoundControlLibrary.Envelope envelope;
		private System.Windows.Forms.Label labelRange;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Equalizer()
		{
			InitializeComponent();
			// The time axis stands in for frequency here; at 44100 Hz sampling it spans 0 to 22050
			// Hz.
			envelope.TimeLength = ADSPExAPI.GetSamplingRate() / 2;
			labelRange.Text = "Frequency: 0 Hz (left) to " + envelope.TimeLength + " Hz (right)";
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			dblWhen = envelope.EnvelopeWhens ?? new double[] { 0, envelope.TimeLength };
			dblGainDB = envelope.EnvelopeGain ?? new double[] { 0, 0 };
			// nStepNum is always the point count, so the flat default gives 2.
			nStepNum = dblWhen.Length;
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
			this.envelope = new WindowsFormsSoundControlLibrary.Envelope();
			this.labelRange = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// envelope
			// 
			this.envelope.Location = new System.Drawing.Point(12, 12);
			this.envelope.Name = "envelope";
			this.envelope.Size = new System.Drawing.Size(441, 226);
			this.envelope.TabIndex = 0;
			// 
			// labelRange
			// 
			this.labelRange.AutoSize = true;
			this.labelRange.Location = new System.Drawing.Point(12, 244);
			this.labelRange.Name = "labelRange";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(154, 266);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(235, 266);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Equalizer
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(465, 301);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.labelRange);
			this.Controls.Add(this.envelope);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Equalizer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Equalizer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
