/*
 * Records one imported bank statement entry together with the action chosen for it. Existe looks
 * up an already imported entry by account, date, document and value, then sets ID to the match or
 * clears it. Salvar then inserts when ID is blank and updates otherwise. So calling Existe before
 * Salvar turns a repeated import into an update of the matching row. Carregar reads one entry by
 * ID. The bank account and the creating session are held as keys and only loaded into objects on
 * first access.
 */
using System;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using EVRANO;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsMovimento_Bancario_Importacao : ClasseBase
    {
        /// <summary>
        /// Stored as a TinyInt. Each member's number is the value written to and read back from the
        /// database.
        /// </summary>
        public enum eAcao_Importacao : int
        {
            Ignorar = 0,
            Gerar_Titulo = 1,
            Gerar_Vincular = 2,
            Transferir = 3
        }

        #region Variáveis
        private string myID = string.Empty;
        private string myID_Registro = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue until Carregar reads it. No code sends it to the save
        /// procedures.
        /// </summary>
        private DateTime myData_Importacao = DateTime.MinValue;
        private string myHistorico = string.Empty;
        /// <summary>
        /// Key of the bank account. The Conta_Bancaria setter and _Carregar_Campos both write it.
        /// </summary>
        private string myBamoi_bacc_fkey = string.Empty;
        private clsConta_Bancaria myConta_Bancaria = null;
        private DateTime myData_Extrato = DateTime.MinValue;
        private string myDocumento = string.Empty;
        private double myValor = 0;
        private eAcao_Importacao myAcao_Importacao = eAcao_Importacao.Ignorar;
        /// <summary>
        /// ID of the session that created the entry, read only from a loaded row. Salvar instead
        /// sends the current session's ID.
        /// </summary>
        private string myBamoi_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        #endregion

        #region Propriedades

        #region Sessao_Criacao
        /// <summary>
        /// Builds the creating session from its stored ID on first read, using the current user. It
        /// reuses an open connection, or else opens its own and closes it after loading.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myBamoi_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myBamoi_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myBamoi_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }
        #endregion
        #region ID

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }
        #endregion
        #region ID_Registro
        public string ID_Registro
        {
            get
            {
                return myID_Registro;
            }
            set
            {
                myID_Registro = value;
            }
        }
        #endregion
        #region Data_Importacao
        public DateTime Data_Importacao
        {
            get { return myData_Importacao; }
        }
        #endregion
        #region Historico
        public string Historico
        {
            get { return myHistorico; }
            set { myHistorico = value; }
        }
        #endregion
        #region Conta_Bancaria
        public clsConta_Bancaria Conta_Bancaria
        {
            get 
            {
                // Loads the account by its key only once, and only when nothing is cached and a
                // key is present.
                if(myConta_Bancaria == null && myBamoi_bacc_fkey != string.Empty)
                {
                    // Reuses an open connection. Otherwise the account opens its own connection
                    // from the string and closes it after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao);
                        myConta_Bancaria.Pkey = myBamoi_bacc_fkey;
                        myConta_Bancaria.Carregar();
                    }
                    else
                    {
                        myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao.String_Conexao);
                        myConta_Bancaria.Pkey = myBamoi_bacc_fkey;
                        myConta_Bancaria.Carregar();
                        myConta_Bancaria.Conexao.Fechar();
                    }
                }
                return myConta_Bancaria; 
            }
            set 
            { 
                myConta_Bancaria = value; 
                myBamoi_bacc_fkey = myConta_Bancaria?.Pkey;
            }
        }

        
        #endregion
        #region Data_Extrato
        public DateTime Data_Extrato
        {
            get { return myData_Extrato; }
            set { myData_Extrato = value; }
        }
        #endregion
        #region Documento
        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }
        #endregion
        #region Valor
        public double Valor
        {
            get { return myValor; }
            set { myValor = value; }
        }
        #endregion

        #region Acao_Importacao
        public eAcao_Importacao Acao_Importacao
        {
            get { return myAcao_Importacao;  }
            set { myAcao_Importacao = value; }
        }
        #endregion

        #endregion

        #region Construtores
        public clsMovimento_Bancario_Importacao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsMovimento_Bancario_Importacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMovimento_Bancario_Importacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos Públicos


        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@bamoi_id", SqlDbType.Int, myID, false);
            }

            // Sends the current session, not the one stored on a loaded row.
            objStored_Procedure.Adicionar_Parametro("@bamoi_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_bacc_fkey", SqlDbType.Char, myBamoi_bacc_fkey, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_id_registro", SqlDbType.VarChar, myID_Registro, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_historico", SqlDbType.VarChar, myHistorico, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_data_extrato", SqlDbType.DateTime, myData_Extrato, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_documento", SqlDbType.VarChar, myDocumento, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_valor", SqlDbType.Decimal, myValor, false);
            // The enum goes to the database as its number; for example, Transferir is sent as 3.
            objStored_Procedure.Adicionar_Parametro("@bamoi_acao_importacao", SqlDbType.TinyInt, Convert.ToInt16(myAcao_Importacao), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // myID is still blank here only on the insert path, so only a new row takes the
            // returned key and is marked as loaded.
            if(string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists. When none is found, the fields keep their
        /// previous values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Tabela);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool returnValue = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return returnValue;
        }
        #endregion

        #region Métodos Privados
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["bamoi_id"].ToString();
            myBamoi_bacc_fkey = dsQry.Tables[0].Rows[0]["bamoi_bacc_fkey"].ToString();
            myID_Registro = dsQry.Tables[0].Rows[0]["bamoi_id_registro"].ToString();
            myHistorico = dsQry.Tables[0].Rows[0]["bamoi_historico"].ToString();
            myData_Extrato = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamoi_data_extrato"]);
            myDocumento = dsQry.Tables[0].Rows[0]["bamoi_documento"].ToString();
            // Import date and statement date go through Convert.ToDateTime, so a NULL in either
            // column would throw.
            myData_Importacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamoi_data_importacao"]);
            myValor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["bamoi_valor"]);
            // The cast does not check the number, so a stored value outside 0 to 3 becomes an enum
            // value with no name.
            myAcao_Importacao = (eAcao_Importacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["bamoi_acao_importacao"]);
            // Clears the cached session so Sessao_Criacao reloads it from the key read on the next
            // line.
            mySessao_Criacao = null;
            myBamoi_sessa_id = dsQry.Tables[0].Rows[0]["bamoi_sessa_id"].ToString();

        }

        /// <summary>
        /// Looks for an imported entry with the same account key, date, document and value. The
        /// value is compared as Decimal, so it must match exactly.
        /// </summary>
        public bool Existe(clsConta_Bancaria objConta_Bancaria, CALTARIX.Bancario.clsExtrato_Lancamento objLancamento)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Existe");
            objStored_Procedure.Adicionar_Parametro("@bamoi_bacc_fkey", SqlDbType.Char, objConta_Bancaria.Pkey, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_data_extrato", SqlDbType.DateTime, objLancamento.Data_Lancamento, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_documento", SqlDbType.VarChar, objLancamento.ID, false);
            objStored_Procedure.Adicionar_Parametro("@bamoi_valor", SqlDbType.Decimal, objLancamento.Valor, false);
            myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // A match puts its ID into this object, so a later Salvar updates that row.
                myID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["bamoi_id"].ToString();
                return true;
            }
            else
            {
                // No match clears ID, so a later Salvar inserts a new row.
                myID = string.Empty;
                return false;
            }
        }
        #endregion
    }
}
