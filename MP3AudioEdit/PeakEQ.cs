namespace MP3AudioEdit
{
	/// <summary>
	/// The filter dialog with its gain row; HighShelfFilter and LowShelfFilter derive from it.
	/// </summary>
	public class PeakEQ : BandPassFilter
	{
		// Set only when OK is pressed.
		public double	dblGainDB;

		public PeakEQ() : this("PeakEQ Filter", 1000m, 1.0m, -12m)
		{
		}

		protected PeakEQ(string text, decimal fc, decimal stepness, decimal gainDB) : base(text, fc, stepness, gainDB)
		{
		}

		protected override void buttonOk_Click(object sender, System.EventArgs e)
		{
			dblGainDB = (double)numericUpDownGainDB.Value;
			base.buttonOk_Click(sender, e);
		}
	}
}
