/*
 * Checks SQLMover's decisions without a server. Deve_Mover decides per file from its Tipo, its
 * folder and Mover_Log. Caminho_Destino joins Pasta_Destino with the file's own name. Validar
 * fills each item's Situacao, Bytes_A_Mover and Mensagem from its files.
 */
using System.Collections.Generic;
using System.IO;
using BriveVan.Componentes.SQL_Editor;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The SQL editor's "move database files" job: which files move, where to, and what blocks a base.</summary>
    public class SqlMoverTests
    {
        private static readonly string myDestino = Path.Combine(Path.GetTempPath(), "destino_sqlmover");

        private static SQLMover_Arquivo Arquivo(string sCaminho, int iTipo, long lBytes)
        {
            // Nome_Logico is taken from the file name without its extension, so every helper file
            // has a logical name.
            return new SQLMover_Arquivo { Caminho = sCaminho, Tipo = iTipo, Bytes = lBytes, Nome_Logico = Path.GetFileNameWithoutExtension(sCaminho) };
        }

        [Fact]
        public void Data_and_log_files_move_to_the_destination_folder_under_their_own_names()
        {
            var objMover = new SQLMover("Server=localhost;Database=#DB") { Pasta_Destino = myDestino };
            var objDados = Arquivo("/dados/ERP.mdf", 0, 10);

            Assert.True(objMover.Deve_Mover(objDados));
            Assert.True(objMover.Deve_Mover(Arquivo("/dados/ERP_log.ldf", 1, 5)));
            Assert.False(objMover.Deve_Mover(Arquivo("/dados/ERP_ft", 4, 1)));                      // full-text/filestream never
            // A file already in the destination folder is not moved, whatever its name.
            Assert.False(objMover.Deve_Mover(Arquivo(Path.Combine(myDestino, "ERP2.mdf"), 0, 1)));   // already there
            Assert.Equal(Path.Combine(myDestino, "ERP.mdf"), objMover.Caminho_Destino(objDados));

            // With Mover_Log off, the Tipo 1 file stays in place, while Tipo 0 files are
            // unaffected.
            objMover.Mover_Log = false;
            Assert.False(objMover.Deve_Mover(Arquivo("/dados/ERP_log.ldf", 1, 5)));
        }

        [Fact]
        public void A_base_is_blocked_until_the_server_is_known_to_be_this_machine()
        {
            var objMover = new SQLMover("Server=localhost;Database=#DB") { Mover_Log = false };
            var objItem = new SQLMover_Item { Base = "erp", Estado = "ONLINE" };
            objItem.Arquivos.Add(Arquivo("/dados/ERP.mdf", 0, 100));
            objItem.Arquivos.Add(Arquivo("/dados/ERP_log.ldf", 1, 40));

            // The base is blocked even though the connection string names localhost.
            objMover.Validar(new List<SQLMover_Item> { objItem });

            Assert.Equal(SQLMover_Item.cntSituacao_Bloqueada, objItem.Situacao);
            // Only the 100-byte data file counts, because Mover_Log is off and the 40-byte log
            // file is left out.
            Assert.Equal(100, objItem.Bytes_A_Mover);
            Assert.Contains("não nesta", objItem.Mensagem);
        }
    }
}
