/*
 * A modal settings dialog for a dynamics compressor: five sliders set threshold, noise floor,
 * ratio, attack time and decay time, and two check boxes choose make-up gain and peak-based
 * compression. Each slider's ValueChanged handler rewrites its readout label in display units. The
 * OK handler is the only code that turns slider positions into the public fields, and it sets
 * DialogResult to OK. A caller shows the form, checks for an OK result, then reads the fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// Summary description for Compressor.
	/// </summary>
	public class Compressor : System.Windows.Forms.Form
	{
		// PUBLIC ACCESS FIELDS
		public double	dblThresholdDB;
		/// <summary>
		/// Set only when OK is pressed.
		/// </summary>
		public double	dblNoiseFloorDB;
		/// <summary>
		/// Holds x of an x:1 ratio; like the other public fields it stays 0 (or false) until OK is
		/// pressed.
		/// </summary>
		public double	dblRatio;
		public double	dblAttackTime;
		public double	dblDecayTime;
		/// <summary>
		/// Taken from the make-up gain check box.
		/// </summary>
		public bool		fNormalize;
		/// <summary>
		/// Taken from the compress-on-peaks check box.
		/// </summary>
		public bool		fUsePeak;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Range -60 to -1 dB, starting at -1.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarThreshod;
		/// <summary>
		/// Range -80 to -20 dB, starting at -20.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarNoiseFloor;
		/// <summary>
		/// Range 1 to 18 in half steps of ratio, starting at 1.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarRatio;
		/// <summary>
		/// Range 1 to 50 in tenths of a second, LargeChange 1.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarAttackTime;
		/// <summary>
		/// Range 1 to 30 in tenths of a second, starting at 10.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarDecayTime;
		private System.Windows.Forms.Label labelThreshold;
		private System.Windows.Forms.Label labelNoiseFloor;
		private System.Windows.Forms.Label labelRatio;
		private System.Windows.Forms.Label labelAttackTime;
		private System.Windows.Forms.Label labelDecayTime;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxNormalize;
		private System.Windows.Forms.CheckBox checkBoxCompressbasedonpeaks;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public Compressor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent sets each slider's starting Value before attaching its handler, so
		/// the first label text comes from the designer strings, not from these handlers.
		/// </summary>
		private void trackBarThreshod_ValueChanged(object sender, System.EventArgs e)
		{
			// Whole decibels from the slider, so -12 reads "-12 dB".
			labelThreshold.Text = Convert.ToString(trackBarThreshod.Value);
			labelThreshold.Text = labelThreshold.Text.Insert(labelThreshold.Text.Length," dB");

		}

		private void trackBarNoiseFloor_ValueChanged(object sender, System.EventArgs e)
		{
			labelNoiseFloor.Text = Convert.ToString(trackBarNoiseFloor.Value);
			labelNoiseFloor.Text = labelNoiseFloor.Text.Insert(labelNoiseFloor.Text.Length," dB");
		}

		private void trackBarRatio_ValueChanged(object sender, System.EventArgs e)
		{
			int	n;

			n = trackBarRatio.Value;
			// Odd steps add a half, so 1 reads "1.5:1", 3 reads "2.5:1" and 4 reads "3:1".
			if ((n % 2) == 1)
			{
				labelRatio.Text = Convert.ToString(n/2 + 1);
				labelRatio.Text = labelRatio.Text.Insert(labelRatio.Text.Length,".5:1");
				// Returning keeps the whole-number formatting below from overwriting the ".5:1"
				// text.
				return;
			}

			labelRatio.Text = Convert.ToString(n/2 + 1);
			labelRatio.Text = labelRatio.Text.Insert(labelRatio.Text.Length,":1");
		
		}

		private void trackBarAttackTime_ValueChanged(object sender, System.EventArgs e)
		{
			labelAttackTime.Text = Convert.ToString(trackBarAttackTime.Value);
			// A single digit has no integer part, so 5 becomes "0.5 secs" instead of ".5 secs".
			if (labelAttackTime.Text.Length == 1)
			{
				labelAttackTime.Text = labelAttackTime.Text.Insert(0,"0.");
				labelAttackTime.Text = labelAttackTime.Text.Insert(labelAttackTime.Text.Length," secs");
				// Without this return the point insertion below would turn "0.5" into "0..5".
				return;
			}

			// The slider counts tenths of a second, so 25 becomes "2.5 secs" by putting the point
			// before the last digit.
			labelAttackTime.Text = labelAttackTime.Text.Insert(labelAttackTime.Text.Length-1,".");
			labelAttackTime.Text = labelAttackTime.Text.Insert(labelAttackTime.Text.Length," secs");
		}

		private void trackBarDecayTime_ValueChanged(object sender, System.EventArgs e)
		{
			labelDecayTime.Text = Convert.ToString(trackBarDecayTime.Value);
			// Pads a single digit to two so the point lands before it, so 7 reads "0.7 secs" and
			// 10 reads "1.0 secs".
			if (labelDecayTime.Text.Length == 1)
				labelDecayTime.Text = labelDecayTime.Text.Insert(0,"0");
			// Puts the point before the last digit, so "30" becomes "3.0" and the padded "07"
			// becomes "0.7".
			labelDecayTime.Text = labelDecayTime.Text.Insert(labelDecayTime.Text.Length-1,".");
			labelDecayTime.Text = labelDecayTime.Text.Insert(labelDecayTime.Text.Length," secs");
		}

		/// <summary>
		/// Copies every control into the public fields only here, so the caller should read them
		/// only after an OK result.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			dblThresholdDB = trackBarThreshod.Value;
			dblNoiseFloorDB = trackBarNoiseFloor.Value;
			// Slider steps are halves above 1:1, as the label shows, so a value of 3 gives 2.5 and
			// the range 1..18 gives 1.5..10.0.
			dblRatio = trackBarRatio.Value/2.0 + 1.0;
			// Tenths of a second, so the range 1..50 gives 0.1..5.0.
			dblAttackTime = trackBarAttackTime.Value/10.0;
			// Tenths of a second like the attack time, so the range 1..30 gives 0.1..3.0.
			dblDecayTime = trackBarDecayTime.Value/10.0;
			fNormalize = checkBoxNormalize.Checked;
			fUsePeak = checkBoxCompressbasedonpeaks.Checked;

			// The caller can only tell OK from Cancel by this result, since the fields are filled
			// nowhere else.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves the public fields as they were, and DialogResult is not set to OK.
			this.Close();	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The child components are released only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.trackBarThreshod = new System.Windows.Forms.TrackBar();
			this.trackBarNoiseFloor = new System.Windows.Forms.TrackBar();
			this.trackBarRatio = new System.Windows.Forms.TrackBar();
			this.trackBarAttackTime = new System.Windows.Forms.TrackBar();
			this.trackBarDecayTime = new System.Windows.Forms.TrackBar();
			this.labelThreshold = new System.Windows.Forms.Label();
			this.labelNoiseFloor = new System.Windows.Forms.Label();
			this.labelRatio = new System.Windows.Forms.Label();
			this.labelAttackTime = new System.Windows.Forms.Label();
			this.labelDecayTime = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxNormalize = new System.Windows.Forms.CheckBox();
			this.checkBoxCompressbasedonpeaks = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trackBarThreshod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarNoiseFloor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarAttackTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDecayTime)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Threshold:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Noise Floor:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 98);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Ratio:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 138);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Attack Time:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 179);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Decay Time";
			// 
			// trackBarThreshod
			// 
			this.trackBarThreshod.Location = new System.Drawing.Point(72, 15);
			this.trackBarThreshod.Maximum = -1;
			this.trackBarThreshod.Minimum = -60;
			this.trackBarThreshod.Name = "trackBarThreshod";
			this.trackBarThreshod.Size = new System.Drawing.Size(312, 45);
			this.trackBarThreshod.TabIndex = 5;
			this.trackBarThreshod.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarThreshod.Value = -1;
			this.trackBarThreshod.ValueChanged += new System.EventHandler(this.trackBarThreshod_ValueChanged);
			// 
			// trackBarNoiseFloor
			// 
			this.trackBarNoiseFloor.Location = new System.Drawing.Point(72, 58);
			this.trackBarNoiseFloor.Maximum = -20;
			this.trackBarNoiseFloor.Minimum = -80;
			this.trackBarNoiseFloor.Name = "trackBarNoiseFloor";
			this.trackBarNoiseFloor.Size = new System.Drawing.Size(312, 45);
			this.trackBarNoiseFloor.TabIndex = 6;
			this.trackBarNoiseFloor.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarNoiseFloor.Value = -20;
			this.trackBarNoiseFloor.ValueChanged += new System.EventHandler(this.trackBarNoiseFloor_ValueChanged);
			// 
			// trackBarRatio
			// 
			this.trackBarRatio.Location = new System.Drawing.Point(72, 95);
			this.trackBarRatio.Maximum = 18;
			this.trackBarRatio.Minimum = 1;
			this.trackBarRatio.Name = "trackBarRatio";
			this.trackBarRatio.Size = new System.Drawing.Size(312, 45);
			this.trackBarRatio.TabIndex = 7;
			this.trackBarRatio.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarRatio.Value = 1;
			this.trackBarRatio.ValueChanged += new System.EventHandler(this.trackBarRatio_ValueChanged);
			// 
			// trackBarAttackTime
			// 
			this.trackBarAttackTime.LargeChange = 1;
			this.trackBarAttackTime.Location = new System.Drawing.Point(72, 133);
			this.trackBarAttackTime.Maximum = 50;
			this.trackBarAttackTime.Minimum = 1;
			this.trackBarAttackTime.Name = "trackBarAttackTime";
			this.trackBarAttackTime.Size = new System.Drawing.Size(312, 45);
			this.trackBarAttackTime.TabIndex = 8;
			this.trackBarAttackTime.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarAttackTime.Value = 1;
			this.trackBarAttackTime.ValueChanged += new System.EventHandler(this.trackBarAttackTime_ValueChanged);
			// 
			// trackBarDecayTime
			// 
			this.trackBarDecayTime.LargeChange = 1;
			this.trackBarDecayTime.Location = new System.Drawing.Point(72, 175);
			this.trackBarDecayTime.Maximum = 30;
			this.trackBarDecayTime.Minimum = 1;
			this.trackBarDecayTime.Name = "trackBarDecayTime";
			this.trackBarDecayTime.Size = new System.Drawing.Size(312, 45);
			this.trackBarDecayTime.TabIndex = 9;
			this.trackBarDecayTime.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarDecayTime.Value = 10;
			this.trackBarDecayTime.ValueChanged += new System.EventHandler(this.trackBarDecayTime_ValueChanged);
			// 
			// labelThreshold
			// 
			this.labelThreshold.AutoSize = true;
			this.labelThreshold.Location = new System.Drawing.Point(403, 20);
			this.labelThreshold.Name = "labelThreshold";
			this.labelThreshold.Size = new System.Drawing.Size(38, 13);
			this.labelThreshold.TabIndex = 10;
			this.labelThreshold.Text = "-1 dB";
			// 
			// labelNoiseFloor
			// 
			this.labelNoiseFloor.AutoSize = true;
			this.labelNoiseFloor.Location = new System.Drawing.Point(403, 64);
			this.labelNoiseFloor.Name = "labelNoiseFloor";
			this.labelNoiseFloor.Size = new System.Drawing.Size(38, 13);
			this.labelNoiseFloor.TabIndex = 11;
			this.labelNoiseFloor.Text = "-20 dB";
			// 
			// labelRatio
			// 
			this.labelRatio.AutoSize = true;
			this.labelRatio.Location = new System.Drawing.Point(403, 102);
			this.labelRatio.Name = "labelRatio";
			this.labelRatio.Size = new System.Drawing.Size(31, 13);
			this.labelRatio.TabIndex = 12;
			this.labelRatio.Text = "1.5:1";
			// 
			// labelAttackTime
			// 
			this.labelAttackTime.AutoSize = true;
			this.labelAttackTime.Location = new System.Drawing.Point(403, 139);
			this.labelAttackTime.Name = "labelAttackTime";
			this.labelAttackTime.Size = new System.Drawing.Size(47, 13);
			this.labelAttackTime.TabIndex = 13;
			this.labelAttackTime.Text = "0.1 secs";
			// 
			// labelDecayTime
			// 
			this.labelDecayTime.AutoSize = true;
			this.labelDecayTime.Location = new System.Drawing.Point(403, 179);
			this.labelDecayTime.Name = "labelDecayTime";
			this.labelDecayTime.Size = new System.Drawing.Size(47, 13);
			this.labelDecayTime.TabIndex = 14;
			this.labelDecayTime.Text = "1.0 secs";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelDecayTime);
			this.groupBox1.Controls.Add(this.labelAttackTime);
			this.groupBox1.Controls.Add(this.labelRatio);
			this.groupBox1.Controls.Add(this.labelNoiseFloor);
			this.groupBox1.Controls.Add(this.labelThreshold);
			this.groupBox1.Controls.Add(this.trackBarDecayTime);
			this.groupBox1.Controls.Add(this.trackBarAttackTime);
			this.groupBox1.Controls.Add(this.trackBarRatio);
			this.groupBox1.Controls.Add(this.trackBarNoiseFloor);
			this.groupBox1.Controls.Add(this.trackBarThreshod);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(15, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(465, 227);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			// 
			// checkBoxNormalize
			// 
			this.checkBoxNormalize.AutoSize = true;
			this.checkBoxNormalize.Location = new System.Drawing.Point(56, 252);
			this.checkBoxNormalize.Name = "checkBoxNormalize";
			this.checkBoxNormalize.Size = new System.Drawing.Size(217, 17);
			this.checkBoxNormalize.TabIndex = 16;
			this.checkBoxNormalize.Text = "Make up gain for 0dB after  compressing";
			this.checkBoxNormalize.UseVisualStyleBackColor = true;
			// 
			// checkBoxCompressbasedonpeaks
			// 
			this.checkBoxCompressbasedonpeaks.AutoSize = true;
			this.checkBoxCompressbasedonpeaks.Location = new System.Drawing.Point(278, 252);
			this.checkBoxCompressbasedonpeaks.Name = "checkBoxCompressbasedonpeaks";
			this.checkBoxCompressbasedonpeaks.Size = new System.Drawing.Size(151, 17);
			this.checkBoxCompressbasedonpeaks.TabIndex = 17;
			this.checkBoxCompressbasedonpeaks.Text = "Compress based on peaks";
			this.checkBoxCompressbasedonpeaks.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(161, 289);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(90, 23);
			this.buttonOk.TabIndex = 19;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(258, 289);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 23);
			this.buttonCancel.TabIndex = 20;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Compressor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 324);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.checkBoxCompressbasedonpeaks);
			this.Controls.Add(this.checkBoxNormalize);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Compressor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Compressor";
			((System.ComponentModel.ISupportInitialize)(this.trackBarThreshod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarNoiseFloor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarAttackTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDecayTime)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
