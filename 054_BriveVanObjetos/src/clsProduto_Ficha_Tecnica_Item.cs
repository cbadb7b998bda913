/*
 * Represents one item of a product's technical sheet (ficha técnica) and stores it through stored
 * procedures on the session's connection. Inserir checks the product and quantity, creates a new
 * GUID key and writes the item's fields. Carregar reads one row by GUID and fills the fields
 * through _Carregar_Campos. The product, the technical sheet and the offline technical sheet are
 * held only as keys and loaded lazily on first property read; each load reuses the shared
 * connection when it is open and otherwise opens a separate one. The offline key decides
 * Modo_Ficha_Tecnica, and Atualizar_Ficha_Tecnica_Offline changes that link in the database.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsProduto_Ficha_Tecnica_Item : ClasseBase
    {
        /// <summary>
        /// Constante para retornar código com 36 bytes com 0
        /// </summary>
        public const string cntTerminador_OffLine = "00000000-0000-0000-0000-000000000000";
        /// <summary>
        /// Guarda o código de: Produto
        /// </summary>
        private string myPrmi_Prod_Fkey = string.Empty;
        /// <summary>
        /// Guarda o código de: Produto_Ficha_Tecnica
        /// </summary>
        private string myPrmi_Prmo_Fkey = string.Empty;

        public double Quantidade { get; set; } = 0;
        public double Comprimento { get; set; } = 0;
        public double Largura { get; set; } = 0;
        public int Ordem { get; set; } = 0;
        public double Custo_Unitario { get; set; } = 0;
        public double Preco_Venda_Unitario { get; set; } = 0;
        public string Origem_Patg_Pkey { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Origem_Observacoes { get; set; } = string.Empty;
        public string Produto_ID { get { return myPrmi_Prod_Fkey; } }
        public bool Produto_Ativo { get; set; }
        /// <summary>
        /// double.MinValue marks the four numeric wildcard fields as empty. Inserir sends DBNull
        /// for it and _Carregar_Campos turns a database null back into it, so a stored null
        /// survives a load followed by an insert.
        /// </summary>
        public double Coringa_Numero_01 { get; set; } = double.MinValue;
        public double Coringa_Numero_02 { get; set; } = double.MinValue;
        public double Coringa_Numero_03 { get; set; } = double.MinValue;
        public double Coringa_Numero_04 { get; set; } = double.MinValue;
        public string Coringa_Texto_01 { get; set; } = string.Empty;
        public string Coringa_Texto_02 { get; set; } = string.Empty;
        public string Coringa_Texto_03 { get; set; } = string.Empty;
        public string Coringa_Texto_04 { get; set; } = string.Empty;
        /// <summary>
        /// Key of the technical sheet that owns this item. Only _Carregar_Campos and the
        /// Produto_Ficha_Tecnica setter fill it, and that property's lazy loader reads it.
        /// </summary>
        public string Prmi_Prmo_Fkey { get; private set; } = string.Empty;

        /// <summary>
        /// Recupera o Produto
        /// </summary>
        private clsProduto myProduto;
        /// <summary>
        /// Recupera o Produto
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // The product is loaded only on first read, and later reads return the cached
                // object. _Carregar_Campos updates myPrmi_Prod_Fkey but does not clear this cache,
                // so only the setter replaces it.
                if (myProduto == null && myPrmi_Prod_Fkey != null)
                {
                    // When the shared connection is open, the product loads on it. Otherwise a new
                    // connection is built from the connection string, used for the load and closed
                    // right after.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myPrmi_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myPrmi_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // Assigning a product also replaces the key, which Inserir later reads back
                // through the getter.
                myPrmi_Prod_Fkey = myProduto.ID;
            }
        }

        private clsProduto_Ficha_Tecnica myProduto_Ficha_Tecnica = null;

        public clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica
        {
            get
            {
                // Loads only when nothing is cached and the key is not empty. _Carregar_Campos
                // clears this cache, so the next read follows the newly read key.
                if (myProduto_Ficha_Tecnica == null && Prmi_Prmo_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao);
                        myProduto_Ficha_Tecnica.ID = Prmi_Prmo_Fkey;
                        myProduto_Ficha_Tecnica.Carregar();
                    }
                    else
                    {
                        myProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao.String_Conexao);
                        myProduto_Ficha_Tecnica.ID = Prmi_Prmo_Fkey;
                        myProduto_Ficha_Tecnica.Carregar();
                        myProduto_Ficha_Tecnica.Conexao.Fechar();
                    }
                }
                return myProduto_Ficha_Tecnica;
            }
            set
            {
                myProduto_Ficha_Tecnica = value;
                // The key follows the assigned object, and assigning null leaves Prmi_Prmo_Fkey
                // null rather than empty.
                Prmi_Prmo_Fkey = myProduto_Ficha_Tecnica?.ID;
            }
        }

        private string myPrmi_Offline_prmo_fkey = string.Empty;
        private clsProduto_Ficha_Tecnica myOffline_Produto_Ficha_Tecnica = null;

        /// <summary>
        /// Recuperar o código da Ficha Técnica attachada no Item
        /// </summary>
        public string Prmi_Offline_prmo_fkey
        {
            get
            {
                return myPrmi_Offline_prmo_fkey;
            }
        }


        public clsProduto_Ficha_Tecnica Offline_Produto_Ficha_Tecnica
        {
            get
            {
                // Lazy load of the offline technical sheet, using the same connection handling as
                // Produto_Ficha_Tecnica.
                if ((myOffline_Produto_Ficha_Tecnica == null) && (myPrmi_Offline_prmo_fkey != string.Empty))
                {
                    // A key equal to cntTerminador_OffLine is never looked up. For that key the
                    // getter returns null, while Modo_Ficha_Tecnica still reports Modo_Offline.
                    if (myPrmi_Offline_prmo_fkey != cntTerminador_OffLine)
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myOffline_Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao);
                            myOffline_Produto_Ficha_Tecnica.ID = myPrmi_Offline_prmo_fkey;
                            myOffline_Produto_Ficha_Tecnica.Carregar();
                        }
                        else
                        {
                            myOffline_Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao.String_Conexao);
                            myOffline_Produto_Ficha_Tecnica.ID = myPrmi_Offline_prmo_fkey;
                            myOffline_Produto_Ficha_Tecnica.Carregar();
                            myOffline_Produto_Ficha_Tecnica.Conexao.Fechar();
                        }
                    }
                    
                }
                return myOffline_Produto_Ficha_Tecnica;
            }
            set
            {
                myOffline_Produto_Ficha_Tecnica = value;
                // Assigning null resets the key to empty, which switches Modo_Ficha_Tecnica back
                // to Modo_Online.
                if (value != null) myPrmi_Offline_prmo_fkey = myOffline_Produto_Ficha_Tecnica.ID;
                else myPrmi_Offline_prmo_fkey = string.Empty;
                
            }
        }
        /// <summary>
        /// Verifica se em qual modo está a ficha técnica....
        /// offline / online
        /// </summary>
        public eModo_FT Modo_Ficha_Tecnica
        {
            get
            {
                // Only the offline key decides the mode: when IsNullOrWhiteSpace holds the item is
                // online, and any other text, cntTerminador_OffLine included, makes it offline.
                // Modo_Indefinido is never returned.
                if (myPrmi_Offline_prmo_fkey.IsNullOrWhiteSpace()) 
                    return eModo_FT.Modo_Online;
                else
                    return eModo_FT.Modo_Offline;
            }
        }

        #region Construtores

        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao) : base(objSessao) { }
        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        private void Salvar() { }

        public void Inserir()
        {
            //Teste de campos que precisam ser preenchidos...
            if (string.IsNullOrWhiteSpace(myPrmi_Prod_Fkey)) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Produto")); }
            // A zero or negative quantity is rejected with the same "field not filled" error as a
            // missing product.
            if (Quantidade <= 0) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Quantidade")); }


            // The key is generated here, not by the database. ID keeps it even if the procedure
            // call fails, and each call to Inserir makes a new one.
            ID = Guid.NewGuid().ToString();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Inserir_V4");
            objSP.Adicionar_Parametro("@prmi_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // Reading Produto_Ficha_Tecnica may first load the sheet from the database, and
            // Guid.Parse throws FormatException if its ID is not a GUID.
            objSP.Adicionar_Parametro("@prmi_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Produto_Ficha_Tecnica.ID));

            // Produto is read through its getter, which may load the product by key first.
            objSP.Adicionar_Parametro("@prmi_prod_fkey", System.Data.SqlDbType.Char, Produto.ID);
            objSP.Adicionar_Parametro("@prmi_qty", System.Data.SqlDbType.Decimal, Quantidade);
            objSP.Adicionar_Parametro("@prmi_memo", System.Data.SqlDbType.VarChar, Observacoes);
            // A blank offline key is stored as NULL; any other value is parsed as a GUID.
            if (myPrmi_Offline_prmo_fkey .IsNullOrWhiteSpace() == false)
            {
                objSP.Adicionar_Parametro("@prmi_offline_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myPrmi_Offline_prmo_fkey));
            }
            else
            {
                objSP.Adicionar_Parametro("@prmi_offline_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            
            objSP.Adicionar_Parametro("@prmi_unit_cust", System.Data.SqlDbType.Decimal, Custo_Unitario);
            objSP.Adicionar_Parametro("@prmi_sell_price", System.Data.SqlDbType.Decimal, Preco_Venda_Unitario);
            objSP.Adicionar_Parametro("@prmi_order", System.Data.SqlDbType.Int, Ordem);
            
            // The origin key follows the same rule: blank becomes NULL, anything else must parse
            // as a GUID.
            if (Origem_Patg_Pkey.IsNullOrWhiteSpace() == false)
            {
                objSP.Adicionar_Parametro("@prmi_origem_patg_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Origem_Patg_Pkey));
            }
            else
            {
                objSP.Adicionar_Parametro("@prmi_origem_patg_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            
            objSP.Adicionar_Parametro("@prmi_origem_memo", System.Data.SqlDbType.VarChar, Origem_Observacoes);
            objSP.Adicionar_Parametro("@prmi_composicao_base_compr", System.Data.SqlDbType.Decimal, Comprimento);
            objSP.Adicionar_Parametro("@prmi_composicao_base_largr", System.Data.SqlDbType.Decimal, Largura);
            // Example: a value left at double.MinValue goes to the database as NULL, while 12.5
            // goes as 12.5.
            if (Coringa_Numero_01 != double.MinValue) objSP.Adicionar_Parametro("@prmi_joke_numeric_01", System.Data.SqlDbType.Decimal, Coringa_Numero_01);
            else objSP.Adicionar_Parametro("@prmi_joke_numeric_01", System.Data.SqlDbType.Decimal, DBNull.Value);
            if (Coringa_Numero_02 != double.MinValue) objSP.Adicionar_Parametro("@prmi_joke_numeric_02", System.Data.SqlDbType.Decimal, Coringa_Numero_02);
            else objSP.Adicionar_Parametro("@prmi_joke_numeric_02", System.Data.SqlDbType.Decimal, DBNull.Value);
            if (Coringa_Numero_03 != double.MinValue) objSP.Adicionar_Parametro("@prmi_joke_numeric_03", System.Data.SqlDbType.Decimal, Coringa_Numero_03);
            else objSP.Adicionar_Parametro("@prmi_joke_numeric_03", System.Data.SqlDbType.Decimal, DBNull.Value);
            if (Coringa_Numero_04 != double.MinValue) objSP.Adicionar_Parametro("@prmi_joke_numeric_04", System.Data.SqlDbType.Decimal, Coringa_Numero_04);
            else objSP.Adicionar_Parametro("@prmi_joke_numeric_04", System.Data.SqlDbType.Decimal, DBNull.Value);
            // The text wildcards are always sent as they are, so an unset field is stored as an
            // empty string rather than NULL.
            objSP.Adicionar_Parametro("@prmi_joke_varchar_01", System.Data.SqlDbType.VarChar, Coringa_Texto_01);
            objSP.Adicionar_Parametro("@prmi_joke_varchar_02", System.Data.SqlDbType.VarChar, Coringa_Texto_02);
            objSP.Adicionar_Parametro("@prmi_joke_varchar_03", System.Data.SqlDbType.VarChar, Coringa_Texto_03);
            objSP.Adicionar_Parametro("@prmi_joke_varchar_04", System.Data.SqlDbType.VarChar, Coringa_Texto_04);
            try
            {
                // myCarregado becomes true only after the procedure succeeds. Any failure is
                // rethrown through Traduzir_Erro.
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }


        public bool Carregar()
        {
            // ID must hold a GUID, because it is parsed before the call.
            if (string.IsNullOrWhiteSpace(ID)) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // When no row matches, no field changes and the method returns false. The DataSet is
            // disposed whether or not a row came back.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bSucesso = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bSucesso;
        }

        /// <summary>
        /// Atualiza a ficha técnica offline vinculada com um item.
        /// </summary>
        /// <param name="objFicha_Tecnica">Cabeçalho da nova ficha técnica</param>
        public void Atualizar_Ficha_Tecnica_Offline(clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }
            // A missing sheet, or one without an ID, is rejected before the database is touched.
            if ( (objFicha_Tecnica == null) || (objFicha_Tecnica.ID.IsNullOrWhiteSpace()))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.ParametroInvalido_Exception("Ficha_Tecnica"));
            }



            // Only the database row changes here. The in-memory offline key and cached sheet keep
            // their old values, and Modo_Ficha_Tecnica its old answer, until Carregar runs again.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Atualizar_Ficha_Tecnica_Offline");
            objSP.Adicionar_Parametro("@prmi_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));
            objSP.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objFicha_Tecnica.ID));
            myConexao.Executar_Stored_Procedure(objSP);

        }

        public enum eModo_FT
        {
            /// <summary>
            /// Because this value is an explicit -1, Modo_Online becomes 0 and Modo_Offline becomes
            /// 1.
            /// </summary>
            Modo_Indefinido = -1,
            Modo_Online,
            Modo_Offline
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table, so the caller must check that a row
            // exists.
            myCarregado = true;
            #region Preencha as variaves corretamente....
            ID = dsQry.Tables[0].Rows[0]["prmi_pkey"].ToString();
            myPrmi_Prod_Fkey = dsQry.Tables[0].Rows[0]["prmi_prod_fkey"].ToString();
            // prod_type is trimmed and compared with "2". For example, "2 " gives true, while "1"
            // or an empty value gives false.
            Produto_Ativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2");
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_qty"]);
            Comprimento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_composicao_base_compr"]);
            Largura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_composicao_base_largr"]);
            Prmi_Prmo_Fkey = (dsQry.Tables[0].Rows[0]["prmi_prmo_fkey"]).ToString();
            // Both sheet caches are cleared so the lazy getters load from the keys just read; the
            // product cache is left untouched.
            myProduto_Ficha_Tecnica = null; //não instanciar o objeto, pois o modo que tá está correto....
            // A database NULL becomes an empty string through DBNull.ToString, which puts the item
            // in Modo_Online.
            myPrmi_Offline_prmo_fkey = (dsQry.Tables[0].Rows[0]["prmi_offline_prmo_fkey"]).ToString();
            myOffline_Produto_Ficha_Tecnica = null; //Não instanciar o objeto..... Está correto!
            Observacoes = dsQry.Tables[0].Rows[0]["prmi_memo"].ToString();
            // A NULL order becomes 0.
            if (!dsQry.Tables[0].Rows[0]["prmi_order"].Equals(DBNull.Value)) Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmi_order"]);
            else Ordem = 0;
            Custo_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_unit_cust"]);
            Preco_Venda_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_sell_price"]);            
            // A NULL wildcard becomes double.MinValue, the same marker Inserir turns back into
            // NULL.
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_01"].Equals(DBNull.Value)) Coringa_Numero_01 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_01"]);
            else Coringa_Numero_01 = double.MinValue;
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_02"].Equals(DBNull.Value)) Coringa_Numero_02 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_02"]);
            else Coringa_Numero_02 = double.MinValue;
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_03"].Equals(DBNull.Value)) Coringa_Numero_03 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_03"]);
            else Coringa_Numero_03 = double.MinValue;
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_04"].Equals(DBNull.Value)) Coringa_Numero_04 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_04"]);
            else Coringa_Numero_04 = double.MinValue;
            Coringa_Texto_01 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_01"].ToString();
            Coringa_Texto_02 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_02"].ToString();
            Coringa_Texto_03 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_03"].ToString();
            Coringa_Texto_04 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_04"].ToString();
            
            #endregion
        }
        #endregion
    }
}
