/*
 * Builds and reads MRP demand data over the connection inherited from ClasseBaseConexao, which the
 * three constructors set up from a session and optionally a connection string or an existing
 * connection. Pegar_Lista_Demandas loads a target demand and follows its chain of immediate
 * requisitors, returning the chain root-first with the target flagged. The other methods each run
 * one stored procedure and return its DataSet, sending the MRP id and, where given, a product key.
 * Pegar_Saldo_Projetado also marks its rows with an alternating colour flag per product group.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BriveVan.Objetos;

using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Producao.MRP
{
    public class MRP : BriveVan.Objetos.ClasseBaseConexao
    {
        #region Construtores

        public MRP(clsSessao objSessao) : base(objSessao) { }

        public MRP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public MRP(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        //Método responsável por criar lista de MRP_Demanda no formato "Árvore", demonstrando assim os níveis de dependência das MRP_Demanda
        public List<Arvore_Demandas> Pegar_Lista_Demandas(clsMRP_Demanda Alvo)
        {
            List<Arvore_Demandas> _objTreeList = new List<Arvore_Demandas>();
            // The target gets this object's connection before Carregar, so loading it uses the
            // same connection as the rest of the class.
            Alvo.Conexao = this.myConexao;

            // If Carregar returns false, the method returns an empty list.
            if (Alvo.Carregar())
            {
                clsMRP_Demanda Demanda_TMP = Alvo;
                while (true)
                {
                    //Cria objeto de estrutura "Árvore", para armazenar os níveis de dependência
                    Arvore_Demandas _objTree = new Arvore_Demandas();
                    _objTree.MRP_Demanda = Demanda_TMP;
                    // Reference equality marks only the node built from the Alvo instance itself;
                    // ancestor demands get false.
                    _objTree.Eh_Alvo = ReferenceEquals(Demanda_TMP, Alvo);

                    //Insere no início da lista
                    _objTreeList.Insert(0, _objTree);

                    // The walk stops at the first demand with no immediate requisitor. For
                    // example, target C requested by B, which is requested by A, gives the list
                    // [A, B, C] with Eh_Alvo true only on C.
                    if (Demanda_TMP.Requisitor_Imediato_MRP_Demanda == null)
                        break;
                    else
                        Demanda_TMP = Demanda_TMP.Requisitor_Imediato_MRP_Demanda;
                }
            }

            return _objTreeList;
        }

        public DataSet Pegar_Fluxo_Demanda_Consumo(String sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure myProcedure = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo");

            myProcedure.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);
            // A null product sends DBNull as @prod_pkey instead of a key.
            if (objProduto == null)
            {
                myProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
            }
            else
            {
                myProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey);
            }

            this.myConexao.Carregar_Stored_Procedure(myProcedure);

            return myProcedure.Retorno_DataSet;
        }

        public DataSet Pegar_Fluxo_Demanda_Consumo_ResumoDiario(String sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure myProcedure = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo_ResumoDiario");

            myProcedure.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);
            // This overload reads objProduto.Pkey directly, so it needs a non-null product; the
            // one-argument overload calls a different procedure that takes no product key.
            myProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey);

            this.myConexao.Carregar_Stored_Procedure(myProcedure);

            return myProcedure.Retorno_DataSet;
        }

        public DataSet Pegar_Fluxo_Demanda_Consumo_ResumoDiario(String sMrppr_ID)
        {
            Stored_Procedure myProcedure = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo_ResumoDiario_TodosProdutos");

            myProcedure.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);

            this.myConexao.Carregar_Stored_Procedure(myProcedure);

            return myProcedure.Retorno_DataSet;
        }

        public DataSet Pegar_Saldo_Projetado(String sMrppr_ID)
        {
            // Delegates with a null product, so @prod_pkey is sent as DBNull.
            return this.Pegar_Saldo_Projetado(sMrppr_ID, null);
        }
        public DataSet Pegar_Saldo_Projetado(String sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure myProcedure = new Stored_Procedure("sp_Negocios_MRP_Pegar_Saldo_Projetado");

            myProcedure.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);
            if (objProduto != null)
            {
                myProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey);
            }
            else
            {
                myProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
            }

            this.myConexao.Carregar_Stored_Procedure(myProcedure);

            // Flag_Cor flips between 0 and 1 each time X_Prod_Pkey differs from the previous row's
            // key. For example, rows with keys P1, P1, P2, P3 get flags 1, 1, 0, 1. Only
            // consecutive runs are grouped, so the result depends on the row order the procedure
            // returns.
            String sProd_Pkey_Old = string.Empty;
            int iFlag_Cor = 0;
            foreach (DataRow rowTMP in myProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                if (sProd_Pkey_Old != rowTMP["X_Prod_Pkey"].ToString())
                {
                    sProd_Pkey_Old = rowTMP["X_Prod_Pkey"].ToString();

                    if (iFlag_Cor == 0)
                        iFlag_Cor = 1;
                    else
                        iFlag_Cor = 0;
                }

                // This writes into the DataSet that is returned, so the procedure's first table
                // must include a Flag_Cor column.
                rowTMP["Flag_Cor"] = iFlag_Cor;
            }

            return myProcedure.Retorno_DataSet;
        }
    }

    //Classe responsável por armazenar a MRP no formato "Árvore", demonstrando o nível de dependência das demandas das MRPs
    public class Arvore_Demandas
    {
        public clsMRP_Demanda MRP_Demanda { get; set; }
        public bool Eh_Alvo { get; set; }
        public Arvore_Demandas() { }
    }
}
