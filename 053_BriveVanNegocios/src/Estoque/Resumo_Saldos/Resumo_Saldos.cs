/*
 * Summarizes one product's quantities from three stored procedures: stock rows per warehouse with
 * their Saldo_Disponivel, Saldo_Empenhado and quarantine amounts, pending quantities from
 * production-order rows, and pending quantities from purchase rows. Each load method queries by
 * the product given at construction, rebuilds its row list from the result and sums one column
 * into the matching total. The loads are independent and may run in any order, but Saldo_Fisico
 * reflects only the latest Carregar_Saldo_Estoque. Carregar_Saldo_Estoque catches exceptions and
 * returns them, while the other two loads let them propagate.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using System.Data;
using EVRANO;

namespace BriveVan.Negocios.Estoque.Resumo_Saldos
{
    public class Resumo_Saldos: ClasseBaseConexao
    {
        /// <summary>
        /// The product whose ID filters every procedure call in this class; each constructor sets
        /// it once.
        /// </summary>
        private clsProduto myProduto;
        #region Propriedades

        /// <summary>
        /// Set from the database server's clock at the start of Carregar_Saldo_Estoque, before its
        /// query runs; the other loads leave it unchanged.
        /// </summary>
        public DateTime Data_Hora_Consulta
        {
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Computed on each read from the two stock totals, e.g. Saldo_Empenhado 3 plus
        /// Saldo_Disponivel 7 gives 10; Saldo_Quarentena is not added.
        /// </summary>
        public double Saldo_Fisico
        {
            get
            {
                return Saldo_Empenhado + Saldo_Disponivel;
            }
        }

        /// <summary>
        /// Stays 0 until Carregar_Saldo_Em_Producao runs, then holds the sum of the pending
        /// quantity of every loaded row.
        /// </summary>
        public double Saldo_Em_Producao
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Sum of the procedure's Qtde_Pendente column over the rows loaded by
        /// Carregar_Saldo_Encomendado.
        /// </summary>
        public double Saldo_Encomendado
        {
            get;
            set;
        } = 0;

        public double Saldo_Empenhado
        {
            get;
            set;
        } = 0;

        public double Saldo_Disponivel
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Read from the first row of the stock procedure's second result table, and 0 when that
        /// table is empty.
        /// </summary>
        public double Saldo_Quarentena
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Each load method clears its list before filling it, as it resets the matching total.
        /// </summary>
        public List<Resumo_Saldos_Estoque> Saldos_Estoque = new List<Resumo_Saldos_Estoque>();
        public List<Resumo_Saldos_Em_Producao> Saldos_Em_Producao = new List<Resumo_Saldos_Em_Producao>();
        public List<Resumo_Saldos_Encomendado> Saldos_Encomendado = new List<Resumo_Saldos_Encomendado>();

        #endregion

        #region Construtores

        /// <summary>
        /// The three constructors differ only in how the base class gets its connection: from the
        /// session alone, from a connection string, or from an existing connection.
        /// </summary>
        public Resumo_Saldos(clsSessao objSessao,  clsProduto objProduto)
            : base(objSessao)
        {
            myProduto = objProduto;
        }

        public Resumo_Saldos(clsSessao objSessao, string sString_Conexao, clsProduto objProduto)
            : base(objSessao, sString_Conexao)
        {
            myProduto = objProduto;
        }

        public Resumo_Saldos(clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto objProduto)
            : base(objSessao, objConexao)
        {
            myProduto = objProduto;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Covers all warehouses by passing a null warehouse to the overload below.
        /// </summary>
        public Exception Carregar_Saldo_Estoque()
        {
            return Carregar_Saldo_Estoque(null);
        }

        public Exception Carregar_Saldo_Estoque(clsAlmoxarifado objAlmoxarifado)
        {
            try
            {
                Data_Hora_Consulta = myConexao.Pegar_Data_Servidor();

                var SP = new Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Estoque");

                // A null warehouse still sends @stoc_almx_fkey, with DBNull, so the procedure
                // always receives the parameter.
                if (objAlmoxarifado != null)
                    SP.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
                else
                    SP.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

                SP.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, myProduto.ID);

                myConexao.Carregar_Stored_Procedure(SP);

                // Totals and rows are reset only after the procedure has returned, so a failed
                // call leaves the previous values in place.
                Saldo_Disponivel = 0;
                Saldo_Empenhado = 0;
                Saldos_Estoque.Clear();

                foreach (DataRow row in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    Resumo_Saldos_Estoque rse = new Resumo_Saldos_Estoque
                    {
                        Col_Estoque_ID = row["stoc_pkey"].ToString(),
                        Col_Almoxarifado_ID = row["stoc_almx_fkey"].ToString(),
                        Col_Almoxarifado_Nome = row["almx_desc"].ToString(),
                        Col_Saldo_Disponivel = Convert.ToDouble(row["stoc_actu_qty"]),
                        Col_Saldo_Empenhado = Convert.ToDouble(row["stoc_lock_qty"]),
                    };

                    Saldos_Estoque.Add(rse);

                    // Running totals, e.g. two warehouses with 4 and 6 available end with
                    // Saldo_Disponivel 10.
                    Saldo_Disponivel += rse.Col_Saldo_Disponivel;
                    Saldo_Empenhado += rse.Col_Saldo_Empenhado;
                }

                //PEGAR O SALDO DA QUARENTENA
                if (SP.Retorno_DataSet.Tables[1].Rows.Count > 0)
                    Saldo_Quarentena = Convert.ToDouble(SP.Retorno_DataSet.Tables[1].Rows[0]["Saldo_Quarentena"]);
                else
                    Saldo_Quarentena = 0;

                return null; // Sucesso
            }
            catch (Exception Erro)
            {
                // Any failure, including a missing second result table, is returned rather than
                // thrown; rows already added stay in Saldos_Estoque.
                return Erro;
            }
        }

        /// <summary>
        /// Has no try/catch, so database and conversion errors reach the caller; a normal return is
        /// always null.
        /// </summary>
        public Exception Carregar_Saldo_Em_Producao(bool bRecalcular_Saldo_Pendente_OP = true)
        {
            //Atualizar_Saldo_Pendente serve para garantir que o registro esta atualizado!
            if (bRecalcular_Saldo_Pendente_OP)
            {
                // Passing false skips this extra database call and reads whatever pending values
                // are already stored.
                clsOrdem_Producao.Atualizar_Saldo_Pendente(myConexao, this.myProduto);
            }

            var SP = new Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Em_Producao");

            SP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.ID);

            myConexao.Carregar_Stored_Procedure(SP);

            Saldo_Em_Producao = 0;
            Saldos_Em_Producao.Clear();

            foreach (DataRow row in SP.Retorno_DataSet.Tables[0].Rows)
            {
                Resumo_Saldos_Em_Producao Em_Producao = new Resumo_Saldos_Em_Producao();

                Em_Producao.Col_OP_ID = Convert.ToString(row["pror_pkey"]);
                Em_Producao.Col_OP_Numero = Convert.ToString(row["pror_docu_numb"]);
                Em_Producao.Col_OP_Emissao = Convert.ToDateTime(row["pror_regi_date"]);
                Em_Producao.Col_OP_Qtde_Pendente = Convert.ToDouble(row["pror_qtde_pendente"]);

                Em_Producao.Col_PV_Cliente_Fantasia = Convert.ToString(row["cust_alia"]);
                Em_Producao.Col_PV_Cliente_Rzs = Convert.ToString(row["cust_desc"]);
                Em_Producao.Col_PV_Numero = Convert.ToString(row["selo_docu_numb"]);
                // Convert.ToString turns a NULL column into an empty string, but Convert.ToInt32
                // and Convert.ToDateTime throw on DBNull, so these columns must be non-null.
                Em_Producao.Col_PV_Ordem = Convert.ToInt32(row["seli_orde"]);
                Em_Producao.Col_PV_Entrega = Convert.ToDateTime(row["seli_deli_date"]);
                Em_Producao.Col_PV_Filial = Convert.ToString(row["PV_Site"]);                
                Em_Producao.Col_OP_Almoxarifado_MP = Convert.ToString(row["Almoxarifado_MP"]);
                Em_Producao.Col_OP_Almoxarifado_WIP = Convert.ToString(row["Almoxarifado_WIP"]);
                Em_Producao.Col_OP_Almoxarifado_PA = Convert.ToString(row["Almoxarifado_PA"]);

                Saldos_Em_Producao.Add(Em_Producao);

                // e.g. two orders pending 5 and 2.5 give Saldo_Em_Producao 7.5.
                Saldo_Em_Producao += Em_Producao.Col_OP_Qtde_Pendente;
            }

            return null; // Sucesso
        }

        /// <summary>
        /// Has no try/catch, like Carregar_Saldo_Em_Producao, so failures propagate to the caller.
        /// </summary>
        public Exception Carregar_Saldo_Encomendado()
        {
            var SP = new Stored_Procedure("sp_Resumo_Saldos_Carregar_Saldo_Encomendado");

            SP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.ID);

            myConexao.Carregar_Stored_Procedure(SP);

            Saldo_Encomendado = 0;
            Saldos_Encomendado.Clear();

            foreach (DataRow row in SP.Retorno_DataSet.Tables[0].Rows)
            {
                Resumo_Saldos_Encomendado Encomendado = new Resumo_Saldos_Encomendado();

                Encomendado.Col_PC_ID = Convert.ToInt32(row["buyo_id"]);
                Encomendado.Col_PC_Pkey = Convert.ToString(row["buyo_pkey"]);
                Encomendado.Col_Filial = Convert.ToString(row["site_alia"]);
                Encomendado.Col_Tipo_Movimento = Convert.ToString(row["moty_desc"]);
                Encomendado.Col_Almoxarifado = Convert.ToString(row["almx_desc"]);
                Encomendado.Col_Fornecedor_Cod = Convert.ToString(row["dist_code"]);
                Encomendado.Col_Fornecedor_Fantasia = Convert.ToString(row["dist_alia"]);
                Encomendado.Col_Fornecedor_Rzs = Convert.ToString(row["dist_desc"]);
                Encomendado.Col_Numero = Convert.ToString(row["buyo_docu_numb"]);
                Encomendado.Col_Qtde_Encomendada = Convert.ToDouble(row["buoi_qty"]);
                Encomendado.Col_Qtde_Entregue = Convert.ToDouble(row["buoi_deli_qty"]);
                Encomendado.Col_Qtde_Cancelada = Convert.ToDouble(row["buoi_canc_qty"]);
                // The pending amount comes ready from the procedure; it is not computed here from
                // the ordered, delivered and cancelled quantities.
                Encomendado.Col_Qtde_Pendente = Convert.ToDouble(row["Qtde_Pendente"]);
                Encomendado.Col_Data_Entrega = Convert.ToDateTime(row["buoi_deli_date"]);

                Saldos_Encomendado.Add(Encomendado);

                Saldo_Encomendado += Encomendado.Col_Qtde_Pendente;
            }

            return null; // Sucesso
        }

        #endregion

        #region Classes Internas

        /// <summary>
        /// One stock row per warehouse record; its physical quantity is derived on read, not
        /// loaded.
        /// </summary>
        public class Resumo_Saldos_Estoque
        {
            #region Propriedades

            public string Col_Estoque_ID
            {
                get;
                set;
            } = string.Empty;

            public string Col_Almoxarifado_ID
            {
                get;
                set;
            } = string.Empty;

            public string Col_Almoxarifado_Nome
            {
                get;
                set;
            } = string.Empty;

            public double Col_Saldo_Empenhado
            {
                get;
                set;
            } = 0;

            public double Col_Saldo_Disponivel
            {
                get;
                set;
            } = 0;

            /// <summary>
            /// e.g. Col_Saldo_Empenhado 2 plus Col_Saldo_Disponivel 5 gives 7.
            /// </summary>
            public double Col_Saldo_Fisico
            {
                get
                {
                    return Col_Saldo_Empenhado + Col_Saldo_Disponivel;
                }
            }

            #endregion
        }

        /// <summary>
        /// Combines Col_OP_ fields and Col_PV_ fields from the same result row; only
        /// Col_OP_Qtde_Pendente goes into the parent total.
        /// </summary>
        public class Resumo_Saldos_Em_Producao
        {
            #region Propriedades

            public string Col_OP_ID
            {
                get;
                set;
            } = string.Empty;

            public string Col_OP_Numero
            {
                get;
                set;
            } = string.Empty;

            public DateTime Col_OP_Emissao
            {
                get;
                set;
            } = DateTime.MinValue;

            public double Col_OP_Qtde_Pendente
            {
                get;
                set;
            } = 0;

            public string Col_PV_Cliente_Fantasia
            {
                get;
                set;
            } = string.Empty;

            public string Col_PV_Cliente_Rzs
            {
                get;
                set;
            } = string.Empty;

            public string Col_PV_Numero
            {
                get;
                set;
            } = string.Empty;

            public int Col_PV_Ordem
            {
                get;
                set;
            } = 0;

            public DateTime Col_PV_Entrega
            {
                get;
                set;
            } = DateTime.MinValue;
            
            public string Col_PV_Filial
            {
                get;
                set;
            } = string.Empty;

            public string Col_OP_Almoxarifado_MP
            {
                get;
                set;
            } = string.Empty;

            public string Col_OP_Almoxarifado_WIP
            {
                get;
                set;
            } = string.Empty;

            public string Col_OP_Almoxarifado_PA
            {
                get;
                set;
            } = string.Empty;

            #endregion
        }

        /// <summary>
        /// One row per record of the purchase procedure; only Col_Qtde_Pendente is summed into
        /// Saldo_Encomendado, and no total here uses the other quantities.
        /// </summary>
        public class Resumo_Saldos_Encomendado
        {
            #region Propriedades

            public int Col_PC_ID
            {
                get;
                set;
            } = 0;

            public string Col_PC_Pkey
            {
                get;
                set;
            } = string.Empty;

            public string Col_Filial
            {
                get;
                set;
            } = string.Empty;

            public string Col_Tipo_Movimento
            {
                get;
                set;
            } = string.Empty;

            public string Col_Almoxarifado
            {
                get;
                set;
            } = string.Empty;

            public string Col_Fornecedor_Cod
            {
                get;
                set;
            } = string.Empty;

            public string Col_Fornecedor_Fantasia
            {
                get;
                set;
            } = string.Empty;

            public string Col_Fornecedor_Rzs
            {
                get;
                set;
            } = string.Empty;

            public string Col_Numero
            {
                get;
                set;
            } = string.Empty;

            public double Col_Qtde_Encomendada
            {
                get;
                set;
            } = 0;

            public double Col_Qtde_Entregue
            {
                get;
                set;
            } = 0;

            public double Col_Qtde_Cancelada
            {
                get;
                set;
            } = 0;

            public double Col_Qtde_Pendente
            {
                get;
                set;
            } = 0;

            public DateTime Col_Data_Entrega
            {
                get;
                set;
            } = DateTime.MinValue;

            #endregion
        }

        #endregion
    }
}
