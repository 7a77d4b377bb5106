/*
 * A dialog that collects six chorus settings: delay and sweep depth in ms, depth and gain in 0-1,
 * sweep rate in Hz and sweep phase in degrees. OK copies each control into the matching public
 * double and closes with DialogResult.OK. Cancel closes without touching the fields, so they keep
 * their previous values, 0 at first.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Chorus : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set from a one-decimal control with a default of 40. No limits are set on that control,
		/// so it keeps NumericUpDown's stock 0-100 range.
		/// </summary>
		public double dblDelayRate;
		public double dblDepth;
		public double dblGain;
		public double dblSweepDepth;
		public double dblSweepRate;
		/// <summary>
		/// Whole degrees from 0 to 360, starting at 0.
		/// </summary>
		public double dblSweepPhase;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownDelayRate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownDepth;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownGain;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownSweepDepth;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUpDownSweepRate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownSweepPhase;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Chorus()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			dblDelayRate = (double)numericUpDownDelayRate.Value;
			dblDepth = (double)numericUpDownDepth.Value;
			dblGain = (double)numericUpDownGain.Value;
			dblSweepDepth = (double)numericUpDownSweepDepth.Value;
			dblSweepRate = (double)numericUpDownSweepRate.Value;
			dblSweepPhase = (double)numericUpDownSweepPhase.Value;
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
			this.numericUpDownDelayRate = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownDepth = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownGain = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownSweepDepth = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownSweepRate = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownSweepPhase = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSweepDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSweepRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSweepPhase)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Delay (ms):";
			// 
			// numericUpDownDelayRate
			// 
			this.numericUpDownDelayRate.DecimalPlaces = 1;
			this.numericUpDownDelayRate.Location = new System.Drawing.Point(160, 12);
			this.numericUpDownDelayRate.Name = "numericUpDownDelayRate";
			this.numericUpDownDelayRate.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDelayRate.TabIndex = 0;
			this.numericUpDownDelayRate.Value = 40M;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Depth (0 - 1):";
			// 
			// numericUpDownDepth
			// 
			this.numericUpDownDepth.DecimalPlaces = 2;
			this.numericUpDownDepth.Increment = 0.05M;
			this.numericUpDownDepth.Location = new System.Drawing.Point(160, 38);
			this.numericUpDownDepth.Maximum = 1M;
			this.numericUpDownDepth.Name = "numericUpDownDepth";
			this.numericUpDownDepth.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDepth.TabIndex = 1;
			this.numericUpDownDepth.Value = 0.5M;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 66);
			this.label3.Name = "label3";
			this.label3.Text = "Gain (0 - 1):";
			// 
			// numericUpDownGain
			// 
			this.numericUpDownGain.DecimalPlaces = 2;
			this.numericUpDownGain.Increment = 0.05M;
			this.numericUpDownGain.Location = new System.Drawing.Point(160, 64);
			this.numericUpDownGain.Maximum = 1M;
			this.numericUpDownGain.Name = "numericUpDownGain";
			this.numericUpDownGain.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownGain.TabIndex = 2;
			this.numericUpDownGain.Value = 0.7M;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 92);
			this.label4.Name = "label4";
			this.label4.Text = "Sweep depth (ms):";
			// 
			// numericUpDownSweepDepth
			// 
			this.numericUpDownSweepDepth.DecimalPlaces = 1;
			this.numericUpDownSweepDepth.Increment = 0.5M;
			this.numericUpDownSweepDepth.Location = new System.Drawing.Point(160, 90);
			this.numericUpDownSweepDepth.Maximum = 10M;
			this.numericUpDownSweepDepth.Name = "numericUpDownSweepDepth";
			this.numericUpDownSweepDepth.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSweepDepth.TabIndex = 3;
			this.numericUpDownSweepDepth.Value = 2M;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 118);
			this.label5.Name = "label5";
			this.label5.Text = "Sweep rate (Hz):";
			// 
			// numericUpDownSweepRate
			// 
			this.numericUpDownSweepRate.DecimalPlaces = 1;
			this.numericUpDownSweepRate.Increment = 0.1M;
			this.numericUpDownSweepRate.Location = new System.Drawing.Point(160, 116);
			this.numericUpDownSweepRate.Maximum = 10M;
			this.numericUpDownSweepRate.Minimum = 0.1M;
			this.numericUpDownSweepRate.Name = "numericUpDownSweepRate";
			this.numericUpDownSweepRate.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSweepRate.TabIndex = 4;
			this.numericUpDownSweepRate.Value = 0.5M;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 144);
			this.label6.Name = "label6";
			this.label6.Text = "Sweep phase (degrees):";
			// 
			// numericUpDownSweepPhase
			// 
			this.numericUpDownSweepPhase.Location = new System.Drawing.Point(160, 142);
			this.numericUpDownSweepPhase.Maximum = 360M;
			this.numericUpDownSweepPhase.Name = "numericUpDownSweepPhase";
			this.numericUpDownSweepPhase.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSweepPhase.TabIndex = 5;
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
			// Chorus
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(252, 211);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownSweepPhase);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numericUpDownSweepRate);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numericUpDownSweepDepth);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownGain);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownDepth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownDelayRate);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Chorus";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Chorus";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSweepDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSweepRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSweepPhase)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
