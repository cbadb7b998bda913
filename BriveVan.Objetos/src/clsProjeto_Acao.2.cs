/*
 * Maps one project action record to an object and reads and writes it through stored procedures on
 * the connection held by ClasseBase. Carregar fetches a row by ID and _Carregar_Campos copies its
 * columns into the fields, turning empty dates into DateTime.MinValue; _Salvar goes the other way,
 * sending MinValue dates as NULL and choosing insert or update by whether ID is blank. Actions
 * form a tree through their classification string: a new action asks the database for the next
 * classification under its parent, and Acoes loads the actions of the same project whose parent
 * classification is this one's. Projeto lazily loads the owning project from the stored key, and
 * each Atualizar_ method writes a single column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsProjeto_Acao: ClasseBase
    {
        /// <summary>
        /// Loads the owning project on the first read, and only when the key is set; later reads
        /// return the cached object until _Carregar_Campos clears it. If this object's connection
        /// is open the project shares it, otherwise the project opens its own from the connection
        /// string and that connection is closed after loading. Setting a project copies its ID into
        /// the key; setting null keeps the old key, so the next read loads that project again.
        /// </summary>
        public clsProjeto Projeto
        {
            get 
            {
                if(myProjeto == null && !string.IsNullOrWhiteSpace(myPrja_proj_fkey))
                {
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
            set { myProjeto = value; if (value != null) myPrja_proj_fkey = myProjeto.ID; }
        }

        public string ID 
        { 
            get { return myID; } 
            set { myID = value; } 
        }
        private string myID = string.Empty;

        public string Descricao 
        { 
            get { return myDescricao; } 
            set { myDescricao = value; } 
        }
        private string myDescricao = string.Empty;

        public string Observacoes 
        { 
            get { return myObservacoes; } 
            set { myObservacoes = value; } 
        }
        private string myObservacoes = string.Empty;

        public string Classificacao 
        { 
            get { return myClassificacao; } 
            set { myClassificacao = value; } 
        }
        private string myClassificacao = string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for no date in all four date properties: _Salvar and the
        /// Atualizar_ methods send it as NULL, and a null column reads back as MinValue.
        /// </summary>
        public DateTime Data_Prevista_Inicio 
        { 
            get { return myData_Prevista_Inicio; } 
            set { myData_Prevista_Inicio = value; } 
        }
        private DateTime myData_Prevista_Inicio = DateTime.MinValue;

        public DateTime Data_Prevista_Fim 
        { 
            get { return myData_Prevista_Fim; } 
            set { myData_Prevista_Fim = value; } 
        }
        private DateTime myData_Prevista_Fim = DateTime.MinValue;

        public DateTime Data_Real_Inicio 
        { 
            get { return myData_Real_Inicio; } 
            set { myData_Real_Inicio = value; } 
        }
        private DateTime myData_Real_Inicio = DateTime.MinValue;

        public DateTime Data_Real_Fim 
        { 
            get { return myData_Real_Fim; } 
            set { myData_Real_Fim = value; } 
        }
        private DateTime myData_Real_Fim = DateTime.MinValue;

        /// <summary>
        /// Sent as a Money parameter and read back with Convert.ToDecimal, so the column must not
        /// be null when loading.
        /// </summary>
        public decimal Valor 
        { 
            get { return myValor; } 
            set { myValor = value; } 
        }
        private decimal myValor = 0.0M;

        public string Solicitante 
        { 
            get { return mySolicitante; } 
            set { mySolicitante = value; } 
        }
        private string mySolicitante = string.Empty;

        public string Setor 
        { 
            get { return mySetor; } 
            set { mySetor = value; } 
        }
        private string mySetor = string.Empty;

        /// <summary>
        /// Loaded through Convert.ToInt16, so the stored value must fit in a 16-bit integer and
        /// must not be null.
        /// </summary>
        public int Prioridade 
        { 
            get { return myPrioridade; } 
            set { myPrioridade = value; } 
        }
        private int myPrioridade = 0;

        public DateTime Data_Registro 
        { 
            get { return myData_Registro; } 
            set { myData_Registro = value; } 
        }
        private DateTime myData_Registro = DateTime.MinValue;

        /// <summary>
        /// Loaded from the database on the first read; an empty list counts as not loaded, so an
        /// action with no children queries again on every read. Because the load only runs when the
        /// list is empty, rows are never appended twice.
        /// </summary>
        public List<clsProjeto_Acao> Acoes
        {
            get
            {
                if (myAcoes.Count == 0)
                    Carregar_Acoes_Filhas();

                return myAcoes;
            }
        }
        private List<clsProjeto_Acao> myAcoes = new List<clsProjeto_Acao>();

        /// <summary>
        /// Project key kept as a string; empty means no project, which makes Projeto return null
        /// and Pegar_Classificacao throw.
        /// </summary>
        private string myPrja_proj_fkey = string.Empty;

        private clsProjeto myProjeto = null;

        public clsProjeto_Acao(clsSessao objSessao) : base(objSessao) { }
        public clsProjeto_Acao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsProjeto_Acao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Requires an ID and deletes the row with that key; the object's fields keep their values
        /// after the call.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Excluir");
            objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch(Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Saves as a top-level action: on insert the next classification is requested with no
        /// parent.
        /// </summary>
        public void Salvar()
        {
            _Salvar(string.Empty);
        }

        /// <summary>
        /// Saves as a child of objAcao_Pai, whose Classificacao is used only on insert, so the
        /// parent must already have been saved or loaded for the new classification to fall under
        /// it.
        /// </summary>
        public void Salvar(clsProjeto_Acao objAcao_Pai)
        {
            _Salvar(objAcao_Pai.Classificacao);
        }

        private void _Salvar(string sClassificacao_Pai)
        {
            Stored_Procedure objSP;
            string sClassificacao = string.Empty;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsProjeto_Acao_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, myPrja_proj_fkey);
                // Runs its own stored procedure before the insert and throws when no project is
                // set, so an action without a project stops here before any row is written.
                sClassificacao = Pegar_Classificacao(sClassificacao_Pai);
                objSP.Adicionar_Parametro("@prja_classificacao", SqlDbType.VarChar, sClassificacao);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsProjeto_Acao_Salvar_Atualizar"); 
                objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@prja_descricao", SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, myObservacoes);

            // MinValue is outside the range of the SQL Server datetime type, which starts in 1753,
            // so an unset date has to go as DBNull.
            if(myData_Prevista_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, myData_Prevista_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, DBNull.Value);

            if(myData_Prevista_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, myData_Prevista_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, DBNull.Value);

            if(myData_Real_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, myData_Real_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, DBNull.Value);

            if(myData_Real_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, myData_Real_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, DBNull.Value);

            objSP.Adicionar_Parametro("@prja_valor", SqlDbType.Money, myValor);

            // Any failure is rethrown through Erros.Traduzir_Erro, and the steps below are
            // skipped, so a failed insert leaves ID blank and the next Salvar tries the insert
            // again.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only after a successful insert: the returned key and the classification used become
            // this object's values, so a second Salvar takes the update path.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();                
                myClassificacao = sClassificacao;
                myCarregado = true;
            }
        }

        /// <summary>
        /// Sends ID and returns true with the fields filled when a row comes back; with no row the
        /// fields keep their earlier values and false is returned. The returned DataSet is disposed
        /// before returning.
        /// </summary>
        public bool Carregar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;

        }

        /// <summary>
        /// Reads only the first row of the first table. DBNull.ToString() gives an empty string,
        /// which is how a null date column is detected and turned into MinValue. Clearing myProjeto
        /// makes the next Projeto read load the project that matches the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["prja_pkey"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["prja_descricao"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["prja_memo"].ToString();
            myClassificacao = dsQry.Tables[0].Rows[0]["prja_classificacao"].ToString();

            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_prev_inicio"].ToString()))
                myData_Prevista_Inicio = DateTime.MinValue;
            else
                myData_Prevista_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_prev_inicio"]);

            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_prev_fim"].ToString()))
                myData_Prevista_Fim = DateTime.MinValue;
            else
                myData_Prevista_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_prev_fim"]);

            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_real_inicio"].ToString()))
                myData_Real_Inicio = DateTime.MinValue;
            else
                myData_Real_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_real_inicio"]);

            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_data_real_fim"].ToString()))
                myData_Real_Fim = DateTime.MinValue;
            else
                myData_Real_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_data_real_fim"]);

            // Valor and Prioridade are converted without a null check, so these two columns must
            // hold a value or the conversion throws.
            myValor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prja_valor"]);
            mySolicitante = dsQry.Tables[0].Rows[0]["prja_solicitante"].ToString();
            mySetor = dsQry.Tables[0].Rows[0]["prja_setor"].ToString();
            myPrioridade = Convert.ToInt16(dsQry.Tables[0].Rows[0]["prja_prioridade"]);

            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prja_regi_date"].ToString()))
                myData_Registro = DateTime.MinValue;
            else
                myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prja_regi_date"]);

            myPrja_proj_fkey = dsQry.Tables[0].Rows[0]["prja_proj_fkey"].ToString();
            myProjeto = null;
            // The child actions of the previous record are dropped, so Acoes loads them again.
            myAcoes = new List<clsProjeto_Acao>();
        }

        /// <summary>
        /// Asks for the rows whose parent classification is this action's and whose project is this
        /// one's, then builds a child per row, sets its ID and loads it through Carregar, so each
        /// child costs one more round trip. A failure here is not passed through
        /// Erros.Traduzir_Erro.
        /// </summary>
        private void Carregar_Acoes_Filhas()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Carregar_Itens_Filhos");
            objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, myClassificacao);
            objSP.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, myPrja_proj_fkey);
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Children get a null session and share this action's connection object.
                clsProjeto_Acao objItem = new clsProjeto_Acao(null, myConexao);
                
                objItem.ID = objRow["prja_pkey"].ToString();
                objItem.Carregar();

                myAcoes.Add(objItem);
            }
        }

        /// <summary>
        /// Requires the project key. A blank parent classification is sent as NULL, asking for a
        /// top-level classification; the answer comes back in an output parameter of up to 60
        /// characters.
        /// </summary>
        private string Pegar_Classificacao(string sClassificacao_Pai)
        {
            if (string.IsNullOrWhiteSpace(myPrja_proj_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Projeto"));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Acao_Pegar_Classificacao_Proxima");
            
            if (!string.IsNullOrWhiteSpace(sClassificacao_Pai))
                objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, sClassificacao_Pai);
            else
                objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, DBNull.Value);
            
            objSP.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, myPrja_proj_fkey);
            objSP.Adicionar_Parametro_Retorno("@Nova_Classificacao", SqlDbType.VarChar, 60);



            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            return objSP.Retorno_Valor.ToString();
        }
        /// <summary>
        /// Writes only the description of the row with this ID; other fields in the database are
        /// left as they are.
        /// </summary>
        public void Atualizar_Descricao()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Descricao");

            objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@prja_descricao", SqlDbType.VarChar, myDescricao);
            

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Writes only the planned start date; MinValue clears the column to NULL.
        /// </summary>
        public void Atualizar_Data_Prevista_Inicio()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Prevista_Inicio");

            objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);
            
            if(myData_Prevista_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, myData_Prevista_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, DBNull.Value);


            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Requires an ID and writes only the planned end date; MinValue clears the column to NULL.
        /// </summary>
        public void Atualizar_Data_Prevista_Fim()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Prevista_Fim");

            objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);
            
            if(myData_Prevista_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, myData_Prevista_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, DBNull.Value);


            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Requires an ID and writes only the actual start date; MinValue clears the column to
        /// NULL.
        /// </summary>
        public void Atualizar_Data_Real_Inicio()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Real_Inicio");

            objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);            
            
            if(myData_Real_Inicio != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, myData_Real_Inicio);
            else
                objSP.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Requires an ID and writes only the actual end date; MinValue clears the column to NULL.
        /// </summary>
        public void Atualizar_Data_Real_Fim()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProjeto_Acao_Atualizar_Data_Real_Fim");

            objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);
            
            if(myData_Real_Fim != DateTime.MinValue)
                objSP.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, myData_Real_Fim);
            else
                objSP.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, DBNull.Value);


            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Requires an ID and writes only the notes. Blank or whitespace notes go as NULL here,
        /// while _Salvar sends myObservacoes exactly as it is.
        /// </summary>
        public void Atualizar_Observacoes()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Acao_Atualizar_Observacoes");

            objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, myID);
            
            if(!string.IsNullOrWhiteSpace(myObservacoes))
                objSP.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, myObservacoes);
            else
                objSP.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, DBNull.Value);
            

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
    }
}
