/*
 * Binds CALTARIXCadastroCRUD to a ribbon through CALTARIX_Inicializar and checks two things: an
 * exception from a CALTARIX_Novo handler still reaches the caller of
 * CALTARIX_Executar_Clique_Botao, and the ribbon is left usable afterwards.
 */
using System;
using DevExpress.XtraBars.Ribbon;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The register ribbon: its buttons while and after the host's handlers run.</summary>
    public class CadastroCRUDTests
    {
        [Fact]
        public void A_handler_that_throws_leaves_the_ribbon_usable()
        {
            using (var frm = new RibbonForm())
            {
                var objRibbon = new RibbonControl();
                frm.Controls.Add(objRibbon);
                var objCadastro = new CALTARIXCadastroCRUD.CALTARIXCadastroCRUD();
                objCadastro.CALTARIX_Inicializar(objRibbon);
                objCadastro.CALTARIX_Novo += (s, e) => throw new InvalidOperationException("falha ao preparar o registro");

                Assert.Throws<InvalidOperationException>(() => objCadastro.CALTARIX_Executar_Clique_Botao(CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Novo));

                // Enabled must be true after the failed click, so a throwing handler cannot leave
                // the ribbon locked.
                Assert.True(objRibbon.Enabled);
            }
        }
    }
}
