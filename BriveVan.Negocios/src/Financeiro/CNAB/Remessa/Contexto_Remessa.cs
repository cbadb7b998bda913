/*
 * Holds everything one remittance file is built from: session, connection, bank account, bank code
 * and CNAB type, named parameters, titles, generation date and file sequence. Setters are
 * internal, so only this assembly fills it.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    public class Contexto_Remessa
    {
        public clsSessao Sessao { get; internal set; } = null;
        public ConexaoSqlClient Conexao { get; internal set; } = null;
        public clsConta_Bancaria Conta { get; internal set; } = null;
        public string Banco_Codigo { get; internal set; } = string.Empty;
        public string Tipo_CNAB { get; internal set; } = string.Empty;
        /// <summary>
        /// Names match ignoring case, so "bb_400_JurosMora" and "BB_400_JUROSMORA" find the same
        /// entry.
        /// </summary>
        public Dictionary<string, string> Parametros { get; internal set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<Titulo_Remessa> Titulos { get; internal set; } = new List<Titulo_Remessa>();
        public DateTime Data_Geracao { get; internal set; } = DateTime.MinValue;
        public long Sequencial_Arquivo { get; internal set; } = 0;
        public bool Conferencia { get; internal set; } = false;

        public string Parametro(string sNome)
        {
            string retorno;
            // A missing name yields string.Empty rather than throwing.
            return Parametros.TryGetValue(sNome, out retorno) ? retorno : string.Empty;
        }
    }
}
