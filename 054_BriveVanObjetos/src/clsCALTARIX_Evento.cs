/*
 * Records audit events through stored procedures and reads them back by ID. Registrar_Evento is
 * the usual entry point: it demands a connection already inside a transaction, copies the event
 * definition and parameters onto a new instance, and calls Inserir. Inserir writes the event row.
 * When restrictions are given, it inserts one security child row per item inside a nested
 * transaction. When both before and after snapshots are given, it stores their differences as an
 * XML trace. Carregar fills the fields from one result row, while the session and event type are
 * kept as IDs and loaded lazily on first read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsCALTARIX_Evento : ClasseBase
    {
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
        /// Nao_Setado is the default of Nivel. Inserir sends the level cast to int into a TinyInt
        /// parameter, and _Carregar_Campos maps the stored number back through Int16.
        /// </summary>
        public enum eNivel
        {
            Nao_Setado = -1,
            Informativo = 0,
            Aviso = 1,
            Critico = 2,
            Seguranca = 3
        }

        /// <summary>
        /// Lazily loaded: the type object is built only when nothing is cached and an ID is known.
        /// With an open connection the load shares it. Otherwise the type object connects from the
        /// connection string, and its connection is closed right after Carregar. The setter keeps
        /// the cached object and the ID in step, and assigning null clears the object and sets the
        /// ID to null through the null-conditional.
        /// </summary>
        public clsCALTARIX_Tipo_Evento Tipo_Evento
        {
            get
            {
                if (myCALTARIX_Tipo_Evento == null && myCpdev_cpdtv_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Tipo_Evento = new clsCALTARIX_Tipo_Evento(this.mySessao, myConexao);
                        myCALTARIX_Tipo_Evento.ID = this.myCpdev_cpdtv_id;
                        myCALTARIX_Tipo_Evento.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Tipo_Evento = new clsCALTARIX_Tipo_Evento(this.mySessao, this.myConexao.String_Conexao);
                        myCALTARIX_Tipo_Evento.ID = this.myCpdev_cpdtv_id;
                        myCALTARIX_Tipo_Evento.Carregar();
                        myCALTARIX_Tipo_Evento.Conexao.Fechar();
                    }

                }
                return myCALTARIX_Tipo_Evento;
            }
            set
            {
                myCALTARIX_Tipo_Evento = value;
                myCpdev_cpdtv_id = myCALTARIX_Tipo_Evento?.ID;
            }
        }

        /// <summary>
        /// Has a private setter and is assigned only in _Carregar_Campos, so it stays
        /// DateTime.MinValue until a load; Inserir does not send it.
        /// </summary>
        public DateTime Data { get; private set; } = DateTime.MinValue;
        public string Descricao { get; set; } = string.Empty;
        public string Fonte { get; set; } = string.Empty;
        public eNivel Nivel { get; set; } = eNivel.Nao_Setado;
        public string Info_Tabela { get; set; } = string.Empty;
        public string Info_Chave { get; set; } = string.Empty;
        /// <summary>
        /// In this class Info_XML_1, Info_XML_2 and Trace_Log_XML are set only from a loaded row,
        /// and Inserir does not send them.
        /// </summary>
        public string Info_XML_1 { get; internal set; } = string.Empty;
        public string Info_XML_2 { get; internal set; } = string.Empty;
        public string Info_Documento { get; set; } = string.Empty;
        public string Info_Observacoes { get; set; } = string.Empty;
        public string Info_Observacoes_XML { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        public int Mensagem_ID { get; set; } = 0;
        public string Trace_Log_XML { get; internal set; } = string.Empty;
        /// <summary>
        /// Same lazy pattern as Tipo_Evento, keyed by the stored session ID, with the session built
        /// for myUsuario. Inserir sends mySessao.ID, the session given to the constructor, not this
        /// property.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && mySessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(this.myUsuario, myConexao);
                        mySessao_Criacao.ID = this.mySessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        mySessao_Criacao.ID = this.mySessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }

                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                mySessa_id = mySessao_Criacao?.ID;
            }
        }

        /// <summary>
        /// Backing IDs for the two lazy properties. An empty string means there is nothing to load,
        /// and _Carregar_Campos resets the paired object to null whenever it replaces an ID.
        /// </summary>
        private string mySessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        private string myCpdev_cpdtv_id = string.Empty;
        private clsCALTARIX_Tipo_Evento myCALTARIX_Tipo_Evento = null;

        public clsCALTARIX_Evento(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCALTARIX_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao,
            sString_Conexao)
        {
        }

        public clsCALTARIX_Evento(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Overloads pass null for what is omitted. No restrictions means no nested transaction,
        /// and no snapshots means no trace.
        /// </summary>
        public void Inserir()
        {
            Inserir(null, null, null);
        }

        public void Inserir(List<clsRestricoes_Item> Restricoes)
        {
            Inserir(Restricoes, null, null);
        }

        public void Inserir(List<clsRestricoes_Item> Restricoes, DataSet dsAntes, DataSet dsDepois)
        {
            // The check is on the stored type ID, so Tipo_Evento must have been assigned or loaded
            // before inserting. Otherwise a translated missing-field error is raised before any
            // database work.
            if (string.IsNullOrWhiteSpace(myCpdev_cpdtv_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Tipo_Evento)));
            }

            EVRANO.Stored_Procedure objComando = new EVRANO.Stored_Procedure("sp_clsCALTARIX_Evento_Inserir");

            // @chave is the return value, and after execution it becomes ID as a string. For
            // example, a return of 42 gives ID "42", which the child rows and the trace insert
            // then use.
            objComando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objComando.Adicionar_Parametro("@cpdev_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objComando.Adicionar_Parametro("@cpdev_cpdtv_id", SqlDbType.Int, this.myCALTARIX_Tipo_Evento.ID, false);
            objComando.Adicionar_Parametro("@cpdev_descricao", SqlDbType.VarChar, this.Descricao, false);
            objComando.Adicionar_Parametro("@cpdev_fonte", SqlDbType.VarChar, this.Fonte, false);
            objComando.Adicionar_Parametro("@cpdev_nivel", SqlDbType.TinyInt, (int) this.Nivel, false);
            // Optional text fields that are empty or whitespace are sent as DBNull instead of "",
            // so the columns store NULL; for example, Info_Chave "  " is stored as NULL.
            if (!string.IsNullOrWhiteSpace(this.Info_Tabela))
                objComando.Adicionar_Parametro("@cpdev_tabela", SqlDbType.VarChar, this.Info_Tabela, false);
            else
                objComando.Adicionar_Parametro("@cpdev_tabela", SqlDbType.VarChar, DBNull.Value, false);
            if (!string.IsNullOrWhiteSpace(this.Info_Chave))
                objComando.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, this.Info_Chave, false);
            else
                objComando.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, DBNull.Value, false);
            if (!string.IsNullOrWhiteSpace(this.Info_Documento))
                objComando.Adicionar_Parametro("@cpdev_documento", SqlDbType.VarChar, this.Info_Documento, false);
            else
                objComando.Adicionar_Parametro("@cpdev_documento", SqlDbType.VarChar, DBNull.Value, false);
            if (!string.IsNullOrWhiteSpace(this.Info_Observacoes))
                objComando.Adicionar_Parametro("@cpdev_memo", SqlDbType.VarChar, this.Info_Observacoes, false);
            else
                objComando.Adicionar_Parametro("@cpdev_memo", SqlDbType.VarChar, DBNull.Value, false);
            if (!string.IsNullOrWhiteSpace(this.Info_Observacoes_XML))
            {
                objComando.Adicionar_Parametro("@cpdev_xml_memo", SqlDbType.Xml, this.Info_Observacoes_XML, false);
            }
            else
                objComando.Adicionar_Parametro("@cpdev_xml_memo", SqlDbType.Xml, DBNull.Value, false);

            objComando.Adicionar_Parametro("@cpdev_msg_id", SqlDbType.Int, this.Mensagem_ID, false);

            bool bTransacao_Aberta = false;
            try
            {
                // The nested transaction is opened only when restrictions are passed, so the event
                // row and its child rows commit or roll back together. Without restrictions the
                // event row runs in whatever transaction the connection already has.
                if (Restricoes != null)
                {
                    //inicia nested transaction
                    this.myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;
                }

                base.myConexao.Executar_Stored_Procedure(objComando);
                ID = objComando.Retorno_Valor.ToString();
                myCarregado = true;

                if (Restricoes != null)
                {
                    // Each child row gets this event as parent, so the ID set just above must
                    // already exist. An empty list still opens and commits the nested transaction.
                    foreach (clsRestricoes_Item res in Restricoes)
                    {
                        clsCALTARIX_Evento_Seg cpdevSeg = new clsCALTARIX_Evento_Seg(mySessao, myConexao);
                        cpdevSeg.CALTARIX_Evento = this;
                        cpdevSeg.Descricao = res.Descricao;
                        cpdevSeg.Diretiva = res.Diretiva;
                        cpdevSeg.Modo_Autorizacao = res.Modo_Autorizacao;
                        cpdevSeg.Situacao = res.Situacao;
                        cpdevSeg.Usuario_Autorizador_ID = res.Usuario_Autorizador_ID;
                        cpdevSeg.Inserir();

                    }

                    this.myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }

                // The trace needs both snapshots, and if either is null or the comparison returns
                // null, no trace row is written. It runs after the nested commit, so a failure
                // here rolls nothing back in this method.
                if (dsAntes != null && dsDepois != null)
                {
                    DataSet dsDiferencas = dsAntes.CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(dsDepois);
                    if (dsDiferencas != null)
                    {
                        objComando = new EVRANO.Stored_Procedure("sp_clsCALTARIX_Evento_Inserir_Trace");
                        objComando.Adicionar_Parametro("@cpdev_id", SqlDbType.Int, this.ID, false);
                        objComando.Adicionar_Parametro("@cpdev_xml_trace", SqlDbType.Xml, dsDiferencas.GetXml(), false);

                        base.myConexao.Executar_Stored_Procedure(objComando);
                    }
                }
            }
            catch (Exception eTeste)
            {
                // The rollback covers only the nested transaction opened above. Every exception is
                // translated by Erros.Traduzir_Erro and rethrown.
                if (bTransacao_Aberta) { this.myConexao.Transacao_Rollback(); }
                throw Erros.Traduzir_Erro(eTeste);
            }
        }

        /// <summary>
        /// Needs a non-blank ID. Returns true and fills the fields when the procedure returns at
        /// least one row. Returns false and leaves every field unchanged when it returns none. The
        /// result DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure objComando = new EVRANO.Stored_Procedure("sp_clsCALTARIX_Evento_Carregar_ID");

            objComando.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);

            try
            {
                base.myConexao.Carregar_Stored_Procedure(objComando, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.RS1);
            }
            catch (Exception eTeste)
            {
                throw Erros.Traduzir_Erro(eTeste);
            }

            if (objComando.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objComando.Retorno_DataSet);
            }

            bool lTeste = objComando.Retorno_DataSet.Tables[0].Rows.Count > 0 ? true : false;

            objComando.Retorno_DataSet.Dispose();
            objComando = null;

            return lTeste;
        }

        /// <summary>
        /// Reads only the first row. The cached Sessao_Criacao and Tipo_Evento are cleared so the
        /// next read of either property loads from the new IDs rather than returning a stale
        /// object.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cpdev_id"].ToString();
            this.Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cpdev_data"]);
            this.Descricao = dsQry.Tables[0].Rows[0]["cpdev_descricao"].ToString();
            this.Fonte = dsQry.Tables[0].Rows[0]["cpdev_fonte"].ToString();
            this.Nivel = (eNivel) Convert.ToInt16(dsQry.Tables[0].Rows[0]["cpdev_nivel"]);
            this.Info_Tabela = dsQry.Tables[0].Rows[0]["cpdev_tabela"].ToString();
            this.Info_Chave = dsQry.Tables[0].Rows[0]["cpdev_chave"].ToString();
            this.Info_XML_1 = dsQry.Tables[0].Rows[0]["cpdev_xml_1"].ToString();
            this.Info_XML_2 = dsQry.Tables[0].Rows[0]["cpdev_xml_2"].ToString();
            this.Info_Documento = dsQry.Tables[0].Rows[0]["cpdev_documento"].ToString();
            this.Info_Observacoes = dsQry.Tables[0].Rows[0]["cpdev_memo"].ToString();
            this.Info_Observacoes_XML = dsQry.Tables[0].Rows[0]["cpdev_xml_memo"].ToString();
            this.mySessa_id = dsQry.Tables[0].Rows[0]["cpdev_sessa_id"].ToString();
            this.mySessao_Criacao = null; //Reinicia carregamento
            this.myCpdev_cpdtv_id = dsQry.Tables[0].Rows[0]["cpdev_cpdtv_id"].ToString();
            this.myCALTARIX_Tipo_Evento = null; //Reinicia carregamento
            this.Trace_Log_XML = dsQry.Tables[0].Rows[0]["cpdev_xml_trace"].ToString();
        }

        /// <summary>
        /// These overloads forward null for restrictions and snapshots to the full version.
        /// </summary>
        public static void Registrar_Evento(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao,
            Objetos.Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params)
        {
            Registrar_Evento(objSessao, objConexao, Evento, Params, null, null, null);
        }

        public static void Registrar_Evento(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao,
            Objetos.Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params,
            List<clsRestricoes_Item> Restricoes_Item)
        {
            Registrar_Evento(objSessao, objConexao, Evento, Params, Restricoes_Item, null, null);
        }

        public static void Registrar_Evento(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao,
            Objetos.Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params,
            List<clsRestricoes_Item> Restricoes_Item, DataSet dsAntes, DataSet dsDepois)
        {
            // The connection must already be in a transaction, and this is checked before the
            // parameters. Inserir's nested transaction, when opened, sits inside it.
            if (!objConexao.Em_Transacao)
                throw new Exception(
                    "O método clsCALTARIX_Evento.Registrar_Evento() exige uma conexão com transação pendente.");
            // Example: with Fonte "Estoque", the message reads
            // "clsCALTARIX_Evento.Registrar_Evento::Params.Evento| Fonte: Estoque".
            string sMsgParams = "{0}| Fonte: " + Params.Fonte;

            if (Evento == null)
                throw new ParametroInvalido_Exception(string.Format(sMsgParams,
                    "clsCALTARIX_Evento.Registrar_Evento::Params.Evento"));

            // Fonte is required, and the error message here names only the field.
            if (string.IsNullOrWhiteSpace(Params.Fonte))
                throw new ParametroInvalido_Exception("clsCALTARIX_Evento.Registrar_Evento::Params.Fonte");

            clsCALTARIX_Evento caltarixEvento = new clsCALTARIX_Evento(objSessao, objConexao);
            caltarixEvento.Mensagem_ID = Evento.ID;
            // The event type is assigned as an unloaded object whose ID is the numeric value of
            // Evento.Tipo_Evento, so 6 becomes "6". Its setter also stores that ID, which
            // Inserir's check then finds filled.
            caltarixEvento.Tipo_Evento = new clsCALTARIX_Tipo_Evento(objSessao, objConexao)
                {ID = ((int) Evento.Tipo_Evento).ToString()};
            caltarixEvento.Descricao = Evento.Descricao;
            caltarixEvento.Fonte = Params.Fonte;
            caltarixEvento.Nivel = Evento.Nivel;
            // Table and level come from the event definition, while key, document and both forms
            // of notes come from Params.
            caltarixEvento.Info_Tabela = Evento.Tabela;
            caltarixEvento.Info_Chave = Params.Info_Chave;
            caltarixEvento.Info_Documento = Params.Documento;
            caltarixEvento.Info_Observacoes = Params.Info_Observacoes;
            caltarixEvento.Info_Observacoes_XML = Params.Pegar_Info_Observacoes_XML();
            caltarixEvento.Inserir(Restricoes_Item, dsAntes, dsDepois);
        }
    }
}
