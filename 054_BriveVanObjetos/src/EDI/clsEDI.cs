/*
 * Loads one EDI definition and its field dictionary from the database by ID. Carregar runs
 * sp_clsEDI_Carregar_ID and, when the first result table has a row, _Carregar_Campos copies the
 * header columns and passes the same DataSet to _Carregar_Itens, which rebuilds Dicionario from
 * the second table. Pegar_Nome_Campo_Chave only reads that list, so it gives a useful answer only
 * after a Carregar that found a row.
 */
#region Referências
using System;
using System.Collections.Generic;
using System.Data;
using EVRANO;
using EVRANO.Funcoes.Seriais;
using CALTARIX.Exceptions;
#endregion

namespace BriveVan.Objetos.EDI
{
    public class clsEDI : ClasseBase
    {
        #region Construtores
        public clsEDI(clsSessao objSessao) : base(objSessao) { }
        public clsEDI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEDI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public string Tabela { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Starts empty and is replaced as a whole by _Carregar_Itens, so a reference taken before
        /// a load keeps pointing at the old list.
        /// </summary>
        public List<clsEDI_Dicionario> Dicionario { get; private set; } = new List<clsEDI_Dicionario>();
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Returns true when the procedure finds a header row; on false the properties keep their
        /// earlier values. A blank ID is rejected before any database call, and database errors are
        /// rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_clsEDI_Carregar_ID");
            mySP.Adicionar_Parametro("@edidt_id", SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The dictionary is read only when table 0 has a row, and it is expected as table 1 of
            // the same DataSet.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(mySP.Retorno_DataSet); }
            bool myRetorno = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return myRetorno;
        }

        /// <summary>
        /// Walks Dicionario in list order and returns the Campo of the first entry with
        /// Chave_Primaria set; with no such entry, or before any load, the result is an empty
        /// string.
        /// </summary>
        public string Pegar_Nome_Campo_Chave()
        {
            string myRetorno = string.Empty;

            foreach (clsEDI_Dicionario campo in this.Dicionario)
            {
                if (campo.Chave_Primaria)
                {
                    myRetorno = campo.Campo;
                    break;
                }
            }

            return myRetorno;
        }
        #endregion

        #region Methodos 'INTERNOS'
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            // Only the first row of table 0 is used.
            this.ID = dsQry.Tables[0].Rows[0]["edidt_id"].ToString();
            this.Tabela = dsQry.Tables[0].Rows[0]["edidt_table"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["edidt_name"].ToString();
            _Carregar_Itens(dsQry);
        }

        private void _Carregar_Itens(DataSet dsQry)
        {
            // A fresh list on each load, so loading twice does not duplicate entries; rows keep
            // the procedure's order and are not sorted by Ordem.
            this.Dicionario = new List<clsEDI_Dicionario>();

            clsEDI_Dicionario Item;
            foreach (DataRow myRow in dsQry.Tables[1].Rows)
            {
                Item = new clsEDI_Dicionario();

                Item.ID = myRow["eddic_id"].ToString();
                // Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so these columns must be
                // filled in every dictionary row.
                Item.Ordem = Convert.ToInt32(myRow["eddic_field_order"]);
                Item.Campo = myRow["eddic_field"].ToString();
                Item.Tipo = myRow["eddic_data_type"].ToString();
                Item.Tamanho = Convert.ToInt32(myRow["eddic_character_max_len"]);
                Item.Precisao_Numerica = Convert.ToInt32(myRow["eddic_numeric_precision"]);
                Item.Escala_Numerica = Convert.ToInt32(myRow["eddic_numeric_scale"]);
                Item.Nome_Amigavel = myRow["eddic_friendly_name"].ToString();
                Item.Valor_Padrao_Insercao = myRow["eddic_default_value_insert"].ToString();
                Item.Valor_Padrao_Atualizacao = myRow["eddic_default_value_update"].ToString();
                Item.Serializavel = Convert.ToBoolean(myRow["eddic_in_out"]);
                Item.Chave_Primaria = Convert.ToBoolean(myRow["eddic_primary_fkey"]);
                Item.Chave_Estrangeira = Convert.ToBoolean(myRow["eddic_foreign_fkey"]);
                Item.Comentarios = myRow["eddic_comments"].ToString();

                this.Dicionario.Add(Item);
            }
        }
        #endregion
    } 
}
