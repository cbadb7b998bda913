/*
 * Maps one agenda item row to an object that links to an agenda, an invoice item, a sales order
 * item, a service order and a product, and stores a quantity and a note. Each link is held as a
 * text key plus a cached object, and the object is loaded from the key on first read. Salvar and
 * Inserir turn the links into stored-procedure parameters, which means reading the link properties
 * and so loading any link whose key is set. Carregar reads a row by ID, and _Carregar_Campos
 * copies it into the keys and clears the caches so the next property read reloads. The keys and
 * caches are the state that these methods share.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos._Especifico.FENVETOR
{
    /// <summary>
    /// Classe de clsFenvetor_Umov_Agenda_Item.
    /// </summary>
    public class clsFenvetor_Umov_Agenda_Item : ClasseBase
    {

        #region [ Propriedades ]
        /// <summary>
        /// Cache for the agenda; null means not loaded yet or no key, so each read retries while
        /// myAuge_id is blank. Once built, the object stays cached whatever its Carregar found,
        /// because the getter does not check the result.
        /// </summary>
        private clsFenvetor_Umov_Agenda myFenvetor_Umov_Agenda = null;
        /// <summary>
        /// Loads the agenda lazily from myAuge_id on first read and caches it. With the shared
        /// connection open it loads on that connection; otherwise it opens its own from the
        /// connection string and closes it afterwards. Returns null while the key is empty or
        /// whitespace. The setter keeps the key in step, and null clears it.
        /// </summary>
        public clsFenvetor_Umov_Agenda Fenvetor_Umov_Agenda
        {
            get
            {
                // Keys change only through a setter or _Carregar_Campos, and both replace or clear
                // the matching cache, so a cached object never outlives a change of its key.
                if (this.myFenvetor_Umov_Agenda == null)
                {
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myAuge_id) == false)
                    {
                        // On the open shared connection the child reuses myConexao, so its load
                        // runs on that connection as it stands.
                        if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            this.myFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(this.mySessao, this.myConexao);
                            this.myFenvetor_Umov_Agenda.ID = this.myAuge_id;
                            this.myFenvetor_Umov_Agenda.Carregar();
                        }
                        else
                        {
                            this.myFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(this.mySessao, this.myConexao.String_Conexao);
                            this.myFenvetor_Umov_Agenda.ID = this.myAuge_id;
                            this.myFenvetor_Umov_Agenda.Carregar();
                            // Only the connection the child opened is closed; myConexao is left in
                            // whatever state it had.
                            this.myFenvetor_Umov_Agenda.Conexao.Fechar();
                        }
                    }
                }
                return this.myFenvetor_Umov_Agenda;
            }
            set
            {
                this.myFenvetor_Umov_Agenda = value;
                if (value != null)
                {
                    // The key is copied when the object is assigned, so an ID the agenda gets
                    // later is not picked up here.
                    this.myAuge_id = this.myFenvetor_Umov_Agenda.ID;
                }
                else
                {
                    this.myAuge_id = string.Empty;
                }
            }
        }

        #region ID
        private string myAuge_id = string.Empty;
        #endregion


        #region OBJ | Nota_Fiscal_Propria_Item

        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        /// <summary>
        /// Same lazy load and setter rules as Fenvetor_Umov_Agenda, keyed by myfiot_fkey.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                if (this.myNota_Fiscal_Propria_Item == null)
                {
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myfiot_fkey) == false)
                    {
                        if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            this.myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(this.mySessao, this.myConexao);
                            // Unlike the agenda, which is looked up by ID, the invoice item and
                            // the other links are looked up by Pkey.
                            this.myNota_Fiscal_Propria_Item.Pkey = this.myfiot_fkey;
                            this.myNota_Fiscal_Propria_Item.Carregar();
                        }
                        else
                        {
                            this.myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(this.mySessao, this.myConexao.String_Conexao);
                            this.myNota_Fiscal_Propria_Item.Pkey = this.myfiot_fkey;
                            this.myNota_Fiscal_Propria_Item.Carregar();
                            this.myNota_Fiscal_Propria_Item.Conexao.Fechar();
                        }
                    }
                }
                return this.myNota_Fiscal_Propria_Item;
            }
            set
            {
                this.myNota_Fiscal_Propria_Item = value;
                if (value != null)
                {
                    this.myfiot_fkey = this.myNota_Fiscal_Propria_Item.Pkey;
                }
                else
                {
                    this.myfiot_fkey = string.Empty;
                }
            }
        }
        #region Pkey
        private string myfiot_fkey = string.Empty;
        #endregion
        #endregion

        #region OBJ | Pedido_Venda_Item

        private clsPedido_Venda_Item myPedido_Venda_Item = null;
        /// <summary>
        /// Same lazy load and setter rules, keyed by mySeli_Fkey.
        /// </summary>
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                if (this.myPedido_Venda_Item == null)
                {
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.mySeli_Fkey) == false)
                    {
                        if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            this.myPedido_Venda_Item = new clsPedido_Venda_Item(this.mySessao, this.myConexao);
                            this.myPedido_Venda_Item.Pkey = this.mySeli_Fkey;
                            this.myPedido_Venda_Item.Carregar();
                        }
                        else
                        {
                            this.myPedido_Venda_Item = new clsPedido_Venda_Item(this.mySessao, this.myConexao.String_Conexao);
                            this.myPedido_Venda_Item.Pkey = this.mySeli_Fkey;
                            this.myPedido_Venda_Item.Carregar();
                            this.myPedido_Venda_Item.Conexao.Fechar();
                        }
                    }
                }
                return this.myPedido_Venda_Item;
            }
            set
            {
                this.myPedido_Venda_Item = value;
                if (value != null)
                {
                    this.mySeli_Fkey = this.myPedido_Venda_Item.Pkey;
                }
                else
                {
                    this.mySeli_Fkey = string.Empty;
                }
            }
        }
        #region Pkey
        /// <summary>
        /// Sales order item key; when it is sent without a Produto it goes through Guid.Parse, so
        /// it must hold GUID text in that case.
        /// </summary>
        private string mySeli_Fkey = string.Empty;
        #endregion
        #endregion

        #region OBJ | Ordem_Servico_Item

        private clsOrdem_Servico myOrdem_Servico_Item = null;
        /// <summary>
        /// Typed as clsOrdem_Servico. The same lazy load and setter rules apply, keyed by
        /// myOser_Fkey.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico_Item
        {
            get
            {
                if (this.myOrdem_Servico_Item == null)
                {
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myOser_Fkey) == false)
                    {
                        if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {

                            this.myOrdem_Servico_Item = new clsOrdem_Servico(this.mySessao, this.myConexao);
                            this.myOrdem_Servico_Item.Pkey = this.myOser_Fkey;
                            this.myOrdem_Servico_Item.Carregar();
                        }
                        else
                        {
                            this.myOrdem_Servico_Item = new clsOrdem_Servico(this.mySessao, this.myConexao.String_Conexao);
                            this.myOrdem_Servico_Item.Pkey = this.myOser_Fkey;
                            this.myOrdem_Servico_Item.Carregar();
                            this.myOrdem_Servico_Item.Conexao.Fechar();

                        }
                    }
                }
                return this.myOrdem_Servico_Item;
            }
            set
            {
                this.myOrdem_Servico_Item = value;
                if (value != null)
                {
                    this.myOser_Fkey = this.myOrdem_Servico_Item.Pkey;
                }
                else
                {
                    this.myOser_Fkey = string.Empty;
                }
            }
        }
        #region Pkey
        private string myOser_Fkey = string.Empty;
        #endregion
        #endregion
        

        #region OBJ | Produto

        private clsProduto myProduto = null;
        /// <summary>
        /// Same lazy load and setter rules, keyed by myProd_fkey.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (this.myProduto == null)
                {
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myProd_fkey) == false)
                    {
                        if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                            this.myProduto.Pkey = this.myProd_fkey;
                            this.myProduto.Carregar();
                        }
                        else
                        {
                            this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                            this.myProduto.Pkey = this.myProd_fkey;
                            this.myProduto.Carregar();
                            this.myProduto.Conexao.Fechar();
                        }
                    }
                }
                return this.myProduto;
            }
            set
            {
                this.myProduto = value;
                if (value != null)
                {
                    this.myProd_fkey = this.myProduto.Pkey;
                }
                else
                {
                    this.myProd_fkey = string.Empty;
                }
            }
        }
        #region Pkey
        /// <summary>
        /// Product key; a blank value makes Produto return null, which Salvar's no-link branch then
        /// dereferences.
        /// </summary>
        private string myProd_fkey = string.Empty;
        #endregion
        #endregion



        /// <summary>
        /// ID do registro.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Campo decimal.
        /// </summary>
        public decimal CF_quantidade { get; set; }

        /// <summary>
        /// Campo varchar.
        /// </summary>
        public string CF_observacao { get; set; } = string.Empty;


        #endregion

        #region [ Construtores ]
        /// <summary>
        /// The base class decides the connection here; the lazy getters later read its state
        /// through myConexao.
        /// </summary>
        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Builds the object on a connection created from the given connection string.
        /// </summary>
        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection; while it is open, the lazy getters load linked objects on
        /// it too.
        /// </summary>
        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region [ Métodos ]

        public void Salvar()
        {
            Stored_Procedure objSP;
            // A whitespace-only ID also counts as new and leads to an insert.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                //------------------ Inserir											
                objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Inserir");
                // This return parameter receives the new key, which is read into ID after the
                // procedure runs.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

                objSP.Adicionar_Parametro("@augi_auge_id", System.Data.SqlDbType.Int, this.myAuge_id, false);

            }
            else
            {
                //------------------ Atualizar								
                objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Atualizar");

                // ID is text here and is passed as an Int parameter.
                objSP.Adicionar_Parametro("@augi_id", System.Data.SqlDbType.Int, this.ID, false);
            }

            // For each linked item an explicitly set Produto wins: the link is sent as NULL and
            // Produto's key is stored. Without Produto, the link key is sent together with the
            // linked item's own product.
            if (this.Nota_Fiscal_Propria_Item != null)
            {
                // The field is tested, not the Produto property, so a product known only by
                // myProd_fkey, as after Carregar, does not count as set, and the link's own
                // product is used.
                if (this.myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myProduto.Pkey, false);
                }
                else
                {
                    // The invoice item is referenced by its ID, not its Pkey. Its Produto must
                    // resolve to an object here, since its Pkey is read directly.
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", System.Data.SqlDbType.VarChar, this.myNota_Fiscal_Propria_Item.Pkey, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myNota_Fiscal_Propria_Item.Produto.Pkey, false);
                }

            }
            else
            {
                // With no invoice link only the link column is set to NULL; @augi_prod_fkey is
                // left to the later branches.
                objSP.Adicionar_Parametro("@augi_fiot_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);

            }
            // The property is tested, not the field, so a link known only by its key is loaded
            // first; the branches below can then read myPedido_Venda_Item directly.
            if (this.Pedido_Venda_Item != null)
            {
                if (this.myProduto != null)
                {
                    // A missing sales order link goes as a typed NULL UniqueIdentifier.
                    objSP.Adicionar_Parametro("@augi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myProduto.Pkey, false);
                }
                else
                {
                    // Guid.Parse throws FormatException unless the sales order item key is a GUID
                    // string.
                    objSP.Adicionar_Parametro("@augi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myPedido_Venda_Item.Pkey), false);
                    // If the sales order item's Produto is null, reading its Pkey throws
                    // NullReferenceException before the procedure runs.
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myPedido_Venda_Item.Produto.Pkey, false);
                }

            }
            else
            {
                
                objSP.Adicionar_Parametro("@augi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }

            // As above, reading the property may load the service order from myOser_Fkey before
            // the test.
            if (this.Ordem_Servico_Item != null)
            {
                if (this.myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myProduto.Pkey, false);
                }
                else
                {
                    // The service order key must also parse as a GUID.
                    objSP.Adicionar_Parametro("@augi_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myOrdem_Servico_Item.Pkey), false);
                    // A null Produto on the service order throws NullReferenceException here,
                    // before anything is sent.
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myOrdem_Servico_Item.Produto.Pkey, false);
                }
            }
            else
            {
                // A missing service order link goes as a NULL UniqueIdentifier.
                objSP.Adicionar_Parametro("@augi_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }

            // With no link present, the product key comes from Produto alone, so Produto must be
            // set or loadable from its key before saving.
            if (this.myOrdem_Servico_Item == null && this.myPedido_Venda_Item == null && this.myNota_Fiscal_Propria_Item == null)
            {
                // The link fields tested above are null here only when their keys are blank,
                // because the property reads have already loaded every link that has a key.
                // Produto is then read through the property, and a blank myProd_fkey makes it
                // null, so .Pkey throws NullReferenceException.
                objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.Produto.Pkey, false);
            }

            // The quantity is sent as a Decimal as it stands; zero is sent as zero.
            objSP.Adicionar_Parametro("@augi_cf_quantidade", System.Data.SqlDbType.Decimal, this.CF_quantidade, false);
            // An unset note is an empty string, so it is sent as text, not NULL.
            objSP.Adicionar_Parametro("@augi_cf_observacao", System.Data.SqlDbType.VarChar, this.CF_observacao, false);

            try
            {
                // Runs on myConexao in whatever state the caller left it.
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                // The translated exception replaces the original, and ID stays unchanged, so the
                // object's mode is the same on the next call.
                throw Erros.Traduzir_Erro(exErro);
            }

            // ID is filled only after the procedure succeeds. A failed insert leaves it empty, so
            // calling Salvar again inserts again rather than updating.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // The new key from @chave becomes ID as text; a returned 42 gives ID "42", so the
                // next Salvar updates that row.
                this.ID = objSP.Retorno_Valor.ToString();
                // Sets the same loaded flag that _Carregar_Campos sets.
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes the row with this ID. ID is required and stays set after the delete.
        /// </summary>
        public void Excluir()
        {
            // A blank ID is rejected before any procedure is built.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //------------------ Excluir										
            Stored_Procedure objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Excluir");
            // ID text is passed as the Int parameter @ID.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                // Errors are passed through Erros.Traduzir_Erro, as in Salvar and Carregar.
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        /// <summary>
        /// Always runs the insert procedure, with the same parameter rules as Salvar. If ID already
        /// holds a value, the insert still runs but the returned key is not stored.
        /// </summary>
        public void Inserir()
        {

            //------------------ Inserir											
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Inserir");
            // Unlike Salvar, ID plays no part in choosing the procedure here.
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            objSP.Adicionar_Parametro("@augi_auge_id", System.Data.SqlDbType.Int, this.myAuge_id, false);

            // These branches copy Salvar's link rules one for one, so a change to one method has
            // to be made in the other too.
            if (this.Nota_Fiscal_Propria_Item != null)
            {
                if (this.myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myProduto.Pkey, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", System.Data.SqlDbType.VarChar, this.myNota_Fiscal_Propria_Item.Pkey, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myNota_Fiscal_Propria_Item.Produto.Pkey, false);
                }

            }
            else
            {
                objSP.Adicionar_Parametro("@augi_fiot_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);

            }
            if (this.Pedido_Venda_Item != null)
            {
                if (this.myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myProduto.Pkey, false);
                }
                else
                {
                    // Like Salvar, this throws FormatException for a key that is not GUID text.
                    objSP.Adicionar_Parametro("@augi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myPedido_Venda_Item.Pkey), false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myPedido_Venda_Item.Produto.Pkey, false);
                }

            }
            else
            {
                objSP.Adicionar_Parametro("@augi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            }

            if (this.Ordem_Servico_Item != null)
            {
                if (this.myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myProduto.Pkey, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@augi_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myOrdem_Servico_Item.Pkey), false);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.myOrdem_Servico_Item.Produto.Pkey, false);
                }
            }
            else
            {
                objSP.Adicionar_Parametro("@augi_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            }

            // Same rule as in Salvar: the product key comes from Produto only when no link is
            // present.
            if (this.myOrdem_Servico_Item == null && this.myPedido_Venda_Item == null && this.myNota_Fiscal_Propria_Item == null)
            {
                objSP.Adicionar_Parametro("@augi_prod_fkey", System.Data.SqlDbType.VarChar, this.Produto.Pkey, false);
            }

            objSP.Adicionar_Parametro("@augi_cf_quantidade", System.Data.SqlDbType.Decimal, this.CF_quantidade, false);
            objSP.Adicionar_Parametro("@augi_cf_observacao", System.Data.SqlDbType.VarChar, this.CF_observacao, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // The returned key is kept only when ID was blank; otherwise ID keeps its earlier
            // value.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        /// <summary>
        /// Loads by ID, which is required. Returns false and leaves every field unchanged when no
        /// row matches.
        /// </summary>
        public bool Carregar()
        {
            // Unlike Salvar, a blank ID is an error here rather than a signal to insert.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //------------------ Carregar ID						
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                // The result comes back as a DataSet; only its first table is read.
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // Only the first row is used; for example, zero rows skip the copy and Carregar
            // returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed below.
            bool bCarregou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed here, so _Carregar_Campos must copy everything it needs
            // before this point.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            // True when at least one row matched.
            return bCarregou;
        }

        /// <summary>
        /// Copies the first row into the fields. It drops the cached objects so the lazy properties
        /// reload from the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set before the copies, so it stays true even if a conversion below
            // throws.
            this.myCarregado = true;

            // integer
            this.ID = (string)dsQry.Tables[0].Rows[0]["augi_id"].ToString();
            // Each cache is cleared together with its key, so the next property read loads the
            // object for the new key.
            this.myFenvetor_Umov_Agenda = null;
            // DBNull.ToString() returns an empty string, so a NULL agenda key makes the getter
            // return null.
            this.myAuge_id = (string)dsQry.Tables[0].Rows[0]["augi_auge_id"].ToString();
            this.myNota_Fiscal_Propria_Item = null;
            // A SQL NULL arrives as DBNull.Value, never null, so this branch always runs. A NULL
            // key becomes an empty string, which the getters treat as no link.
            if (dsQry.Tables[0].Rows[0]["augi_fiot_fkey"] != null)
            {
                // For example, a NULL invoice key becomes "", and Nota_Fiscal_Propria_Item then
                // returns null.
                this.myfiot_fkey = (string)dsQry.Tables[0].Rows[0]["augi_fiot_fkey"].ToString();
            }
            this.myPedido_Venda_Item = null;
            if (dsQry.Tables[0].Rows[0]["augi_seli_fkey"] != null)
            {
                // The stored GUID comes back as its text form, which Guid.Parse in Salvar accepts
                // again.
                this.mySeli_Fkey = (string)dsQry.Tables[0].Rows[0]["augi_seli_fkey"].ToString();
            }
            this.myOrdem_Servico_Item = null;
            if (dsQry.Tables[0].Rows[0]["augi_osit_fkey"] != null)
            {
                // This text becomes the key that Ordem_Servico_Item loads from.
                this.myOser_Fkey = (string)dsQry.Tables[0].Rows[0]["augi_osit_fkey"].ToString();
            }
            this.myProduto = null;
            // A NULL product key becomes "", so Produto returns null until a key is set.
            this.myProd_fkey = (string)dsQry.Tables[0].Rows[0]["augi_prod_fkey"].ToString();
            // Convert.ToDecimal throws InvalidCastException on DBNull, so the quantity column must
            // not be NULL.
            this.CF_quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["augi_cf_quantidade"]);
            // A NULL note becomes an empty string, which Salvar then sends back as empty text.
            this.CF_observacao = (string)dsQry.Tables[0].Rows[0]["augi_cf_observacao"].ToString();
        }

        #endregion
    }
}
