using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Registry of the available remittance generators, one instance of each, shared by all
    /// callers.
    /// </summary>
    public static class Geradores_Remessa
    {
        private static readonly List<IGerador_Remessa> myGeradores = new List<IGerador_Remessa>()
        {
            new Gerador_Sofisa_240(),
            new Gerador_Sicoob_240(),
            new Gerador_Sicredi_240(),
            new Gerador_Caixa_240(),
            new Gerador_Daycoval_400(),
            new Gerador_Sofisa_444(),
            new Gerador_Itau_400(),
            new Gerador_Bradesco_400(),
            new Gerador_BB_400(),
            new Gerador_Santander_400()
        };

        /// <summary>
        /// Pega o gerador apropriado para o banco/tipo informado, ou null caso não exista/seja implementado ainda.
        /// </summary>
        /// <param name="sBanco_Codigo">Código do banco a pegar.</param>
        /// <param name="sTipo_CNAB">Tipo do CNAB a pegar.</param>
        public static IGerador_Remessa Pegar(string sBanco_Codigo, string sTipo_CNAB)
        {
            // Bank code and layout are trimmed and null is treated as empty; the first generator
            // matching both exactly is returned, or null when none does.
            return myGeradores.FirstOrDefault(x => x.Banco_Codigo == (sBanco_Codigo ?? string.Empty).Trim() && x.Tipo_CNAB == (sTipo_CNAB ?? string.Empty).Trim());
        }
        
        /// <summary>
        /// Retorna a lista de Geradores portados para a nova metodologia.
        /// </summary>
        public static List<string> Portados()
        {
            // Lists every registered generator as bank code and layout joined by a slash, for
            // example 001 followed by its layout.
            return myGeradores.Select(x => x.Banco_Codigo + "/" + x.Tipo_CNAB).ToList();
        }
    }
}
