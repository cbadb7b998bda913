/*
 * Has no properties, so deserializing into it leaves nothing set.
 */
using Newtonsoft.Json;

namespace CALTARIX.WSUTIL.ReceitaWs
{
	public class Extra
	{
	}
}
