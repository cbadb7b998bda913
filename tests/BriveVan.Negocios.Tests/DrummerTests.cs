using System;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Exporting to Drummer: a failure is handed back to the caller, not thrown.
    /// </summary>
    public class DrummerTests
    {
        [Fact]
        public void A_log_header_that_cannot_be_written_is_returned_as_the_error()
        {
            // A connection that was never opened makes the log header insert fail.
            var objConexao = new CALTARIX.ConexaoSqlClient(new Microsoft.Data.SqlClient.SqlConnection());
            var objDrummer = new BriveVan.Negocios.Integracao.Linter.Drummer(new clsSessao((clsUsuario)null) { ID = "42" }, objConexao);

            Exception ex = objDrummer.Exportar();

            Assert.NotNull(ex);
        }
    }
}
