/*
 * Asks for a start and an end amplitude in percent and stores them in InitAmp and FinalAmp on OK.
 * The defaults of 100 and 0 give a fade-out.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class CrossFade : System.Windows.Forms.Form
	{
		/// <summary>
		/// Whole percents in the control's stock 0-100 range, because no limits or decimal places
		/// are set. They are not scaled to 0-1 here.
		/// </summary>
		public double InitAmp;
		public double FinalAmp;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownInitAmp;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownFinalAmp;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public CrossFade()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			InitAmp = (double)numericUpDownInitAmp.Value;
			FinalAmp = (double)numericUpDownFinalAmp.Value;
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
			this.numericUpDownInitAmp = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownFinalAmp = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitAmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFinalAmp)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Initial amplitude (%):";
			// 
			// numericUpDownInitAmp
			// 
			this.numericUpDownInitAmp.Location = new System.Drawing.Point(160, 12);
			this.numericUpDownInitAmp.Name = "numericUpDownInitAmp";
			this.numericUpDownInitAmp.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownInitAmp.TabIndex = 0;
			this.numericUpDownInitAmp.Value = 100M;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Final amplitude (%):";
			// 
			// numericUpDownFinalAmp
			// 
			this.numericUpDownFinalAmp.Location = new System.Drawing.Point(160, 38);
			this.numericUpDownFinalAmp.Name = "numericUpDownFinalAmp";
			this.numericUpDownFinalAmp.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownFinalAmp.TabIndex = 1;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(48, 72);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(129, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// CrossFade
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(252, 107);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownFinalAmp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownInitAmp);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CrossFade";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cross Fade";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitAmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFinalAmp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
