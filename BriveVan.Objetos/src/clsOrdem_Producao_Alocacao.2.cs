/*
 * Represents one allocation record of a production order and stores it through stored procedures
 * on the connection inherited from ClasseBase. It holds three foreign keys as strings:
 * programming, order item and product. The matching objects load lazily on first read and stay
 * cached until a setter or _Carregar_Campos replaces them. Inserir checks the keys, makes the GUID
 * Pkey locally and takes the integer ID from the procedure's return value. Carregar, Excluir, the
 * balance updates and the picking total all need that ID first.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Alocacao : ClasseBase
    {
        /// <summary>
        /// Key of the production programming; Inserir requires it and parses it as a GUID.
        /// </summary>
        private string myPrhy_prom_fkey = string.Empty;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;

        /// <summary>
        /// Product key, sent as character data rather than a GUID. Inserir does not check it, so it
        /// may be empty.
        /// </summary>
        private string myPrhy_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        private decimal td = 0;

        /// <summary>
        /// Key of the production order item; Inserir requires it and parses it as a GUID.
        /// </summary>
        private string myPrhy_poit_fkey = string.Empty;
        private clsOrdem_Producao_Item myOrdem_Producao_Item = null;
        public decimal Saldo_Alocado
        {
            get
            {
                return td;
            }
            set
            {
                td = value;
            }
        }

        public clsOrdem_Producao_Item Ordem_Producao_Item
        {
            get
            {
                // Loads only once. After the first read the cached object is returned even if the
                // database row changes, until a setter or _Carregar_Campos clears it. With an
                // empty key the getter returns null and does not touch the database.
                if (myOrdem_Producao_Item == null && myPrhy_poit_fkey != string.Empty)
                {
                    // With an open shared connection the item loads on it and joins any
                    // transaction running there. Otherwise it gets its own connection from the
                    // connection string, and Fechar closes that one so no connection stays open
                    // after the read.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao);
                        // The item is looked up by its ID, whereas product and programming are
                        // looked up by Pkey.
                        myOrdem_Producao_Item.ID = myPrhy_poit_fkey;
                        myOrdem_Producao_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Item.ID = myPrhy_poit_fkey;
                        myOrdem_Producao_Item.Carregar();
                        myOrdem_Producao_Item.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Item;
            }
            set
            {
                myOrdem_Producao_Item = value;
                // Keeps the key in step with the object; assigning null clears the key to the
                // empty string, so the getter then does not lazy-load.
                myPrhy_poit_fkey = myOrdem_Producao_Item?.ID ?? string.Empty;
            }
        }

        public clsProduto Produto
        {
            get
            {
                // Same lazy-load pattern as Ordem_Producao_Item, keyed by the product Pkey.
                if (myProduto == null && myPrhy_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPrhy_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPrhy_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                myPrhy_prod_fkey = myProduto?.Pkey ?? string.Empty;
            }
        }

        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                // Same lazy-load pattern, keyed by the programming Pkey.
                if (myOrdem_Producao_Programacao == null && myPrhy_prom_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myPrhy_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myPrhy_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                // As in the other setters, assigning null clears the key to empty.
                myPrhy_prom_fkey = myOrdem_Producao_Programacao?.Pkey ?? string.Empty;
            }
        }

        /// <summary>
        /// GUID text set by Inserir or read back by Carregar; empty until then.
        /// </summary>
        public string Pkey
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Integer database key returned by the insert procedure. Carregar, Excluir and the update
        /// methods all throw when it is blank.
        /// </summary>
        public string ID
        {
            get;
            set;
        } = string.Empty;

        public clsOrdem_Producao_Alocacao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Producao_Alocacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Alocacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        private void Salvar()
        {

        }

        /// <summary>
        /// Each call makes a fresh Pkey, so calling it twice creates two rows with different keys
        /// rather than updating the first.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPrhy_prom_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Programação"));
            }

            if (string.IsNullOrWhiteSpace(myPrhy_poit_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Item da OP"));
            }

            // Only negatives are rejected; a balance of 0 passes and is inserted.
            if (Saldo_Alocado < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Saldo_Alocado"));
            }

            

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Inserir");
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // Pkey is made here, not by the database, so any value the caller set is overwritten.
            Pkey = Guid.NewGuid().ToString();
            objStored_Procedure.Adicionar_Parametro("@prhy_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            // Both keys must be GUID text, or Guid.Parse throws FormatException. That happens
            // before the try block, so the error does not pass through Erros.Traduzir_Erro.
            objStored_Procedure.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrhy_prom_fkey));
            objStored_Procedure.Adicionar_Parametro("@prhy_poit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrhy_poit_fkey));
            objStored_Procedure.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, myPrhy_prod_fkey);
            objStored_Procedure.Adicionar_Parametro("@prhy_saldo_alocado", SqlDbType.Decimal, Saldo_Alocado);
            // The valuation type is always sent as the fixed value "M"; no property exposes it.
            objStored_Procedure.Adicionar_Parametro("@prhy_tipo_valorizacao", SqlDbType.Char, "M");


            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                // The return parameter holds the new integer ID. For example, a return of 57 makes
                // ID "57", which the other methods then send as @ID or @prhy_id.
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row was found and false when the ID matches nothing. In the false
        /// case the fields keep their earlier values.
        /// </summary>
        public bool Carregar()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, eTipo_Retorno_SP.eDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }
            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The data set can be disposed here because the fields have already been copied out of
            // it.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row. It nulls each cached related object right after its key, so
        /// the lazy getters reload from the new keys instead of returning objects from an earlier
        /// record.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            //Pkey
            Pkey = dsQry.Tables[0].Rows[0]["prhy_pkey"].ToString();
            ID = dsQry.Tables[0].Rows[0]["prhy_id"].ToString();
            myPrhy_prom_fkey = dsQry.Tables[0].Rows[0]["prhy_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;
            myPrhy_prod_fkey = dsQry.Tables[0].Rows[0]["prhy_prod_fkey"].ToString();
            myProduto = null;
            myPrhy_poit_fkey = dsQry.Tables[0].Rows[0]["prhy_poit_fkey"].ToString();
            myOrdem_Producao_Item = null;
            // Convert.ToDecimal throws if the column holds DBNull.
            Saldo_Alocado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prhy_saldo_alocado"]);
        }

        /// <summary>
        /// Deletes by ID only; the fields in memory keep their values.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Excluir");
            objStored_Procedure.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns 0 when the procedure yields no rows, otherwise the Quantidade column of the
        /// first row.
        /// </summary>
        public decimal Pegar_Total_Picking_ou_Conferido()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Pegar_Total_Picking_ou_Conferido");
            objStored_Procedure.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return 0;
            else
                return Convert.ToDecimal(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]);
        }

        /// <summary>
        /// Writes the deviation balance straight to the database; this class has no property for
        /// it.
        /// </summary>
        public void Atualizar_Saldo_Desvio(decimal dSaldo)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Atualizar_Saldo_Desvio");
            objStored_Procedure.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);
            objStored_Procedure.Adicionar_Parametro("@prhy_saldo_desvio", SqlDbType.Decimal, dSaldo);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        /// <summary>
        /// Updates the stored allocated balance but not the Saldo_Alocado property, so the object
        /// shows the old value until Carregar runs again.
        /// </summary>
        public void Atualizar_Saldo_Alocado(decimal dSaldo)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Atualizar_Saldo_Alocado");
            objStored_Procedure.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);
            objStored_Procedure.Adicionar_Parametro("@prhy_saldo_alocado", SqlDbType.Decimal, dSaldo);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }
    }
}
