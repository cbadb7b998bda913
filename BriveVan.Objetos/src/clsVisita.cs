/*
 * Maps a visit and its follow-up items to stored procedures: clsVisita holds the visit header and
 * clsVisita_Item holds one item row. Each object keeps foreign keys as strings and loads the
 * linked client, seller, user, contact, channel, project or employee on first read. It does so
 * over myConexao when that is open, or otherwise over a separate connection built from its
 * String_Conexao, which is closed after loading. Carregar fills fields from the first row of the
 * load procedure and resets each cached link, so later reads follow the new keys. Salvar inserts
 * when ID is blank and updates otherwise; on insert it takes the new key from the procedure's
 * return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A visit header. An empty ID means the visit is not yet saved. Salvar (update path), Carregar
    /// and Excluir pass ID through Guid.Parse, so once set it must hold a Guid string.
    /// </summary>
    public class clsVisita : ClasseBase
    {
        /// <summary>
        /// Cached linked objects, null until first read. Each getter fills one from its matching
        /// key field, and _Carregar_Campos sets them back to null so the next read loads them
        /// again.
        /// </summary>
        private clsCliente myCliente = null;
        private clsUsuario myUsuario_Alteracao = null;
        private clsVendedor myVendedor = null;
        /// <summary>
        /// Item list, null until built. An assigned list is returned as is without reloading, and
        /// _Carregar_Campos does not reset it, so a list built before a reload is kept.
        /// </summary>
        private List<clsVisita_Item> myVisita_Item = null;
        private bool myEfetivada = false;
        private clsContato myContato = null;
        private clsCanal_Atendimento myCanal_Atendimento = null;
        private clsProjeto myProjeto;

        /// <summary>
        /// Last update time as read from sein_upda_date. Salvar does not send this value; it sends
        /// DateTime.Now instead.
        /// </summary>
        public DateTime Data_Ult
        {
            get
            {
                return myData_Ult;
            }
            set
            {
                myData_Ult = value;
            }
        }
        public List<clsVisita_Item> Visita_Item
        {
            get
            {
                // Builds the list only once and only for a visit with an ID; for a visit whose ID
                // is empty the getter returns null.
                if ((myVisita_Item == null) && (ID != string.Empty))
                {
                    myVisita_Item = new List<clsVisita_Item>();
                    if (myConexao.Estado_Conexao == ConnectionState.Open) // Se a classe estiver com a conexão única.
                    {
                        // This first item object only serves as a query helper: with Sein_fkey set
                        // to this visit, Carregar_Itens returns one row per item. Each row's
                        // siit_pkey is then loaded into a fresh item built on the same myConexao.
                        clsVisita_Item tmpVisita_Item = new clsVisita_Item(mySessao, myConexao);
                        tmpVisita_Item.Sein_fkey = ID;
                        foreach (DataRow linha in tmpVisita_Item.Carregar_Itens().Rows)
                        {
                            tmpVisita_Item = new clsVisita_Item(mySessao, myConexao);
                            tmpVisita_Item.ID = linha["siit_pkey"].ToString();
                            tmpVisita_Item.Carregar();
                            myVisita_Item.Add(tmpVisita_Item);
                        }
                    }
                    else
                    {
                        // Without an open connection, each item gets its own connection from the
                        // string, and that connection is closed right after the item loads. The
                        // list therefore holds loaded items whose connections are closed.
                        clsVisita_Item tmpVisita_Item = new clsVisita_Item(mySessao, myConexao.String_Conexao);
                        tmpVisita_Item.Sein_fkey = ID;
                        foreach (DataRow linha in tmpVisita_Item.Carregar_Itens().Rows)
                        {
                            tmpVisita_Item = new clsVisita_Item(mySessao, myConexao.String_Conexao);
                            tmpVisita_Item.ID = linha["siit_pkey"].ToString();
                            tmpVisita_Item.Carregar();
                            tmpVisita_Item.Conexao.Fechar();
                            myVisita_Item.Add(tmpVisita_Item);
                        }
                    }
                }
                return myVisita_Item;
            }
            set
            {
                myVisita_Item = value;
            }
        }

        public bool Efetivada
        {
            get
            {
                return myEfetivada;
            }
            set
            {
                myEfetivada = value;
            }
        }

        public clsCliente Cliente
        {
            get
            {
                // Loads the client once from myCust_Fkey; with an empty key the getter returns
                // null. On a shared open connection the connection is left open; otherwise the
                // client's own connection is closed after Carregar.
                if ((myCliente == null) && (myCust_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) // Se a classe estiver com a conexão única.
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCust_Fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCust_Fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                // Assigning null clears only the cached object. myCust_Fkey is kept, so the next
                // read loads the same client again from that key. A non-null client's ID becomes
                // the key that Salvar sends.
                myCliente = value;
                if (value != null)
                {
                    myCust_Fkey = myCliente.ID;
                }
            }
        }
        public clsVendedor Vendedor
        {
            get
            {
                // Same lazy load as Cliente, keyed by mySell_Fkey. Assigning null likewise keeps
                // the old key.
                if ((myVendedor == null) && (mySell_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) // Se a classe estiver com a conexão única.
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao);
                        myVendedor.ID = mySell_Fkey;
                        myVendedor.Carregar();
                    }
                    else
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor.ID = mySell_Fkey;
                        myVendedor.Carregar();
                        myVendedor.Conexao.Fechar();
                    }
                }
                return myVendedor;
            }
            set
            {
                myVendedor = value;
                if (value != null)
                {
                    mySell_Fkey = myVendedor.ID;
                }
            }
        }
        /// <summary>
        /// Read-only link to the user whose key was loaded from sein_cuse_fkey. Unlike the other
        /// links, clsUsuario is built here without the session. Salvar does not read this property.
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                if ((myUsuario_Alteracao == null) && (myCuse_Fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) // Se a classe estiver com a conexão única.
                    {
                        myUsuario_Alteracao = new clsUsuario(myConexao);
                        myUsuario_Alteracao.ID = myCuse_Fkey;
                        myUsuario_Alteracao.Carregar();
                    }
                    else
                    {
                        myUsuario_Alteracao = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Alteracao.ID = myCuse_Fkey;
                        myUsuario_Alteracao.Carregar();
                        myUsuario_Alteracao.Conexao.Fechar();
                    }
                }
                return myUsuario_Alteracao;
            }
        }
        /// <summary>
        /// Primary key as a Guid string. Empty or whitespace makes Salvar insert, and after an
        /// insert it holds the returned key.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Visit date, sent as sein_date exactly as it is. Unlike the item dates, MinValue is not
        /// turned into NULL here.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;
        public string Historico { get; set; } = string.Empty;
        public string Cliente_Nome { get; set; } = string.Empty;
        /// <summary>
        /// Filled from sein_contato on load but never sent; Salvar writes the contact name from
        /// Contato.Nome instead.
        /// </summary>
        public string Contato_Nome { get; set; } = string.Empty;
        public string Departamento { get; set; } = string.Empty;
        public string Telefone { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public string Objetivo { get; set; } = string.Empty;
        /// <summary>
        /// Read from sein_regi_date on load; Salvar does not send it.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Contact key as text. A NULL column becomes an empty string through DBNull.ToString,
        /// which the getter treats as no contact.
        /// </summary>
        private string mySein_cont_id = string.Empty;
        public clsContato Contato
        {
            get
            {
                // Here whitespace also counts as no key, unlike Cliente and Vendedor, which test
                // only for the empty string.
                if ((myContato == null) && (!mySein_cont_id.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContato = new clsContato(mySessao, myConexao);
                        myContato.ID = mySein_cont_id;
                        myContato.Carregar();
                    }
                    else
                    {
                        myContato = new clsContato(mySessao, myConexao.String_Conexao);
                        myContato.ID = mySein_cont_id;
                        myContato.Carregar();
                        myContato.Conexao.Fechar();
                    }
                }
                return myContato;
            }
            set
            {
                // Assigning null clears both the cached contact and its key, so Salvar then sends
                // NULL for the contact.
                myContato = value;
                if (value != null)
                {
                    mySein_cont_id = myContato.ID;
                }
                else
                {
                    mySein_cont_id = string.Empty;
                }

            }
        }

        /// <summary>
        /// Channel key, handled the same way as the contact key: whitespace means no link, and
        /// assigning null clears it.
        /// </summary>
        private string mySein_canat_id = string.Empty;
        public clsCanal_Atendimento Canal_Atendimento
        {
            get
            {
                if ((myCanal_Atendimento == null) && (!mySein_canat_id.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCanal_Atendimento = new clsCanal_Atendimento(mySessao, myConexao);
                        myCanal_Atendimento.ID = mySein_canat_id;
                        myCanal_Atendimento.Carregar();
                    }
                    else
                    {
                        myCanal_Atendimento = new clsCanal_Atendimento(mySessao, myConexao.String_Conexao);
                        myCanal_Atendimento.ID = mySein_canat_id;
                        myCanal_Atendimento.Carregar();
                        myCanal_Atendimento.Conexao.Fechar();
                    }
                }
                return myCanal_Atendimento;
            }
            set
            {
                myCanal_Atendimento = value;
                if (value != null)
                {
                    mySein_canat_id = myCanal_Atendimento.ID;
                }
                else
                {
                    mySein_canat_id = string.Empty;
                }

            }
        }
        public string Atividade { get; set; } = string.Empty;

        /// <summary>
        /// Project key, also exposed read-only through Projeto_ID so callers can test for a project
        /// without loading it.
        /// </summary>
        private string mySein_proj_fkey = string.Empty;
        public string Projeto_ID
        {
            get
            {
                return mySein_proj_fkey;
            }
        }
        public clsProjeto Projeto
        {
            get
            {
                if ((myProjeto == null) && (!mySein_proj_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = mySein_proj_fkey;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = mySein_proj_fkey;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                if (value != null)
                {
                    mySein_proj_fkey = myProjeto.ID;
                }
                else
                {
                    mySein_proj_fkey = string.Empty;
                }

            }
        }
        /// <summary>
        /// Keys for client, editing user and seller as loaded. An empty string means no link and
        /// stops the matching lazy getter from loading anything.
        /// </summary>
        private string myCust_Fkey = string.Empty;
        private DateTime myData_Ult = DateTime.MinValue;
        private string myCuse_Fkey = string.Empty;
        private string mySell_Fkey = string.Empty;

        /// <summary>
        /// Builds without a session; the base receives null.
        /// </summary>
        public clsVisita()
            : base(null)
        {

        }
        public clsVisita(clsSessao objSessao)
            : base(objSessao)
        {

        }
        public clsVisita(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// With a ConexaoSqlClient, the lazy getters reuse it while its state is Open; otherwise
        /// they build their own connections from its String_Conexao.
        /// </summary>
        public clsVisita(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }
        /// <summary>
        /// Sends every field to the insert or update procedure, and on insert stores the returned
        /// key in ID.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure Sp;
            // ID '' é INSERT
            // ID != '' é UPDATE
            if (string.IsNullOrWhiteSpace(ID))
            {
                Sp = new Stored_Procedure("sp_clsVisita_Salvar_Inserir_V2");
                // @chave is a return parameter; after execution its value is read back as the new
                // visit's Guid.
                Sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                Sp = new Stored_Procedure("sp_clsVisita_Salvar_Atualizar_V2");
                // Guid.Parse runs before the try, so a malformed ID throws FormatException
                // directly rather than through Erros.Traduzir_Erro.
                Sp.Adicionar_Parametro("@sein_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            }
            Sp.Adicionar_Parametro("@sein_date", SqlDbType.DateTime, Data);
            // Client and seller keys come from the fields, not the getters, so saving does not
            // load those objects.
            Sp.Adicionar_Parametro("@sein_cust_fkey", SqlDbType.Char, myCust_Fkey);
            Sp.Adicionar_Parametro("@sein_sell_fkey", SqlDbType.Char, mySell_Fkey);
            Sp.Adicionar_Parametro("@sein_memo", SqlDbType.VarChar, Historico);
            Sp.Adicionar_Parametro("@sein_cust_desc", SqlDbType.VarChar, Cliente_Nome);
            Sp.Adicionar_Parametro("@sein_tipo", SqlDbType.VarChar, Tipo);
            Sp.Adicionar_Parametro("@sein_departamento", SqlDbType.VarChar, Departamento);
            Sp.Adicionar_Parametro("@sein_upda_date", SqlDbType.DateTime, DateTime.Now);
            // The editor key comes from the inherited myUsuario, so each save records that user
            // rather than the one in myCuse_Fkey.
            Sp.Adicionar_Parametro("@sein_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            Sp.Adicionar_Parametro("@sein_telefone", SqlDbType.VarChar, Telefone);
            Sp.Adicionar_Parametro("@sein_complemento", SqlDbType.VarChar, Complemento);
            Sp.Adicionar_Parametro("@sein_objetivo", SqlDbType.VarChar, Objetivo);
            Sp.Adicionar_Parametro("@sein_efetivada", SqlDbType.Bit, myEfetivada);
            // The links are read through their properties, so a loaded key is kept. With no
            // contact, the id is sent as NULL and the name as an empty string.
            if (Contato != null)
            {
                Sp.Adicionar_Parametro("@sein_cont_id", SqlDbType.Int, myContato.ID);
                Sp.Adicionar_Parametro("@sein_contato", SqlDbType.VarChar, myContato.Nome);
            }
            else
            {
                Sp.Adicionar_Parametro("@sein_cont_id", SqlDbType.Int, DBNull.Value);
                Sp.Adicionar_Parametro("@sein_contato", SqlDbType.VarChar, string.Empty);
            }
            // As with the contact, reading Canal_Atendimento may load the channel from its key
            // before its ID is sent. A whitespace key sends NULL.
            if (Canal_Atendimento != null)
            {
                Sp.Adicionar_Parametro("@sein_canat_id", SqlDbType.Int, myCanal_Atendimento.ID);
            }
            else
            {
                Sp.Adicionar_Parametro("@sein_canat_id", SqlDbType.Int, DBNull.Value);
            }
            Sp.Adicionar_Parametro("@sein_atividade", SqlDbType.VarChar, Atividade);

            // The project follows the same rule: a project reachable through the getter sends its
            // ID, and otherwise NULL is sent.
            if (Projeto != null)
            {
                Sp.Adicionar_Parametro("@sein_proj_fkey", SqlDbType.Int, myProjeto.ID);
            }
            else
            {
                Sp.Adicionar_Parametro("@sein_proj_fkey", SqlDbType.Int, DBNull.Value);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(Sp);
            }
            catch (Exception ex)
            {
                // Any database error is rethrown as the exception that Erros.Traduzir_Erro
                // returns.
                throw Erros.Traduzir_Erro(ex);
            }
            // This repeats the test made before saving. Only an insert sets ID from the return
            // value and marks the object loaded; an update leaves ID as it was.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = Sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when the visit is found. With no row, the fields keep their current values
        /// and the method returns false. A blank ID throws the translated
        /// CampoNaoPreenchido_Exception before any query runs.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Sp = new Stored_Procedure("sp_clsVisita_Carregar_ID");
            Sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (Sp.Retorno_DataSet.Tables[0].Rows.Count > 0) // Achou algum resultado com a consulta SQL
            {
                _Carregar_Campos(Sp.Retorno_DataSet);
            }
            bool bReturn = Sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset is disposed after the row count is read, because its fields have already
            // been copied into this object.
            Sp.Retorno_DataSet.Dispose();
            Sp = null;
            return bReturn;
        }
        /// <summary>
        /// Copies the first row only. Each key update is paired with clearing its cached object, so
        /// links loaded for an earlier ID are not returned for this one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["sein_pkey"].ToString();
            // sein_date, sein_upda_date and sein_regi_date go through Convert.ToDateTime, and
            // sein_efetivada goes through Convert.ToBoolean; a NULL in any of these columns throws
            // InvalidCastException.
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sein_date"]);

            myCust_Fkey = dsQry.Tables[0].Rows[0]["sein_cust_fkey"].ToString();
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
            // Nullable key columns become empty strings here, which the getters read as no link.
            mySein_cont_id = dsQry.Tables[0].Rows[0]["sein_cont_id"].ToString();
            myContato = null;
            mySein_canat_id = dsQry.Tables[0].Rows[0]["sein_canat_id"].ToString();
            myCanal_Atendimento = null;
            Atividade = dsQry.Tables[0].Rows[0]["sein_atividade"].ToString();
            mySein_proj_fkey = dsQry.Tables[0].Rows[0]["sein_proj_fkey"].ToString();
            myProjeto = null;

        }
        /// <summary>
        /// Deletes the visit by ID; a blank ID throws before the call. The object keeps its ID and
        /// fields afterward, so a later Salvar would take the update path.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Sp = new Stored_Procedure("sp_clsVisita_Excluir");
            Sp.Adicionar_Parametro("@sein_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Executar_Stored_Procedure(Sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
    /// <summary>
    /// One follow-up item of a visit, linked to the visit by Sein_fkey and optionally to a
    /// responsible employee.
    /// </summary>
    public class clsVisita_Item : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Visit key. Salvar and Carregar_Itens pass it through Guid.Parse, so it must hold a Guid
        /// string.
        /// </summary>
        public string Sein_fkey { get; set; } = string.Empty;
        public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;
        public DateTime Data_Prevista { get; set; } = DateTime.MinValue;
        public string Descricao { get; set; } = string.Empty;
        public string Conclusao { get; set; } = string.Empty;
        public DateTime Data_Lembrete { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Kept as text. Salvar stores an empty string as NULL and sends any other value as an Int
        /// parameter.
        /// </summary>
        public string Email_Id { get; set; } = string.Empty;
        private clsFuncionario myResponsavel = null;
        private string mySiit_empl_fkey = string.Empty;
        /// <summary>
        /// Employee key, readable without loading the employee.
        /// </summary>
        public string Responsavel_ID
        {
            get
            {
                return mySiit_empl_fkey;
            }
        }
        public clsFuncionario Responsavel
        {
            get
            {
                // Lazy load as in clsVisita: the shared connection is used when open; otherwise
                // the employee gets its own connection, closed after loading.
                if ((myResponsavel == null) && (!mySiit_empl_fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao);
                        myResponsavel.ID = mySiit_empl_fkey;
                        myResponsavel.Carregar();
                    }
                    else
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myResponsavel.ID = mySiit_empl_fkey;
                        myResponsavel.Carregar();
                        myResponsavel.Conexao.Fechar();
                    }
                }
                return myResponsavel;
            }
            set
            {
                // Null clears both the object and its key, so Salvar then sends NULL for
                // siit_empl_fkey.
                myResponsavel = value;
                if (value != null)
                {
                    mySiit_empl_fkey = myResponsavel.ID;
                }
                else
                {
                    mySiit_empl_fkey = string.Empty;
                }

            }
        }

        public clsVisita_Item()
         : base(null)
        {
        }
        public clsVisita_Item(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsVisita_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsVisita_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Same insert/update split as clsVisita.Salvar, keyed by siit_pkey. Sein_fkey is parsed
        /// before the try, so a blank or malformed visit key throws FormatException untranslated.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure Sp;
            // ID '' é INSERT
            // ID != '' é UPDATE
            if (string.IsNullOrWhiteSpace(ID))
            {
                Sp = new Stored_Procedure("sp_clsVisita_Item_Salvar_Inserir");
                Sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                Sp = new Stored_Procedure("sp_clsVisita_Item_Salvar_Atualizar");
                Sp.Adicionar_Parametro("@siit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            }
            Sp.Adicionar_Parametro("@siit_sein_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Sein_fkey));
            Sp.Adicionar_Parametro("@siit_descricao", SqlDbType.VarChar, Descricao);
            // MinValue marks an unset completion date, which is saved as NULL.
            if (Data_Conclusao != DateTime.MinValue)
            {
                Sp.Adicionar_Parametro("@siit_data_conclusao", SqlDbType.DateTime, Data_Conclusao);
            }
            else
            {
                Sp.Adicionar_Parametro("@siit_data_conclusao", SqlDbType.DateTime, DBNull.Value);
            }
            Sp.Adicionar_Parametro("@siit_conclusao_memo", SqlDbType.Char, Conclusao);
            // Like the other item dates, MinValue means no due date and is stored as NULL.
            if (Data_Prevista != DateTime.MinValue)
            {
                Sp.Adicionar_Parametro("@siit_data_prevista", SqlDbType.DateTime, Data_Prevista);
            }
            else
            {
                Sp.Adicionar_Parametro("@siit_data_prevista", SqlDbType.DateTime, DBNull.Value);
            }

            if (Data_Lembrete != DateTime.MinValue)
            {
                Sp.Adicionar_Parametro("@siit_data_lembrete", SqlDbType.DateTime, Data_Lembrete);
            }
            else
            {
                Sp.Adicionar_Parametro("@siit_data_lembrete", SqlDbType.DateTime, DBNull.Value);
            }

            // Only the exact empty string is treated as no e-mail id.
            if (Email_Id != string.Empty)
            {
                Sp.Adicionar_Parametro("@siit_email_id", SqlDbType.Int, Email_Id);
            }
            else
            {
                Sp.Adicionar_Parametro("@siit_email_id", SqlDbType.Int, DBNull.Value);
            }

            // The employee key is read from the field, so saving does not load the employee.
            if (!mySiit_empl_fkey.IsNullOrWhiteSpace())
            {
                Sp.Adicionar_Parametro("@siit_empl_fkey", SqlDbType.Char, mySiit_empl_fkey);
            }
            else
            {
                Sp.Adicionar_Parametro("@siit_empl_fkey", SqlDbType.Char, DBNull.Value);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(Sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only an insert adopts the returned key and marks the item loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = Sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Same contract as clsVisita.Carregar: throws on a blank ID, returns whether a row was
        /// found, and leaves the fields unchanged when none is.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Sp = new Stored_Procedure("sp_clsVisita_Item_Carregar_ID");
            Sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (Sp.Retorno_DataSet.Tables[0].Rows.Count > 0) // Achou algum resultado com a consulta SQL
            {
                _Carregar_Campos(Sp.Retorno_DataSet);
            }
            bool bReturn = Sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Sp.Retorno_DataSet.Dispose();
            Sp = null;
            return bReturn;
        }
        /// <summary>
        /// Returns the item rows of the visit in Sein_fkey without changing this object's own
        /// fields; Visita_Item reads siit_pkey from each row.
        /// </summary>
        public DataTable Carregar_Itens()
        {
            Stored_Procedure Sp = new Stored_Procedure("sp_clsVisitas_Itens_Carregar");
            // Sein_fkey must parse as a Guid, and the rows returned are that visit's items. A
            // connection this object opened itself is closed before the table is returned.
            Sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Sein_fkey));
            try
            {
                myConexao.Executar_Stored_Procedure(Sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            if (myFechar_Conexao)
                myConexao.Fechar();
            return Sp.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Copies the first row. NULL dates are skipped, so each date property keeps its current
        /// value: MinValue on a new object, but an earlier date on a reused one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["siit_pkey"].ToString();
            Sein_fkey = dsQry.Tables[0].Rows[0]["siit_sein_fkey"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["siit_descricao"].ToString();
            if (dsQry.Tables[0].Rows[0]["siit_data_conclusao"] != DBNull.Value) Data_Conclusao = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_conclusao"];
            Conclusao = dsQry.Tables[0].Rows[0]["siit_conclusao_memo"].ToString();
            if (dsQry.Tables[0].Rows[0]["siit_data_prevista"] != DBNull.Value) Data_Prevista = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_prevista"];
            // This NULL test goes through ToString. DBNull gives an empty string, so the effect is
            // the same as the DBNull checks above.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["siit_data_lembrete"].ToString()))
            {
                Data_Lembrete = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_lembrete"];
            }

            // A NULL e-mail id or employee key becomes an empty string, which Salvar turns back
            // into NULL.
            Email_Id = dsQry.Tables[0].Rows[0]["siit_email_id"].ToString();
            mySiit_empl_fkey = dsQry.Tables[0].Rows[0]["siit_empl_fkey"].ToString();
            // Cleared so that Responsavel loads again from the new key.
            myResponsavel = null;
        }
    }
}
