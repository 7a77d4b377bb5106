/*
 * Reuses BandPassFilter's dialog titled Notch Filter, passing 1000, 1.0 and null.
 */
namespace MP3AudioEdit
{
	public class NotchFilter : BandPassFilter
	{
		public NotchFilter() : base("Notch Filter", 1000m, 1.0m, null)
		{
		}
	}
}
