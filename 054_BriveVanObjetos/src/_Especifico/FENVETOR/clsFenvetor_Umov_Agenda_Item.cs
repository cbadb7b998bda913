/*
 * Keeps one agenda item and saves, inserts, deletes and loads it through stored procedures on the
 * connection held by ClasseBase. The item points to an agenda and a product, and optionally to an
 * invoice item, a sales order item or a service order. Each link is held both as a key string and
 * as a cached object, which its property getter loads on first read. Before writing, Salvar and
 * Inserir read the three document links so that objects known only by key get loaded. For each
 * document they then send either its own key and product or, when Produto is already loaded, a
 * null document key and that product. Carregar fills the keys from the database row and clears the
 * cached objects, so later reads load them again; eUmov holds the numbered task types.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using CALTARIX.Criptografia;
using EVRANO;

namespace BriveVan.Objetos._Especifico.FENVETOR
{
    #region Classe Itens agenda

    public class clsFenvetor_Umov_Agenda_Item : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;
        private string myAuge_id = string.Empty;
        private clsFenvetor_Umov_Agenda myFenvetor_Umov_Agenda = null;
        private string myfiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        private string mySeli_Fkey = string.Empty;
        private clsPedido_Venda_Item myPedido_Venda_Item = null;
        private string myOser_Fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico_Item = null;
        private string myProd_fkey = string.Empty;
        private clsProduto myProduto = null;
        /// <summary>
        /// On first read with a non-blank key, this loads the agenda. If the connection is open,
        /// the new object shares it. Otherwise the new object gets its own connection from the
        /// connection string, which is closed right after loading. The result stays cached until
        /// the setter or _Carregar_Campos replaces it, and assigning null also blanks the key.
        /// </summary>
        public clsFenvetor_Umov_Agenda Fenvetor_Umov_Agenda
        {
            get
            {
                if (myFenvetor_Umov_Agenda == null && !myAuge_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(mySessao, myConexao);
                        myFenvetor_Umov_Agenda.ID = myAuge_id;
                        myFenvetor_Umov_Agenda.Carregar();
                    }
                    else
                    {
                        myFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(mySessao, myConexao.String_Conexao);
                        myFenvetor_Umov_Agenda.ID = myAuge_id;
                        myFenvetor_Umov_Agenda.Carregar();   
                        myFenvetor_Umov_Agenda.Conexao.Fechar();
                    }
                }
                return myFenvetor_Umov_Agenda;
            }
            set
            {
                myFenvetor_Umov_Agenda = value;
                if (value != null)
                    myAuge_id = myFenvetor_Umov_Agenda.ID;
                else
                    myAuge_id = string.Empty;
            }
        }
        /// <summary>
        /// Loads lazily in the same way as Fenvetor_Umov_Agenda, but matches on Pkey. While
        /// myfiot_fkey is blank the getter returns null without touching the database.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                if (myNota_Fiscal_Propria_Item == null && !myfiot_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.Pkey = myfiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.Pkey = myfiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;
                if (value != null)
                    myfiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
                else
                    myfiot_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Loads lazily from mySeli_Fkey. Salvar and Inserir pass this object's Pkey through
        /// Guid.Parse, so a loaded item must hold a GUID string or the save throws FormatException.
        /// </summary>
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                if (myPedido_Venda_Item == null && !mySeli_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                        myPedido_Venda_Item.Pkey = mySeli_Fkey;
                        myPedido_Venda_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Item.Pkey = mySeli_Fkey;
                        myPedido_Venda_Item.Carregar();
                        myPedido_Venda_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Item;
            }
            set
            {
                myPedido_Venda_Item = value;
                if (value != null)
                    mySeli_Fkey = myPedido_Venda_Item.Pkey;
                else
                    mySeli_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Keyed by myOser_Fkey. The save methods also pass this object's Pkey through Guid.Parse
        /// and send it as a UniqueIdentifier.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico_Item
        {
            get
            {
                if (myOrdem_Servico_Item == null && !myOser_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico_Item.Pkey = myOser_Fkey;
                        myOrdem_Servico_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Item.Pkey = myOser_Fkey;
                        myOrdem_Servico_Item.Carregar();
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;
                if (value != null)
                    myOser_Fkey = myOrdem_Servico_Item.Pkey;
                else
                    myOser_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Matches on ID, not Pkey. _Carregar_Vinculos does not read this property, so a product
        /// known only by myProd_fkey stays unloaded until something reads it. The branches in the
        /// save methods test the field, not the property.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myProd_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myProd_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myProd_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }              
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myProd_fkey = myProduto.ID;
                else
                    myProd_fkey = string.Empty;
            }
        }
        public double CF_quantidade { get; set; } = 0;
        public string CF_observacao { get; set; } = string.Empty;
        #endregion
        #region construtores
        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao) : base(objSessao)
        { }
        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public clsFenvetor_Umov_Agenda_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion
        #region Metodos
        /// <summary>
        /// Each read runs a getter only for its side effect, which is to load the link when just
        /// its key is known. The agenda and the product are not read here.
        /// </summary>
        private void _Carregar_Vinculos()
        {
            _ = Nota_Fiscal_Propria_Item;
            _ = Pedido_Venda_Item;
            _ = Ordem_Servico_Item;
        }
        /// <summary>
        /// Inserts when ID is blank and updates otherwise. Links known only by their keys are
        /// loaded first, so they are sent as loaded.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP = null;
            _Carregar_Vinculos();
            // Only the insert sends the agenda key. The update passes the row ID together with the
            // link and value parameters below.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@augi_auge_id", SqlDbType.Int, myAuge_id);

            }
            else
            {
                objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@augi_id", SqlDbType.Int, ID);           
            }
            // This is decided per document. If Produto is loaded, the document key goes as DBNull
            // and the loaded product's ID is sent. Otherwise the document's own key and its own
            // product's ID are sent. Example: a loaded invoice item with Pkey "12" and no loaded
            // product sends @augi_fiot_fkey "12" along with that invoice item's Produto.ID.
            if (myNota_Fiscal_Propria_Item != null){
                if (myProduto != null){
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.ID);
                }
                else{
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Pkey);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Produto.ID);
                }
            }
            else
                objSP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value);

            if (myPedido_Venda_Item != null){
                if (myProduto != null){
                    objSP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.ID);
                }
                else{
                    // The order item key is sent as UniqueIdentifier, unlike the VarChar invoice
                    // key. Guid.Parse therefore needs the Pkey in GUID form.
                    objSP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPedido_Venda_Item.Pkey));
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myPedido_Venda_Item.Produto.ID);
                }
            }
            else
                objSP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            if (myOrdem_Servico_Item != null){
                if (myProduto != null){
                    objSP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.ID);
                }
                else{
                    objSP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.Pkey));
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myOrdem_Servico_Item.Produto.ID);
                }
            }
            else
                objSP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            // With no linked document the product alone identifies the item, so Produto must be
            // set or loadable from its key, or this line throws.
            if (myOrdem_Servico_Item == null && myPedido_Venda_Item == null && myNota_Fiscal_Propria_Item == null){
                objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, Produto.ID);
            }

            objSP.Adicionar_Parametro("@augi_cf_quantidade", SqlDbType.Decimal, CF_quantidade);
            objSP.Adicionar_Parametro("@augi_cf_observacao", SqlDbType.VarChar, CF_observacao);
            // Any failure is rethrown as what Erros.Traduzir_Erro returns, and ID and myCarregado
            // are then left unchanged.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // After an insert, the new key comes from the @chave return value and myCarregado
            // marks the object as loaded. An update leaves ID and myCarregado as they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }
        /// <summary>
        /// Needs ID to be set; otherwise it throws the translated missing-field error before any
        /// database call. It deletes by ID, passed as an Int parameter, and leaves the fields and
        /// cached links of this object as they are.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Excluir");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }
        /// <summary>
        /// Always runs the insert procedure with the same parameter choices as Salvar, whatever ID
        /// holds. ID is taken from the return value only when it was blank before the call. If an
        /// ID is already present, the row is still inserted and the object keeps its earlier ID.
        /// </summary>
        public void Inserir()
        {
            _Carregar_Vinculos();
            Stored_Procedure objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Salvar_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@augi_auge_id", SqlDbType.Int,myAuge_id);
            if (myNota_Fiscal_Propria_Item != null)
            {
                if (myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.ID);
                }
                else
                {
                    objSP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Pkey);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myNota_Fiscal_Propria_Item.Produto.ID);
                }
            }
            else
                objSP.Adicionar_Parametro("@augi_fiot_fkey", SqlDbType.VarChar, DBNull.Value);
            if (myPedido_Venda_Item != null)
            {
                if (myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.ID);
                }
                else
                {
                    objSP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPedido_Venda_Item.Pkey));
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myPedido_Venda_Item.Produto.ID);
                }
            }
            else
                objSP.Adicionar_Parametro("@augi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            if (myOrdem_Servico_Item != null)
            {
                if (myProduto != null)
                {
                    objSP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myProduto.ID);
                }
                else
                {
                    objSP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.Pkey));
                    objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, myOrdem_Servico_Item.Produto.ID);
                }
            }
            else
                objSP.Adicionar_Parametro("@augi_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            // This is the same product-only case as in Salvar. Produto is read through its getter,
            // so a product known only by key is loaded at this point.
            if (myOrdem_Servico_Item == null && myPedido_Venda_Item == null && myNota_Fiscal_Propria_Item == null)
            {
                objSP.Adicionar_Parametro("@augi_prod_fkey", SqlDbType.VarChar, Produto.ID);
            }

            objSP.Adicionar_Parametro("@augi_cf_quantidade", SqlDbType.Decimal, CF_quantidade);
            objSP.Adicionar_Parametro("@augi_cf_observacao", SqlDbType.VarChar, CF_observacao);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Needs ID to be set and throws the translated missing-field error otherwise. It returns
        /// whether a row was found; with no row, the fields keep their values. The DataSet is
        /// disposed before the method returns.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Item_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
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
        #endregion
        #region Privados
        /// <summary>
        /// Reads only the first row. Each cached object is set to null before its key is replaced,
        /// so the next read of the property loads the object for the new key instead of returning
        /// the one from before.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["augi_id"].ToString();
            myFenvetor_Umov_Agenda = null;
            myAuge_id = dsQry.Tables[0].Rows[0]["augi_auge_id"].ToString();
            myNota_Fiscal_Propria_Item = null;
            // A database null arrives as DBNull.Value, not null, so this test passes and ToString
            // yields an empty key. The matching getter then returns null without loading anything.
            if (dsQry.Tables[0].Rows[0]["augi_fiot_fkey"] != null)
                myfiot_fkey = dsQry.Tables[0].Rows[0]["augi_fiot_fkey"].ToString();
            myPedido_Venda_Item = null;
            if (dsQry.Tables[0].Rows[0]["augi_seli_fkey"] != null)
                mySeli_Fkey = dsQry.Tables[0].Rows[0]["augi_seli_fkey"].ToString();
            myOrdem_Servico_Item = null;
            if (dsQry.Tables[0].Rows[0]["augi_osit_fkey"] != null)
                myOser_Fkey = dsQry.Tables[0].Rows[0]["augi_osit_fkey"].ToString();
            myProduto = null;
            myProd_fkey = dsQry.Tables[0].Rows[0]["augi_prod_fkey"].ToString();
            CF_quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["augi_cf_quantidade"]);
            CF_observacao = dsQry.Tables[0].Rows[0]["augi_cf_observacao"].ToString();
         
        }
        #endregion
    }

    #endregion

    /// <summary>
    /// Only a container for eTipo_Tarefa; the class has no members of its own.
    /// </summary>
    public class eUmov
    {
        /// <summary>
        /// The explicit values 3 to 8 are the numbers the task types map to. Renumbering a member
        /// changes which type an existing number means, and casting any other integer gives an
        /// unnamed value.
        /// </summary>
        public enum eTipo_Tarefa
        {
            Devolucao_de_Venda = 3,
            Entrada_Assitencia_Cliente = 4,
            Saida_assistencia_fornecedor = 5,
            Saida_Cliente = 6,
            Visita_Tecnica = 7,
            Saida_Demonstracao = 8,
        }
    }
}
