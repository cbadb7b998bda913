/*
 * Checks that clearing a lookup field that holds a loaded record raises its unload and unloaded
 * events exactly once each and leaves its primary key empty.
 */
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The single-record lookup field: what its clear tells the screen that hosts it.</summary>
    public class PersistenciaTests
    {
        [Fact]
        public void Clearing_a_loaded_record_unloads_it_once()
        {
            using (var objCampo = new CALTARIXPersistencia.CALTARIXPersistencia_Single())
            {
                int iDescarregar = 0, iDescarregou = 0;
                objCampo.CALTARIX_Carregar("001", "Cliente", "K1");
                // The handlers are attached only after CALTARIX_Carregar, so the counters see only
                // what CALTARIX_Limpar raises.
                objCampo.CALTARIX_Descarregar += (s, e) => iDescarregar++;
                objCampo.CALTARIX_Descarregou += (s, e) => iDescarregou++;

                objCampo.CALTARIX_Limpar();

                Assert.Equal(1, iDescarregar);
                Assert.Equal(1, iDescarregou);
                Assert.Equal(string.Empty, objCampo.CALTARIX_Chave_Primaria);
            }
        }
    }
}
