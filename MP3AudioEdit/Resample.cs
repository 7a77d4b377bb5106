/*
 * Modal dialog that asks for a target sampling rate between 8000 and 96000, starting at 22050. OK
 * or Enter copies the rate into nOutRate and returns an OK result; Cancel or Escape closes and
 * leaves nOutRate as it was, which is 0 on a new instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// The sampling rate to convert to.
	/// </summary>
	public class Resample : System.Windows.Forms.Form
	{
		// PUBLIC ACCESS FIELD, set only when OK is pressed: Hz.
		public int		nOutRate;

		private System.Windows.Forms.Label labelOutRate;
		private System.Windows.Forms.NumericUpDown numericUpDownOutRate;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Resample()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			nOutRate = (int)numericUpDownOutRate.Value;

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
			this.labelOutRate = new System.Windows.Forms.Label();
			this.numericUpDownOutRate = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOutRate)).BeginInit();
			this.SuspendLayout();
			// 
			// labelOutRate
			// 
			this.labelOutRate.AutoSize = true;
			this.labelOutRate.Location = new System.Drawing.Point(12, 14);
			this.labelOutRate.Name = "labelOutRate";
			this.labelOutRate.TabIndex = 0;
			this.labelOutRate.Text = "Sample rate (Hz):";
			// 
			// numericUpDownOutRate
			// 
			this.numericUpDownOutRate.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownOutRate.Maximum = new decimal(new int[] { 96000, 0, 0, 0 });
			this.numericUpDownOutRate.Minimum = new decimal(new int[] { 8000, 0, 0, 0 });
			this.numericUpDownOutRate.Name = "numericUpDownOutRate";
			this.numericUpDownOutRate.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownOutRate.TabIndex = 1;
			this.numericUpDownOutRate.Value = new decimal(new int[] { 22050, 0, 0, 0 });
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(48, 46);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(136, 46);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Resample
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 81);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownOutRate);
			this.Controls.Add(this.labelOutRate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Resample";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Convert Sample Rate";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOutRate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
