/*
 * Holds two boolean flags, free and database, that Json.NET fills by name.
 */
using Newtonsoft.Json;

namespace CALTARIX.WSUTIL.ReceitaWs
{
	public class Billing
	{
		public bool free { get; set; }
		public bool database { get; set; }
	}
}
