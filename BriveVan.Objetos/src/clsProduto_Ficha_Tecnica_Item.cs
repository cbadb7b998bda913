/*
 * Maps one item row of a product technical sheet to and from the database through stored
 * procedures. Carregar fetches a row by ID and _Carregar_Campos copies its first row into the
 * properties, while Inserir validates, generates a new GUID ID and sends every stored property as
 * a parameter. The related product, sheet and offline sheet are kept as string keys and loaded on
 * first read. Each load reuses the inherited connection when it is open and otherwise uses a
 * short-lived one. The four numeric Coringa fields use decimal.MinValue in memory for a database
 * NULL, and the offline sheet key alone decides Modo_Ficha_Tecnica.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsProduto_Ficha_Tecnica_Item : ClasseBase
    {
        /// <summary>
        /// A key equal to this value makes the Offline_Produto_Ficha_Tecnica getter load nothing,
        /// just as an empty key does.
        /// </summary>
        public const string cntTerminador_OffLine = "00000000-0000-0000-0000-000000000000";

        #region Propriedades

        /// <summary>
        /// Carregar and Atualizar_Ficha_Tecnica_Offline parse it with Guid.Parse, so a non-empty
        /// value must be GUID text; Inserir overwrites it with a new GUID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public decimal Quantidade { get; set; }

        public decimal Comprimento { get; set; }

        public decimal Largura { get; set; }

        /// <summary>
        /// Product key, set only by the Produto setter or _Carregar_Campos; Inserir refuses to run
        /// while it is blank.
        /// </summary>
        private string myPrmi_Prod_Fkey = string.Empty;
        public string Produto_ID
        {
            get
            {
                return myPrmi_Prod_Fkey;
            }
        }
        /// <summary>
        /// Filled only by _Carregar_Campos and never sent by Inserir.
        /// </summary>
        public bool Produto_Ativo { get; set; }
        private clsProduto myProduto;
        public clsProduto Produto
        {
            get
            {
                // Loads once and then caches. With the inherited connection open, the product
                // shares it; otherwise the product gets its own connection from the connection
                // string, and that connection is closed right after Carregar. The result of
                // Carregar is not checked, so an unknown key still yields a non-null object.
                if ((myProduto == null) && (myPrmi_Prod_Fkey != null))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPrmi_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPrmi_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                // The key follows the object, so Inserir sends the newly assigned product; the
                // value must not be null because Pkey is read from it.
                myProduto = value;
                myPrmi_Prod_Fkey = myProduto.Pkey;
            }
        }

        /// <summary>
        /// The private setter means the key changes only through the Produto_Ficha_Tecnica setter
        /// or _Carregar_Campos.
        /// </summary>
        public string Prmi_Prmo_Fkey { get; private set; } = string.Empty;
        private clsProduto_Ficha_Tecnica myProduto_Ficha_Tecnica;
        public clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica
        {
            get
            {
                // Same lazy load as Produto, keyed by Prmi_Prmo_Fkey; it is skipped while the key
                // is empty or an object is already cached.
                if ((myProduto_Ficha_Tecnica == null) && (Prmi_Prmo_Fkey != string.Empty))
                {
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

                return myProduto_Ficha_Tecnica;
            }
            set
            {
                myProduto_Ficha_Tecnica = value;
                // Null-conditional: assigning null clears the cached sheet and sets the key to
                // null rather than to empty.
                Prmi_Prmo_Fkey = myProduto_Ficha_Tecnica?.ID;
            }
        }

        /// <summary>
        /// An empty key means online mode in Modo_Ficha_Tecnica, and Inserir sends it as NULL.
        /// </summary>
        private string myPrmi_Offline_prmo_fkey = string.Empty;
        public string Prmi_Offline_prmo_fkey
        {
            get
            {
                return myPrmi_Offline_prmo_fkey;
            }
        }

        private clsProduto_Ficha_Tecnica myOffline_Produto_Ficha_Tecnica;
        public clsProduto_Ficha_Tecnica Offline_Produto_Ficha_Tecnica
        {
            get
            {
                // Loads only when nothing is cached and the key is neither empty nor
                // cntTerminador_OffLine; otherwise the cached value is returned, which may be
                // null.
                if ((myOffline_Produto_Ficha_Tecnica == null) && (myPrmi_Offline_prmo_fkey != string.Empty) && (myPrmi_Offline_prmo_fkey != cntTerminador_OffLine))
                {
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

                return myOffline_Produto_Ficha_Tecnica;
            }
            set
            {
                myOffline_Produto_Ficha_Tecnica = value;
                // Null clears the key to empty, which switches Modo_Ficha_Tecnica back to online
                // and makes Inserir send NULL.
                if (value != null)
                {
                    myPrmi_Offline_prmo_fkey = myOffline_Produto_Ficha_Tecnica.ID;
                }
                else
                {
                    myPrmi_Offline_prmo_fkey = string.Empty;
                }
            }
        }
        public enum eModo_FT
        {
            Modo_Indefinido = -1,
            Modo_Online = 0,
            Modo_Offline = 1,
        }

        public eModo_FT Modo_Ficha_Tecnica
        {
            get
            {
                // The mode is decided only by whether the offline key has text, so this getter
                // never returns Modo_Indefinido. A key equal to cntTerminador_OffLine still
                // reports Modo_Offline.
                if (myPrmi_Offline_prmo_fkey.IsNullOrWhiteSpace())
                    return eModo_FT.Modo_Online;
                else
                    return eModo_FT.Modo_Offline;
            }
        }

        public int Ordem { get; set; }

        public decimal Custo_Unitario { get; set; }
        public decimal Preco_Venda_Unitario { get; set; }

        public string Observacoes { get; set; } = string.Empty;
        public string Origem_Patg_Pkey { get; set; } = string.Empty;
        public string Origem_Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// decimal.MinValue marks "no value". Inserir sends NULL for it, and _Carregar_Campos puts
        /// it back when the column is NULL.
        /// </summary>
        public decimal Coringa_Numero_01 { get; set; } = decimal.MinValue;
        public decimal Coringa_Numero_02 { get; set; } = decimal.MinValue;
        public decimal Coringa_Numero_03 { get; set; } = decimal.MinValue;
        public decimal Coringa_Numero_04 { get; set; } = decimal.MinValue;
        public string Coringa_Texto_01 { get; set; } = string.Empty;
        public string Coringa_Texto_02 { get; set; } = string.Empty;
        public string Coringa_Texto_03 { get; set; } = string.Empty;
        public string Coringa_Texto_04 { get; set; } = string.Empty;
        #endregion

        #region Metodos Construtores
        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Passing an existing ConexaoSqlClient lets this object share a connection already in use,
        /// which is how the lazy getters here build related objects while the connection is open.
        /// </summary>
        public clsProduto_Ficha_Tecnica_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos de Acesso a Dados
        private void Salvar()
        {

        }

        /// <summary>
        /// Requires a product key and a positive Quantidade; for example, Quantidade 0 throws
        /// before anything is sent. Each call assigns a new GUID, so calling it twice inserts two
        /// rows.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPrmi_Prod_Fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (Quantidade <= 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quantidade"));
            }
            // The ID is set before the insert runs, so it stays set even if the stored procedure
            // then fails.
            ID = System.Guid.NewGuid().ToString();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Inserir_V4");
            objStored_Procedure.Adicionar_Parametro("@prmi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            // Reading Produto_Ficha_Tecnica and Produto may load them from the database first. The
            // sheet must exist and have GUID text as its ID, or this line throws outside the try
            // block and the error is not passed through Erros.Traduzir_Erro.
            objStored_Procedure.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Produto_Ficha_Tecnica.ID), false);
            objStored_Procedure.Adicionar_Parametro("@prmi_prod_fkey", SqlDbType.Char, Produto.Pkey, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_qty", SqlDbType.Decimal, Quantidade, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_memo", SqlDbType.VarChar, Observacoes, false);

            // A blank offline key goes as NULL; any other text must parse as a GUID.
            if (!myPrmi_Offline_prmo_fkey.IsNullOrWhiteSpace())
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(myPrmi_Offline_prmo_fkey), false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_offline_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            
            objStored_Procedure.Adicionar_Parametro("@prmi_unit_cust", SqlDbType.Decimal, Custo_Unitario, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_sell_price", SqlDbType.Decimal, Preco_Venda_Unitario, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_order", SqlDbType.Int, Ordem, false);
            
            // Same rule for the origin key: blank goes as NULL, and any other text must be a GUID.
            if(!Origem_Patg_Pkey.IsNullOrWhiteSpace())
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_origem_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Origem_Patg_Pkey), false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_origem_patg_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            objStored_Procedure.Adicionar_Parametro("@prmi_origem_memo", SqlDbType.VarChar, Origem_Observacoes, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_composicao_base_compr", SqlDbType.Decimal, Comprimento, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_composicao_base_largr", SqlDbType.Decimal, Largura, false);

            // Example: Coringa_Numero_01 left at decimal.MinValue sends NULL, while 0 is sent as
            // 0.
            if (Coringa_Numero_01 != decimal.MinValue)
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_01", SqlDbType.Decimal, Coringa_Numero_01, false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_01", SqlDbType.Decimal, DBNull.Value, false);
            }
            if (Coringa_Numero_02 != decimal.MinValue)
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_02", SqlDbType.Decimal, Coringa_Numero_02, false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_02", SqlDbType.Decimal, DBNull.Value, false);
            }
            if (Coringa_Numero_03 != decimal.MinValue)
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_03", SqlDbType.Decimal, Coringa_Numero_03, false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_03", SqlDbType.Decimal, DBNull.Value, false);
            }
            if (Coringa_Numero_04 != decimal.MinValue)
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_04", SqlDbType.Decimal, Coringa_Numero_04, false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@prmi_joke_numeric_04", SqlDbType.Decimal, DBNull.Value, false);
            }
            // Text fields have no NULL mapping and are passed as they are.
            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_01", SqlDbType.VarChar, Coringa_Texto_01, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_02", SqlDbType.VarChar, Coringa_Texto_02, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_03", SqlDbType.VarChar, Coringa_Texto_03, false);
            objStored_Procedure.Adicionar_Parametro("@prmi_joke_varchar_04", SqlDbType.VarChar, Coringa_Texto_04, false);

            // Only the execution is wrapped, so only its errors go through Erros.Traduzir_Erro;
            // myCarregado is set only after it succeeds.
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                myCarregado = true;
                
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Looks up the row by ID. It returns true and refreshes the fields when the first result
        /// table has a row, and false with the fields untouched otherwise. A blank ID throws, and
        /// non-GUID text fails in Guid.Parse before the query runs.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, System.Guid.Parse(this.ID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool blnRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The row count is read before this dispose, and _Carregar_Campos has already copied
            // the values it needs.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return blnRetorno;

        }


        /// <summary>
        /// Reads only the first row of the first table, so callers must check the row count first.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["prmi_pkey"].ToString();
            myPrmi_Prod_Fkey = dsQry.Tables[0].Rows[0]["prmi_prod_fkey"].ToString();
            // For example, a prod_type of " 2 " trims to "2" and gives true; any other value gives
            // false.
            Produto_Ativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2");
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_qty"]);
            Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_composicao_base_compr"]);
            Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_composicao_base_largr"]);
            Prmi_Prmo_Fkey = dsQry.Tables[0].Rows[0]["prmi_prmo_fkey"].ToString();
            // Clearing the sheet caches makes the next read of each sheet getter load by the key
            // just read.
            myProduto_Ficha_Tecnica = null;
            myPrmi_Offline_prmo_fkey = dsQry.Tables[0].Rows[0]["prmi_offline_prmo_fkey"].ToString();
            myOffline_Produto_Ficha_Tecnica = null;
            Observacoes = dsQry.Tables[0].Rows[0]["prmi_memo"].ToString();

            // A NULL prmi_order becomes 0; the other decimal columns are converted without a NULL
            // check.
            if (dsQry.Tables[0].Rows[0]["prmi_order"].Equals(DBNull.Value))
                this.Ordem = 0;
            else
                this.Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmi_order"]);
            
            Custo_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_unit_cust"]);
            Preco_Venda_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_sell_price"]);

            // NULL maps back to decimal.MinValue, the same marker that Inserir turns into NULL, so
            // a load followed by an insert keeps NULL.
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_01"].Equals(DBNull.Value))
            {
                Coringa_Numero_01 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_01"]);
            }
            else
            {
                Coringa_Numero_01 = decimal.MinValue;
            }
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_02"].Equals(DBNull.Value))
            {
                Coringa_Numero_02 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_02"]);
            }
            else
            {
                Coringa_Numero_02 = decimal.MinValue;
            }
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_03"].Equals(DBNull.Value))
            {
                Coringa_Numero_03 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_03"]);
            }
            else
            {
                Coringa_Numero_03 = decimal.MinValue;
            }
            if (!dsQry.Tables[0].Rows[0]["prmi_joke_numeric_04"].Equals(DBNull.Value))
            {
                Coringa_Numero_04 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmi_joke_numeric_04"]);
            }
            else
            {
                Coringa_Numero_04 = decimal.MinValue;
            }
            Coringa_Texto_01 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_01"].ToString();
            Coringa_Texto_02 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_02"].ToString();
            Coringa_Texto_03 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_03"].ToString();
            Coringa_Texto_04 = dsQry.Tables[0].Rows[0]["prmi_joke_varchar_04"].ToString();
        }

        /// <summary>
        /// Changes the item's offline sheet only in the database. myPrmi_Offline_prmo_fkey, the
        /// cached offline sheet and Modo_Ficha_Tecnica keep their old values until Carregar runs
        /// again. Both IDs must be GUID text.
        /// </summary>
        public void Atualizar_Ficha_Tecnica_Offline(clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if ((objFicha_Tecnica == null) || (objFicha_Tecnica.ID.IsNullOrWhiteSpace()))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Ficha_Tecnica"));
            }


            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsProduto_Ficha_Tecnica_Item_Atualizar_Ficha_Tecnica_Offline");
            objStored_Procedure.Adicionar_Parametro("@prmi_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(this.ID), false);
            objStored_Procedure.Adicionar_Parametro("@prmo_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(objFicha_Tecnica.ID), false);
            // This call is not wrapped in the try and Erros.Traduzir_Erro used by the other
            // methods, so its errors reach the caller as they are.
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        #endregion
    }
}
