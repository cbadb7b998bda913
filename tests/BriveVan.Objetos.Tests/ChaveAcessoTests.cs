/*
 * Checks the 44-digit NF-e access key that clsNota_Fiscal_Propria.Gerar_Chave_Acesso builds from
 * the note's parts, with the check digit recomputed here by Modulo11. A note that already holds a
 * key must get that same key back. Every object gets the never-opened connection, so nothing
 * reaches a server.
 */
using System;
using BriveVan.Objetos;
using BriveVan.Objetos.NFe;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    public class ChaveAcessoTests
    {
        // A connection to this machine that is never opened: the jobs tested here run without the server.
        internal static CALTARIX.ConexaoSqlClient Conexao => new CALTARIX.ConexaoSqlClient(
            new Microsoft.Data.SqlClient.SqlConnection("Data Source=localhost;Initial Catalog=BriveVan;User ID=sa;Password=x;Connect Timeout=1"));

        /// <summary>
        /// Fills only what the key is made from: the state code (reached through filial, address
        /// and city), the CNPJ, series, model 55, number, emission date and emission type.
        /// </summary>
        private static clsNota_Fiscal_Propria Nota(string serie, clsNota_Fiscal_Eletronica.eTipo_Emissao tipo)
        {
            var nota = new clsNota_Fiscal_Propria(null, Conexao);
            var uf = new clsUF(null, Conexao) { Codigo_IBGE = "35" };
            var cidade = new clsCidade(null, Conexao) { UF = uf };
            var endereco = new clsEndereco(null, Conexao) { Cidade = cidade };
            nota.Filial = new clsFilial(null, Conexao) { CNPJ = "12345678000195", Endereco = endereco };
            nota.Serie_Fiscal = new clsSerie_Fiscal(null, Conexao) { Serie = serie, Modelo = new clsModelo_Fiscal(null, Conexao) { ID = "55" } };
            nota.Numero = "000001234";
            nota.Data_Emissao = new DateTime(2024, 3, 15);
            nota.Nota_Fiscal_Eletronica.Tipo_Emissao = tipo;
            return nota;
        }

        /// <summary>
        /// Weights 2 to 9 run from the rightmost digit and wrap back to 2. A remainder of 0 or 1
        /// gives digit 0; any other gives 11 minus the remainder.
        /// </summary>
        private static int Modulo11(string corpo)
        {
            int soma = 0, peso = 2;
            for (int i = corpo.Length - 1; i >= 0; i--)
            {
                soma += (corpo[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        [Fact]
        public void Gerar_Chave_Acesso_monta_44_digitos_com_digito_modulo_11()
        {
            var chave = Nota("1", clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal).Gerar_Chave_Acesso();

            Assert.Equal(44, chave.Chave_Acesso.Length);
            // The 35 characters are: state 35, year-month 2403 from 15 March 2024, the 14-digit
            // CNPJ, model 55, series 1 padded to 001, the nine-digit number and emission type 1
            // for Normal.
            Assert.Equal("35" + "2403" + "12345678000195" + "55" + "001" + "000001234" + "1", chave.Chave_Acesso.Substring(0, 35));
            // Characters 35 to 42 are the eight-digit numeric code, whatever value the generator
            // chose.
            Assert.Equal(chave.Codigo_Numerico, chave.Chave_Acesso.Substring(35, 8));
            Assert.Equal(Modulo11(chave.Chave_Acesso.Substring(0, 43)), chave.Digito_Verificador);
            Assert.Equal(chave.Digito_Verificador.ToString(), chave.Chave_Acesso.Substring(43));
        }

        [Fact]
        public void Serie_900_grava_tipo_de_emissao_3_e_chave_existente_e_mantida()
        {
            var nota = Nota("900", clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal);
            var chave = nota.Gerar_Chave_Acesso();
            // Index 34 is the emission type, written as 3 for series 900 although Normal was asked
            // for.
            Assert.Equal('3', chave.Chave_Acesso[34]);

            nota.Nota_Fiscal_Eletronica.Chave_Acesso = chave;
            // Once the note holds a key, a second call returns that very object instead of
            // building a new one.
            Assert.Same(chave, nota.Gerar_Chave_Acesso());
        }
    }
}
