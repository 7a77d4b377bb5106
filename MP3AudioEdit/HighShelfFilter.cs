/*
 * PeakEQ dialog titled "HighShelf Filter", preset to 4000, 0.707 and -12.
 */
namespace MP3AudioEdit
{
	public class HighShelfFilter : PeakEQ
	{
		public HighShelfFilter() : base("HighShelf Filter", 4000m, 0.707m, -12m)
		{
		}
	}
}
