/*
 * Declares an application class with no members.
 */
namespace Brisavel.MX.Core {
public class cApplication {
}
}
