using Xunit;

namespace CALTARIX.IO.Tests
{
    public class SlipsTests
    {
        // A path with no repository unit (no folder, or a drive letter) gives back its file name and folder.
        [Fact]
        public void Pegar_Parte_Sem_Unidade()
        {
            Assert.Equal("semcaminho.txt", Arquivo.Pegar_Parte("semcaminho.txt", Arquivo.eParte.Arquivo));
            Assert.Equal("arq.txt", Arquivo.Pegar_Parte("C:\\pasta\\arq.txt", Arquivo.eParte.Arquivo));
            Assert.Equal("C:\\pasta\\", Arquivo.Pegar_Parte("C:\\pasta\\arq.txt", Arquivo.eParte.Caminho_Sem_Unidade));
        }
    }
}
