/*
 * Fetches the ReceitaWs CNPJ resource with RestSharp and parses its JSON into RootObject; call
 * Get, then read Content and Retorno.
 */
using System;
using RestSharp;
using Newtonsoft.Json;

namespace CALTARIX.WSUTIL.ReceitaWs
{
	public class clsConsulta
	{
		public const string cntEndpoint = "https://www.receitaws.com.br";
		public const string cntResource_Get = "/v1/cnpj/{cnpj}";

		private string myContent = string.Empty;
		private RootObject myRootObject = new RootObject();

		public string Content { get => myContent; }
		public RootObject Retorno { get => myRootObject; }

		public void Get(string sCNPJ)
		{
			try
			{
				var client = new RestClient(cntEndpoint);
				var request = new RestRequest(cntResource_Get, Method.GET);
				// Substitutes sCNPJ into the {cnpj} segment.
				request.AddUrlSegment("cnpj", sCNPJ);

				var response = client.Execute(request);
				myContent = response.Content;
				try
				{
					// Keeps the previous object on a null result, so Retorno stays non-null; any
					// exception replaces Content with its message.
					myRootObject = JsonConvert.DeserializeObject<RootObject>(myContent) ?? myRootObject;
				}
				catch (Exception ex) { myContent = ex.Message; }
			}
			catch (Exception ex) { myContent = ex.Message; }
		}
	}
}
