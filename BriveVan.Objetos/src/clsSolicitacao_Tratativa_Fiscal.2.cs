/*
 * Models a fiscal treatment request tied to a branch, an own-issued invoice, a type and a return,
 * with observations and creation and alteration audit data, persisted through stored procedures.
 * Each related record is kept as a key and loaded lazily on first read. That read goes over the
 * shared connection when it is open, or over a connection opened and closed just for it. Setters
 * accept null and reset the key to its empty marker. Carregar fills keys, audit dates and
 * observations from one row and clears the cached objects; Salvar inserts when ID is blank and
 * captures the new ID, otherwise it updates, and Excluir deletes by ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa uma solicitação de tratativa fiscal sobre um movimento.<br/>
    /// Contém informações como o tipo, retorno e observações da tratativa.
    /// </summary>
    public class clsSolicitacao_Tratativa_Fiscal : ClasseBase
    {
        #region Campos

        #region Propriedades

        /// <summary>
        /// A blank ID means not yet saved: Salvar inserts, while Carregar and Excluir refuse it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #region Filial
        /// <summary>
        /// Exposes the stored branch key without loading the branch.
        /// </summary>
        public string Filial_ID => this.myStfis_site;
        /// <summary>
        /// Loaded on first read when the key is not empty, then cached until Carregar or the setter
        /// replaces it.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (this.myFilial == null && this.myStfis_site != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao);
                        this.myFilial.ID = this.myStfis_site;
                        this.myFilial.Carregar();
                    }
                    else
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao.String_Conexao);
                        this.myFilial.ID = this.myStfis_site;
                        this.myFilial.Carregar();

                        this.myFilial.Conexao.Fechar();
                    }
                }

                return this.myFilial;
            }
            set
            {
                this.myFilial = value;

                // A null value clears the key to empty, so later reads return null instead of
                // loading.
                if (value != null) this.myStfis_site = this.myFilial.ID;
                else this.myStfis_site = string.Empty;
            }
        }
        #endregion

        #region Nota Fiscal Própria
        /// <summary>
        /// int.MinValue stands for no invoice; it is both the initial value and what the setter
        /// stores for null.
        /// </summary>
        public int Nota_Fiscal_Propria_ID => this.myStfis_fiou_id;
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // The load is skipped while the key is int.MinValue, so an object with no invoice
                // returns null.
                if (this.myNota_Fiscal_Propria == null && this.myStfis_fiou_id != int.MinValue)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(this.mySessao, this.myConexao);
                        this.myNota_Fiscal_Propria.ID = this.myStfis_fiou_id;
                        this.myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        this.myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(this.mySessao, this.myConexao.String_Conexao);
                        this.myNota_Fiscal_Propria.ID = this.myStfis_fiou_id;
                        this.myNota_Fiscal_Propria.Carregar();

                        this.myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return this.myNota_Fiscal_Propria;
            }
            set
            {
                this.myNota_Fiscal_Propria = value;

                if (value != null) this.myStfis_fiou_id = this.myNota_Fiscal_Propria.ID;
                else this.myStfis_fiou_id = int.MinValue;
            }
        }
        #endregion

        #region Tipo
        public string Tipo_ID => this.myStfis_stftp_id;
        /// <summary>
        /// Lazily loaded type, keyed by myStfis_stftp_id; the setter accepts null and empties the
        /// key.
        /// </summary>
        public clsSolicitacao_Tratativa_Fiscal_Tipo Tipo
        {
            get
            {
                // Uses the IsNullOrWhiteSpace extension instead of the plain empty-string
                // comparison used by Filial.
                if (this.myTipo == null && !this.myStfis_stftp_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myTipo = new clsSolicitacao_Tratativa_Fiscal_Tipo(this.mySessao, this.myConexao);
                        this.myTipo.ID = this.myStfis_stftp_id;
                        this.myTipo.Carregar();
                    }
                    else
                    {
                        this.myTipo = new clsSolicitacao_Tratativa_Fiscal_Tipo(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipo.ID = this.myStfis_stftp_id;
                        this.myTipo.Carregar();

                        this.myTipo.Conexao.Fechar();
                    }
                }

                return this.myTipo;
            }
            set
            {
                this.myTipo = value;

                if(value != null) this.myStfis_stftp_id = this.myTipo.ID;
                else this.myStfis_stftp_id = string.Empty;
            }
        }
        #endregion

        #region Retorno
        public string Retorno_ID => this.myStfis_stfsr_id;
        /// <summary>
        /// Lazily loaded return, keyed by myStfis_stfsr_id, following the same pattern and null
        /// handling as Tipo.
        /// </summary>
        public clsSolicitacao_Tratativa_Fiscal_Retorno Retorno
        {
            get
            {
                if (this.myRetorno == null && !this.myStfis_stfsr_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myRetorno = new clsSolicitacao_Tratativa_Fiscal_Retorno(this.mySessao, this.myConexao);
                        this.myRetorno.ID = this.myStfis_stfsr_id;
                        this.myRetorno.Carregar();
                    }
                    else
                    {
                        this.myRetorno = new clsSolicitacao_Tratativa_Fiscal_Retorno(this.mySessao, this.myConexao.String_Conexao);
                        this.myRetorno.ID = this.myStfis_stfsr_id;
                        this.myRetorno.Carregar();

                        this.myRetorno.Conexao.Fechar();
                    }
                }

                return this.myRetorno;
            }
            set
            {
                this.myRetorno = value;

                if (value != null) this.myStfis_stfsr_id = this.myRetorno.ID;
                else this.myStfis_stfsr_id = string.Empty;
            }
        }
        #endregion

        #region Alteração
        /// <summary>
        /// Exposes the creation session key without loading the session.
        /// </summary>
        public string Sessao_Criacao_ID => this.myStfis_criacao_sessa_id;
        /// <summary>
        /// A Sessão onde o registro foi criado.<br/>
        /// Não é a Sessão com a qual o objeto foi instanciado.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            // Built with this object's user (myUsuario) and loaded by the stored creation session
            // key; null while that key is empty.
            get
            {
                if (this.mySessao_Criacao == null && this.myStfis_criacao_sessa_id != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Criacao.ID = this.myStfis_criacao_sessa_id;
                        this.mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Criacao.ID = this.myStfis_criacao_sessa_id;
                        this.mySessao_Criacao.Carregar();

                        this.mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return this.mySessao_Criacao;
            }
            set
            {
                this.mySessao_Criacao = value;

                if (value != null) this.myStfis_criacao_sessa_id = this.mySessao_Criacao.ID;
                else this.myStfis_criacao_sessa_id = string.Empty;
            }
        }
        /// <summary>
        /// Data de criação do registro.<br/>
        /// <b>Atenção!</b> Apenas leitura. Preenchida no backend.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Despite its name, this is the alteration session key, not the creation one.
        /// </summary>
        public string Sessao_ID => this.myStfis_alteracao_sessa_id;
        /// <summary>
        /// A Sessão onde o registro foi alterado.<br/>
        /// Não é a Sessão com a qual o objeto foi instanciado.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (this.mySessao_Alteracao == null && this.myStfis_alteracao_sessa_id != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Alteracao.ID = this.myStfis_alteracao_sessa_id;
                        this.mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Alteracao.ID = this.myStfis_alteracao_sessa_id;
                        this.mySessao_Alteracao.Carregar();

                        this.mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return this.mySessao_Alteracao;
            }
            set
            {
                this.mySessao_Alteracao = value;

                if (value != null) this.myStfis_alteracao_sessa_id = this.mySessao_Alteracao.ID;
                else this.myStfis_alteracao_sessa_id = string.Empty;
            }
        }
        /// <summary>
        /// Data de alteração do registro.<br/>
        /// <b>Atenção!</b> Apenas leitura. Preenchida no backend.
        /// </summary>
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        #endregion

        #region
        /// <summary>
        /// Free-text observations, the one editable field sent on both insert and update.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #endregion

        #region Itens

        /// <summary>
        /// Keys use an empty string, or int.MinValue for the invoice, to mean no related record;
        /// each object field beside a key is its lazy cache.
        /// </summary>
        private string myStfis_site = string.Empty;
        private clsFilial myFilial = null;

        private int myStfis_fiou_id = int.MinValue;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;

        private string myStfis_stftp_id = string.Empty;
        private clsSolicitacao_Tratativa_Fiscal_Tipo myTipo = null;

        private string myStfis_stfsr_id = string.Empty;
        private clsSolicitacao_Tratativa_Fiscal_Retorno myRetorno = null;

        private string myStfis_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        private string myStfis_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        #endregion

        #endregion

        #region Construtores

        public clsSolicitacao_Tratativa_Fiscal(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Carrega este objeto a partir da propriedade <see cref="ID"/>
        /// </summary>
        public bool Carregar()
        {
            // A null, empty or whitespace ID is refused before any database call.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Carregar_ID");
            myQry.Adicionar_Parametro("@stfis_id", SqlDbType.Int, this.ID);
            try
            {
                // The result is read back from Retorno_DataSet; failures are rethrown through
                // Erros.Traduzir_Erro.
                this.myConexao.Carregar_Stored_Procedure(myQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row counts; with no row the fields stay unchanged and false is
            // returned.
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(myQry.Retorno_DataSet);
            }

            // The DataSet is disposed once its row count has been read.
            var blnRetorno = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myQry.Retorno_DataSet.Dispose();
            return blnRetorno;
        }

        /// <summary>
        /// Copies the first row and marks the object loaded; each cached related object is set to
        /// null so it reloads from its new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["stfis_id"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["stfis_observacoes"].ToString();
            // Convert.ToDateTime and Convert.ToInt32 throw on DBNull, so stfis_criacao_data,
            // stfis_alteracao_data and stfis_fiou_id must hold values in the returned row.
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stfis_criacao_data"]);
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stfis_alteracao_data"]);

            this.myStfis_site = dsQry.Tables[0].Rows[0]["stfis_site"].ToString();
            this.myFilial = null;

            this.myStfis_fiou_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["stfis_fiou_id"]);
            this.myNota_Fiscal_Propria = null;

            this.myStfis_stftp_id = dsQry.Tables[0].Rows[0]["stfis_stftp_id"].ToString();
            this.myTipo = null;

            this.myStfis_stfsr_id = dsQry.Tables[0].Rows[0]["stfis_stfsr_id"].ToString();
            this.myRetorno = null;

            this.myStfis_criacao_sessa_id = dsQry.Tables[0].Rows[0]["stfis_criacao_sessa_id"].ToString();
            this.mySessao_Criacao = null;

            this.myStfis_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["stfis_alteracao_sessa_id"].ToString();
            this.mySessao_Alteracao = null;
        }

        /// <summary>
        /// Inserts or updates depending on whether ID is blank. The audit session sent is the one
        /// the object was constructed with (mySessao), not Sessao_Criacao or Sessao_Alteracao.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure myQry;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // Insert path: @chave receives the new key. The branch, invoice, type and return
                // keys are sent only here, so an update does not change them.
                myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Salvar_Inserir");
                myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                myQry.Adicionar_Parametro("@stfis_site", SqlDbType.VarChar, this.myStfis_site);

                myQry.Adicionar_Parametro("@stfis_fiou_id", SqlDbType.Int, this.myStfis_fiou_id);

                myQry.Adicionar_Parametro("@stfis_stftp_id", SqlDbType.Int, this.myStfis_stftp_id);

                myQry.Adicionar_Parametro("@stfis_stfsr_id", SqlDbType.Int, this.myStfis_stfsr_id);
            }
            else
            {
                // Update path: only the ID identifies the row; the session and observations follow
                // below.
                myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Salvar_Atualizar");
                myQry.Adicionar_Parametro("@stfis_id", SqlDbType.Int, this.ID);
            }

            // Both paths send the constructing session's ID and the observations.
            myQry.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID);
            myQry.Adicionar_Parametro("@stfis_observacoes", SqlDbType.VarChar, this.Observacoes);

            try
            {
                this.myConexao.Executar_Stored_Procedure(myQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only after an insert, so the new key is read from the return value
            // (a returned 42 becomes ID "42") and the object is marked loaded. Data_Criacao and
            // Data_Alteracao are not refreshed here.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = myQry.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID; the object keeps its ID and fields afterwards, so a later Salvar would
        /// take the update path.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var myQry = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Excluir");
            myQry.Adicionar_Parametro("@stfis_id", SqlDbType.Int, this.ID);
            try
            {
                this.myConexao.Executar_Stored_Procedure(myQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
