using System;
using System.IO;
using System.Linq;
using CALTARIX.SPED.Std;
using Xunit;

namespace CALTARIX.SPED.Std.Tests
{
    public class SlipsTests : IDisposable
    {
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "sped_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public SlipsTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        // EFD ICMS/IPI amounts of C100, C170, C112, C140 and C141 go out with no thousands separator, as C190's do.
        [Fact]
        public void ICMS_IPI_Valores_Sem_Separador_De_Milhar()
        {
            var oSped = new EFD_ICMS_IPI();
            var oC100 = new ICMS_IPI.Registro_C100 { VL_DOC = 2512.20m };
            oC100.Registros_C170.Add(new ICMS_IPI.Registro_C170 { CST_ICMS = "000", CFOP = "5.102", VL_ITEM = 2512.20m });
            oSped.Registro_0000.Registro_C001.Registros_C100.Add(oC100);
            Assert.True(oSped.GerarArquivo(mPasta));

            string[] linhas = File.ReadAllLines(mPasta + "EFD_ICMS_IPI.TXT");
            Assert.Equal("2512,20", linhas.Single(l => l.StartsWith("|C100|")).Split('|')[12]);
            Assert.Contains("|2512,20|", linhas.Single(l => l.StartsWith("|C170|")));
            Assert.Contains("|1500,00|", new ICMS_IPI.Registro_C112 { VL_DA = 1500m }.ToString());
            Assert.Contains("|1500,00|", new ICMS_IPI.Registro_C140 { VL_TIT = 1500m }.ToString());
            Assert.Contains("|1500,00|", new ICMS_IPI.Registro_C141 { VL_PARC = 1500m }.ToString());
        }

        // Objetos.SPED.EFD_CONTRIBUICOES sets DT_E_S and DT_A_P once on each new C100 and D100.
        [Fact]
        public void Contribuicoes_Data_De_Entrada_Atribuida_Uma_Vez()
        {
            var oC100 = new CONTRIBUICOES.Registro_C100 { DT_DOC = new DateTime(2026, 1, 10), DT_E_S = new DateTime(2026, 1, 12) };
            Assert.Contains("|10012026|12012026|", oC100.ToString());
            var oD100 = new CONTRIBUICOES.Registro_D100 { DT_DOC = new DateTime(2026, 1, 10), DT_A_P = new DateTime(2026, 1, 12) };
            Assert.Contains("|10012026|12012026|", oD100.ToString());
        }

        // Codes go out as the numbers the layout gives: 0500's nature in two digits, C120's document kind.
        [Fact]
        public void Contribuicoes_Codigos_Numericos_De_0500_E_C120()
        {
            var o0500 = new CONTRIBUICOES.Registro_0500 { COD_NAT_CC = CONTRIBUICOES.Registro_0500.eCOD_NAT_CC.Contas_de_Ativo };
            Assert.Equal("01", o0500.ToString().Split('|')[3]);
            var oC120 = new CONTRIBUICOES.Registro_C120 { COD_DOC_IMP = Util.eCOD_DOC_IMP.Declaracao_Simplificada_de_Importacao, NUM_DOC_IMP = "123", VL_PIS_IMP = 10m, VL_COFINS_IMP = 46m };
            Assert.StartsWith("|C120|1|123|10,00|46,00|", oC120.ToString());
        }

        // On a machine whose culture writes a decimal point, the rates and amounts keep the comma.
        [Fact]
        public void Valores_Com_Virgula_Em_Maquina_Com_Ponto_Decimal()
        {
            var oCultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                Assert.EndsWith("|17,5|", new CONTRIBUICOES.Registro_0200 { ALIQ_ICMS = 17.5m }.ToString());
                Assert.Contains("|17,5|", new ICMS_IPI.Registro_0200 { ALIQ_ICMS = 17.5m }.ToString());
                Assert.EndsWith("|1,50|0,00|", new ICMS_IPI.Registro_C500 { ENER_INJET = 1.5m }.ToString());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oCultura;
            }
        }

        [Fact]
        public void ICMS_IPI_Bloco_C_So_De_Energia_CST_66_E_Contagem_Acima_De_65535()
        {
            // A block C with only energy bills still opens as a block with data.
            var oC001 = new ICMS_IPI.Registro_C001();
            oC001.Registros_C500.Add(new ICMS_IPI.Registro_C500());
            Assert.Equal("|C001|0|", oC001.ToString());

            // CST 66 of PIS/COFINS is accepted.
            new ICMS_IPI.Registro_C170 { CST_PIS = "66", CST_COFINS = "66" };

            // A record type counted more than 65535 times.
            Assert.Equal("|9900|C170|70000|", new ICMS_IPI.Registro_9900("C170", 70000).ToString());
        }
    }
}
