/*
 * Builds a stock balance summary for one product from three stored procedures: on-hand stock per
 * warehouse, pending production orders and pending purchase order items. Each Carregar method
 * clears only its own list and running total, then refills both from the procedure's first result
 * table. Calling one loader therefore leaves the data of the others untouched. The product given
 * to the constructor supplies the key for every query, and the inherited myConexao runs each
 * procedure. Only Carregar_Saldo_Estoque catches errors and returns them; the other two loaders
 * let exceptions reach the caller.
 */
using System.Collections.Generic;
using CALTARIX;
using BriveVan.Objetos;
using System.Data;
using System;

namespace BriveVan.Negocios.Estoque.Resumo_Saldos
{
    public class Resumo_Saldos : ClasseBaseConexao
    {

        #region Variáveis locais
        /// <summary>
        /// Product whose Pkey is sent to every procedure; set once by whichever constructor is
        /// used.
        /// </summary>
        private clsProduto myProduto;
        #endregion

        #region Propriedades
        public decimal Saldo_Fisico
        {
            // Computed on each read rather than stored, so it always matches the two totals, e.g.
            // 3 reserved + 7 available = 10; quarantine is not part of it.
            get { return Saldo_Empenhado + Saldo_Disponivel; }
        }

        private decimal xu = decimal.Zero;
        /// <summary>
        /// Sum of Col_OP_Qtde_Pendente over Saldos_Em_Producao, set only by
        /// Carregar_Saldo_Em_Producao.
        /// </summary>
        public decimal Saldo_Em_Producao
        {
            get { return xu; }
            set { xu = value; }
        }

        private decimal xv = decimal.Zero;
        /// <summary>
        /// Sum of Col_Qtde_Pendente over Saldos_Encomendado, set only by
        /// Carregar_Saldo_Encomendado.
        /// </summary>
        public decimal Saldo_Encomendado
        {
            get { return xv; }
            set { xv = value; }
        }

        private decimal xw = decimal.Zero;
        /// <summary>
        /// Sum of stoc_lock_qty over all rows loaded into Saldos_Estoque.
        /// </summary>
        public decimal Saldo_Empenhado
        {
            get { return xw; }
            set { xw = value; }
        }

        private decimal xx = decimal.Zero;
        /// <summary>
        /// Sum of stoc_actu_qty over all rows loaded into Saldos_Estoque.
        /// </summary>
        public decimal Saldo_Disponivel
        {
            get { return xx; }
            set { xx = value; }
        }

        private decimal xy = decimal.Zero;
        /// <summary>
        /// Read directly from the first row of the stock procedure's second result table, not
        /// summed per warehouse; zero when that table is empty.
        /// </summary>
        public decimal Saldo_Quarentena
        {
            get { return xy; }
            set { xy = value; }
        }

        /// <summary>
        /// Public fields whose lists are cleared and refilled in place by their loaders, so a
        /// caller holding a reference sees the new contents after each load.
        /// </summary>
        public List<Resumo_Saldos_Estoque> Saldos_Estoque = new List<Resumo_Saldos_Estoque>();
        public List<Resumo_Saldos_Em_Producao> Saldos_Em_Producao = new List<Resumo_Saldos_Em_Producao>();
        public List<Resumo_Saldos_Encomendado> Saldos_Encomendado = new List<Resumo_Saldos_Encomendado>();
        /// <summary>
        /// Server time taken at the start of Carregar_Saldo_Estoque; stays MinValue until that
        /// method runs, and the other loaders never update it.
        /// </summary>
        public DateTime Data_Hora_Consulta { get; set; } = DateTime.MinValue;
        #endregion
        #region Classe

        /// <summary>
        /// One stock record per warehouse row; Col_Saldo_Fisico follows the same reserved plus
        /// available rule as the class-level Saldo_Fisico.
        /// </summary>
        public class Resumo_Saldos_Estoque
        {
            public string Col_Estoque_ID { get; set; } = string.Empty;
            public string Col_Almoxarifado_ID { get; set; } = string.Empty;
            public string Col_Almoxarifado_Nome { get; set; } = string.Empty;

            public decimal Col_Saldo_Fisico
            {
                get
                {
                    return Col_Saldo_Empenhado + Col_Saldo_Disponivel;
                }
            }

            private decimal bcj = decimal.Zero;
            public decimal Col_Saldo_Empenhado
            {
                get { return bcj; }
                set { bcj = value; }
            }

            private decimal bck = decimal.Zero;
            public decimal Col_Saldo_Disponivel
            {
                get { return bck; }
                set { bck = value; }
            }
        }

        /// <summary>
        /// One pending production order, together with the sales order line it serves and the names
        /// of its raw material, work in progress and finished goods warehouses.
        /// </summary>
        public class Resumo_Saldos_Em_Producao
        {
            public string Col_OP_ID { get; set; } = string.Empty;
            public string Col_OP_Numero { get; set; } = string.Empty;
            public DateTime Col_OP_Emissao { get; set; } = DateTime.MinValue;

