using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// The question group of an event has a key of its own: setting it leaves the campaign key
    /// alone, so no load runs (none could here: the connection is never opened).
    /// </summary>
    public class clsSAC_Campanha_EventoTests
    {
        [Fact]
        public void Definir_o_grupo_nao_muda_a_campanha()
        {
            var evento = new clsSAC_Campanha_Evento(null, ChaveAcessoTests.Conexao);
            evento.SAC_Campanha_Pergunta_Grupo = new clsSAC_Campanha_Pergunta_Grupo(null, ChaveAcessoTests.Conexao) { ID = "7" };

            Assert.Null(evento.SAC_Campanha);
        }
    }
}
