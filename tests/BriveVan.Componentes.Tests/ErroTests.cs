/*
 * Checks the uscErro control: its inner message panel starts with a default notice, loading an
 * exception fills CALTARIX_Erro with the whole chain, and an explicit notice replaces the default
 * text only when one is given.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXErro;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The error panel: a friendly notice above the full error text that is sent to the administrator.</summary>
    public class ErroTests
    {
        [Fact]
        public void The_panel_shows_the_notice_and_the_whole_error_and_a_blank_notice_keeps_the_default()
        {
            using (var frm = new Form())
            {
                var objErro = new uscErro();
                frm.Controls.Add(objErro);
                frm.Show();
                // The panel is found by control name with a recursive search, which reaches it
                // even when it is nested inside child containers.
                var objPainel = (CALTARIXPainelMensagem.CALTARIXPainelMensagem)objErro.Controls.Find("caltarixPainelMensagem", true)[0];
                string sPadrao = objPainel.CALTARIX_Mensagem;
                Assert.StartsWith("Ocorreu uma falha", sPadrao);

                objErro.CALTARIX_Carregar(new InvalidOperationException("falhou ao gravar", new TimeoutException("servidor lento")));
                // The overload that takes only an exception leaves the notice at its default text.
                Assert.Equal(sPadrao, objPainel.CALTARIX_Mensagem);
                Assert.Contains("InvalidOperationException: falhou ao gravar", objErro.CALTARIX_Erro);
                // The inner exception is included in the error text as type name and message, the
                // same way as the outer one.
                Assert.Contains("TimeoutException: servidor lento", objErro.CALTARIX_Erro);

                objErro.CALTARIX_Carregar("Não foi possível salvar o pedido.", new Exception("x"));
                Assert.Equal("Não foi possível salvar o pedido.", objPainel.CALTARIX_Mensagem);
            }
        }
    }
}
