using System;
using System.Linq;
using System.Reflection;
using BriveVan.Objetos.DOMINIO;
using CALTARIX;
using Xunit;
using Blocos_Entrada = CALTARIX.Dominio.Std.Blocos_Entrada;

namespace BriveVan.Tests
{
    /// <summary>
    /// The Domínio export of AZ's frmDominio (Objetos' clsArquivo_Dominio) writes a service note's withholdings, read from
    /// its NFS-e XML, as the note's 1020 lines, each under the tax code and payment code of the layout revision it writes
    /// (34's record classes), and the freight of a CT-e from its taker. The steps are internal to the export, so they
    /// are reached by name, with the XML handed in as the screen hands in the repository's reader: no server is asked.
    /// </summary>
    public class DominioExportacaoTests
    {
        static object Chamar(string sMetodo, params object[] parametros) =>
            typeof(clsArquivo_Dominio).GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, parametros);

        static string[][] Linhas_1020(string sTipo_Retencao_ISS)
        {
            string sXml = "<NFSe xmlns=\"http://www.sped.fazenda.gov.br/nfse\"><infNFSe><xTribNac>Consultoria</xTribNac>"
                + "<valores><vBC>1000.00</vBC><pAliqAplic>5.00</pAliqAplic><vISSQN>50.00</vISSQN></valores>"
                + "<DPS><infDPS><serv><cServ><cTribNac>010701</cTribNac></cServ></serv><valores><trib>"
                + "<tribMun><tpRetISSQN>" + sTipo_Retencao_ISS + "</tpRetISSQN></tribMun>"
                + "<tribFed><vRetIRRF>15.00</vRetIRRF><vRetCSLL>10.00</vRetCSLL><vRetCP>110.00</vRetCP><vRetPIS>0</vRetPIS></tribFed>"
                + "</trib></valores></infDPS></DPS></infNFSe></NFSe>";
            clsArquivo_Dominio.Pegar_XML_Nota_Terceiros_Handler fnXml = (ConexaoSqlClient c, int iFiin_ID, out string sConteudo) => { sConteudo = sXml; return null; };

            var objDados = (clsArquivo_Dominio.DadosServicoNFSe)Chamar("ExtrairDadosServico_NFSe", null, "PK", 7, "123", "11222333000181", fnXml);
            Assert.Equal("01.07", objDados.Codigo_Atividade);

            var objRegistro_1000 = new Blocos_Entrada.Registro_1000();
            Chamar("AdicionarRegistros1020_Servico", objRegistro_1000, objDados);
            // |1020|code|reduction|base|rate|tax|...|book value|payment code|...
            return objRegistro_1000.Registros_1020.Select(r => r.ToString().Split('|')).ToArray();
        }

        [Fact]
        public void Retencoes_da_NFSe_saem_nos_1020_com_codigo_do_imposto_e_de_recolhimento()
        {
            string[][] linhas = Linhas_1020("2");
            Assert.Equal(new[] { "16", "25", "26", "18" }, linhas.Select(l => l[2]).ToArray());     // IRRF, CSLL as CRF, INSS withheld, ISS withheld; no PIS of 0
            Assert.Equal(new[] { "1,50", "1,00", "11,00", "5,00" }, linhas.Select(l => l[5]).ToArray()); // over the ISS base, the ISS rate from the XML
            Assert.Equal(new[] { "15,00", "10,00", "110,00", "50,00" }, linhas.Select(l => l[6]).ToArray());
            Assert.Equal(new[] { "170806", "595207", "2631", "" }, linhas.Select(l => l[12]).ToArray());
            Assert.All(linhas, l => Assert.Equal("1000,00", l[11]));

            // ISS not withheld by the taker leaves its line out.
            Assert.Equal(new[] { "16", "25", "26" }, Linhas_1020("1").Select(l => l[2]).ToArray());
        }

        [Fact]
        public void Frete_do_CTe_segue_o_tomador_e_fica_em_branco_sem_ele()
        {
            Assert.Equal((Blocos_Entrada.Registro_1097.ModalidadeFrete.FOB, Blocos_Entrada.Registro_1097.FretePorConta.Emitente),
                ((Blocos_Entrada.Registro_1097.ModalidadeFrete?, Blocos_Entrada.Registro_1097.FretePorConta?))Chamar("DeterminarModalidadeFrete_CTe", (int?)0));
            Assert.Equal((Blocos_Entrada.Registro_1097.ModalidadeFrete.CIF, Blocos_Entrada.Registro_1097.FretePorConta.Destinatario),
                ((Blocos_Entrada.Registro_1097.ModalidadeFrete?, Blocos_Entrada.Registro_1097.FretePorConta?))Chamar("DeterminarModalidadeFrete_CTe", (int?)3));
            foreach (int? iTomador in new int?[] { 4, null })
            {
                var (modalidade, por_conta) = ((Blocos_Entrada.Registro_1097.ModalidadeFrete?, Blocos_Entrada.Registro_1097.FretePorConta?))Chamar("DeterminarModalidadeFrete_CTe", iTomador);
                Assert.Null(modalidade);
                Assert.Null(por_conta);
            }
        }
    }
}
