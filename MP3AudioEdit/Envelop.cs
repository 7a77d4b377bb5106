/*
 * Lets the user draw a gain envelope over the current selection, or over the whole channel when
 * nothing is selected, and returns its points in dblWhen and dblGainDB once OK is pressed.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Envelop : System.Windows.Forms.Form
	{
		public double[] dblWhen;
		public double[] dblGainDB;

		private WindowsFormsSoundControlLibrary.Envelope envelope;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Envelop()
		{
			InitializeComponent();
			double dblLength = (PlayEngine.Instance.SelectionEnd - PlayEngine.Instance.SelectionBegin).TotalSeconds;
			// An empty selection, such as 2.0 s to 2.0 s, gives 0 and falls back to the channel
			// length.
			envelope.TimeLength = dblLength > 0 ? dblLength : PlayEngine.Instance.ChannelLength;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// If no points were drawn, OK returns a flat line: 0 dB from time 0 to TimeLength.
			dblWhen = envelope.EnvelopeWhens ?? new double[] { 0, envelope.TimeLength };
			dblGainDB = envelope.EnvelopeGain ?? new double[] { 0, 0 };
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
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(154, 250);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(235, 250);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Envelop
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(465, 285);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.envelope);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Envelop";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Envelope";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
