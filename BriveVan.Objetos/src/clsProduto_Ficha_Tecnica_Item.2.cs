/*
 * Holds one item of a product's Ficha_Tecnica, inserts it and reads it back through stored
 * procedures on the connection inherited from ClasseBase. Carregar fetches a row by ID, and
 * _Carregar_Campos copies its columns into the properties. Related records are kept only as keys:
 * _Carregar_Campos clears the cached Produto and Ficha_Tecnica objects, so their getters reload
 * them on the next access. Each such getter reuses the shared connection if it is open; otherwise
 * it builds the related object from the connection string and closes that connection after
 * loading. Inserir gives the item a new GUID key and sends every field, with -1 in the numeric
 * Coringa fields sent as NULL.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsProduto_Ficha_Tecnica_Item : ClasseBase
    {
        /// <summary>
        /// The Modo_Ficha_Tecnica getter in this class returns only Modo_Online or Modo_Offline,
        /// never Modo_Indefinido.
        /// </summary>
        public enum eModo_FT
        {
            Modo_Indefinido = -1,
            Modo_Online = 0,
            Modo_Offline = 1
        };

        /// <summary>
        /// When the offline key equals this constant, the Offline_Produto_Ficha_Tecnica getter
        /// skips loading and returns null. Modo_Ficha_Tecnica still reports Modo_Offline, because
        /// the key is not blank.
        /// </summary>
        public const string cntTerminador_OffLine = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// Product key behind Produto_ID. It is filled by _Carregar_Campos or by the Produto
        /// setter, and Inserir refuses to run while it is blank.
        /// </summary>
        private string myPrmi_Prod_Fkey = string.Empty;
        /// <summary>
        /// Key of the parent Ficha_Tecnica. The private setter means only _Carregar_Campos and the
        /// Produto_Ficha_Tecnica setter change it.
        /// </summary>
        public string Prmi_Prmo_Fkey { get; private set; } = string.Empty;

        /// <summary>
        /// Cache for the Produto_Ficha_Tecnica getter. It stays null until the first read and is
        /// reset to null on every reload.
        /// </summary>
        private clsProduto_Ficha_Tecnica myProduto_Ficha_Tecnica = null;

        private clsProduto myProduto;

        /// <summary>
        /// Inserir rejects zero or negative values, so a new item needs a positive quantity.
        /// </summary>
        public decimal Quantidade { get; set; } = 0;
        public decimal Comprimento { get; set; } = 0;
        public decimal Largura { get; set; } = 0;

        public string Produto_ID
        {
            get
            {
                return myPrmi_Prod_Fkey;
            } // get
        }

        /// <summary>
        /// _Carregar_Campos sets this to true only when the trimmed prod_type column equals "2";
        /// for "1" or " 2x" it is false. Inserir does not send it.
        /// </summary>
        public bool Produto_Ativo { get; set; } = false;

        /// <summary>
        /// Loads the product lazily from myPrmi_Prod_Fkey on the first read, then returns the
        /// cached object until _Carregar_Campos or the setter replaces it.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Caso a variável de ambiente não esteja inicializada E o valor passado para carregar não seja nullo
                if (myProduto == null && myPrmi_Prod_Fkey != null)
                {
                    // Se a conexão receb
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The shared connection is open, so the product loads on it and the
                        // connection is left open for the code that owns it.
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPrmi_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        // The shared connection is not open, so the product gets its own
                        // connection from the string, which is closed right after Carregar.
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPrmi_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                // Retornar o valor requisitado no parâmetro get
                return myProduto;
            } // get
            set
            {
                myProduto = value;
                // The value must not be null, since its Pkey is read at once to keep the key in
                // step with the cached object.
                myPrmi_Prod_Fkey = myProduto.Pkey;
            } // set
        } // Produto

        /// <summary>
        /// Same lazy pattern as Produto, keyed by Prmi_Prmo_Fkey; while that key is empty nothing
        /// is loaded and null is returned.
        /// </summary>
        public clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica {
            get
            {
                // Caso a variável de ambiente não esteja inicializada
                if (myProduto_Ficha_Tecnica == null && Prmi_Prmo_Fkey != string.Empty)
                {
                    // Se a conexão receb
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // Retornar o valor requisitado no parâmetro get
                return myProduto_Ficha_Tecnica;
            } // get
            set
            {
                myProduto_Ficha_Tecnica = value;
                // Assigning null clears the cache and, through the null-conditional, makes the key
                // null.
                Prmi_Prmo_Fkey = myProduto_Ficha_Tecnica?.ID;
            } // set
        } // Produto_Ficha_Tecnica

        /// <summary>
        /// GUID text. Carregar parses it with Guid.Parse, so non-GUID text throws a
        /// FormatException, and Inserir overwrites it with a fresh GUID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// An empty offline key means Modo_Online; the setter and _Carregar_Campos are the only
        /// places that change it.
        /// </summary>
        private string myPrmi_Offline_prmo_fkey = string.Empty;

        private clsProduto_Ficha_Tecnica myOffline_Produto_Ficha_Tecnica = null;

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
                // Loads only when nothing is cached and a key is present. An empty key or the
                // cntTerminador_OffLine key returns null, unless an object was assigned through
                // the setter.
                if (myOffline_Produto_Ficha_Tecnica == null && myPrmi_Offline_prmo_fkey != string.Empty)
                {
                    if (myPrmi_Offline_prmo_fkey != cntTerminador_OffLine)
                    {
                        // Se a conexão receb
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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

                // Retornar o valor requisitado no parâmetro get
                return myOffline_Produto_Ficha_Tecnica;
            } // get
            set
            {
                myOffline_Produto_Ficha_Tecnica = value;
                // Assigning null empties the key, which makes Modo_Ficha_Tecnica report
                // Modo_Online.
                if (value != null)	myPrmi_Offline_prmo_fkey = myOffline_Produto_Ficha_Tecnica.ID;
                else                myPrmi_Offline_prmo_fkey = string.Empty;
            } // set
        } // Offline_Produto_Ficha_Tecnica

        public eModo_FT Modo_Ficha_Tecnica
        {
            get
            {
                // A blank offline key gives Modo_Online; any other text, including
                // cntTerminador_OffLine, gives Modo_Offline.
                if (myPrmi_Offline_prmo_fkey.IsNullOrWhiteSpace()) return eModo_FT.Modo_Online;
                else return eModo_FT.Modo_Offline;
            } // get
        } // Modo_Ficha_Tecnica

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// A NULL prmi_order column loads as 0.
        /// </summary>
        public int Ordem { get; set; } = 0;

        public decimal Custo_Unitario { get; set; } = 0;
        public decimal Preco_Venda_Unitario { get; set; } = 0;

        public string Origem_Patg_Pkey { get; set; } = string.Empty;
        public string Origem_Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// -1 marks a Coringa number as unset. Inserir sends NULL for -1 and _Carregar_Campos turns
        /// NULL back into -1, so an actual value of -1 round-trips as NULL.
        /// </summary>
        public decimal Coringa_Numero_01 { get; set; } = -1;
        public decimal Coringa_Numero_02 { get; set; } = -1;
        public decimal Coringa_Numero_03 { get; set; } = -1;
        public decimal Coringa_Numero_04 { get; set; } = -1;
        public string Coringa_Texto_01 { get; set; } = string.Empty;
        public string Coringa_Texto_02 { get; set; } = string.Empty;
        public string Coringa_Texto_03 { get; set; } = string.Empty;
        public string Coringa_Texto_04 { get; set; } = string.Empty;

        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao) : base(objSessao) { }
        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {

        } // Salvar

        /// <summary>
        /// Checks the product key and the quantity, then inserts a new row. Each call makes a new
        /// GUID, so calling it twice on one object inserts two rows.
        /// </summary>
        public void Inserir()
        {
            #region Validações
            if (string.IsNullOrWhiteSpace(myPrmi_Prod_Fkey) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto"));
            } // if (string.IsNullOrWhiteSpace(myPrmi_Prod_Fkey) == true)
            if (Quantidade <= 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Quantidade"));
            } // if (Quantidade <= 0)
            #endregion

            // Any ID already on the object is thrown away here, so Inserir always creates a new
            // record and never updates one.
            this.ID = System.Guid.NewGuid().ToString();

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Inserir_V4");
            objStored_Procedure.Adicionar_Parametro("@prmi_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID));
            // The ID is read through the Produto_Ficha_Tecnica getter, which may load the parent
            // sheet from the database first; its ID must parse as a GUID.
            objStored_Procedure.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Produto_Ficha_Tecnica.ID));
            // This goes through the Produto getter, so a product that is not yet cached is loaded
            // before the insert.
            objStored_Procedure.Adicionar_Parametro("@prmi_prod_fkey", SqlDbType.Char, Produto.Pkey);
            objStored_Procedure.Adicionar_Parametro("@prmi_qty", SqlDbType.Decimal, Quantidade);
            objStored_Procedure.Adicionar_Parametro("@prmi_memo", SqlDbType.VarChar, Observacoes);

            // The offline key is sent as a GUID when present and as NULL when blank; the
            // cntTerminador_OffLine text parses as a GUID and is sent as is.
            if (myPrmi_Offline_prmo_fkey.IsNullOrWhiteSpace() == false) objStored_Procedure.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(myPrmi_Offline_prmo_fkey));
            else objStored_Procedure.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            objStored_Procedure.Adicionar_Parametro("@prmi_unit_cust", SqlDbType.Decimal, Custo_Unitario);
            objStored_Procedure.Adicionar_Parametro("@prmi_sell_price", SqlDbType.Decimal, Preco_Venda_Unitario);
            objStored_Procedure.Adicionar_Parametro("@prmi_order", SqlDbType.Int, Ordem);

            // The origin key follows the same rule: a GUID when filled, NULL when blank.
            if (Origem_Patg_Pkey.IsNullOrWhiteSpace() == false) objStored_Procedure.Adicionar_Parametro("@prmi_origem_patg_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Origem_Patg_Pkey));
            else objStored_Procedure.Adicionar_Parametro("@prmi_origem_patg_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            objStored_Procedure.Adicionar_Parametro("@prmi_origem_memo", SqlDbType.VarChar, Origem_Observacoes);

            objStored_Procedure.Adicionar_Parametro("@prmi_composicao_base_compr", SqlDbType.Decimal, Comprimento);
            objStored_Procedure.Adicionar_Parametro("@prmi_composicao_base_largr", SqlDbType.Decimal, Largura);

            // Example: a Coringa_Numero_01 of 2.5 is sent as 2.5, while the default -1 is sent as
            // NULL.
            if (Coringa_Numero_01 != -1) objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_01", SqlDbType.Decimal, Coringa_Numero_01);
            else objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_01", SqlDbType.Decimal, DBNull.Value);

            if (Coringa_Numero_02 != -1) objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_02", SqlDbType.Decimal, Coringa_Numero_02);
            else objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_02", SqlDbType.Decimal, DBNull.Value);

            if (Coringa_Numero_03 != -1) objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_03", SqlDbType.Decimal, Coringa_Numero_03);
            else objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_03", SqlDbType.Decimal, DBNull.Value);

            if (Coringa_Numero_04 != -1) objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_04", SqlDbType.Decimal, Coringa_Numero_04);
            else objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_04", SqlDbType.Decimal, DBNull.Value);

            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_01", SqlDbType.VarChar, Coringa_Texto_01);
            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_02", SqlDbType.VarChar, Coringa_Texto_02);
            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_03", SqlDbType.VarChar, Coringa_Texto_03);
            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_04", SqlDbType.VarChar, Coringa_Texto_04);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                // The object counts as loaded only after the procedure succeeds. Failures are
                // passed through Traduzir_Erro and leave myCarregado unchanged.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        } // Inserir

        /// <summary>
        /// Returns true when the procedure finds a row for ID. On false the properties keep their
        /// previous values, and the returned DataSet is disposed either way.
        /// </summary>
        public bool Carregar()
        {
            #region Validações
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // if (string.IsNullOrWhiteSpace(ID) == true)
            #endregion

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Caso a consulta retornou infirmação, setar as variáveis de ambiente
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first row of the first table is read.
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            //	Informar se o registro foi carregado
            bool bRetorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // Limpar os valores da memória
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            // Retornar o resultado booleano setado no começo do código
            return bRetorno;
        } // Carregar

        /// <summary>
        /// Copies row 0 into the fields. It stores only keys for related objects and nulls their
        /// caches, so the getters load the records that match the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["prmi_pkey"].ToString();
            myPrmi_Prod_Fkey = dsQry.Tables[0].Rows[0]["prmi_prod_fkey"].ToString();
            // The comparison already yields a bool; Convert.ToBoolean just passes it through.
            Produto_Ativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2");
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_qty"]);
            Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_composicao_base_compr"]);
            Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_composicao_base_largr"]);
            Prmi_Prmo_Fkey = dsQry.Tables[0].Rows[0]["prmi_prmo_fkey"].ToString();
            myProduto_Ficha_Tecnica = null;
            // A NULL column turns into an empty string through DBNull's ToString, which makes
            // Modo_Ficha_Tecnica report Modo_Online.
            myPrmi_Offline_prmo_fkey = dsQry.Tables[0].Rows[0]["prmi_offline_prmo_fkey"].ToString();
            myOffline_Produto_Ficha_Tecnica = null;
            Observacoes = dsQry.Tables[0].Rows[0]["prmi_memo"].ToString();

            // This NULL check lets a missing order load as 0 instead of failing in
            // Convert.ToInt32.
            if (dsQry.Tables[0].Rows[0]["prmi_order"].Equals(DBNull.Value) == false) Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmi_order"]);
            else Ordem = 0;

            // Convert.ToDecimal throws InvalidCastException on DBNull, so these cost and price
            // columns must not be NULL.
            Custo_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_unit_cust"]);
            Preco_Venda_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_sell_price"]);

            if (dsQry.Tables[0].Rows[0]["prmi_joke_numeric_01"].Equals(DBNull.Value) == false) Coringa_Numero_01 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_01"]);
            else Coringa_Numero_01 = -1;

            if (dsQry.Tables[0].Rows[0]["prmi_joke_numeric_02"].Equals(DBNull.Value) == false) Coringa_Numero_02 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_02"]);
            else Coringa_Numero_02 = -1;

            if (dsQry.Tables[0].Rows[0]["prmi_joke_numeric_03"].Equals(DBNull.Value) == false) Coringa_Numero_03 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_03"]);
            else Coringa_Numero_03 = -1;

            if (dsQry.Tables[0].Rows[0]["prmi_joke_numeric_04"].Equals(DBNull.Value) == false) Coringa_Numero_04 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_04"]);
            else Coringa_Numero_04 = -1;

            Coringa_Texto_01 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_01"].ToString();
            Coringa_Texto_02 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_02"].ToString();
            Coringa_Texto_03 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_03"].ToString();
            Coringa_Texto_04 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_04"].ToString();
        } // _Carregar_Campos

        /// <summary>
        /// Points the stored item at another offline Ficha_Tecnica. It needs a saved ID and a sheet
        /// with an ID, and it changes only the database: myPrmi_Offline_prmo_fkey and its cache
        /// stay as they were until Carregar runs again.
        /// </summary>
        public void Atualizar_Ficha_Tecnica_Offline(clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {
            #region Validações
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // if (string.IsNullOrWhiteSpace(ID) == true)

            if (objFicha_Tecnica == null || objFicha_Tecnica.ID.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Ficha_Tecnica"));
            } // if (objFicha_Tecnica == null || objFicha_Tecnica.ID.IsNullOrWhiteSpace() == true)
            #endregion

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Atualizar_Ficha_Tecnica_Offline");
            objStored_Procedure.Adicionar_Parametro("@prmi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objStored_Procedure.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objFicha_Tecnica.ID));

            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        } // Atualizar_Ficha_Tecnica_Offline
    } // clsProduto_Ficha_Tecnica_Item

} // namespace BriveVan.Objetos
