/*
 * Stores and loads one consumption requisition through the CALTARIX stored-procedure wrapper.
 * Carregar fetches the header by ID, _Carregar_Campos copies that row into private fields, and
 * _Carregar_Itens then loads each item with its own query. Salvar inserts when no ID is set and
 * updates otherwise. Related records (branch, creation and change sessions, requester, department,
 * approving user) are held as key strings and loaded lazily on first read, reusing the shared
 * connection when it is open. Once an ID exists, the requisition can be tied to a GUID tag, and
 * the remaining methods build an HTML summary, fetched from a local web page or assembled in code,
 * and store it as an email.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Descrição: Classe de objeto Solicitação de Consumo
    /// </summary>
    public class clsRequisicao_Consumo : ClasseBase
    {
        //Variáveis Locais
        private clsFilial myFilial = null;
        /// <summary>
        /// Cached related objects. Each stays null until its getter loads it from the matching key
        /// field further down, and _Carregar_Campos resets each one to null so a fresh load follows
        /// the new keys.
        /// </summary>
        private clsSessao mySessao_Criacao = null;
        private clsSessao mySessao_Alteracao = null;
        private clsFuncionario mySolicitante = null;
        private clsDepartamento myDepartamento = null;
        private decimal myTotal = 0;
        private string myObservacoes = string.Empty;
        private clsUsuario myUsuario_Aprovacao = null;
        
        //Propriedades
        public clsUsuario Usuario_Aprovacao
        {
            get
            {
                // An empty key makes this getter return null. There is no setter, so the key only
                // arrives through _Carregar_Campos. With the shared connection open, the user is
                // loaded over it; otherwise a separate object is built from the connection string
                // and its connection is closed right after loading.
                if (myUsuario_Aprovacao == null && myRqcsm_aprovacao_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Aprovacao = new clsUsuario(myConexao);
                        myUsuario_Aprovacao.ID = myRqcsm_aprovacao_cuse_fkey;
                        myUsuario_Aprovacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Aprovacao = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Aprovacao.ID = myRqcsm_aprovacao_cuse_fkey;
                        myUsuario_Aprovacao.Carregar();
                        myUsuario_Aprovacao.Conexao.Fechar();
                    }
                }
                return myUsuario_Aprovacao;
            }
        }
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }
        
        /// <summary>
        /// Campo lógico para determinar que a requisição será usada em uma entrega direta
        /// </summary>
        public bool Entrega_Direta { get; set; } = false;
        
        /// <summary>
        /// Returns the list itself, not a copy. _Carregar_Items assigns a brand-new list on every
        /// load, so a reference taken before a Carregar keeps the old items.
        /// </summary>
        public List<clsRequisicao_Consumo_Item> Itens
        {
            get { return myItens; }
        }
        
        /// <summary>
        /// Propriedade somente leitura para obter o número da requisição formatado
        /// </summary>
        public string Numero
        {
            // Only _Carregar_Campos fills this, from rqcsm_numero. A requisition that was just
            // inserted keeps an empty number until Carregar is called.
            get { return myNumero; }
        }
        //Classes externas a propriedade
        public clsFilial Filial
        {
            get
            {
                // Same lazy pattern as the other related objects, with the current session passed
                // in. The branch is looked up by the key that Salvar sends as @rqcsm_site.
                if (myFilial == null && myRqcsm_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myRqcsm_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myRqcsm_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                if (value != null)
                {
                    // A non-null value copies its ID into the branch key, so the next Salvar
                    // stores that branch.
                    myRqcsm_site = myFilial.ID;
                }
            }
        }
        public DateTime Data_Emissao 
        { 
            get 
            {
                return myData_Emissao;
            }
            set
            {
                myData_Emissao = value;
            }
        }
        /// <summary>
        /// Creation and change dates have no setters and are filled only by _Carregar_Campos;
        /// before a load both stay at DateTime.MinValue.
        /// </summary>
        public DateTime Data_Criacao
        {
            get { return myData_Criacao;}
        }
        public DateTime Data_Alteracao
        {
            get { return myData_Alteracao;}
        }
        public clsSessao Sessao_Criacao
        {
            get
            {
                // The session objects are built from myUsuario rather than from mySessao. They are
                // loaded only when a session key came back from the database.
                if (mySessao_Criacao == null && myRqcsm_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myRqcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myRqcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myRqcsm_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myRqcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myRqcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
        }
        public clsFuncionario Requisitante
        {
            get 
            {
                // The requester is resolved from the employee key, either loaded from the row or
                // copied in by the setter below.
                if (mySolicitante == null && myRqcsm_solicitante_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySolicitante = new clsFuncionario(mySessao, myConexao);
                        mySolicitante.ID = myRqcsm_solicitante_empl_fkey;
                        mySolicitante.Carregar();
                    }
                    else
                    {
                        mySolicitante = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        mySolicitante.ID = myRqcsm_solicitante_empl_fkey;
                        mySolicitante.Carregar();
                        mySolicitante.Conexao.Fechar();
                    }
                }
                return mySolicitante; 
            }
            set 
            { 
                mySolicitante = value;
                if (value != null)
                {
                    // When inserting, Salvar reads mySolicitante directly. The object must
                    // therefore exist before an insert, either assigned here or already loaded
                    // through this getter.
                    myRqcsm_solicitante_empl_fkey = mySolicitante.ID;
                }
            }
        }
        public string Departamento_ID
        {
            get { return myRqcsm_dept_fkey; }
        }
        public clsDepartamento Departamento 
        {
            get
            {
                if (myDepartamento == null && myRqcsm_dept_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao);
                        myDepartamento.ID = myRqcsm_dept_fkey;
                        myDepartamento.Carregar();
                    }
                    else
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao.String_Conexao);
                        myDepartamento.ID = myRqcsm_dept_fkey;
                        myDepartamento.Carregar();
                        myDepartamento.Conexao.Fechar();
                    }
                }
                return myDepartamento; 
            }
            set 
            { 
                myDepartamento = value;
                // A null department clears the key as well. Salvar then sends DBNull for
                // @rqcsm_dept_fkey.
                myRqcsm_dept_fkey = (value == null) ? string.Empty : value.ID;
            }
        }
        public decimal Total 
        {
            get { return myTotal; }
            set { myTotal = value; }
        }
        //Código Requisição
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
        
        //Variáveis Privadas
        private string myID = string.Empty;
        private string myNumero = string.Empty;
        private string myRqcsm_site = string.Empty;
        /// <summary>
        /// MinValue means the date was neither set nor loaded. Salvar sends Data_Emissao as it
        /// stands.
        /// </summary>
        private DateTime myData_Emissao = System.DateTime.MinValue;
        private DateTime myData_Criacao = DateTime.MinValue;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myRqcsm_criacao_sessa_id = string.Empty;
        private string myRqcsm_alteracao_sessa_id = string.Empty;
        private string myRqcsm_solicitante_empl_fkey = string.Empty;
        private string myRqcsm_dept_fkey = string.Empty;
        /// <summary>
        /// Every key here starts empty, and an empty key makes the matching lazy getter return null
        /// instead of querying.
        /// </summary>
        private string myRqcsm_aprovacao_cuse_fkey =  string.Empty;
        //Itens
        private List<clsRequisicao_Consumo_Item> myItens = new List<clsRequisicao_Consumo_Item>();

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao"></param>
        public clsRequisicao_Consumo(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <summary>
        /// Construtor alternativo da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsRequisicao_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor alternativo da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsRequisicao_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        
        /// <summary>
        /// Método para salvar dados iniciais da requisição
        /// </summary>
        public void Salvar()
        {
            //Cria a Stored Procedure
            Stored_Procedure stpQry;
            // An empty ID selects the insert procedure, which hands back the new key through the
            // @chave return parameter. Otherwise the update procedure identifies the row by
            // @rqcsm_id.
            if (string.IsNullOrWhiteSpace(myID))
            {
                //Inclui o registro
                stpQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Salvar_Inserir");
                stpQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                
                //Parâmetros da criação
                stpQry.Adicionar_Parametro("@rqcsm_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
                // The requester and the direct-delivery flag are passed only on insert. The update
                // procedure receives neither of them.
                stpQry.Adicionar_Parametro("@rqcsm_solicitante_empl_fkey", SqlDbType.Char, mySolicitante.ID, false);
                stpQry.Adicionar_Parametro("@rqcsm_entrega_direta", SqlDbType.Bit, Entrega_Direta, false);
            }
            else
            {
                //Salva o Registro
                stpQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Salvar_Atualizar");
                stpQry.Adicionar_Parametro("@rqcsm_id", SqlDbType.Int, myID, false);
                
                //Parâmetros da alteração
                stpQry.Adicionar_Parametro("@rqcsm_alteracao_sessa_id", SqlDbType.Char, mySessao.ID, false);
                // The change time is taken from the local clock at save time. Data_Alteracao on
                // this object keeps its old value until the next Carregar.
                stpQry.Adicionar_Parametro("@rqcsm_data_alteracao", SqlDbType.DateTime, DateTime.Now, false);
            }
            
            //Parâmetros de Inserção/Alteração
            stpQry.Adicionar_Parametro("@rqcsm_site", SqlDbType.Char, myRqcsm_site, false);
            stpQry.Adicionar_Parametro("@rqcsm_data_emissao", SqlDbType.DateTime, myData_Emissao, false);
            stpQry.Adicionar_Parametro("@rqcsm_total", SqlDbType.Decimal, myTotal, false);
            stpQry.Adicionar_Parametro("@rqcsm_observacoes", SqlDbType.VarChar, myObservacoes, false);
            // An empty department key is sent as DBNull.Value, so the column holds no value rather
            // than a blank string.
            stpQry.Adicionar_Parametro("@rqcsm_dept_fkey", SqlDbType.Char, (myRqcsm_dept_fkey == string.Empty ? (object)DBNull.Value : myRqcsm_dept_fkey), false);
           
            //Executa a procedure
            try
            {
                // Database errors are rethrown through Erros.Traduzir_Erro. When that happens, the
                // ID is left untouched because the assignment below is never reached.
                myConexao.Executar_Stored_Procedure(stpQry);
            }
            catch (Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }

            //Busca o retorno da inclusão
            if (string.IsNullOrWhiteSpace(myID))
            {
                // After an insert, the return value becomes the ID; for example, a returned 57
                // gives ID "57", and the object counts as loaded. Numero and the creation date
                // still need a Carregar.
                myID = stpQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Método para carregar o registro do banco de dados
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // Without an ID, the method throws a translated CampoNaoPreenchido_Exception for "ID"
            // before any query runs.
            if(string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
           
            //Executa a consulta e obtém os dados
            Stored_Procedure stpQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Carregar_ID");
            stpQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(stpQry, ConexaoSqlClient.eTipo_Retorno_SP.FORWARD_READ_ONLY);
            }
            catch (Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }
            // If no row comes back, every field keeps its previous value and the method returns
            // false. With a row, the fields and the item list are all replaced.
            if (stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpQry.Retorno_DataSet);
            }
           
            //Retorna se os dados foram encontrados ou não
            bool bRetorno = stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the row count has been read into bRetorno.
            stpQry.Retorno_DataSet.Dispose();
            stpQry = null;
            return bRetorno;
        }

        /// <summary>
        /// Método para carregar os campos da classe
        /// </summary>
        /// <param name="dsQry"></param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Atualiza o flag de carregado da classe
            myCarregado = true;
            
            //Carrega os campos
            myID = dsQry.Tables[0].Rows[0]["rqcsm_id"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["rqcsm_numero"].ToString();
            myRqcsm_site = dsQry.Tables[0].Rows[0]["rqcsm_site"].ToString();
            myFilial = null;
            // These dates and the total go through Convert, which throws for DBNull. The matching
            // columns must therefore hold values.
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rqcsm_data_emissao"]);
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rqcsm_data_criacao"]);
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rqcsm_data_alteracao"]);
            myRqcsm_criacao_sessa_id = dsQry.Tables[0].Rows[0]["rqcsm_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myRqcsm_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["rqcsm_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            myRqcsm_solicitante_empl_fkey = dsQry.Tables[0].Rows[0]["rqcsm_solicitante_empl_fkey"].ToString();
            mySolicitante = null;
            // The department key is trimmed so that a blank-padded value becomes empty. That keeps
            // it consistent with the empty check in the getter and in Salvar.
            myRqcsm_dept_fkey = dsQry.Tables[0].Rows[0]["rqcsm_dept_fkey"].ToString().Trim();
            myDepartamento = null;
            myTotal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rqcsm_total"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["rqcsm_observacoes"].ToString();
            myRqcsm_aprovacao_cuse_fkey = dsQry.Tables[0].Rows[0]["rqcsm_aprovacao_cuse_fkey"].ToString();
            myUsuario_Aprovacao = null;
            // A DBNull flag reads as false instead of failing in Convert.ToBoolean.
            Entrega_Direta = dsQry.Tables[0].Rows[0]["rqcsm_entrega_direta"] != DBNull.Value && Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rqcsm_entrega_direta"]);

            //Verifica os itens
            _Carregar_Itens();
        }

        /// <summary>
        /// Método para carregar os itens da Solicitação de Consumo
        /// </summary>
        private void _Carregar_Itens()
        {
            //Executa a consulta e obtém os dados
            Stored_Procedure stpQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Carregar_Itens");
            // The items are queried by this requisition's ID, passed as Char.
            stpQry.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Char, myID, false);
            myConexao.Carregar_Stored_Procedure(stpQry, ConexaoSqlClient.eTipo_Retorno_SP.FORWARD_READ_ONLY);

            //Razpa Itens
            myItens = new List<clsRequisicao_Consumo_Item>();
            // Each item row triggers its own Carregar, so three item rows cost one list query plus
            // three item queries on the same connection.
            foreach (DataRow drwItem in stpQry.Retorno_DataSet.Tables[0].Rows)
            {
                //Cria o Item
                clsRequisicao_Consumo_Item objItem = new clsRequisicao_Consumo_Item(mySessao, myConexao);
                
                //Captura os dados básicos
                objItem.ID = drwItem["rcsit_id"].ToString();
                
                //Carrega os dados completos do Item
                objItem.Carregar();
                
                //Incluir Item na Coleção
                myItens.Add(objItem);
            }
            
            //Libera memória
            stpQry = null;
        }
        
        /// <summary>
        /// Método para associar a TAG GUID 
        /// </summary>
        /// <param name="guidTAG"></param>
        public void Associar_TAG(Guid guidTAG)
        {
            //Verifica se está carregado
            if (string.IsNullOrWhiteSpace(myID))
            {
                // A tag can only be attached to a stored requisition, so an empty ID throws first.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
            //Inclui o registro
            Stored_Procedure stpQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Associar_TAG");
            // The GUID is passed as UniqueIdentifier; this call has no try/catch, so an exception
            // from the procedure is not passed through Erros.Traduzir_Erro.
            stpQry.Adicionar_Parametro("@rqcsm_id", SqlDbType.Int, myID, false);
            stpQry.Adicionar_Parametro("@TAG", SqlDbType.UniqueIdentifier, guidTAG, false);
            
            //Executa a procedure
            myConexao.Executar_Stored_Procedure(stpQry);
            
            stpQry = null;
        }

        /// <summary>
        /// Método para gerar lote no sistema de logística a partir de uma TAG GUID existente
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="guisTAG_Lote_Baixa"></param>
        public static int Gerar_Lote_Baixa(ConexaoSqlClient objConexao, Guid guisTAG_Lote_Baixa)
        {
            // Being static, this needs no loaded requisition, only the caller's connection and a
            // tag GUID.
            Stored_Procedure stpQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Gerar_Lote_Baixa");
            
            stpQry.Adicionar_Parametro_Retorno("@lote", SqlDbType.Int);
            stpQry.Adicionar_Parametro("@guid_lote_baixa", SqlDbType.UniqueIdentifier, guisTAG_Lote_Baixa, false);

            int iRetorno = 0;
            try
            {
                objConexao.Executar_Stored_Procedure(stpQry);
                // The @lote return parameter is converted to int and returned as the batch number.
                iRetorno = Convert.ToInt32(stpQry.Retorno_Valor);
            }
            catch (Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }
            
            return iRetorno;
        }

        /// <summary>
        /// Envia Email - Utilizando Template Internet Information Server
        /// </summary>
        /// <param name="sEmail"></param>
        public Boolean Enviar_Email_Template_IIS(string sEmail) 
        {
            //Cria o email
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            // The subject, mailbox "1" and recipient are fixed here. The email date is the
            // creation date, which stays at DateTime.MinValue unless Carregar has run.
            objEmail.Assunto = "[#WebAtmos] Requisição de Consumo";
            objEmail.Caixa_Id = "1";
            objEmail.Destino = sEmail;
            objEmail.Data = myData_Criacao;
            
            // Host and path of the local template page. The page receives this requisition's ID in
            // the IdRequisicao query string.
            string sRaiz = "127.0.0.1/webatmos";
            
            //Obtém o Html do Template
            objEmail.Obter_Pagina("http://" + sRaiz + "/_doc/Requisicao_TemplateEmail.aspx?IdRequisicao=" + myID);
            // Returns true whenever Salvar returns without throwing, since no other outcome is
            // checked.
            objEmail.Salvar();
            return true;
        }

        /// <summary>
        /// Pegar o Template Html de montagem do Web
        /// </summary>
        public string Pegar_Template_Html_IIS() 
        {
            //Cria o email
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            
            // Fetches the same template page as Enviar_Email_Template_IIS and returns Corpo from
            // the email object. That email is never saved.
            string sRaiz = "127.0.0.1/webatmos";

            //Obtém o Html do Template

            objEmail.Obter_Pagina("http://" + sRaiz + "/_doc/Requisicao_TemplateEmail.aspx?IdRequisicao=" + myID);
            return objEmail.Corpo;
        }

        /// <summary>
        /// Obtém o Html montado manualmente
        /// </summary>
        public string Pegar_Html_Montado()
        {
            // Builds the HTML in code, so no web request is made. The requisition must still have
            // its branch and requester available.
            return _Monta_Html();
        }

        /// <summary>
        /// Works like Enviar_Email_Template_IIS, except that the body comes from _Monta_Html and
        /// the email is dated with the current time.
        /// </summary>
        public Boolean Enviar_Html_Montado_Email(string sEmail)
        {
            //Cria o email
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            objEmail.Assunto = "[ValnoTra #ATMOS 6.0] - Requisição de Consumo";
            objEmail.Caixa_Id = "1";
            objEmail.Destino = sEmail;
            objEmail.Data = DateTime.Now;

            //Obtém o Html do Template
            objEmail.Corpo = _Monta_Html();
            
            //Salva e-mail
            objEmail.Salvar();
            return true;
        }

        private string _Monta_Html()
        {
            // Builds the page by plain string concatenation. Only the four data values are
            // HTML-encoded; the markup and styles are fixed text.
            string sTexto = string.Empty;

            sTexto += "<!DOCTYPE html>";
            sTexto += "<html xmlns = \"http://www.w3.org/1999/xhtml\">";
            sTexto += "<head>";
            sTexto += "<title>CALTARIX #ATMOS 6.0</title>";
            sTexto += "<style>";
            sTexto += " table, td, th {border: 1px solid #ddd; text-align: left;}";
            sTexto += " table {border-collapse: collapse; width: 100%;}";
            sTexto += " th, td {padding: 15px;}";

            sTexto += " .auto-style4 {width: 178px;color: #808080;}";
            sTexto += " .auto-style5 {color: #808080;}.auto-style6 {color: #808080;font" +
                " - size: x-small;}";
            sTexto += " .auto-style6 {color: #808080; font-size:x-small;}";

            sTexto += "</style>";
            sTexto += "</head>";
            sTexto += "<body>";
            sTexto += "<div>";
            sTexto += "<p class=\"auto-style5\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif; font-size: 12pt\">**** MENSAGEM AUTOMÁTICA, NÃO RESPONDER ****</p>";
            sTexto += "<h2 class=\"auto-style5\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif; font-size: 16pt\">Requisição de Consumo</h2>";
            sTexto += "<table style =\"font-family: verdana, Geneva, Tahoma, sans-serif; font-size: small\">";
            sTexto += "<tr><th class=\"auto-style5\" colspan=\"2\">Dados da Requisição</th></tr>";
            // Filial and Requisitante are the lazy getters, so building the page can query the
            // database and needs both keys set. Values are HtmlEncoded; for example, "A & B" in
            // the observations becomes "A &amp; B".
            sTexto += "<tr><td class=\"auto-style4\">Filial:</td><td>" + WebUtility.HtmlEncode(Filial.Fantasia) + "</td></tr>";
            sTexto += "<tr><td class=\"auto-style4\">Número:</td><td>" + WebUtility.HtmlEncode(myNumero) + "</td></tr>";
            sTexto += "<tr><td class=\"auto-style4\">Requisitante:</td><td>" + WebUtility.HtmlEncode(Requisitante.Nome) + "</td></tr>";
            sTexto += "<tr><td class=\"auto-style4\">Observações:</td><td>" + WebUtility.HtmlEncode(myObservacoes) + "</td></tr>";
            sTexto += "</table>";
            sTexto += "<br/>";
            sTexto += "<p class=\"auto-style6\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif\">Mensagem gerada automaticamente por ValnoTra #ATMOS 6.0</p>";
            // The footer year range ends with the current year, formatted with four digits from
            // DateTime.Now.
            sTexto += "<p class=\"auto-style6\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif\">1998-" + DateTime.Now.ToString("yyyy") + ". CALTARIX Sistemas de Informática - www.fornecedor.example</p>";
            sTexto += "</div>";
            sTexto += "</body>";
            sTexto += "</html>";

            return sTexto;
        }
    }
}
