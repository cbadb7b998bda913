/*
 * Represents one item inside a volume, with a lot, notes, a quantity and product text. It links to
 * its parent volume, a fiscal-note item, a production-order allocation and a sales release item,
 * each kept as a key and loaded lazily. Inserir requires a parent volume and at least one of the
 * other three links, generates a GUID ID and inserts the row through a stored procedure. Carregar
 * reads the row by ID, and _Carregar_Campos refreshes the fields and drops cached links.
 * Atualizar_Quantidade changes only the stored quantity of an existing row. The volume class fills
 * its Itens list by setting each item's ID and calling Carregar here.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Every link follows one pattern: a key field, a cached object, a getter that loads on demand,
    /// and a setter that copies the object's key back.
    /// </summary>
    public class clsNota_Fiscal_Propria_Volume_Item : ClasseBase
    {
        /// <summary>
        /// GUID string of the parent volume. Inserir requires it and parses it with Guid.Parse.
        /// </summary>
        private string myFivd_fiov_fkey = String.Empty;
        private clsNota_Fiscal_Propria_Volume myNota_Fiscal_Propria_Volume = null;
        /// <summary>
        /// Key of the fiscal-note item, sent as Char.
        /// </summary>
        private string myFivd_fiot_fkey = String.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        /// <summary>
        /// Allocation key held as text and sent as Int by Inserir. Empty means no allocation.
        /// </summary>
        private string myFivd_prhy_id = String.Empty;
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao = null;
        private string myFivd_solbi_id = String.Empty;
        /// <summary>
        /// Backs the Pedido_Venda_Solicitacao_Liberacao_Item property and is keyed by
        /// myFivd_solbi_id.
        /// </summary>
        private clsPedido_Venda_Solicitacao_Liberacao_Item myInvoice = null;

        #region Propriedades

        public string ID { get; set; } = string.Empty;
        public string Lote { get; set; } = String.Empty;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Sent as Decimal. Atualizar_Quantidade writes a new value to the database without
        /// changing this property.
        /// </summary>
        public double Quantidade { get; set; } = 0;

        /// <summary>
        /// Parent volume, loaded by its ID.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume Nota_Fiscal_Propria_Volume
        {
            get
            {
                if (myNota_Fiscal_Propria_Volume == null && (myFivd_fiov_fkey != string.Empty))
                {
                    // Reuses the shared connection when it is open; otherwise the volume opens a
                    // private connection and closes it after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(mySessao, myConexao);
                        myNota_Fiscal_Propria_Volume.ID = myFivd_fiov_fkey;
                        myNota_Fiscal_Propria_Volume.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Volume.ID = myFivd_fiov_fkey;
                        myNota_Fiscal_Propria_Volume.Carregar();
                        myNota_Fiscal_Propria_Volume.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Volume;
            }
            set
            {
                myNota_Fiscal_Propria_Volume = value;
                // Keeps the parent key equal to the assigned volume's ID so Inserir sends the
                // right parent.
                myFivd_fiov_fkey = myNota_Fiscal_Propria_Volume?.ID;
            }
        }

        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // The fiscal-note item is looked up by Pkey, not ID.
                if (myNota_Fiscal_Propria_Item == null && (myFivd_fiot_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.Pkey = myFivd_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.Pkey = myFivd_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;
                // The ?. operator leaves the key null when the item is cleared.
                myFivd_fiot_fkey = myNota_Fiscal_Propria_Item?.Pkey;
            }
        }

        /// <summary>
        /// Written by Inserir but not read back by _Carregar_Campos, so after Carregar it keeps its
        /// earlier value.
        /// </summary>
        public string Produto_Descricao { get; set; } = String.Empty;

        public string Produto_Apelido { get; set; }  = String.Empty;

        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                // Loads the allocation only when a non-blank key exists and nothing is cached.
                if (myOrdem_Producao_Alocacao == null && !myFivd_prhy_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                        myOrdem_Producao_Alocacao.ID = myFivd_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Alocacao.ID = myFivd_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                        myOrdem_Producao_Alocacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Alocacao;
            }
            set
            {
                myOrdem_Producao_Alocacao = value;
                // Assigning null empties the key, so Inserir sends DBNull for the allocation.
                if (value != null)
                    myFivd_prhy_id = myOrdem_Producao_Alocacao.ID;
                else
                    myFivd_prhy_id = String.Empty;
            }
        }

        public clsPedido_Venda_Solicitacao_Liberacao_Item Pedido_Venda_Solicitacao_Liberacao_Item
        {
            get
            {
                // Uses the myInvoice cache field and the solbi key; the load rule matches the
                // other links.
                if (myInvoice == null && !myFivd_solbi_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInvoice = new clsPedido_Venda_Solicitacao_Liberacao_Item(mySessao, myConexao);
                        myInvoice.ID = myFivd_solbi_id;
                        myInvoice.Carregar();
                    }
                    else
                    {
                        myInvoice = new clsPedido_Venda_Solicitacao_Liberacao_Item(mySessao, myConexao.String_Conexao);
                        myInvoice.ID = myFivd_solbi_id;
                        myInvoice.Carregar();
                        myInvoice.Conexao.Fechar();
                    }
                }

                return myInvoice;
            }
            set
            {
                myInvoice = value;
                // Assigning null empties the key, so Inserir sends DBNull for the release item.
                if (value != null)
                    myFivd_solbi_id = myInvoice.ID;
                else
                    myFivd_solbi_id = String.Empty;
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Constructors match ClasseBase. The shared-connection form is the one the volume uses
        /// when it builds its items.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            
        }

        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            
        }

        #endregion

        #region Métodos

        private void Salvar()
        {

        }

        /// <summary>
        /// Validates the links, assigns a fresh GUID as ID and inserts the row. The ID is replaced
        /// on each call.
        /// </summary>
        public void Inserir()
        {
            // A parent volume is mandatory, unlike the other links.
            if (myFivd_fiov_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria Volume"));
            }

            // At least one of the fiscal-note item, allocation or release item must be set.
            // Setting any single one of them passes this check.
            if (myFivd_fiot_fkey.IsNullOrWhiteSpace() && myFivd_prhy_id.IsNullOrWhiteSpace() && myFivd_solbi_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria Item/OP Alocacao Item"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Inserir");

            ID = Guid.NewGuid().ToString();

            objStored_Procedure.Adicionar_Parametro("@fivd_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            // Guid.Parse runs before the try block, so a parent key that is not a GUID raises an
            // untranslated FormatException.
            objStored_Procedure.Adicionar_Parametro("@fivd_fiov_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myFivd_fiov_fkey), false);

            // Each optional link that is not set is sent as DBNull, so the column stores null.
            if (!myFivd_fiot_fkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@fivd_fiot_fkey", System.Data.SqlDbType.Char, myFivd_fiot_fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@fivd_fiot_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            if (!myFivd_prhy_id.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@fivd_prhy_id", System.Data.SqlDbType.Int, myFivd_prhy_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@fivd_prhy_id", System.Data.SqlDbType.Int, DBNull.Value, false);

            if (!myFivd_solbi_id.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@fivd_solbi_id", System.Data.SqlDbType.Int, myFivd_solbi_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@fivd_solbi_id", System.Data.SqlDbType.Int, DBNull.Value, false);

            objStored_Procedure.Adicionar_Parametro("@fivd_qty", System.Data.SqlDbType.Decimal, Quantidade, false);
            objStored_Procedure.Adicionar_Parametro("@fivd_lote_numero", System.Data.SqlDbType.VarChar, Lote, false);
            objStored_Procedure.Adicionar_Parametro("@fivd_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            // Product description and alias go only into the insert; no method here reads them
            // back.
            objStored_Procedure.Adicionar_Parametro("@fivd_prod_desc", System.Data.SqlDbType.VarChar, Produto_Descricao, false);
            objStored_Procedure.Adicionar_Parametro("@fivd_prod_alia", System.Data.SqlDbType.VarChar, Produto_Apelido, false);

            //4- Executar a SP
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // Marks the object as loaded only after the insert returns without an exception.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                //5- Traduz a mensagem de erro
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes by ID. A non-GUID ID fails in Guid.Parse before the try block, so the error is
        /// not translated.
        /// </summary>
        public void Excluir()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Excluir");

            objStored_Procedure.Adicionar_Parametro("@fivd_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            //4- Executar a SP
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                //5- Traduz a mensagem de erro
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row exists for ID. With no row, the fields stay as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //1- Cria a SP
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Carregar_ID");

            //2- Adiciona os parâmetros e os seus 
            //respectivos valores
            objStored_Procedure.Adicionar_Parametro("@fivd_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            //3- Executar a SP
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                //4- Traduz a mensagem de erro
                throw Erros.Traduzir_Erro(ex);
            }

            // The row count is checked before _Carregar_Campos, which reads row 0 directly.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result set is disposed once its values have been copied.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row into the fields and sets each cached link to null so the getters
        /// reload it from the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            ID = dsQry.Tables[0].Rows[0]["fivd_pkey"].ToString();
            Lote = dsQry.Tables[0].Rows[0]["fivd_lote_numero"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["fivd_memo"].ToString();
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fivd_qty"]);
            myFivd_fiov_fkey = dsQry.Tables[0].Rows[0]["fivd_fiov_fkey"].ToString();
            myNota_Fiscal_Propria_Volume = null;
            myFivd_fiot_fkey = dsQry.Tables[0].Rows[0]["fivd_fiot_fkey"].ToString();
            myNota_Fiscal_Propria_Item = null;
            // A null column becomes an empty string through DBNull.ToString, which the getters
            // read as no allocation.
            myFivd_prhy_id = dsQry.Tables[0].Rows[0]["fivd_prhy_id"].ToString();
            myOrdem_Producao_Alocacao = null;
            myFivd_solbi_id = dsQry.Tables[0].Rows[0]["fivd_solbi_id"].ToString();
            myInvoice = null;
        }

        /// <summary>
        /// Writes a new quantity for this ID only. The Quantidade property keeps its old value
        /// until Carregar runs again.
        /// </summary>
        public void Atualizar_Quantidade(double dQuantidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //1- Cria a SP
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Atualizar_Quantidade");

            //2- Adiciona os parâmetros e os seus 
            //respectivos valores
            objStored_Procedure.Adicionar_Parametro("@fivd_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            // The procedure runs outside any try block, so its errors reach the caller without
            // Erros.Traduzir_Erro translation, unlike Inserir and Excluir.
            objStored_Procedure.Adicionar_Parametro("@fivd_qty", System.Data.SqlDbType.Decimal, dQuantidade, false);

            //3- Executar a SP
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        #endregion
    }
}
