using System.Collections.Generic;
using System.Linq;
using BriveVan.Negocios.Financeiro.CNAB.Remessa;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The Santander CNAB 400 remittance: every record the bank reads is 400 columns wide.
    /// </summary>
    public class Gerador_Santander_400Tests
    {
        // Builds the lines as the generator does for a run, with a blank company.
        private class Gerador : Gerador_Santander_400
        {
            public List<string> Linhas(Contexto_Remessa objContexto)
            {
                return Montar_Linhas(objContexto, new Empresa(), objContexto.Titulos.Select(x => new Titulo(x)).ToList());
            }
        }

        [Fact]
        public void A_transmission_code_shorter_than_20_digits_keeps_detail_and_message_records_at_400_columns()
        {
            Contexto_Remessa objContexto = new Contexto_Remessa();
            objContexto.Parametros["bnp_400_CodTransmissao"] = "123456789";
            objContexto.Parametros["bnp_400_Msg_Boleto_Juros"] = "Juros de 1% ao dia";
            objContexto.Titulos.Add(new Titulo_Remessa());

            List<string> listLinhas = new Gerador().Linhas(objContexto);

            Assert.Equal(4, listLinhas.Count);
            Assert.All(listLinhas, x => Assert.Equal(400, x.Length));
            Assert.Equal("00000000000123456789", listLinhas[1].Substring(17, 20));
            Assert.Equal("00000000000123456789", listLinhas[2].Substring(17, 20));
        }
    }
}
