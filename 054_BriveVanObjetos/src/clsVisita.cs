/*
 * Maps one visit record to and from the database through stored procedures, and loads the records
 * it points to only when they are first read. Salvar inserts or updates depending on whether ID is
 * blank, and on insert takes the new key from the procedure's return value. Carregar fetches a row
 * by ID and hands it to _Carregar_Campos, which copies the columns into fields and drops any
 * cached related objects. Excluir deletes by ID. Foreign keys are kept as strings, and the
 * related-object getters turn them into loaded objects, either sharing the visit's open connection
 * or opening their own. ID must hold a GUID string before Carregar or Excluir, and before Salvar
 * when updating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EVRANO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que represente objetos do tipo Visita.
    /// </summary>
    public class clsVisita : ClasseBase
    {
        #region Campos/Propriedades
        /// <summary>
        /// Chave primaria do objeto Visita.
        /// </summary>               
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Data em que a Visita foi realizada.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Histórico da visita.
        /// </summary>               
        public string Historico { get; set; } = string.Empty;

        /// <summary>
        /// Chave primaria do Cliente.
        /// </summary>               
        private string myCust_Fkey = string.Empty;

        /// <summary>
        /// Nome do Cliente.
        /// </summary>               
        public string Cliente_Nome { get; set; } = string.Empty;

        /// <summary>
        /// Cliente a que pertende esta visita.
        /// </summary>
        private clsCliente myCliente = null;

        /// <summary>
        /// Nome do contato que realizou/acompanhou a visita.
        /// </summary>               
        public string Contato_Nome { get; set; } = string.Empty;

        /// <summary>
        /// Departamento do contato que realizou/acompanhou a visita.
        /// </summary>    
        public string Departamento { get; set; } = string.Empty;

        /// <summary>
        /// Última alteração da visita.
        /// </summary>        
        private DateTime myData_Ult = DateTime.MinValue;

        /// <summary>
        /// Chave primaria do Usuario que realizou a visita.
        /// </summary>               
        private string myCuse_Fkey = string.Empty;

        /// <summary>
        /// Usuario que realizou a alteração no registro.
        /// </summary>
        private clsUsuario myUsuario_Alteracao = null;

        /// <summary>
        /// Vendedor que realizou a visita.
        /// </summary>
        private clsVendedor myVendedor = null;

        /// <summary>
        /// Chave primaria do Vendedor que realizou a visita.
        /// </summary>               
        private string mySell_Fkey = string.Empty;

        /// <summary>
        /// Itens da visita.
        /// </summary>   
        private List<clsVisita_Item> myVisita_Item = null;

        /// <summary>
        /// Telefone do contato da visita.
        /// </summary>   
        public string Telefone { get; set; } = string.Empty;

        /// <summary>
        /// Complemento do contato da visita.
        /// </summary>   
        public string Complemento { get; set; } = string.Empty;

        /// <summary>
        /// Tipo de visita.
        /// </summary>
        public string Tipo { get; set; } = string.Empty;

        /// <summary>
        /// Coloca a visita como efetivada.
        /// </summary>
        private bool myEfetivada = false;

        /// <summary>
        /// Objetivo da visita
        /// </summary>
        public string Objetivo { get; set; } = string.Empty;

        /// <summary>
        /// Data de criação do registro.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Chave primaria do Contato
        /// </summary>    		
        private string mySein_cont_id = string.Empty;

        /// <summary>
        /// Contato da visita.
        /// </summary>
        private clsContato myContato = null;

        /// <summary>
        /// Chave primaria do Canal de Atendimento
        /// </summary>    		
        private string mySein_canat_id = string.Empty;

        /// <summary>
        /// Canal de Atendimento da visita.
        /// </summary>
        private clsCanal_Atendimento myCanal_Atendimento = null;

        /// <summary>
        /// Atividade que será/foi realizada pelo vendedor.
        /// </summary>
        public string Atividade { get; set; } = string.Empty;

        /// <summary>
        /// Chave primaria do Projeto
        /// </summary>    		
        private string mySein_proj_fkey = string.Empty;

        /// <summary>
        /// Projeto da visita.
        /// </summary>
        private clsProjeto myProjeto = null;

        /// <summary>
        /// Raw project key as loaded or set, read without loading the project; it is empty when
        /// there is none.
        /// </summary>
        public String Projeto_ID { get => mySein_proj_fkey; }
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da Classe Visita.
        /// </summary>
        public clsVisita() : base()
        {
        }

        /// <summary>
        /// The session and optional connection go to ClasseBase; the related-object getters later
        /// pass mySessao and myConexao on to the objects they create.
        /// </summary>
        public clsVisita(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Takes a connection string. Whether a related getter shares the connection or opens its
        /// own depends on the state of myConexao when the getter runs, not on which constructor was
        /// used.
        /// </summary>
        public clsVisita(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Takes an existing connection object; while it is open, the related-object getters load
        /// through it instead of opening their own.
        /// </summary>
        public clsVisita(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Método responsável por gerenciar as inserções e atualizações de um registro do campo Visita no Banco de Dados.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objProc;

            // The procedure depends on ID. A blank or whitespace ID means a new record, inserted
            // with @chave as its return parameter. Any other ID must parse as a GUID, since new
            // Guid throws FormatException otherwise, and it is sent as @sein_pkey for an update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objProc = new Stored_Procedure("sp_clsVisita_Salvar_Inserir_V2");
                objProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objProc = new Stored_Procedure("sp_clsVisita_Salvar_Atualizar_V2");
                objProc.Adicionar_Parametro("@sein_pkey", SqlDbType.UniqueIdentifier, new Guid(ID));
            }

            // The remaining parameters are the same for insert and update. The client and seller
            // keys come from the stored key strings, not from cached objects, so they are whatever
            // _Carregar_Campos or the Cliente and Vendedor setters last put there.
            objProc.Adicionar_Parametro("@sein_date", SqlDbType.DateTime, this.Data);
            objProc.Adicionar_Parametro("@sein_cust_fkey", SqlDbType.Char, this.myCust_Fkey);
            objProc.Adicionar_Parametro("@sein_sell_fkey", SqlDbType.Char, this.mySell_Fkey);
            objProc.Adicionar_Parametro("@sein_memo", SqlDbType.VarChar, this.Historico);
            objProc.Adicionar_Parametro("@sein_cust_desc", SqlDbType.VarChar, this.Cliente_Nome);
            objProc.Adicionar_Parametro("@sein_tipo", SqlDbType.VarChar, this.Tipo);
            objProc.Adicionar_Parametro("@sein_departamento", SqlDbType.VarChar, this.Departamento);
            // The update stamp is the current local time rather than the Data_Ult property. The
            // user key is myUsuario from the base class, not the user this visit was loaded with.
            objProc.Adicionar_Parametro("@sein_upda_date", SqlDbType.DateTime, DateTime.Now);
            objProc.Adicionar_Parametro("@sein_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            objProc.Adicionar_Parametro("@sein_telefone", SqlDbType.VarChar, this.Telefone);
            objProc.Adicionar_Parametro("@sein_complemento", SqlDbType.VarChar, this.Complemento);
            objProc.Adicionar_Parametro("@sein_objetivo", SqlDbType.VarChar, this.Objetivo);
            objProc.Adicionar_Parametro("@sein_efetivada", SqlDbType.Bit, this.myEfetivada);

            // Reading Contato here can trigger its lazy load, so a visit holding a contact key
            // fetches that contact before saving. When a contact is present, both its ID and its
            // Nome are sent; otherwise the id goes as DBNull and the name as an empty string.
            if (this.Contato != null)
            {
                objProc.Adicionar_Parametro("@sein_cont_id", SqlDbType.Int, this.myContato.ID);
                objProc.Adicionar_Parametro("@sein_contato", SqlDbType.VarChar, this.myContato.Nome);
            }
            else
            {
                objProc.Adicionar_Parametro("@sein_cont_id", SqlDbType.Int, DBNull.Value);
                objProc.Adicionar_Parametro("@sein_contato", SqlDbType.VarChar, string.Empty);
            }

            // Same pattern as the contact: reading the property may load the channel from its
            // stored key, and with no channel the id is sent as DBNull.
            if (this.Canal_Atendimento != null)
                objProc.Adicionar_Parametro("@sein_canat_id", SqlDbType.Int, this.myCanal_Atendimento.ID);
            else
                objProc.Adicionar_Parametro("@sein_canat_id", SqlDbType.Int, DBNull.Value);

            objProc.Adicionar_Parametro("@sein_atividade", SqlDbType.VarChar, this.Atividade);

            // An empty mySein_proj_fkey yields a null Projeto and therefore a DBNull parameter.
            if (this.Projeto != null)
                objProc.Adicionar_Parametro("@sein_proj_fkey", SqlDbType.Int, this.myProjeto.ID);
            else
                objProc.Adicionar_Parametro("@sein_proj_fkey", SqlDbType.Int, DBNull.Value);

            // Any failure while running the procedure is passed through Traduzir_Erro and that
            // result is thrown instead. ID stays unchanged in that case, so a failed insert can be
            // retried as an insert.
            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            // ID is still blank here only when this call inserted, because nothing above assigns
            // it. The GUID returned through @chave becomes the new ID, so a second Salvar on the
            // same object updates instead of inserting again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                this.ID = objProc.Retorno_Valor.ToString();
                this.myCarregado = true;
            }

        }

        /// <summary>
        /// Método responsável por buscar um registro do campo Visita do Banco de Dados.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure objProc = new Stored_Procedure("sp_clsVisita_Carregar_ID");
                // new Guid throws FormatException if ID is not a GUID string.
                objProc.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, new Guid(ID));

                try
                {
                    myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.Somente_DataSet);
                }
                catch (Exception exErro)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
                }

                // Only the first row of the first table is used. When no row matches, every field
                // keeps its current value and the method returns false.
                if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(objProc.Retorno_DataSet);
                }

                bool ret_flag = (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0);

                // The DataSet is disposed once its row has been copied, so nothing may use
                // objProc.Retorno_DataSet after this point.
                objProc.Retorno_DataSet.Dispose();
                objProc = null;

                return ret_flag;
            }
        }

        /// <summary>
        /// Método responsável por realizar reposicionamentos dos dados do Banco de Dados.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded and copies row 0 of the first table; the caller has
            // already checked that this row exists.
            this.myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["sein_pkey"].ToString();
            // Convert.ToDateTime throws InvalidCastException on DBNull, so sein_date,
            // sein_upda_date and sein_regi_date must hold values. The same holds for
            // sein_efetivada with Convert.ToBoolean.
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sein_date"]);
            myCust_Fkey = dsQry.Tables[0].Rows[0]["sein_cust_fkey"].ToString();
            // Each cached related object is cleared right after its key is reassigned. The lazy
            // getters then reload from the new key instead of returning an object left over from a
            // previously loaded visit.
            myCliente = null;
            mySell_Fkey = dsQry.Tables[0].Rows[0]["sein_sell_fkey"].ToString();
            myVendedor = null;
            Historico = dsQry.Tables[0].Rows[0]["sein_memo"].ToString();
            Cliente_Nome = dsQry.Tables[0].Rows[0]["sein_cust_desc"].ToString();
            Tipo = dsQry.Tables[0].Rows[0]["sein_tipo"].ToString();
            Contato_Nome = dsQry.Tables[0].Rows[0]["sein_contato"].ToString();
            Departamento = dsQry.Tables[0].Rows[0]["sein_departamento"].ToString();
            myData_Ult = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sein_upda_date"]);
            myCuse_Fkey = dsQry.Tables[0].Rows[0]["sein_cuse_fkey"].ToString();
            myUsuario_Alteracao = null;
            Telefone = dsQry.Tables[0].Rows[0]["sein_telefone"].ToString();
            Complemento = dsQry.Tables[0].Rows[0]["sein_complemento"].ToString();
            Objetivo = dsQry.Tables[0].Rows[0]["sein_objetivo"].ToString();
            myEfetivada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sein_efetivada"]);
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sein_regi_date"]);
            // A NULL sein_cont_id becomes an empty string through ToString on DBNull, which the
            // Contato getter treats as no contact. sein_canat_id and sein_proj_fkey behave the
            // same way.
            mySein_cont_id = dsQry.Tables[0].Rows[0]["sein_cont_id"].ToString();
            myContato = null;
            mySein_canat_id = dsQry.Tables[0].Rows[0]["sein_canat_id"].ToString();
            myCanal_Atendimento = null;
            Atividade = dsQry.Tables[0].Rows[0]["sein_atividade"].ToString();
            mySein_proj_fkey = dsQry.Tables[0].Rows[0]["sein_proj_fkey"].ToString();
            myProjeto = null;
        }

        /// <summary>
        /// Método responsável por remover um registro do campo Visita do Banco de Dados.
        /// </summary>
        public void Excluir()
        {
            // As in Carregar, a blank ID throws before any call, and a non-GUID ID throws
            // FormatException from new Guid.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure objProc = new Stored_Procedure("sp_clsVisita_Excluir");
                objProc.Adicionar_Parametro("@sein_pkey", SqlDbType.UniqueIdentifier, new Guid(ID));

                try
                {
                    // Nothing in the object is cleared after the delete, so ID and every other
                    // field keep their values.
                    myConexao.Executar_Stored_Procedure(objProc);
                }
                catch (Exception exErro)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
                }
            }
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Holds the update stamp of the last loaded row. Setting it does not change what Salvar
        /// stores.
        /// </summary>
        public DateTime Data_Ult
        {
            get { return myData_Ult; }
            set { myData_Ult = value; }
        }

        /// <summary>
        /// Loads the items on first read and caches the list; with an empty ID the getter returns
        /// null rather than an empty list. A helper item's Carregar_Itens gives the item keys for
        /// this visit, and each key is then loaded into its own clsVisita_Item. Three items
        /// therefore cost one list query plus three single loads.
        /// </summary>
        public List<clsVisita_Item> Visita_Item
        {
            get
            {
                if (this.myVisita_Item == null)
                {
                    if (this.ID != string.Empty)
                    {
                        this.myVisita_Item = new List<clsVisita_Item>();

                        // While the visit's connection is open, every item shares it. Otherwise
                        // each item gets its own connection from the connection string, and that
                        // connection is closed right after the item loads.
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            clsVisita_Item objItem = new clsVisita_Item(this.mySessao, this.myConexao);

                            objItem.Sein_fkey = this.ID;

                            DataTable dtb = objItem.Carregar_Itens();

                            foreach (DataRow dtr in dtb.Rows)
                            {
                                objItem = new clsVisita_Item(this.mySessao, this.myConexao);
                                objItem.ID = dtr["siit_pkey"].ToString();
                                objItem.Carregar();

                                this.myVisita_Item.Add(objItem);
                            }
                        }
                        else
                        {
                            clsVisita_Item objItem = new clsVisita_Item(this.mySessao, this.myConexao.String_Conexao);

                            objItem.Sein_fkey = this.ID;

                            DataTable dtb = objItem.Carregar_Itens();

                            foreach (DataRow dtr in dtb.Rows)
                            {
                                objItem = new clsVisita_Item(this.mySessao, this.myConexao.String_Conexao);
                                objItem.ID = dtr["siit_pkey"].ToString();
                                objItem.Carregar();
                                objItem.Conexao.Fechar();

                                this.myVisita_Item.Add(objItem);
                            }
                        }
                    }
                }

                return this.myVisita_Item;
            }
            set
            {
                // Assigning replaces the cache. Assigning null makes the next read load again from
                // the database when ID is set.
                this.myVisita_Item = value;
            }
        }

        public bool Efetivada
        {
            get { return myEfetivada; }
            set { myEfetivada = value; }
        }

        /// <summary>
        /// Loads the client from myCust_Fkey on first read and caches it; an empty key returns
        /// null.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (this.myCliente == null)
                {
                    if (this.myCust_Fkey != string.Empty)
                    {
                        // While the visit's connection is open the client shares it. Otherwise the
                        // client opens its own connection from the connection string, and that
                        // connection is closed once Carregar returns.
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            this.myCliente = new clsCliente(this.mySessao, this.myConexao);

                            this.myCliente.ID = this.myCust_Fkey;

                            this.myCliente.Carregar();
                        }
                        else
                        {
                            this.myCliente = new clsCliente(this.mySessao, this.myConexao.String_Conexao);

                            this.myCliente.ID = this.myCust_Fkey;

                            this.myCliente.Carregar();

                            this.myCliente.Conexao.Fechar();
                        }
                    }
                }

                return this.myCliente;
            }
            // A non-null client also updates myCust_Fkey, which is what Salvar sends. Setting null
            // clears only the cache, so the old key stays and the next read loads that same client
            // again.
            set
            {
                this.myCliente = value;
                if (value != null) this.myCust_Fkey = this.myCliente.ID;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern as Cliente, keyed on mySell_Fkey.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                if (this.myVendedor == null)
                {
                    if (this.mySell_Fkey != string.Empty)
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            this.myVendedor = new clsVendedor(this.mySessao, this.myConexao);

                            this.myVendedor.ID = this.mySell_Fkey;

                            this.myVendedor.Carregar();
                        }
                        else
                        {
                            this.myVendedor = new clsVendedor(this.mySessao, this.myConexao.String_Conexao);

                            this.myVendedor.ID = this.mySell_Fkey;

                            this.myVendedor.Carregar();

                            this.myVendedor.Conexao.Fechar();
                        }
                    }
                }

                return this.myVendedor;
            }
            set
            {
                // As with Cliente, null leaves mySell_Fkey as it was, so the seller that is saved
                // and reloaded does not change.
                this.myVendedor = value;
                if (value != null) this.mySell_Fkey = this.myVendedor.ID;
            }
        }

        public clsUsuario Usuario
        {
            get
            {
                if (myUsuario_Alteracao == null)
                {
                    if (myCuse_Fkey != String.Empty)
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myUsuario_Alteracao = new clsUsuario(this.myConexao);

                            myUsuario_Alteracao.ID = myCuse_Fkey;

                            myUsuario_Alteracao.Carregar();
                        }
                        else
                        {
                            myUsuario_Alteracao = new clsUsuario(this.myConexao.String_Conexao);

                            myUsuario_Alteracao.ID = myCuse_Fkey;

                            myUsuario_Alteracao.Carregar();

                            this.myUsuario_Alteracao.Conexao.Fechar();
                        }
                    }
                }

                return this.myUsuario_Alteracao;
            }
        }

        /// <summary>
        /// Unlike Cliente, the key test uses IsNullOrWhiteSpace, so a key made only of whitespace
        /// counts as no contact.
        /// </summary>
        public clsContato Contato
        {
            get
            {
                if (this.myContato == null)
                {
                    if (!this.mySein_cont_id.IsNullOrWhiteSpace())
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            this.myContato = new clsContato(this.mySessao, this.myConexao);

                            this.myContato.ID = this.mySein_cont_id;

                            this.myContato.Carregar();
                        }
                        else
                        {
                            this.myContato = new clsContato(this.mySessao, this.myConexao.String_Conexao);

                            this.myContato.ID = this.mySein_cont_id;

                            this.myContato.Carregar();

                            this.myContato.Conexao.Fechar();
                        }
                    }
                }

                return this.myContato;
            }
            set
            {
                // The setter keeps key and cache in step both ways: null clears mySein_cont_id, so
                // the next Salvar sends DBNull.
                this.myContato = value;
                if (value != null) this.mySein_cont_id = this.myContato.ID;
                else this.mySein_cont_id = string.Empty;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern as Contato, keyed on mySein_canat_id.
        /// </summary>
        public clsCanal_Atendimento Canal_Atendimento
        {
            get
            {
                if (this.myCanal_Atendimento == null)
                {
                    if (!this.mySein_canat_id.IsNullOrWhiteSpace())
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            this.myCanal_Atendimento = new clsCanal_Atendimento(this.mySessao, this.myConexao);

                            this.myCanal_Atendimento.ID = this.mySein_canat_id;

                            this.myCanal_Atendimento.Carregar();
                        }
                        else
                        {
                            this.myCanal_Atendimento = new clsCanal_Atendimento(this.mySessao, this.myConexao.String_Conexao);

                            this.myCanal_Atendimento.ID = this.mySein_canat_id;

                            this.myCanal_Atendimento.Carregar();

                            this.myCanal_Atendimento.Conexao.Fechar();
                        }
                    }
                }

                return this.myCanal_Atendimento;
            }
            set
            {
                // Null also clears the key, so the next Salvar stores no channel.
                this.myCanal_Atendimento = value;
                if (value != null) this.mySein_canat_id = this.myCanal_Atendimento.ID;
                else this.mySein_canat_id = string.Empty;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern, keyed on mySein_proj_fkey; Projeto_ID exposes that key
        /// without loading the project.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (this.myProjeto == null)
                {
                    if (!this.mySein_proj_fkey.IsNullOrWhiteSpace())
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            this.myProjeto = new clsProjeto(this.mySessao, this.myConexao);

                            this.myProjeto.ID = this.mySein_proj_fkey;

                            this.myProjeto.Carregar();
                        }
                        else
                        {
                            this.myProjeto = new clsProjeto(this.mySessao, this.myConexao.String_Conexao);

                            this.myProjeto.ID = this.mySein_proj_fkey;

                            this.myProjeto.Carregar();

                            this.myProjeto.Conexao.Fechar();
                        }
                    }
                }

                return this.myProjeto;
            }
            set
            {
                // Null clears the key here too, so Projeto_ID then returns an empty string.
                this.myProjeto = value;
                if (value != null) this.mySein_proj_fkey = this.myProjeto.ID;
                else this.mySein_proj_fkey = string.Empty;
            }
        }
        #endregion
    }
}
