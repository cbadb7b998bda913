/*
 * Builds a combined stock position for a product and its counterpart whose code differs only by a
 * leading "*". Carregar loads the requested product and looks up the counterpart by code. It runs
 * _Consultar_Saldo on each side it found, which fills a Saldo_Estoque with per-product totals and
 * the DataSets they came from, then merges those DataSets into the consolidated ones and loads
 * recent purchases, which also sets Lead_Time_Medio. The balance properties only read the two
 * items, so they reflect the last Carregar call and read zero before any load.
 */
using System;
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios._Especifico.AZ
{
    /// <summary>
    /// Every query here runs on myConexao, and mySessao is passed on to new products; both come
    /// from ClasseBaseConexao, and the constructors only forward their arguments to it.
    /// </summary>
    public class Saldo_Estoque_Consolidado : ClasseBaseConexao
    {
        #region Propriedades

        /// <summary>
        /// Saldo do produto bruto. Ex: CORPO DA VÁLVULA INTELLIGENT
        /// </summary>
        public Saldo_Estoque Item_Bruto { get; internal set; }

        /// <summary>
        /// Saldo do produto em estado de fabricação. Ex: *CORPO DA VÁLVULA INTELLIGENT
        /// </summary>
        public Saldo_Estoque Item_Intermediario { get; internal set; }

        /// <summary>
        /// Dataset de empenhos
        /// </summary>
        public System.Data.DataSet Dataset_Empenhos { get; set; }

        /// <summary>
        /// Dataset de encomendas
        /// </summary>
        public System.Data.DataSet Dataset_Encomendas { get; set; }

        /// <summary>
        /// Dataset de ordens de produção de componentes
        /// </summary>
        public System.Data.DataSet Dataset_OP_WELVENOR { get; set; }

        /// <summary>
        /// Dataset das últimas compras
        /// </summary>
        public System.Data.DataSet Dataset_Compras { get; set; }

        /// <summary>
        /// Saldo físico
        /// </summary>
        public double Saldo_Fisico
        {
            // Sums the physical balance of whichever items were loaded and counts a missing side
            // as zero. For example, bruto 12 and intermediário 3 give 15, bruto alone gives 12,
            // and neither gives 0.
            get
            {
                if (this.Item_Bruto != null && this.Item_Intermediario != null)
                {
                    return this.Item_Bruto.Saldo_Fisico + this.Item_Intermediario.Saldo_Fisico;
                }
                else if (this.Item_Bruto != null)
                {
                    return this.Item_Bruto.Saldo_Fisico;
                }
                else if (this.Item_Intermediario != null)
                {
                    return this.Item_Intermediario.Saldo_Fisico;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Saldo comprometido
        /// </summary>
        public double Saldo_Comprometido
        {
            // Same null-aware sum as Saldo_Fisico, over the committed quantities totalled from the
            // commitment rows.
            get
            {
                if (this.Item_Bruto != null && this.Item_Intermediario != null)
                {
                    return this.Item_Bruto.Saldo_Comprometido + this.Item_Intermediario.Saldo_Comprometido;
                }
                else if (this.Item_Bruto != null)
                {
                    return this.Item_Bruto.Saldo_Comprometido;
                }
                else if (this.Item_Intermediario != null)
                {
                    return this.Item_Intermediario.Saldo_Comprometido;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Saldo quarentena
        /// </summary>
        public double Saldo_Quarentena
        {
            // Same null-aware sum, over the quarantine figure read for each side.
            get
            {
                if (this.Item_Bruto != null && this.Item_Intermediario != null)
                {
                    return this.Item_Bruto.Saldo_Quarentena + this.Item_Intermediario.Saldo_Quarentena;
                }
                else if (this.Item_Bruto != null)
                {
                    return this.Item_Bruto.Saldo_Quarentena;
                }
                else if (this.Item_Intermediario != null)
                {
                    return this.Item_Intermediario.Saldo_Quarentena;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Saldo encomendado
        /// </summary>
        public double Saldo_Encomendado
        {
            // Same null-aware sum, over the pending ordered quantities.
            get
            {
                if (this.Item_Bruto != null && this.Item_Intermediario != null)
                {
                    return this.Item_Bruto.Saldo_Encomendado + this.Item_Intermediario.Saldo_Encomendado;
                }
                else if (this.Item_Bruto != null)
                {
                    return this.Item_Bruto.Saldo_Encomendado;
                }
                else if (this.Item_Intermediario != null)
                {
                    return this.Item_Intermediario.Saldo_Encomendado;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Saldo empenhado em ordem de produção na WELVENOR
        /// </summary>
        public double Saldo_OP_WELVENOR
        {
            // Same null-aware sum, over the pending production-order quantities.
            get
            {
                if (this.Item_Bruto != null && this.Item_Intermediario != null)
                {
                    return this.Item_Bruto.Saldo_OP_WELVENOR + this.Item_Intermediario.Saldo_OP_WELVENOR;
                }
                else if (this.Item_Bruto != null)
                {
                    return this.Item_Bruto.Saldo_OP_WELVENOR;
                }
                else if (this.Item_Intermediario != null)
                {
                    return this.Item_Intermediario.Saldo_OP_WELVENOR;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Saldo disponível para uso
        /// </summary>
        public double Saldo_Disponivel
        {
            get
            {
                // Only physical minus committed; quarantine, ordered and production-order
                // quantities play no part. Physical 15 and committed 7 give 8, and the result goes
                // negative when commitments exceed stock.
                return this.Saldo_Fisico - this.Saldo_Comprometido;
            }
        }

        /// <summary>
        /// Lead Time Médio
        /// </summary>
        public int Lead_Time_Medio { get; private set; }

        #endregion  

        /// <summary>
        /// Construtor 
        /// </summary>
        /// <param name="objSessao">Sessão</param>
        public Saldo_Estoque_Consolidado(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao">Sessão</param>
        /// <param name="sString_Conexao">String de conexão</param>
        public Saldo_Estoque_Consolidado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao">Sessão</param>
        /// <param name="objConexao">Conexão</param>
        public Saldo_Estoque_Consolidado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carregar
        /// </summary>
        /// <param name="objProduto"></param>
        public void Carregar(clsProduto objProduto)
        {
            // The product loads through this instance's connection, so the connection is handed
            // over before Carregar; if loading fails the method returns and leaves every property
            // as it was.
            objProduto.Conexao = this.myConexao;
            if (!objProduto.Carregar())
                return;

            // Codigo must be non-empty here, since Substring(0, 1) throws on an empty string. A
            // leading "*" makes the requested product the intermediate item, e.g. "*ABC" then
            // looks up "ABC" as its raw counterpart.
            if (objProduto.Codigo.Substring(0, 1) == "*")
            {
                this.Item_Intermediario = new Saldo_Estoque();
                this.Item_Intermediario.Produto = objProduto;

                // The counterpart is optional: Item_Bruto is set only when a product with the code
                // minus its "*" is found.
                clsProduto objProduto_Bruto = new clsProduto(this.mySessao, this.myConexao);
                objProduto_Bruto.Codigo = objProduto.Codigo.Substring(1);
                if (objProduto_Bruto.Carregar_Por_Codigo())
                {
                    this.Item_Bruto = new Saldo_Estoque();
                    this.Item_Bruto.Produto = objProduto_Bruto;
                }
            }
            else
            {
                // Otherwise the requested product is the raw item and "*" + code, e.g. "ABC"
                // becomes "*ABC", is looked up as the intermediate; Item_Intermediario stays unset
                // when none is found.
                this.Item_Bruto = new Saldo_Estoque();
                this.Item_Bruto.Produto = objProduto;

                clsProduto objProduto_Intermediario = new clsProduto(this.mySessao, this.myConexao);
                objProduto_Intermediario.Codigo = "*" + objProduto.Codigo;
                if (objProduto_Intermediario.Carregar_Por_Codigo())
                {
                    this.Item_Intermediario = new Saldo_Estoque();
                    this.Item_Intermediario.Produto = objProduto_Intermediario;
                }
            }

            // Each loaded side gets its own set of queries, and these must finish before the
            // merges below, which read the DataSets filled here.
            if (this.Item_Bruto != null)
                this._Consultar_Saldo(this.Item_Bruto);
            if (this.Item_Intermediario != null)
                this._Consultar_Saldo(this.Item_Intermediario);

            if (this.Item_Bruto != null && this.Item_Intermediario != null)
            {
                // Dataset_Empenhos is the same object as the raw item's DataSet, so the Merge
                // below also adds the intermediate rows to Item_Bruto.Dataset_Empenhos. With
                // preserveChanges false and MissingSchemaAction.Add, incoming rows overwrite rows
                // with a matching primary key, if the table has one, and columns absent from the
                // target are added.
                this.Dataset_Empenhos = this.Item_Bruto.Dataset_Empenhos;
                this.Dataset_Empenhos.Tables[0].Merge(this.Item_Intermediario.Dataset_Empenhos.Tables[0], false, System.Data.MissingSchemaAction.Add);
            }
            else if (this.Item_Bruto != null)
            {
                this.Dataset_Empenhos = this.Item_Bruto.Dataset_Empenhos;
            }
            else if (this.Item_Intermediario != null)
            {
                this.Dataset_Empenhos = this.Item_Intermediario.Dataset_Empenhos;
            }

            if (this.Item_Bruto != null && this.Item_Intermediario != null)
            {
                // Same shared-reference merge for pending orders, so the raw item's table ends up
                // holding both sides' rows.
                this.Dataset_Encomendas = this.Item_Bruto.Dataset_Encomendas;
                this.Dataset_Encomendas.Tables[0].Merge(this.Item_Intermediario.Dataset_Encomendas.Tables[0], false, System.Data.MissingSchemaAction.Add);
            }
            else if (this.Item_Bruto != null)
            {
                this.Dataset_Encomendas = this.Item_Bruto.Dataset_Encomendas;
            }
            else if (this.Item_Intermediario != null)
            {
                this.Dataset_Encomendas = this.Item_Intermediario.Dataset_Encomendas;
            }

            if (this.Item_Bruto != null && this.Item_Intermediario != null)
            {
                // Same merge for the pending production-order rows.
                this.Dataset_OP_WELVENOR = this.Item_Bruto.Dataset_OP_WELVENOR;
                this.Dataset_OP_WELVENOR.Tables[0].Merge(this.Item_Intermediario.Dataset_OP_WELVENOR.Tables[0], false, System.Data.MissingSchemaAction.Add);
            }
            else if (this.Item_Bruto != null)
            {
                this.Dataset_OP_WELVENOR = this.Item_Bruto.Dataset_OP_WELVENOR;
            }
            else if (this.Item_Intermediario != null)
            {
                this.Dataset_OP_WELVENOR = this.Item_Intermediario.Dataset_OP_WELVENOR;
            }

            // Purchases are not merged: the raw item's history is used when that item exists,
            // otherwise the intermediate one's, and that call also sets Lead_Time_Medio.
            if (this.Item_Bruto != null) this.Dataset_Compras = this._Consultar_Ultimas_Compras(this.Item_Bruto);
            else if (this.Item_Intermediario != null) this.Dataset_Compras = this._Consultar_Ultimas_Compras(this.Item_Intermediario);
        }

        /// <summary>
        /// Consultar saldo
        /// </summary>
        /// <param name="objSaldoEstoque">Saldo de estoque do produto</param>
        private void _Consultar_Saldo(Saldo_Estoque objSaldoEstoque)
        {
            // Runs five stored procedures for one product, each given Produto.ID as a Char
            // parameter, and stores every total and DataSet on objSaldoEstoque.
            Stored_Procedure objSP = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Saldo");
            objSP.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldoEstoque.Produto.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            objSaldoEstoque.Dataset_Saldos = objSP.Retorno_DataSet;

            double iSaldo_Fisico = 0;
            foreach (System.Data.DataRow dr in objSaldoEstoque.Dataset_Saldos.Tables[0].Rows)
            {
                iSaldo_Fisico += Convert.ToDouble(dr["Saldo_Fisico"]);
            }

            objSaldoEstoque.Saldo_Fisico = iSaldo_Fisico;

            objSP = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Empenhos");
            objSP.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldoEstoque.Produto.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            objSaldoEstoque.Dataset_Empenhos = objSP.Retorno_DataSet;

            // The committed quantity sums stol_qty over the commitment rows; the DataSet is kept
            // so Carregar can merge it.
            double Saldo_Comprometido = 0;
            foreach (System.Data.DataRow dr in objSaldoEstoque.Dataset_Empenhos.Tables[0].Rows)
            {
                Saldo_Comprometido += Convert.ToDouble(dr["stol_qty"]);
            }

            objSaldoEstoque.Saldo_Comprometido = Saldo_Comprometido;

            objSP = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Quarentena");
            objSP.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldoEstoque.Produto.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            // Quarantine is read from the first row only, so this procedure must return at least
            // one row or Rows[0] throws.
            objSaldoEstoque.Saldo_Quarentena = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Saldo_Fisico"]);

            objSP = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Encomendado");
            objSP.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldoEstoque.Produto.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            objSaldoEstoque.Dataset_Encomendas = objSP.Retorno_DataSet;

            // The ordered quantity sums the Pendente column of the pending-order rows.
            double Saldo_Encomendado = 0;
            foreach (System.Data.DataRow dr in objSaldoEstoque.Dataset_Encomendas.Tables[0].Rows)
            {
                Saldo_Encomendado += Convert.ToDouble(dr["Pendente"]);
            }

            objSaldoEstoque.Saldo_Encomendado = Saldo_Encomendado;

            objSP = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_OP_WELVENOR");
            // This procedure takes the product key under @pror_prod_fkey instead of
            // @stoc_prod_fkey.
            objSP.Adicionar_Parametro("@pror_prod_fkey", System.Data.SqlDbType.Char, objSaldoEstoque.Produto.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            objSaldoEstoque.Dataset_OP_WELVENOR = objSP.Retorno_DataSet;

            double Saldo_OP_WELVENOR = 0;
            foreach (System.Data.DataRow dr in objSaldoEstoque.Dataset_OP_WELVENOR.Tables[0].Rows)
            {
                // Sums Calculado_Pendente over the pending production-order rows; the DataSet is
                // kept for the merge in Carregar.
                Saldo_OP_WELVENOR += Convert.ToDouble(dr["Calculado_Pendente"]);
            }

            objSaldoEstoque.Saldo_OP_WELVENOR = Saldo_OP_WELVENOR;
        }

        /// <summary>
        /// Loads the purchase history for one product and returns the DataSet unchanged. When rows
        /// come back, Lead_Time_Medio takes the value in the last row; an empty result leaves the
        /// earlier value, which is 0 on a new instance.
        /// </summary>
        private System.Data.DataSet _Consultar_Ultimas_Compras(Saldo_Estoque objSaldoEstoque)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Ultimas_Compras");
            objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, objSaldoEstoque.Produto.ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this.Lead_Time_Medio = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[objSP.Retorno_DataSet.Tables[0].Rows.Count - 1]["Lead_Time_Medio"]);

            return objSP.Retorno_DataSet;
        }
    }
}