            private decimal bcl = decimal.Zero;
            public decimal Col_OP_Qtde_Pendente
            {
                get { return bcl; }
                set { bcl = value; }
            }

            public string Col_PV_Cliente_Fantasia { get; set; } = string.Empty;
            public string Col_PV_Cliente_Rzs { get; set; } = string.Empty;
            public string Col_PV_Numero { get; set; } = string.Empty;
            public int Col_PV_Ordem { get; set; } = 0;
            public DateTime Col_PV_Entrega { get; set; } = DateTime.MinValue;
            public string Col_PV_Filial { get; set; } = string.Empty;
            public string Col_OP_Almoxarifado_MP { get; set; } = string.Empty;
            public string Col_OP_Almoxarifado_WIP { get; set; } = string.Empty;
            public string Col_OP_Almoxarifado_PA { get; set; } = string.Empty;
        }

        /// <summary>
        /// One purchase order item; Col_Qtde_Pendente is taken from the procedure's Qtde_Pendente
        /// column, not computed here from the ordered, delivered and cancelled quantities.
        /// </summary>
        public class Resumo_Saldos_Encomendado
        {
            public int Col_PC_ID { get; set; } = 0;
            public string Col_PC_Pkey { get; set; } = string.Empty;
            public string Col_Filial { get; set; } = string.Empty;
            public string Col_Tipo_Movimento { get; set; } = string.Empty;
            public string Col_Almoxarifado { get; set; } = string.Empty;
            public string Col_Fornecedor_Cod { get; set; } = string.Empty;
            public string Col_Fornecedor_Fantasia { get; set; } = string.Empty;
            public string Col_Fornecedor_Rzs { get; set; } = string.Empty;
            public string Col_Numero { get; set; } = string.Empty;
            private decimal bcm = decimal.Zero;
            public decimal Col_Qtde_Encomendada
            {
                get { return bcm; }
                set { bcm = value; }
            }
            private decimal bcn = decimal.Zero;
            public decimal Col_Qtde_Entregue
            {
                get { return bcn; }
                set { bcn = value; }
            }
            private decimal bco = decimal.Zero;
            public decimal Col_Qtde_Cancelada
            {
                get { return bco; }
                set { bco = value; }
            }
            private decimal bcp = decimal.Zero;
            public decimal Col_Qtde_Pendente
            {
                get { return bcp; }
                set { bcp = value; }
            }
            public DateTime Col_Data_Entrega { get; set; } = DateTime.MinValue;
        }

        #endregion


        #region Construtor

        /// <summary>
        /// The three constructors differ only in how the base class gets its connection; all of
        /// them require the product used by the loaders.
        /// </summary>
        public Resumo_Saldos(clsSessao objSessao, clsProduto objProduto) : base(objSessao)
        {
            myProduto = objProduto;
        }

        public Resumo_Saldos(clsSessao objSessao, string sString_Conexao, clsProduto objProduto) : base(objSessao, sString_Conexao)
        {
            myProduto = objProduto;
        }

        public Resumo_Saldos(clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto objProduto) : base(objSessao, objConexao)
        {
            myProduto = objProduto;
        }
        #endregion


        public Exception Carregar_Saldo_Estoque()
        {
            // Passing null sends DBNull as the warehouse key, so no warehouse filter is applied.
            return Carregar_Saldo_Estoque(null);
        }

