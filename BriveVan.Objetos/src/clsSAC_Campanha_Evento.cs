/*
 * Models one dispatched campaign event: its targets (customer, supplier, employee, email, phone),
 * its public reply URL, the reply date and IP, and links to its campaign and question group.
 * Carregar fills the fields from the first row a stored procedure returns and keeps only foreign
 * keys. Each related object is built and loaded lazily by its property getter, which shares this
 * object's connection when it is open and otherwise opens and closes its own. Encerrar_Evento
 * closes the event through another procedure. Every Responder overload leads to _Responder, which
 * builds a clsSAC_Campanha_Evento_Resposta on the same connection, picks the answer field from the
 * answer's type and inserts it.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    //------------------------------------------------------------------
    // Classe: SAC Campanha Evento
    // Descrição:  Representa um evento de uma campanha de CRM, dispoarado para um cliente, equipe ou fornecedor. Ele tem um endereço público para receber a resposta
    // Data: 09/08/0018
    //------------------------------------------------------------------
    public class clsSAC_Campanha_Evento : ClasseBase
    {
        #region "Atributos"
        /// <summary>
        /// Event key held as text; Carregar sends it as VarChar, while _Encerrar_Evento and
        /// clsSAC_Campanha_Evento_Resposta.Salvar run it through Guid.Parse, which throws
        /// FormatException unless it is in GUID form.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Cache for SAC_Campanha; null means not yet built, and _Carregar_Campos clears it
        /// whenever it reads a new campaign key.
        /// </summary>
        private clsSAC_Campanha mySAC_Campanha = null;
        /// <summary>
        /// Campaign key read by _Carregar_Campos; the SAC_Campanha getter loads from it, and the
        /// setter overwrites it with the assigned campaign's ID.
        /// </summary>
        private String mySacce_saccp_id = String.Empty;
        private DateTime myData_Emissao = DateTime.MinValue;
        private String myURL = String.Empty;
        private String myAlvo_Email = String.Empty;
        private String myAlvo_Telefone = String.Empty;
        private clsCliente myAlvo_Cliente = null;
        /// <summary>
        /// The customer, supplier and employee keys are each copied from the row as text; any of
        /// them may be empty, and then the matching getter returns null.
        /// </summary>
        private String mySacce_alvo_cust_fkey = String.Empty;
        private clsFornecedor myAlvo_Fornecedor = null;
        private String mySacce_alvo_dist_fkey = String.Empty;
        private clsFuncionario myAlvo_Funcionario = null;
        private String mySacce_alvo_empl_fkey = String.Empty;
        /// <summary>
        /// Holds DateTime.MinValue when the row has no reply date; it has no setter and changes
        /// only through _Carregar_Campos.
        /// </summary>
        private DateTime myResposta_Data = DateTime.MinValue;
        private String myResposta_IP = String.Empty;
        private clsSAC_Campanha_Pergunta_Grupo mySAC_Campanha_Pergunta_Grupo = null;
        /// <summary>
        /// Question group key; SAC_Campanha_Pergunta_Grupo builds and loads the group from it on
        /// first read.
        /// </summary>
        private String mySacce_grupo_id = String.Empty;
        #endregion

        #region "Propriedades"

        public clsSAC_Campanha_Pergunta_Grupo SAC_Campanha_Pergunta_Grupo
        {
            get
            {
                // The group is loaded once and cached; later reads return the same instance until
                // the setter replaces it.
                if (mySAC_Campanha_Pergunta_Grupo == null)
                {
                    if (mySacce_grupo_id != String.Empty)
                    {
                        // An open connection is shared, so the group loads on it; otherwise the
                        // group opens its own connection from the string and closes it right after
                        // loading, leaving this object's connection untouched.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySAC_Campanha_Pergunta_Grupo = new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao);
                            mySAC_Campanha_Pergunta_Grupo.ID = mySacce_grupo_id;
                            mySAC_Campanha_Pergunta_Grupo.Carregar();
                        }
                        else
                        {
                            mySAC_Campanha_Pergunta_Grupo = new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao.String_Conexao);
                            mySAC_Campanha_Pergunta_Grupo.ID = mySacce_grupo_id;
                            mySAC_Campanha_Pergunta_Grupo.Carregar();
                            mySAC_Campanha_Pergunta_Grupo.Conexao.Fechar();
                        }
                    }
                }
                return mySAC_Campanha_Pergunta_Grupo;
            }
            set
            {
                mySAC_Campanha_Pergunta_Grupo = value;
                // The null-conditional keeps a null assignment from throwing, and keeps the stored
                // key in step with the assigned object.
                mySacce_grupo_id = mySAC_Campanha_Pergunta_Grupo?.ID;
            }
        }

        public clsFuncionario Alvo_Funcionario
        {
            // Same lazy load as SAC_Campanha_Pergunta_Grupo, keyed by the employee key and
            // returning null while that key is empty.
            get
            {
                if (myAlvo_Funcionario == null)
                {
                    if (mySacce_alvo_empl_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlvo_Funcionario = new clsFuncionario(mySessao, myConexao);
                            myAlvo_Funcionario.ID = mySacce_alvo_empl_fkey;
                            myAlvo_Funcionario.Carregar();
                        }
                        else
                        {
                            myAlvo_Funcionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                            myAlvo_Funcionario.ID = mySacce_alvo_empl_fkey;
                            myAlvo_Funcionario.Carregar();
                            myAlvo_Funcionario.Conexao.Fechar();
                        }
                    }
                }
                return myAlvo_Funcionario;
            }
            set
            {
                myAlvo_Funcionario = value;
                mySacce_alvo_empl_fkey = myAlvo_Funcionario?.ID;
            }
        }
        public clsFornecedor Alvo_Fornecedor
        {
            // Same lazy load, keyed by the supplier key; the setter replaces both the cached
            // supplier and its key.
            get
            {
                if (myAlvo_Fornecedor == null)
                {
                    if (mySacce_alvo_dist_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlvo_Fornecedor = new clsFornecedor(mySessao, myConexao);
                            myAlvo_Fornecedor.ID = mySacce_alvo_dist_fkey;
                            myAlvo_Fornecedor.Carregar();
                        }
                        else
                        {
                            myAlvo_Fornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                            myAlvo_Fornecedor.ID = mySacce_alvo_dist_fkey;
                            myAlvo_Fornecedor.Carregar();
                            myAlvo_Fornecedor.Conexao.Fechar();
                        }
                    }
                }
                return myAlvo_Fornecedor;
            }
            set
            {
                myAlvo_Fornecedor = value;
                mySacce_alvo_dist_fkey = myAlvo_Fornecedor?.ID;
            }
        }
        public clsCliente Alvo_Cliente
        {
            // Same lazy load, keyed by the customer key; the setter replaces both the cached
            // customer and its key.
            get
            {
                if (myAlvo_Cliente == null)
                {
                    if (mySacce_alvo_cust_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlvo_Cliente = new clsCliente(mySessao, myConexao);
                            myAlvo_Cliente.ID = mySacce_alvo_cust_fkey;
                            myAlvo_Cliente.Carregar();
                        }
                        else
                        {
                            myAlvo_Cliente = new clsCliente(mySessao, myConexao.String_Conexao);
                            myAlvo_Cliente.ID = mySacce_alvo_cust_fkey;
                            myAlvo_Cliente.Carregar();
                            myAlvo_Cliente.Conexao.Fechar();
                        }
                    }
                }
                return myAlvo_Cliente;
            }
            set
            {
                myAlvo_Cliente = value;
                mySacce_alvo_cust_fkey = myAlvo_Cliente?.ID;
            }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Carrega e retorna o objeto CampanhaSAC_Campanha, caso o mesmo esteja setado.
        /// </summary>
        //------------------------------------------------------------------
        public clsSAC_Campanha SAC_Campanha
        {
            get
            {
                // The campaign is loaded once and cached, so later reads return that instance;
                // after _Carregar_Campos clears the cache, the next read loads the campaign again
                // for the new key.
                if (mySAC_Campanha == null)
                {
                    if (mySacce_saccp_id != String.Empty)
                    {
                        // Sharing the open connection keeps the campaign load on it; with a closed
                        // one, clsSAC_Campanha opens its own from the connection string and it is
                        // closed after Carregar.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao);
                            mySAC_Campanha.ID = mySacce_saccp_id;
                            mySAC_Campanha.Carregar();
                        }
                        else
                        {
                            mySAC_Campanha = new clsSAC_Campanha(mySessao, myConexao.String_Conexao);
                            mySAC_Campanha.ID = mySacce_saccp_id;
                            mySAC_Campanha.Carregar();
                            mySAC_Campanha.Conexao.Fechar();
                        }
                    }
                }
                return mySAC_Campanha;
            }
            set
            {
                mySAC_Campanha = value;
                // Assigning a campaign overwrites the stored key with its ID, so the key always
                // follows the object most recently set.
                mySacce_saccp_id = mySAC_Campanha?.ID;
            }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// ID do evento
        /// </summary>
        //------------------------------------------------------------------
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Data de emissão do evento
        /// </summary>
        //------------------------------------------------------------------
        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// URL pública de resposta à campanha
        /// </summary>
        //------------------------------------------------------------------
        public String URL
        {
            get { return myURL; }
            set { myURL = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Email para envio
        /// </summary>
        //------------------------------------------------------------------
        public String Alvo_Email
        {
            get { return myAlvo_Email; }
            set { myAlvo_Email = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Telefone para envio
        /// </summary>
        //------------------------------------------------------------------
        public String Alvo_Telefone
        {
            get { return myAlvo_Telefone; }
            set { myAlvo_Telefone = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Data da resposta
        /// </summary>
        //------------------------------------------------------------------
        public DateTime Resposta_Data
        {
            // Read-only: callers cannot mark a reply by hand; it is filled only from the database
            // row.
            get { return myResposta_Data; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// IP do respondente
        /// </summary>
        //------------------------------------------------------------------
        public String Resposta_IP
        {
            get { return myResposta_IP; }
        }
        #endregion

        #region "Construtores"
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, utiliza a conexão default
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Evento(clsSessao objSessao)
            : base(objSessao)
        {
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, já abre a conexão passada por parametro
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        /// <param name="sString_Conexao">String de conexão para uso a parte</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Evento(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, utiliza a conexão passada por parametro
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        /// <param name="objConexao">Conexão utilizada no objeto (Para usar várias instancia em uma transação)</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Evento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos Públicos"

        //------------------------------------------------------------------
        /// <summary>
        /// Função para carregar o objeto por ID.
        /// (Atenção: Inicialize a classe com uma sessão fora apenas pela string de conexão)
        /// </summary>
        /// <returns>True: Possui Informações Carregadas; False: Sem informações</returns>
        //------------------------------------------------------------------
        public Boolean Carregar()
        {
            // A blank ID fails before the procedure is built, raised through Erros.Traduzir_Erro.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objProc = new Stored_Procedure("sp_clsSAC_Campanha_Evento_Carregar_ID");
            // Unlike the GUID parse used when closing the event, the key goes to this procedure as
            // plain VarChar text.
            objProc.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);

            try
            {
                // Any failure of the procedure call is rethrown through Erros.Traduzir_Erro; on
                // success objProc.Retorno_DataSet holds the result read below.
                myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw (Erros.Traduzir_Erro(exErro));
            }

            // With no rows the fields keep their current values, and the method reports false.
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { //Carregar Informacoes
                _Carregar_Campos(objProc.Retorno_DataSet);
            }

            bool Retorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after the fields are copied, so nothing of the result stays
            // referenced.
            objProc.Retorno_DataSet.Dispose();
            objProc = null;
            return Retorno;
        }
        #endregion

        #region "Métodos Privados"
        //------------------------------------------------------------------
        /// <summary>
        /// Função para carregar os objeto baseado num DataSet
        /// </summary>
        /// <param name="dsQry">DataSet</param>
        //------------------------------------------------------------------
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set before the columns are read, so it is already true if a conversion below throws.
            myCarregado = true;

            // Only the first row of the first table is read; any further rows are ignored.
            myID = dsQry.Tables[0].Rows[0]["sacce_id"].ToString();
            mySacce_saccp_id = dsQry.Tables[0].Rows[0]["sacce_saccp_id"].ToString();
            // Clears the cached campaign so the next read of SAC_Campanha loads it for the key
            // just read; each target below is cleared the same way right after its key.
            mySAC_Campanha = null;
            // The emission date has no null check, so the row must carry one; Convert.ToDateTime
            // throws on DBNull.
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sacce_data_emissao"]);
            myURL = dsQry.Tables[0].Rows[0]["sacce_url"].ToString();
            myAlvo_Email = dsQry.Tables[0].Rows[0]["sacce_alvo_email"].ToString();
            myAlvo_Telefone = dsQry.Tables[0].Rows[0]["sacce_alvo_telefone"].ToString();
            mySacce_alvo_cust_fkey = dsQry.Tables[0].Rows[0]["sacce_alvo_cust_fkey"].ToString();
            myAlvo_Cliente = null;
            mySacce_alvo_dist_fkey = dsQry.Tables[0].Rows[0]["sacce_alvo_dist_fkey"].ToString();
            myAlvo_Fornecedor = null;
            mySacce_alvo_empl_fkey = dsQry.Tables[0].Rows[0]["sacce_alvo_empl_fkey"].ToString();
            myAlvo_Funcionario = null;
            // DBNull.ToString() returns an empty string, so a null reply date and a blank one both
            // take the else branch.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sacce_reposta_data"].ToString()))
            {
                myResposta_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sacce_reposta_data"]);
            }
            else
            {
                // Set explicitly so that a reply date from an earlier load on the same object is
                // not kept when this row has none.
                myResposta_Data = DateTime.MinValue;
            }
            
            myResposta_IP = dsQry.Tables[0].Rows[0]["sacce_reposta_ip"].ToString();
        }
        #endregion

        #region "Métodos Auxiliares"

        //------------------------------------------------------------------
        /// <summary>
        /// Encerra o evento deixando o mesmo indisponível para uso
        /// </summary>
        //------------------------------------------------------------------
        public void Encerrar_Evento()
        {
            // With no IP given, an empty string is sent as the reply IP.
            _Encerrar_Evento(String.Empty);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Encerra o evento deixando o mesmo indisponível para uso
        /// </summary>
        /// <param name="sEndereco_IP">IP de resposta</param>
        //------------------------------------------------------------------
        public void Encerrar_Evento(String sEndereco_IP)
        {
            _Encerrar_Evento(sEndereco_IP);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Encerra o evento deixando o mesmo indisponível para uso
        /// </summary>
        /// <param name="sEndereco_IP">IP de resposta</param>
        //------------------------------------------------------------------
        private void _Encerrar_Evento(String sEndereco_IP)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            // Guid.Parse throws FormatException for an ID that is not in GUID form, before the
            // procedure runs.
            Stored_Procedure objProc = new Stored_Procedure("sp_clsSAC_Campanha_Evento_Encerrar_Evento");
            objProc.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            objProc.Adicionar_Parametro("@sacce_reposta_ip", SqlDbType.VarChar, sEndereco_IP);

            // Only the database row changes; Resposta_Data and Resposta_IP on this object stay as
            // loaded until Carregar is called again.
            myConexao.Executar_Stored_Procedure(objProc);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, String Valor)
        {
            // Each overload fills only its own typed slot and passes neutral values for the rest
            // (empty text, false, DateTime.MinValue, 0, empty complement); _Responder keeps only
            // the slot that matches the answer type, so the bool overload used for a Texto answer
            // stores empty text.
            _Responder(objReposta, Valor, false, DateTime.MinValue, 0, string.Empty);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, bool Valor)
        {
            _Responder(objReposta, String.Empty, Valor, DateTime.MinValue, 0, string.Empty);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, DateTime Valor)
        {
            _Responder(objReposta, String.Empty, false, Valor, 0, string.Empty);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, decimal Valor)
        {
            _Responder(objReposta, String.Empty, false, DateTime.MinValue, Valor, string.Empty);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        /// <param name="sComplemento">Preenchimento complementar</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, String Valor, String sComplemento)
        {
            // The overloads with sComplemento work like those above but also pass the complement
            // text, which is stored whatever the answer type.
            _Responder(objReposta, Valor, false, DateTime.MinValue, 0, sComplemento);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        /// <param name="sComplemento">Preenchimento complementar</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, bool Valor, String sComplemento)
        {
            _Responder(objReposta, String.Empty, Valor, DateTime.MinValue, 0, sComplemento);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        /// <param name="sComplemento">Preenchimento complementar</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, DateTime Valor, String sComplemento)
        {
            _Responder(objReposta, String.Empty, false, Valor, 0, sComplemento);
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objReposta">Respostas de requisição</param>
        /// <param name="Valor">Valor</param>
        /// <param name="sComplemento">Preenchimento complementar</param>
        //------------------------------------------------------------------
        public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, decimal Valor, String sComplemento)
        {
            _Responder(objReposta, String.Empty, false, DateTime.MinValue, Valor, sComplemento);
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Grava uma resposta no evento correntes
        /// </summary>
        /// <param name="objResposta">Respostas de requisição</param>
        /// <param name="Valor_String">Valor em String</param>
        /// <param name="Valor_Booleano">Valor em booleano</param>
        /// <param name="Valor_DateTime">Valor em data</param>
        /// <param name="Valor_Numerico">Valor em numerico</param>
        /// <param name="sComplemento">Dados complementares</param>
        //------------------------------------------------------------------
        private void _Responder(clsSAC_Campanha_Pergunta_Reposta objResposta, String Valor_String, bool Valor_Booleano, DateTime Valor_DateTime, decimal Valor_Numerico, String sComplemento)
        {

            // The answer is loaded first when needed, so Tipo_Resposta is read from loaded data
            // before the branches below choose a field.
            if (!objResposta.Carregado)
            {
                objResposta.Carregar();
            }

            // This check comes after the answer load, so that load still runs when the event ID
            // turns out to be blank.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }
            // The insert object shares this event's session and connection, so the insert runs on
            // that same connection.
            clsSAC_Campanha_Evento_Resposta objInsercao = new clsSAC_Campanha_Evento_Resposta(mySessao, myConexao);
            objInsercao.SAC_Campanha_Evento = this;
            objInsercao.SAC_Campanha_Pergunta_Reposta = objResposta;

            // Both exclusive and multiple boolean types store the bool value as it was passed.
            if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Booleano_Exclusivo
                || objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Booleano_Multiplo)
            {
                objInsercao.Resposta_Booleano = Valor_Booleano;
            }
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Data)
            {
                // Formatting to a date-only string and parsing it back drops the time: a value at
                // 14:45:30 becomes midnight of the same day.
                objInsercao.Resposta_DataHora = Convert.ToDateTime(Valor_DateTime.ToString("yyyy-MM-dd"));
            }
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Data_Hora)
            {
                // Here only the seconds are dropped: a value at 14:45:30 is stored as 14:45:00.
                objInsercao.Resposta_DataHora = Convert.ToDateTime(Valor_DateTime.ToString("yyyy-MM-dd HH:mm"));
            }
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Numero_Decimal)
            {
                objInsercao.Resposta_Numerica = Valor_Numerico;
            }
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Numero_Inteiro)
            {
                // Convert.ToInt16 rounds to the nearest whole number with ties to even, so 3.7
                // becomes 4, 2.5 becomes 2 and 3.5 becomes 4; values outside -32768 to 32767 throw
                // OverflowException and nothing is saved.
                objInsercao.Resposta_Numerica = Convert.ToInt16(Valor_Numerico);
            }
            else if (objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Texto)
            {
                objInsercao.Resposta_Texto = Valor_String;
            }
            // The complement is set for every type; for a type none of the branches matches, it is
            // the only value set and the other fields keep their defaults.
            objInsercao.Resposta_Complemento = sComplemento;
            // Salvar throws when the event or the answer has a blank ID, and it sends DBNull as
            // the date when Resposta_DataHora is still DateTime.MinValue.
            objInsercao.Salvar();
        }
        #endregion
    }
}
