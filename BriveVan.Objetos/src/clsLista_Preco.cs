/*
 * Maintains a price list header, a fixed block of extension slots and the products that belong to
 * the list. Salvar writes the header and then the extension slots inside one transaction on the
 * shared connection, and rolls both back if either fails. Carregar reads the header and the
 * extension slots from a single row. ID holds int.MinValue until the list is saved, and the
 * product methods refuse to run until then. Filial is resolved lazily from the stored branch key.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsLista_Preco : ClasseBase
    {
        /// <summary>
        /// Slots are numbered 1 to 10, and column names use two digits, so slot 3 maps to
        /// lpext_varchar_03, lpext_datetime_03, lpext_numeric_03 and lpext_bit_03.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;

        #region Campos

        /// <summary>
        /// int.MinValue marks a list that is not saved yet; Salvar then inserts, and Carregar and
        /// the product methods throw.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Codigo { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public DateTime Vigencia_Inicio { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Set only from a loaded row, where a NULL end date becomes DateTime.MinValue.
        /// </summary>
        public DateTime Vigencia_Fim { get; private set; } = DateTime.MinValue;

        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Raw branch key behind Filial and Filial_ID; empty means no branch, and Salvar sends it
        /// as NULL.
        /// </summary>
        private string myProlp_filial = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// True whenever no end date is held, which includes a list that was never loaded.
        /// </summary>
        public bool Eh_Vigente
        {
            get
            {
                return Vigencia_Fim == DateTime.MinValue;
            }
        }

        public string Filial_ID
        {
            get { return myProlp_filial; }
        }

        private clsFilial myFilial;

        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myProlp_filial != string.Empty)
                {
                    //Testa se pré-ligação está aberto, o objeto mestre é responsavel pela conexão dos seus internos.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myProlp_filial;
                        myFilial.Carregar();
                    }
                    else //Não está aberto, seta o uso da cadeia de conexão existente.
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myProlp_filial;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }

            // Keeps the raw key in step with the object, and null clears the key so Salvar sends
            // NULL for @prolp_filial.
            set
            {
                myFilial = value;
                if (value != null)
                {
                    myProlp_filial = myFilial.ID;
                }
                else
                {
                    myProlp_filial = string.Empty;
                }
            }
        }

        /// <summary>
        /// Starts empty, and _Carregar_Campos replaces it with a fresh instance on every load.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        #endregion

        #region Constructors

        public clsLista_Preco(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsLista_Preco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsLista_Preco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos

        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;
            bool bNovo = (ID == int.MinValue);

            if (ID == int.MinValue)
            {
                objStored_Procedure = new Stored_Procedure("sp_clsLista_Preco_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored_Procedure.Adicionar_Parametro("@prolp_criacao_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsLista_Preco_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);
            }

            objStored_Procedure.Adicionar_Parametro("@prolp_codigo", SqlDbType.VarChar, Codigo);
            objStored_Procedure.Adicionar_Parametro("@prolp_nome", SqlDbType.VarChar, Nome);
            objStored_Procedure.Adicionar_Parametro("@prolp_data_vigencia_inicio", SqlDbType.DateTime, Vigencia_Inicio);

            if (!myProlp_filial.IsNullOrWhiteSpace())
            {
                objStored_Procedure.Adicionar_Parametro("@prolp_filial", SqlDbType.VarChar, myProlp_filial);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@prolp_filial", SqlDbType.VarChar, DBNull.Value);
            }

            objStored_Procedure.Adicionar_Parametro("@prolp_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                // Both procedure calls run inside this transaction, so a failure in the extension
                // call also undoes the header insert or update.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                if (ID == int.MinValue)
                {
                    ID = Convert.ToInt32(objStored_Procedure.Retorno_Valor);
                }

                // The variable is reused for the extension call, which gets one set of four
                // parameters per slot.
                objStored_Procedure = new Stored_Procedure("sp_clsLista_Preco_Salvar_Inserir_Extensao");
                objStored_Procedure.Adicionar_Parametro("@lpext_prolp_id", SqlDbType.Int, ID);

                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    objStored_Procedure.Adicionar_Parametro(string.Format("lpext_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));

                    // DateTime.MinValue is sent as NULL. Because loading maps NULL back to
                    // MinValue, an empty date slot stays NULL across a load and save.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                    {
                        objStored_Procedure.Adicionar_Parametro(string.Format("lpext_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    }
                    else
                    {
                        objStored_Procedure.Adicionar_Parametro(string.Format("lpext_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);
                    }

                    // Loading turns a NULL numeric into 0, and 0 is sent back as a value, so after
                    // one load and save a NULL numeric slot is stored as 0.
                    objStored_Procedure.Adicionar_Parametro(string.Format("lpext_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    objStored_Procedure.Adicionar_Parametro(string.Format("lpext_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                myConexao.Transacao_Commit(false);
            }
            catch (Exception err)
            {
                myConexao.Transacao_Rollback();

                // The insert was rolled back, so the key it returned no longer exists.
                if (bNovo)
                {
                    ID = int.MinValue;
                }

                throw Erros.Traduzir_Erro(err);
            }

            // Reached only after a commit, so both inserts and updates leave the object marked as
            // loaded.
            myCarregado = true;
        }

        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception while ID is int.MinValue. If the
        /// procedure returns a row, it fills the fields and returns true; if it returns none, it
        /// returns false with fields unchanged. The DataSet is disposed either way.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsLista_Preco_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet_Com_Dados);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool retorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prolp_id"]);
            Codigo = dsQry.Tables[0].Rows[0]["prolp_codigo"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["prolp_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prolp_observacoes"].ToString();

            Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_vigencia_inicio"]);

            // A NULL end date maps to DateTime.MinValue, which makes Eh_Vigente true.
            if (!dsQry.Tables[0].Rows[0]["prolp_data_vigencia_fim"].Equals(DBNull.Value))
            {
                Vigencia_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_vigencia_fim"]);
            }
            else
            {
                Vigencia_Fim = DateTime.MinValue;
            }

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_criacao"]);
            myProlp_filial = dsQry.Tables[0].Rows[0]["prolp_filial"].ToString();

            // A new instance keeps slot values from an earlier load from surviving when this row
            // holds NULLs.
            Extensao_Cadastral = new clsExtensao_Cadastral();

            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text slots are trimmed on load, so padding returned by the database is dropped.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0]["lpext_varchar_" + string.Format("{0:00}", i)].ToString().Trim());

                if (!dsQry.Tables[0].Rows[0]["lpext_datetime_" + string.Format("{0:00}", i)].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lpext_datetime_" + string.Format("{0:00}", i)]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                }

                if (!dsQry.Tables[0].Rows[0]["lpext_numeric_" + string.Format("{0:00}", i)].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0]["lpext_numeric_" + string.Format("{0:00}", i)]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
                }

                if (!dsQry.Tables[0].Rows[0]["lpext_bit_" + string.Format("{0:00}", i)].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0]["lpext_bit_" + string.Format("{0:00}", i)]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
                }
            }
        }

        /// <summary>
        /// Needs a saved ID and returns null once the procedure succeeds. Failures are rethrown as
        /// they are, not through Erros.Traduzir_Erro, and no transaction is opened here.
        /// </summary>
        public Exception Adicionar_Produtos_Faltantes()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsLista_Preco_Adicionar_Produtos_Faltantes");

                objStored_Procedure.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Links one product, identified by its Pkey, to this list. It follows the same ID check
        /// and the same return and rethrow behaviour as Adicionar_Produtos_Faltantes.
        /// </summary>
        public Exception Adicionar_Produto(clsProduto produto)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsLista_Preco_Adicionar_Produto");

                objStored_Procedure.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);
                objStored_Procedure.Adicionar_Parametro("@plpit_prod_fkey", SqlDbType.Char, produto.Pkey);

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Removes one product, identified by its Pkey, from this list. It follows the same ID
        /// check and the same return and rethrow behaviour as Adicionar_Produto.
        /// </summary>
        public Exception Excluir_Produto(clsProduto produto)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsLista_Preco_Excluir_Produto");

                objStored_Procedure.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);
                objStored_Procedure.Adicionar_Parametro("@plpit_prod_fkey", SqlDbType.Char, produto.Pkey);

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                return null;
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
