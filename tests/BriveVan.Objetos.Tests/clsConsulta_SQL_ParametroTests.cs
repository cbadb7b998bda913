/*
 * Checks that an integer parameter whose default text is empty yields a null typed default rather
 * than a parsed number or an exception.
 */
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    public class clsConsulta_SQL_ParametroTests
    {
        [Fact]
        public void Parametro_inteiro_sem_valor_padrao_nao_tem_valor_tipado()
        {
            var objParametro = new clsConsulta_SQL_Parametro(null) { Tipo = clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Inteiro, Valor_Padrao = string.Empty };
            Assert.Null(objParametro.Valor_Padrao_Tipado);
        }
    }
}