        /// <summary>
        /// Returns null on success or the caught exception on any failure; nothing is thrown to the
        /// caller.
        /// </summary>
        public Exception Carregar_Saldo_Estoque(clsAlmoxarifado objAlmoxarifado)
        {
            try
            {
                // Taken before the procedure runs, so the timestamp marks the start of the query.
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();
                Stored_Procedure objSP = new Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Estoque");

                if (objAlmoxarifado != null)
                    objSP.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
                else
                    objSP.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

                objSP.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, myProduto.Pkey);

                myConexao.Carregar_Stored_Procedure(objSP);

                // Reset happens only after the procedure has loaded, so if the query fails the
                // previous list and totals stay as they were.
                Saldos_Estoque.Clear();
                Saldo_Disponivel = decimal.Zero;
                Saldo_Empenhado = decimal.Zero;

                // A DBNull quantity makes Convert.ToDecimal throw InvalidCastException, which is
                // returned with the list only partly filled and the totals covering just the rows
                // read so far.
                foreach (DataRow r in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Resumo_Saldos_Estoque objUni = new Resumo_Saldos_Estoque();

                    objUni.Col_Estoque_ID = r["stoc_pkey"].ToString();
                    objUni.Col_Almoxarifado_ID = r["stoc_almx_fkey"].ToString();
                    objUni.Col_Almoxarifado_Nome = r["almx_desc"].ToString();
                    objUni.Col_Saldo_Disponivel = Convert.ToDecimal(r["stoc_actu_qty"]);
                    objUni.Col_Saldo_Empenhado = Convert.ToDecimal(r["stoc_lock_qty"]);

                    Saldos_Estoque.Add(objUni);

                    Saldo_Disponivel += objUni.Col_Saldo_Disponivel;
                    Saldo_Empenhado += objUni.Col_Saldo_Empenhado;
                }

                // The procedure must return a second result set; indexing a missing table throws,
                // and the catch returns that exception.
                if (objSP.Retorno_DataSet.Tables[1].Rows.Count > 0)
                    Saldo_Quarentena = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[1].Rows[0]["Saldo_Quarentena"]);
                else
                    Saldo_Quarentena = decimal.Zero;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        /// <summary>
        /// By default, pending quantities of the product's production orders are recalculated
        /// before the query so the procedure reads current values; pass false when they are already
        /// up to date.
        /// </summary>
        public Exception Carregar_Saldo_Em_Producao(bool bRecalcular_Saldo_Pendente_OP = true)
        {
            if (bRecalcular_Saldo_Pendente_OP)
            {
                clsOrdem_Producao.Atualizar_Saldo_Pendente(myConexao, myProduto);
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Em_Producao");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.Pkey);

            myConexao.Carregar_Stored_Procedure(objSP);

            Saldos_Em_Producao.Clear();
            Saldo_Em_Producao = decimal.Zero;

            // Totals accumulate per order, e.g. two orders pending 5 and 2.5 give
            // Saldo_Em_Producao 7.5.
            foreach (DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Resumo_Saldos_Em_Producao objSaldo = new Resumo_Saldos_Em_Producao();

                objSaldo.Col_OP_ID = row["pror_pkey"].ToString();
                objSaldo.Col_OP_Numero = row["pror_docu_numb"].ToString();
                // Null dates or quantities make the Convert calls throw out of the method, since
                // this loader has no catch.
                objSaldo.Col_OP_Emissao = Convert.ToDateTime(row["pror_regi_date"]);
                objSaldo.Col_OP_Qtde_Pendente = Convert.ToDecimal(row["pror_qtde_pendente"]);
                objSaldo.Col_PV_Cliente_Fantasia = row["cust_alia"].ToString();
                objSaldo.Col_PV_Cliente_Rzs = row["cust_desc"].ToString();
                objSaldo.Col_PV_Numero = row["selo_docu_numb"].ToString();
                objSaldo.Col_PV_Ordem = Convert.ToInt32(row["seli_orde"]);
                objSaldo.Col_PV_Entrega = Convert.ToDateTime(row["seli_deli_date"]);
                objSaldo.Col_PV_Filial = row["PV_Site"].ToString();
                objSaldo.Col_OP_Almoxarifado_MP = row["Almoxarifado_MP"].ToString();
                objSaldo.Col_OP_Almoxarifado_WIP = row["Almoxarifado_WIP"].ToString();
                objSaldo.Col_OP_Almoxarifado_PA = row["Almoxarifado_PA"].ToString();

                Saldos_Em_Producao.Add(objSaldo);

                Saldo_Em_Producao += objSaldo.Col_OP_Qtde_Pendente;
            }

            // Reached only when every row converted, so the result here is always null.
            return null;
        }

        /// <summary>
        /// Loads pending purchase order items for the product; like the production loader, it
        /// throws on failure and returns null on success.
        /// </summary>
        public Exception Carregar_Saldo_Encomendado()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Encomendado");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.Pkey);

            myConexao.Carregar_Stored_Procedure(objSP);

            Saldos_Encomendado.Clear();
            Saldo_Encomendado = decimal.Zero;

            foreach (DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Resumo_Saldos_Encomendado objSaldo = new Resumo_Saldos_Encomendado();

                objSaldo.Col_PC_ID = Convert.ToInt32(row["buyo_id"]);
                objSaldo.Col_PC_Pkey = row["buyo_pkey"].ToString();
                objSaldo.Col_Filial = row["site_alia"].ToString();
                objSaldo.Col_Tipo_Movimento = row["moty_desc"].ToString();
                objSaldo.Col_Almoxarifado = row["almx_desc"].ToString();
                objSaldo.Col_Fornecedor_Cod = row["dist_code"].ToString();
                objSaldo.Col_Fornecedor_Fantasia = row["dist_alia"].ToString();
                objSaldo.Col_Fornecedor_Rzs = row["dist_desc"].ToString();
                objSaldo.Col_Numero = row["buyo_docu_numb"].ToString();
                objSaldo.Col_Qtde_Encomendada = Convert.ToDecimal(row["buoi_qty"]);
                objSaldo.Col_Qtde_Entregue = Convert.ToDecimal(row["buoi_deli_qty"]);
                objSaldo.Col_Qtde_Cancelada = Convert.ToDecimal(row["buoi_canc_qty"]);
                objSaldo.Col_Qtde_Pendente = Convert.ToDecimal(row["Qtde_Pendente"]);
                objSaldo.Col_Data_Entrega = Convert.ToDateTime(row["buoi_deli_date"]);

                Saldos_Encomendado.Add(objSaldo);

                // Only the pending quantity enters the total; delivered and cancelled amounts are
                // kept per row but do not reduce it here.
                Saldo_Encomendado += objSaldo.Col_Qtde_Pendente;
            }

            return null;
        }
    }
}
