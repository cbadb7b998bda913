using System.Configuration;

namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Endereços dos serviços do BB por ambiente. Cada um vem das configurações do programa
    /// (appSettings "CALTARIX.Bancario.BB.API.&lt;Serviço&gt;.&lt;Ambiente&gt;"); sem a configuração, aponta para esta máquina.
    /// </summary>
    public static class clsEnderecos
    {
        private const string cntChave = "CALTARIX.Bancario.BB.API.";
        private const string cntLocal = "http://localhost:8080/bb/";

        public static string Token(eAmbiente Ambiente) => Ler("Token", Ambiente, "oauth/token");
        public static string Pagamentos_Lote(eAmbiente Ambiente) => Ler("Pagamentos_Lote", Ambiente, "pagamentos-lote/v1");
        public static string Extratos(eAmbiente Ambiente) => Ler("Extratos", Ambiente, "extratos/v1");
        public static string DDA(eAmbiente Ambiente) => Ler("DDA", Ambiente, "dda/v1");

        private static string Ler(string sServico, eAmbiente Ambiente, string sCaminho_Local)
        {
            string sEndereco = ConfigurationManager.AppSettings[cntChave + sServico + "." + Ambiente.ToString()];
            return string.IsNullOrWhiteSpace(sEndereco) ? cntLocal + Ambiente.ToString().ToLowerInvariant() + "/" + sCaminho_Local : sEndereco.Trim();
        }
    }
}
