/*
 * Reads MRP planning data for one MRP run, whose ID string is sent to the database as an int
 * parameter. Pegar_Lista_Demandas loads a demand and walks up its chain of immediate requisitors
 * into a list of Arvore_Demandas. The other methods each run one stored procedure over the class's
 * shared connection and return its DataSet. Pegar_Saldo_Projetado also writes a two-value Flag_Cor
 * into its first table, switching the value each time X_Prod_Pkey changes from the row before.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Producao.MRP
{
    public class MRP : ClasseBaseConexao
    {
        public MRP(clsSessao objSessao) : base(objSessao) { }
        public MRP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public MRP(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns an empty list when Alvo.Carregar() fails. If demand A was requested by B, and B
        /// by C, the result is [C, B, A], with only A flagged.
        /// </summary>
        public List<Arvore_Demandas> Pegar_Lista_Demandas(clsMRP_Demanda Alvo)
        {
            List<Arvore_Demandas> olts = new List<Arvore_Demandas>();
            // Alvo gets the shared connection before Carregar(), so the load runs on that
            // connection.
            Alvo.Conexao = myConexao;

            if (Alvo.Carregar())
            {
                var Demanda = Alvo;
                // The loop ends only when it reaches a demand with no immediate requisitor.
                while (true)
                {
                    Arvore_Demandas ato = new Arvore_Demandas();

                    ato.MRP_Demanda = Demanda;
                    // Reference equality, not field values, decides which entry is flagged as the
                    // starting demand.
                    ato.Eh_Alvo = ReferenceEquals(Demanda, Alvo);

                    // Inserting at the front leaves the outermost requisitor first and the
                    // starting demand last. Only Alvo is marked Eh_Alvo.
                    olts.Insert(0, ato);

                    if (Demanda.Requisitor_Imediato_MRP_Demanda != null)
                        Demanda = Demanda.Requisitor_Imediato_MRP_Demanda;
                    else
                        break;
                }
            }


            return olts;
        }

        /// <summary>
        /// Returns the procedure's result set unchanged.
        /// </summary>
        public DataSet Pegar_Fluxo_Demanda_Consumo(string sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure spt = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo");
            spt.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID, false);

            // With no product, the procedure receives a null @prod_pkey.
            if (objProduto == null)
                spt.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);
            else
                spt.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey, false);

            // After this call the procedure's results are read from spt.Retorno_DataSet.
            myConexao.Carregar_Stored_Procedure(spt);

            return spt.Retorno_DataSet;
        }


        /// <summary>
        /// Reads objProduto.Pkey directly, so a product is required. The overload without a product
        /// calls a procedure for all products.
        /// </summary>
        public DataSet Pegar_Fluxo_Demanda_Consumo_ResumoDiario(string sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure spt = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo_ResumoDiario");
            spt.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID, false);
            spt.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey, false);

            myConexao.Carregar_Stored_Procedure(spt);

            return spt.Retorno_DataSet;
        }

        public DataSet Pegar_Fluxo_Demanda_Consumo_ResumoDiario(string sMrppr_ID)
        {
            Stored_Procedure spt = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo_ResumoDiario_TodosProdutos");
            spt.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID, false);

            myConexao.Carregar_Stored_Procedure(spt);

            return spt.Retorno_DataSet;
        }

        public DataSet Pegar_Saldo_Projetado(string sMrppr_ID)
        {
            return Pegar_Saldo_Projetado(sMrppr_ID, null);
        }

        public DataSet Pegar_Saldo_Projetado(string sMrppr_ID, clsProduto objProduto)
        {
            string sX_Prod_Pkey = string.Empty;
            Int32 iCor = 0;

            Stored_Procedure spt = new Stored_Procedure("sp_Negocios_MRP_Pegar_Saldo_Projetado");
            spt.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID, false);

            if (objProduto != null)
                spt.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey, false);
            else
                spt.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);

            myConexao.Carregar_Stored_Procedure(spt);

            // Flag_Cor flips only when the key differs from the previous row. Keys P1, P1, P2, P1
            // give flags 1, 1, 0, 1. Rows of one product share a colour only if the procedure
            // returns them next to each other.
            foreach (DataRow dtrw in spt.Retorno_DataSet.Tables[0].Rows)
            {
                if (sX_Prod_Pkey != dtrw["X_Prod_Pkey"].ToString())
                {
                    sX_Prod_Pkey = dtrw["X_Prod_Pkey"].ToString();
                    if (iCor == 0)
                        iCor = 1;
                    else
                        iCor = 0;
                }

                dtrw["Flag_Cor"] = iCor;
            }

            return spt.Retorno_DataSet;
        }
    }

    /// <summary>
    /// One step of the chain built by Pegar_Lista_Demandas: a demand, and whether it is the demand
    /// the walk started from.
    /// </summary>
    public class Arvore_Demandas
    {
        public clsMRP_Demanda MRP_Demanda { set; get; } = null;
        public Boolean Eh_Alvo { set; get; } = false;
    }
}
