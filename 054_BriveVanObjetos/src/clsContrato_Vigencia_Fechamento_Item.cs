/*
 * Holds one item line of a contract validity closing: the parent closing, the product, the
 * quantity, the initial and final unit prices, and notes. Items are only inserted, loaded by ID
 * and deleted; this class offers no update. The parent closing and the product are fetched lazily
 * from key fields, on the shared connection when it is open and on a short-lived connection of
 * their own otherwise.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using EVRANO;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Fechamento_Item", "cvfit_id", false)]
    public class clsContrato_Vigencia_Fechamento_Item : ClasseBaseV2<clsContrato_Vigencia_Fechamento_Item>
    {
        /// <summary>
        /// Holds int.MinValue until Inserir or Carregar sets it; Carregar and Excluir throw while
        /// it holds that value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Parent key, set only through the Fechamento setter or by Carregar. Inserir refuses to
        /// run while it is int.MinValue.
        /// </summary>
        private int myCvfit_cvfch_id = int.MinValue;
        public int Fechamento_ID
        {
            get { return myCvfit_cvfch_id; }
        }

        private clsContrato_Vigencia_Fechamento myFechamento = null;
        public clsContrato_Vigencia_Fechamento Fechamento
        {
            get
            {
                // Loading the parent closing also loads all of its items as new objects, so this
                // item is a different instance from its copy in Fechamento.Itens.
                if (myFechamento == null && myCvfit_cvfch_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFechamento = new clsContrato_Vigencia_Fechamento(mySessao, myConexao);
                        myFechamento.ID = myCvfit_cvfch_id;
                        myFechamento.Carregar();
                    }
                    else
                    {
                        myFechamento = new clsContrato_Vigencia_Fechamento(mySessao, myConexao.String_Conexao);
                        myFechamento.ID = myCvfit_cvfch_id;
                        myFechamento.Carregar();
                        myFechamento.Conexao.Fechar();
                    }

                }
                return myFechamento;
            }
            set
            {
                myFechamento = value;
                if (value != null)
                    myCvfit_cvfch_id = myFechamento.ID;
                else
                    myCvfit_cvfch_id = int.MinValue;
            }
        }

        /// <summary>
        /// Product key, sent as Char on insert; the Produto setter copies the product's ID here.
        /// </summary>
        private string myCvfit_prod_fkey = string.Empty;
        public string Produto_ID
        {
            get { return myCvfit_prod_fkey; }
        }
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myCvfit_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myCvfit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myCvfit_prod_fkey;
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
                    myCvfit_prod_fkey = myProduto.ID;
                else
                    myCvfit_prod_fkey = string.Empty;
            }
        }
        /// <summary>
        /// These hold double.MinValue until they are set or loaded. Inserir passes them through
        /// unchanged, the quantity as Decimal and both prices as Money.
        /// </summary>
        public double Quantidade { get; set; } = double.MinValue;
        public double Unitario_Inicial { get; set; } = double.MinValue;
        public double Unitario_Final { get; set; } = double.MinValue;
        public string Observacoes { get; set; } = string.Empty;

        #region construtores
        public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao) :
            base(objSessao)
        { }

        public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        { }

        public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        { }
        #endregion

        #region métodos
        public void Inserir()
        {
            // The only precondition checked: a parent closing must be attached, otherwise a
            // CampoNaoPreenchido error naming Fechamento is thrown.
            if (myCvfit_cvfch_id == int.MinValue)
                throw (Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("Fechamento")));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Inserir");
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            
            objStored.Adicionar_Parametro("@cvfit_cvfch_id", SqlDbType.Int, this.myCvfit_cvfch_id);
            objStored.Adicionar_Parametro("@cvfit_prod_fkey", SqlDbType.Char, this.myCvfit_prod_fkey);
            objStored.Adicionar_Parametro("@cvfit_quantidade", SqlDbType.Decimal, this.Quantidade);
            objStored.Adicionar_Parametro("@cvfit_unitario_inicial", SqlDbType.Money, this.Unitario_Inicial);
            objStored.Adicionar_Parametro("@cvfit_unitario_final", SqlDbType.Money, this.Unitario_Final);
            objStored.Adicionar_Parametro("@cvfit_observacoes", SqlDbType.VarChar, this.Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                // ID is assigned inside the try, so after a failed insert it stays int.MinValue
                // and a retry inserts again.
                this.ID = Convert.ToInt32(objStored.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Carregar_ID");
            objStored.Adicionar_Parametro("@cvfit_id", SqlDbType.Char, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, nothing changes and Carregar returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }
            bool verificaCarregar = (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return verificaCarregar;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfit_id"]);
            this.myCvfit_cvfch_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfit_cvfch_id"]);
            // The cached parent and product are cleared so they reload for the new keys.
            this.myFechamento = null;
            this.myCvfit_prod_fkey = dsQry.Tables[0].Rows[0]["cvfit_prod_fkey"].ToString();
            this.myProduto = null;
            this.Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cvfit_quantidade"]);
            this.Unitario_Inicial = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cvfit_unitario_inicial"]);
            this.Unitario_Final = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cvfit_unitario_final"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["cvfit_observacoes"].ToString();
        }

        /// <summary>
        /// Deletes only this item's row; a parent object already loaded keeps this item in its
        /// Itens list.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Excluir");
            objStored.Adicionar_Parametro("@cvfit_id", SqlDbType.Int, this.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
