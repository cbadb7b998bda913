/*
 * Keeps a record of one imported bank statement line and the action chosen for it, and saves and
 * loads that record through stored procedures. Existe and Existe_Parecido query by account,
 * statement date, document and value before an import. Existe also sets ID to the match or clears
 * it, so a later Salvar updates the found row or inserts a new one. Salvar chooses insert or
 * update by whether ID is blank and records the current session as creator. Carregar fills the
 * fields, including the import date and the creating session key, which only the database
 * supplies.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Bancario.Std;

namespace BriveVan.Objetos
{
    public class clsMovimento_Bancario_Importacao : ClasseBase
    {
        #region [ ENUMS ]

        /// <summary>
        /// Action stored for each imported line as a TinyInt; the cast on load accepts any number,
        /// so a value outside these five still becomes an eAcao_Importacao.
        /// </summary>
        public enum eAcao_Importacao
        {
            Ignorar = 0,
            Gerar_Titulo = 1,
            Gerar_Vincular = 2,
            Transferir = 3,
            Gerar_Vincular_Concessao_Credito = 4
        }

        #endregion

        #region [ PROPERTIES ]
        /// <summary>
        /// Integer key kept as a string; blank means not yet saved, which makes Salvar insert.
        /// </summary>
        private String myID = String.Empty;
        private String myID_Registro = String.Empty;
        private clsConta_Bancaria myConta_Bancaria;
        /// <summary>
        /// Has no setter and only _Carregar_Campos writes it, so after an insert it stays MinValue
        /// until Carregar runs.
        /// </summary>
        private DateTime myData_Importacao = DateTime.MinValue;
        private String myHistorico = String.Empty;
        private String myBamoi_bacc_fkey = String.Empty;
        private DateTime myData_Extrato = DateTime.MinValue;
        private String myDocumento = String.Empty;
        private Decimal myValor;
        private eAcao_Importacao myAcao_Importacao;
        private clsSessao mySessao_Criacao;
        /// <summary>
        /// Key of the session that created the record, filled only on load and used by
        /// Sessao_Criacao.
        /// </summary>
        private String myBamoi_sessa_id = String.Empty;

        /// <summary>
        /// Loads the creating session on first read and caches it, building it from myUsuario; it
        /// shares the open connection or uses its own and closes it, as the other lazy getters do.
        /// Read-only.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myBamoi_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }
        public String ID_Registro
        {
            get { return myID_Registro; }
            set { myID_Registro = value; }
        }
        public DateTime Data_Importacao
        {
            get { return myData_Importacao; }
        }
        public String Historico
        {
            get { return myHistorico; }
            set { myHistorico = value; }
        }
        /// <summary>
        /// Lazily loads the account from its key, identified through Pkey; setting the object
        /// replaces the key.
        /// </summary>
        public clsConta_Bancaria Conta_Bancaria
        {
            get
            {
                if (myConta_Bancaria == null && myBamoi_bacc_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                if (myConta_Bancaria != null) myBamoi_bacc_fkey = myConta_Bancaria.Pkey; else myBamoi_bacc_fkey = null;
            }
        }
        public DateTime Data_Extrato
        {
            get { return myData_Extrato; }
            set { myData_Extrato = value; }
        }
        public String Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }
        public Decimal Valor
        {
            get { return myValor; }
            set { myValor = value; }
        }
        public eAcao_Importacao Acao_Importacao
        {
            get { return myAcao_Importacao; }
            set { myAcao_Importacao = value; }
        }
        #endregion

        #region [ CONSTRUCTORS ]
        public clsMovimento_Bancario_Importacao(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsMovimento_Bancario_Importacao(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsMovimento_Bancario_Importacao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region [ METHODS ]

        public void Salvar()
        {
            Stored_Procedure oSP;
            if (String.IsNullOrWhiteSpace(myID))
            {
                oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Salvar_Inserir");
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Salvar_Atualizar");
                oSP.Adicionar_Parametro("@bamoi_id", SqlDbType.Int, myID);
            }
            // The creator session is the session this object was built with, sent on insert and on
            // update alike.
            oSP.Adicionar_Parametro("@bamoi_sessa_id", SqlDbType.Int, mySessao.ID);
            oSP.Adicionar_Parametro("@bamoi_bacc_fkey", SqlDbType.Char, myBamoi_bacc_fkey);
            oSP.Adicionar_Parametro("@bamoi_id_registro", SqlDbType.VarChar, myID_Registro);
            oSP.Adicionar_Parametro("@bamoi_historico", SqlDbType.VarChar, myHistorico);
            oSP.Adicionar_Parametro("@bamoi_data_extrato", SqlDbType.DateTime, myData_Extrato);
            oSP.Adicionar_Parametro("@bamoi_documento", SqlDbType.VarChar, myDocumento);
            oSP.Adicionar_Parametro("@bamoi_valor", SqlDbType.Decimal, myValor);
            // The action goes as its enum number; for example, Transferir is sent as 3.
            oSP.Adicionar_Parametro("@bamoi_acao_importacao", SqlDbType.TinyInt, Convert.ToInt16(myAcao_Importacao));
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only an insert takes the returned key as ID and marks the object loaded;
            // Data_Importacao and the session key stay unset until Carregar.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row came back and the fields were filled; with no row it returns
        /// false and every field keeps its value.
        /// </summary>
        public Boolean Carregar()
        {
            Stored_Procedure oSP;
            if (String.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.SP_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            Boolean bRetorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return bRetorno;
        }
        /// <summary>
        /// Copies the first row and clears the cached session so that Sessao_Criacao reloads for
        /// the new key. The date, decimal and action columns go through Convert and must not be
        /// null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["bamoi_id"].ToString();
            myBamoi_bacc_fkey = dsQry.Tables[0].Rows[0]["bamoi_bacc_fkey"].ToString();
            myID_Registro = dsQry.Tables[0].Rows[0]["bamoi_id_registro"].ToString();
            myHistorico = dsQry.Tables[0].Rows[0]["bamoi_historico"].ToString();
            myData_Extrato = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamoi_data_extrato"]);
            myDocumento = dsQry.Tables[0].Rows[0]["bamoi_documento"].ToString();
            myData_Importacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamoi_data_importacao"]);
            myValor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamoi_valor"]);
            myAcao_Importacao = (eAcao_Importacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["bamoi_acao_importacao"]);
            mySessao_Criacao = null;
            myBamoi_sessa_id = dsQry.Tables[0].Rows[0]["bamoi_sessa_id"].ToString();
        }

        /// <summary>
        /// Looks for a record with the same account key, statement date, document (the entry's ID)
        /// and value. It sets ID to the match's bamoi_id, or to empty when there is none, so a
        /// following Salvar updates or inserts to match.
        /// </summary>
        public Boolean Existe(clsConta_Bancaria objConta_Bancaria, clsExtrato_Lancamento objLancamento)
        {
            Stored_Procedure oSP;
            
            oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Existe");
            oSP.Adicionar_Parametro("@bamoi_bacc_fkey", SqlDbType.Char, objConta_Bancaria.Pkey);
            oSP.Adicionar_Parametro("@bamoi_data_extrato", SqlDbType.DateTime, objLancamento.Data_Lancamento);
            oSP.Adicionar_Parametro("@bamoi_documento", SqlDbType.VarChar, objLancamento.ID);
            oSP.Adicionar_Parametro("@bamoi_valor", SqlDbType.Decimal, objLancamento.Valor);
            myConexao.Carregar_Stored_Procedure(oSP);
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myID = oSP.Retorno_DataSet.Tables[0].Rows[0]["bamoi_id"].ToString();
                return true;
            }
            myID = String.Empty;
            return false;
        }

        /// <summary>
        /// Sends the same four values to the similar-match procedure, which decides what counts as
        /// similar; ID is left alone, and sDetalhe describes the first match.
        /// </summary>
        public Boolean Existe_Parecido(clsConta_Bancaria objConta_Bancaria, clsExtrato_Lancamento objLancamento, out String sDetalhe)
        {
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Parecido");
            oSP.Adicionar_Parametro("@bamoi_bacc_fkey", SqlDbType.Char, objConta_Bancaria.Pkey);
            oSP.Adicionar_Parametro("@bamoi_data_extrato", SqlDbType.DateTime, objLancamento.Data_Lancamento);
            oSP.Adicionar_Parametro("@bamoi_documento", SqlDbType.VarChar, objLancamento.ID);
            oSP.Adicionar_Parametro("@bamoi_valor", SqlDbType.Decimal, objLancamento.Valor);
            myConexao.Carregar_Stored_Procedure(oSP);
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                var dRow = oSP.Retorno_DataSet.Tables[0].Rows[0];
                // Document and history are trimmed; for example, "123 " and " TED" give "documento
                // 123, TED".
                sDetalhe = "documento " + dRow["bamoi_documento"].ToString().Trim() + ", " + dRow["bamoi_historico"].ToString().Trim();
                return true;
            }
            // The out parameter must be assigned on every path and is empty when nothing matched.
            sDetalhe = String.Empty;
            return false;
        }

        #endregion
    }
}
