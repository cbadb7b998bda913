/*
 * Represents one stock reservation row: it loads the row by its own key, by stock plus origin, or
 * by warehouse, product and origin, then inserts or updates it, changes its quantity and writes it
 * off fully or partly through stored procedures. Every load path ends in _Carregar_Campos, which
 * copies the first result row into the fields, including the three origin keys held on the
 * companion clsEmpenho_Origem. The stock record and the origin items are fetched lazily from those
 * string keys on first read. A partial write-off chains Atualizar, Baixar and Salvar inside one
 * transaction on the shared connection, and the calls must run in that order.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Complexos
{
    public class clsEmpenho : ClasseBase
    {
        /// <summary>
        /// Row key as a GUID string. Empty or whitespace selects the insert path in Salvar and
        /// makes Carregar, Atualizar and Baixar throw.
        /// </summary>
        private string myID;
        /// <summary>
        /// Set only by _Carregar_Campos from the stored registration date, and Salvar never sends
        /// it, so a new instance keeps DateTime.MinValue until it is loaded.
        /// </summary>
        private DateTime myData_Empenho;
        /// <summary>
        /// Stock foreign key kept as a string. Empty means no stock is chosen: the Estoque getter
        /// then returns null and Salvar throws.
        /// </summary>
        private string myStol_stoc_fkey = string.Empty;

        /// <summary>
        /// Cache for the Estoque getter, filled on the first read or by the setter.
        /// </summary>
        private clsEstoque myEstoque = null;
        /// <summary>
        /// Created in every constructor from the same session and connection arguments, so origin
        /// lookups reuse this object's connection setup.
        /// </summary>
        private clsEmpenho_Origem myEmpenho_Origem;
        /// <summary>
        /// Salvar accepts only values above zero. Atualizar also accepts zero, and Cancelar relies
        /// on that.
        /// </summary>
        private Decimal myQuantidade = 0;
        private string myNome_Computador = string.Empty;

        /// <summary>
        /// Loads the stock record on the first read when only the key is known. If the shared
        /// connection is open, the stock reuses it. Otherwise the stock opens its own connection
        /// from the connection string and closes it after loading. _Carregar_Campos changes the key
        /// without clearing this cache, so an object read before a reload is still returned
        /// afterwards.
        /// </summary>
        public clsEstoque Estoque
        {
            get
            {
                if (myEstoque == null && myStol_stoc_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEstoque = new clsEstoque(mySessao, myConexao);
                        myEstoque.ID = myStol_stoc_fkey;
                        myEstoque.Carregar();
                    }
                    else
                    {
                        myEstoque = new clsEstoque(mySessao, myConexao.String_Conexao);
                        myEstoque.ID = myStol_stoc_fkey;
                        myEstoque.Carregar();
                        myEstoque.Conexao.Fechar();
                    }
                }

                return myEstoque;
            }

            // Copies the stock's ID into the key that Salvar sends, so the stock assigned here is
            // the one that gets saved.
            set
            {
                myEstoque = value;
                myStol_stoc_fkey = myEstoque.ID;
            }
        }

        public clsEmpenho_Origem Empenho_Origem
        {
            get
            {
                return myEmpenho_Origem;
            }
            set
            {
                myEmpenho_Origem = value;
            }
        }

        public string Nome_Computador
        {
            get
            {
                return myNome_Computador;
            }
            set
            {
                myNome_Computador = value;
            }
        }

        public decimal Quantidade
        {
            get
            {
                return myQuantidade;
            }
            set
            {
                myQuantidade = value;
            }
        }

        /// <summary>
        /// Read-only. The value comes from the database through _Carregar_Campos.
        /// </summary>
        public DateTime Data_Empenho
        {
            get
            {
                return myData_Empenho;
            }
        }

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
        /// Each constructor gives the origin object the same session and connection source, because
        /// the load and save methods read and write its keys directly.
        /// </summary>
        public clsEmpenho(clsSessao objSessao) : base(objSessao)
        {
            myEmpenho_Origem = new clsEmpenho_Origem(objSessao);
        }

        public clsEmpenho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            myEmpenho_Origem = new clsEmpenho_Origem(objSessao, sString_Conexao);
        }

        /// <summary>
        /// Sharing the connection object lets the origin's lazy loads run on the open connection
        /// instead of opening another one.
        /// </summary>
        public clsEmpenho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
            myEmpenho_Origem = new clsEmpenho_Origem(objSessao, objConexao);
        }

        /// <summary>
        /// Looks up the row by ID and fills the fields from the first result row. It returns false
        /// when nothing matches and leaves the current field values unchanged. A non-GUID ID fails
        /// in Guid.Parse before any database call, and database errors are rethrown through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsEmpenho_Carregar_ID");

            objSP.Adicionar_Parametro("@stol_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result set is released here, so the fields must be copied before this point.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Overloads that take a stock record delegate to the first private _Carregar_Por_Origem.
        /// Each one checks only its origin item here and leaves the stock check to the helper.
        /// </summary>
        public bool Carregar_Por_Origem(clsEstoque objEstoque, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objOrdem_Servico_Item == null || String.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            }
            return _Carregar_Por_Origem(objEstoque, null, null, objOrdem_Servico_Item);      
        }

        public bool Carregar_Por_Origem(clsEstoque objEstoque, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objOrdem_Producao_Item == null || String.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            }
            return _Carregar_Por_Origem(objEstoque, null, objOrdem_Producao_Item, null);    
        }

        public bool Carregar_Por_Origem(clsEstoque objEstoque, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            // Sales items are identified by Pkey; the other origin types use ID.
            if (objPedido_Venda_Item == null || String.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            }
            return _Carregar_Por_Origem(objEstoque, objPedido_Venda_Item, null, null);           
        }

        private bool _Carregar_Por_Origem(clsEstoque objEstoque, clsPedido_Venda_Item objPedido_Venda_Item,
                                         clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item) {
            if (objEstoque == null || String.IsNullOrWhiteSpace(objEstoque.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEstoque"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_EVRANO_clsEmpenho_Carregar_Por_Origem");

            objSP.Adicionar_Parametro("@stol_stoc_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objEstoque.ID));

            if (objPedido_Venda_Item != null)
                objSP.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "SELI");
            else if (objOrdem_Producao_Item != null)
                objSP.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "POIT");
            else if (objOrdem_Servico_Item != null)
                objSP.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "OSIT");

            if (objPedido_Venda_Item != null)
                objSP.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey));
            else
                objSP.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

            if (objOrdem_Producao_Item != null)
                objSP.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID));
            else
                objSP.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

            if (objOrdem_Servico_Item != null)
                objSP.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Servico_Item.ID));
            else
                objSP.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro) {
                throw Erros.Traduzir_Erro(excErro);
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
        /// The warehouse-and-product overloads validate all three arguments up front, because the
        /// second private helper checks none of them.
        /// </summary>
        public bool Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Servico_Item objOrdem_Servico_Item) {

            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (objOrdem_Servico_Item == null || String.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            }

            return _Carregar_Por_Origem(objAlmoxarifado, objProduto, null, null, objOrdem_Servico_Item);
        }

        public bool Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item) {

            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (objOrdem_Producao_Item == null || String.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            }

            return _Carregar_Por_Origem(objAlmoxarifado, objProduto, null, objOrdem_Producao_Item, null);
        }

        public bool Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item) {

            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (objPedido_Venda_Item == null || String.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey)) {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            }

            return _Carregar_Por_Origem(objAlmoxarifado, objProduto, objPedido_Venda_Item, null, null);
        }

        /// <summary>
        /// Uses the same origin encoding as the stock-based helper. It calls a different procedure
        /// and identifies the stock by the product key, sent as Char, plus the warehouse GUID.
        /// </summary>
        private bool _Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item) {

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_EVRANO_clsEmpenho_Carregar_Por_Origem_2");

            objSP.Adicionar_Parametro("@stol_prod_fkey", System.Data.SqlDbType.Char, objProduto.Pkey);
            objSP.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));

            if (objPedido_Venda_Item != null)
                objSP.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "SELI");
            else if (objOrdem_Producao_Item != null)
                objSP.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "POIT");
            else if (objOrdem_Servico_Item != null)
                objSP.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "OSIT");

            if (objPedido_Venda_Item != null)
                objSP.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objPedido_Venda_Item.Pkey));
            else
                objSP.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

            if (objOrdem_Producao_Item != null)
                objSP.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID));
            else
                objSP.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
             
            if (objOrdem_Servico_Item != null)
                objSP.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Servico_Item.ID));
            else
                objSP.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro) {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only row zero, so any further rows a lookup returns are ignored. DBNull origin
        /// columns become empty strings through ToString; clsEmpenho_Origem treats that value as no
        /// origin, and Salvar turns it back into DBNull. Setting myCarregado lets Baixar(decimal)
        /// skip a reload.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["stol_pkey"].ToString();
            myStol_stoc_fkey = dsQry.Tables[0].Rows[0]["stol_stoc_fkey"].ToString();

            // Convert.ToDateTime throws on a DBNull column, so a row without a date makes the load
            // fail.
            myData_Empenho = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stol_regi_date"]);

            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["stol_qty"]);

            myEmpenho_Origem.myStol_seli_fkey = dsQry.Tables[0].Rows[0]["stol_seli_fkey"].ToString();
            myEmpenho_Origem.myStol_poit_fkey = dsQry.Tables[0].Rows[0]["stol_poit_fkey"].ToString();
            myEmpenho_Origem.myStol_osit_fkey = dsQry.Tables[0].Rows[0]["stol_osit_fkey"].ToString();
        }

        public void Salvar()
        {
            if (String.IsNullOrWhiteSpace(myStol_stoc_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Estoque"));
            }

            if (myQuantidade <= 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quantidade"));
            }

            Stored_Procedure objSP;
            if (String.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsEmpenho_Empenhar_Inserir");

                // Declared as the return value so the generated key can be read from Retorno_Valor
                // after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);

                // Each origin key is sent as a GUID when present and as DBNull otherwise. A
                // non-empty value that is not a GUID makes Guid.Parse throw before the call.
                if (!String.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_seli_fkey))
                    objSP.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myEmpenho_Origem.myStol_seli_fkey));
                else
                    objSP.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

                if (!String.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_poit_fkey))
                    objSP.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myEmpenho_Origem.myStol_poit_fkey));
                else
                    objSP.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

                if (!String.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_osit_fkey))
                    objSP.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myEmpenho_Origem.myStol_osit_fkey));
                else
                    objSP.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);

                objSP.Adicionar_Parametro("@nome_computador", System.Data.SqlDbType.VarChar, myNome_Computador);
            }
            else
            {
                // The update path adds no origin keys or computer name, only the stock key and
                // quantity added below.
                objSP = new Stored_Procedure("sp_EVRANO_clsEmpenho_Empenhar_Atualizar");
            }

            objSP.Adicionar_Parametro("@stol_stoc_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myStol_stoc_fkey));
            objSP.Adicionar_Parametro("@quantidade", System.Data.SqlDbType.Decimal, myQuantidade);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // Checked after execution, so only a fresh insert picks up the returned key and marks
            // the object loaded.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }

            objSP = null;
        }

        private void Excluir()
        {
        }

        /// <summary>
        /// Cancels by setting the stored quantity to zero through Atualizar. The row keeps its ID.
        /// </summary>
        public void Cancelar()
        {
            Atualizar(0);
        }

        /// <summary>
        /// Cancels by production-order item on the connection passed in. It needs no instance and
        /// runs no input checks, so the item's ID must parse as a GUID.
        /// </summary>
        public static void Cancelar(ConexaoSqlClient objConexao, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsEmpenho_Cancelar_Poit");

            objSP.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID));

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Writes a new quantity for the existing row and copies it into myQuantidade only after
        /// the procedure succeeds. Zero is allowed and negatives throw. Errors from the procedure
        /// call propagate unchanged.
        /// </summary>
        public void Atualizar(Decimal dNova_Quantidade)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (dNova_Quantidade < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("dNova_Quantidade"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_EVRANO_clsEmpenho_Atualizar");

            objSP.Adicionar_Parametro("@stol_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            objSP.Adicionar_Parametro("@Qtde", System.Data.SqlDbType.Decimal, dNova_Quantidade);

            myConexao.Executar_Stored_Procedure(objSP);

            myQuantidade = dNova_Quantidade;

            objSP = null;
        }

        /// <summary>
        /// Writes off the whole row through the procedure, then clears ID so that a later Salvar on
        /// this instance inserts a new row instead of updating.
        /// </summary>
        public void Baixar()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_EVRANO_clsEmpenho_Baixar");

            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, myID);

            myConexao.Executar_Stored_Procedure(objSP);

            ID = string.Empty;

            objSP = null;
        }

        /// <summary>
        /// Splits the reservation: the current row is cut to the partial quantity and written off,
        /// then a new row is inserted for the remainder with the same stock and origin keys.
        /// Example: a loaded quantity of 10 and a partial of 4 runs Atualizar(4) and Baixar, then
        /// Salvar inserts 6. A partial equal to or above the current quantity throws, so 10 against
        /// 10 is rejected.
        /// </summary>
        public void Baixar(Decimal dQuantidade_Parcial)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Makes sure myQuantidade and the keys match the database before the comparison.
            if (!myCarregado)
                Carregar();

            if (myQuantidade <= dQuantidade_Parcial)
            {
                throw Erros.Traduzir_Erro(new Exception("A quantidade informada para baixa parcial deve ser inferior à quantidade atual do empenho"));
            }

            Decimal dQtde_Restante = myQuantidade - dQuantidade_Parcial;

            // All three writes share one transaction on myConexao. Any failure rolls them all back
            // and rethrows the original exception.
            myConexao.Transacao_Begin();
            try
            {
                Atualizar(dQuantidade_Parcial);
                Baixar();

                // With ID empty and the remainder set, Salvar takes the insert path and stores 6
                // in the example above. The stock and origin keys from the loaded row are reused.
                ID = string.Empty;
                Quantidade = dQtde_Restante;

                Salvar();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
            myConexao.Transacao_Commit();
        }
    }
}
