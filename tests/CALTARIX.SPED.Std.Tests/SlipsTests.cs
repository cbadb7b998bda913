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
    }
}
