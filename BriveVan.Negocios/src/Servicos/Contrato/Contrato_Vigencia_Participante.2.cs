/*
 * Holds two grid row types built straight from DataRow values, with no connection or session. One
 * is a participant already in a vigência, which carries its own ID and inclusion date. The other
 * is a candidate customer with a checkable Marcado flag. Each Carregar copies columns one to one.
 * It trims only the customer code, name and document.
 */
using System;
using System.Data;

using CALTARIX;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Participante da vigência do contrato.
    /// </summary>
    public class Contrato_Vigencia_Participante
    {
        //-----------------------------------------------------------------------------------------
        // Grid Columns
        //-----------------------------------------------------------------------------------------
        public int      GridCol_ID { get; private set; }
        /// <summary>
        /// Read from cvpar_cust_fkey. This is the only value _Copiar_Conteudo copies when it
        /// recreates participants in a renewed vigência.
        /// </summary>
        public string   GridCol_Cliente_ID { get; private set; }
        public string   GridCol_Cliente_Codigo { get; private set; }
        public string   GridCol_Cliente_Nome { get; private set; }
        public string   GridCol_Documento { get; private set; }
        public string   GridCol_Cidade_UF { get; private set; }
        public string   GridCol_Situacao { get; private set; }
        public string   GridCol_Outros_Contratos { get; private set; }
        public DateTime GridCol_Data_Inclusao { get; private set; }

        //-----------------------------------------------------------------------------------------
        public void Carregar(DataRow dr)
        {
            this.GridCol_ID = Convert.ToInt32(dr["cvpar_id"]);
            this.GridCol_Cliente_ID = dr["cvpar_cust_fkey"].ToString();
            // Only these three customer columns are trimmed. Cidade_UF, Situacao and
            // Outros_Contratos keep any padding they arrive with.
            this.GridCol_Cliente_Codigo = dr["cust_code"].ToString().Trim();
            this.GridCol_Cliente_Nome = dr["cust_desc"].ToString().Trim();
            this.GridCol_Documento = dr["cust_docu_01"].ToString().Trim();
            this.GridCol_Cidade_UF = dr["Cidade_UF"].ToString();
            this.GridCol_Situacao = dr["Situacao"].ToString();
            this.GridCol_Outros_Contratos = dr["Outros_Contratos"].ToString();
            // Convert.ToDateTime throws on DBNull, so every participant row needs a creation date.
            this.GridCol_Data_Inclusao = Convert.ToDateTime(dr["cvpar_criacao_data"]);
        }
    }

    /// <summary>
    /// The candidate counterpart has no row ID or inclusion date. It is keyed by cust_pkey instead
    /// of a participant foreign key.
    /// </summary>
    public class Contrato_Vigencia_Participante_Candidato
    {
        /// <summary>
        /// The only property with a public setter, so a grid can toggle the mark after Carregar.
        /// </summary>
        public bool     GridCol_Marcado { get; set; }
        public string   GridCol_Cliente_ID { get; private set; }
        public string   GridCol_Cliente_Codigo { get; private set; }
        public string   GridCol_Cliente_Nome { get; private set; }
        public string   GridCol_Documento { get; private set; }
        public string   GridCol_Cidade_UF { get; private set; }
        public string   GridCol_Situacao { get; private set; }
        public string   GridCol_Outros_Contratos { get; private set; }

        //-----------------------------------------------------------------------------------------
        public void Carregar(DataRow dr)
        {
            // Convert.ToBoolean throws on DBNull, so the load has to supply Marcado for every row.
            this.GridCol_Marcado = Convert.ToBoolean(dr["Marcado"]);
            this.GridCol_Cliente_ID = dr["cust_pkey"].ToString();
            this.GridCol_Cliente_Codigo = dr["cust_code"].ToString().Trim();
            this.GridCol_Cliente_Nome = dr["cust_desc"].ToString().Trim();
            this.GridCol_Documento = dr["cust_docu_01"].ToString().Trim();
            this.GridCol_Cidade_UF = dr["Cidade_UF"].ToString();
            this.GridCol_Situacao = dr["Situacao"].ToString();
            this.GridCol_Outros_Contratos = dr["Outros_Contratos"].ToString();
        }
    }
}
