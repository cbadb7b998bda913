/*
 * Builds a CNAB 240 remittance in memory, in file order, then checks every line's width and some
 * fields of the second title's P segment by zero-based offset. Each record class renders its own
 * fixed-width line through ToString.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Bancario.CNAB.SICREDI.C240;
using Xunit;

namespace CALTARIX.Bancario.CNAB.Tests
{
    public class Sicredi240Tests
    {
        // CNAB 240 (SICREDI): file and batch headers, P and Q for two titles, batch and file trailers, each 240 positions,
        // with the title's nosso número, due date and value where the layout puts them.
        [Fact]
        public void Remessa_Duas_Linhas_Por_Titulo_Com_240_Posicoes()
        {
            var linhas = new List<string>
            {
                new clsRemessa_Header_Arquivo { Empresa_Inscricao_Numero = "12345678000190", Empresa_Nome = "EMPRESA TESTE", Arquivo_Data_Geracao = new DateTime(2026, 12, 1), Arquivo_Hora_Geracao = new DateTime(2026, 12, 1, 10, 0, 0) }.ToString(),
                new clsRemessa_Header_Lote { Empresa_Inscricao_Numero = "12345678000190", Empresa_Nome = "EMPRESA TESTE" }.ToString()
            };
            // Shared record counter: each segment takes the current value and then advances it, so
            // the first title gets 1 and 2 and the second gets 3 and 4.
            int iSequencia = 1;
            foreach (var titulo in new[] { new { Nosso = "261000013", Valor = 99.9 }, new { Nosso = "261000021", Valor = 1234.56 } })
            {
                linhas.Add(new clsRegistro_Detalhe_Seg_P(new clsServico { Sequencia_Registro = iSequencia++, Segmento = "P" })
                {
                    // The constructor argument is evaluated before the initializer, so iSequencia
                    // has already moved on here. Num_Documento therefore takes the Q's number:
                    // NF2, then NF4.
                    Nosso_Numero = titulo.Nosso,
                    Num_Documento = "NF" + iSequencia,
                    Data_Vencimento = new DateTime(2027, 1, 10),
                    Data_Emissao_Titulo = new DateTime(2026, 12, 1),
                    Valor_Titulo = titulo.Valor
                }.ToString());
                linhas.Add(new clsRegistro_Detalhe_Seg_Q(new clsServico { Sequencia_Registro = iSequencia++, Segmento = "Q" }) { Pagador_Nome = "CLIENTE", Pagador_Numero_Inscricao = "12345678909" }.ToString());
            }
            linhas.Add(new clsRemessa_Trailler_Lote().ToString());
            linhas.Add(new clsRemessa_Trailler_Arquivo().ToString());

            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            // Index 4 holds this P segment: the two headers come first, then the first title's P
            // and Q.
            string p2 = linhas[4];
            // Offset 8 is layout position 9; the sequence is five zero-filled digits followed by
            // the segment letter.
            Assert.Equal("00003P", p2.Substring(8, 6));
            Assert.Equal("261000021".PadRight(20), p2.Substring(37, 20));
            Assert.Equal("10012027", p2.Substring(77, 8));
            // The value is fifteen digits with two implied decimals and no separator, so 1234.56
            // becomes 123456 zero-filled on the left.
            Assert.Equal("000000000123456", p2.Substring(85, 15));
        }
    }
}
