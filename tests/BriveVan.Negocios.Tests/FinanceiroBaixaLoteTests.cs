using System;
using System.Data;
using System.Linq;
using System.Reflection;
using BriveVan.Negocios.Financeiro.Baixa;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The batch settlement's rules that need no server: how a total is spread over the titles, and the checks Validar
    /// makes before it reaches the database.
    /// </summary>
    public class FinanceiroBaixaLoteTests
    {
        // Rows as the load procedure returns them, read through the row class's own reader.
        private static Baixa_Titulos_Lote_Item Item(string sDocumento, DateTime dVencimento, decimal dLiquido, int iBrti_ID = 0, decimal dAutorizado = 0)
        {
            DataTable dt = new DataTable();
            foreach (string s in new[] { "GridCol_Titulo_Pkey", "GridCol_Brti_ID", "GridCol_Documento", "GridCol_Beneficiario", "GridCol_Vencimento", "GridCol_Valor_Emissao",
                "GridCol_Liquido_Atual", "Descricao", "Codigo_Ano", "Razao_Social", "Bordero_Numero", "Brti_Aprovado", "Brti_Valor_Autorizado", "Carteira_ID", "Carteira_Isolada" })
            {
                dt.Columns.Add(s, typeof(object));
            }
            dt.Rows.Add(sDocumento, iBrti_ID == 0 ? (object)DBNull.Value : iBrti_ID, sDocumento, "FORNECEDOR", dVencimento, dLiquido, dLiquido, "", "", "", "B1", true,
                iBrti_ID == 0 ? (object)DBNull.Value : dAutorizado, "", false);

            Baixa_Titulos_Lote_Item objItem = new Baixa_Titulos_Lote_Item();
            typeof(Baixa_Titulos_Lote_Item).GetMethod("Carregar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objItem, new object[] { dt.Rows[0] });
            return objItem;
        }

        private static Baixa_Titulos_Lote Lote(params Baixa_Titulos_Lote_Item[] aItens)
        {
            Baixa_Titulos_Lote objLote = new Baixa_Titulos_Lote(null);
            objLote.Itens.AddRange(aItens);
            return objLote;
        }

        [Fact]
        public void Distribuir_Valor_fills_the_oldest_due_date_first_up_to_each_limit()
        {
            Baixa_Titulos_Lote objLote = Lote(
                Item("T1", new DateTime(2024, 3, 10), 100m),
                Item("T2", new DateTime(2024, 3, 1), 50m),
                Item("T3", new DateTime(2024, 3, 5), 120m, 7, 80m));   // from a bordero: only 80 authorised

            Assert.Equal(230m, objLote.Total_Baixar);
            Assert.Null(objLote.Distribuir_Valor(170m));

            Assert.Equal(new[] { 40m, 50m, 80m }, objLote.Itens.Select(x => x.GridCol_Valor_Baixar));
            Assert.Equal(170m, objLote.Total_Baixar);

            Assert.Null(objLote.Distribuir_Valor(0m));
            Assert.All(objLote.Itens, x => Assert.Equal(0m, x.GridCol_Valor_Baixar));
        }

        [Fact]
        public void Distribuir_Valor_refuses_a_negative_total_or_one_above_the_limits_and_changes_nothing()
        {
            Baixa_Titulos_Lote objLote = Lote(Item("T1", new DateTime(2024, 3, 10), 100m), Item("T2", new DateTime(2024, 3, 1), 120m, 7, 80m));

            Assert.NotNull(objLote.Distribuir_Valor(180.01m));
            Assert.NotNull(objLote.Distribuir_Valor(-1m));
            Assert.Equal(new[] { 100m, 80m }, objLote.Itens.Select(x => x.GridCol_Valor_Baixar));
        }

        [Fact]
        public void Validar_checks_the_rows_and_the_fields_before_it_needs_the_connection()
        {
            Baixa_Titulos_Lote objVazio = Lote();
            Assert.Contains("nenhum título carregado", objVazio.Validar().Message);

            Baixa_Titulos_Lote objLote = Lote(Item("T1", new DateTime(2024, 3, 10), 100m), Item("T2", new DateTime(2024, 3, 1), 50m));
            objLote.Distribuir_Valor(0m);
            Assert.Contains("Nenhum título tem valor a baixar", objLote.Validar().Message);

            objLote.Itens[0].GridCol_Valor_Baixar = 150m;
            Assert.Contains("T1", objLote.Validar().Message);

            objLote.Itens[0].GridCol_Valor_Baixar = 100m;
            Assert.Contains("movimento financeiro", objLote.Validar().Message);

            objLote.Tipo_Movimento_Financeiro_ID = "QUIT";
            Assert.Contains("data do movimento", objLote.Validar().Message);

            objLote.Data_Movimento = new DateTime(2024, 3, 15);
            Assert.Contains("conexão", objLote.Validar().Message);
            Assert.Contains("conexão", objLote.Baixar().Message);
            Assert.Equal(0, objLote.Lote);
        }
    }
}
