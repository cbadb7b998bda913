/*
 * Loads, creates, changes and writes off a record that ties a quantity to one stock entry and to
 * keys of a clsPedido_Venda_Item, clsOrdem_Producao_Item or clsOrdem_Servico_Item, with all
 * database work done through stored procedures on the ClasseBase connection. Every load path,
 * whether by ID, by stock plus item, or by warehouse, product plus item, ends in _Carregar_Campos,
 * which fills this object and the shared clsEmpenho_Origem. Salvar inserts or updates depending on
 * whether ID is empty, Atualizar rewrites the quantity, and Baixar writes the record off. The
 * partial Baixar chains Atualizar, Baixar and Salvar inside one transaction.
 */
using System;
using System.Data;
using EVRANO;
using EVRANO.Excecoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// Summary description for clsEmpenho
    /// </summary>
    public class clsEmpenho : ClasseBase
    {
        #region _[Construtores]_________________________________________________

        /// <summary>
        /// Each constructor builds myEmpenho_Origem from the same session and connection form as
        /// this object, so _Carregar_Campos and Salvar can use its key fields straight away.
        /// </summary>
        public clsEmpenho(clsSessao objSessao) : base(objSessao) { myEmpenho_Origem = new clsEmpenho_Origem(objSessao); }
        public clsEmpenho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { myEmpenho_Origem = new clsEmpenho_Origem(objSessao, sString_Conexao); }
        public clsEmpenho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { myEmpenho_Origem = new clsEmpenho_Origem(objSessao, objConexao); }

        #endregion .[Construtores]........................................................

        #region _[Propriedades]__________________________________________________
        /// <summary>
        /// String form of the record's GUID key. While it is null or empty the record counts as not
        /// inserted: Salvar then inserts, and Carregar, Atualizar and Baixar refuse to run.
        /// </summary>
        private string myID;
        /// <summary>
        /// Key of the linked stock entry. It is set by _Carregar_Campos or by the Estoque setter,
        /// drives the lazy load in Estoque, and must be filled before Salvar.
        /// </summary>
        private String myStol_stoc_fkey = String.Empty;
        /// <summary>
        /// Cached stock object, built on the first Estoque read that finds a key.
        /// </summary>
        private clsEstoque myEstoque = null;
        private Double myQuantidade = 0;
        /// <summary>
        /// Filled only by _Carregar_Campos from stol_regi_date, so it holds the default DateTime
        /// until a load succeeds. Salvar does not refresh it.
        /// </summary>
        private DateTime myData_Empenho;
        private String myNome_Computador = String.Empty;
        private clsEmpenho_Origem myEmpenho_Origem;

        public clsEstoque Estoque
        {
            get
            {
                // Loads only when nothing is cached and a key exists, so with an empty key the
                // getter returns null.
                if (myEstoque == null && myStol_stoc_fkey != String.Empty)
                {
                    // An open connection, for example one inside a transaction, is shared so the
                    // load runs on it. Otherwise a separate connection is made from the connection
                    // string and closed after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
            // Copies the key from the given object, so assigning null throws when its ID is read.
            set { myEstoque = value;
                myStol_stoc_fkey = myEstoque.ID; }
        }//Fim Propriedade Estoque ________________________________
        public clsEmpenho_Origem Empenho_Origem
        {
            get { return myEmpenho_Origem; }
            set { myEmpenho_Origem = value; }
        }//Fim Propriedade Empenho_Origem _________________________________
        public String Nome_Computador
        {
            get { return myNome_Computador; }
            set { myNome_Computador = value; }
        }//Fim Propriedade Nome_Computador ________________________________
        public double Quantidade
        {
            get { return myQuantidade ; }
            set { myQuantidade  = value; }
        }//Fim Propriedade Quantidade _________________________________________
        public DateTime Data_Empenho
        {
            get { return myData_Empenho; }
        }//Fim Propriedade Data_Empenho ___________________________________________
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }//Fim Propriedade ID_________________________
        #endregion .[Propriedades]___________________________________________

        #region _[Métodos de Carregamento]_______________________________________

        /// <summary>
        /// Requires ID, which Guid.Parse must accept, and that parse happens outside the try, so a
        /// malformed ID surfaces untranslated. Returns true and fills the fields when the procedure
        /// returns a row. Returns false and leaves the fields as they were when it does not.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsEmpenho_Carregar_ID");
            objStored.Adicionar_Parametro("@stol_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first returned table is used.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed on the next line.
            bool returnValue = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return returnValue;
        }//Fim do Metodo Carregar

        /// <summary>
        /// Each single-item overload checks only its item and passes the other two item slots as
        /// null. The stock object is checked in _Carregar_Por_Origem_1.
        /// </summary>
        public Boolean Carregar_Por_Origem(clsEstoque objEstoque, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));

            return this._Carregar_Por_Origem_1(objEstoque, null, null, objOrdem_Servico_Item);
        }//Fim do Metodo Carregar

        public Boolean Carregar_Por_Origem(clsEstoque objEstoque, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));

            return this._Carregar_Por_Origem_1(objEstoque, null, objOrdem_Producao_Item, null);
        }//Fim do Metodo Carregar

        public Boolean Carregar_Por_Origem(clsEstoque objEstoque, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));

            return this._Carregar_Por_Origem_1(objEstoque, objPedido_Venda_Item, null, null);
        }//Fim do Metodo Carregar

        private Boolean _Carregar_Por_Origem_1(clsEstoque objEstoque, 
                                               clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objEstoque == null || string.IsNullOrWhiteSpace(objEstoque.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objEstoque"));
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsEmpenho_Carregar_Por_Origem");
            objStored.Adicionar_Parametro("@stol_stoc_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objEstoque.ID), false);

            // The first non-null item decides @origem. If all three were null, no @origem
            // parameter would be added at all.
            if (objPedido_Venda_Item != null)
                objStored.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "SELI", false);
            else if (objOrdem_Producao_Item != null)
                objStored.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "POIT", false);
            else if (objOrdem_Servico_Item != null)
                objStored.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "OSIT", false);

            // All three key parameters are always added, with DBNull standing for the items that
            // were not given.
            if (objPedido_Venda_Item != null)
                objStored.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objPedido_Venda_Item.Pkey), false);
            else
                objStored.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            if (objOrdem_Producao_Item != null)
                objStored.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objOrdem_Producao_Item.ID), false);
            else
                objStored.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            if (objOrdem_Servico_Item != null)
                objStored.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objOrdem_Servico_Item.ID), false);
            else
                objStored.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // On no match the current field values are kept, and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            Boolean bRetorno = (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }//Fim do Metodo Carregar

        /// <summary>
        /// These overloads validate warehouse, product and item themselves because
        /// _Carregar_Por_Origem_2 does no checks of its own.
        /// </summary>
        public Boolean Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));

            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));

            return this._Carregar_Por_Origem_2(objAlmoxarifado, objProduto, null, null, objOrdem_Servico_Item);
        }//Fim do Metodo Carregar

        public Boolean Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));

            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));

            return this._Carregar_Por_Origem_2(objAlmoxarifado, objProduto, null, objOrdem_Producao_Item, null);
        }//Fim do Metodo Carregar

        public Boolean Carregar_Por_Origem(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));

            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));

            return this._Carregar_Por_Origem_2(objAlmoxarifado, objProduto, objPedido_Venda_Item, null, null);
        }//Fim do Metodo Carregar

        private Boolean _Carregar_Por_Origem_2(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto,
                                               clsPedido_Venda_Item objPedido_Venda_Item, clsOrdem_Producao_Item objOrdem_Producao_Item, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsEmpenho_Carregar_Por_Origem_2");
            // The product ID is sent as Char text, while the warehouse and item keys are parsed as
            // GUIDs.
            objStored.Adicionar_Parametro("@stol_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
            objStored.Adicionar_Parametro("@stoc_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objAlmoxarifado.Pkey), false);

            if (objPedido_Venda_Item != null)
                objStored.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "SELI", false);
            else if (objOrdem_Producao_Item != null)
                objStored.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "POIT", false);
            else if (objOrdem_Servico_Item != null)
                objStored.Adicionar_Parametro("@origem", System.Data.SqlDbType.VarChar, "OSIT", false);

            if (objPedido_Venda_Item != null)
                objStored.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objPedido_Venda_Item.Pkey), false);
            else
                objStored.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            if (objOrdem_Producao_Item != null)
                objStored.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objOrdem_Producao_Item.ID), false);
            else
                objStored.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            if (objOrdem_Servico_Item != null)
                objStored.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(objOrdem_Servico_Item.ID), false);
            else
                objStored.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            Boolean bRetorno = (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }//Fim do Metodo Carregar

        /// <summary>
        /// Expects at least one row, which every caller checks first. Setting myCarregado lets the
        /// partial Baixar skip a reload. A DBNull origin key becomes an empty string through
        /// ToString, and Salvar treats an empty key as absent.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["stol_pkey"].ToString();
            myStol_stoc_fkey = dsQry.Tables[0].Rows[0]["stol_stoc_fkey"].ToString();
            // Both conversions throw if the column holds DBNull.
            myData_Empenho = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["stol_regi_date"]);
            myQuantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["stol_qty"]);

            // Writes straight into the origin object's fields, so a later insert by Salvar reuses
            // these keys.
            myEmpenho_Origem.myStol_seli_fkey = dsQry.Tables[0].Rows[0]["stol_seli_fkey"].ToString();
            myEmpenho_Origem.myStol_poit_fkey = dsQry.Tables[0].Rows[0]["stol_poit_fkey"].ToString();
            myEmpenho_Origem.myStol_osit_fkey = dsQry.Tables[0].Rows[0]["stol_osit_fkey"].ToString();
        }//Fim do Metodo Carregar_Campos

        #endregion .[Métodos de Carregamento]............................................

        #region _[Métodos Principais]____________________________________________
        /// <summary>
        /// Rejects an empty stock key and any quantity of zero or less. An empty ID selects the
        /// insert procedure, which also receives the origin keys, the computer name and a return
        /// parameter for the new key. Otherwise the update procedure is used. Both paths then
        /// receive the stock key and the quantity.
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(myStol_stoc_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Estoque"));

            if (myQuantidade <= 0)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quantidade"));

            Stored_Procedure objStored;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored = new Stored_Procedure("sp_EVRANO_clsEmpenho_Empenhar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
                
                // Each empty origin key is sent as DBNull, and each filled key must parse as a
                // GUID.
                if (!string.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_seli_fkey))
                    objStored.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myEmpenho_Origem.myStol_seli_fkey), false);
                else
                    objStored.Adicionar_Parametro("@stol_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

                if (!string.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_poit_fkey))
                    objStored.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myEmpenho_Origem.myStol_poit_fkey), false);
                else
                    objStored.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

                if (!string.IsNullOrWhiteSpace(myEmpenho_Origem.myStol_osit_fkey))
                    objStored.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myEmpenho_Origem.myStol_osit_fkey), false);
                else
                    objStored.Adicionar_Parametro("@stol_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

                objStored.Adicionar_Parametro("@nome_computador", System.Data.SqlDbType.VarChar, myNome_Computador, false);
            }
            else
            {
                objStored = new Stored_Procedure("sp_EVRANO_clsEmpenho_Empenhar_Atualizar");
            }

            objStored.Adicionar_Parametro("@stol_stoc_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myStol_stoc_fkey), false);
            // The double quantity is sent as a Decimal parameter.
            objStored.Adicionar_Parametro("@quantidade", System.Data.SqlDbType.Decimal, myQuantidade, false);
           
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still empty here only on the insert path, so the returned key is stored and
            // the object marked loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }

            objStored = null;
        }//Fim Metodo Salvar

        private void Excluir()
        {
            
        }

        /// <summary>
        /// Sets the quantity to 0 through Atualizar, so it needs a saved ID.
        /// </summary>
        public void Cancelar()
        {
            this.Atualizar(0);
        }//Fim do Metodo Cancelar

        #endregion .[Métodos Principais]......................................................

        /// <summary>
        /// Acts on the records for the given production-order item through the supplied connection,
        /// not through an instance. It does no argument checks and does not route errors through
        /// Traduzir_Erro, so a null item throws directly.
        /// </summary>
        public static void Cancelar(ConexaoSqlClient objConexao, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsEmpenho_Cancelar_Poit");
            objStored.Adicionar_Parametro("@stol_poit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao_Item.ID), false);
            objConexao.Executar_Stored_Procedure(objStored);
        }//Fim do Metodo Cancelar

        #region _[Métodos Auxiliares]___________________________________________________________________________

        /// <summary>
        /// Writes a new quantity for this ID. Zero is accepted, which is what Cancelar relies on,
        /// and negatives are rejected. myQuantidade is changed only after the procedure returns, so
        /// a failed call leaves the in-memory value unchanged.
        /// </summary>
        public void Atualizar(double dNova_Quantidade)
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            if (dNova_Quantidade < 0)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("dNova_Quantidade"));

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsEmpenho_Atualizar");

            //Próprios Parametros
            objStored.Adicionar_Parametro("@stol_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            objStored.Adicionar_Parametro("@Qtde", System.Data.SqlDbType.Decimal, dNova_Quantidade, false);

            myConexao.Executar_Stored_Procedure(objStored);

            myQuantidade = dNova_Quantidade;
            objStored = null;
        }//Fim do Metodo Atualizar

        /// <summary>
        /// After the write-off procedure, ID is cleared through the property, so the object looks
        /// unsaved and a following Salvar would insert a new record.
        /// </summary>
        public void Baixar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsEmpenho_Baixar");
            objStored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, myID, false);
            myConexao.Executar_Stored_Procedure(objStored);
            ID = string.Empty;

            objStored = null;
        }//Fim do Metodo Baixar

        /// <summary>
        /// Splits off and writes off part of the quantity. This record is cut down to the partial
        /// amount and written off, then a new record holding the remainder is inserted. Example:
        /// with 10 and a partial of 3, Atualizar(3) sets this record to 3 and Baixar writes it off.
        /// Salvar then inserts a new record of 7 with the same stock and origin keys, and ID
        /// becomes the new key.
        /// </summary>
        public void Baixar(Double dQuantidade_Parcial)
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Makes sure myQuantidade reflects the stored record before the comparison.
            if (!myCarregado) this.Carregar();

            // The partial amount must be strictly smaller than the current one, so 10 against 10
            // throws. A negative amount passes this check but is rejected by Atualizar inside the
            // transaction.
            if (myQuantidade <= dQuantidade_Parcial)
                throw Erros.Traduzir_Erro(new Exception("A quantidade informada para baixa parcial deve ser inferior à quantidade atual do empenho"));

            // Computed before Atualizar overwrites myQuantidade with the partial amount. Because
            // the partial is below the current value, the remainder is positive and passes the
            // check in Salvar.
            double dNova_Quantidade = myQuantidade - dQuantidade_Parcial;
            myConexao.Transacao_Begin();
            try
            {
                this.Atualizar(dQuantidade_Parcial);                                                              
                this.Baixar();
                ID = string.Empty;
                Quantidade = dNova_Quantidade;
                // ID is empty at this point, so Salvar takes the insert path and uses the current
                // Nome_Computador.
                Salvar();
            }
            catch
            {
                // Any failure in the three steps rolls back all of them and rethrows the original
                // exception.
                myConexao.Transacao_Rollback();
                throw;
            }
            myConexao.Transacao_Commit(false);

        }//Fim do Metodo Baixar

        #endregion
    }//Fim da Classe
}
