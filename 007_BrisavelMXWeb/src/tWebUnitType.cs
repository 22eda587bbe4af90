/*
 * Size unit kinds; cWebUnit.ToString appends px for Pixel and % for Percent.
 */
namespace Brisavel.MX.Web
{
	public enum tWebUnitType
	{
		Empty,
		Percent,
		Pixel
	}
}
