/*
 * Modal dialog that asks for a tempo change in percent; after DialogResult.OK the caller reads
 * dblSpeed.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class SpeedChange : System.Windows.Forms.Form
	{
		public double dblSpeed;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownSpeed;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public SpeedChange()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Runs from -50 up to 100, the control's default maximum, with one decimal, and is 25
			// unless changed; Cancel leaves dblSpeed at its earlier value.
			dblSpeed = (double)numericUpDownSpeed.Value;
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
			this.numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Tempo change (%):";
			// 
			// numericUpDownSpeed
			// 
			this.numericUpDownSpeed.DecimalPlaces = 1;
			this.numericUpDownSpeed.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownSpeed.Minimum = -50M;
			this.numericUpDownSpeed.Name = "numericUpDownSpeed";
			this.numericUpDownSpeed.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownSpeed.TabIndex = 0;
			this.numericUpDownSpeed.Value = 25M;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(33, 46);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(114, 46);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SpeedChange
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(222, 81);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownSpeed);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SpeedChange";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Speed Change";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
