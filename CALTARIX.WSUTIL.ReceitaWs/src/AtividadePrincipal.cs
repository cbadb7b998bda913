/*
 * Holds a text and a code string that Json.NET fills by property name.
 */
using Newtonsoft.Json;

namespace CALTARIX.WSUTIL.ReceitaWs
{
	public class AtividadePrincipal
	{
		public string text { get; set; }
		public string code { get; set; }
	}
}
