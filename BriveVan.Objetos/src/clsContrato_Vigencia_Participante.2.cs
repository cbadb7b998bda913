/*
 * Maps one row of Contrato_Vigencia_Participante, which ties a client key to a contract validity
 * key and records a creation date, and persists it through stored procedures. Inserir requires
 * both keys, sends the current session ID as the creator and stores the generated key in ID.
 * Carregar reads the row by ID, including the creation date, and Excluir deletes by ID. The
 * validity and client objects are resolved lazily from their keys, over the shared connection when
 * it is open or a short-lived one otherwise. The class offers no update method.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.SPED.Fiscal.Bloco_C;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Participante", "cvpar_id", false)]
    public class clsContrato_Vigencia_Participante : ClasseBaseV2<clsContrato_Vigencia_Participante>
    {
        /// <summary>
        /// int.MinValue means there is no row key yet. Carregar and Excluir throw while it holds.
        /// </summary>
        public int ID      { get; set; } = int.MinValue;

        /// <summary>
        /// Validity key. int.MinValue means none, which makes Inserir throw and Vigencia return
        /// null.
        /// </summary>
        private int myCvpar_ctrvg_id = int.MinValue;
        public int Vigencia_ID { get => myCvpar_ctrvg_id; }

        private clsContrato_Vigencia myVigencia = null;
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                // Loads once and caches. It reuses the open shared connection, or otherwise builds
                // from the connection string and closes that connection after loading.
                if (myVigencia == null && myCvpar_ctrvg_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
                        myVigencia.ID = myCvpar_ctrvg_id;
                        myVigencia.Carregar();
                    }
                    else
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
                        myVigencia.ID = myCvpar_ctrvg_id;
                        myVigencia.Carregar();
                        myVigencia.Conexao.Fechar();
                    }
                }

                return myVigencia;
            }
            set
            {
                // Copies the validity's ID at assignment time. Null resets the key to
                // int.MinValue.
                myVigencia = value;

                if (value != null)
                    myCvpar_ctrvg_id = myVigencia.ID;
                else
                    myCvpar_ctrvg_id = int.MinValue;
            }
        }

        private string myCvpar_cust_fkey = string.Empty;
        /// <summary>
        /// Unlike the other keys, this one is publicly settable. Setting it drops the cached client
        /// so the next read of Cliente loads the client for the new key.
        /// </summary>
        public string Cliente_ID
        {
            get => myCvpar_cust_fkey;
            set
            {
                myCvpar_cust_fkey = value;
                myCliente = null;
            }
        }

        private clsCliente myCliente = null;
        public clsCliente Cliente
        {
            get
            {
                // Skipped when the key is empty or blank, so Cliente then returns null without a
                // query.
                if (myCliente == null && !myCvpar_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCvpar_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCvpar_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }

                return myCliente;
            }
            set
            {
                // Keeps cache and key in step. Null clears the key, so Inserir would then reject
                // the record.
                myCliente = value;

                if (value != null)
                    myCvpar_cust_fkey = myCliente.ID;
                else
                    myCvpar_cust_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Set only from the cvpar_criacao_data column in _Carregar_Campos. After Inserir it stays
        /// DateTime.MinValue until Carregar is called.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;


        #region Construtores
        public clsContrato_Vigencia_Participante(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsContrato_Vigencia_Participante(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsContrato_Vigencia_Participante(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Metodos
        #region STORED PROCEDURES

        #region Salvar
        private void Salvar()
        {

        }

        /// <summary>
        /// Checks the validity key first and the client key second, so with both missing the error
        /// names Vigencia. A blank client key such as "  " counts as missing.
        /// </summary>
        public void Inserir()
        {
            if (myCvpar_ctrvg_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Vigencia"));
            }

            if (myCvpar_cust_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Participante_Inserir");

            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@cvpar_ctrvg_id", SqlDbType.Int, myCvpar_ctrvg_id);
            objSP.Adicionar_Parametro("@cvpar_cust_fkey", SqlDbType.Char, myCvpar_cust_fkey);
            // The creator is recorded as the session's ID. The creation date itself is not sent
            // from here.
            objSP.Adicionar_Parametro("@cvpar_criacao_sessa_id", SqlDbType.Int, mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // ID and the loaded flag are set only after a successful call. A failure is passed
                // through Erros.Traduzir_Erro and rethrown.
                ID = Convert.ToInt32(objSP.Retorno_Valor);

                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Returns true and fills the fields when a row exists for ID. It returns false, leaving
        /// the fields unchanged, when there is none.
        /// </summary>
        public bool Carregar()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Participante_Carregar_ID");

            objSP.Adicionar_Parametro("@cvpar_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once the row has been copied, so nothing may read it
            // afterwards.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Copies the first row and drops the cached validity and client, so both getters reload
        /// for the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvpar_id"]);
            myCvpar_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvpar_ctrvg_id"]);
            myVigencia = null;
            myCvpar_cust_fkey = dsQry.Tables[0].Rows[0]["cvpar_cust_fkey"].ToString();
            myCliente = null;
            // Convert.ToDateTime throws on DBNull, so a row without a creation date makes Carregar
            // fail here.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvpar_criacao_data"]);
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Deletes by ID only. The object keeps its ID and fields after the call.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Participante_Excluir");
            objSP.Adicionar_Parametro("@cvpar_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #endregion STORED PROCEDURES
        #endregion Metodos
    }
}
