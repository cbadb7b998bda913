/*
 * Drives Baixa_Titulos_Lote and the private helpers of Pagamentos without a server. Items come
 * from a DataTable shaped like the load procedure's result and are read by the item's own private
 * Carregar, so the real column mapping is what gets tested. A batch on a null connection spreads a
 * total with Distribuir_Valor and then goes through Validar, whose checks run in a fixed order.
 * Private static methods and the private nested Contexto of Pagamentos are reached by reflection
 * to check the status maps and the barcode and Pix requisitions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Integracao.BancoBrasil;
using BriveVan.Negocios.Integracao.Bancos;
using CALTARIX.Bancario.BB.Std.API;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The batch settlement's rules that need no server: how a total is spread over the titles, and the checks Validar
    /// makes before it reaches the database; and for the borderô paid by the bank, what a requisition sends and which of the
    /// bank's answers the consult settles.
    /// </summary>
    public class FinanceiroBaixaLoteTests
    {
        // Rows as the load procedure returns them, read through the row class's own reader.
        private static Baixa_Titulos_Lote_Item Item(string sDocumento, DateTime dVencimento, decimal dLiquido, int iBrti_ID = 0, decimal dAutorizado = 0)
        {
            // Every column is typed object, so DBNull, strings, dates and decimals fit as they
            // are. Row values follow the column list in order. That means the document fills both
            // the title key and GridCol_Documento, and dLiquido fills both the issue value and the
            // current net value.
            DataTable dt = new DataTable();
            foreach (string s in new[] { "GridCol_Titulo_Pkey", "GridCol_Brti_ID", "GridCol_Documento", "GridCol_Beneficiario", "GridCol_Vencimento", "GridCol_Valor_Emissao",
                "GridCol_Liquido_Atual", "Descricao", "Codigo_Ano", "Razao_Social", "Bordero_Numero", "Brti_Aprovado", "Brti_Valor_Autorizado", "Carteira_ID", "Carteira_Isolada" })
            {
                dt.Columns.Add(s, typeof(object));
            }
            // An iBrti_ID of 0 puts the title on no borderô, so both the borderô item id and the
            // authorised value go in as DBNull. Otherwise dAutorizado caps what the title can
            // take.
            dt.Rows.Add(sDocumento, iBrti_ID == 0 ? (object)DBNull.Value : iBrti_ID, sDocumento, "FORNECEDOR", dVencimento, dLiquido, dLiquido, "", "", "", "B1", true,
                iBrti_ID == 0 ? (object)DBNull.Value : dAutorizado, "", false);

            Baixa_Titulos_Lote_Item objItem = new Baixa_Titulos_Lote_Item();
            typeof(Baixa_Titulos_Lote_Item).GetMethod("Carregar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objItem, new object[] { dt.Rows[0] });
            return objItem;
        }

        private static Baixa_Titulos_Lote Lote(params Baixa_Titulos_Lote_Item[] aItens)
        {
            // A null connection lets everything short of the database run; Validar and Baixar
            // report the missing connection only after all other checks.
            Baixa_Titulos_Lote objLote = new Baixa_Titulos_Lote(null);
            objLote.Itens.AddRange(aItens);
            return objLote;
        }

        [Fact]
        public void Distribuir_Valor_fills_the_oldest_due_date_first_up_to_each_limit()
        {
            // The limits are T1 100, T2 50, and T3 capped at its authorised 80. So Total_Baixar
            // starts at 100 + 50 + 80 = 230, with each title at its limit.
            Baixa_Titulos_Lote objLote = Lote(
                Item("T1", new DateTime(2024, 3, 10), 100m),
                Item("T2", new DateTime(2024, 3, 1), 50m),
                Item("T3", new DateTime(2024, 3, 5), 120m, 7, 80m));   // from a bordero: only 80 authorised

            Assert.Equal(230m, objLote.Total_Baixar);
            // The 170 is spread by due date. T2 (1 March) takes 50, leaving 120; T3 (5 March)
            // takes its 80, leaving 40; T1 (10 March) gets the last 40. Values stay in list order,
            // hence 40, 50, 80.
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

            // The limits add up to 100 + 80 = 180, so 180.01 is refused. Both refusals leave the
            // starting values untouched, with each title still at its limit.
            Assert.NotNull(objLote.Distribuir_Valor(180.01m));
            Assert.NotNull(objLote.Distribuir_Valor(-1m));
            Assert.Equal(new[] { 100m, 80m }, objLote.Itens.Select(x => x.GridCol_Valor_Baixar));
        }

        [Fact]
        public void Validar_checks_the_rows_and_the_fields_before_it_needs_the_connection()
        {
            Baixa_Titulos_Lote objVazio = Lote();
            // Validar returns the first rule that fails, so each step below satisfies one rule to
            // reach the next message. The order is: rows, some value to settle, each value within
            // its title, movement type, movement date, connection.
            Assert.Contains("nenhum título carregado", objVazio.Validar().Message);

            Baixa_Titulos_Lote objLote = Lote(Item("T1", new DateTime(2024, 3, 10), 100m), Item("T2", new DateTime(2024, 3, 1), 50m));
            objLote.Distribuir_Valor(0m);
            Assert.Contains("Nenhum título tem valor a baixar", objLote.Validar().Message);

            // 150 is above T1's net of 100, so the message names that title.
            objLote.Itens[0].GridCol_Valor_Baixar = 150m;
            Assert.Contains("T1", objLote.Validar().Message);

            objLote.Itens[0].GridCol_Valor_Baixar = 100m;
            Assert.Contains("movimento financeiro", objLote.Validar().Message);

            objLote.Tipo_Movimento_Financeiro_ID = "QUIT";
            Assert.Contains("data do movimento", objLote.Validar().Message);

            objLote.Data_Movimento = new DateTime(2024, 3, 15);
            Assert.Contains("conexão", objLote.Validar().Message);
            // Baixar stops at the same connection check and leaves Lote at 0.
            Assert.Contains("conexão", objLote.Baixar().Message);
            Assert.Equal(0, objLote.Lote);
        }

        private static object Pagamentos_Privado(string sMetodo, params object[] aParametros)
        {
            // Looks up a private static method of Pagamentos by name. A wrong name makes GetMethod
            // return null, and the Invoke call then throws.
            return typeof(Pagamentos).GetMethod(sMetodo, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, aParametros);
        }

        [Fact]
        public void Pagamentos_settles_only_what_the_bank_reports_paid_and_follows_the_requisition_state()
        {
            // The item status text is matched after trimming, as " pago " shows. Several bank
            // words share one code, and an unknown word gives null.
            Assert.Equal("PG", Pagamentos_Privado("_Situacao_Item", " pago "));
            Assert.Equal("AG", Pagamentos_Privado("_Situacao_Item", "Debitado"));
            Assert.Equal("AG", Pagamentos_Privado("_Situacao_Item", "Agendado"));
            Assert.Equal("EN", Pagamentos_Privado("_Situacao_Item", "Pendente"));
            Assert.Equal("IN", Pagamentos_Privado("_Situacao_Item", "Inconsistente"));
            Assert.Equal("RJ", Pagamentos_Privado("_Situacao_Item", "Bloqueado"));
            Assert.Equal("DV", Pagamentos_Privado("_Situacao_Item", "Devolvido"));
            Assert.Equal("CA", Pagamentos_Privado("_Situacao_Item", "Cancelado"));
            Assert.Null(Pagamentos_Privado("_Situacao_Item", "Outro"));

            // The requisition's numeric state maps to its own set of codes, and different numbers
            // can share one: 3 and 7 both give RE.
            Assert.Equal("EN", Pagamentos_Privado("_Situacao_Envio", 4));     // waiting for the release
            Assert.Equal("LI", Pagamentos_Privado("_Situacao_Envio", 9));
            Assert.Equal("FI", Pagamentos_Privado("_Situacao_Envio", 6));
            Assert.Equal("RE", Pagamentos_Privado("_Situacao_Envio", 3));     // all entries inconsistent
            Assert.Equal("RE", Pagamentos_Privado("_Situacao_Envio", 7));
        }

        [Fact]
        public void Pagamentos_sends_each_item_with_the_payer_and_the_payee_the_bank_needs()
        {
            // Contexto is private, so it is created with Activator and its fields are set by
            // reflection. These are the payer account details that the builders copy into each
            // requisition.
            Type tContexto = typeof(Pagamentos).GetNestedType("Contexto", BindingFlags.NonPublic);
            object objContexto = Activator.CreateInstance(tContexto);
            tContexto.GetField("Agencia").SetValue(objContexto, 1234);
            tContexto.GetField("Conta_Numero").SetValue(objContexto, 99738672L);
            tContexto.GetField("Conta_Digito").SetValue(objContexto, "X");
            tContexto.GetField("Contrato").SetValue(objContexto, 731030L);

            DataTable dtItens = new DataTable();
            foreach (string s in new[] { "baei_id", "baei_brti_fkey", "baei_codigo_barras", "baei_valor", "baei_data_pagamento", "baei_pix_forma", "baei_pix_chave", "baei_pix_documento", "baei_pix_banco", "baei_pix_agencia", "baei_pix_conta" })
            {
                dtItens.Columns.Add(s, typeof(object));
            }
            // Row 11 is a barcode payment on borderô item 7. Row 12 is a Pix with form 1 on item
            // 8, whose key yields a DDD and a phone number. Row 13 is a Pix with form 5 that
            // carries bank, branch and account and has no borderô item.
            dtItens.Rows.Add(11, 7, "0019.0000 09036", 150.25m, new DateTime(2024, 5, 3), DBNull.Value, "", "", "", "", "");
            dtItens.Rows.Add(12, 8, "", 80m, new DateTime(2024, 5, 4), 1, "11912345678", "123.456.789-09", "", "", "");
            dtItens.Rows.Add(13, DBNull.Value, "", 20m, new DateTime(2024, 5, 4), 5, "", "12345678000199", "237", "0012", "4455-7");
            List<DataRow> listItens = dtItens.Rows.Cast<DataRow>().ToList();
            List<Envio_Pagamento.Item_Plano> listPlano = new List<Envio_Pagamento.Item_Plano>
            {
                new Envio_Pagamento.Item_Plano { Bordero_Item_ID = 7, Documento = "NF 10", Beneficiario_Documento = "12.345.678/0001-99" },
                new Envio_Pagamento.Item_Plano { Bordero_Item_ID = 8, Documento = "NF 11", Beneficiario_Documento = "12345678909" },
            };

            // The plan entry whose Bordero_Item_ID is 7 matches the row's baei_brti_fkey and
            // supplies the description NF 10 and the beneficiary document. Seu_Documento is the
            // row's baei_id as text.
            var objBoletos = (clsPagamentos_Lote.Lote_Boletos)Pagamentos_Privado("_Montar_Lote_Boletos", objContexto, 55L, listItens.Take(1).ToList(), listPlano);
            Assert.Equal(55L, objBoletos.Numero_Requisicao);
            Assert.Equal(1234, objBoletos.Agencia);
            Assert.Equal("X", objBoletos.Digito_Conta);
            var objBoleto = Assert.Single(objBoletos.Lancamentos);
            // Only the digits of the barcode are kept; dots and spaces are dropped.
            Assert.Equal("0019000009036", objBoleto.Codigo_Barras);
            // The date becomes the integer made of day, month and four-digit year: 03/05/2024
            // gives 3052024, because the day's leading zero disappears in a number.
            Assert.Equal(3052024, objBoleto.Data_Pagamento);
            Assert.Equal(150.25m, objBoleto.Valor_Pagamento);
            Assert.Equal(2, objBoleto.Tipo_Beneficiario);               // a CNPJ
            // The beneficiary document loses its punctuation too, so 12.345.678/0001-99 leaves 14
            // digits.
            Assert.Equal("12345678000199", objBoleto.Documento_Beneficiario);
            Assert.Equal("11", objBoleto.Seu_Documento);
            Assert.Equal("NF 10", objBoleto.Descricao);

            var objPix = (clsPagamentos_Lote.Lote_Pix)Pagamentos_Privado("_Montar_Lote_Pix", objContexto, 56L, 126, listItens.Skip(1).ToList(), listPlano);
            Assert.Equal(126, objPix.Tipo_Pagamento);
            Assert.Equal(2, objPix.Transferencias.Count);
            // The key 11912345678 splits into the two-digit DDD 11 and the number 912345678. The
            // CPF comes from baei_pix_documento with its punctuation removed.
            Assert.Equal(11, objPix.Transferencias[0].DDD);
            Assert.Equal(912345678L, objPix.Transferencias[0].Telefone);
            Assert.Equal(12345678909L, objPix.Transferencias[0].CPF);
            Assert.Equal("237", objPix.Transferencias[1].Banco_COMPE);
            // Branch and account are read as numbers, so 0012 becomes 12. 4455-7 splits at the
            // hyphen into account 4455 and digit 7.
            Assert.Equal(12, objPix.Transferencias[1].Agencia);
            Assert.Equal(4455L, objPix.Transferencias[1].Conta);
            Assert.Equal("7", objPix.Transferencias[1].Digito_Conta);
            Assert.Equal("12345678000199", objPix.Transferencias[1].CNPJ);
        }
    }
}
