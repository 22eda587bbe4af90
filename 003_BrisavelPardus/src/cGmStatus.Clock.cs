using System;

namespace Brisavel.Pardus {
	/// <summary>
	/// Gamizer Status: construction and the clock periods. Each tick period starts over when the
	/// GMT time of day plus its offset is a whole number of periods.
	/// </summary>
	public partial class cGmStatus {
		public cGmStatus(cGmManager Manager) {
			this.Manager= Manager;
			CLOCK_5MINS= new TimeSpan(0, 5, 0);
			CLOCK_30MINS= new TimeSpan(0, 30, 0);
			CLOCK_BUILDING_OFFSET= new TimeSpan(1, 0, 0);
			CLOCK_BUILDING_TICK= new TimeSpan(6, 0, 0);
			CLOCK_EMATTER_OFFSET= new TimeSpan(3, 0, 0);
			CLOCK_EMATTER_TICK= new TimeSpan(12, 0, 0);
			CLOCK_PLANET_OFFSET= new TimeSpan(2, 0, 0);
			CLOCK_PLANET_TICK= new TimeSpan(3, 0, 0);
			CLOCK_STARBASE_OFFSET= new TimeSpan(1, 0, 0);
			CLOCK_STARBASE_TICK= new TimeSpan(3, 0, 0);
		}
	}
}
