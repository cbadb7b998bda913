/*
 * Represents one time entry against a service order: employee, date, hours, unit value and a note,
 * stored through stored procedures. Keys to the order and the employee are kept as strings, and
 * the related clsOrdem_Servico and clsFuncionario objects are loaded from them on first read.
 * Salvar inserts or updates depending on whether ID is blank. Carregar reads by ID and copies the
 * first returned row through _Carregar_Campos.
 */
using System;
using System.Data;
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Servico_Apontamento : ClasseBase
    {
        #region Propriedades

        #region ID
        /// <summary>
        /// A blank ID marks a new entry. Salvar then inserts it, and Carregar throws.
        /// </summary>
        private string myID = string.Empty;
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

        #region Oser_Fkey
        /// <summary>
        /// The order key is held as text, and empty means no order. Salvar runs Guid.Parse on it,
        /// so an order must be set or loaded before saving.
        /// </summary>
        private string myOser_fkey = string.Empty;
        #endregion

        #region Ordem_Servico
        private clsOrdem_Servico myOrdem_Servico = null;
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                // The order is loaded only once, when nothing is cached and the key is non-empty.
                // It is located through its Pkey, not an integer ID.
                if (myOrdem_Servico == null && myOser_fkey != string.Empty)
                {
                    // An open connection is shared with the order. Otherwise the order gets its
                    // own connection from the connection string and closes it after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myOser_fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myOser_fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                // Only a non-null value updates the key. Assigning null clears the cached object
                // but leaves myOser_fkey, so the next read loads that order again.
                if (myOrdem_Servico != null) myOser_fkey = myOrdem_Servico.Pkey;
            }
        }
        #endregion

        #region Oser_Pkey
        /// <summary>
        /// This private wrapper over myOser_fkey is what _Carregar_Campos writes through.
        /// </summary>
        private string Oser_fkey
        {
            get
            {
                return myOser_fkey;
            }
            set
            {
                myOser_fkey = value;
            }
        }
        #endregion

        #region Empl_fkey
        /// <summary>
        /// The employee key is sent to the procedures as SqlDbType.Char, and Salvar does not check
        /// it.
        /// </summary>
        private string myEmpl_fkey = string.Empty;
        #endregion

        #region Funcionario
        private clsFuncionario myFuncionario = null;
        public clsFuncionario Funcionario
        {
            get
            {
                // The employee is loaded on demand by its ID, sharing an open connection or
                // opening and closing its own, the same way as Ordem_Servico.
                if (myFuncionario == null && myEmpl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myEmpl_fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myEmpl_fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                myFuncionario = value;
                // Like Ordem_Servico, a null clears the employee key.
                myEmpl_fkey = myFuncionario != null ? myFuncionario.ID : string.Empty;
            }
        }
        #endregion

        #region Empl_Fkey
        private string Empl_fkey
        {
            get
            {
                return myEmpl_fkey;
            }
            set
            {
                myEmpl_fkey = value;
            }
        }
        #endregion

        #region Date
        /// <summary>
        /// Stays DateTime.MinValue until it is set or loaded.
        /// </summary>
        private DateTime myDate = DateTime.MinValue;
        public DateTime Date
        {
            get
            {
                return myDate;
            }
            set
            {
                myDate = value;
            }
        }
        #endregion

        #region Hora
        /// <summary>
        /// Stored in the osap_horas column, and zero until set.
        /// </summary>
        private decimal myHora = 0;
        public decimal Hora
        {
            get
            {
                return myHora;
            }
            set
            {
                myHora = value;
            }
        }
        #endregion

        #region Valor_Unitario
        private decimal myValor_Unitario = 0;
        public decimal Valor_Unitario
        {
            get
            {
                return myValor_Unitario;
            }
            set
            {
                myValor_Unitario = value;
            }
        }
        #endregion

        #region Observacao
        private string myObservacao = string.Empty;
        public string Observacao
        {
            get
            {
                return myObservacao;
            }
            set
            {
                myObservacao = value;
            }
        }
        #endregion

        #endregion

        #region CONSTRUTOR
        public clsOrdem_Servico_Apontamento(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsOrdem_Servico_Apontamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsOrdem_Servico_Apontamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion


        #region Salvar
        public void Salvar()
        {
            Stored_Procedure Stp_Qry;
            if (string.IsNullOrWhiteSpace(myID))
            {
                Stp_Qry = new Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Apontamento_Salvar_Inserir");
                Stp_Qry.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                Stp_Qry = new Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Apontamento_Salvar_Atualizar");
                Stp_Qry.Adicionar_Parametro("@osap_pkey", SqlDbType.Char, myID);
            }
            // Guid.Parse throws FormatException if the order key is empty or malformed. That
            // happens before any database call, so nothing is written.
            Stp_Qry.Adicionar_Parametro("@osap_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOser_fkey));
            Stp_Qry.Adicionar_Parametro("@osap_empl_fkey", SqlDbType.Char, myEmpl_fkey);
            Stp_Qry.Adicionar_Parametro("@osap_date", SqlDbType.DateTime, myDate);
            Stp_Qry.Adicionar_Parametro("@osap_horas", SqlDbType.Decimal, myHora);
            Stp_Qry.Adicionar_Parametro("@osap_unitario", SqlDbType.Decimal, myValor_Unitario);
            Stp_Qry.Adicionar_Parametro("@osap_memo", SqlDbType.VarChar, myObservacao);
            try
            {
                myConexao.Executar_Stored_Procedure(Stp_Qry);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only the insert path captures the key. ID becomes the Guid text returned in @chave.
            // If execution throws, ID stays blank, so a repeated Salvar inserts again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = Stp_Qry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        #endregion


        #region _Carregar_Campos
        /// <summary>
        /// Reads row 0 only. Text columns turn DBNull into an empty string, while
        /// Convert.ToDateTime and Convert.ToDecimal throw on DBNull.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["osap_pkey"].ToString();
            // The cached order and employee objects are not cleared here. A related object read
            // before Carregar stays cached even if the loaded keys differ.
            Oser_fkey = dsQry.Tables[0].Rows[0]["osap_oser_fkey"].ToString();
            myEmpl_fkey = dsQry.Tables[0].Rows[0]["osap_empl_fkey"].ToString();
            myDate = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osap_date"]);
            myHora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["osap_horas"]);
            myValor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["osap_unitario"]);
            myObservacao = dsQry.Tables[0].Rows[0]["osap_memo"].ToString();
        }
        #endregion

        #region Carregar
        public bool Carregar()
        {
            // Unlike the other classes, this check uses Trim on myID, so a whitespace-only ID is
            // rejected the same as an empty one.
            if (myID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Apontamento_Carregar_ID");
            // The key is passed as Char, matching how Salvar sends it on update.
            Stp_Qry.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(Stp_Qry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Zero rows returns false and leaves every field unchanged. Otherwise the first row is
            // copied.
            if (Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stp_Qry.Retorno_DataSet);
            }
            bool bRetorno = Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stp_Qry.Retorno_DataSet.Dispose();
            Stp_Qry = null;
            return bRetorno;
        }
        #endregion
    }
}
