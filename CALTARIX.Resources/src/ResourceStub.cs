/*
 * Declares an empty internal class in this namespace, with no members or behavior.
 */
namespace CALTARIX.Resources
{
	class ResourceStub
	{
	}
}
