using System;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// "Days out of the week" terms count from the start of the next week; the computation needs no
    /// server when no holiday list is loaded.
    /// </summary>
    public class clsPrazo_PerfilTests
    {
        private static clsPrazo_Perfil Perfil(clsPrazo_Perfil.eInicio_Semana eInicio, int iDias)
        {
            return new clsPrazo_Perfil(null, ChaveAcessoTests.Conexao)
            {
                Tipo_Desvio = clsPrazo_Perfil.eTipo_Desvio.DFS_Dias_Fora_Semana,
                Inicio_Semana = eInicio,
                Dias = iDias,
            };
        }

        [Fact]
        public void Semana_de_segunda_comeca_na_proxima_segunda_tambem_a_partir_de_um_domingo()
        {
            // Sunday 2024-03-17 reaches the next day; Wednesday 2024-03-13 the Monday after it.
            Assert.Equal(new DateTime(2024, 3, 28), Perfil(clsPrazo_Perfil.eInicio_Semana.Segunda_Feira, 10).CalcularPrazo(new DateTime(2024, 3, 17)));
            Assert.Equal(new DateTime(2024, 3, 18), Perfil(clsPrazo_Perfil.eInicio_Semana.Segunda_Feira, 0).CalcularPrazo(new DateTime(2024, 3, 13)));
        }
    }
}
