/*
 * Modal dialog that edits a time range as two counts of seconds, each from 0 to 1,000,000 and
 * shown with three decimals. It converts between TimeSpan ticks and decimal seconds in both
 * directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// Start and end of the selection in seconds. The caller sets StartTime and EndTime before
	/// ShowDialog; the inputs show them on Load and OK writes them back.
	/// </summary>
	public class SelectionTime : System.Windows.Forms.Form
	{
		public TimeSpan StartTime { get; set; }
		public TimeSpan EndTime { get; set; }

		private System.Windows.Forms.Label labelStartTime;
		private System.Windows.Forms.Label labelEndTime;
		private System.Windows.Forms.NumericUpDown numericUpDownStartTime;
		private System.Windows.Forms.NumericUpDown numericUpDownEndTime;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public SelectionTime()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Load runs before the dialog appears, so StartTime and EndTime must be set first. A time
		/// outside 0 to 1,000,000 seconds makes the Value setter throw ArgumentOutOfRangeException.
		/// </summary>
		private void SelectionTime_Load(object sender, System.EventArgs e)
		{
			// Exact decimal seconds, so OK without an edit gives back the same ticks.
			numericUpDownStartTime.Value = (decimal)StartTime.Ticks / TimeSpan.TicksPerSecond;
			numericUpDownEndTime.Value = (decimal)EndTime.Ticks / TimeSpan.TicksPerSecond;
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// For example, 2.345 seconds times 10,000,000 ticks per second gives 23,450,000 ticks.
			// The long cast drops any fraction of a tick.
			StartTime = TimeSpan.FromTicks((long)(numericUpDownStartTime.Value * TimeSpan.TicksPerSecond));
			EndTime = TimeSpan.FromTicks((long)(numericUpDownEndTime.Value * TimeSpan.TicksPerSecond));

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
			this.labelStartTime = new System.Windows.Forms.Label();
			this.labelEndTime = new System.Windows.Forms.Label();
			this.numericUpDownStartTime = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownEndTime = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndTime)).BeginInit();
			this.SuspendLayout();
			// 
			// labelStartTime
			// 
			this.labelStartTime.AutoSize = true;
			this.labelStartTime.Location = new System.Drawing.Point(12, 14);
			this.labelStartTime.Name = "labelStartTime";
			this.labelStartTime.TabIndex = 0;
			this.labelStartTime.Text = "Start (seconds):";
			// 
			// numericUpDownStartTime
			// 
			this.numericUpDownStartTime.DecimalPlaces = 3;
			this.numericUpDownStartTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownStartTime.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownStartTime.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numericUpDownStartTime.Name = "numericUpDownStartTime";
			this.numericUpDownStartTime.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownStartTime.TabIndex = 1;
			// 
			// labelEndTime
			// 
			this.labelEndTime.AutoSize = true;
			this.labelEndTime.Location = new System.Drawing.Point(12, 40);
			this.labelEndTime.Name = "labelEndTime";
			this.labelEndTime.TabIndex = 2;
			this.labelEndTime.Text = "End (seconds):";
			// 
			// numericUpDownEndTime
			// 
			this.numericUpDownEndTime.DecimalPlaces = 3;
			this.numericUpDownEndTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownEndTime.Location = new System.Drawing.Point(130, 38);
			this.numericUpDownEndTime.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numericUpDownEndTime.Name = "numericUpDownEndTime";
			this.numericUpDownEndTime.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownEndTime.TabIndex = 3;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(48, 72);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 23);
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(136, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SelectionTime
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 107);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownEndTime);
			this.Controls.Add(this.labelEndTime);
			this.Controls.Add(this.numericUpDownStartTime);
			this.Controls.Add(this.labelStartTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SelectionTime";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Time Range";
			this.Load += new System.EventHandler(this.SelectionTime_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
