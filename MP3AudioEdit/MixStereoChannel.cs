/*
 * Modal dialog that collects four mixing percentages, one for each pair of output and input
 * channel. Each spin box starts at 50. OK copies all four into the public fields and sets
 * DialogResult to OK. Cancel only closes the form, so callers should read the fields only after an
 * OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// Percent of each input channel in each output channel: left = LeftFromLeft% of left +
	/// LeftFromRight% of right, and the same for right.
	/// </summary>
	public class MixStereoChannel : System.Windows.Forms.Form
	{
		// PUBLIC ACCESS FIELDS, set only when OK is pressed: percent.
		public double	dblLeftFromLeft;
		public double	dblLeftFromRight;
		public double	dblRightFromLeft;
		public double	dblRightFromRight;

		private System.Windows.Forms.Label labelLeftFromLeft;
		private System.Windows.Forms.Label labelLeftFromRight;
		private System.Windows.Forms.Label labelRightFromLeft;
		private System.Windows.Forms.Label labelRightFromRight;
		private System.Windows.Forms.NumericUpDown numericUpDownLeftFromLeft;
		private System.Windows.Forms.NumericUpDown numericUpDownLeftFromRight;
		private System.Windows.Forms.NumericUpDown numericUpDownRightFromLeft;
		private System.Windows.Forms.NumericUpDown numericUpDownRightFromRight;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public MixStereoChannel()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The decimal spin values are cast to double. Until OK is pressed these fields keep
			// their previous values, which are zero on a fresh form.
			dblLeftFromLeft = (double)numericUpDownLeftFromLeft.Value;
			dblLeftFromRight = (double)numericUpDownLeftFromRight.Value;
			dblRightFromLeft = (double)numericUpDownRightFromLeft.Value;
			dblRightFromRight = (double)numericUpDownRightFromRight.Value;

			// Setting DialogResult before Close is what lets the caller of ShowDialog tell OK
			// apart from Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// No fields are touched here, so a cancelled dialog leaves them as they were.
			this.Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelLeftFromLeft = new System.Windows.Forms.Label();
			this.labelLeftFromRight = new System.Windows.Forms.Label();
			this.labelRightFromLeft = new System.Windows.Forms.Label();
			this.labelRightFromRight = new System.Windows.Forms.Label();
			this.numericUpDownLeftFromLeft = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownLeftFromRight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownRightFromLeft = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownRightFromRight = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftFromLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftFromRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightFromLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightFromRight)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLeftFromLeft
			// 
			this.labelLeftFromLeft.AutoSize = true;
			this.labelLeftFromLeft.Location = new System.Drawing.Point(12, 14);
			this.labelLeftFromLeft.Name = "labelLeftFromLeft";
			this.labelLeftFromLeft.TabIndex = 0;
			this.labelLeftFromLeft.Text = "Left from left (%):";
			// 
			// numericUpDownLeftFromLeft
			// 
			this.numericUpDownLeftFromLeft.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownLeftFromLeft.Name = "numericUpDownLeftFromLeft";
			this.numericUpDownLeftFromLeft.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownLeftFromLeft.TabIndex = 1;
			this.numericUpDownLeftFromLeft.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// labelLeftFromRight
			// 
			this.labelLeftFromRight.AutoSize = true;
			this.labelLeftFromRight.Location = new System.Drawing.Point(12, 40);
			this.labelLeftFromRight.Name = "labelLeftFromRight";
			this.labelLeftFromRight.TabIndex = 2;
			this.labelLeftFromRight.Text = "Left from right (%):";
			// 
			// numericUpDownLeftFromRight
			// 
			this.numericUpDownLeftFromRight.Location = new System.Drawing.Point(130, 38);
			this.numericUpDownLeftFromRight.Name = "numericUpDownLeftFromRight";
			this.numericUpDownLeftFromRight.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownLeftFromRight.TabIndex = 3;
			this.numericUpDownLeftFromRight.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// labelRightFromLeft
			// 
			this.labelRightFromLeft.AutoSize = true;
			this.labelRightFromLeft.Location = new System.Drawing.Point(12, 66);
			this.labelRightFromLeft.Name = "labelRightFromLeft";
			this.labelRightFromLeft.TabIndex = 4;
			this.labelRightFromLeft.Text = "Right from left (%):";
			// 
			// numericUpDownRightFromLeft
			// 
			this.numericUpDownRightFromLeft.Location = new System.Drawing.Point(130, 64);
			this.numericUpDownRightFromLeft.Name = "numericUpDownRightFromLeft";
			this.numericUpDownRightFromLeft.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownRightFromLeft.TabIndex = 5;
			this.numericUpDownRightFromLeft.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// labelRightFromRight
			// 
			this.labelRightFromRight.AutoSize = true;
			this.labelRightFromRight.Location = new System.Drawing.Point(12, 92);
			this.labelRightFromRight.Name = "labelRightFromRight";
			this.labelRightFromRight.TabIndex = 6;
			this.labelRightFromRight.Text = "Right from right (%):";
			// 
			// numericUpDownRightFromRight
			// 
			this.numericUpDownRightFromRight.Location = new System.Drawing.Point(130, 90);
			this.numericUpDownRightFromRight.Name = "numericUpDownRightFromRight";
			this.numericUpDownRightFromRight.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownRightFromRight.TabIndex = 7;
			this.numericUpDownRightFromRight.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(48, 124);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 23);
			this.buttonOk.TabIndex = 8;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(136, 124);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// MixStereoChannel
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 159);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownRightFromRight);
			this.Controls.Add(this.labelRightFromRight);
			this.Controls.Add(this.numericUpDownRightFromLeft);
			this.Controls.Add(this.labelRightFromLeft);
			this.Controls.Add(this.numericUpDownLeftFromRight);
			this.Controls.Add(this.labelLeftFromRight);
			this.Controls.Add(this.numericUpDownLeftFromLeft);
			this.Controls.Add(this.labelLeftFromLeft);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MixStereoChannel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mix Stereo Channels";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftFromLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftFromRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightFromLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightFromRight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
