namespace MP3AudioEdit
{
	/// <summary>
	/// Frequency only (a 2nd-order Butterworth), so the Q row is hidden too.
	/// </summary>
	public class HighPassFilter : BandPassFilter
	{
		public HighPassFilter() : base("HighPass Filter", 1000m, 0.707m, null)
		{
			HideRow(labelStepness, numericUpDownStepness);
		}
	}
}
