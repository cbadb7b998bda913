/*
 * Builds a combined stock view of a product and its paired code, the same code with or without a
 * leading "*". Carregar loads the given product and looks up its counterpart. It runs five balance
 * queries for each product found through _Consultar_Saldo, then merges the empenho, encomenda and
 * OP-AZF tables and fetches purchase history. The consolidated properties add up whichever of the
 * two Saldo_Estoque items exist and return 0 when there are none. Every query goes through
 * myConexao, and nothing is filled until Carregar has run.
 */
using BriveVan.Objetos;

namespace BriveVan.Negocios._Especifico.AZ
{
    /// <summary>
    /// Item_Bruto is the code without "*", Item_Intermediario the one with it; either may be null
    /// when that product is not found.
    /// </summary>
    public class Saldo_Estoque_Consolidado : ClasseBaseConexao
    {
        public Saldo_Estoque Item_Bruto { get; internal set; }
        public Saldo_Estoque Item_Intermediario { get; internal set; }

        public System.Data.DataSet Dataset_Empenhos { get; set; }
        public System.Data.DataSet Dataset_Encomendas { get; set; }
        public System.Data.DataSet Dataset_OP_AZF { get; set; }
        public System.Data.DataSet Dataset_Compras { get; set; }

        /// <summary>
        /// Each of the five totals sums both items when both exist, otherwise uses the one present,
        /// otherwise 0; before Carregar, or after a failed product load, every total is 0.
        /// </summary>
        public decimal Saldo_Fisico
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Fisico + Item_Intermediario.Saldo_Fisico;
                }
                else if(Item_Bruto != null) 
                {
                    return Item_Bruto.Saldo_Fisico;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Fisico;
                }
                else
                {
                    return 0;
                }
            }
        }

        public decimal Saldo_Comprometido
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Comprometido + Item_Intermediario.Saldo_Comprometido;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_Comprometido;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Comprometido;
                }
                else
                {
                    return 0;
                }
            }
        }

        public decimal Saldo_Quarentena
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Quarentena + Item_Intermediario.Saldo_Quarentena;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_Quarentena;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Quarentena;
                }
                else
                {
                    return 0;
                }
            }
        }

        public decimal Saldo_Encomendado
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_Encomendado + Item_Intermediario.Saldo_Encomendado;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_Encomendado;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_Encomendado;
                }
                else
                {
                    return 0;
                }
            }
        }

        public decimal Saldo_OP_AZF
        {
            get
            {
                if (Item_Bruto != null && Item_Intermediario != null)
                {
                    return Item_Bruto.Saldo_OP_AZF + Item_Intermediario.Saldo_OP_AZF;
                }
                else if (Item_Bruto != null)
                {
                    return Item_Bruto.Saldo_OP_AZF;
                }
                else if (Item_Intermediario != null)
                {
                    return Item_Intermediario.Saldo_OP_AZF;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Only physical minus committed; quarantine, ordered and OP-AZF amounts do not enter.
        /// Example: physical 10 + 5 = 15 and committed 4 give 11.
        /// </summary>
        public decimal Saldo_Disponivel => Saldo_Fisico - Saldo_Comprometido;
        /// <summary>
        /// Set from the purchase history query; stays 0 when no item is loaded or that query
        /// returns no rows.
        /// </summary>
        public int Lead_Time_Medio { get; private set; }

        public Saldo_Estoque_Consolidado(clsSessao objSessao) : base(objSessao) { }

        public Saldo_Estoque_Consolidado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Saldo_Estoque_Consolidado(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Carregar(clsProduto objProduto)
        {
            // The product is loaded on this object's connection so every later query shares it. A
            // failed load returns with both items still null and all datasets unset.
            objProduto.Conexao = myConexao;
            if (!objProduto.Carregar()) return;

            // The first character decides which side was passed in; an empty code throws here.
            if (objProduto.Codigo.Substring(0, 1) == "*")
            {
                Item_Intermediario = new Saldo_Estoque();
                Item_Intermediario.Produto = objProduto;

                // Faz a busca do item bruto
                clsProduto objProduto2 = new clsProduto(mySessao, myConexao);
                // "*ABC" looks up "ABC"; when that code is not found, Item_Bruto stays null and
                // only the intermediate balances count.
                objProduto2.Codigo = objProduto.Codigo.Substring(1);
                if (objProduto2.Carregar_Por_Codigo())
                {
                    Item_Bruto = new Saldo_Estoque();
                    Item_Bruto.Produto = objProduto2;
                }
            }
            else
            {
                Item_Bruto = new Saldo_Estoque();
                Item_Bruto.Produto = objProduto;

                // Faz a busca do item intermediario
                clsProduto objProduto2 = new clsProduto(mySessao, myConexao);
                // "ABC" looks up "*ABC"; when that code is missing, Item_Intermediario stays null.
                objProduto2.Codigo = "*" + objProduto.Codigo;
                if (objProduto2.Carregar_Por_Codigo())
                {
                    Item_Intermediario = new Saldo_Estoque();
                    Item_Intermediario.Produto = objProduto2;
                }
            }

            // Pesquisa os saldos
            if (Item_Bruto != null) _Consultar_Saldo(Item_Bruto);
            // These calls fill each item's totals and datasets, which the merges below read, so
            // they must come first.
            if (Item_Intermediario != null) _Consultar_Saldo(Item_Intermediario);

            // Junta os datasets de empenhos
            if (Item_Bruto != null && Item_Intermediario != null)
            {
                // Dataset_Empenhos refers to the bruto's own DataSet, so the merge also adds the
                // intermediate rows to Item_Bruto.Dataset_Empenhos. MissingSchemaAction.Add
                // appends columns found only in the intermediate table, and if the table has a
                // primary key, rows with equal keys are combined instead of appended.
                Dataset_Empenhos = Item_Bruto.Dataset_Empenhos;
                Dataset_Empenhos.Tables[0].Merge(Item_Intermediario.Dataset_Empenhos.Tables[0], false, System.Data.MissingSchemaAction.Add);
            }
            else if (Item_Bruto != null)
            {
                Dataset_Empenhos = Item_Bruto.Dataset_Empenhos;
            }
            else if (Item_Intermediario != null)
            {
                Dataset_Empenhos = Item_Intermediario.Dataset_Empenhos;
            }

            // Junta os datasets de encomendas
            if (Item_Bruto != null && Item_Intermediario != null)
            {
                // Same sharing as the empenho merge: Item_Bruto.Dataset_Encomendas also receives
                // the intermediate rows.
                Dataset_Encomendas = Item_Bruto.Dataset_Encomendas;
                Dataset_Encomendas.Tables[0].Merge(Item_Intermediario.Dataset_Encomendas.Tables[0], false, System.Data.MissingSchemaAction.Add);
            }
            else if (Item_Bruto != null)
            {
                Dataset_Encomendas = Item_Bruto.Dataset_Encomendas;
            }
            else if (Item_Intermediario != null)
            {
                Dataset_Encomendas = Item_Intermediario.Dataset_Encomendas;
            }

            // Junta os datasets de OP-AZF
            if (Item_Bruto != null && Item_Intermediario != null)
            {
                // Same sharing again: Item_Bruto.Dataset_OP_AZF ends up holding the intermediate's
                // OP-AZF rows too.
                Dataset_OP_AZF = Item_Bruto.Dataset_OP_AZF;
                Dataset_OP_AZF.Tables[0].Merge(Item_Intermediario.Dataset_OP_AZF.Tables[0], false, System.Data.MissingSchemaAction.Add);
            }
            else if (Item_Bruto != null)
            {
                Dataset_OP_AZF = Item_Bruto.Dataset_OP_AZF;
            }
            else if (Item_Intermediario != null)
            {
                Dataset_OP_AZF = Item_Intermediario.Dataset_OP_AZF;
            }

            // Pega o histórico de compras
            if (Item_Bruto != null) Dataset_Compras = _Consultar_Ultimas_Compras(Item_Bruto);
            else if (Item_Intermediario != null) Dataset_Compras = _Consultar_Ultimas_Compras(Item_Intermediario);
        }

        /// <summary>
        /// Runs five stored procedures keyed by the product's Pkey and stores each total on
        /// objSaldo. Dataset_Saldos is kept only on the item, while the empenho, encomenda and
        /// OP-AZF datasets are later merged by Carregar.
        /// </summary>
        void _Consultar_Saldo(Saldo_Estoque objSaldo)
        {
            #region Saldo em Estoque
            CALTARIX.Stored_Procedure obj_sp;
            obj_sp = new CALTARIX.Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Saldo");
            obj_sp.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldo.Produto.Pkey, false);
            myConexao.Carregar_Stored_Procedure(obj_sp);
            objSaldo.Dataset_Saldos = obj_sp.Retorno_DataSet;

            decimal Saldo_Total;
            Saldo_Total = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_Saldos.Tables[0].Rows)
            {
                // Sums one column across all rows, so two rows of 3 and 7 give 10 and an empty
                // table gives 0; a DBNull value makes Convert.ToDecimal throw
                // InvalidCastException.
                Saldo_Total += System.Convert.ToDecimal(linha["Saldo_Fisico"]);
            }
            objSaldo.Saldo_Fisico = Saldo_Total;
            #endregion

            #region Empenhos
            obj_sp = new CALTARIX.Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Empenhos");
            obj_sp.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldo.Produto.Pkey, false);
            myConexao.Carregar_Stored_Procedure(obj_sp);
            objSaldo.Dataset_Empenhos = obj_sp.Retorno_DataSet;

            Saldo_Total = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_Empenhos.Tables[0].Rows)
            {
                Saldo_Total += System.Convert.ToDecimal(linha["stol_qty"]);
            }
            objSaldo.Saldo_Comprometido = Saldo_Total;
            #endregion

            #region Material em Quarentena
            obj_sp = new CALTARIX.Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Quarentena");
            obj_sp.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldo.Produto.Pkey, false);
            myConexao.Carregar_Stored_Procedure(obj_sp);
            // Unlike the other sections, this reads a single value from the first row, so a result
            // with no rows throws.
            objSaldo.Saldo_Quarentena = System.Convert.ToDecimal(obj_sp.Retorno_DataSet.Tables[0].Rows[0]["Saldo_Fisico"]);
            #endregion

            #region Encomendas
            obj_sp = new CALTARIX.Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Encomendado");
            obj_sp.Adicionar_Parametro("@stoc_prod_fkey", System.Data.SqlDbType.Char, objSaldo.Produto.Pkey, false);
            myConexao.Carregar_Stored_Procedure(obj_sp);
            objSaldo.Dataset_Encomendas = obj_sp.Retorno_DataSet;

            Saldo_Total = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_Encomendas.Tables[0].Rows)
            {
                Saldo_Total += System.Convert.ToDecimal(linha["Pendente"]);
            }
            objSaldo.Saldo_Encomendado = Saldo_Total;
            #endregion

            #region OP-AZF
            obj_sp = new CALTARIX.Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_OP_AZF");
            // This query takes @pror_prod_fkey instead of @stoc_prod_fkey, and its total sums
            // Calculado_Pendente.
            obj_sp.Adicionar_Parametro("@pror_prod_fkey", System.Data.SqlDbType.Char, objSaldo.Produto.Pkey, false);
            myConexao.Carregar_Stored_Procedure(obj_sp);
            objSaldo.Dataset_OP_AZF = obj_sp.Retorno_DataSet;

            Saldo_Total = 0;
            foreach (System.Data.DataRow linha in objSaldo.Dataset_OP_AZF.Tables[0].Rows)
            {
                Saldo_Total += System.Convert.ToDecimal(linha["Calculado_Pendente"]);
            }
            objSaldo.Saldo_OP_AZF = Saldo_Total;
            #endregion
        }

        /// <summary>
        /// Called for one item only: Carregar passes Item_Bruto when it exists, otherwise
        /// Item_Intermediario, so purchases of the other code are not included.
        /// </summary>
        System.Data.DataSet _Consultar_Ultimas_Compras(Saldo_Estoque objSaldo)
        {
            CALTARIX.Stored_Procedure obj_sp;
            obj_sp = new CALTARIX.Stored_Procedure("sp_AZ_Saldo_Estoque_Consolidado_Consultar_Ultimas_Compras");
            obj_sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, objSaldo.Produto.Pkey, false);
            myConexao.Carregar_Stored_Procedure(obj_sp);
            // Lead_Time_Medio comes from the last row only; with rows holding 10, 12 and 15, the
            // value 15 is used. If the column holds a decimal, Convert.ToInt32 rounds it to the
            // nearest integer, ties going to even.
            if (obj_sp.Retorno_DataSet.Tables[0].Rows.Count > 0) Lead_Time_Medio = System.Convert.ToInt32(obj_sp.Retorno_DataSet.Tables[0].Rows[obj_sp.Retorno_DataSet.Tables[0].Rows.Count - 1]["Lead_Time_Medio"]);
            return obj_sp.Retorno_DataSet;
        }
    }

    /// <summary>
    /// Per-product figures filled by _Consultar_Saldo; Saldo_Estoque_Consolidado adds two of these
    /// together.
    /// </summary>
    public class Saldo_Estoque
    {
        public clsProduto Produto { get; set; }
        public decimal Saldo_Fisico { get; set; }
        public decimal Saldo_Comprometido { get; set; }
        public decimal Saldo_Encomendado { get; set; }
        public decimal Saldo_OP_AZF { get; set; }
        public decimal Saldo_Quarentena { get; set; }

        public System.Data.DataSet Dataset_Saldos { get; set; }
        public System.Data.DataSet Dataset_Empenhos { get; set; }
        public System.Data.DataSet Dataset_Encomendas { get; set; }
        public System.Data.DataSet Dataset_OP_AZF { get; set; }
    }
}
