using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using static CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Web;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Data object for one action of a project. Its place in the hierarchy is the dotted
    /// Classificacao, for example 1.2.10.34. Child actions are found by that value together with
    /// the project key.
    /// </summary>
    public class clsProjeto_Acao : ClasseBase
    {
        #region Declaração Variáveis e Propriedades
        /// <summary>
        /// Chave primária da classe no banco de dados
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Descrição da Tarefa
        /// </summary>
        private string myDescricao = string.Empty;
        /// <summary>
        /// Descrição da Observacao da Acao
        /// </summary>
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Classificacao da Acao da Atividade - Ex.: 1.2.10.34
        /// </summary>
        private string myClassificacao = string.Empty;
        /// <summary>
        /// Data Prevista de Inicio da Tarefa
        /// </summary>
        private DateTime myData_Prevista_Inicio = DateTime.MinValue;
        /// <summary>
        /// Data Prevista de Fim da Tarefa
        /// </summary>
        private DateTime myData_Prevista_Fim = DateTime.MinValue;
        /// <summary>
        /// Data Real de Inicio da Tarefa
        /// </summary>
        private DateTime myData_Real_Inicio = DateTime.MinValue;
        /// <summary>
        /// Data Real de Fim da Tarefa
        /// </summary>
        private DateTime myData_Real_Fim = DateTime.MinValue;
        /// <summary>
        /// Valor de Horas  Projeto
        /// </summary>
        private decimal myValor = 0;
        /// <summary>
        /// Colaborador que Pediu o Desenvolvimento
        /// </summary>
        private string mySolicitante = string.Empty;
        /// <summary>
        /// Setor que está solicitando um desenvolvimento
        /// </summary>
        private string mySetor = string.Empty;
        /// <summary>
        /// Número de Prioridade do Projeto 
        /// </summary>
        private int myPrioridade = 0;        
        /// <summary>
        /// Data em que foi Registrado o Projeto
        /// </summary>
        private DateTime myData_Registro = DateTime.MinValue;
        /// <summary>
        /// Lista de Ações Filhas da Ação
        /// </summary>
        private List<clsProjeto_Acao> myAcoes = new List<clsProjeto_Acao>();

        /// <summary>
        /// Chave do Projeto para ação
        /// </summary>
        private string myPrja_proj_fkey = string.Empty;
        /// <summary>
        /// Projeto carregado da Ação
        /// </summary>
        private clsProjeto myProjeto;
        /// <summary>
        /// Projeto da Ação
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                // The project is loaded lazily and only once. An empty key returns null, and a
                // loaded project is kept until the setter or _Carregar_Campos replaces it.
                if (myProjeto == null && !string.IsNullOrWhiteSpace(myPrja_proj_fkey))
                {
                    // An open connection is shared and the load runs on it. Otherwise the project
                    // gets its own connection from the connection string, which is closed right
                    // after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao,myConexao);
                        myProjeto.ID = myPrja_proj_fkey;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myPrja_proj_fkey;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                // A null value clears only the cached object and keeps the key, so the next read
                // loads that project again from the key.
                if (value != null)
                {
                    myPrja_proj_fkey = myProjeto.ID;
                }

            }
        }

        /// <summary>
        /// Chave primária da classe no banco de dados
        /// </summary>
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

        /// <summary>
        /// Descrição da Tarefa
        /// </summary>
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

        /// <summary>
        /// Descrição da Observacao da Acao
        /// </summary>
        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }

            set
            {
                myObservacoes = value;
            }
        }

        /// <summary>
        /// Classificacao da Acao da Atividade - Ex.: 1.2.10.34
        /// </summary>
        public string Classificacao
        {
            get
            {
                return myClassificacao;
            }

            set
            {
                myClassificacao = value;
            }
        }

        /// <summary>
        /// Data Prevista de Inicio da Tarefa 
        /// </summary>
        public DateTime Data_Prevista_Inicio
        {
            get
            {
                return myData_Prevista_Inicio;
            }

            set
            {
                myData_Prevista_Inicio = value;
            }
        }

        /// <summary>
        /// Data Prevista de Fim da Tarefa 
        /// </summary>
        public DateTime Data_Prevista_Fim
        {
            get
            {
                return myData_Prevista_Fim;
            }

            set
            {
                myData_Prevista_Fim = value;
            }
        }

        /// <summary>
        /// Data Real de Inicio da Tarefa 
        /// </summary>
        public DateTime Data_Real_Inicio
        {
            get
            {
                return myData_Real_Inicio;
            }

            set
            {
                myData_Real_Inicio = value;
            }
        }

        /// <summary>
        /// Data Real de Fim da Tarefa 
        /// </summary>
        public DateTime Data_Real_Fim
        {
            get
            {
                return myData_Real_Fim;
            }

            set
            {
                myData_Real_Fim = value;
            }
        }

        /// <summary>
        /// Valor de Horas  Projeto
        /// </summary>
        public decimal Valor
        {
            get
            {
                return myValor;
            }

            set
            {
                myValor = value;
            }
        }

        /// <summary>
        /// Colaborador que Pediu o Desenvolvimento
        /// </summary>
        public string Solicitante
        {
            get
            {
                return mySolicitante;
            }

            set
            {
                mySolicitante = value;
            }
        }

        /// <summary>
        /// Setor que está solicitando um desenvolvimento
        /// </summary>
        public string Setor
        {
            get
            {
                return mySetor;
            }

            set
            {
                mySetor = value;
            }
        }

        /// <summary>
        /// Número de Prioridade do Projeto 
        /// </summary>
        public int Prioridade
        {
            get
            {
                return myPrioridade;
            }

            set
            {
                myPrioridade = value;
            }
        }        

        /// <summary>
        /// Data em que foi Registrado o Projeto
        /// </summary>
        public DateTime Data_Registro
        {
            get
            {
                return myData_Registro;
            }

            set
            {
                myData_Registro = value;
            }
        }

        /// <summary>
        /// Lista de Ações Filhas da Ação
        /// </summary>
        public List<clsProjeto_Acao> Acoes
        {
            get
            {
                // An empty list counts as not yet loaded, so an action with no children queries
                // the database on every read. Children are only added to an empty list, so
                // repeated reads never duplicate them.
                if (myAcoes.Count == 0)
                { Carregar_Acoes_Filhas(); }
                return myAcoes;
            }
        }        
        #endregion

        #region Construtores e Destrutores
        /// <summary>
        /// Inicializa uma nova instância da classe BriveVan.Objetos.clsProjeto_Acao => Passando uma Sessao
        /// </summary>
        public clsProjeto_Acao(clsSessao objSessao)
            : base(objSessao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe BriveVan.Objetos.clsProjeto_Acao => Passando valores para conexão
        /// </summary>
        public clsProjeto_Acao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao,sString_Conexao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe BriveVan.Objetos.clsProjeto_Acao => Passando uma conexão
        /// </summary>
        public clsProjeto_Acao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao,objConexao) { }
        #endregion        

        #region Excluir
        /// <summary>
        /// Excluir um projeto ação a partir do ID carregado
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Excluir");
            sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            try
            { myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.DATASET); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
        }
        #endregion

        #region Salvar
        /// <summary>
        /// Salva uma ação pai, caso a chave esteja preenchida ira passar para a procedure de editar, caso não esteja ira para a procedure de inserir
        /// </summary>
        public void Salvar()
        {
            _Salvar(string.Empty);
        }
        /// <summary>
        /// Salva uma ação filha caso seja preenchido as informações da ação pai, caso não esteja preenchido a chave ira para inserir, caso esteja para editar
        /// </summary>
        /// <param name="objAcao_Pai">Propriedades da Ação Pai da Ação</param>
        public void Salvar(clsProjeto_Acao objAcao_Pai)
        {
            // Only the parent's Classificacao is used, so it must already be filled in. A null
            // parent throws NullReferenceException. A parent with a blank classification saves
            // this action at the top level, as Salvar() does.
            _Salvar(objAcao_Pai.Classificacao); 
        }

        /// <summary>
        /// Passos intermediários para o Salvar()
        /// </summary>
        /// <param name="sClassificacao_Pai">Classificação da Ação Pai</param>
        private void _Salvar(string sClassificacao_Pai)
        {
            Stored_Procedure sp;
            string sClassificacao = string.Empty;
            // A blank ID chooses insert; otherwise the record is updated. Project key and
            // classification are sent only on insert, so an update never moves the action to
            // another project or to another place in the hierarchy.
            if (string.IsNullOrWhiteSpace(myID))
            {
                sp = new Stored_Procedure("sp_clsProjeto_Acao_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                sp.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, myPrja_proj_fkey, false);
                // Pegar_Classificacao runs its own procedure while these parameters are built. A
                // missing project key therefore fails here, before the insert is attempted.
                sClassificacao = Pegar_Classificacao(sClassificacao_Pai);
                sp.Adicionar_Parametro("@prja_classificacao", SqlDbType.VarChar, sClassificacao, false);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsProjeto_Acao_Salvar_Atualizar");
                sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            }
            sp.Adicionar_Parametro("@prja_descricao", SqlDbType.VarChar, myDescricao, false);
            sp.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, myObservacoes, false);
            // DateTime.MinValue means no date and is sent as NULL. _Carregar_Campos maps NULL back
            // to MinValue, so the pair round-trips.
            if (myData_Prevista_Inicio != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, myData_Prevista_Inicio, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, DBNull.Value, false); }
            if (myData_Prevista_Fim != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, myData_Prevista_Fim, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, DBNull.Value, false); }
            if (myData_Real_Inicio != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, myData_Real_Inicio, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, DBNull.Value, false); }
            if (myData_Real_Fim != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, myData_Real_Fim, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, DBNull.Value, false); }
            // Solicitante, Setor and Prioridade are not sent by either procedure; they are only
            // filled by loading.
            sp.Adicionar_Parametro("@prja_valor", SqlDbType.Money, myValor, false);
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            // The ID is taken only after the procedure succeeds, so a failed insert leaves it
            // blank and the next Salvar tries the insert again. This check still sees the old ID
            // because the ID is only assigned inside this block.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = sp.Retorno_Valor.ToString();
                myClassificacao = sClassificacao;
                myCarregado = true;
            }
        }
        #endregion

        #region Carregar/Carregar_Campos 
        /// <summary>
        /// Carregar um projeto ação a partir da chave previamente
        /// </summary>
        public bool Carregar()
        {
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Carregar_ID");
            sp.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            { myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.DATASET); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
            // With no row the fields keep their current values and false is returned.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(sp.Retorno_DataSet); }
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return ret;
        }

        /// <summary>
        /// Preencher os campos da classe através do DataSet
        /// </summary>
        /// <param name="dsQry">DataSet com as informações da tabela selecionada</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            /* Controle de Carregamento da Classe */
            myCarregado = true;

            /* Mapeamento dos Campos */
            myID = dsQry.Tables[0].Rows[0]["prja_pkey"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["prja_descricao"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["prja_memo"].ToString();
            myClassificacao = dsQry.Tables[0].Rows[0]["prja_classificacao"].ToString();
            // A NULL column becomes an empty string through ToString, and that is the case mapped
            // to MinValue.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_prev_inicio"].ToString()))
            { myData_Prevista_Inicio = DateTime.MinValue; }
            else
            { myData_Prevista_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_prev_inicio"]); }
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_prev_fim"].ToString()))
            { myData_Prevista_Fim = DateTime.MinValue; }
            else
            { myData_Prevista_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_prev_fim"]); }            
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_real_inicio"].ToString()))
            { myData_Real_Inicio = DateTime.MinValue; }
            else
            { myData_Real_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_real_inicio"]); }
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_real_fim"].ToString()))
            { myData_Real_Fim = DateTime.MinValue; }
            else
            { myData_Real_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_real_fim"]); }
            // Valor and Prioridade have no empty check, so their columns must not be NULL.
            // Prioridade must also fit in 16 bits, from -32768 to 32767.
            myValor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prja_valor"]);
            mySolicitante = dsQry.Tables[0].Rows[0]["prja_solicitante"].ToString();
            mySetor = dsQry.Tables[0].Rows[0]["prja_setor"].ToString();
            myPrioridade = Convert.ToInt16(dsQry.Tables[0].Rows[0]["prja_prioridade"]);
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_regi_date"].ToString()))
            { myData_Registro = DateTime.MinValue; }
            else
            { myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_regi_date"]); }
            myPrja_proj_fkey = dsQry.Tables[0].Rows[0]["prja_proj_fkey"].ToString();
            // The cached project is dropped so the Projeto getter reloads from the key just read.
            // Otherwise it could keep a project from an earlier record.
            myProjeto = null;
            // Child actions belong to the previous record as well, so the Acoes getter loads them again.
            myAcoes = new List<clsProjeto_Acao>();
        }
        #endregion

        #region Carregar_Acoes_Filhas
        /// <summary>
        /// Carregar Ações Filhas a partir da classificacao da classe atual
        /// </summary>
        private void Carregar_Acoes_Filhas()
        {
            // Children are the actions under this Classificacao within the same project, so both
            // fields must be loaded before this runs.
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Carregar_Itens_Filhos");
            sp.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, myClassificacao, false);
            sp.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, myPrja_proj_fkey, false);
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.DATASET);
            foreach (DataRow item in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // Each child shares this connection and runs one more query through Carregar, so N
                // children cost N + 1 calls. The children get no session.
                clsProjeto_Acao objItem = new clsProjeto_Acao(null,myConexao);
                objItem.ID = item["prja_pkey"].ToString();
                objItem.Carregar();
                myAcoes.Add(objItem);
            }
        }
        #endregion

        private string Pegar_Classificacao(string sClassificacao_Pai)
        {
            // A new classification is numbered within a project, so the project key is required.
            if (string.IsNullOrWhiteSpace(myPrja_proj_fkey))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Projeto")); }

            Stored_Procedure sp = new Stored_Procedure("sp_clsProjeto_Acao_Pegar_Classificacao_Proxima");
            // A blank parent classification is sent as NULL, which asks the procedure for the next
            // top-level number.
            if (!string.IsNullOrWhiteSpace(sClassificacao_Pai))
            { sp.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, sClassificacao_Pai, false); }
            else
            { sp.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, DBNull.Value, false); }
            sp.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, myPrja_proj_fkey, false);
            // The new classification comes back as text of at most 60 characters.
            sp.Adicionar_Parametro_Retorno("@Nova_Classificacao", SqlDbType.VarChar, 60);
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            return sp.Retorno_Valor.ToString();
        }

        #region Atualizar Parcial
        /// <summary>
        /// Atualiza Apenas o Campo Descrição utilizando a Chave da Classe
        /// </summary>
        public void Atualizar_Descricao()
        {
            /* Atualiza Descrição do Projeto_Ação */
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Descricao");
            sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            sp.Adicionar_Parametro("@prja_descricao", SqlDbType.VarChar, myDescricao, false);
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Atualiza Apenas o Campo Data Prevista de Inicio utilizando a Chave da Classe
        /// </summary>
        public void Atualizar_Data_Prevista_Inicio()
        {
            /* Atualiza Data Prevista de Inicio do Projeto_Ação */
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Prevista_Inicio");
            sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            if (myData_Prevista_Inicio != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, myData_Prevista_Inicio, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, DBNull.Value, false); }
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Atualiza Apenas o Campo Data Prevista de Fim utilizando a Chave da Classe
        /// </summary>
        public void Atualizar_Data_Prevista_Fim()
        {
            // A blank ID is refused before any call, since it would address no record.
            if (string.IsNullOrWhiteSpace(myID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            /* Atualiza Data Prevista de Fim do Projeto_Ação */
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Prevista_Fim");
            sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            if (myData_Prevista_Fim != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, myData_Prevista_Fim, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, DBNull.Value, false); }
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Atualiza Apenas o Campo Data Real de Inicio utilizando a Chave da Classe
        /// </summary>
        public void Atualizar_Data_Real_Inicio()
        {
            if (string.IsNullOrWhiteSpace(myID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            /* Atualiza Data Real de Inicio do Projeto_Ação */
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Real_Inicio");
            sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            if (myData_Real_Inicio != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, myData_Real_Inicio, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, DBNull.Value, false); }
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Atualiza Apenas o Campo Data Real de Fim utilizando a Chave da Classe
        /// </summary>
        public void Atualizar_Data_Real_Fim()
        {
            if (string.IsNullOrWhiteSpace(myID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            /* Atualiza Data Real de Fim do Projeto_Ação */
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Real_Fim");
            sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            if (myData_Real_Fim != DateTime.MinValue)
            { sp.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, myData_Real_Fim, false); }
            else
            { sp.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, DBNull.Value, false); }
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Atualiza Apenas o Campo de Observações utilizando a Chave da Classe
        /// </summary>
        public void Atualizar_Observacoes()
        {
            if (string.IsNullOrWhiteSpace(myID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            /* Atualiza Observações do Projeto_Ação */
            Stored_Procedure sp = new Stored_Procedure("sp_clsProjeto_Acao_Atualizar_Observacoes");
            sp.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID, false);
            // Blank observations are stored as NULL here, while _Salvar sends them as given, empty
            // string included.
            if (!string.IsNullOrWhiteSpace(myObservacoes))
            { sp.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, myObservacoes, false); }
            else
            { sp.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, DBNull.Value, false); }
            try { myConexao.Executar_Stored_Procedure(sp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }


        #endregion
    }
}
