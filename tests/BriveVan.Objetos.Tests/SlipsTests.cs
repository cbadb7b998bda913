using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using Daycoval400 = CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400;
using Sicredi240 = CALTARIX.Bancario.CNAB.Std.SICREDI.C240;

namespace BriveVan.Objetos.Tests
{
    /// <summary>Return files read back through the return readers of BriveVan.Objetos.</summary>
    public class SlipsTests : IDisposable
    {
        private readonly CultureInfo myCultura = Thread.CurrentThread.CurrentCulture;
        private readonly string myArquivo = Path.GetTempFileName();

        public SlipsTests() { Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR"); }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = myCultura;
            File.Delete(myArquivo);
        }

        /// <summary>A blank line of the given width with each (1-based position, text) put in place.</summary>
        private static string Linha(int iTamanho, params object[] oCampos)
        {
            StringBuilder sb = new StringBuilder(new string(' ', iTamanho));
            for (int i = 0; i < oCampos.Length; i += 2)
                sb.Remove((int)oCampos[i] - 1, ((string)oCampos[i + 1]).Length).Insert((int)oCampos[i] - 1, (string)oCampos[i + 1]);
            return sb.ToString();
        }

        // SICREDI 240 return: the header's company CNPJ is columns 19-32; DAYCOVAL 400 return: an entry-confirmed
        // record whose credit date is 000000 is read, with no credit date.
        [Fact]
        public void Retornos_Sicredi_Cnpj_E_Daycoval_Sem_Data_De_Credito()
        {
            File.WriteAllLines(myArquivo, new[] { Linha(240, 1, "74800000", 18, "2", 19, "11222333000181", 144, "0000") });
            var objRetorno = new Sicredi240.clsRetorno_Cnab();
            new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240().Montar_Classe_Retorno(myArquivo, objRetorno);
            Assert.Equal("11222333000181", objRetorno.Header_Arquivo.Empresa_Inscricao_Numero);

            File.WriteAllLines(myArquivo, new[] { Linha(400, 1, "1", 38, "T123", 109, "02", 153, "0000000012345", 386, "000000") });
            var objDetalhes = new List<Daycoval400.clsRegistro_Retorno>();
            new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400().Montar_Classe_Retorno(myArquivo, objDetalhes);
            var objDetalhe = Assert.Single(objDetalhes);
            Assert.Equal(DateTime.MinValue, objDetalhe.Data_Credito);
            Assert.Equal(123.45m, objDetalhe.Valor_Titulo);
        }
    }
}
