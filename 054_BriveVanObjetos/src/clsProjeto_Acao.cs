/*
 * Represents one action of a project, stored as a row that belongs to a project key and carries a
 * hierarchical classification string. Saving goes through _Salvar: a new action first asks the
 * database for its next classification, optionally under a parent's classification, and is then
 * inserted; an existing one is updated. Loading by ID fills the fields and clears the cached
 * project and child list, which the Projeto and Acoes getters then fetch on first read. The
 * Atualizar_* methods each persist a single field without a full save, sending DateTime.MinValue
 * as NULL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa as Ações de um Projeto.
    /// </summary>
    public class clsProjeto_Acao : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myObservacoes = string.Empty;
        private string myClassificacao = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks an empty date in the four date fields and in Data_Registro.
        /// Saves send it as NULL, and loads turn NULL back into it.
        /// </summary>
        private DateTime myData_Prevista_Inicio = DateTime.MinValue;
        private DateTime myData_Prevista_Fim = DateTime.MinValue;
        private DateTime myData_Real_Inicio = DateTime.MinValue;
        private DateTime myData_Real_Fim = DateTime.MinValue;
        private double myValor = 0;
        private string mySolicitante = string.Empty;
        private string mySetor = string.Empty;
        private int myPrioridade = 0;
        private DateTime myData_Registro = DateTime.MinValue;
        /// <summary>
        /// Child actions. The Acoes getter fills this list on demand, and each load replaces it
        /// with an empty list.
        /// </summary>
        private List<clsProjeto_Acao> myAcoes = new List<clsProjeto_Acao>();

        // Tabela & Índices
        private string myPrja_proj_fkey = string.Empty;

        // Entidades
        private clsProjeto myProjeto = null;

        #region Getters and Setters

        public clsProjeto Projeto
        {
            get 
            { 
                // Carregar o Projeto?
                if (myProjeto == null && !string.IsNullOrWhiteSpace(myPrja_proj_fkey))
                {
                    // The project is loaded on first read when a key is known. With an open
                    // connection, the new clsProjeto shares it. Otherwise the project gets its own
                    // connection from the connection string, which is closed right after the load.
                    // The result is cached until the next load clears it.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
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
                // Setting a project copies its ID into the key. Setting null clears only the
                // cached object, so the next read loads the project again from the old key.
                myProjeto = value;
                if (value != null)
                    myPrja_proj_fkey = myProjeto.ID;
            }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public string Classificacao
        {
            get { return myClassificacao; }
            set { myClassificacao = value; }
        }

        public DateTime Data_Prevista_Inicio
        {
            get { return myData_Prevista_Inicio; }
            set { myData_Prevista_Inicio = value; }
        }

        public DateTime Data_Prevista_Fim
        {
            get { return myData_Prevista_Fim; }
            set { myData_Prevista_Fim = value; }
        }

        public DateTime Data_Real_Inicio
        {
            get { return myData_Real_Inicio; }
            set { myData_Real_Inicio = value; }
        }

        public DateTime Data_Real_Fim
        {
            get { return myData_Real_Fim; }
            set { myData_Real_Fim = value; }
        }

        public double Valor
        {
            get { return myValor; }
            set { myValor = value; }
        }

        public string Solicitante
        {
            get { return mySolicitante; }
            set { mySolicitante = value; }
        }

        public string Setor
        {
            get { return mySetor; }
            set { mySetor = value; }
        }

        public int Prioridade
        {
            get { return myPrioridade; }
            set { myPrioridade = value; }
        }

        public DateTime Data_Registro
        {
            get { return myData_Registro; }
            set { myData_Registro = value; }
        }


        public List<clsProjeto_Acao> Acoes
        {
            get
            {
                // An empty list triggers Carregar_Acoes_Filhas, so for an action with no children
                // every read of Acoes queries the database again.
                if (myAcoes.Count == 0)
                    Carregar_Acoes_Filhas();
                return myAcoes;
            }
        }

        #endregion

        #region Constructors

        public clsProjeto_Acao(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsProjeto_Acao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsProjeto_Acao(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos Protegidos

        #endregion

        #region Métodos Públicos

        public void Excluir()
        {
            // Deletes by key after rejecting a blank ID. The object's fields are left as they
            // were.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Excluir");
            objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        public void Salvar()
        {
            // Saves with an empty parent classification. On insert, Pegar_Classificacao then sends
            // the parent as NULL.
            _Salvar(string.Empty);
        }
        public void Salvar(clsProjeto_Acao objAcao_Pai)
        {
            // Uses the parent's Classificacao, so the parent must have been loaded or saved first.
            // A null parent throws NullReferenceException. On an update the value is ignored.
            _Salvar(objAcao_Pai.Classificacao);
        }

        /// <summary>
        /// Inserir ou atualizar uma ação de projeto.
        /// </summary>
        /// <param name="sClassificacao_Pai">Informar a classificação pai de uma ação para que ao gerar uma nova classificação a mesma seja relacionada com a ação informada (Consistir se deve inserir em junto com a ação pai ou em outra raiz).></param>
        private void _Salvar(string sClassificacao_Pai)
        {
            EVRANO.Stored_Procedure objSP;
            string sClassificacao = string.Empty;

            // For a new action the classification is fetched before the insert, so a blank project
            // key fails in Pegar_Classificacao before anything is written. Updates send neither
            // project nor classification, so both keep their stored values.
            if (String.IsNullOrWhiteSpace(myID))
            {
                objSP = new EVRANO.Stored_Procedure("sp_clsProjeto_Acao_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objSP.Adicionar_Parametro("@prja_proj_fkey", System.Data.SqlDbType.Int, myPrja_proj_fkey);
                sClassificacao = Pegar_Classificacao(sClassificacao_Pai);
                objSP.Adicionar_Parametro("@prja_classificacao", System.Data.SqlDbType.VarChar, sClassificacao);
                
            }
            else
            {
                objSP = new EVRANO.Stored_Procedure("sp_clsProjeto_Acao_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@prja_descricao", System.Data.SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@prja_memo", System.Data.SqlDbType.VarChar, myObservacoes);

            // Each date equal to DateTime.MinValue is sent as NULL. This is the reverse of what
            // _Carregar_Campos does when reading.
            if (myData_Prevista_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", System.Data.SqlDbType.DateTime, myData_Prevista_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", System.Data.SqlDbType.DateTime, DBNull.Value);

            if (myData_Prevista_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_fim", System.Data.SqlDbType.DateTime, myData_Prevista_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_fim", System.Data.SqlDbType.DateTime, DBNull.Value);

            if (myData_Real_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_inicio", System.Data.SqlDbType.DateTime, myData_Real_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_real_inicio", System.Data.SqlDbType.DateTime, DBNull.Value);

            if (myData_Real_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_fim", System.Data.SqlDbType.DateTime, myData_Real_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_real_fim", System.Data.SqlDbType.DateTime, DBNull.Value);

            // Valor is held as a double and sent as Money.
            objSP.Adicionar_Parametro("@prja_valor", System.Data.SqlDbType.Money, myValor);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }


            // Key and classification are adopted only after the insert succeeds. If the procedure
            // throws, the object stays new and the next Salvar asks for a new classification
            // again.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myClassificacao = sClassificacao;
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Loads by key. A found row replaces all fields and clears the cached entities. If
            // none is found the object is unchanged and false is returned.
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool tRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return tRetorno;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["prja_pkey"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["prja_descricao"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["prja_memo"].ToString();
            myClassificacao = dsQry.Tables[0].Rows[0]["prja_classificacao"].ToString();

            // A NULL column gives an empty string from ToString, which maps back to
            // DateTime.MinValue. Any other value goes through Convert.ToDateTime. The same rule is
            // applied to the other three dates and to prja_regi_date.
            if (String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_prev_inicio"].ToString()))
                myData_Prevista_Inicio = DateTime.MinValue;
            else
                myData_Prevista_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_prev_inicio"]);

            if (String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_prev_fim"].ToString()))
                myData_Prevista_Fim = DateTime.MinValue;
            else
                myData_Prevista_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_prev_fim"]);

            if (String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_real_inicio"].ToString()))
                myData_Real_Inicio = DateTime.MinValue;
            else
                myData_Real_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_real_inicio"]);

            if (String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_real_fim"].ToString()))
                myData_Real_Fim = DateTime.MinValue;
            else
                myData_Real_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_real_fim"]);

            // Valor and Prioridade are converted without a NULL check, so a NULL in prja_valor or
            // prja_prioridade makes Convert throw.
            myValor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prja_valor"]);
            mySolicitante = dsQry.Tables[0].Rows[0]["prja_solicitante"].ToString();
            mySetor = dsQry.Tables[0].Rows[0]["prja_setor"].ToString();
            // Convert.ToInt16 limits the priority to -32768 through 32767 before it is widened to
            // int.
            myPrioridade = Convert.ToInt16(dsQry.Tables[0].Rows[0]["prja_prioridade"]);

            if (String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_regi_date"].ToString()))
                myData_Registro = DateTime.MinValue;
            else
                myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_regi_date"]);

            myPrja_proj_fkey = dsQry.Tables[0].Rows[0]["prja_proj_fkey"].ToString();

            // Limpar entidades dependentes
            myProjeto = null;
            // Clearing the project and child list makes the getters reload them for the row just
            // read, instead of returning those of an action loaded earlier into this object.
            myAcoes = new List<clsProjeto_Acao>();
        }

        private void Carregar_Acoes_Filhas()
        {
            // Finds the children by this action's classification within the same project. Each
            // child is loaded with its own Carregar call, so n children cost n+1 queries. Children
            // share this connection but get a null session. Rows are appended, so the list must be
            // empty before the call, as the Acoes getter ensures.
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Carregar_Itens_Filhos");
            objSP.Adicionar_Parametro("@Classificacao_Pai", System.Data.SqlDbType.VarChar, myClassificacao);
            objSP.Adicionar_Parametro("@prja_proj_fkey", System.Data.SqlDbType.Int, myPrja_proj_fkey);
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow drItem in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsProjeto_Acao objItem = new clsProjeto_Acao(null, myConexao);
                objItem.ID = drItem["prja_pkey"].ToString();
                objItem.Carregar();
                myAcoes.Add(objItem);
            }
        }

        private string Pegar_Classificacao(string sClassificacao_Pai)
        {
            // A project key is required because the next classification is computed within a
            // project.
            if (string.IsNullOrWhiteSpace(myPrja_proj_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Projeto"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsProjeto_Acao_Pegar_Classificacao_Proxima");

            // A blank parent is sent as NULL. The new classification comes back through
            // @Nova_Classificacao, a VarChar output sized 60, and is read from Retorno_Valor.
            if (!string.IsNullOrWhiteSpace(sClassificacao_Pai))
                objSP.Adicionar_Parametro("@Classificacao_Pai", System.Data.SqlDbType.VarChar, sClassificacao_Pai);
            else
                objSP.Adicionar_Parametro("@Classificacao_Pai", System.Data.SqlDbType.VarChar, DBNull.Value);

            objSP.Adicionar_Parametro("@prja_proj_fkey", System.Data.SqlDbType.Int, myPrja_proj_fkey);
            objSP.Adicionar_Parametro_Retorno("@Nova_Classificacao", System.Data.SqlDbType.VarChar, 60);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            return objSP.Retorno_Valor.ToString();
        }

        /// <summary>
        /// Altera a descrição e persiste a alteração na base.
        /// </summary>
        public void Atualizar_Descricao()
        {
            // Writes only the description, by key. Other columns of the row are not sent.
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Descricao");
            objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@prja_descricao", System.Data.SqlDbType.VarChar, myDescricao);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        public void Atualizar_Data_Prevista_Inicio()
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Prevista_Inicio");
            objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);

            // Writes only the planned start date, sending NULL when it is DateTime.MinValue.
            if (myData_Prevista_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", System.Data.SqlDbType.DateTime, myData_Prevista_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", System.Data.SqlDbType.DateTime, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        public void Atualizar_Data_Prevista_Fim()
        {
            // This and the following single-field updates reject a blank ID first. They then send
            // the date, or NULL for DateTime.MinValue, exactly as _Salvar does.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Prevista_Fim");
            objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);

            if (myData_Prevista_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_fim", System.Data.SqlDbType.DateTime, myData_Prevista_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_fim", System.Data.SqlDbType.DateTime, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        public void Atualizar_Data_Real_Inicio()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Real_Inicio");
            objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);

            if (myData_Real_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_inicio", System.Data.SqlDbType.DateTime, myData_Real_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_real_inicio", System.Data.SqlDbType.DateTime, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        public void Atualizar_Data_Real_Fim()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Real_Fim");
            objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);

            if (myData_Real_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_fim", System.Data.SqlDbType.DateTime, myData_Real_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_real_fim", System.Data.SqlDbType.DateTime, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        public void Atualizar_Observacoes()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsProjeto_Acao_Atualizar_Observacoes");
            objSP.Adicionar_Parametro("@prja_pkey", System.Data.SqlDbType.Int, myID);

            // Blank or whitespace-only notes are stored as NULL here. _Salvar sends the text
            // unchanged, empty strings included.
            if (!String.IsNullOrWhiteSpace(myObservacoes))
                objSP.Adicionar_Parametro("@prja_memo", System.Data.SqlDbType.VarChar, myObservacoes);
            else
                objSP.Adicionar_Parametro("@prja_memo", System.Data.SqlDbType.VarChar, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }



        #endregion

    }
}
