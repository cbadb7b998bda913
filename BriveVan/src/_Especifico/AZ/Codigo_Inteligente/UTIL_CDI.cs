/*
 * Builds rows of Preset_CDI_Mapeamento_Ficha_Tecnica in two stages. Calcular_Custo_PV rebuilds one
 * mapping's rows inside a single transaction, adding the items found for each attribute
 * combination that a preset TAG's grid produces. Explodir_Fantasmas then works across all
 * mappings. It adds component rows under every row whose product's mount has prmo_use_child = 1,
 * or whose barcode starts with '*', and repeats until no unhandled row of that kind remains.
 * Component rows point back to their parent through pqsft_fantasma_pai_pqsft_id, and the query
 * uses that link to skip parents already expanded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Linq;



using Microsoft.Data.SqlClient;


using CALTARIX;

using BriveVan.Producao.Codigo_Inteligente;
using System.Data.SqlTypes;

namespace BriveVan._Especifico.AZ.Codigo_Inteligente
{
    public static class Util_CDI
	{

        public static void Calcular_Custo_PV(string sPrmap_id, string sTAG)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
            // The delete and every insert made by the event handler share this transaction, so
            // none of them is committed unless grid generation finishes.
            objConexao.Transacao_Begin();

            // Clearing the mapping's old rows first makes a rerun for the same sPrmap_id replace
            // its rows rather than duplicate them. A null id becomes an empty string, and single
            // quotes are doubled.
            objConexao.Executar_Sql("DELETE FROM Preset_CDI_Mapeamento_Ficha_Tecnica WHERE pqsft_prmap_id = '" + (sPrmap_id ?? string.Empty).Replace("'", "''") + "'");

            uscCodigo_Inteligente_Atributos usc = new uscCodigo_Inteligente_Atributos(uscCodigo_Inteligente_Atributos.eModo_Uso.Completo);
            usc.Carregar();
            // The handler is attached before Preencher_Por_Preset_TAG and Gerar_Grade so it is
            // already in place when those calls run.
            usc.CALTARIX_Gerou_Grade += (s, e) =>
            {
                // An empty attribute set is reported back as a failure without querying anything.
                if (e.Atributos_Valores.Count > 0)
                {
                    // The lookup runs on the same connection, so it takes part in the open
                    // transaction. e.Sucesso tells the grid whether this combination matched at
                    // least one item.
                    List<clsCodigo_Inteligente_Item> itens = Util_Codigo_Iteligente.Localizar_Itens_Por_Grupo_Atributo(objConexao, e.Atributos_Valores);
                    e.Sucesso = itens.Count > 0;

                    foreach (clsCodigo_Inteligente_Item attValor in itens)
                    {
                        // One row is written per found item, tagged with the grid's Patg_Pkey as
                        // its origin and with the current session id.
                        SQLEdit ed = new SQLEdit();
                        ed.AddNew("Preset_CDI_Mapeamento_Ficha_Tecnica", SQLEdit.eType.Incluir);
                        ed.Fd("pqsft_prmap_id", sPrmap_id, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        ed.Fd("pqsft_prod_fkey", attValor.Prod_Pkey, SQLEdit.eSQLEdit_DataType.Chave, 0, false);
                        ed.Fd("pqsft_origem_patg_fkey", e.Patg_Pkey, SQLEdit.eSQLEdit_DataType.Chave, 0, false);
                        ed.Fd("pqsft_quantidade", attValor.Quantidade, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        ed.Fd("pqsft_custo", attValor.Custo, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        ed.Fd("pqsft_preco", attValor.Preco, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        ed.Fd("pqsft_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        ed.CreateSQL();

                        objConexao.Executar_Sql(ed.SQL);
                    }
                }
                else
                {
                    e.Sucesso = false;
                }
            };

            usc.Preencher_Por_Preset_TAG(sTAG);
            usc.Gerar_Grade(string.Empty, false, "");
            objConexao.Transacao_Commit(false);
            }
            finally
            {
            // Runs whether or not the commit was reached.
            objConexao.Fechar_e_Rollback();
            }
        }


        /// <summary>
        /// Explode os produtos fantasmas do mapeamento para os seus componentes cadastrados.
        /// </summary>
        public static void Explodir_Fantasmas()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            StringBuilder sql = new StringBuilder();
            DataSet ds;


            sql.Append("SELECT Preset_CDI_Mapeamento_Ficha_Tecnica.*, prmo_pkey ");
            sql.Append("FROM Preset_CDI_Mapeamento_Ficha_Tecnica ");
            sql.Append("INNER JOIN Product ON pqsft_prod_fkey = prod_pkey ");
            sql.Append("INNER JOIN Product_Mount ON prod_prmo_fkey = prmo_pkey ");
            sql.Append("WHERE ");
            // The NOT NULL filter matters because a SQL NOT IN against a list that contains NULL
            // matches no rows, which would hide every candidate.
            sql.Append("    pqsft_id NOT IN (SELECT pqsft_fantasma_pai_pqsft_id FROM Preset_CDI_Mapeamento_Ficha_Tecnica WHERE NOT pqsft_fantasma_pai_pqsft_id IS NULL)");
            // A product is treated as a phantom when its mount uses child items or its barcode
            // begins with '*'.
            sql.Append("    AND (prmo_use_child = 1 OR LEFT(prod_bar__code, 1) = '*') ");
            sql.Append("ORDER BY pqsft_prmap_id, pqsft_id");
            ds = objConexao.Carregar_DataSet(sql.ToString());
            int iLinhas = ds.Tables[0].Rows.Count;

            // Holds the pqsft_id values already expanded in this run, so a row the query returns
            // again is skipped instead of being expanded twice.
            HashSet<string> processados = new HashSet<string>();
            while(iLinhas > 0)
            {
                foreach(DataRow linhaMapeItem in ds.Tables[0].Rows)
                {
                    if (!processados.Add(linhaMapeItem["pqsft_id"].ToString()))
                        continue;
                    // The phantom's mount components are what replace it in the mapping.
                    string sqlItens = string.Format("SELECT * FROM Product_Mount_Iten WHERE prmi_prmo_fkey = '{0}'", linhaMapeItem["prmo_pkey"].ToString().Replace("'", "''"));
                    DataSet dsItens = objConexao.Carregar_DataSet(sqlItens);
                    foreach(DataRow linhaItensExp in dsItens.Tables[0].Rows)
                    {
                        SQLEdit s = new SQLEdit();
                        s.AddNew("Preset_CDI_Mapeamento_Ficha_Tecnica", SQLEdit.eType.Incluir);
                        s.Fd("pqsft_prmap_id", linhaMapeItem["pqsft_prmap_id"].ToString(), SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        s.Fd("pqsft_prod_fkey", linhaItensExp["prmi_prod_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.Chave, 0, false);
                        s.Fd("pqsft_origem_patg_fkey", linhaMapeItem["pqsft_origem_patg_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.Chave, 0, false);
                        // Component quantity is the parent quantity times the per-mount quantity;
                        // for example, a parent at 2 with an item of prmi_qty 3 gives 6.
                        s.Fd("pqsft_quantidade", Convert.ToDecimal(linhaMapeItem["pqsft_quantidade"]) * Convert.ToDecimal(linhaItensExp["prmi_qty"]), SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        s.Fd("pqsft_custo", 0, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        s.Fd("pqsft_preco", 0, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        s.Fd("pqsft_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numero, 0, false);
                        // Linking the child to its parent excludes the parent from later queries
                        // through the NOT IN clause.
                        s.Fd("pqsft_fantasma_pai_pqsft_id", linhaMapeItem["pqsft_id"].ToString(), SQLEdit.eSQLEdit_DataType.Chave, 0, false);
                        s.CreateSQL();
                        objConexao.Executar_Sql(s.SQL);
                    }
                }

                // The re-query picks up child rows just inserted that are themselves phantoms.
                // Counting only unseen ids ends the loop even when a row stays in the result, such
                // as a phantom whose mount has no items: it gets no children, so NOT IN never
                // removes it.
                ds = objConexao.Carregar_DataSet(sql.ToString());
                iLinhas = ds.Tables[0].Rows.Cast<DataRow>().Count(r => !processados.Contains(r["pqsft_id"].ToString()));
            }

            objConexao.Fechar();
        }
    }
}
