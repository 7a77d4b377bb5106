/*
 * Modal dialog that asks how many seconds of silence to insert; the caller checks for
 * DialogResult.OK and then reads dblSilenceTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// Length of the silence to insert at the play position.
	/// </summary>
	public class Silence : System.Windows.Forms.Form
	{
		// PUBLIC ACCESS FIELD, set only when OK is pressed: seconds.
		public double	dblSilenceTime;

		private System.Windows.Forms.Label labelSilenceTime;
		private System.Windows.Forms.NumericUpDown numericUpDownSilenceTime;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Silence()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The control keeps input between 0.01 and 3600 seconds with two decimals, so the cast
			// needs no range check; the arrows step by 0.1 from a default of 1.
			dblSilenceTime = (double)numericUpDownSilenceTime.Value;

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
			this.labelSilenceTime = new System.Windows.Forms.Label();
			this.numericUpDownSilenceTime = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSilenceTime)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSilenceTime
			// 
			this.labelSilenceTime.AutoSize = true;
			this.labelSilenceTime.Location = new System.Drawing.Point(12, 14);
			this.labelSilenceTime.Name = "labelSilenceTime";
			this.labelSilenceTime.TabIndex = 0;
			this.labelSilenceTime.Text = "Silence (seconds):";
			// 
			// numericUpDownSilenceTime
			// 
			this.numericUpDownSilenceTime.DecimalPlaces = 2;
			this.numericUpDownSilenceTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownSilenceTime.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownSilenceTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.numericUpDownSilenceTime.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
			this.numericUpDownSilenceTime.Name = "numericUpDownSilenceTime";
			this.numericUpDownSilenceTime.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownSilenceTime.TabIndex = 1;
			this.numericUpDownSilenceTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
			// Silence
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 81);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownSilenceTime);
			this.Controls.Add(this.labelSilenceTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Silence";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Insert Silence";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSilenceTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
