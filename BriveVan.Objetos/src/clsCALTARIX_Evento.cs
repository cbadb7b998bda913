/*
 * Keeps one logged event as a database row that is read and written through stored procedures on
 * the inherited connection. Registrar_Evento is the static entry point: it demands a connection
 * already in a transaction, fills a new instance from an event descriptor and caller parameters,
 * then calls Inserir. Inserir stores the row and can insert one clsCALTARIX_Evento_Seg per
 * restriction inside a transaction it opens itself. It can also store an XML trace of what changed
 * between two DataSets. Carregar reads a row back by ID, and the creating session and event type
 * stay plain keys until their getters load them on demand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCALTARIX_Evento : ClasseBase
    {
        #region "Desenhos dos Niveis"
        /// <summary>
        /// Severity stored with the event. Nao_Setado (-1) is the default of a new instance, and
        /// the rest count up from 0, so Critico is 2 and Seguranca is 3.
        /// </summary>
        public enum eNivel
        {
            Nao_Setado = -1,
            Informativo = 0,
            Aviso,
            Critico,
            Seguranca
        }
        #endregion
        /// <summary>
        /// Kinds of event, numbered implicitly from 0, so Logon is 1 and Parametrizacao is 13.
        /// </summary>
        public enum eTipo_Evento
        {
            Informativo = 0,
            Logon,
            Logoff,
            Processo_Inicio,
            Processo_Fim,
            Processo,
            Inclusao,
            Alteracao,
            Exclusao,
            Cancelamento,
            Tela_Abertura,
            Tela_Fechamento,
            Autenticacao,
            Parametrizacao,
        }
        #region "Propriedades Próprias"
        #region "Sessao_Criacao"
        /// <summary>
        /// Cached session object. mySessa_id holds its key and is what _Carregar_Campos fills, so
        /// the object itself is only built when Sessao_Criacao is read.
        /// </summary>
        private clsSessao mySessao_Criacao;
        private string mySessa_id = string.Empty;
        public clsSessao Sessao_Criacao
        {
            // Loads only when nothing is cached and a key is known. An open connection is reused.
            // Otherwise the new object gets its own connection from the connection string, loads,
            // and has that connection closed right after, so no extra connection is left open.
            get
            {
                if (mySessao_Criacao == null && mySessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = mySessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = mySessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                // Setting the object also replaces the key, so a later reload agrees with the
                // object last assigned; assigning null makes the key null.
                mySessao_Criacao = value;
                mySessa_id = mySessao_Criacao?.ID;
            }
        }
        #endregion
        #region "Data"
        private DateTime myData = DateTime.MinValue;
        /// <summary>
        /// Only _Carregar_Campos sets this. Inserir does not, so a freshly inserted event keeps
        /// DateTime.MinValue until it is loaded again.
        /// </summary>
        public DateTime Data
        {
            get
            {
                return myData;
            }
            private set
            {
                myData = value;
            }
        }
        #endregion
        #region "Descricao"
        private string myDescricao = string.Empty;
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }
        #endregion
        #region "Fonte"
        private string myFonte = string.Empty;
        public string Fonte
        {
            get
            {
                return myFonte;
            }
            set
            {
                myFonte = value;
            }
        }
        #endregion
        #region "Nivel"
        private eNivel myNivel = eNivel.Nao_Setado;
        public eNivel Nivel
        {
            get
            {
                return myNivel;
            }
            set
            {
                myNivel = value;
            }
        }
        #endregion
        #region "Tabela"
        private string myInfo_Tabela = string.Empty;
        public string Info_Tabela
        {
            get
            {
                return myInfo_Tabela;
            }
            set
            {
                myInfo_Tabela = value;
            }
        }
        #endregion
        #region "Chave"
        private string myInfo_Chave = string.Empty;
        public string Info_Chave
        {
            get
            {
                return myInfo_Chave;
            }
            set
            {
                myInfo_Chave = value;
            }
        }
        #endregion
        #region "Info_XML1"
        /// <summary>
        /// Like Info_XML_2, this can only be set within the assembly. It is filled only from
        /// cpdev_xml_1 on load and is never sent by Inserir.
        /// </summary>
        private string myInfo_XML_1 = string.Empty;
        public string Info_XML_1
        {
            get
            {
                return myInfo_XML_1;
            }
            internal set
            {
                myInfo_XML_1 = value;
            }
        }
        #endregion
        #region "Info_XML2"
        private string myInfo_XML_2 = string.Empty;
        public string Info_XML_2
        {
            get
            {
                return myInfo_XML_2;
            }
            internal set
            {
                myInfo_XML_2 = value;
            }
        }
        #endregion
        #region "Documento"
        private string myInfo_Documento = string.Empty;
        public string Info_Documento
        {
            get
            {
                return myInfo_Documento;
            }
            set
            {
                myInfo_Documento = value;
            }
        }
        #endregion
        #region "Observacoes"
        private string myInfo_Observacoes = string.Empty;
        public string Info_Observacoes
        {
            get
            {
                return myInfo_Observacoes;
            }
            set
            {
                myInfo_Observacoes = value;
            }
        }
        #endregion
        #region "Info_Observacoes_XML"
        private string myInfo_Observacoes_XML = string.Empty;
        public string Info_Observacoes_XML
        {
            get
            {
                return myInfo_Observacoes_XML;
            }
            set
            {
                myInfo_Observacoes_XML = value;
            }
        }
        #endregion
        #region "Mensagem_ID"
        private int myMensagem_ID = 0;
        public int Mensagem_ID
        {
            get
            {
                return myMensagem_ID;
            }
            set
            {
                myMensagem_ID = value;
            }
        }
        #endregion
        #region "ID"
        /// <summary>
        /// Key of the stored row, kept as text. Inserir fills it from the procedure's return value,
        /// and Carregar requires it to be non-blank.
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
        #region "Trace_Log_XML"
        /// <summary>
        /// Filled only from cpdev_xml_trace on load. Inserir writes its trace through a separate
        /// procedure and does not update this property.
        /// </summary>
        private string myTrace_Log_XML = string.Empty;
        public string Trace_Log_XML
        {
            get
            {
                return myTrace_Log_XML;
            }
            internal set
            {
                myTrace_Log_XML = value;
            }
        }
        #endregion
        #region "Tipo_Evento"
        /// <summary>
        /// Handled like Sessao_Criacao. myCpdev_cpdtv_id is the key that the setter keeps in step
        /// and that Inserir checks, and the object is built on demand.
        /// </summary>
        private clsCALTARIX_Tipo_Evento myCALTARIX_Tipo_Evento;
        private string myCpdev_cpdtv_id=string.Empty;
        public clsCALTARIX_Tipo_Evento Tipo_Evento
        {
            get
            {
                // Same load path as Sessao_Criacao, except the new object is built from mySessao
                // rather than myUsuario.
                if (myCALTARIX_Tipo_Evento == null && myCpdev_cpdtv_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Tipo_Evento = new clsCALTARIX_Tipo_Evento(mySessao, myConexao);
                        myCALTARIX_Tipo_Evento.ID = myCpdev_cpdtv_id;
                        myCALTARIX_Tipo_Evento.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Tipo_Evento = new clsCALTARIX_Tipo_Evento(mySessao, myConexao.String_Conexao);
                        myCALTARIX_Tipo_Evento.ID = myCpdev_cpdtv_id;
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
        #endregion
        #endregion
        #region "Construtores"
        /// <summary>
        /// All three constructors only forward to ClasseBase. Registrar_Evento uses the connection
        /// overload, passing the connection it has checked is in a transaction.
        /// </summary>
        public clsCALTARIX_Evento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsCALTARIX_Evento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsCALTARIX_Evento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Métodos Padrões de Interface"
        private void Salvar()
        {
        }

        public void Inserir()
        {
            Inserir(null, null, null);
        }
        public void Inserir(List<clsRestricoes_Item> Restricoes)
        {
            Inserir(Restricoes, null, null);
        }
        /// <summary>
        /// Restricoes decides whether a transaction is opened here, and dsAntes and dsDepois must
        /// both be non-null for a trace to be written. Throws before touching the database when no
        /// event type key is set.
        /// </summary>
        public void Inserir(List<clsRestricoes_Item> Restricoes, DataSet dsAntes, DataSet dsDepois)
        {
            if (string.IsNullOrWhiteSpace(myCpdev_cpdtv_id))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Tipo_Evento"));
            }

            // @chave is the return value that becomes the new ID once the procedure has run.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Evento_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@cpdev_sessa_id", SqlDbType.Int, mySessao.ID);
            objSP.Adicionar_Parametro("@cpdev_cpdtv_id", SqlDbType.Int, myCALTARIX_Tipo_Evento.ID);
            objSP.Adicionar_Parametro("@cpdev_descricao", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@cpdev_fonte", SqlDbType.VarChar, Fonte);
            // The enum is sent as its number, so Critico goes as 2; an instance never given a
            // level sends -1.
            objSP.Adicionar_Parametro("@cpdev_nivel", SqlDbType.TinyInt, (int)Nivel);
            // Blank or whitespace-only optional texts are sent as DBNull rather than as strings,
            // so an Info_Tabela of three spaces is stored as NULL. Descricao and Fonte are always
            // sent as they are.
            if (!string.IsNullOrWhiteSpace(Info_Tabela)) { objSP.Adicionar_Parametro("@cpdev_tabela", SqlDbType.VarChar, Info_Tabela); } else { objSP.Adicionar_Parametro("@cpdev_tabela", SqlDbType.VarChar, System.DBNull.Value); }
            if (!string.IsNullOrWhiteSpace(Info_Chave)) { objSP.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, Info_Chave); } else { objSP.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, System.DBNull.Value); }
            if (!string.IsNullOrWhiteSpace(Info_Documento)) { objSP.Adicionar_Parametro("@cpdev_documento", SqlDbType.VarChar, Info_Documento); } else { objSP.Adicionar_Parametro("@cpdev_documento", SqlDbType.VarChar, System.DBNull.Value); }
            if (!string.IsNullOrWhiteSpace(Info_Observacoes)) { objSP.Adicionar_Parametro("@cpdev_memo", SqlDbType.VarChar, Info_Observacoes); } else { objSP.Adicionar_Parametro("@cpdev_memo", SqlDbType.VarChar, System.DBNull.Value); }
            if (!string.IsNullOrWhiteSpace(Info_Observacoes_XML)) { objSP.Adicionar_Parametro("@cpdev_xml_memo", SqlDbType.Xml, Info_Observacoes_XML); } else { objSP.Adicionar_Parametro("@cpdev_xml_memo", SqlDbType.Xml, System.DBNull.Value); }
            objSP.Adicionar_Parametro("@cpdev_msg_id", SqlDbType.Int, Mensagem_ID);
            // Tracks whether this call opened a transaction that is still uncommitted, so the
            // catch rolls back only that one.
            bool bTransacao_Aberta = false;
            try
            {
                // A transaction is begun only when restrictions are given, so the event row and
                // its restriction rows are committed or rolled back together. With null, no
                // transaction is opened here.
                if (Restricoes != null) { myConexao.Transacao_Begin(); bTransacao_Aberta = true; }
                myConexao.Executar_Stored_Procedure(objSP);
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;

                if (Restricoes != null)
                {
                    // Each item becomes a clsCALTARIX_Evento_Seg on the same connection, linked to
                    // this event, so the event must already be inserted and its ID set. An empty
                    // but non-null list still opens and commits a transaction.
                    foreach (clsRestricoes_Item ri in Restricoes)
                    {
                        new clsCALTARIX_Evento_Seg(mySessao, myConexao)
                        {
                            CALTARIX_Evento = this,
                            Descricao = ri.Descricao,
                            Diretiva = ri.Diretiva,
                            Modo_Autorizacao = ri.Modo_Autorizacao,
                            Situacao = ri.Situacao,
                            Usuario_Autorizador_ID = ri.Usuario_Autorizador_ID
                        }.Inserir();
                    }
                    myConexao.Transacao_Commit();
                    // Clearing the flag right after commit keeps a failure in the trace step below
                    // from rolling back work that is already committed.
                    bTransacao_Aberta = false;
                }

                // The trace runs after the commit, outside any transaction opened here. The diff
                // comes from the CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows extension, and when
                // it returns null no trace row is written.
                if (dsAntes != null && dsDepois != null)
                {
                    DataSet dsCompare = dsAntes.CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(dsDepois);
                    if (dsCompare != null)
                    {
                        objSP = new Stored_Procedure("sp_clsCALTARIX_Evento_Inserir_Trace");
                        objSP.Adicionar_Parametro("@cpdev_id", SqlDbType.Int, myID);
                        objSP.Adicionar_Parametro("@cpdev_xml_trace", SqlDbType.Xml, dsCompare.GetXml());
                        myConexao.Executar_Stored_Procedure(objSP);
                    }
                }
            }
            catch (Exception objErro)
            {
                // Every failure, including one in the trace step, is rethrown through
                // Erros.Traduzir_Erro. The rollback runs only for a transaction this call opened
                // and did not commit.
                if (bTransacao_Aberta) { myConexao.Transacao_Rollback(); }
                throw Erros.Traduzir_Erro(objErro);
            }
        }

        /// <summary>
        /// Needs a non-blank ID and returns whether the procedure returned any row. When no row
        /// comes back, the current field values are left as they were. The returned DataSet is
        /// disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            bool bPossui_Dados = false;
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Evento_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception objErro)
            {
                throw Erros.Traduzir_Erro(objErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Aqui que o bicho pega, definindo os dados na classe
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bPossui_Dados = !(objSP.Retorno_DataSet.Tables[0].Rows.Count == 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bPossui_Dados;
        }

        /// <summary>
        /// Reads only the first row. DBNull columns become empty strings through ToString, but a
        /// NULL cpdev_data or cpdev_nivel makes its Convert call throw. Clearing the cached session
        /// and event type makes their getters load from the new keys instead of returning objects
        /// from before the load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cpdev_id"].ToString();
            myData = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cpdev_data"]);
            myDescricao = dsQry.Tables[0].Rows[0]["cpdev_descricao"].ToString();
            myFonte = dsQry.Tables[0].Rows[0]["cpdev_fonte"].ToString();
            // Read as Int16 and cast, so a stored 1 becomes Aviso; a number with no enum member is
            // kept as it is.
            myNivel = (eNivel)(Convert.ToInt16(dsQry.Tables[0].Rows[0]["cpdev_nivel"]));
            myInfo_Tabela = dsQry.Tables[0].Rows[0]["cpdev_tabela"].ToString();
            myInfo_Chave = dsQry.Tables[0].Rows[0]["cpdev_chave"].ToString();
            myInfo_XML_1 = dsQry.Tables[0].Rows[0]["cpdev_xml_1"].ToString();
            myInfo_XML_2 = dsQry.Tables[0].Rows[0]["cpdev_xml_2"].ToString();
            myInfo_Documento = dsQry.Tables[0].Rows[0]["cpdev_documento"].ToString();
            myInfo_Observacoes = dsQry.Tables[0].Rows[0]["cpdev_memo"].ToString();
            myInfo_Observacoes_XML = dsQry.Tables[0].Rows[0]["cpdev_xml_memo"].ToString();
            mySessa_id = dsQry.Tables[0].Rows[0]["cpdev_sessa_id"].ToString();
            mySessao_Criacao = null;
            myCpdev_cpdtv_id = dsQry.Tables[0].Rows[0]["cpdev_cpdtv_id"].ToString();
            myCALTARIX_Tipo_Evento = null;
            myTrace_Log_XML = dsQry.Tables[0].Rows[0]["cpdev_xml_trace"].ToString();
        }


        /// <summary>
        /// The shorter overloads pass null for the restrictions and both DataSets, so Inserir opens
        /// no transaction and writes no trace.
        /// </summary>
        public static void Registrar_Evento(clsSessao objSessao, ConexaoSqlClient objConexao, Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params)
        {
            Registrar_Evento(objSessao, objConexao, Evento, Params, null, null, null);
        }
        public static void Registrar_Evento(clsSessao objSessao, ConexaoSqlClient objConexao, Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params, List<clsRestricoes_Item> Restricoes_Item)
        {
            Registrar_Evento(objSessao, objConexao, Evento, Params, Restricoes_Item, null, null);
        }
        public static void Registrar_Evento(clsSessao objSessao, ConexaoSqlClient objConexao, Eventos.eEventos Evento, clsCALTARIX_Evento_Params_Full Params, List<clsRestricoes_Item> Restricoes_Item, DataSet dsAntes, DataSet dsDepois)
        {
            // Fails before anything else when the connection is not in a transaction, so the event
            // is always written inside the caller's pending transaction.
            if (!objConexao.Em_Transacao)
            {
                throw new Exception("O método clsCALTARIX_Evento.Registrar_Evento() exige uma conexão com transação pendente.");
            }

            // The format string keeps {0} for the parameter path, so the ParametroInvalido message
            // names both the failing parameter and Params.Fonte.
            String chamador_error; chamador_error = "{0}| Fonte: " + Params.Fonte;
            if (Evento == null) { throw new CALTARIX.Exceptions.ParametroInvalido_Exception(String.Format(chamador_error, "clsCALTARIX_Evento.Registrar_Evento::Params.Evento")); }
            if (String.IsNullOrWhiteSpace(Params.Fonte)) { throw new CALTARIX.Exceptions.ParametroInvalido_Exception("clsCALTARIX_Evento.Registrar_Evento::Params.Fonte"); }
            // Assigning Tipo_Evento through its setter also sets the key that Inserir checks. The
            // descriptor's type is cast to int and turned into text, so a value of 1 becomes ID
            // "1", and nothing is loaded for the type here.
            clsCALTARIX_Evento objEvento_Sav = new clsCALTARIX_Evento(objSessao, objConexao)
            {
                Mensagem_ID = Evento.ID,
                Tipo_Evento = new clsCALTARIX_Tipo_Evento(objSessao, objConexao){ID=((int)Evento.Tipo_Evento).ToString()},
                Descricao = Evento.Descricao,
                Fonte = Params.Fonte,
                Nivel = Evento.Nivel,
                Info_Tabela = Evento.Tabela,
                Info_Chave = Params.Info_Chave,
                Info_Documento = Params.Documento,
                Info_Observacoes = Params.Info_Observacoes,
                Info_Observacoes_XML = Params.Pegar_Info_Observacoes_XML()
            };
            objEvento_Sav.Inserir(Restricoes_Item, dsAntes, dsDepois);
        }

        #endregion
    }
}
