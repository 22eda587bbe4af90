namespace Brisavel.Pardus.Game
{
	/// <summary>
	/// The gender of a race; the values are those of cRace.Gender (GENDER_FEMALE, GENDER_MALE).
	/// </summary>
	public enum tRaceGender : byte
	{
		None = 0,
		Female = 1,
		Male = 2
	}
}
