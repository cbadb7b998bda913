/*
 * Records audit events in the database and reads them back through stored procedures.
 * Registrar_Evento builds an event from a message definition and caller parameters, then calls
 * Inserir. Inserir runs the insert procedure, writes one security-restriction row per item inside
 * its own transaction when a list is given, and stores an XML diff of two DataSets when both are
 * given. Carregar fetches one event by ID and _Carregar_Campos copies its columns into the
 * properties. The event type and the creating session are kept as raw ids and loaded on first
 * read, and setting either object also updates its id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCALTARIX_Evento : ClasseBase        
    {
        /// <summary>
        /// Severity stored in cpdev_nivel as its integer value; Nao_Setado is the default until a
        /// level is assigned.
        /// </summary>
        public enum eNivel
        {
            Nao_Setado = -1,
            Informativo = 0,
            Aviso = 1,
            Critico = 2,
            Seguranca = 3
        }

        public enum eTipo_Evento
        {
            Informativo = 0,
            Logon = 1,
            Logoff = 2,
            Processo_Inicio = 3,
            Processo_Fim = 4,
            Processo = 5,
            Inclusao = 6,
            Alteracao = 7,
            Exclusao = 8,
            Cancelamento = 9,
            Tela_Abertura = 10,
            Tela_Fechamento = 11,
            Autenticacao = 12,
            Parametrizacao = 13
        }

        /// <summary>
        /// On first read, when only the id is known, the type is loaded from the database. With an
        /// open connection that connection is reused; otherwise a separate one is built from the
        /// connection string, used for the load, then closed so nothing stays open. The result is
        /// cached until _Carregar_Campos clears it.
        /// </summary>
        public clsCALTARIX_Tipo_Evento Tipo_Evento
        {
            get
            {
                if ((this.myCALTARIX_Tipo_Evento==null) && (this.myCpdev_cpdtv_id != string.Empty))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCALTARIX_Tipo_Evento = new clsCALTARIX_Tipo_Evento(this.mySessao, this.myConexao);
                        this.myCALTARIX_Tipo_Evento.ID = this.myCpdev_cpdtv_id;
                        this.myCALTARIX_Tipo_Evento.Carregar();
                    }
                    else
                    {
                        this.myCALTARIX_Tipo_Evento = new clsCALTARIX_Tipo_Evento(this.mySessao, this.myConexao.String_Conexao);
                        this.myCALTARIX_Tipo_Evento.ID = this.myCpdev_cpdtv_id;
                        this.myCALTARIX_Tipo_Evento.Carregar();
                        this.myCALTARIX_Tipo_Evento.Conexao.Fechar();
                    }
                }

                return myCALTARIX_Tipo_Evento;
            }

            set
            {
                // Keeps the id in step with the object, because Inserir checks myCpdev_cpdtv_id;
                // assigning null clears the id too.
                myCALTARIX_Tipo_Evento = value;

                if (myCALTARIX_Tipo_Evento != null)
                {
                    myCpdev_cpdtv_id = myCALTARIX_Tipo_Evento.ID;
                }
                else
                {
                    myCpdev_cpdtv_id = null;
                }
            }
        }


        /// <summary>
        /// Set only when loading from the database; Inserir does not send it, so a freshly inserted
        /// event keeps MinValue.
        /// </summary>
        public DateTime Data {get; private set; } = DateTime.MinValue;
        public string Descricao { get; set; } = string.Empty;
        public string Fonte { get; set; } = string.Empty;
        public eNivel Nivel { get; set; } = eNivel.Nao_Setado;
        public string Info_Tabela { get; set; } = string.Empty;
        public string Info_Chave { get; set; } = string.Empty;
        /// <summary>
        /// Info_XML_1 and Info_XML_2 are filled only by _Carregar_Campos and are never written by
        /// Inserir.
        /// </summary>
        public string Info_XML_1 { get; internal set; } = string.Empty;
        public string Info_XML_2 { get; internal set; } = string.Empty;

        public string Info_Documento { get; set; } = string.Empty;
        public string Info_Observacoes { get; set; } = string.Empty;
        public string Info_Observacoes_XML { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Always sent on insert, so 0 is stored when no message id has been set.
        /// </summary>
        public int Mensagem_ID { get; set; } = 0;

        /// <summary>
        /// Loads in the same way as Tipo_Evento, keyed by mySessa_id from cpdev_sessa_id, and
        /// builds the session object with myUsuario. Inserir does not read this property; it
        /// records the current session's id instead.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if ((this.mySessao_Criacao == null) && (this.mySessa_id != string.Empty))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Criacao.ID = this.mySessa_id;
                        this.mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Criacao.ID = this.mySessa_id;
                        this.mySessao_Criacao.Carregar();
                        this.mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }

            set
            {
                mySessao_Criacao = value;

                if (mySessao_Criacao != null)
                {
                    mySessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    mySessa_id = null;
                }
            }
        }

        /// <summary>
        /// Holds the cpdev_xml_trace column after a load; on insert the trace is written by a
        /// separate procedure instead.
        /// </summary>
        public string Trace_Log_XML { get; internal set; } = string.Empty;

        /// <summary>
        /// Raw ids behind the lazily loaded properties; the getters treat an empty string as
        /// nothing to load.
        /// </summary>
        private string mySessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string myCpdev_cpdtv_id = string.Empty;
        private clsCALTARIX_Tipo_Evento myCALTARIX_Tipo_Evento = null;
        
        public clsCALTARIX_Evento(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsCALTARIX_Evento (clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }
        public clsCALTARIX_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

#region Persistência
        private void Salvar()
        { }

        public void Inserir ()
        {
            this.Inserir(null, null, null);
        }

        public void Inserir(List<clsRestricoes_Item> Restricoes)
        {
            this.Inserir(Restricoes, null, null);
        }

        public void Inserir (List<clsRestricoes_Item> Restricoes, DataSet dsAntes, DataSet dsDepois)
        {
            if (string.IsNullOrWhiteSpace(this.myCpdev_cpdtv_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Evento"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Evento_Inserir");
            objCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objCmd.Adicionar_Parametro("@cpdev_sessa_id", SqlDbType.Int, this.mySessao.ID);
            // The id is read from the type object rather than from myCpdev_cpdtv_id, so the type
            // must have been assigned through Tipo_Evento before this call.
            objCmd.Adicionar_Parametro("@cpdev_cpdtv_id", SqlDbType.Int, this.myCALTARIX_Tipo_Evento.ID);
            objCmd.Adicionar_Parametro("@cpdev_descricao", SqlDbType.VarChar, this.Descricao);
            objCmd.Adicionar_Parametro("@cpdev_fonte", SqlDbType.VarChar, this.Fonte);
            // Sent as the enum's number; for example, Aviso goes as 1.
            objCmd.Adicionar_Parametro("@cpdev_nivel", SqlDbType.TinyInt, (int)this.Nivel);

            // Whitespace-only values count as empty, so a value of "  " is stored as NULL rather
            // than as spaces.
            if (!string.IsNullOrWhiteSpace(this.Info_Tabela))
                objCmd.Adicionar_Parametro("@cpdev_tabela", SqlDbType.VarChar, this.Info_Tabela);
            else
                objCmd.Adicionar_Parametro("@cpdev_tabela", SqlDbType.VarChar, DBNull.Value);

            if (!string.IsNullOrWhiteSpace(this.Info_Chave))
                objCmd.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, this.Info_Chave);
            else
                objCmd.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, DBNull.Value);

            if (!string.IsNullOrWhiteSpace(this.Info_Documento))
                objCmd.Adicionar_Parametro("@cpdev_documento", SqlDbType.VarChar, this.Info_Documento);
            else
                objCmd.Adicionar_Parametro("@cpdev_documento", SqlDbType.VarChar, DBNull.Value);

            if (!string.IsNullOrWhiteSpace(this.Info_Observacoes))
                objCmd.Adicionar_Parametro("@cpdev_memo", SqlDbType.VarChar, this.Info_Observacoes);
            else
                objCmd.Adicionar_Parametro("@cpdev_memo", SqlDbType.VarChar, DBNull.Value);

            if (!string.IsNullOrWhiteSpace(this.Info_Observacoes_XML))
            {
                objCmd.Adicionar_Parametro("@cpdev_xml_memo", SqlDbType.Xml, this.Info_Observacoes_XML);
            }
            else
            {
                objCmd.Adicionar_Parametro("@cpdev_xml_memo", SqlDbType.Xml, DBNull.Value);
            }

            objCmd.Adicionar_Parametro("@cpdev_msg_id", SqlDbType.Int, this.Mensagem_ID);

            bool bTransacao_Aberta = false;
            try
            {
                if (Restricoes != null)
                {
                    this.myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;
                }

                this.myConexao.Executar_Stored_Procedure(objCmd);

                // ID must be set before the restriction rows are written, because each row links
                // back to this event.
                this.ID = objCmd.Retorno_Valor.ToString();
                this.myCarregado = true;

                if (Restricoes != null)
                {
                    foreach (clsRestricoes_Item oR in Restricoes)
                    {
                        clsCALTARIX_Evento_Seg objSeg = new clsCALTARIX_Evento_Seg (this.mySessao, this.myConexao);

                        // Each restriction row copies its fields from the item and references this
                        // event through the ID just assigned.
                        objSeg.CALTARIX_Evento = this;
                        objSeg.Descricao = oR.Descricao;
                        objSeg.Diretiva = oR.Diretiva;
                        objSeg.Modo_Autorizacao = oR.Modo_Autorizacao;
                        objSeg.Situacao = oR.Situacao;
                        objSeg.Usuario_Autorizador_ID = oR.Usuario_Autorizador_ID;

                        objSeg.Inserir();
                    }

                    // The commit happens before the trace step, so a trace failure afterwards does
                    // not undo the event or its restrictions.
                    this.myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }

                // The trace is written only when both DataSets are given and the difference helper
                // returns a DataSet. Its XML goes to a second procedure keyed by the new ID.
                if (dsAntes != null && dsDepois != null)
                {
                    DataSet d = Extensoes.CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(dsAntes, dsDepois);

                    if (d != null)
                    {
                        objCmd = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Evento_Inserir_Trace");
                        objCmd.Adicionar_Parametro("@cpdev_id", SqlDbType.Int, this.ID);
                        objCmd.Adicionar_Parametro("@cpdev_xml_trace", SqlDbType.Xml, d.GetXml());
                        this.myConexao.Executar_Stored_Procedure(objCmd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rolls back only the transaction opened above; without a restriction list nothing
                // is rolled back here.
                if (bTransacao_Aberta) { this.myConexao.Transacao_Rollback(); }
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Throws when ID is blank. When the procedure finds the event, it fills every field from
        /// the first row and returns true. When no rows come back, it returns false and leaves the
        /// properties unchanged. The result DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Evento_Carregar_ID");
            objCmd.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objCmd.Retorno_DataSet);
            }

            bool ret = (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;
            return ret;
        }

        /// <summary>
        /// Reads only the first row. NULL columns become empty strings through ToString, but
        /// cpdev_data and cpdev_nivel must hold values for the Convert calls to succeed.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cpdev_id"].ToString();
            this.Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cpdev_data"]);
            this.Descricao = dsQry.Tables[0].Rows[0]["cpdev_descricao"].ToString();
            this.Fonte = dsQry.Tables[0].Rows[0]["cpdev_fonte"].ToString();
            this.Nivel = (eNivel)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cpdev_nivel"]);
            this.Info_Tabela = dsQry.Tables[0].Rows[0]["cpdev_tabela"].ToString();
            this.Info_Chave = dsQry.Tables[0].Rows[0]["cpdev_chave"].ToString();
            this.Info_XML_1 = dsQry.Tables[0].Rows[0]["cpdev_xml_1"].ToString();
            this.Info_XML_2 = dsQry.Tables[0].Rows[0]["cpdev_xml_2"].ToString();
            this.Info_Documento = dsQry.Tables[0].Rows[0]["cpdev_documento"].ToString();
            this.Info_Observacoes = dsQry.Tables[0].Rows[0]["cpdev_memo"].ToString();
            this.Info_Observacoes_XML = dsQry.Tables[0].Rows[0]["cpdev_xml_memo"].ToString();
            this.mySessa_id = dsQry.Tables[0].Rows[0]["cpdev_sessa_id"].ToString();
            // Clears the cached session and type so the lazy getters load them again for the ids
            // just read.
            this.mySessao_Criacao = null;
            this.myCpdev_cpdtv_id = dsQry.Tables[0].Rows[0]["cpdev_cpdtv_id"].ToString();
            this.myCALTARIX_Tipo_Evento = null;
            this.Trace_Log_XML = dsQry.Tables[0].Rows[0]["cpdev_xml_trace"].ToString();
        }

        /// <summary>
        /// These shorter overloads pass null for the restriction list and both DataSets, so Inserir
        /// opens no transaction of its own and writes no trace.
        /// </summary>
        public static void Registrar_Evento(clsSessao objSessao, ConexaoSqlClient objConexao, Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params)
        {
            clsCALTARIX_Evento.Registrar_Evento(objSessao, objConexao, Evento, Params, null, (DataSet)null, (DataSet)null);
        }

        public static void Registrar_Evento (clsSessao objSessao, ConexaoSqlClient objConexao, Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params, List<clsRestricoes_Item> Restricoes_Item)
        {
            clsCALTARIX_Evento.Registrar_Evento(objSessao, objConexao, Evento, Params, Restricoes_Item, (DataSet)null, (DataSet)null);
        }

        /// <summary>
        /// Checks first that the caller's connection is already inside a transaction, then inserts
        /// the event on that connection. Evento supplies the message id, type, description, level
        /// and table; Params supplies the source, key, document and observations.
        /// </summary>
        public static void Registrar_Evento(clsSessao objSessao, ConexaoSqlClient objConexao, Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params, List<clsRestricoes_Item> Restricoes_Item, DataSet dsAntes, DataSet dsDepois)
        {
            if (!objConexao.Em_Transacao)
                throw new Exception("O método " + "clsCALTARIX_Evento.Registrar_Evento()" + " exige uma conexão com transação pendente.");

            // {0} is filled with the failing parameter's name, e.g.
            // "clsCALTARIX_Evento.Registrar_Evento::Params.Evento| Fonte: Vendas".
            string sFonte = "{0}| Fonte: " + Params.Fonte;

            // Params.Fonte is read into sFonte before these checks, so Params must not be null.
            // Fonte must also be non-blank.
            if (Evento == null)
                throw new ParametroInvalido_Exception(string.Format(sFonte, "clsCALTARIX_Evento.Registrar_Evento::Params.Evento"));
            if (string.IsNullOrWhiteSpace(Params.Fonte))
                throw new ParametroInvalido_Exception("clsCALTARIX_Evento.Registrar_Evento::Params.Fonte");

            clsCALTARIX_Evento objCALTARIX_Evento = new clsCALTARIX_Evento(objSessao, objConexao);

            objCALTARIX_Evento.Mensagem_ID = Evento.ID;
            // An unloaded type object is built only to carry the id, which is the enum value's
            // number as text, so a value of 7 becomes "7". The setter copies that id into
            // myCpdev_cpdtv_id, which satisfies the check in Inserir.
            objCALTARIX_Evento.Tipo_Evento = new clsCALTARIX_Tipo_Evento(objSessao, objConexao) { ID = ((int)Evento.Tipo_Evento).ToString() };
            objCALTARIX_Evento.Descricao = Evento.Descricao;
            objCALTARIX_Evento.Fonte = Params.Fonte;
            objCALTARIX_Evento.Nivel = Evento.Nivel;
            objCALTARIX_Evento.Info_Tabela = Evento.Tabela;
            objCALTARIX_Evento.Info_Chave = Params.Info_Chave;
            objCALTARIX_Evento.Info_Documento = Params.Documento;
            objCALTARIX_Evento.Info_Observacoes = Params.Info_Observacoes;
            objCALTARIX_Evento.Info_Observacoes_XML = Params.Pegar_Info_Observacoes_XML();
            
            objCALTARIX_Evento.Inserir(Restricoes_Item, dsAntes, dsDepois);
        }
#endregion
    }
}
