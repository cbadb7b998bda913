/*
 * Maps one record to stored procedures and back, for reading, inserting, updating and deleting it.
 * Related rows are held as string keys, and property getters load the matching objects on first
 * use. Carregar reads the main row, resets each cached related object, then loads the observer
 * list and the retroactive attendance data. Salvar inserts when ID is blank and otherwise updates.
 * Alterar_GUT writes the three GUT scores and logs an interaction inside one transaction.
 * clsDados_Atendimento is a plain holder that the retroactive load fills.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos.CALTARIXAdmin
{

    /// <summary>
    /// The class keeps its row state in fields and properties and talks to the database only
    /// through named stored procedures on myConexao. Errors from the main procedure calls are
    /// passed through Erros.Traduzir_Erro before being rethrown.
    /// </summary>
    public class clsCALTARIX_Admin_Ocorrencia : ClasseBase
    {

        #region Propriedades de Classes
        /// <summary>
        /// Each key field is paired with a cached object field below it. The key is what Salvar
        /// sends and what Carregar fills. The object stays null until its property getter loads it,
        /// and each property setter keeps the pair in step.
        /// </summary>
        private string myCocrr_conts_id = string.Empty;
        private clsCALTARIX_Admin_Contrato_Servico myCALTARIX_Contrato = null;
        private string myCocrr_caotp_id = string.Empty;
        private clsCALTARIX_Admin_Ocorrencia_Tipo myCALTARIX_Ocorrencia_Tipo = null;
        private string myCocrr_solicitante_cont_id = string.Empty;
        private clsContato mySolicitante = null;
        private string myCocrr_proj_fkey = string.Empty;
        private clsProjeto myProjeto = null;
        private string myCocrr_responsavel_empl_fkey = string.Empty;
        private clsFuncionario myResponsavel = null;
        private string myCocrr_cocst_id = string.Empty;
        private clsCALTARIX_Admin_Ocorrencia_Situacao myCALTARIX_Situacao = null;
        private string myCocrr_interessado_empl_fkey = string.Empty;
        private clsFuncionario myInteressado = null;
        /// <summary>
        /// Filled from the cocrr_desk360_ticket_id column by _Carregar_Campos and sent back by
        /// Salvar under the same name.
        /// </summary>
        private int myTicket_ID = 0;

        public clsCALTARIX_Admin_Ocorrencia_Situacao Situacao
        {
            get
            {
                // The load runs only once per key. After that the cached object is returned until
                // a setter or _Carregar_Campos clears it. An empty key returns null without
                // touching the database. The Carregar result is not checked, so a key with no
                // matching row still yields a non-null object.
                if (myCALTARIX_Situacao == null && !string.IsNullOrEmpty(myCocrr_cocst_id))
                {
                    // When the shared connection is open, the related object reuses it and leaves
                    // it open. Otherwise it opens its own connection from the connection string
                    // and closes it after loading, so the getter leaves no extra connection
                    // behind.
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
            // Setting null stores a null key, not an empty string. The getters check their keys with
            // IsNullOrEmpty, so they skip loading, and Salvar sends NULL only for the keys it
            // checks with IsNullOrEmpty.
            set
            {
                myCALTARIX_Situacao = value;
                // The null-conditional keeps a null value from throwing here. The key becomes
                // whatever ID the assigned object carries, so assigning an unsaved object stores
                // its blank ID.
                myCocrr_cocst_id = myCALTARIX_Situacao?.ID ;
            }
        }

        /// <summary>
        /// Uses the same lazy load as Situacao, keyed by the responsible-employee key. Salvar sends
        /// this key as Char and sends NULL when it is empty.
        /// </summary>
        public clsFuncionario Responsavel
        {
            get
            {
                if (myResponsavel == null && !string.IsNullOrEmpty(myCocrr_responsavel_empl_fkey))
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
                myCocrr_responsavel_empl_fkey = myResponsavel?.ID ;
            }
        }

        /// <summary>
        /// Has the same shape as Responsavel but its own key and cache, so the two employee roles
        /// can point at different rows.
        /// </summary>
        public clsFuncionario Interessado
        {
            get
            {
                if (myInteressado == null && !string.IsNullOrEmpty(myCocrr_interessado_empl_fkey))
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
                myCocrr_interessado_empl_fkey = myInteressado?.ID ;
            }
        }

        /// <summary>
        /// Uses the same lazy load as Situacao. Salvar sends this key as NULL when it is empty, so
        /// a record without a project is allowed.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null && !string.IsNullOrEmpty(myCocrr_proj_fkey))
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
                myCocrr_proj_fkey = myProjeto?.ID ;
            }
        }

        /// <summary>
        /// Uses the same lazy load as Situacao, for the requesting contact. Salvar always sends
        /// this key as an Int parameter, with no NULL branch.
        /// </summary>
        public clsContato Solicitante
        {
            get
            {
                if (mySolicitante == null && !string.IsNullOrEmpty(myCocrr_solicitante_cont_id))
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
                myCocrr_solicitante_cont_id = mySolicitante?.ID ;
            }
        }

        /// <summary>
        /// Uses the same lazy load as Situacao. The type key is sent only by the insert procedure,
        /// so changing it on a saved record is not written by Salvar.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia_Tipo Tipo_Ocorrencia
        {
            get
            {
                if (myCALTARIX_Ocorrencia_Tipo == null && !string.IsNullOrEmpty(myCocrr_caotp_id))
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
                myCocrr_caotp_id = myCALTARIX_Ocorrencia_Tipo?.ID ;
            }
        }

        /// <summary>
        /// Uses the same lazy load as Situacao, for the contract the record belongs to. The key is
        /// sent on both insert and update.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Servico Contrato
        {
            get
            {
                if (myCALTARIX_Contrato == null && !string.IsNullOrEmpty(myCocrr_conts_id))
                {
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
                myCocrr_conts_id=myCALTARIX_Contrato?.ID;
            }
        }

        /// <summary>
        /// The list object itself is never replaced. _Carregar_Observadores clears and refills it.
        /// Salvar does not write it, so changes made here are not saved through this class.
        /// </summary>
        public List<clsCALTARIX_Admin_Ocorrencia_Observadores> Observadores { get; } = new List<clsCALTARIX_Admin_Ocorrencia_Observadores>();

        public int Ticket_ID
        {
            get { return myTicket_ID; }
            set { myTicket_ID = value; }
        }

        #endregion

        #region Propriedades
        /// <summary>
        /// A blank ID marks a record not yet inserted. Salvar inserts on blank and updates
        /// otherwise, while Carregar, Excluir, Alterar_GUT and Excluir_Lancamentos_Automaticos
        /// throw on blank. The ID is sent as SqlDbType.Int, so it must hold numeric text.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        public string Assunto { get; set; } = string.Empty;

        /// <summary>
        /// The three GUT scores default to Indefinido (0). A loaded record gets the values 1 to 5
        /// from its columns.
        /// </summary>
        public eGUT_Gravidade GUT_Gravidade { get; set; } = eGUT_Gravidade.Indefinido;

        public eGUT_Urgencia GUT_Urgencia { get; set; } = eGUT_Urgencia.Indefinido;

        public eGUT_Tendencia GUT_Tendencia { get; set; } = eGUT_Tendencia.Indefinido;

        public int Ticket_Codigo { get; set; } = 0;


        /// <summary>
        /// Defaults to true. Salvar sends it only in the insert branch, so a change on an existing
        /// record is not written by Salvar.
        /// </summary>
        public bool Visivel_ao_Cliente { get; set; } = true;
        #endregion

        #region Carga Horária
        /// <summary>
        /// Read-only to callers. They are filled only from the main load row and are never sent by
        /// Salvar.
        /// </summary>
        private decimal myCarga_Horaria_Total = 0;
        private decimal myCarga_Horaria_Periodo = 0;
        private decimal myCarga_Horaria_Acrescimos = 0;
        private decimal myCarga_Horaria_Descontos = 0;
        #endregion

        #region Dados Atendimento Retroativo (quando chamado é criando retroativamente)
        /// <summary>
        /// Stays null until Carregar finds the main row. After that it is always a fresh instance,
        /// left at zeros and DateTime.MinValue when the retroactive query returns no row.
        /// </summary>
        public clsDados_Atendimento Dados_Atendimento_Retroativo { get; private set; }
        #endregion

        public decimal Carga_Horaria_Total { get => myCarga_Horaria_Total; private set => myCarga_Horaria_Total = value; }
        public decimal Carga_Horaria_Periodo { get => myCarga_Horaria_Periodo; private set => myCarga_Horaria_Periodo = value; }
        public decimal Carga_Horaria_Acrescimos { get => myCarga_Horaria_Acrescimos; private set => myCarga_Horaria_Acrescimos = value; } 
        public decimal Carga_Horaria_Descontos { get => myCarga_Horaria_Descontos; private set => myCarga_Horaria_Descontos = value; }

        #region Enumeradores

        /// <summary>
        /// Values rise with severity from 1 to 5, and 0 means unset. _Carregar_Campos casts the
        /// stored number directly, so a value outside 0–5 becomes an undefined enum value instead
        /// of an error.
        /// </summary>
        public enum eGUT_Gravidade
        {
            Indefinido = 0,
            Sem_Gravidade = 1,
            Pouco_Grave = 2,
            Grave = 3,
            Muito_Grave = 4,
            Extremamente_Grave = 5,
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
        #endregion

        #region Construtores

        /// <summary>
        /// Builds the object from a session only, leaving the connection choice to the base
        /// constructor.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Builds the object from a connection string.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Builds the object on an existing connection. Related-object getters reuse that
        /// connection while it is open, and Alterar_GUT runs its transaction on it.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns true when the procedure finds a row for ID and false otherwise. On false, no
        /// field is changed, so the object keeps its earlier state.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_ID");
            objProc.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
            try
            {
                // Only this call is wrapped. Exceptions from the observer and retroactive loads
                // below propagate without going through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProc.Retorno_DataSet);
                // The observer list is cleared and refilled, so Carregar can be called again on
                // the same object.
                _Carregar_Observadores();
                // Runs last and needs the ID that _Carregar_Campos has just set.
                _Carregar_Dados_Retroativo_Contrato();
            }
            // Recomputed after the loads above because the dataset is disposed on the next line.
            bool bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProc.Retorno_DataSet.Dispose();
            objProc = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads only row 0 of the first table. Each key assignment is followed by clearing its
        /// cached object, so a reload with a different key makes the getters fetch the new rows. A
        /// NULL key column turns into an empty string through ToString, and the matching getter
        /// then returns null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cocrr_id"].ToString();
            // A bit column comes back as a bool, whose ToString gives "True" or "False", which
            // Convert.ToBoolean parses back. A NULL column gives an empty string and throws a
            // FormatException.
            Visivel_ao_Cliente = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cocrr_visivel_cliente"].ToString());
            myCocrr_conts_id = dsQry.Tables[0].Rows[0]["cocrr_conts_id"].ToString();
            myCALTARIX_Contrato=null;
            myCocrr_caotp_id = dsQry.Tables[0].Rows[0]["cocrr_caotp_id"].ToString();
            myCALTARIX_Ocorrencia_Tipo = null;
            myCocrr_solicitante_cont_id = dsQry.Tables[0].Rows[0]["cocrr_solicitante_cont_id"].ToString();
            mySolicitante = null;
            // Convert.ToDateTime throws on DBNull, so the emission date column must not be NULL.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cocrr_data_emissao"]);
            myCocrr_proj_fkey = dsQry.Tables[0].Rows[0]["cocrr_proj_fkey"].ToString();
            myProjeto = null;
            Assunto = dsQry.Tables[0].Rows[0]["cocrr_assunto"].ToString();
            myCocrr_responsavel_empl_fkey = dsQry.Tables[0].Rows[0]["cocrr_responsavel_empl_fkey"].ToString();
            myResponsavel = null;
            myCocrr_cocst_id = dsQry.Tables[0].Rows[0]["cocrr_cocst_id"].ToString();
            myCALTARIX_Situacao = null;
            // The GUT columns go through text before being cast. For example, a stored 3 becomes
            // "3", then 3, then Grave. A NULL column gives an empty string, and Convert.ToInt16
            // throws a FormatException.
            GUT_Gravidade = (eGUT_Gravidade)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_gravidade"].ToString());
            GUT_Urgencia = (eGUT_Urgencia)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_urgencia"].ToString());
            GUT_Tendencia = (eGUT_Tendencia)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_tendencia"].ToString());
            myCocrr_interessado_empl_fkey = dsQry.Tables[0].Rows[0]["cocrr_interessado_empl_fkey"].ToString();
            myInteressado = null;
            // Both ticket columns must be non-NULL, since Convert.ToInt32 throws on DBNull.
            Ticket_Codigo = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cocrr_desk360_ticket_codigo"]);
            myTicket_ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cocrr_desk360_ticket_id"]);

            // The four workload totals come from the same row as the record fields and are not
            // computed here. Convert.ToDecimal throws if any of them is NULL.
            Carga_Horaria_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Total"]);
            Carga_Horaria_Periodo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Periodo"]);
            Carga_Horaria_Acrescimos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Acrescimos"]);
            Carga_Horaria_Descontos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Descontos"]);

        }

        /// <summary>
        /// Each observer row yields its own object, loaded by its own Carregar on the shared
        /// connection. For example, three observer rows cost one list query plus three loads. The
        /// list is cleared only after the list query succeeds.
        /// </summary>
        private void _Carregar_Observadores()
        {
            CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_Observadores");
            objProc.Adicionar_Parametro("@coobs_cocrr_id", System.Data.SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objProc);

            Observadores.Clear();
            foreach(DataRow oRow in objProc.Retorno_DataSet.Tables[0].Rows)
            {
                clsCALTARIX_Admin_Ocorrencia_Observadores oObservador = new clsCALTARIX_Admin_Ocorrencia_Observadores(mySessao, myConexao);
                oObservador.ID = oRow["coobs_id"].ToString();
                oObservador.Carregar();
                Observadores.Add(oObservador);
            }
        }

        /// <summary>
        /// A new holder is assigned before the query runs, so a previous reload's data never
        /// carries over. When several rows come back, only the first is used.
        /// </summary>
        private void _Carregar_Dados_Retroativo_Contrato()
        {
            Dados_Atendimento_Retroativo = new clsDados_Atendimento();
            CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_Dados_Retroativo_Contrato");
            objProc.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objProc);

            if(objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow oRow= objProc.Retorno_DataSet.Tables[0].Rows[0];
                Dados_Atendimento_Retroativo.Tempo_Minimo = Convert.ToDecimal(oRow["cocit_conts_tempo_minimo"]);
                Dados_Atendimento_Retroativo.Tempo_Deslocamento = Convert.ToDecimal(oRow["cocit_conts_tempo_deslocamento"]);
                Dados_Atendimento_Retroativo.Valor_Hora= Convert.ToDecimal(oRow["cocit_conts_valor_hora"]);
                Dados_Atendimento_Retroativo.Distancia_KM = Convert.ToDecimal(oRow["cocit_conts_distancia_km"]);
                Dados_Atendimento_Retroativo.Valor_KM = Convert.ToDecimal(oRow["cocit_conts_valor_km"]);
                Dados_Atendimento_Retroativo.Inicio= Convert.ToDateTime(oRow["cocit_data"]);
                Dados_Atendimento_Retroativo.Fim=Convert.ToDateTime(oRow["cocit_data_fim"]);
            }
        }

        /// <summary>
        /// Sends no related objects, only the key fields, so a getter-loaded object that was
        /// changed is not saved here.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objProc;
            if (string.IsNullOrWhiteSpace(ID))
            {
                // The insert procedure returns the new key through the @chave return parameter and
                // is the only branch that receives the type and visibility values.
                objProc = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Salvar_Inserir");
                objProc.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objProc.Adicionar_Parametro("@cocrr_caotp_id", System.Data.SqlDbType.Int, myCocrr_caotp_id);
                objProc.Adicionar_Parametro("@cocrr_visivel_cliente", System.Data.SqlDbType.Bit, Visivel_ao_Cliente);
            }
            else
            {
                objProc = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Salvar_Atualizar");
                objProc.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
            }
            // These parameters are common to both procedures and are added after the branch.
            objProc.Adicionar_Parametro("@cocrr_conts_id", System.Data.SqlDbType.Int, myCocrr_conts_id);
            objProc.Adicionar_Parametro("@cocrr_solicitante_cont_id", System.Data.SqlDbType.Int, myCocrr_solicitante_cont_id);
            objProc.Adicionar_Parametro("@cocrr_data_emissao", System.Data.SqlDbType.DateTime, Data_Emissao);
            // The project, responsible and interested keys are the ones sent as NULL when empty.
            // The other keys are passed as they stand.
            if (!string.IsNullOrEmpty(myCocrr_proj_fkey))
                objProc.Adicionar_Parametro("@cocrr_proj_fkey", System.Data.SqlDbType.Int, myCocrr_proj_fkey);
            else
                objProc.Adicionar_Parametro("@cocrr_proj_fkey", System.Data.SqlDbType.Int, DBNull.Value);
            
            // Surrounding spaces are trimmed from the subject in the database copy only. The
            // Assunto property keeps its untrimmed value.
            objProc.Adicionar_Parametro("@cocrr_assunto", System.Data.SqlDbType.VarChar, Assunto.Trim());
            if (!string.IsNullOrEmpty(myCocrr_responsavel_empl_fkey))
                objProc.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", System.Data.SqlDbType.Char, myCocrr_responsavel_empl_fkey);
            else
                objProc.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            
            objProc.Adicionar_Parametro("@cocrr_cocst_id", System.Data.SqlDbType.Int, myCocrr_cocst_id);
            // The enum values are passed as they are for TinyInt, while Alterar_GUT converts them
            // with Convert.ToInt16 first.
            objProc.Adicionar_Parametro("@cocrr_gut_gravidade", System.Data.SqlDbType.TinyInt, GUT_Gravidade);
            objProc.Adicionar_Parametro("@cocrr_gut_urgencia", System.Data.SqlDbType.TinyInt, GUT_Urgencia);
            objProc.Adicionar_Parametro("@cocrr_gut_tendencia", System.Data.SqlDbType.TinyInt, GUT_Tendencia);
            if (!string.IsNullOrEmpty(myCocrr_interessado_empl_fkey))
                objProc.Adicionar_Parametro("@cocrr_interessado_empl_fkey", System.Data.SqlDbType.Char, myCocrr_interessado_empl_fkey);
            else
                objProc.Adicionar_Parametro("@cocrr_interessado_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            objProc.Adicionar_Parametro("@cocrr_desk360_ticket_id", System.Data.SqlDbType.Int, myTicket_ID);
            objProc.Adicionar_Parametro("@cocrr_desk360_ticket_codigo", System.Data.SqlDbType.Int, Ticket_Codigo);

            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Blank again here means this call was an insert. The new key from @chave becomes the
            // ID, so a later Salvar on the same object updates that row instead of inserting
            // again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objProc.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID through the procedure. The object's fields, including ID, are left
        /// unchanged, so a later Salvar would try to update the deleted row.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Excluir");
            objProc.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Writes the GUT scores straight to the database and does not change the GUT properties of
        /// this object. The interaction runs on the same connection as the update, so the commit at
        /// the end covers both writes.
        /// </summary>
        public void Alterar_GUT(eGUT_Gravidade Gravidade, eGUT_Urgencia Urgencia, eGUT_Tendencia Tendencia, clsContato Usuario_Cliente)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Alterar_GUT");
            objProc.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
            objProc.Adicionar_Parametro("@cocrr_gut_gravidade", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Gravidade));
            objProc.Adicionar_Parametro("@cocrr_gut_urgencia", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Urgencia));
            objProc.Adicionar_Parametro("@cocrr_gut_tendencia", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Tendencia));
            myConexao.Transacao_Begin();
            myConexao.Executar_Stored_Procedure(objProc);

            clsCALTARIX_Admin_Ocorrencia_Interacao oicr = new clsCALTARIX_Admin_Ocorrencia_Interacao(mySessao, myConexao);
            oicr.Ocorrencia = this;
            oicr.Data = DateTime.Now;
            // A given client contact is recorded as the author. Without one, the interaction is
            // attributed to the session user's employee, and exactly one of the two fields is set.
            if (Usuario_Cliente != null)
            {
                oicr.Agente = null;
                oicr.Usuario_Cliente = Usuario_Cliente;
            }
            else
            {
                oicr.Agente = myUsuario.Funcionario;
                oicr.Usuario_Cliente = null;
            }
            // Uses the enum member names. For example, Grave, Urgente_Merece_Atencao_Curto_Prazo
            // and Piorar_Rapidamente give "GRAVIDADE: Grave | URGÊNCIA:
            // Urgente_Merece_Atencao_Curto_Prazo | TENDÊNCIA: Piorar_Rapidamente" after the
            // prefix.
            oicr.Descricao = "ALTERAÇÃO NA MATRIZ GUT | GRAVIDADE: " + Gravidade.ToString() + " | URGÊNCIA: " + Urgencia.ToString() + " | TENDÊNCIA: " + Tendencia.ToString();
            oicr.Salvar();
            myConexao.Transacao_Commit(false);
        }
        /// <summary>
        /// Requires a saved ID. Unlike Excluir, an error from the procedure propagates without
        /// being passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Excluir_Lancamentos_Automaticos()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Excluir_Lancamentos_Automaticos");
            objProc.Adicionar_Parametro("@cocrr_id", System.Data.SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objProc);
        }

        #endregion

    }

    /// <summary>
    /// Holds contract values and the start and end of an attendance for a record created
    /// retroactively. Zero values and DateTime.MinValue are left in place when
    /// _Carregar_Dados_Retroativo_Contrato finds no row.
    /// </summary>
    public class clsDados_Atendimento
    {
        #region Propriedades
        public DateTime Inicio { get; set; } = DateTime.MinValue;
        public DateTime Fim { get; set; } = DateTime.MinValue;
        public decimal Tempo_Minimo { get => myTempo_Minimo; set => myTempo_Minimo = value; }
        public decimal Tempo_Deslocamento { get => myTempo_Deslocamento; set => myTempo_Deslocamento = value; }
        public decimal Valor_Hora { get => myValor_Hora; set => myValor_Hora = value; }
        public decimal Distancia_KM { get => myDistancia_KM; set => myDistancia_KM = value; }
        public decimal Valor_KM { get => myValor_KM; set => myValor_KM = value; }
        #endregion

        #region Campos Internos onde seram armazenados os valores das propriedades
        private decimal myTempo_Minimo = 0;
        private decimal myTempo_Deslocamento = 0;
        private decimal myValor_Hora = 0;
        private decimal myDistancia_KM = 0;
        private decimal myValor_KM = 0;
        #endregion
    }

}
