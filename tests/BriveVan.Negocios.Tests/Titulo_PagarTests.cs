/*
 * Checks that Titulo_Pagar.Salvar, given a connection string it cannot open, hands the exception
 * back instead of throwing. The global current session is swapped for the length of the test.
 */
using System;
using BriveVan.Global;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Saving a payable bill: a failure is handed back to the screen, not thrown.
    /// </summary>
    public class Titulo_PagarTests
    {
        [Fact]
        public void A_connection_that_cannot_be_opened_returns_its_own_error()
        {
            // The current session is global, so the previous one is kept and restored in the
            // finally block even when an assertion fails.
            clsSessao objAnterior = GlobalUtil.Sessao.Sessao_Atual;
            GlobalUtil.Sessao.Sessao_Atual = new clsSessao((clsUsuario)null) { ID = "42" };
            try
            {
                var objTitulo = new BriveVan.Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar("42", "isto não é uma string de conexão");

                Exception ex = objTitulo.Salvar();

                Assert.NotNull(ex);
                // The error must come from the connection itself, not from a null member reached
                // on the way.
                Assert.IsNotType<NullReferenceException>(ex);
            }
            finally
            {
                GlobalUtil.Sessao.Sessao_Atual = objAnterior;
            }
        }
    }
}
