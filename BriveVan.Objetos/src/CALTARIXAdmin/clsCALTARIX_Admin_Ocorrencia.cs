/*
 * Maps one occurrence record to an object that loads, inserts, updates and deletes it through
 * stored procedures on the connection it inherits. Carregar fills the scalar fields and the
 * foreign-key strings from one row, then loads the observer list and the retroactive contract
 * data. Related objects (contract, type, requester, project, the two employees, situation) are
 * built lazily from those keys on the first read of their property. The property setters keep each
 * cached object and its key string in step, while Salvar reads the IDs from the cached objects
 * themselves. Alterar_GUT rewrites the three priority scores and records an interaction inside one
 * transaction.
 */
namespace BriveVan.Objetos.CALTARIXAdmin
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class clsCALTARIX_Admin_Ocorrencia : ClasseBase
    {
        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsCALTARIX_Admin_Ocorrencia() : base((clsSessao)null) { }

        /// <summary>
        /// 06/03/2013
        /// Construtor da classe clsCALTARIX_Admin_Ocorrencia
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// When this shared connection is open, the lazy related-object getters reuse it instead of
        /// opening their own.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Severity score; 1 to 5 rises with severity and 0 marks an unset value. Scores are stored
        /// as tinyint and read back by casting the stored integer, so a stored value outside 0–5
        /// becomes an unnamed enum value rather than an error.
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

        /// <summary>
        /// Trend score on the same 0 to 5 scale, from no change (1) to worsening quickly (5).
        /// </summary>
        public enum eGUT_Tendencia
        {
            Indefinido = 0,
            Nao_ira_Mudar = 1,
            Piorar_a_Longo_Prazo = 2,
            Piorar_a_Medio_Prazo = 3,
            Piorar_a_Curto_Prazo = 4,
            Piorar_Rapidamente = 5,
        }

        /// <summary>
        /// Urgency score on the same 0 to 5 scale, from can wait (1) to immediate action (5).
        /// </summary>
        public enum eGUT_Urgencia
        {
            Indefinido = 0,
            Pode_Esperar = 1,
            Pouco_Urgente = 2,
            Urgente_Merece_Atencao_Curto_Prazo = 3,
            Muito_Urgente = 4,
            Necessidade_Acao_Imediata = 5,
        }

        /// <summary>
        /// Cached related objects, built on first read of their property from the matching key
        /// field; null means not loaded yet, reset by a reload, or no key.
        /// </summary>
        private clsCALTARIX_Admin_Contrato_Servico myCALTARIX_Contrato;

        private clsCALTARIX_Admin_Ocorrencia_Tipo myCALTARIX_Ocorrencia_Tipo;

        private clsContato mySolicitante;

        private clsProjeto myProjeto;

        private clsFuncionario myResponsavel;

        private clsCALTARIX_Admin_Ocorrencia_Situacao myCALTARIX_Situacao;

        private clsFuncionario myInteressado;

        #region "Propriedades"


        public clsCALTARIX_Admin_Ocorrencia_Situacao Situacao
        {
            get
            {
                // Loads only once per key: a non-null cache is returned as is, and an empty or
                // null key returns null without a query.
                if (myCALTARIX_Situacao == null && !String.IsNullOrEmpty(myCocrr_cocst_id))
                {
                    // With the shared connection open the new object reuses it; otherwise it gets
                    // its own connection from the connection string, which is closed right after
                    // Carregar so no extra connection stays open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                // Setting null stores a null key, which the getter treats like an empty key, so it
                // does not try to reload.
                myCocrr_cocst_id = (myCALTARIX_Situacao == null) ? null : myCALTARIX_Situacao.ID;
            }
        }

        /// <summary>
        /// Same lazy load as Situacao, keyed by the responsible-employee key; the setter keeps that
        /// key in step.
        /// </summary>
        public clsFuncionario Responsavel
        {
            get
            {
                if (myResponsavel == null && !String.IsNullOrEmpty(myCocrr_responsavel_empl_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                myCocrr_responsavel_empl_fkey = (myResponsavel == null) ? null : myResponsavel.ID;
            }
        }

        /// <summary>
        /// Same lazy load as Situacao, keyed by the interested-employee key.
        /// </summary>
        public clsFuncionario Interessado
        {
            get
            {
                if (myInteressado == null && !String.IsNullOrEmpty(myCocrr_interessado_empl_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                myCocrr_interessado_empl_fkey = (myInteressado == null) ? null : myInteressado.ID;
            }
        }

        /// <summary>
        /// Same lazy load as Situacao, keyed by the project key; an empty key returns null.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null && !String.IsNullOrEmpty(myCocrr_proj_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                myCocrr_proj_fkey = (myProjeto == null) ? null : myProjeto.ID;
            }
        }

        /// <summary>
        /// Same lazy load as Situacao, keyed by the requester contact key.
        /// </summary>
        public clsContato Solicitante
        {
            get
            {
                if (mySolicitante == null && !String.IsNullOrEmpty(myCocrr_solicitante_cont_id))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                myCocrr_solicitante_cont_id = (mySolicitante == null) ? null : mySolicitante.ID;
            }
        }

        /// <summary>
        /// Same lazy load as Situacao, keyed by the occurrence-type key.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia_Tipo Tipo_Ocorrencia
        {
            get
            {
                if (myCALTARIX_Ocorrencia_Tipo == null && !String.IsNullOrEmpty(myCocrr_caotp_id))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                myCocrr_caotp_id = (myCALTARIX_Ocorrencia_Tipo == null) ? null : myCALTARIX_Ocorrencia_Tipo.ID;
            }
        }

        /// <summary>
        /// Same lazy load as Situacao, keyed by the service-contract key.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Servico Contrato
        {
            get
            {
                if (myCALTARIX_Contrato == null && !String.IsNullOrEmpty(myCocrr_conts_id))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                myCocrr_conts_id = (myCALTARIX_Contrato == null) ? null : myCALTARIX_Contrato.ID;
            }
        }

        /// <summary>
        /// Refilled by Carregar, which clears it first; the reference itself cannot be replaced, so
        /// callers always share this one list instance.
        /// </summary>
        public List<clsCALTARIX_Admin_Ocorrencia_Observadores> Observadores { get; } = new List<clsCALTARIX_Admin_Ocorrencia_Observadores>();

        //Variaveis privadas

        private String myCocrr_conts_id = String.Empty;

        /// <summary>
        /// Foreign keys kept as strings as read from the row; a null column yields an empty key,
        /// which makes the matching property return null.
        /// </summary>
        private String myCocrr_caotp_id = String.Empty;

        private String myCocrr_solicitante_cont_id = String.Empty;

        private String myCocrr_proj_fkey = String.Empty;

        private String myCocrr_responsavel_empl_fkey = String.Empty;

        private String myCocrr_cocst_id = String.Empty;

        private String myCocrr_interessado_empl_fkey = String.Empty;

        public string ID { get; set; } = string.Empty;

        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        public String Assunto { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true and is sent to the database only when inserting; updates leave the
        /// stored value untouched.
        /// </summary>
        public Boolean Visivel_ao_Cliente { get; set; } = true;

        public eGUT_Gravidade GUT_Gravidade { get; set; }

        public eGUT_Urgencia GUT_Urgencia { get; set; }

        public eGUT_Tendencia GUT_Tendencia { get; set; }

        public int Ticket_Codigo { get; set; }

        private int myTicket_ID;

        public int Ticket_ID { get => myTicket_ID; set => myTicket_ID = value; }

        /// <summary>
        /// Replaced on every successful Carregar; when no retroactive row exists it holds zeros and
        /// DateTime.MinValue dates.
        /// </summary>
        public clsDados_Atendimento Dados_Atendimento_Retroativo { get; private set; }

        /// <summary>
        /// The four workload totals are set only from the load row and are never sent by Salvar.
        /// </summary>
        public decimal Carga_Horaria_Total { get; private set; }

        public decimal Carga_Horaria_Periodo { get; private set; }

        public decimal Carga_Horaria_Acrescimos { get; private set; }

        public decimal Carga_Horaria_Descontos { get; private set; }

        #endregion

        #region "Metodos"

        /// <summary>
        /// 06/03/2013
        /// Carregar os dados desta classe de acordo com a chave primaria ID
        /// </summary>
        /// <returns>retorna se a operação foi executada com sucesso</returns>
        public Boolean Carregar()
        {
            //Verifica se id foi inicializado
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // ID is passed as an int parameter of the load procedure.
            var objQry = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_ID");

            objQry.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, so callers see the
                // translated exception instead of the raw one.
                throw Erros.Traduzir_Erro(ex);
            }

            // Observers and retroactive data are loaded only when a row was found; with no row
            // every field keeps its previous value and the method returns false.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);

                //Carregar lista de observadores
                _Carregar_Observadores();

                //Carregar dados retroativos do contrato
                _Carregar_Dados_Retroativo_Contrato();
            }

            Boolean bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the row count used for the return value has been
            // read.
            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table. Each key is paired with a reset of its
            // cached object to null, so the next property read loads the object for the new key
            // instead of returning one left from an earlier record.
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cocrr_id"].ToString();
            // A bit column turns into the text "True" or "False", which Convert.ToBoolean parses;
            // a null column becomes an empty string and makes this throw FormatException.
            this.Visivel_ao_Cliente = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cocrr_visivel_cliente"].ToString());
            // A null key column turns into an empty string through ToString, so the related
            // property returns null instead of failing.
            myCocrr_conts_id = dsQry.Tables[0].Rows[0]["cocrr_conts_id"].ToString();
            myCALTARIX_Contrato = null;
            myCocrr_caotp_id = dsQry.Tables[0].Rows[0]["cocrr_caotp_id"].ToString();
            myCALTARIX_Ocorrencia_Tipo = null;
            myCocrr_solicitante_cont_id = dsQry.Tables[0].Rows[0]["cocrr_solicitante_cont_id"].ToString();
            mySolicitante = null;
            // Convert.ToDateTime throws on a null column, so the emission date must always be
            // present in the row.
            this.Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cocrr_data_emissao"]);
            myCocrr_proj_fkey = dsQry.Tables[0].Rows[0]["cocrr_proj_fkey"].ToString();
            myProjeto = null;
            this.Assunto = dsQry.Tables[0].Rows[0]["cocrr_assunto"].ToString();
            myCocrr_responsavel_empl_fkey = dsQry.Tables[0].Rows[0]["cocrr_responsavel_empl_fkey"].ToString();
            myResponsavel = null;
            myCocrr_cocst_id = dsQry.Tables[0].Rows[0]["cocrr_cocst_id"].ToString();
            myCALTARIX_Situacao = null;
            // The score is parsed from text and then cast; a stored 3 yields Grave here, and a
            // null column makes the parse throw.
            this.GUT_Gravidade = (eGUT_Gravidade)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_gravidade"].ToString());
            this.GUT_Urgencia = (eGUT_Urgencia)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_urgencia"].ToString());
            this.GUT_Tendencia = (eGUT_Tendencia)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cocrr_gut_tendencia"].ToString());
            myCocrr_interessado_empl_fkey = dsQry.Tables[0].Rows[0]["cocrr_interessado_empl_fkey"].ToString();
            myInteressado = null;
            // Convert.ToInt32 throws on a null column, so both ticket numbers must be stored as
            // values, with no nulls.
            this.Ticket_Codigo = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cocrr_desk360_ticket_codigo"]);
            this.myTicket_ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cocrr_desk360_ticket_id"]);
            // The four workload columns come from the same load row and must also be non-null for
            // Convert.ToDecimal.
            this.Carga_Horaria_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Total"]);
            this.Carga_Horaria_Periodo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Periodo"]);
            this.Carga_Horaria_Acrescimos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Acrescimos"]);
            this.Carga_Horaria_Descontos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Carga_Horaria_Descontos"]);

        }

        private void _Carregar_Observadores()
        {
            var objQry = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_Observadores");

            objQry.Adicionar_Parametro("@coobs_cocrr_id", SqlDbType.Int, ID);

            // Unlike Carregar, errors here are not passed through Erros.Traduzir_Erro and reach
            // the caller as raised.
            myConexao.Carregar_Stored_Procedure(objQry);

            // Clearing first keeps a second Carregar from appending duplicates of the same
            // observers.
            this.Observadores.Clear();

            foreach (DataRow r in objQry.Retorno_DataSet.Tables[0].Rows)
            {
                // Each observer runs its own Carregar on the shared connection, so loading n
                // observers costs one list query plus n more.
                var objObservador = new clsCALTARIX_Admin_Ocorrencia_Observadores(mySessao, myConexao);
                objObservador.ID = r["coobs_id"].ToString();
                objObservador.Carregar();
                this.Observadores.Add(objObservador);
            }
        }

        private void _Carregar_Dados_Retroativo_Contrato()
        {
            // Always a fresh object, so data from a previous record never survives a reload even
            // when this query returns no row.
            this.Dados_Atendimento_Retroativo = new clsDados_Atendimento();

            var objQry = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Carregar_Dados_Retroativo_Contrato");

            objQry.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objQry);

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first returned row is used; its contract rates and dates fill the
                // retroactive data.
                var dr = objQry.Retorno_DataSet.Tables[0].Rows[0];

                this.Dados_Atendimento_Retroativo.Tempo_Minimo = Convert.ToDecimal(dr["cocit_conts_tempo_minimo"]);
                this.Dados_Atendimento_Retroativo.Tempo_Deslocamento = Convert.ToDecimal(dr["cocit_conts_tempo_deslocamento"]);
                this.Dados_Atendimento_Retroativo.Valor_Hora = Convert.ToDecimal(dr["cocit_conts_valor_hora"]);
                this.Dados_Atendimento_Retroativo.Distancia_KM = Convert.ToDecimal(dr["cocit_conts_distancia_km"]);
                this.Dados_Atendimento_Retroativo.Valor_KM = Convert.ToDecimal(dr["cocit_conts_valor_km"]);
                this.Dados_Atendimento_Retroativo.Inicio = Convert.ToDateTime(dr["cocit_data"]);
                this.Dados_Atendimento_Retroativo.Fim = Convert.ToDateTime(dr["cocit_data_fim"]);
            }
        }

        /// <summary>
        /// 16/03/2013
        /// Salvar informações no BD
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // Inclusão
            if (String.IsNullOrWhiteSpace(ID))
            {
                // An empty ID means a new record: @chave receives the generated key, and type and
                // client visibility are sent only on this path, so updates cannot change them
                // here.
                objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Salvar_Inserir");

                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Reads the cached type object, so Tipo_Ocorrencia must have been assigned or read
                // before an insert; its key string alone is not used.
                objSP.Adicionar_Parametro("@cocrr_caotp_id", SqlDbType.Int, myCALTARIX_Ocorrencia_Tipo.ID);
                objSP.Adicionar_Parametro("@cocrr_visivel_cliente", SqlDbType.Bit, Visivel_ao_Cliente);


            }
            // Alteração
            else
            {

                objSP = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);
            }

            // Contract, requester and situation are read from their cached objects as well, so
            // each must be assigned or loaded through its property before saving.
            objSP.Adicionar_Parametro("@cocrr_conts_id", SqlDbType.Int, myCALTARIX_Contrato.ID);
            objSP.Adicionar_Parametro("@cocrr_solicitante_cont_id", SqlDbType.Int, mySolicitante.ID);
            objSP.Adicionar_Parametro("@cocrr_data_emissao", SqlDbType.DateTime, Data_Emissao);

            // Project, responsible and interested are optional: with no cached object DBNull is
            // sent for the key.
            if (myProjeto != null)
            {
                objSP.Adicionar_Parametro("@cocrr_proj_fkey", SqlDbType.Int, this.myProjeto.ID);
            }
            else
            {
                objSP.Adicionar_Parametro("@cocrr_proj_fkey", SqlDbType.Int, DBNull.Value);
            }

            // The subject is trimmed before saving, so surrounding spaces are never stored.
            objSP.Adicionar_Parametro("@cocrr_assunto", SqlDbType.VarChar, this.Assunto.Trim());
            
            if (myResponsavel != null)
            {
                objSP.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", SqlDbType.Char, myResponsavel.ID);
            }
            else
            {
                objSP.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", SqlDbType.Char, DBNull.Value);
            }
            
            objSP.Adicionar_Parametro("@cocrr_cocst_id", SqlDbType.Int, myCALTARIX_Situacao.ID);

            // The enums are handed over as enum values for the tinyint parameters.
            objSP.Adicionar_Parametro("@cocrr_gut_gravidade", SqlDbType.TinyInt, this.GUT_Gravidade);
            objSP.Adicionar_Parametro("@cocrr_gut_urgencia", SqlDbType.TinyInt, this.GUT_Urgencia);
            objSP.Adicionar_Parametro("@cocrr_gut_tendencia", SqlDbType.TinyInt, this.GUT_Tendencia);

            if (myInteressado != null)
            {
                objSP.Adicionar_Parametro("@cocrr_interessado_empl_fkey", SqlDbType.Char, myInteressado.ID);
            }
            else
            {
                objSP.Adicionar_Parametro("@cocrr_interessado_empl_fkey", SqlDbType.Char, DBNull.Value);
            }

            objSP.Adicionar_Parametro("@cocrr_desk360_ticket_id", SqlDbType.Int, this.myTicket_ID);
            objSP.Adicionar_Parametro("@cocrr_desk360_ticket_codigo", SqlDbType.Int, this.Ticket_Codigo);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still empty here only on an insert, since nothing above sets it, so this picks
            // up the key returned in @chave and marks the object as loaded.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires a saved ID; after the delete this object keeps its ID and field values in
        /// memory.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                var objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Excluir");

                objSP.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);

                try
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                }
                catch (Exception ex)
                {
                    throw Erros.Traduzir_Erro(ex);
                }
            }
        }

        /// <summary>
        /// Records the change as an interaction: with a client user given that user is the author;
        /// otherwise the employee of the current user is.
        /// </summary>
        public void Alterar_GUT(eGUT_Gravidade Gravidade, eGUT_Urgencia Urgencia, eGUT_Tendencia Tendencia, clsContato Usuario_Cliente)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objQry = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Alterar_GUT");
            objQry.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);
            // Each score is sent as its number, so Grave goes as 3 and Necessidade_Acao_Imediata
            // as 5.
            objQry.Adicionar_Parametro("@cocrr_gut_gravidade", SqlDbType.TinyInt, System.Convert.ToInt16(Gravidade));
            objQry.Adicionar_Parametro("@cocrr_gut_urgencia", SqlDbType.TinyInt, Convert.ToInt16(Urgencia));
            objQry.Adicionar_Parametro("@cocrr_gut_tendencia", SqlDbType.TinyInt, Convert.ToInt16(Tendencia));

            // The score update and the interaction insert share one transaction, committed only
            // after both have run.
            myConexao.Transacao_Begin();
            // Only the database row changes; the GUT properties of this object keep their old
            // values until the next Carregar.
            myConexao.Executar_Stored_Procedure(objQry);

            //Inserir interação
            var objInteracao = new clsCALTARIX_Admin_Ocorrencia_Interacao(mySessao, myConexao);
            // The interaction points at this object as its occurrence.
            objInteracao.Ocorrencia = this;
            objInteracao.Data = DateTime.Now;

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

            // Uses enum names, so Grave, Pouco_Urgente and Piorar_a_Curto_Prazo give "ALTERAÇÃO NA
            // MATRIZ GUT | GRAVIDADE: Grave | URGÊNCIA: Pouco_Urgente | TENDÊNCIA:
            // Piorar_a_Curto_Prazo".
            objInteracao.Descricao = "ALTERAÇÃO NA MATRIZ GUT | GRAVIDADE: " + Gravidade.ToString() + " | URGÊNCIA: " + Urgencia.ToString() + " | TENDÊNCIA: " + Tendencia.ToString();
            objInteracao.Salvar();
            myConexao.Transacao_Commit();
        }

        /// <summary>
        /// Requires a saved ID; the procedure removes the automatic entries of this occurrence, and
        /// its errors are not translated.
        /// </summary>
        public void Excluir_Lancamentos_Automaticos()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objQry = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Excluir_Lancamentos_Automaticos");
            objQry.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        #endregion
    }

    /// <summary>
    /// Contract rates and period of a retroactive service entry, filled by clsCALTARIX_Admin_Ocorrencia
    /// from the first row of its retroactive query.
    /// </summary>
    public class clsDados_Atendimento
    {

        //Construtor vazio

        public clsDados_Atendimento() { }

        #region "Propriedades"

        /// <summary>
        /// Copied from the contract columns of the retroactive row; all five numbers stay zero when
        /// no row was found.
        /// </summary>
        public decimal Tempo_Minimo { get; set; }

        public decimal Tempo_Deslocamento { get; set; }

        public decimal Valor_Hora { get; set; }

        public decimal Distancia_KM { get; set; }

        public decimal Valor_KM { get; set; }

        /// <summary>
        /// DateTime.MinValue in Inicio and Fim signals that no retroactive row was loaded.
        /// </summary>
        public DateTime Inicio { get; set; } = DateTime.MinValue;

        public DateTime Fim { get; set; } = DateTime.MinValue;

        #endregion

    }

}
