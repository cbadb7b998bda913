/*
 * Runs the static methods of Motor_Entrada_Documentos on notes built in memory, with no database.
 * Calcular takes an Entrada_Documento and a context. It fills each item's freight share, IPI and
 * ICMS and the note's totals in place, then returns its criticisms. Conferir_Entrada returns
 * criticisms that carry a message, an item sequence and a level. Sugerir_Retorno_Remessa answers
 * item ID to shipment ID, and Normalizar_Numero reshapes a note number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The incoming-document engine: apportionment, IPI and ICMS, totals, the entry check and the
    /// shipment-return matching.
    /// </summary>
    public class Motor_Entrada_DocumentosTests
    {
        /// <summary>
        /// Quantity 1 makes each item's product value equal its unit price, and every figure
        /// asserted below is worked from the 10% IPI and 18% ICMS rates set here.
        /// </summary>
        private static Entrada_Documento_Item Item(int iSequencia, decimal dUnitario)
        {
            Entrada_Documento_Item objItem = new Entrada_Documento_Item { Sequencia = iSequencia, Quantidade = 1, Unitario = dUnitario };
            objItem.IPI.Aliquota = 10;
            objItem.ICMS.Aliquota = 18;
            return objItem;
        }

        [Fact]
        public void Calcular_spreads_the_freight_and_works_out_IPI_ICMS_and_the_total()
        {
            Entrada_Documento objEntrada = new Entrada_Documento
            {
                Frete = 10m,
                Frete_na_Base_ICMS = true,
                IPI_na_Base_ICMS = true,
                Itens = new List<Entrada_Documento_Item> { Item(1, 100m), Item(2, 100m), Item(3, 100m) }
            };

            // A bare context is enough, and this well-formed note must come back with no
            // criticisms.
            List<Entrada_Documento_Critica> listCriticas = Motor_Entrada_Documentos.Calcular(objEntrada, new Entrada_Documento_Contexto());

            Assert.Empty(listCriticas);
            // 10.00 over three equal items: 3.33 each, the leftover cent to the first.
            Assert.Equal(new[] { 3.34m, 3.33m, 3.33m }, objEntrada.Itens.Select(i => i.Frete_Rateado));
            // Each item's IPI is 100.00 × 10% = 10.00, so the freight share stays out of the IPI
            // base. The two flags above put both freight and IPI into the ICMS base instead.
            Assert.All(objEntrada.Itens, i => Assert.Equal(10m, i.IPI.Valor));
            // ICMS base = product + IPI + freight share.
            Assert.Equal(113.34m, objEntrada.Itens[0].ICMS.Base);
            // 113.34 × 18% = 20.4012, rounded to two places.
            Assert.Equal(20.40m, objEntrada.Itens[0].ICMS.Valor);
            // Items 2 and 3 have a base of 113.33, and 113.33 × 18% = 20.3994 also rounds to
            // 20.40, so the note's ICMS is 3 × 20.40.
            Assert.Equal(61.20m, objEntrada.ICMS_Valor);
            Assert.Equal(30m, objEntrada.IPI_Valor);
            // 300.00 of products + 30.00 IPI + 10.00 freight; the ICMS is not part of the total.
            Assert.Equal(340m, objEntrada.Total_Nota);
        }

        [Fact]
        public void Calcular_keeps_an_informed_total_and_stores_the_calculated_one()
        {
            Entrada_Documento objEntrada = new Entrada_Documento
            {
                Total_Nota_Informado = 111.11m,
                Itens = new List<Entrada_Documento_Item> { Item(1, 100m) }
            };

            Motor_Entrada_Documentos.Calcular(objEntrada, new Entrada_Documento_Contexto());

            // 100.00 plus 10% IPI, with no freight, gives the calculated 110.00.
            Assert.Equal(110m, objEntrada.Total_Nota_Calculado);
            // The informed total wins in Total_Nota, while the calculated one stays in its own
            // field.
            Assert.Equal(111.11m, objEntrada.Total_Nota);
        }

        [Fact]
        public void Conferir_Entrada_lists_every_missing_field_of_an_empty_note()
        {
            // A note with no values at all; Contains lets other criticisms appear beside these
            // four.
            List<string> listMensagens = Motor_Entrada_Documentos.Conferir_Entrada(new Entrada_Documento()).Select(c => c.Mensagem).ToList();

            Assert.Contains("Informe a filial.", listMensagens);
            Assert.Contains("Informe o número da nota.", listMensagens);
            Assert.Contains("Informe a data de emissão.", listMensagens);
            Assert.Contains("A nota não tem itens.", listMensagens);
        }

        [Fact]
        public void Conferir_Entrada_reports_a_repeated_sequence_once_and_each_bad_item()
        {
            Entrada_Documento objEntrada = new Entrada_Documento
            {
                Itens = new List<Entrada_Documento_Item>
                {
                    new Entrada_Documento_Item { Sequencia = 1, Produto_Pkey = "P", CFOP = "1102", Tipo_Movimento_Pkey = "T", Quantidade = 1 },
                    new Entrada_Documento_Item { Sequencia = 1, Produto_Pkey = "P", CFOP = "1102", Tipo_Movimento_Pkey = "T", Quantidade = 0 },
                }
            };

            // Both items share sequence 1, so this filter gathers the criticisms of both items and
            // of the repetition.
            List<Entrada_Documento_Critica> listCriticas = Motor_Entrada_Documentos.Conferir_Entrada(objEntrada).Where(c => c.Item_Sequencia == 1).ToList();

            // The repetition yields one criticism, not one per item that shares the sequence.
            Assert.Single(listCriticas, c => c.Mensagem == "Sequência repetida em mais de um item.");
            Assert.Single(listCriticas, c => c.Mensagem == "A quantidade precisa ser maior que zero.");
            Assert.All(listCriticas, c => Assert.Equal(Entrada_Documento_Critica.eNivel.Erro, c.Nivel));
        }

        [Fact]
        public void Sugerir_Retorno_Remessa_takes_the_oldest_shipment_that_still_holds_the_quantity()
        {
            // Shipment 30 is the oldest but holds product Q, so it never matches the P items.
            // Shipment 10 is older than 20 although it is listed second.
            List<Entrada_Documento_Remessa> listRemessas = new List<Entrada_Documento_Remessa>
            {
                new Entrada_Documento_Remessa { Remessa_ID = 20, Produto_Pkey = "P", Pendente = 10, Emissao = new DateTime(2024, 2, 1) },
                new Entrada_Documento_Remessa { Remessa_ID = 10, Produto_Pkey = "P", Pendente = 10, Emissao = new DateTime(2024, 1, 1) },
                new Entrada_Documento_Remessa { Remessa_ID = 30, Produto_Pkey = "Q", Pendente = 99, Emissao = new DateTime(2023, 1, 1) },
            };
            List<Entrada_Documento_Retorno_Item> listItens = new List<Entrada_Documento_Retorno_Item>
            {
                new Entrada_Documento_Retorno_Item { Item_ID = 1, Produto_Pkey = "P", Quantidade = 6 },
                new Entrada_Documento_Retorno_Item { Item_ID = 2, Produto_Pkey = "P", Quantidade = 6 },
                new Entrada_Documento_Retorno_Item { Item_ID = 3, Produto_Pkey = "P", Quantidade = 6 },
            };

            Dictionary<int, int> dicVinculos = Motor_Entrada_Documentos.Sugerir_Retorno_Remessa(listItens, listRemessas);

            // Item 1 (6 units) goes to the oldest P shipment, 10, which drops from 10 to 4. Item 2
            // (6 units) no longer fits in 10, so it takes 20.
            Assert.Equal(10, dicVinculos[1]);
            Assert.Equal(20, dicVinculos[2]);
            // Both shipments have only 4 left: the third item stays unlinked.
            Assert.False(dicVinculos.ContainsKey(3));
        }

        [Fact]
        public void Normalizar_Numero_pads_short_numbers_so_a_repeated_note_is_found()
        {
            // Blanks are trimmed, and an all-digit number shorter than ten is left-padded with
            // zeros to ten. A number with a letter, or one of eleven digits, comes back as given.
            Assert.Equal("0000000123", Motor_Entrada_Documentos.Normalizar_Numero(" 123 "));
            Assert.Equal("12A", Motor_Entrada_Documentos.Normalizar_Numero("12A"));
            Assert.Equal("12345678901", Motor_Entrada_Documentos.Normalizar_Numero("12345678901"));
        }
    }
}
