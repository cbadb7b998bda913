/*
 * Data holder for the CNPJ lookup reply. It has only public auto-properties with no logic, so
 * every member stays null until something assigns it, and the lists may be null rather than empty.
 */
using System.Collections.Generic;

namespace CALTARIX.WSUTIL.ReceitaWs
{
	/// <summary>
	/// Reply of the CNPJ lookup; lower-case names match the reply's JSON keys.
	/// </summary>
	public class RootObject
	{
		public string nome { get; set; }
		public string fantasia { get; set; }
		public List<AtividadePrincipal> atividade_principal { get; set; }
		public List<AtividadesSecundaria> atividades_secundarias { get; set; }
		public string logradouro { get; set; }
		public string numero { get; set; }
		public string complemento { get; set; }
		public string cep { get; set; }
		public string bairro { get; set; }
		public string municipio { get; set; }
		public string uf { get; set; }
		public List<Qsa> qsa { get; set; }
		public Extra extra { get; set; }
		public Billing billing { get; set; }
	}
}
