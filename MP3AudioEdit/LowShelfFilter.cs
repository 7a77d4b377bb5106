/*
 * PeakEQ dialog titled "LowShelf Filter", preset to 200, 0.707 and -12.
 */
namespace MP3AudioEdit
{
	public class LowShelfFilter : PeakEQ
	{
		public LowShelfFilter() : base("LowShelf Filter", 200m, 0.707m, -12m)
		{
		}
	}
}
