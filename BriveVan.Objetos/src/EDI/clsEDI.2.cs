/*
 * Loads an EDI definition and its field dictionary from the database through one stored procedure
 * call. Carregar checks that ID is set, runs the procedure with that ID and, when the first result
 * table has a row, hands the DataSet to Carregar_Campos. Carregar_Campos fills the header fields
 * and then calls Carregar_Itens to rebuild Dicionario from the second result table.
 * Pegar_Nome_Campo_Chave reads only the in-memory Dicionario, so it returns a field name only
 * after a Carregar that found the definition.
 */
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.EDI
{
    public class clsEDI : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public string Tabela { get; set; } = string.Empty;            
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Only Carregar_Itens replaces this list, so outside code can change its items but cannot
        /// swap the list itself. It stays empty until a load finds a header row.
        /// </summary>
        public List<clsEDI_Dicionario> Dicionario { get; private set; } = new List<clsEDI_Dicionario>();
        #endregion Propriedades

        #region Construtores
        public clsEDI(clsSessao objSessao) : base(objSessao) { }
        public clsEDI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEDI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region Metodos
        /// <summary>
        /// Returns true when the procedure found the header row for ID and false otherwise. On
        /// false, the properties and Dicionario keep their previous values and myCarregado is not
        /// set. A blank ID throws before any database call, and a failure during the call is
        /// rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            var objSP = new Stored_Procedure("sp_clsEDI_Carregar_ID");

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));
            }
            else
            {
                objSP.Adicionar_Parametro("@edidt_id", SqlDbType.Int, this.ID);
            }

            bool bRetorno;
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch(System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // The row count of the first table decides both whether fields are copied and the
            // return value, so the two always agree.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) Carregar_Campos(objSP.Retorno_DataSet);
            bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }
        /// <summary>
        /// Reads only the first row of table 0, so any extra rows are ignored. The columns
        /// edidt_id, edidt_table and edidt_name must be present or the row indexer throws.
        /// </summary>
        private void Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["edidt_id"].ToString();
            this.Tabela = dsQry.Tables[0].Rows[0]["edidt_table"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["edidt_name"].ToString();

            Carregar_Itens(dsQry);
        }
        /// <summary>
        /// Builds a fresh list from every row of table 1 in the order the procedure returns them,
        /// so a reload discards earlier entries rather than appending to them. Numeric and flag
        /// columns go through Convert.ToInt32 and Convert.ToBoolean, so a row whose value there
        /// cannot be converted stops the load with an exception.
        /// </summary>
        private void Carregar_Itens(DataSet dsQry)
        {
            this.Dicionario = new List<clsEDI_Dicionario>();
            foreach (DataRow dr in dsQry.Tables[1].Rows)
            {
                clsEDI_Dicionario item = new clsEDI_Dicionario()
                {
                    ID = dr["eddic_id"].ToString(),
                    Ordem = System.Convert.ToInt32(dr["eddic_field_order"]),
                    Campo = dr["eddic_field"].ToString(),
                    Tipo = dr["eddic_data_type"].ToString(),
                    Tamanho = System.Convert.ToInt32(dr["eddic_character_max_len"]),
                    Precisao_Numerica = System.Convert.ToInt32(dr["eddic_numeric_precision"]),
                    Escala_Numerica = System.Convert.ToInt32(dr["eddic_numeric_scale"]),
                    Nome_Amigavel = dr["eddic_friendly_name"].ToString(),
                    Valor_Padrao_Insercao = dr["eddic_default_value_insert"].ToString(),
                    Valor_Padrao_Atualizacao = dr["eddic_default_value_update"].ToString(),
                    Serializavel = System.Convert.ToBoolean(dr["eddic_in_out"]),
                    Chave_Primaria = System.Convert.ToBoolean(dr["eddic_primary_fkey"]),
                    Chave_Estrangeira = System.Convert.ToBoolean(dr["eddic_foreign_fkey"]),
                    Comentarios = dr["eddic_comments"].ToString(),
                };
                this.Dicionario.Add(item);
            }
        }
        /// <summary>
        /// Scans Dicionario in list order and returns Campo of the first entry marked as primary
        /// key. With several such entries only the first is returned, and with none, or an empty
        /// list, the result is an empty string.
        /// </summary>
        public string Pegar_Nome_Campo_Chave()
        {
            string retorno = string.Empty;
            foreach (clsEDI_Dicionario item in this.Dicionario)
            {
                if (item.Chave_Primaria)
                {
                    retorno = item.Campo;
                    break;
                }
            }
            return retorno;
        }
        #endregion Metodos
    }
    /// <summary>
    /// One column description from the EDI dictionary; Carregar_Itens fills every property from the
    /// matching eddic_ column.
    /// </summary>
    public class clsEDI_Dicionario
    {
        public string ID { get; set; } = string.Empty;
        public int Ordem { get; set; } = 0;
        public string Campo { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public int Tamanho { get; set; } = 0;
        public int Precisao_Numerica { get; set; } = 0;
        public int Escala_Numerica { get; set; } = 0;
        public string Nome_Amigavel { get; set; } = string.Empty;
        public string Valor_Padrao_Insercao { get; set; } = string.Empty;
        public string Valor_Padrao_Atualizacao { get; set; } = string.Empty;
        public bool Serializavel { get; set; } = false;
        public bool Chave_Primaria { get; set; } = false;
        public bool Chave_Estrangeira { get; set; } = false;
        public string Comentarios { get; set; } = string.Empty;
    }
}
