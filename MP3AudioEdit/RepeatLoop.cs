/*
 * Modal dialog that asks for a whole repeat count between 1 and 100, starting at 2. OK or Enter
 * copies the count into RepeatNumber and returns an OK result; Cancel or Escape closes and leaves
 * RepeatNumber as it was, which is 0 on a new instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// How many times the selection is pasted after itself.
	/// </summary>
	public class RepeatLoop : System.Windows.Forms.Form
	{
		// PUBLIC ACCESS FIELD, set only when OK is pressed.
		public int		RepeatNumber;

		private System.Windows.Forms.Label labelRepeatNumber;
		private System.Windows.Forms.NumericUpDown numericUpDownRepeatNumber;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public RepeatLoop()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			RepeatNumber = (int)numericUpDownRepeatNumber.Value;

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
			this.labelRepeatNumber = new System.Windows.Forms.Label();
			this.numericUpDownRepeatNumber = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// labelRepeatNumber
			// 
			this.labelRepeatNumber.AutoSize = true;
			this.labelRepeatNumber.Location = new System.Drawing.Point(12, 14);
			this.labelRepeatNumber.Name = "labelRepeatNumber";
			this.labelRepeatNumber.TabIndex = 0;
			this.labelRepeatNumber.Text = "Times to repeat:";
			// 
			// numericUpDownRepeatNumber
			// 
			this.numericUpDownRepeatNumber.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownRepeatNumber.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDownRepeatNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownRepeatNumber.Name = "numericUpDownRepeatNumber";
			this.numericUpDownRepeatNumber.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownRepeatNumber.TabIndex = 1;
			this.numericUpDownRepeatNumber.Value = new decimal(new int[] { 2, 0, 0, 0 });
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
			// RepeatLoop
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 81);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownRepeatNumber);
			this.Controls.Add(this.labelRepeatNumber);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "RepeatLoop";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Repeat";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatNumber)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
