/*
 * Holds a qual and a nome string that Json.NET fills by name.
 */
using Newtonsoft.Json;

namespace CALTARIX.WSUTIL.ReceitaWs
{
	public class Qsa
	{
		public string qual { get; set; }
		public string nome { get; set; }
	}
}
