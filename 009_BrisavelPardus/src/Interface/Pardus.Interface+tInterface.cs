/*
 * Lists the screen types identified by their numeric codes.
 */
namespace Brisavel.Pardus.Interface {
      public enum tInterface {
			Error = 0,
			Nav = 1,
			SbOverview = 2,
			SbBuildShips = 3,
			SbBuildEquipment = 4
      }
}
