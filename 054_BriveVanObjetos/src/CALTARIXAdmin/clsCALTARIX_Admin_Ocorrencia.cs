/*
 * Represents one occurrence record and loads, saves and deletes it through stored procedures run
 * on the inherited connection. Each related record (contract, type, requester, project,
 * responsible and interested employee, situation) is held as two things: a key string and a cached
 * object. Carregar fills the keys and clears the caches, and each property getter then loads its
 * object the first time it is read. Carregar also fills the observer list and the retroactive
 * contract data from two more procedures. Salvar reads the cached objects directly, so the related
 * objects it needs must first be set or read through their properties. Alterar_GUT writes new GUT
 * scores and logs an interaction record between a transaction begin and commit.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Ocorrencia : ClasseBase
    {
        /// <summary>
        /// Kept as a string. A blank or whitespace ID marks a record that is not yet inserted.
        /// Salvar uses this to choose insert over update, and Carregar, Excluir and the other
        /// commands reject it.
        /// </summary>
        public string ID { get; set; } = String.Empty;

        /// <summary>
        /// Foreign-key value for Contrato. It is filled by _Carregar_Campos or by the setter, and
        /// the getter uses it to load the contract on demand.
        /// </summary>
        private string myCocrr_conts_id = String.Empty;
        private clsCALTARIX_Admin_Contrato_Servico myCALTARIX_Contrato = null;
        public clsCALTARIX_Admin_Contrato_Servico Contrato
        {
            get
            {
                // Loads only when nothing is cached and a key exists, so later reads return the
                // same object without another query. A null or empty key makes the getter return
                // null.
                if (myCALTARIX_Contrato == null && !String.IsNullOrEmpty(myCocrr_conts_id))
                {
                    // With the shared connection open, the contract loads on it. Otherwise a
                    // separate object is built from the connection string, and its own connection
                    // is closed right after loading so it is not left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Contrato = new clsCALTARIX_Admin_Contrato_Servico(mySessao, myConexao);
                        myCALTARIX_Contrato.ID = myCocrr_conts_id;
                        myCALTARIX_Contrato.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Contrato = new clsCALTARIX_Admin_Contrato_Servico(mySessao, myConexao.String_Conexao);
                        myCALTARIX_Contrato.ID = myCocrr_conts_id;
                        myCALTARIX_Contrato.Carregar();
                        myCALTARIX_Contrato.Conexao.Fechar();
                    }
                }
                return myCALTARIX_Contrato;
            }
            set
            {
                myCALTARIX_Contrato = value;
                // Keeps the key in step with the object. Assigning null sets the key to null, so
                // the getter will not reload the old contract.
                myCocrr_conts_id = myCALTARIX_Contrato?.ID;
            }
        }

        /// <summary>
        /// Key for Tipo_Ocorrencia. Salvar sends the type only when inserting.
        /// </summary>
        private string myCocrr_caotp_id = String.Empty;
        private clsCALTARIX_Admin_Ocorrencia_Tipo myCALTARIX_Ocorrencia_Tipo = null;
        public clsCALTARIX_Admin_Ocorrencia_Tipo Tipo_Ocorrencia
        {
            get
            {
                // Same load-once pattern as Contrato: it uses the shared connection when that is
                // open, or else a temporary one that is closed afterwards.
                if (myCALTARIX_Ocorrencia_Tipo == null && !String.IsNullOrEmpty(myCocrr_caotp_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Ocorrencia_Tipo = new clsCALTARIX_Admin_Ocorrencia_Tipo(mySessao, myConexao);
                        myCALTARIX_Ocorrencia_Tipo.ID = myCocrr_caotp_id;
                        myCALTARIX_Ocorrencia_Tipo.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Ocorrencia_Tipo = new clsCALTARIX_Admin_Ocorrencia_Tipo(mySessao, myConexao.String_Conexao);
                        myCALTARIX_Ocorrencia_Tipo.ID = myCocrr_caotp_id;
                        myCALTARIX_Ocorrencia_Tipo.Carregar();
                        myCALTARIX_Ocorrencia_Tipo.Conexao.Fechar();
                    }
                }
                return myCALTARIX_Ocorrencia_Tipo;
            }
            set
            {
                myCALTARIX_Ocorrencia_Tipo = value;
                myCocrr_caotp_id = myCALTARIX_Ocorrencia_Tipo?.ID;
            }
        }

        /// <summary>
        /// Key for Solicitante. Salvar needs the cached contact, not just this key.
        /// </summary>
        private string myCocrr_solicitante_cont_id = String.Empty;
        private clsContato mySolicitante = null;
        public clsContato Solicitante
        {
            get
            {
                // Loads the requester contact on first read when a key is present.
                if (mySolicitante == null && !String.IsNullOrEmpty(myCocrr_solicitante_cont_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySolicitante = new clsContato(mySessao, myConexao);
                        mySolicitante.ID = myCocrr_solicitante_cont_id;
                        mySolicitante.Carregar();
                    }
                    else
                    {
                        mySolicitante = new clsContato(mySessao, myConexao.String_Conexao);
                        mySolicitante.ID = myCocrr_solicitante_cont_id;
                        mySolicitante.Carregar();
                        mySolicitante.Conexao.Fechar();
                    }
                }
                return mySolicitante;
            }
            set
            {
                mySolicitante = value;
                myCocrr_solicitante_cont_id = mySolicitante?.ID;
            }
        }

        /// <summary>
        /// Key for Projeto. The project is optional and is saved as NULL when not cached.
        /// </summary>
        private string myCocrr_proj_fkey = String.Empty;
        private clsProjeto myProjeto = null;
        public clsProjeto Projeto
        {
            get
            {
                // Loads the project on first read when a key is present.
                if (myProjeto == null && !String.IsNullOrEmpty(myCocrr_proj_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myCocrr_proj_fkey;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myCocrr_proj_fkey;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                myCocrr_proj_fkey = myProjeto?.ID;
            }
        }

        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        public string Assunto { get; set; } = String.Empty;

        /// <summary>
        /// Key for Responsavel. It is optional and is saved as NULL when not cached.
        /// </summary>
        private string myCocrr_responsavel_empl_fkey = String.Empty;
        private clsFuncionario myResponsavel = null;
        public clsFuncionario Responsavel
        {
            get
            {
                // Loads the responsible employee on first read when a key is present.
                if (myResponsavel == null && !String.IsNullOrEmpty(myCocrr_responsavel_empl_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao);
                        myResponsavel.ID = myCocrr_responsavel_empl_fkey;
                        myResponsavel.Carregar();
                    }
                    else
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myResponsavel.ID = myCocrr_responsavel_empl_fkey;
                        myResponsavel.Carregar();
                        myResponsavel.Conexao.Fechar();
                    }
                }
                return myResponsavel;
            }
            set
            {
                myResponsavel = value;
                myCocrr_responsavel_empl_fkey = myResponsavel?.ID;
            }
        }

        /// <summary>
        /// Key for Situacao. The situation is required by Salvar.
        /// </summary>
        private string myCocrr_cocst_id = String.Empty;
        private clsCALTARIX_Admin_Ocorrencia_Situacao myCALTARIX_Situacao = null;
        public clsCALTARIX_Admin_Ocorrencia_Situacao Situacao
        {
            get
            {
                // Loads the situation on first read when a key is present.
                if (myCALTARIX_Situacao == null && !String.IsNullOrEmpty(myCocrr_cocst_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Situacao = new clsCALTARIX_Admin_Ocorrencia_Situacao(mySessao, myConexao);
                        myCALTARIX_Situacao.ID = myCocrr_cocst_id;
                        myCALTARIX_Situacao.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Situacao = new clsCALTARIX_Admin_Ocorrencia_Situacao(mySessao, myConexao.String_Conexao);
                        myCALTARIX_Situacao.ID = myCocrr_cocst_id;
                        myCALTARIX_Situacao.Carregar();
                        myCALTARIX_Situacao.Conexao.Fechar();
                    }
                }
                return myCALTARIX_Situacao;
            }
            set
            {
                myCALTARIX_Situacao = value;
                myCocrr_cocst_id = myCALTARIX_Situacao?.ID;
            }
        }

        /// <summary>
        /// GUT scores on a 1–5 scale, with 0 meaning not set. _Carregar_Campos casts stored numbers
        /// straight to these types, so a value outside 0–5 becomes an enum value with no name
        /// rather than an error.
        /// </summary>
        public enum eGUT_Gravidade
        {
            Indefinido = 0,
            Sem_Gravidade = 1,
            Pouco_Grave = 2,
            Grave = 3,
            Muito_Grave = 4,
            Extremamente_Grave = 5
        }

        public enum eGUT_Urgencia
        {
            Indefinido = 0,
            Pode_Esperar = 1,
            Pouco_Urgente = 2,
            Urgente_Merece_Atencao_Curto_Prazo = 3,
            Muito_Urgente = 4,
            Necessidade_Acao_Imediata = 5
        }

        public enum eGUT_Tendencia
        {
            Indefinido = 0,
            Nao_ira_Mudar = 1,
            Piorar_a_Longo_Prazo = 2,
            Piorar_a_Medio_Prazo = 3,
            Piorar_a_Curto_Prazo = 4,
            Piorar_Rapidamente = 5
        }

        /// <summary>
        /// All three scores stay Indefinido (0) until they are assigned or loaded.
        /// </summary>
        public eGUT_Gravidade GUT_Gravidade { get; set; } = eGUT_Gravidade.Indefinido;

        public eGUT_Urgencia GUT_Urgencia { get; set; } = eGUT_Urgencia.Indefinido;

        public eGUT_Tendencia GUT_Tendencia { get; set; } = eGUT_Tendencia.Indefinido;

        /// <summary>
        /// Key for Interessado. It is optional and is saved as NULL when not cached.
        /// </summary>
        private string myCocrr_interessado_empl_fkey = String.Empty;
        private clsFuncionario myInteressado = null;
        public clsFuncionario Interessado
        {
            get
            {
                if (myInteressado == null && !String.IsNullOrEmpty(myCocrr_interessado_empl_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInteressado = new clsFuncionario(mySessao, myConexao);
                        myInteressado.ID = myCocrr_interessado_empl_fkey;
                        myInteressado.Carregar();
                    }
                    else
                    {
                        myInteressado = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myInteressado.ID = myCocrr_interessado_empl_fkey;
                        myInteressado.Carregar();
                        myInteressado.Conexao.Fechar();
                    }
                }
                return myInteressado;
            }
            set
            {
                myInteressado = value;
                myCocrr_interessado_empl_fkey = myInteressado?.ID;
            }
        }

        /// <summary>
        /// Get-only list. _Carregar_Observadores replaces its contents on each successful Carregar,
        /// and Salvar does not write it.
        /// </summary>
        public List<clsCALTARIX_Admin_Ocorrencia_Observadores> Observadores { get; } = new List<clsCALTARIX_Admin_Ocorrencia_Observadores>();

        /// <summary>
        /// _Carregar_Campos writes this field directly, and the property adds nothing beyond plain
        /// get and set.
        /// </summary>
        private int myTicket_ID = 0;
        public int Ticket_ID
        {
            get
            {
                return myTicket_ID;
            }
            set
            {
                myTicket_ID = value;
            }
        }

        public int Ticket_Codigo { get; set; } = 0;

        /// <summary>
        /// The hour totals are read-only from outside. Only _Carregar_Campos sets them, from
        /// columns the load procedure returns, so they stay 0.0 until a successful Carregar.
        /// </summary>
        public double Carga_Horaria_Total { get; private set; } = 0.0;
        public double Carga_Horaria_Periodo { get; private set; } = 0.0;
        public double Carga_Horaria_Acrescimos { get; private set; } = 0.0;
        public double Carga_Horaria_Descontos { get; private set; } = 0.0;
        /// <summary>
        /// Null until a successful Carregar. After that it always holds an object, even when the
        /// contract procedure returns no row.
        /// </summary>
        public clsDados_Atendimento Dados_Atendimento_Retroativo { get; private set; }

        /// <summary>
        /// There are three ways to build the object: with a session only, with a connection string,
        /// or with an existing connection to share. The lazy getters mirror this by passing either
        /// the shared connection or its string to the related objects.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true when the load procedure found a row for ID and false otherwise. On false,
        /// no field, observer or retroactive value is changed.
        /// </summary>
        public bool Carregar()
        {
            // Whitespace counts as missing, so an unsaved object cannot be loaded.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_ID");
                // ID is a string but is sent as Int, so it must hold a number.
                clsStoredProcedure.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);

                // Only errors from this first procedure are translated. Failures in the two helper
                // loads below reach the caller as raised.
                try
                {
                    myConexao.Carregar_Stored_Procedure(clsStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception e)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
                }

                // Fields are filled first, and then the two helpers run their own queries keyed by
                // ID.
                if (clsStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(clsStoredProcedure.Retorno_DataSet);
                    _Carregar_Observadores();
                    _Carregar_Dados_Retroativo_Contrato();
                }
                // The row count is read again before the DataSet is disposed, so the result
                // survives the disposal.
                var RetorFuncao = (clsStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
                clsStoredProcedure.Retorno_DataSet.Dispose();
                clsStoredProcedure = null;
                return RetorFuncao;
            }
        }

        /// <summary>
        /// Reads only the first row of the first table. Each key is copied as a string and its
        /// cached object is set to null, so a reload with different keys cannot leave a stale
        /// related object behind. The getters fetch the new object on the next read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set before any column is converted, so a conversion error part-way
            // through leaves it set with only some fields updated.
            myCarregado                                 = true;
            ID                                          = dsQry.Tables[0].Rows[0]["cocrr_id"].ToString();
            myCocrr_conts_id                            = dsQry.Tables[0].Rows[0]["cocrr_conts_id"].ToString();
            myCALTARIX_Contrato = null;
            myCocrr_caotp_id                            = dsQry.Tables[0].Rows[0]["cocrr_caotp_id"].ToString();
            myCALTARIX_Ocorrencia_Tipo = null;
            myCocrr_solicitante_cont_id                 = dsQry.Tables[0].Rows[0]["cocrr_solicitante_cont_id"].ToString();
            mySolicitante = null;
            Data_Emissao                                = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cocrr_data_emissao"]);
            myCocrr_proj_fkey                           = dsQry.Tables[0].Rows[0]["cocrr_proj_fkey"].ToString();
            myProjeto = null;
            Assunto                                     = dsQry.Tables[0].Rows[0]["cocrr_assunto"].ToString();
            myCocrr_responsavel_empl_fkey               = dsQry.Tables[0].Rows[0]["cocrr_responsavel_empl_fkey"].ToString();
            myResponsavel = null;
            myCocrr_cocst_id                            = dsQry.Tables[0].Rows[0]["cocrr_cocst_id"].ToString();
            myCALTARIX_Situacao = null;
            // The column is turned into a string, parsed as Int16 and then cast. For example, a
            // stored 3 gives eGUT_Gravidade.Grave, and a non-numeric string throws
            // FormatException.
            GUT_Gravidade = (eGUT_Gravidade)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_gravidade"].ToString());
            GUT_Urgencia = (eGUT_Urgencia)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_urgencia"].ToString());
            GUT_Tendencia = (eGUT_Tendencia)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_tendencia"].ToString());
            myCocrr_interessado_empl_fkey               = dsQry.Tables[0].Rows[0]["cocrr_interessado_empl_fkey"].ToString();
            myInteressado = null;
            Ticket_Codigo                               = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cocrr_desk360_ticket_codigo"]);
            // Written to the backing field directly, which matches what the Ticket_ID setter does.
            myTicket_ID                                 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cocrr_desk360_ticket_id"]);

            // These four totals exist only as loaded values, and Salvar never sends them back.
            Carga_Horaria_Total         = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Carga_Horaria_Total"]);
            Carga_Horaria_Periodo       = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Carga_Horaria_Periodo"]);
            Carga_Horaria_Acrescimos    = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Carga_Horaria_Acrescimos"]);
            Carga_Horaria_Descontos     = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Carga_Horaria_Descontos"]);
        }

        /// <summary>
        /// Each observer row costs one more call, because every observer object is built on the
        /// shared connection and loads itself by coobs_id. The list is cleared first so repeated
        /// loads do not duplicate entries.
        /// </summary>
        private void _Carregar_Observadores()
        {
            Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_Observadores");
            clsStoredProcedure.Adicionar_Parametro("@coobs_cocrr_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(clsStoredProcedure);

            Observadores.Clear();
            foreach (DataRow myRow in clsStoredProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsCALTARIX_Admin_Ocorrencia_Observadores objObservador = new clsCALTARIX_Admin_Ocorrencia_Observadores(mySessao, myConexao);
                objObservador.ID = myRow["coobs_id"].ToString();
                objObservador.Carregar();
                Observadores.Add(objObservador);
            }
        }

        /// <summary>
        /// Replaces the previous object on every call. When the procedure returns no row, the new
        /// object keeps whatever defaults clsDados_Atendimento gives it.
        /// </summary>
        private void _Carregar_Dados_Retroativo_Contrato()
        {
            Dados_Atendimento_Retroativo = new clsDados_Atendimento();

            Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_Dados_Retroativo_Contrato");
            clsStoredProcedure.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(clsStoredProcedure);

            // Only the first row is used if several come back.
            if (clsStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow myRow = clsStoredProcedure.Retorno_DataSet.Tables[0].Rows[0];
                Dados_Atendimento_Retroativo.Tempo_Minimo = Convert.ToDouble(myRow["cocit_conts_tempo_minimo"]);
                Dados_Atendimento_Retroativo.Tempo_Deslocamento = Convert.ToDouble(myRow["cocit_conts_tempo_deslocamento"]);
                Dados_Atendimento_Retroativo.Valor_Hora = Convert.ToDouble(myRow["cocit_conts_valor_hora"]);
                Dados_Atendimento_Retroativo.Distancia_KM = Convert.ToDouble(myRow["cocit_conts_distancia_km"]);
                Dados_Atendimento_Retroativo.Valor_KM = Convert.ToDouble(myRow["cocit_conts_valor_km"]);
                Dados_Atendimento_Retroativo.Inicio = Convert.ToDateTime(myRow["cocit_data"]);
                Dados_Atendimento_Retroativo.Fim = Convert.ToDateTime(myRow["cocit_data_fim"]);
            }
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. After an insert, the key returned by the
        /// procedure becomes ID, so a second Salvar updates the same row.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure clsStoredProcedure;
            if (String.IsNullOrWhiteSpace(ID))
            {
                clsStoredProcedure = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Salvar_Inserir");
                clsStoredProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                // The occurrence type is sent only on insert, so changing Tipo_Ocorrencia on an
                // existing record is not saved by this method.
                clsStoredProcedure.Adicionar_Parametro("@cocrr_caotp_id", System.Data.SqlDbType.Int, myCALTARIX_Ocorrencia_Tipo.ID);
            }
            else
            {
                clsStoredProcedure = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Salvar_Atualizar");
                clsStoredProcedure.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
            }

            // Contract, requester and situation are read from the cached fields, not the lazy
            // properties, so each must be assigned or read through its property first. After
            // Carregar these caches are null until the properties are read.
            clsStoredProcedure.Adicionar_Parametro("@cocrr_conts_id", System.Data.SqlDbType.Int, myCALTARIX_Contrato.ID);
            clsStoredProcedure.Adicionar_Parametro("@cocrr_solicitante_cont_id", System.Data.SqlDbType.Int, mySolicitante.ID);
            clsStoredProcedure.Adicionar_Parametro("@cocrr_data_emissao", System.Data.SqlDbType.DateTime, Data_Emissao);
            // Project, responsible and interested are optional: each goes as NULL when its object
            // is not cached, even if a key was loaded.
            if (myProjeto != null)
                clsStoredProcedure.Adicionar_Parametro("@cocrr_proj_fkey", System.Data.SqlDbType.Int, myProjeto.ID);
            else
                clsStoredProcedure.Adicionar_Parametro("@cocrr_proj_fkey", System.Data.SqlDbType.Int, DBNull.Value);
            // Trim is called on Assunto, so it must not be null, and leading and trailing spaces
            // are not stored.
            clsStoredProcedure.Adicionar_Parametro("@cocrr_assunto", System.Data.SqlDbType.VarChar, Assunto.Trim());
            if (myResponsavel != null)
                clsStoredProcedure.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", System.Data.SqlDbType.Char, myResponsavel.ID);
            else
                clsStoredProcedure.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            clsStoredProcedure.Adicionar_Parametro("@cocrr_cocst_id", System.Data.SqlDbType.Int, myCALTARIX_Situacao.ID);
            clsStoredProcedure.Adicionar_Parametro("@cocrr_gut_gravidade", System.Data.SqlDbType.TinyInt, GUT_Gravidade);
            clsStoredProcedure.Adicionar_Parametro("@cocrr_gut_urgencia", System.Data.SqlDbType.TinyInt, GUT_Urgencia);
            clsStoredProcedure.Adicionar_Parametro("@cocrr_gut_tendencia", System.Data.SqlDbType.TinyInt, GUT_Tendencia);
            if (myInteressado != null)
                clsStoredProcedure.Adicionar_Parametro("@cocrr_interessado_empl_fkey", System.Data.SqlDbType.Char, myInteressado.ID);
            else
                clsStoredProcedure.Adicionar_Parametro("@cocrr_interessado_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            // Both ticket values are always sent, and they stay 0 unless set or loaded.
            clsStoredProcedure.Adicionar_Parametro("@cocrr_desk360_ticket_id", SqlDbType.Int, myTicket_ID);
            clsStoredProcedure.Adicionar_Parametro("@cocrr_desk360_ticket_codigo", SqlDbType.Int, Ticket_Codigo);

            try
            {
                myConexao.Executar_Stored_Procedure(clsStoredProcedure);
            }
            catch(Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // ID is still blank here only on the insert path, so this step captures the new key.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = clsStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID without clearing ID or any field, so the object still holds the deleted
        /// record's data.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Excluir");
                clsStoredProcedure.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);

                try
                {
                    myConexao.Executar_Stored_Procedure(clsStoredProcedure);
                }
                catch (Exception e)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
                }
            }
        }

        /// <summary>
        /// Writes the three scores straight to the database without changing GUT_Gravidade,
        /// GUT_Urgencia or GUT_Tendencia on this object. It then records an interaction that
        /// describes the change.
        /// </summary>
        public void Alterar_GUT(eGUT_Gravidade Gravidade, eGUT_Urgencia Urgencia, eGUT_Tendencia Tendencia, clsContato Usuario_Cliente)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Alterar_GUT");
                clsStoredProcedure.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
                clsStoredProcedure.Adicionar_Parametro("@cocrr_gut_gravidade", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Gravidade));
                clsStoredProcedure.Adicionar_Parametro("@cocrr_gut_urgencia", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Urgencia));
                clsStoredProcedure.Adicionar_Parametro("@cocrr_gut_tendencia", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Tendencia));
                // The update and the interaction insert both run on myConexao between
                // Transacao_Begin and Transacao_Commit, so the commit is reached only after both
                // succeed.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(clsStoredProcedure);
                clsCALTARIX_Admin_Ocorrencia_Interacao objInteracao = new clsCALTARIX_Admin_Ocorrencia_Interacao(mySessao, myConexao);
                // Setting Ocorrencia copies this object's ID into the interaction, and its Salvar
                // sends that ID as cocit_cocrr_id.
                objInteracao.Ocorrencia = this;
                objInteracao.Data = DateTime.Now;
                // A client contact, when given, is recorded as the author and the agent is left
                // empty. Otherwise the current user's employee becomes the agent. The
                // interaction's Salvar expects one of the two to be set.
                if (Usuario_Cliente != null)
                {
                    objInteracao.Agente = null;
                    objInteracao.Usuario_Cliente = Usuario_Cliente;
                }
                else
                {
                    objInteracao.Agente = myUsuario.Funcionario;
                    objInteracao.Usuario_Cliente = null;
                }
                // Enum names go in as they are. For example, Grave, Muito_Urgente and
                // Piorar_Rapidamente give "ALTERAÇÃO NA MATRIZ GUT | GRAVIDADE: Grave | URGÊNCIA:
                // Muito_Urgente | TENDÊNCIA: Piorar_Rapidamente".
                objInteracao.Descricao = "ALTERAÇÃO NA MATRIZ GUT | GRAVIDADE: " + Gravidade.ToString() + " | URGÊNCIA: " + Urgencia.ToString() + " | TENDÊNCIA: " + Tendencia.ToString();
                objInteracao.Salvar();
                myConexao.Transacao_Commit(false);
            }
        }

        /// <summary>
        /// Needs a saved ID. Unlike Carregar, Salvar and Excluir, it does not translate errors from
        /// its procedure.
        /// </summary>
        public void Excluir_Lancamentos_Automaticos()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Excluir_Lancamentos_Automaticos");
                clsStoredProcedure.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);
                myConexao.Executar_Stored_Procedure(clsStoredProcedure);
            }
        }
    }
}
