/*
 * Collects an echo delay in seconds (0.01 to 5, default 0.5) and a decay factor (0 to 1, default
 * 0.5), and publishes them as DelayTime and DecayFactor on OK.
 */
using System;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	public class Echo : System.Windows.Forms.Form
	{
		public float DelayTime;
		public double DecayFactor;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownDelayTime;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownDecayFactor;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Echo()
		{
			InitializeComponent();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// The delay is converted to float but the decay factor to double. Two decimal places
			// fit easily within float precision.
			DelayTime = (float)numericUpDownDelayTime.Value;
			DecayFactor = (double)numericUpDownDecayFactor.Value;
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
			this.numericUpDownDelayTime = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownDecayFactor = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecayFactor)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Delay time (s):";
			// 
			// numericUpDownDelayTime
			// 
			this.numericUpDownDelayTime.DecimalPlaces = 2;
			this.numericUpDownDelayTime.Increment = 0.1M;
			this.numericUpDownDelayTime.Location = new System.Drawing.Point(120, 12);
			this.numericUpDownDelayTime.Maximum = 5M;
			this.numericUpDownDelayTime.Minimum = 0.01M;
			this.numericUpDownDelayTime.Name = "numericUpDownDelayTime";
			this.numericUpDownDelayTime.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDelayTime.TabIndex = 0;
			this.numericUpDownDelayTime.Value = 0.5M;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Decay factor:";
			// 
			// numericUpDownDecayFactor
			// 
			this.numericUpDownDecayFactor.DecimalPlaces = 2;
			this.numericUpDownDecayFactor.Increment = 0.05M;
			this.numericUpDownDecayFactor.Location = new System.Drawing.Point(120, 38);
			this.numericUpDownDecayFactor.Maximum = 1M;
			this.numericUpDownDecayFactor.Name = "numericUpDownDecayFactor";
			this.numericUpDownDecayFactor.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDecayFactor.TabIndex = 1;
			this.numericUpDownDecayFactor.Value = 0.5M;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(28, 72);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(109, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Echo
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(212, 107);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownDecayFactor);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownDelayTime);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Echo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Echo";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecayFactor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
