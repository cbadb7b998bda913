/*
 * Reads the results of an MRP processing run through stored procedures on the inherited connection
 * and returns each result as a DataSet. It also rebuilds the chain of demands that led to a given
 * demand. That chain comes back as Arvore_Demandas entries, ordered from the topmost requisitor
 * down to the target. The projected-balance query post-processes its rows, adding an alternating
 * per-product flag so that consecutive product groups can be told apart.
 */
#region Referï¿½ncias
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
#endregion
namespace BriveVan.Negocios.Producao.MRP
{
    public class MRP : ClasseBaseConexao
    {
        #region Construtores
        public MRP(clsSessao objSessao) : base(objSessao) { }

        public MRP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public MRP(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        #endregion

        #region Métodos

        /// <summary>
        /// Returns the target demand and its requisitors, with the top of the chain first. Alvo
        /// gets this object's connection before Carregar, and if Carregar returns false the list
        /// comes back empty. Each step follows Requisitor_Imediato_MRP_Demanda and inserts at index
        /// 0, so a chain Alvo -&gt; P -&gt; R yields [R, P, Alvo]. Eh_Alvo is true only on the last
        /// entry, which is the same instance as Alvo.
        /// </summary>
        public List<Arvore_Demandas> Pegar_Lista_Demandas(clsMRP_Demanda Alvo)
        {
            List<Arvore_Demandas> listArvore_Demandas = new List<Arvore_Demandas>();
            Alvo.Conexao = myConexao;
            if (Alvo.Carregar())
            {
                clsMRP_Demanda Item = Alvo;
                while (true)
                {
                    Arvore_Demandas objArvore_Demandas = new Arvore_Demandas();
                    objArvore_Demandas.MRP_Demanda = Item;
                    objArvore_Demandas.Eh_Alvo = ReferenceEquals(Item, Alvo);
                    listArvore_Demandas.Insert(0, objArvore_Demandas);
                    if (Item.Requisitor_Imediato_MRP_Demanda != null)
                        Item = Item.Requisitor_Imediato_MRP_Demanda;
                    else
                        break;
                }
            }
            return listArvore_Demandas;
        }

        /// <summary>
        /// Pega o fluxo de demanda e consumo do processamento do MRP
        /// </summary>
        /// <param name="sMrppr_ID"></param>
        public DataSet Pegar_Fluxo_Demanda_Consumo(string sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure tmpSP = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo");
            tmpSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);
            // With no product, the filter is sent as a null @prod_pkey.
            if (objProduto == null)
                tmpSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
            else
                tmpSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.ID);
            myConexao.Carregar_Stored_Procedure(tmpSP);
            return tmpSP.Retorno_DataSet;
        }

        /// <summary>
        /// Unlike Pegar_Fluxo_Demanda_Consumo, this overload reads objProduto.ID directly, so a
        /// product must be passed; for all products, use the single-argument overload.
        /// </summary>
        public DataSet Pegar_Fluxo_Demanda_Consumo_ResumoDiario(string sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure tmpSP = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo_ResumoDiario");
            tmpSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);
            tmpSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.ID);
            myConexao.Carregar_Stored_Procedure(tmpSP);
            return tmpSP.Retorno_DataSet;
        }

        /// <summary>
        /// Pega o resumo diário do fluxo de demanda e consumo de todos os produtos
        /// </summary>
        /// <param name="sMrppr_ID"></param>
        public DataSet Pegar_Fluxo_Demanda_Consumo_ResumoDiario(string sMrppr_ID)
        {
            Stored_Procedure tmpSP = new Stored_Procedure("sp_Negocios_MRP_Pegar_Fluxo_Demanda_Consumo_ResumoDiario_TodosProdutos");
            tmpSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);
            myConexao.Carregar_Stored_Procedure(tmpSP);
            return tmpSP.Retorno_DataSet;
        }


        public DataSet Pegar_Saldo_Projetado(string sMrppr_ID)
        {
            return Pegar_Saldo_Projetado(sMrppr_ID, null);
        }

        /// <summary>
        /// Pega o saldo projetado, alternando a cor a cada produto
        /// </summary>
        /// <param name="sMrppr_ID"></param>
        public DataSet Pegar_Saldo_Projetado(string sMrppr_ID, clsProduto objProduto)
        {
            Stored_Procedure tmpSP = new Stored_Procedure("sp_Negocios_MRP_Pegar_Saldo_Projetado");
            tmpSP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID);
            if (objProduto != null)
                tmpSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.ID);
            else
                tmpSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
            myConexao.Carregar_Stored_Procedure(tmpSP);

            // Flag_Cor flips between 1 and 0 each time X_Prod_Pkey differs from the previous row,
            // starting at 1; rows for products A, A, B, C, C get 1, 1, 0, 1, 1. The bands follow
            // contiguous runs, so the colouring relies on the procedure returning rows grouped by
            // product.
            string sProdutoAtual = string.Empty;
            int nFlag = 0;
            foreach(DataRow drw in tmpSP.Retorno_DataSet.Tables[0].Rows)
            {
                if (sProdutoAtual != drw["X_Prod_Pkey"].ToString())
                {
                    sProdutoAtual = drw["X_Prod_Pkey"].ToString();
                    if (nFlag == 0)
                        nFlag = 1;
                    else
                        nFlag = 0;
                }

                // The first table must already have a Flag_Cor column; the value is written into
                // the returned rows themselves.
                drw.SetField("Flag_Cor", nFlag);
            }

            return tmpSP.Retorno_DataSet;
        }
        #endregion
    }

    /// <summary>
    /// Pairs one demand with a flag that marks whether it is the demand the chain was requested
    /// for; filled by Pegar_Lista_Demandas.
    /// </summary>
    public class Arvore_Demandas
    {
        #region Construtor
        public Arvore_Demandas()
        {
        }
        #endregion

        #region Atributos/Propriedades
        public clsMRP_Demanda MRP_Demanda { get; set; } = null;

        public bool Eh_Alvo { get; set; } = false;
        #endregion
    }
}
