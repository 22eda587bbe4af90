/*
 * Input field kinds; hidden aliases Hidden, and Number aliases Text.
 */
namespace Brisavel.MX.Web
{
	public enum tWebInputType
	{
		Button,
		Checkbox,
		File,
		Hidden,
		Image,
		Password,
		Radio,
		Reset,
		Submit,
		Text,
		hidden = Hidden,
		Number = Text
	}
}
