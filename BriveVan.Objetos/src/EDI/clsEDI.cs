/*
 * Loads one EDI definition and its field dictionary from the database by ID. Carregar calls a
 * stored procedure that returns two result tables. The first holds the definition header and the
 * second holds its column descriptions. _Carregar_Campos and _Carregar_Itens copy these into the
 * properties and into a list of clsEDI_Dicionario. Pegar_Nome_Campo_Chave reads that list, so it
 * gives a useful answer only after a successful Carregar.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos.EDI
{
    public class clsEDI : ClasseBase
    {
        #region Propriedades

        public string ID { get; set; } = string.Empty;
        public string Tabela { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public List<clsEDI_Dicionario> Dicionario { get; private set; } = new List<clsEDI_Dicionario>();

        #endregion

        public clsEDI(clsSessao objSessao) : base(objSessao) { }
        public clsEDI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEDI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns true when the definition row exists and false otherwise. On false, the
        /// properties and Dicionario keep their previous values. An empty ID throws before any
        /// database call, and database errors are rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEDI_Carregar_ID");
            objSP.Adicionar_Parametro("@edidt_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table decides whether the load counts; the second table is read only
            // when a header row exists.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the row count has been captured in bRetorno.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded before the fields are copied; only the first header row
            // is used.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["edidt_id"].ToString();
            Tabela = dsQry.Tables[0].Rows[0]["edidt_table"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["edidt_name"].ToString();

            _Carregar_Itens(dsQry);
        }
        private void _Carregar_Itens(DataSet dsQry)
        {
            // A fresh list is built on every load, so calling Carregar twice does not duplicate
            // entries.
            Dicionario = new List<clsEDI_Dicionario>();
            foreach (DataRow row in dsQry.Tables[1].Rows)
            {
                clsEDI_Dicionario objDicionario = new clsEDI_Dicionario();

                objDicionario.ID = row["eddic_id"].ToString();
                // Text columns go through ToString, which turns a database null into an empty
                // string. The numeric and flag columns go through Convert, which throws on a null
                // value, so those columns must be filled in every dictionary row.
                objDicionario.Ordem = System.Convert.ToInt32(row["eddic_field_order"]);
                objDicionario.Campo = row["eddic_field"].ToString();
                objDicionario.Tipo = row["eddic_data_type"].ToString();
                objDicionario.Tamanho = System.Convert.ToInt32(row["eddic_character_max_len"]);
                objDicionario.Precisao_Numerica = System.Convert.ToInt32(row["eddic_numeric_precision"]);
                objDicionario.Escala_Numerica = System.Convert.ToInt32(row["eddic_numeric_scale"]);
                objDicionario.Nome_Amigavel = row["eddic_friendly_name"].ToString();
                objDicionario.Valor_Padrao_Insercao = row["eddic_default_value_insert"].ToString();
                objDicionario.Valor_Padrao_Atualizacao = row["eddic_default_value_update"].ToString();
                objDicionario.Serializavel = System.Convert.ToBoolean(row["eddic_in_out"]);
                objDicionario.Chave_Primaria = System.Convert.ToBoolean(row["eddic_primary_fkey"]);
                objDicionario.Chave_Estrangeira = System.Convert.ToBoolean(row["eddic_foreign_fkey"]);
                objDicionario.Comentarios = row["eddic_comments"].ToString();

                Dicionario.Add(objDicionario);
            }
        }

        /// <summary>
        /// Returns the Campo of the first entry marked as primary key. The search follows the order
        /// the rows came from the second result table, not Ordem. Returns an empty string when no
        /// entry is marked or the list is empty.
        /// </summary>
        public string Pegar_Nome_Campo_Chave()
        {
            string sNome = string.Empty;
            foreach (clsEDI_Dicionario objDic in Dicionario)
            {
                if (objDic.Chave_Primaria == true)
                {
                    sNome = objDic.Campo;
                    break;
                }
            }

            return sNome;
        }
    }

    /// <summary>
    /// Holds one column description per row of the second result table and is filled only by
    /// _Carregar_Itens.
    /// </summary>
    public class clsEDI_Dicionario
    {
        #region Propriedades

        public string ID { get; set; } = string.Empty;
        public int Ordem { get; set; }
        public string Campo { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public int Tamanho { get; set; }
        public int Precisao_Numerica { get; set; }
        public int Escala_Numerica { get; set; }
        public string Nome_Amigavel { get; set; } = string.Empty;
        public string Valor_Padrao_Insercao { get; set; } = string.Empty;
        public string Valor_Padrao_Atualizacao { get; set; } = string.Empty;
        public bool Serializavel { get; set; }
        public bool Chave_Primaria { get; set; }
        public bool Chave_Estrangeira { get; set; }
        public string Comentarios { get; set; } = string.Empty;
        #endregion
    }
}
