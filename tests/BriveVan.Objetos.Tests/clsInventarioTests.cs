/*
 * Hand-builds the row that _Carregar_Campos reads and invokes that private method by reflection,
 * passing a DataSet that holds the table. Types are set column by column: the id is int, the flags
 * are bool, the dates are DateTime, the two indicators are short, and the rest are text. The
 * assertion then checks only the lot flag.
 */
using System;
using System.Data;
using System.Reflection;
using BriveVan.Objetos.Inventario;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// A lot-based inventory read back from its row reports itself as lot-based; the row is mapped
    /// without a server.
    /// </summary>
    public class clsInventarioTests
    {
        [Fact]
        public void Inventario_por_lote_e_lido_da_linha()
        {
            var dt = new DataTable();
            dt.Columns.Add("inve_id", typeof(int));
            foreach (string sColuna in new[] { "inve_pkey", "inve_desc", "inve_memo", "inve_site", "inve_almx_fkey", "inve_sugerir_custo", "inve_sessa_id", "inve_restricao_where" })
                dt.Columns.Add(sColuna);
            foreach (string sColuna in new[] { "inve_contagem_real", "inve_visivel_sped", "inve_bloco_k", "inve_inventario_lote" })
                dt.Columns.Add(sColuna, typeof(bool));
            foreach (string sColuna in new[] { "inve_star_date", "inve_stop_date", "inve_update_date", "inve_data_criacao" })
                dt.Columns.Add(sColuna, typeof(DateTime));
            dt.Columns.Add("inve_ind_prop", typeof(short));
            dt.Columns.Add("inve_fonte_dados", typeof(short));

            DataRow dr = dt.NewRow();
            dr["inve_id"] = 12;
            dr["inve_pkey"] = "INV0000000012";
            dr["inve_desc"] = "Contagem por lote";
            dr["inve_memo"] = string.Empty;
            dr["inve_site"] = "01";
            dr["inve_almx_fkey"] = string.Empty;
            dr["inve_sugerir_custo"] = "M";
            dr["inve_sessa_id"] = string.Empty;
            dr["inve_restricao_where"] = string.Empty;
            dr["inve_contagem_real"] = true;
            dr["inve_visivel_sped"] = false;
            dr["inve_bloco_k"] = false;
            dr["inve_inventario_lote"] = true;
            // Three dates are DBNull while inve_data_criacao has a value, so the test expects the
            // mapping to accept null dates on the same row.
            dr["inve_star_date"] = DBNull.Value;
            dr["inve_stop_date"] = DBNull.Value;
            dr["inve_update_date"] = DBNull.Value;
            dr["inve_data_criacao"] = new DateTime(2024, 3, 12);
            dr["inve_ind_prop"] = 0;
            dr["inve_fonte_dados"] = 0;
            dt.Rows.Add(dr);
            var ds = new DataSet();
            ds.Tables.Add(dt);

            var objInventario = new clsInventario(null, ChaveAcessoTests.Conexao);
            // GetMethod finds the private instance method by name. If it is renamed, GetMethod
            // returns null and Invoke throws NullReferenceException. The argument is the DataSet,
            // not the table.
            typeof(clsInventario).GetMethod("_Carregar_Campos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objInventario, new object[] { ds });

            Assert.True(objInventario.Inventario_Por_Lote);
        }
    }
}
