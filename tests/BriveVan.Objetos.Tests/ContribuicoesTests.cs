using System;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED.EFD_CONTRIBUICOES;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// The EFD Contribuicoes generator (frmContribuicoes' Montar_SPED): its block 0 is built from the branch alone, so it
    /// is written before the first read of the server, which here fails on the connection that is never opened.
    /// </summary>
    public class ContribuicoesTests
    {
        // A branch that counts as loaded, so that Montar_SPED takes what is set here instead of reading it.
        private sealed class Filial_Carregada : clsFilial
        {
            public Filial_Carregada() : base(null, ChaveAcessoTests.Conexao) { myCarregado = true; }
        }

        private static CALTARIX.SPED.Std.EFD_CONTRIBUICOES Montar_Ate_A_Primeira_Leitura()
        {
            var objConexao = ChaveAcessoTests.Conexao;
            var objCidade = new clsCidade(null, objConexao) { Codigo_IBGE = "3550308", UF = new clsUF(null, objConexao) { Sigla = "SP" } };
            var objFilial = new Filial_Carregada { ID = "1", Razao_Social = "EMPRESA TESTE LTDA", CNPJ = "11.222.333/0001-81" };
            objFilial.Endereco.Cidade = objCidade;
            objFilial.Contabilista.Nome = "CONTADOR TESTE";
            objFilial.Contabilista.CPF = "529.982.247-25";
            objFilial.Contabilista.CNPJ = "11.444.777/0001-61";
            objFilial.Contabilista.Fone = "(11) 3333-4444";
            objFilial.Contabilista.FAX = "(11) 3333-4445";
            objFilial.Contabilista.Endereco.Cidade = objCidade;
            objFilial.Contabilista.Endereco.CEP = "01001000";
            objFilial.Contabilista.Endereco.Logradouro = "PRACA DA SE";
            objFilial.Contabilista.Endereco.Numero = "1";
            objFilial.Contabilista.Endereco.Bairro = "SE";

            var objSped = new CALTARIX.SPED.Std.EFD_CONTRIBUICOES();
            // Block 0 runs through; the first read of block A meets the server that is not there.
            Assert.ThrowsAny<Microsoft.Data.SqlClient.SqlException>(() => CONTRIBUICOES.Montar_SPED(objConexao, objSped, objFilial,
                new DateTime(2025, 1, 1), new DateTime(2025, 1, 31), true, true, false, false));
            return objSped;
        }

        /// <summary>
        /// Block 0: the opening record (an original file, company in general 00, for the branch and period), the regimes
        /// (0110: cumulative incidence, direct appropriation, basic rate only, accrual consolidated) and establishment 1.
        /// </summary>
        [Fact]
        public void Bloco_0_abre_o_arquivo_da_filial()
        {
            var objSped = Montar_Ate_A_Primeira_Leitura();

            string[] aCampos = objSped.Registro_0000.ToString().Split('|');
            Assert.Equal("0000", aCampos[1]);
            Assert.Equal("0", aCampos[3]);                     // TIPO_ESCRIT: Original
            Assert.Equal("EMPRESA TESTE LTDA", aCampos[8]);
            Assert.Equal("11222333000181", aCampos[9]);
            Assert.Equal("SP", aCampos[10]);
            Assert.Equal("3550308", aCampos[11]);
            Assert.Equal("00", aCampos[13]);                   // IND_NAT_PJ
            Assert.Equal("|0110|2|1|1|2|", objSped.Registro_0000.Registro_0001.Registro_0110.ToString());
            Assert.Equal("1", objSped.Registro_0000.Registro_0001.Registros_0140[0].COD_EST);
        }

        /// <summary>
        /// Record 0120 names the month of the period asked for (January 2025), as mmyyyy.
        /// </summary>
        [Fact]
        public void Registro_0120_traz_o_mes_do_periodo()
        {
            var objSped = Montar_Ate_A_Primeira_Leitura();

            Assert.Equal("|0120|012025|MANUAL|", objSped.Registro_0000.Registro_0001.Registro_0120.ToString());
        }
    }
}
