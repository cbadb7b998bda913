/*
 * Builds the input for one remittance file run and picks the generator for a given bank and CNAB
 * layout. Contexto_Remessa carries the session, the connection, the account, the file sequence
 * number, the generation date, the titles and a parameter map. Its setters are internal, so only
 * this assembly fills it. Geradores_Remessa keeps one shared instance of each generator and finds
 * them by bank code and layout type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CALTARIX.Bancario;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    public class Contexto_Remessa
    {
        public clsSessao Sessao { get; internal set; } = null!;
        public CALTARIX.ConexaoSqlClient Conexao { get; internal set; } = null!;
        public clsConta_Bancaria Conta { get; internal set; } = null!;
        public long Sequencial_Arquivo { get; internal set; }
        public bool Conferencia { get; internal set; }
        public string Banco_Codigo { get; internal set; } = string.Empty;
        public string Tipo_CNAB { get; internal set; } = string.Empty;
        /// <summary>
        /// Lookups ignore case, so a parameter stored as "BDC_400_X" is found when asked for as
        /// "bdc_400_x".
        /// </summary>
        public Dictionary<string, string> Parametros { get; internal set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<Titulo_Remessa> Titulos { get; internal set; } = new List<Titulo_Remessa>();
        public DateTime Data_Geracao { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// Returns an empty string for an absent name, so callers that compare against "S" or a
        /// number treat a missing parameter like an empty one.
        /// </summary>
        public string Parametro(string sNome)
        {
            string sValor;

            if (!this.Parametros.TryGetValue(sNome, out sValor))
            {
                return string.Empty;
            }

            return sValor;
        }
    }
    
    public static class Geradores_Remessa
    {
        /// <summary>
        /// Built once per process. Every caller of Pegar gets these same instances, so generators
        /// must not keep per-run state in fields.
        /// </summary>
        private static readonly List<IGerador_Remessa> myGeradores =
            new List<IGerador_Remessa> { (IGerador_Remessa)new Gerador_Sofisa_240(), (IGerador_Remessa)new Gerador_Sicoob_240(), (IGerador_Remessa)new Gerador_Sicredi_240(), (IGerador_Remessa)new Gerador_Caixa_240(), (IGerador_Remessa)new Gerador_Daycoval_400(), (IGerador_Remessa)new Gerador_Sofisa_444(), (IGerador_Remessa)new Gerador_Itau_400(), (IGerador_Remessa)new Gerador_Bradesco_400(), (IGerador_Remessa)new Gerador_BB_400(), (IGerador_Remessa)new Gerador_Santander_400(), (IGerador_Remessa)new Gerador_Inter_400() };

        /// <summary>
        /// Null arguments become empty and both are trimmed, then compared ordinally and
        /// case-sensitively. With no match the result is null, and on a duplicate key the earlier
        /// entry in the list wins.
        /// </summary>
        public static IGerador_Remessa Pegar(string sBanco_Codigo, string sTipo_CNAB)
        {
            return myGeradores.FirstOrDefault(
                x => x.Banco_Codigo == (sBanco_Codigo ?? string.Empty).Trim() && x.Tipo_CNAB == (sTipo_CNAB ?? string.Empty).Trim()
            );
        }

        /// <summary>
        /// Joins code and layout with a slash in list order. A code "237" with layout "400" gives
        /// "237/400".
        /// </summary>
        public static List<string> Portados()
        {
            return myGeradores.Select(x => x.Banco_Codigo + "/" + x.Tipo_CNAB).ToList();
        }
    }
}
