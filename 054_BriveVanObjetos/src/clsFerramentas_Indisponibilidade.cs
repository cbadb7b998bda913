/*
 * Represents one period in which a tool is unavailable: a start date, an optional end date, a
 * blocking flag and an observation, tied by stored keys to the tool and to the session that
 * created it. The Ferramenta and Sessao_Criacao getters build and load those related objects on
 * first read. They reuse the shared connection when it is open; otherwise they open one from its
 * connection string and close it afterwards. Salvar and Carregar insert, update or read one period
 * by ID. Carregar_Ferramentas_Indisponibilidade returns the raw rows for one tool, and
 * clsFerramenta uses those rows to load each period.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsFerramentas_Indisponibilidade : ClasseBase
    {
        #region "Propriedades Privadas"
        /// <summary>
        /// These keys let the related objects be loaded lazily. They are set by the public setters
        /// and by _Carregar_Campos.
        /// </summary>
        private String mySessao_Criacao_ID { get; set; } = String.Empty;
        private String myFerramenta_ID { get; set; } = String.Empty;
        #endregion

        #region "Propriedades Públicas"
        //Objetos
        private clsFerramenta myFerramenta = null;
        public clsFerramenta Ferramenta
        {
            get
            {
                // A load happens only when no object is cached and a key is known. When both are
                // empty, the getter returns null.
                if (this.myFerramenta == null && this.myFerramenta_ID != String.Empty)
                {
                    // An open shared connection is reused. Otherwise the tool gets its own
                    // connection from the connection string, and that connection is closed once
                    // the load finishes.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFerramenta = new clsFerramenta(this.mySessao, this.myConexao);
                        this.myFerramenta.ID = this.myFerramenta_ID;
                        this.myFerramenta.Carregar();
                    }
                    else
                    {
                        this.myFerramenta = new clsFerramenta(this.mySessao, this.myConexao.String_Conexao);
                        this.myFerramenta.ID = this.myFerramenta_ID;
                        this.myFerramenta.Carregar();
                        this.myFerramenta.Conexao.Fechar();
                    }
                }

                return this.myFerramenta;
            }
            set
            {
                this.myFerramenta = value;
                // Keeps the stored key in step with the object; assigning null clears both.
                this.myFerramenta_ID = this.myFerramenta?.ID ?? String.Empty;
            }
        }
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Works the same way as Ferramenta, but the session is built with myUsuario
                // instead of mySessao.
                if (this.mySessao_Criacao == null && this.mySessao_Criacao_ID != String.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Criacao.ID = this.mySessao_Criacao_ID;
                        this.mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Criacao.ID = this.mySessao_Criacao_ID;
                        this.mySessao_Criacao.Carregar();
                        this.mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return this.mySessao_Criacao;
            }
            set
            {
                this.mySessao_Criacao = value;
                this.mySessao_Criacao_ID = this.mySessao_Criacao?.ID ?? String.Empty;
            }
        }
        //Campos
        public String ID { get; set; } = String.Empty;
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;
        public String Observacao { get; set; } = String.Empty;
        public Boolean Bloqueio { get; set; } = false;
        #endregion

        #region "Construtores"
        public clsFerramentas_Indisponibilidade(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFerramentas_Indisponibilidade(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFerramentas_Indisponibilidade(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Métodos Públicos"
        /// <summary>
        /// An insert reads myFerramenta and mySessao_Criacao directly rather than through the lazy
        /// getters, so both must have been assigned through their setters first. An update sends
        /// only the ID, end date, flag and observation, so this method never changes the tool, the
        /// start date or the creating session once a period exists.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure spQry;
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Salvar_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                spQry.Adicionar_Parametro("@frind_ferra_id", System.Data.SqlDbType.Int, this.myFerramenta.ID, false);
                spQry.Adicionar_Parametro("@frind_inicio", System.Data.SqlDbType.DateTime, this.Data_Inicio, false);
                spQry.Adicionar_Parametro("@frind_sessa_id", System.Data.SqlDbType.Int, this.mySessao_Criacao.ID, false);
            }
            else
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Salvar_Atualizar");
                spQry.Adicionar_Parametro("@frind_id", System.Data.SqlDbType.Int, this.ID, false);
            }
            // DateTime.MinValue means no end date and is sent as NULL; _Carregar_Campos maps NULL
            // back to MinValue.
            if (this.Data_Fim != DateTime.MinValue)
                spQry.Adicionar_Parametro("@frind_fim", System.Data.SqlDbType.DateTime, this.Data_Fim, false);
            else
                spQry.Adicionar_Parametro("@frind_fim", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
            spQry.Adicionar_Parametro("@frind_gera_bloqueio", System.Data.SqlDbType.Bit, this.Bloqueio, false);
            spQry.Adicionar_Parametro("@frind_observacoes", System.Data.SqlDbType.VarChar, this.Observacao, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // The new key is taken from the return value only after the single call succeeds.
            // Unlike clsFerramenta.Salvar, this method opens no transaction of its own.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = spQry.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        /// <summary>
        /// Needs a non-blank ID and runs the delete procedure once; the object's fields are left
        /// unchanged.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var spQry = new EVRANO.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Excluir");
            spQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Returns true and fills the fields when a row comes back. Otherwise it returns false and
        /// leaves the fields as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Carregar_ID");
            spQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(spQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spQry.Retorno_DataSet);
            }
            Boolean bRetorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return bRetorno;
        }
        /// <summary>
        /// The check reads myFerramenta, but the parameter uses myFerramenta_ID; the setter keeps
        /// the two in step. A tool key set only by _Carregar_Campos does not fill myFerramenta, so
        /// it fails this check. The DataSet is returned undisposed and belongs to the caller.
        /// </summary>
        public DataSet Carregar_Ferramentas_Indisponibilidade()
        {
            if (String.IsNullOrWhiteSpace(this.myFerramenta?.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Carregar");
            spQry.Adicionar_Parametro("@frind_ferra_id", System.Data.SqlDbType.Int, this.myFerramenta_ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(spQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            return spQry.Retorno_DataSet;
        }
        /// <summary>
        /// Requires at least one row in Tables[0]. Only keys are stored for related objects.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["frind_id"].ToString();
            this.myFerramenta_ID = dsQry.Tables[0].Rows[0]["frind_ferra_id"].ToString();
            // The start date is converted without a NULL check, so a NULL start would make
            // Convert.ToDateTime throw.
            this.Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["frind_inicio"]);
            // A NULL end date sets Data_Fim to MinValue.
            if (dsQry.Tables[0].Rows[0]["frind_fim"] != DBNull.Value)
                this.Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["frind_fim"]);
            else
                this.Data_Fim = DateTime.MinValue;
            this.Observacao = dsQry.Tables[0].Rows[0]["frind_observacoes"].ToString();
            this.Bloqueio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["frind_gera_bloqueio"]);
            // Clearing the cached session forces the next read of Sessao_Criacao to load the
            // session matching the new key.
            this.mySessao_Criacao = null;
            this.mySessao_Criacao_ID = dsQry.Tables[0].Rows[0]["frind_sessa_id"].ToString();
        }
        #endregion
    }
}
