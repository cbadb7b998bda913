/*
 * Exercises the billing classes without a database. It covers the static unit-price discount of
 * Nota_Fiscal_Propria_Inclusao, the refusals of Faturar and Salvar on a null session, and the
 * instalment rules of Fechamento_Vale_Duplicatas. Through reflection it also checks how
 * Faturamento_Pedido merges vale rows into note lines. The jobs return their error as an Exception
 * rather than throwing it, and their out result stays null when they refuse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using BriveVan.Negocios.Faturamento;
using BriveVan.Negocios.Faturamento.Faturar;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Billing orders and entering an own invoice: the price/discount rule and the refusals the
    /// jobs make before they touch the database.
    /// </summary>
    public class Faturamento_NotaTests
    {
        [Fact]
        public void Desconto_Pelo_Unitario_gives_the_discount_of_a_unit_price_against_the_list()
        {
            // The result is a percentage of the list price: (50 - 45) / 50 × 100 = 10. A unit
            // price above the list gives a negative discount: (50 - 60) / 50 × 100 = -20.
            Assert.Equal(10m, Nota_Fiscal_Propria_Inclusao.Desconto_Pelo_Unitario(50m, 45m));
            Assert.Equal(-20m, Nota_Fiscal_Propria_Inclusao.Desconto_Pelo_Unitario(50m, 60m));
            // No list price: no discount instead of a division by zero.
            Assert.Equal(0m, Nota_Fiscal_Propria_Inclusao.Desconto_Pelo_Unitario(0m, 45m));
        }

        [Fact]
        public void Faturar_refuses_without_an_open_connection()
        {
            // The cast selects the constructor that takes a session. A null session leaves no open
            // connection, which is the refusal checked below.
            Faturamento_Pedido objFaturamento = new Faturamento_Pedido((clsSessao)null);

            System.Exception objErro = objFaturamento.Faturar(new Faturamento_Pedido.Entradas { Pedidos = new List<int> { 1 } }, 1, "teste", out Faturamento_Pedido.Resultado_Faturamento resultado);

            Assert.IsType<MensagemInformativa_Exception>(objErro);
            Assert.Null(resultado);
        }

        [Fact]
        public void Salvar_refuses_an_own_invoice_without_an_open_connection()
        {
            Nota_Fiscal_Propria_Inclusao objNota = new Nota_Fiscal_Propria_Inclusao((clsSessao)null);

            System.Exception objErro = objNota.Salvar("teste", out Nota_Fiscal_Propria_Inclusao.Resultado_Gravacao resultado);

            Assert.IsType<MensagemInformativa_Exception>(objErro);
            Assert.Null(resultado);
        }

        [Fact]
        public void Fechamento_Vale_Duplicatas_takes_instalments_only_in_the_custom_condition_and_within_the_balance()
        {
            // It is built with a null first argument, two strings and a base date. No totals are
            // loaded, so the pending balance is zero.
            Fechamento_Vale_Duplicatas objDuplicatas = new Fechamento_Vale_Duplicatas(null, "C1", "F1", new System.DateTime(2024, 1, 10));

            // Until Escolher_Condicao_Personalizada is called, every instalment is refused.
            Assert.IsType<MensagemInformativa_Exception>(objDuplicatas.Adicionar_Parcela(30, 10m));

            objDuplicatas.Escolher_Condicao_Personalizada();
            // Even in the custom condition, a negative first argument is refused.
            Assert.IsType<MensagemInformativa_Exception>(objDuplicatas.Adicionar_Parcela(-1, 10m));
            // No totals yet: nothing is pending, so any value is over the balance.
            Assert.IsType<MensagemInformativa_Exception>(objDuplicatas.Adicionar_Parcela(30, 10m));
            Assert.Null(objDuplicatas.Saldo_Parcelas(out decimal dSaldo));
            Assert.Equal(0m, dSaldo);
        }

        [Fact]
        public void Merging_vale_products_puts_each_product_on_one_note_line_wherever_its_rows_stand()
        {
            DataTable dt = new DataTable();
            foreach (string sColuna in new[] { "prod_pkey", "Descricao", "Unidade", "buac_code", "Codigo" })
                dt.Columns.Add(sColuna, typeof(string));
            dt.Columns.Add("Unitario", typeof(decimal));
            dt.Columns.Add("buai_pkey", typeof(Guid));
            dt.Columns.Add("buac_pkey", typeof(Guid));
            dt.Rows.Add("A", "PRODUTO A", "UN", "V1", "A", 10m, Guid.NewGuid(), Guid.NewGuid());
            dt.Rows.Add("B", "PRODUTO B", "UN", "V1", "B", 5m, Guid.NewGuid(), Guid.NewGuid());
            dt.Rows.Add("A", "PRODUTO A", "UN", "V2", "A", 10m, Guid.NewGuid(), Guid.NewGuid());

            Faturamento_Pedido.Simulacao s = new Faturamento_Pedido.Simulacao();
            Faturamento_Pedido.Fechamento_Vale_Simulado f = new Faturamento_Pedido.Fechamento_Vale_Simulado();
            object objErro = typeof(Faturamento_Pedido).GetMethod("_Montar_Itens_Vale", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(
                new Faturamento_Pedido((clsSessao)null),
                new object[] { new List<DataRow> { dt.Rows[0], dt.Rows[1], dt.Rows[2] }, new List<decimal> { 2m, 1m, 3m }, true, s, f, new Dictionary<int, DataRow>() });

            Assert.Null(objErro);
            Assert.Equal(2, s.Itens.Count);
            Assert.Equal(5m, s.Itens[0].Quantidade);
            Assert.Equal(1m, s.Itens[1].Quantidade);
            Assert.Equal(new[] { 1, 2, 1 }, f.Vinculos.ConvertAll(v => v.Item_Nota).ToArray());
        }
    }
}
