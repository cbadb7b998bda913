/*
 * Represents one cash-flow record that is saved, read and deleted through stored procedures on the
 * connection inherited from ClasseBase. Inserir checks the period, sends the fields to the insert
 * procedure and keeps the returned key in ID. Carregar fetches a row by ID and hands it to
 * Carregar_Campos, which copies the columns into the properties. Excluir deletes the record by ID.
 * The branch and the creation and alteration sessions are held as raw keys and loaded into objects
 * only when first read. Every failure from the database is passed through Erros.Traduzir_Erro
 * before being thrown.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsFluxo_Caixa : ClasseBase
    {
        #region Subtipos
        /// <summary>
        /// Inserir sends Modo as its integer value, and Carregar_Campos casts flxcx_modo back to
        /// it; a new object starts as Ambos (0).
        /// </summary>
        public enum eModo : int { Ambos = 0, Previsto = 1, Realizado = 2 }
        #endregion

        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public clsFluxo_Caixa.eModo Modo { get; set; } = eModo.Ambos;
        /// <summary>
        /// Only Carregar_Campos sets the two audit dates, so they stay DateTime.MinValue until a
        /// record is loaded.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue means "not filled"; Inserir rejects either period bound left at this
        /// value.
        /// </summary>
        public DateTime Periodo_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Periodo_Fim { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Raw branch key behind Filial_ID and Filial. The Filial setter and Carregar_Campos keep
        /// it in step with the cached object.
        /// </summary>
        private string myFlxcx_site = string.Empty;
        public string Filial_ID
        {
            get
            {
                return myFlxcx_site;
            }
        }
        private clsFilial myFilial = null;
        public clsFilial Filial
        {
            get
            {
                // Loads only when nothing is cached and a key exists; with an empty key the getter
                // returns null.
                if (myFilial == null && myFlxcx_site != string.Empty)
                {
                    // An open shared connection is reused as is. Otherwise the branch gets its own
                    // connection from the connection string, and that connection is closed once
                    // Carregar finishes, so reading the property leaves nothing open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myFlxcx_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myFlxcx_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                // The key follows the assigned object, and null clears it, so the next Inserir
                // sends the new branch key.
                myFilial = value;
                if (value != null)
                    myFlxcx_site = myFilial.ID;
                else
                    myFlxcx_site = string.Empty;
            }
        }
        /// <summary>
        /// int.MinValue means the overdue settings are not set. Inserir checks this value to decide
        /// whether to send the three overdue parameters.
        /// </summary>
        public int Vencidos_Dias { get; set; } = int.MinValue;
        public bool Vencidos_Projetar_Pagar { get; set; } = false;
        public bool Vencidos_Projetar_Receber { get; set; } = false;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myVencidos_Fora_Receber = 0;
        public decimal Vencidos_Fora_Receber
        {
            get
            {
                return myVencidos_Fora_Receber;
            }
            private set
            {
                myVencidos_Fora_Receber = value;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myVencidos_Fora_Pagar = 0;
        public decimal Vencidos_Fora_Pagar
        {
            get
            {
                return myVencidos_Fora_Pagar;
            }
            private set
            {
                myVencidos_Fora_Pagar = value;
            }
        }
        /// <summary>
        /// Creation session key, loaded into mySessao_Criacao only when Sessao_Criacao is read.
        /// </summary>
        private string myFlxcx_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy pattern as Filial, but the session is built with myUsuario instead of
                // the current session.
                if (mySessao_Criacao == null && myFlxcx_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myFlxcx_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myFlxcx_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myFlxcx_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myFlxcx_criacao_sessa_id = string.Empty;
            }
        }
        /// <summary>
        /// Alteration session key, resolved the same way as the creation one.
        /// </summary>
        private string myFlxcx_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myFlxcx_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myFlxcx_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myFlxcx_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myFlxcx_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myFlxcx_alteracao_sessa_id = string.Empty;
            }
        }
        #endregion

        #region Propriedades Privadas
        #endregion

        #region Construtores
        /// <summary>
        /// The constructors forward to ClasseBase. Which one is used decides whether the object
        /// works on a shared connection object or on a connection string.
        /// </summary>
        public clsFluxo_Caixa(clsSessao objSessao) : base(objSessao) { }
        public clsFluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFluxo_Caixa(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        private void Salvar()
        {

        }
        
        /// <summary>
        /// Inserts a new record and, on success, takes the generated key as ID.
        /// </summary>
        public void Inserir()
        {
            // Both checks run before any database call, so a missing bound fails without touching
            // the server.
            if (this.Periodo_Inicio == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Inicio"));
            }
            if (this.Periodo_Fim == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Fim"));
            }
            CALTARIX.Stored_Procedure oStored = new CALTARIX.Stored_Procedure("sp_clsFluxo_Caixa_Inserir");
            // The procedure's return value is the new key; after execution it is turned into a
            // string for ID (for example 42 becomes "42").
            oStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The current session's ID is sent, not Sessao_Criacao.
            oStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            oStored.Adicionar_Parametro("@flxcx_modo", SqlDbType.Int, Convert.ToInt32(this.Modo));
            oStored.Adicionar_Parametro("@flxcx_periodo_inicio", SqlDbType.DateTime, this.Periodo_Inicio);
            oStored.Adicionar_Parametro("@flxcx_periodo_fim", SqlDbType.DateTime, this.Periodo_Fim);
            oStored.Adicionar_Parametro("@flxcx_observacoes", SqlDbType.VarChar, this.Observacoes);
            oStored.Adicionar_Parametro("@flxcx_site", SqlDbType.Char, myFlxcx_site, true);
            // When Vencidos_Dias is still int.MinValue, the three overdue parameters are not sent
            // at all, not even the two flags.
            if (Vencidos_Dias != int.MinValue)
            {
                oStored.Adicionar_Parametro("@flxcx_vencidos_dias", SqlDbType.Int, Vencidos_Dias);
                oStored.Adicionar_Parametro("@flxcx_vencidos_proj_pagar", SqlDbType.Bit, Vencidos_Projetar_Pagar);
                oStored.Adicionar_Parametro("@flxcx_vencidos_proj_receber", SqlDbType.Bit, Vencidos_Projetar_Receber);
            }
            try
            {
                this.myConexao.Executar_Stored_Procedure(oStored);
                this.ID = oStored.Retorno_Valor.ToString();
                // After a successful insert the object counts as loaded, though Data_Criacao and
                // Data_Alteracao stay unset until Carregar.
                this.myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }
        /// <summary>
        /// Returns true when a row was found. When none is found it returns false and leaves every
        /// property as it was.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // carrega os dados
            CALTARIX.Stored_Procedure oStored = new CALTARIX.Stored_Procedure("sp_clsFluxo_Caixa_Carregar_ID");
            // ID goes as Char here, while Excluir converts it to Int first.
            oStored.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(oStored);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // Only the first row of the first table is used.
            if (oStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Carregar_Campos(oStored.Retorno_DataSet);
            }
            bool fReturn = (oStored.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed only after its values have been copied out.
            oStored.Retorno_DataSet.Dispose();
            oStored = null;
            return fReturn;
        }
        private void Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["flxcx_id"].ToString();
            Modo = (eModo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["flxcx_modo"]);
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_data_alteracao"]);
            Periodo_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_periodo_inicio"]);
            Periodo_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_periodo_fim"]);
            Observacoes = dsQry.Tables[0].Rows[0]["flxcx_observacoes"].ToString();
            // Each column that may be missing is checked with Columns.Contains first, so result
            // sets without it still load. The branch key is trimmed because it arrives as
            // fixed-width char.
            if (dsQry.Tables[0].Columns.Contains("flxcx_site"))
                myFlxcx_site = dsQry.Tables[0].Rows[0]["flxcx_site"].ToString().Trim();
            else
                myFlxcx_site = string.Empty;
            // Clearing the cached objects makes the lazy getters reload from the keys that were
            // just read.
            myFilial = null;
            DataRow dRow = dsQry.Tables[0].Rows[0];
            DataColumnCollection dCols = dsQry.Tables[0].Columns;
            // A value is used only when its column exists and is not DBNull; otherwise the default
            // applies. For example, a null flxcx_vencidos_dias gives int.MinValue, so a later
            // Inserir of this object omits the overdue parameters.
            Vencidos_Dias = dCols.Contains("flxcx_vencidos_dias") && dRow["flxcx_vencidos_dias"] != DBNull.Value ? Convert.ToInt32(dRow["flxcx_vencidos_dias"]) : int.MinValue;
            Vencidos_Projetar_Pagar = dCols.Contains("flxcx_vencidos_proj_pagar") && dRow["flxcx_vencidos_proj_pagar"] != DBNull.Value ? Convert.ToBoolean(dRow["flxcx_vencidos_proj_pagar"]) : false;
            Vencidos_Projetar_Receber = dCols.Contains("flxcx_vencidos_proj_receber") && dRow["flxcx_vencidos_proj_receber"] != DBNull.Value ? Convert.ToBoolean(dRow["flxcx_vencidos_proj_receber"]) : false;
            Vencidos_Fora_Receber = dCols.Contains("flxcx_vencidos_fora_receber") && dRow["flxcx_vencidos_fora_receber"] != DBNull.Value ? Convert.ToDecimal(dRow["flxcx_vencidos_fora_receber"]) : decimal.Zero;
            Vencidos_Fora_Pagar = dCols.Contains("flxcx_vencidos_fora_pagar") && dRow["flxcx_vencidos_fora_pagar"] != DBNull.Value ? Convert.ToDecimal(dRow["flxcx_vencidos_fora_pagar"]) : decimal.Zero;
            // For a null column, DBNull.ToString() gives an empty key, and Sessao_Criacao then
            // returns null.
            myFlxcx_criacao_sessa_id = dsQry.Tables[0].Rows[0]["flxcx_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myFlxcx_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["flxcx_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }
        /// <summary>
        /// Deletes the record with the current ID; the object's properties are left unchanged.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure oStored = new CALTARIX.Stored_Procedure("sp_clsFluxo_Caixa_Excluir");
            // Convert.ToInt32 runs outside the try, so an ID that is not a number throws
            // FormatException without passing through Erros.Traduzir_Erro.
            oStored.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Convert.ToInt32(this.ID));
            try
            {
                this.myConexao.Executar_Stored_Procedure(oStored);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }
        #endregion

        #region Métodos Privados
        #endregion
    }
}
