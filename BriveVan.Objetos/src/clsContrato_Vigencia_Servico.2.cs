/*
 * Maps one Contrato_Vigencia_Servico row, which links a contract period key to a product key and
 * carries an order, a recurring value and notes, to an object that loads, inserts and deletes it
 * through stored procedures on the inherited connection. The related period and product are held
 * as bare keys and are turned into loaded objects only when their properties are first read,
 * either reusing an open connection or opening a short-lived one. Unset numeric fields carry their
 * type's MinValue as the "not filled" marker, and Inserir, Excluir and Carregar check that marker
 * before calling the database. Carregar fills the fields from the first returned row and drops the
 * cached related objects so they reload against the new keys.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;


namespace BriveVan.Objetos
{
    /// <summary>
    /// The metadata names the table and its key column ctrsv_id, and the properties marked
    /// CALTARIX_CampometaDado below are tied to their columns the same way.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Servico", "ctrsv_id", false)]
    public class clsContrato_Vigencia_Servico : ClasseBaseV2<clsContrato_Vigencia_Servico>
    {
        #region Variaveis

        /// <summary>
        /// Key of the related contract period, where int.MinValue means none is set; Inserir
        /// refuses to run in that state.
        /// </summary>
        private int myCtrsv_ctrvg_id = int.MinValue;
        /// <summary>
        /// Cache for the Vigencia getter; it stays null until first read, and _Carregar_Campos
        /// resets it whenever the key is reloaded.
        /// </summary>
        private clsContrato_Vigencia myVigencia = null;
        /// <summary>
        /// Product key sent to the database; an empty or whitespace value means no product, which
        /// makes the Servico getter return null.
        /// </summary>
        private string myCtrsv_prod_fkey = string.Empty;
        private clsProduto myServico = null;

        #endregion

        #region Propriedades

        /// <summary>
        /// int.MinValue marks an object that was neither inserted nor loaded; Inserir and
        /// _Carregar_Campos set it from the database.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public int Vigencia_ID { get => myCtrsv_ctrvg_id; }

        public clsContrato_Vigencia Vigencia
        {
            // With an open connection the related object shares it; otherwise it gets its own from
            // the connection string and closes it right after Carregar, so no extra connection is
            // left open.
            get
            {
                if (myVigencia == null && myCtrsv_ctrvg_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
                        myVigencia.ID = myCtrsv_ctrvg_id;
                        myVigencia.Carregar();
                    }
                    else
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
                        myVigencia.ID = myCtrsv_ctrvg_id;
                        myVigencia.Carregar();
                        myVigencia.Conexao.Fechar();
                    }
                }
                return myVigencia;
            }
            set
            {
                // Keeps key and cache in step: assigning an object copies its ID at that moment,
                // so a later change to that object's ID isn't seen here, and assigning null resets
                // the key to int.MinValue.
                myVigencia = value;
                if (value != null)
                    myCtrsv_ctrvg_id = myVigencia.ID;
                else
                    myCtrsv_ctrvg_id = int.MinValue;
            }
        }

        public string Servico_ID { get => myCtrsv_prod_fkey; }

        public clsProduto Servico
        {
            // Same lazy pattern as Vigencia, keyed by the product Pkey, where a whitespace-only
            // key counts as absent.
            get
            {
                if (myServico == null && !myCtrsv_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myServico = new clsProduto(mySessao, myConexao);
                        myServico.Pkey = myCtrsv_prod_fkey;
                        myServico.Carregar();
                    }
                    else
                    {
                        myServico = new clsProduto(mySessao, myConexao.String_Conexao);
                        myServico.Pkey = myCtrsv_prod_fkey;
                        myServico.Carregar();
                        myServico.Conexao.Fechar();
                    }
                }
                return myServico;
            }
            set
            {
                // Copies Pkey when an object is set; null clears the key to empty so the getter
                // won't try to load.
                myServico = value;
                if (value != null)
                    myCtrsv_prod_fkey = myServico.Pkey;
                else
                    myCtrsv_prod_fkey = string.Empty;
            }
        }

        [CALTARIX_CampometaDado("ctrsv_ordem")]
        public int Ordem { get; set; } = int.MinValue;

        [CALTARIX_CampometaDado("ctrsv_valor_recorrente")]
        public decimal Valor_Recorrente { get; set; } = decimal.MinValue;

        [CALTARIX_CampometaDado("ctrsv_observacoes")]
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// The three constructors differ only in what reaches the base class: the session alone, a
        /// connection string, or an existing ConexaoSqlClient to share.
        /// </summary>
        public clsContrato_Vigencia_Servico(clsSessao objSessao) : base(objSessao) { }

        public clsContrato_Vigencia_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsContrato_Vigencia_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Procedimentos

        private void Salvar()
        {
        }

        public void Inserir()
        {
            if (myCtrsv_ctrvg_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Contrato"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Inserir");
            clsComm.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            clsComm.Adicionar_Parametro("@ctrsv_ctrvg_id", SqlDbType.VarChar, myCtrsv_ctrvg_id, false);
            clsComm.Adicionar_Parametro("@ctrsv_prod_fkey", SqlDbType.Char, myCtrsv_prod_fkey, false);
            clsComm.Adicionar_Parametro("@ctrsv_valor_recorrente", SqlDbType.Decimal, Valor_Recorrente, false);
            clsComm.Adicionar_Parametro("@ctrsv_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsComm);
                ID = Convert.ToInt32(clsComm.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Deletes by ID only; the in-memory fields, ID included, keep their values after the call.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Excluir");
            clsComm.Adicionar_Parametro("@ctrsv_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsComm);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Returns true when a row came back and the fields were filled; with no row it returns
        /// false and leaves every field and the loaded flag untouched.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Carregar_ID");
            clsComm.Adicionar_Parametro("@ctrsv_id", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(clsComm, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (clsComm.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsComm.Retorno_DataSet);
            }

            bool retorno = clsComm.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the row count has been read, since the values were
            // already copied into fields.
            clsComm.Retorno_DataSet.Dispose();
            clsComm = null;

            return retorno;
        }

        /// <summary>
        /// Reads only the first row, so callers must first check that one exists. Convert.ToInt32
        /// and Convert.ToDecimal throw on DBNull, so these columns are expected to hold values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // The key is read from the ctrsv_id column.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_id"]);
            myCtrsv_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_ctrvg_id"]);
            // Dropping the cached objects makes the next Vigencia or Servico read load them for
            // the keys just set.
            myVigencia = null;
            Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_ordem"]);
            myCtrsv_prod_fkey = dsQry.Tables[0].Rows[0]["ctrsv_prod_fkey"].ToString();
            myServico = null;
            Valor_Recorrente = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrsv_valor_recorrente"]);
            Observacoes = dsQry.Tables[0].Rows[0]["ctrsv_observacoes"].ToString();
        }

        #endregion
    }
}
