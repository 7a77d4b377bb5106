/*
 * Band-pass dialog titled "LowPass Filter", preset to 1000 and 0.707.
 */
namespace MP3AudioEdit
{
	public class LowPassFilter : BandPassFilter
	{
		public LowPassFilter() : base("LowPass Filter", 1000m, 0.707m, null)
		{
		}
	}
}
