/*
 * Defines two plain row models for the participants of a vigência. They are filled from DataRows
 * and have no persistent object, connection or change notification. Contrato_Vigencia_Participante
 * describes a client already included, with the link ID and inclusion date.
 * Contrato_Vigencia_Participante_Candidato describes a client offered for selection, with a
 * Marcado flag the user toggles. Both trim the client code, name and document, but keep the city,
 * situation and other-contracts texts exactly as returned.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Row for a client already linked to the vigência; _Copiar_Conteudo copies only its client ID
    /// into the new vigência.
    /// </summary>
    public class Contrato_Vigencia_Participante
    {
        #region Grid Columns
        /// <summary>
        /// ID of the participant link row, not of the client.
        /// </summary>
        public int GridCol_ID { get; private set; }
        /// <summary>
        /// Client key taken from the link's foreign-key column, kept as text.
        /// </summary>
        public string GridCol_Cliente_ID { get; private set; }
        public string GridCol_Cliente_Codigo { get; private set; }
        public string GridCol_Cliente_Nome { get; private set; }
        public string GridCol_Documento { get; private set; }
        public string GridCol_Cidade_UF { get; private set; }
        public string GridCol_Situacao { get; private set; }
        /// <summary>
        /// Um cliente pode participar de outro(s) contrato(s) — relatório/aviso.
        ///</summary>
        public string GridCol_Outros_Contratos { get; private set; }
        /// <summary>
        /// Convert.ToDateTime throws on DBNull, so the inclusion date column must be filled.
        /// </summary>
        public DateTime GridCol_Data_Inclusao { get; private set; }
        #endregion
        public void Carregar(DataRow dr)
        {
            // The link ID and the client key come from different columns; the candidate row below
            // has no link ID at all.
            this.GridCol_ID = Convert.ToInt32(dr["cvpar_id"]);
            this.GridCol_Cliente_ID = dr["cvpar_cust_fkey"].ToString();
            this.GridCol_Cliente_Codigo = dr["cust_code"].ToString().Trim();
            this.GridCol_Cliente_Nome = dr["cust_desc"].ToString().Trim();
            this.GridCol_Documento = dr["cust_docu_01"].ToString().Trim();
            this.GridCol_Cidade_UF = dr["Cidade_UF"].ToString();
            this.GridCol_Situacao = dr["Situacao"].ToString();
            this.GridCol_Outros_Contratos = dr["Outros_Contratos"].ToString();
            this.GridCol_Data_Inclusao = Convert.ToDateTime(dr["cvpar_criacao_data"]);
        }
    }

    /// <summary>
    /// Linha da lista de seleção — um cliente que o usuário marca para incluir.
    ///</summary>
    public class Contrato_Vigencia_Participante_Candidato
    {
        #region Grid Columns
        /// <summary>
        /// Only this column has a public setter, so the grid can toggle it. Its starting value
        /// comes from the row's Marcado column.
        /// </summary>
        public bool GridCol_Marcado { get; set; }
        public string GridCol_Cliente_ID { get; private set; }
        public string GridCol_Cliente_Codigo { get; private set; }
        public string GridCol_Cliente_Nome { get; private set; }
        public string GridCol_Documento { get; private set; }
        public string GridCol_Cidade_UF { get; private set; }
        public string GridCol_Situacao { get; private set; }
        public string GridCol_Outros_Contratos { get; private set; }
        #endregion
        public void Carregar(DataRow dr)
        {
            this.GridCol_Marcado = Convert.ToBoolean(dr["Marcado"]);
            // Unlike the participant row, the client key here is read from the client's own
            // primary key column.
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
