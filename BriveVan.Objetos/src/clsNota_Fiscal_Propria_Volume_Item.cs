/*
 * Maps one row of the volume-item table, which links a fiscal-note volume to the item it carries,
 * to an object and back through stored procedures. Carregar reads the row by ID, and
 * _Carregar_Campos copies its columns into the public fields and the private key strings, clearing
 * each cached related object. The four related-object properties then load those objects lazily
 * from the keys on first read. Inserir generates a new GUID key and writes every field, Excluir
 * deletes by ID, and Atualizar_Quantidade rewrites only the quantity. ID must therefore be set, by
 * the caller or by Inserir, before Carregar, Excluir or Atualizar_Quantidade run.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Works through the session and connection handed to the constructor and kept by ClasseBase as
    /// mySessao and myConexao; every related object it creates is built on that same session.
    /// </summary>
    public class clsNota_Fiscal_Propria_Volume_Item : ClasseBase
    {
        #region Atributos privados

        /// <summary>
        /// Caches for the related objects, each filled on the first read of its property and reset
        /// to null whenever _Carregar_Campos reloads the matching key, so a stale object never
        /// outlives its key.
        /// </summary>
        private clsNota_Fiscal_Propria_Volume myNota_Fiscal_Propria_Volume;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item;
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao;
        /// <summary>
        /// Backs the Pedido_Venda_Solicitacao_Liberacao_Item property and pairs with the key
        /// myFivd_solbi_id.
        /// </summary>
        private clsPedido_Venda_Solicitacao_Liberacao_Item myInvoice;

        #endregion

        #region Campos

        /// <summary>
        /// fivd_pkey, uniqueidentifier
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// fivd_fiov_fkey, uniqueidentifier
        /// </summary>
        private string myFivd_fiov_fkey { get; set; } = string.Empty;
        /// <summary>
        /// fivd_fiot_fkey, char
        /// </summary>
        private string myFivd_fiot_fkey { get; set; } = string.Empty;
        /// <summary>
        /// fivd_qty, decimal
        /// </summary>
        public decimal Quantidade { get; set; }
        /// <summary>
        /// fivd_lote_numero, varchar(50)
        /// </summary>
        public string Lote { get; set; } = string.Empty;
        /// <summary>
        /// fivd_memo, varchar(1000)
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// fivd_prod_desc, varchar(50)
        /// </summary>
        public string Produto_Descricao { get; set; } = string.Empty;
        /// <summary>
        /// fivd_prod_alia, varchar(50)
        /// </summary>
        public string Produto_Apelido { get; set; } = string.Empty;
        /// <summary>
        /// fivd_prhy_id, int
        /// </summary>
        private string myFivd_prhy_id { get; set; } = string.Empty;
        /// <summary>
        /// fivd_solbi_id, int
        /// </summary>
        private string myFivd_solbi_id { get; set; } = string.Empty;

        #endregion

        #region Propriedades

        public clsNota_Fiscal_Propria_Volume Nota_Fiscal_Propria_Volume
        {
            get
            {
                // Loads only when nothing is cached and a key is present; once loaded, the object
                // is reused until the setter or _Carregar_Campos replaces it.
                if (myNota_Fiscal_Propria_Volume == null && myFivd_fiov_fkey != string.Empty)
                {
                    // With an open connection the related object is built on it and loads through
                    // it; otherwise it gets its own connection from the connection string and
                    // closes it right after Carregar, leaving this object's connection as it was.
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

                // Keeps the stored key in step with the assigned object, so Inserir writes the ID
                // of whatever volume was last assigned.
                myFivd_fiov_fkey = myNota_Fiscal_Propria_Volume?.ID;
            }
        }
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Same lazy load as Nota_Fiscal_Propria_Volume, but keyed by the item's Pkey
                // rather than an ID.
                if (myNota_Fiscal_Propria_Item == null && myFivd_fiot_fkey != string.Empty)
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
                // Keeps myFivd_fiot_fkey in step with the assigned item so that Inserir sends its
                // Pkey.
                myFivd_fiot_fkey = myNota_Fiscal_Propria_Item?.Pkey;
            }
        }
        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                // This key is tested with IsNullOrWhiteSpace, so a key made only of blanks counts
                // as absent and nothing is loaded.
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
              // Clearing the object also clears the key, so a later Inserir sends DBNull for
              // @fivd_prhy_id.
              if (value != null)
                {
                    myFivd_prhy_id = myOrdem_Producao_Alocacao.ID;
                }
                else
                {
                    myFivd_prhy_id=string.Empty;
                }
            }
        }
        public clsPedido_Venda_Solicitacao_Liberacao_Item Pedido_Venda_Solicitacao_Liberacao_Item
        {
            get
            {
                // Same lazy load as the other related objects, keyed by myFivd_solbi_id; a blank
                // key leaves the property null.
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
                // Clearing the object also clears the key, so a later Inserir sends DBNull for
                // @fivd_solbi_id.
                if (value != null)
                {
                    myFivd_solbi_id = myInvoice.ID;
                }
                else
                {
                    myFivd_solbi_id = string.Empty;
                }
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Cria uma nova instância de Nota_Fiscal_Propria_Volume_Item.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao) : base(objSessao)
        {
        }
        /// <summary>
        /// Cria uma nova instância de Nota_Fiscal_Propria_Volume_Item.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Cria uma nova instância de Nota_Fiscal_Propria_Volume_Item.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion
        #region Métodos privados
        private void Salvar()
        {

        }
        #endregion
        #region Métodos públicos
        /// <summary>
        /// Inclui este registro na tabela.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure stpInserir;

            // The volume key is required, and at least one of the other three keys must be set.
            // For example, with only myFivd_prhy_id set to "42", the next check passes and fiot
            // and solbi go out as DBNull.
            if (myFivd_fiov_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria Volume"));
            }
            if (myFivd_fiot_fkey.IsNullOrWhiteSpace() && myFivd_prhy_id.IsNullOrWhiteSpace() && myFivd_solbi_id.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria Item/OP Alocacao Item"));
            }

            stpInserir = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Inserir");
            // A fresh GUID replaces any earlier ID on each call, so calling Inserir twice on one
            // instance writes two rows with different keys.
            ID = Guid.NewGuid().ToString();
            stpInserir.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            // Guid.Parse throws FormatException if the volume key is not a GUID, and it does so
            // before any database call is made.
            stpInserir.Adicionar_Parametro("@fivd_fiov_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myFivd_fiov_fkey), false);
            // Each optional key goes out as its string value, or as DBNull when blank, so the
            // procedure always receives every parameter.
            if (!myFivd_fiot_fkey.IsNullOrWhiteSpace())
            {
                stpInserir.Adicionar_Parametro("@fivd_fiot_fkey", SqlDbType.Char, myFivd_fiot_fkey, false);
            }
            else
            {
                stpInserir.Adicionar_Parametro("@fivd_fiot_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (!myFivd_prhy_id.IsNullOrWhiteSpace())
            {
                stpInserir.Adicionar_Parametro("@fivd_prhy_id", SqlDbType.Int, myFivd_prhy_id, false);
            }
            else
            {
                stpInserir.Adicionar_Parametro("@fivd_prhy_id", SqlDbType.Int, DBNull.Value, false);
            }

            if (!myFivd_solbi_id.IsNullOrWhiteSpace())
            {
                stpInserir.Adicionar_Parametro("@fivd_solbi_id", SqlDbType.Int, myFivd_solbi_id, false);
            }
            else
            {
                stpInserir.Adicionar_Parametro("@fivd_solbi_id", SqlDbType.Int, DBNull.Value, false);
            }

            // Text fields are sent as they are, empty strings included, and are never turned into
            // DBNull.
            stpInserir.Adicionar_Parametro("@fivd_qty", SqlDbType.Decimal, Quantidade, false);
            stpInserir.Adicionar_Parametro("@fivd_lote_numero", SqlDbType.VarChar, Lote, false);
            stpInserir.Adicionar_Parametro("@fivd_memo", SqlDbType.VarChar, Observacoes, false);
            stpInserir.Adicionar_Parametro("@fivd_prod_desc", SqlDbType.VarChar, Produto_Descricao, false);
            stpInserir.Adicionar_Parametro("@fivd_prod_alia", SqlDbType.VarChar, Produto_Apelido, false);
            try
            {
                myConexao.Executar_Stored_Procedure(stpInserir);
                // The instance is marked loaded only after the procedure succeeds; on failure the
                // exception is translated and rethrown, and the newly generated ID stays assigned.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Exclui este registro na tabela.
        /// </summary>
        public void Excluir()
        {
            Stored_Procedure stp;


            // Only the ID is used for the delete; all fields stay in memory afterwards.
            if (ID.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            stp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Excluir");
            stp.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(stp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Carrega este registro da tabela.
        /// </summary>
        public bool Carregar()
        {
            Stored_Procedure stp;

            bool Retorno;

            // A blank ID is rejected. A non-GUID ID makes Guid.Parse throw FormatException before
            // the try, so that error is not passed through Traduzir_Erro.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            stp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Carregar_ID");
            stp.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields keep their current values and the method returns
            // false.
            if (stp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stp.Retorno_DataSet);
            }

            Retorno = (stp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            #region Libera Memoria

            // The result DataSet is disposed once its row has been copied into the fields.
            stp.Retorno_DataSet.Dispose();
            stp = null;
            #endregion

            return Retorno;
        }
        /// <summary>
        /// Preenche a instância com valores de um DataSet.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. Null columns become empty strings through ToString,
            // which the related-object getters treat as absent keys. Produto_Descricao and
            // Produto_Apelido are not read here and keep their previous values.
            ID = dsQry.Tables[0].Rows[0]["fivd_pkey"].ToString();
            Lote = dsQry.Tables[0].Rows[0]["fivd_lote_numero"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["fivd_memo"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fivd_qty"]);

            myFivd_fiov_fkey = dsQry.Tables[0].Rows[0]["fivd_fiov_fkey"].ToString();
            // Each cached object is cleared next to its key, so the next property read loads the
            // object matching the new key.
            myNota_Fiscal_Propria_Volume = null;

            myFivd_fiot_fkey = dsQry.Tables[0].Rows[0]["fivd_fiot_fkey"].ToString();
            myNota_Fiscal_Propria_Item = null;

            myFivd_prhy_id = dsQry.Tables[0].Rows[0]["fivd_prhy_id"].ToString();
            myOrdem_Producao_Alocacao = null;

            myFivd_solbi_id = dsQry.Tables[0].Rows[0]["fivd_solbi_id"].ToString();
            myInvoice = null;
        }
        /// <summary>
        /// Writes the given quantity straight to the row identified by ID. The Quantidade field on
        /// this instance is not changed, and exceptions from the call are not passed through
        /// Traduzir_Erro.
        /// </summary>
        public void Atualizar_Quantidade(decimal dQuantidade)
        {
            Stored_Procedure stp;
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            stp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Atualizar_Quantidade");
            stp.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            stp.Adicionar_Parametro("@fivd_qty", SqlDbType.Decimal, dQuantidade, false);

            myConexao.Executar_Stored_Procedure(stp);
        }
        #endregion
    }
}
