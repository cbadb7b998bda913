/*
 * Represents one item of a service order and keeps it in the database through stored procedures
 * run on the inherited connection. Salvar inserts when ID is blank and updates otherwise, Carregar
 * fills the fields from the row matching ID, and Excluir deletes that row. The related order and
 * product are held as key strings and built on first access, either on the shared connection or on
 * their own short-lived one. The separation methods call procedures that record picked quantities
 * for the item and read the quantity still pending, and both need ID set first.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Servico_Item : ClasseBase
    {
        /// <summary>
        /// Built lazily from myOsit_Oser_Fkey on first get and cached until the setter replaces it.
        /// The setter reads value.Pkey straight away, so it needs a non-null order.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if (myOrdem_Servico == null && myOsit_Oser_Fkey != string.Empty)
                {
                    // When the shared connection is open, the order reuses it. Otherwise it gets
                    // its own connection from the connection string, and that connection is closed
                    // right after loading so it is not left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);

                        myOrdem_Servico.Pkey = myOsit_Oser_Fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);

                        myOrdem_Servico.Pkey = myOsit_Oser_Fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                myOsit_Oser_Fkey = myOrdem_Servico.Pkey;
            }
        }

        /// <summary>
        /// Works like Ordem_Servico but keys on the product's ID. A blank or whitespace key leaves
        /// the getter returning null.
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
                // Assigning null clears the key, so the getter will not try to reload a product
                // afterwards.
                if (value != null) myProd_fkey = myProduto.ID; else myProd_fkey = string.Empty;
            }
        }

        /// <summary>
        /// A blank ID means the item has not been saved yet. Salvar uses this to choose between
        /// insert and update.
        /// </summary>
        public string ID { get; set; } = string.Empty;


        /// <summary>
        /// Foreign keys are held as strings next to their cached objects. Insert and
        /// Registrar_Separacao parse the order key with new Guid, so it must hold a GUID string by
        /// then.
        /// </summary>
        private string myOsit_Oser_Fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;
        private string myProd_fkey = string.Empty;
        private clsProduto myProduto = null;

        /// <summary>
        /// Real and predicted values are doubles here and are sent as SqlDbType.Decimal.
        /// </summary>
        public double Quantidade_Real { get; set; } = 0;
        public double Unitario_Real { get; set; } = 0;
        public double Quantidade_Prevista { get; set; } = 0;
        public double Unitario_Previsto { get; set; } = 0;
        public bool Movimenta_Estoque { get; set; } = false;
        public bool Sai_na_Nota { get; set; } = false;
        public bool Sai_Impresso { get; set; } = false;
        public bool Em_Garantia { get; set; } = false;
        public string Observacoes { get; set; } = string.Empty;
        public string Lote { get; set; } = string.Empty;


        /// <summary>
        /// The three constructors differ only in how the base class gets its connection: from the
        /// session alone, from a connection string, or from an existing ConexaoSqlClient.
        /// </summary>
        public clsOrdem_Servico_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Servico_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Servico_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Excluir()
        {
            // A blank ID is rejected before any database call. A non-blank ID that is not a GUID
            // would instead throw from new Guid.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Exclusao = new Stored_Procedure("sp_clsOrdem_Servico_Item_Excluir");

            objSP_Exclusao.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, new Guid(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Exclusao);
            }
            catch (Exception ObjErro)
            {
                throw Erros.Traduzir_Erro(ObjErro);
            }
        }

        public void Salvar()
        {
            Stored_Procedure objSP_Salvar;
            // The insert/update choice is captured before ID is overwritten below, so the catch
            // block still knows whether to roll the key back.
            bool bInserir = string.IsNullOrWhiteSpace(ID);

            if (string.IsNullOrWhiteSpace(ID))
            {
                // The key is generated on the client and passed as osit_pkey. Example: ID is "",
                // bInserir is true, ID becomes a new GUID string, and the insert procedure runs
                // with it.
                ID = Guid.NewGuid().ToString();
                objSP_Salvar = new Stored_Procedure("sp_clsOrdem_Servico_Item_Salvar_Inserir");
                objSP_Salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
                objSP_Salvar.Adicionar_Parametro("osit_pkey", SqlDbType.UniqueIdentifier, new Guid(ID), false);
                // The order key, product key, consumption flag (always false) and batch are sent
                // only on insert. The update procedure gets just the key and the shared fields
                // added below.
                objSP_Salvar.Adicionar_Parametro("osit_oser_fkey", SqlDbType.UniqueIdentifier, new Guid(myOsit_Oser_Fkey), false);
                objSP_Salvar.Adicionar_Parametro("osit_prod_fkey", SqlDbType.Char, myProd_fkey, false);
                objSP_Salvar.Adicionar_Parametro("osit_consumo", SqlDbType.Bit, false, false);
                objSP_Salvar.Adicionar_Parametro("osit_lote", SqlDbType.VarChar, Lote, false);
            }
            else
            {
                objSP_Salvar = new Stored_Procedure("sp_clsOrdem_Servico_Item_Salvar_Atualizar");
                objSP_Salvar.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, new Guid(ID), false);
            }

            // These fields go to both procedures, so they are the values an update can change.
            objSP_Salvar.Adicionar_Parametro("osit_qtde", SqlDbType.Decimal, Quantidade_Real, false);
            objSP_Salvar.Adicionar_Parametro("osit_unit_price", SqlDbType.Decimal, Unitario_Real, false);
            objSP_Salvar.Adicionar_Parametro("osit_movi_estoque", SqlDbType.Bit, Movimenta_Estoque, false);
            objSP_Salvar.Adicionar_Parametro("osit_sai_nota", SqlDbType.Bit, Sai_na_Nota, false);
            objSP_Salvar.Adicionar_Parametro("osit_sai_impresso", SqlDbType.Bit, Sai_Impresso, false);
            objSP_Salvar.Adicionar_Parametro("osit_garantia", SqlDbType.Bit, Em_Garantia, false);
            objSP_Salvar.Adicionar_Parametro("osit_qtde_prev", SqlDbType.Decimal, Quantidade_Prevista, false);
            objSP_Salvar.Adicionar_Parametro("osit_unit_price_prev", SqlDbType.Decimal, Unitario_Previsto, false);
            objSP_Salvar.Adicionar_Parametro("osit_memo", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Salvar);
            }
            catch (Exception ObjErro)
            {
                // After a failed insert, ID goes back to blank so the next Salvar inserts again
                // rather than updating a row that was never written.
                if (bInserir) ID = string.Empty;
                throw Erros.Traduzir_Erro(ObjErro);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP_Salvar.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Loads by ID only, using the first row of the first table returned.
            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsOrdem_Servico_Item_Carregar_ID");

            objSP_Carregar.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, new Guid(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP_Carregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ObjErro)
            {
                throw Erros.Traduzir_Erro(ObjErro);
            }

            // With no matching row, the fields keep their current values and the method returns
            // false rather than throwing.
            if (objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP_Carregar.Retorno_DataSet);
            }

            bool bRetorno = objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The dataset is disposed once its row has been copied into the properties.
            objSP_Carregar.Retorno_DataSet.Dispose();
            objSP_Carregar = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Clearing myProduto makes the next Produto get reload from the newly read key. The
            // order key is not read from the row, so myOsit_Oser_Fkey keeps whatever it held
            // before.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["osit_pkey"].ToString();
            myProduto = null;
            myProd_fkey = dsQry.Tables[0].Rows[0]["osit_prod_fkey"].ToString();
            Quantidade_Real = Convert.ToDouble(dsQry.Tables[0].Rows[0]["osit_qtde"]);
            Unitario_Real = Convert.ToDouble(dsQry.Tables[0].Rows[0]["osit_unit_price"]);
            Quantidade_Prevista = Convert.ToDouble(dsQry.Tables[0].Rows[0]["osit_qtde_prev"]);
            Unitario_Previsto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["osit_unit_price_prev"]);
            Movimenta_Estoque = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_movi_estoque"]);
            Sai_na_Nota = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_sai_nota"]);
            Sai_Impresso = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_sai_impresso"]);
            Em_Garantia = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osit_garantia"]);
            Observacoes = dsQry.Tables[0].Rows[0]["osit_memo"].ToString();
            Lote = dsQry.Tables[0].Rows[0]["osit_lote"].ToString();
        }

        /// <summary>
        /// Records a separation for this item. It sends the session ID, the order and item keys,
        /// the product key given by the caller, the quantity, and optional location and notes.
        /// </summary>
        public void Registrar_Separacao(string sProd_Pkey, double dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Separacao = new Stored_Procedure("sp_clsOrdem_Servico_Item_Registrar_Separacao");

            objSP_Separacao.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP_Separacao.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, new Guid(myOsit_Oser_Fkey), false);
            objSP_Separacao.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, new Guid(ID), false);
            objSP_Separacao.Adicionar_Parametro("@spitn_oser_itens_prod_fkey", SqlDbType.Char, sProd_Pkey, false);
            objSP_Separacao.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade, false);
            objSP_Separacao.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao, false);
            objSP_Separacao.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes, false);

            // Unlike Salvar and Excluir, errors from this call reach the caller without going
            // through Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(objSP_Separacao);
        }

        public double Pegar_Qtde_Pendente_Separacao()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Separacao = new Stored_Procedure("sp_clsOrdem_Servico_Item_Pegar_Qtde_Pendente_Separacao");
            objSP_Separacao.Adicionar_Parametro("@osit_pkey", SqlDbType.UniqueIdentifier, new Guid(ID), false);
            // The pending quantity comes back through this decimal return parameter, which is
            // converted to double after the call.
            objSP_Separacao.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);

            myConexao.Executar_Stored_Procedure(objSP_Separacao);

            return Convert.ToDouble(objSP_Separacao.Retorno_Valor);
        }
    }
}
