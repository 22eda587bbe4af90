namespace Brisavel.MX.Web
{
	public class cWebUnit
	{
		public tWebUnitType Type;
		public float Value;
		/// <summary>
		/// Shared instance whose fields are public and writable, so changing it affects every user
		/// of Empty.
		/// </summary>
		public static cWebUnit Empty;
		static cWebUnit() => Empty = new cWebUnit();

		internal cWebUnit()
		{
			Type = tWebUnitType.Empty;
			Value = 0;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="Value">the absolute size</param>
		public cWebUnit(float Value)
		{
			this.Value = Value;
			Type = tWebUnitType.Pixel;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="Value">the size, measured in the given unit type</param>
		public cWebUnit(float Value, tWebUnitType Type)
		{
			this.Type = Type;
			this.Value = Value;
		}

		public override string ToString()
		{
			string Unit;
			switch (Type)
			{
				case tWebUnitType.Pixel:
					{
						Unit = "px";
						break;
					}

				case tWebUnitType.Percent:
					{
						Unit = "%";
						break;
					}

				default:
					{
						Unit = "";
						break;
					}
			}

			// Value uses the current culture, so a fraction may print with a comma; Empty prints
			// "0" with no unit.
			return Value.ToString() + Unit;
		}

		public bool IsEmpty => Type == tWebUnitType.Empty;

		/// <summary>
		/// A plain number is a size in pixels, as with the one-argument constructor.
		/// </summary>
		public static implicit operator cWebUnit(float Value) => new cWebUnit(Value);
	}
}
