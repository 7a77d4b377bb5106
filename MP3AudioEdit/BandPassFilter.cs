/*
 * A dialog that reads a frequency from 10 to 20000 Hz, a three-decimal Q and an optional
 * one-decimal gain in dB. It copies the frequency and Q into public doubles on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MP3AudioEdit
{
	/// <summary>
	/// Frequency, Q and gain of a filter. The other filter dialogs derive from it with their own
	/// defaults and hide the rows they do not use.
	/// </summary>
	public class BandPassFilter : System.Windows.Forms.Form
	{
		// PUBLIC ACCESS FIELDS, set only when OK is pressed.
		public double	dblFc;
		public double	dblStepness;

		protected System.Windows.Forms.Label labelFc;
		protected System.Windows.Forms.Label labelStepness;
		protected System.Windows.Forms.NumericUpDown numericUpDownFc;
		protected System.Windows.Forms.NumericUpDown numericUpDownStepness;
		protected System.Windows.Forms.Label labelGainDB;
		protected System.Windows.Forms.NumericUpDown numericUpDownGainDB;
		protected System.Windows.Forms.Button buttonOk;
		protected System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The default dialog uses 1000 Hz and a Q of 1.0, and hides the gain row because gainDB is
		/// null.
		/// </summary>
		public BandPassFilter() : this("BandPass Filter", 1000m, 1.0m, null)
		{
		}

		/// <summary>
		/// A null gainDB hides the gain row.
		/// </summary>
		protected BandPassFilter(string text, decimal fc, decimal stepness, decimal? gainDB)
		{
			// InitializeComponent must run first because it creates the controls set below. Name
			// and Text are then replaced with the runtime type name and the caller's title.
			InitializeComponent();
			Name = GetType().Name;
			Text = text;
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside
			// Minimum..Maximum, so fc must lie within 10..20000.
			numericUpDownFc.Value = fc;
			numericUpDownStepness.Value = stepness;
			if (gainDB.HasValue)
				numericUpDownGainDB.Value = gainDB.Value;
			else
				HideRow(labelGainDB, numericUpDownGainDB);
		}

		/// <summary>
		/// Hides a row and moves what is below it up by one row (measured after auto-scaling).
		/// </summary>
		protected void HideRow(Control label, Control input)
		{
			// Unscaled, 38 - 12 gives a row pitch of 26.
			int dy = numericUpDownStepness.Top - numericUpDownFc.Top;
			label.Visible = false;
			input.Visible = false;
			// Only controls below the hidden input move. Hiding the gain row (input top 64) lifts
			// OK and Cancel from 98 to 72.
			foreach (Control c in Controls)
				if (c.Top > input.Top)
					c.Top -= dy;
			// The form shrinks by the same pitch so no empty band is left under the buttons.
			Height -= dy;
		}

		/// <summary>
		/// The gain value is not copied here. This handler is virtual, so a subclass can read
		/// numericUpDownGainDB itself.
		/// </summary>
		protected virtual void buttonOk_Click(object sender, System.EventArgs e)
		{
			dblFc = (double)numericUpDownFc.Value;
			dblStepness = (double)numericUpDownStepness.Value;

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
			this.labelFc = new System.Windows.Forms.Label();
			this.labelStepness = new System.Windows.Forms.Label();
			this.numericUpDownFc = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownStepness = new System.Windows.Forms.NumericUpDown();
			this.labelGainDB = new System.Windows.Forms.Label();
			this.numericUpDownGainDB = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGainDB)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFc
			// 
			this.labelFc.AutoSize = true;
			this.labelFc.Location = new System.Drawing.Point(12, 14);
			this.labelFc.Name = "labelFc";
			this.labelFc.TabIndex = 0;
			this.labelFc.Text = "Frequency (Hz):";
			// 
			// numericUpDownFc
			// 
			this.numericUpDownFc.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownFc.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
			this.numericUpDownFc.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownFc.Name = "numericUpDownFc";
			this.numericUpDownFc.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownFc.TabIndex = 1;
			// 
			// labelStepness
			// 
			this.labelStepness.AutoSize = true;
			this.labelStepness.Location = new System.Drawing.Point(12, 40);
			this.labelStepness.Name = "labelStepness";
			this.labelStepness.TabIndex = 2;
			this.labelStepness.Text = "Steepness (Q):";
			// 
			// numericUpDownStepness
			// 
			this.numericUpDownStepness.DecimalPlaces = 3;
			this.numericUpDownStepness.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownStepness.Location = new System.Drawing.Point(130, 38);
			this.numericUpDownStepness.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownStepness.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownStepness.Name = "numericUpDownStepness";
			this.numericUpDownStepness.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownStepness.TabIndex = 3;
			// 
			// labelGainDB
			// 
			this.labelGainDB.AutoSize = true;
			this.labelGainDB.Location = new System.Drawing.Point(12, 66);
			this.labelGainDB.Name = "labelGainDB";
			this.labelGainDB.TabIndex = 4;
			this.labelGainDB.Text = "Gain (dB):";
			// 
			// numericUpDownGainDB
			// 
			this.numericUpDownGainDB.DecimalPlaces = 1;
			this.numericUpDownGainDB.Location = new System.Drawing.Point(130, 64);
			this.numericUpDownGainDB.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this.numericUpDownGainDB.Minimum = new decimal(new int[] { 30, 0, 0, -2147483648 });
			this.numericUpDownGainDB.Name = "numericUpDownGainDB";
			this.numericUpDownGainDB.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownGainDB.TabIndex = 5;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(48, 98);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 23);
			this.buttonOk.TabIndex = 10;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(136, 98);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// BandPassFilter
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 133);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownGainDB);
			this.Controls.Add(this.labelGainDB);
			this.Controls.Add(this.numericUpDownStepness);
			this.Controls.Add(this.labelStepness);
			this.Controls.Add(this.numericUpDownFc);
			this.Controls.Add(this.labelFc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "BandPassFilter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BandPass Filter";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGainDB)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
