/*
 * Modal dialog that collects three vibrato settings; all three public fields are filled together,
 * and only when OK is pressed, so the caller reads them only after DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Vibrato : System.Windows.Forms.Form
	{
		public float flDepth;
		public float flFreq;
		public float flPhase;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownDepth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownFreq;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownPhase;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Vibrato()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Bounds come from the controls: depth 0 to 1 in steps of 0.05, frequency 0.1 to 20
			// Hz, phase whole degrees 0 to 360.
			flDepth = (float)numericUpDownDepth.Value;
			flFreq = (float)numericUpDownFreq.Value;
			flPhase = (float)numericUpDownPhase.Value;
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
			this.numericUpDownDepth = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownFreq = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownPhase = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Depth (0 - 1):";
			// 
			// numericUpDownDepth
			// 
			this.numericUpDownDepth.DecimalPlaces = 2;
			this.numericUpDownDepth.Increment = 0.05M;
			this.numericUpDownDepth.Location = new System.Drawing.Point(120, 12);
			this.numericUpDownDepth.Maximum = 1M;
			this.numericUpDownDepth.Name = "numericUpDownDepth";
			this.numericUpDownDepth.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDepth.TabIndex = 0;
			this.numericUpDownDepth.Value = 0.5M;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Frequency (Hz):";
			// 
			// numericUpDownFreq
			// 
			this.numericUpDownFreq.DecimalPlaces = 1;
			this.numericUpDownFreq.Increment = 0.5M;
			this.numericUpDownFreq.Location = new System.Drawing.Point(120, 38);
			this.numericUpDownFreq.Maximum = 20M;
			this.numericUpDownFreq.Minimum = 0.1M;
			this.numericUpDownFreq.Name = "numericUpDownFreq";
			this.numericUpDownFreq.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownFreq.TabIndex = 1;
			this.numericUpDownFreq.Value = 5M;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 66);
			this.label3.Name = "label3";
			this.label3.Text = "Phase (degrees):";
			// 
			// numericUpDownPhase
			// 
			this.numericUpDownPhase.Location = new System.Drawing.Point(120, 64);
			this.numericUpDownPhase.Maximum = 360M;
			this.numericUpDownPhase.Name = "numericUpDownPhase";
			this.numericUpDownPhase.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownPhase.TabIndex = 2;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(28, 98);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(109, 98);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Vibrato
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(212, 133);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownPhase);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownFreq);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownDepth);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Vibrato";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Vibrato";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPhase)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
