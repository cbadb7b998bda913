/*
 * Checks, through reflection, the private static MoverParaLog of DFe_Retorno_NFSe. It is given a
 * file path and a log folder that does not exist yet. The file must end up in that folder under
 * the same name with the same content, and must no longer be in the return folder.
 */
using System.IO;
using System.Reflection;
using BriveVan.Negocios.DFe;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Moving a handled NFS-e return file into the log folder.
    /// </summary>
    public class DFe_Retorno_NFSeTests
    {
        [Fact]
        public void A_return_file_reaches_a_log_folder_that_does_not_exist_yet()
        {
            // A random folder under the temp path keeps each run apart. The finally block deletes
            // it and everything under it, whether or not the asserts pass.
            string sBase = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string sRetorno = Path.Combine(sBase, "Retorno");
            string sLog = Path.Combine(sBase, "ValnoTra_Log");
            Directory.CreateDirectory(sRetorno);
            string sArquivo = Path.Combine(sRetorno, "000123-ret-loterps.xml");
            File.WriteAllText(sArquivo, "<Retorno><Protocolo>1</Protocolo></Retorno>");
            try
            {
                typeof(DFe_Retorno_NFSe).GetMethod("MoverParaLog", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { sArquivo, sLog });

                Assert.Equal("<Retorno><Protocolo>1</Protocolo></Retorno>", File.ReadAllText(Path.Combine(sLog, "000123-ret-loterps.xml")));
                Assert.False(File.Exists(sArquivo));
            }
            finally
            {
                Directory.Delete(sBase, true);
            }
        }
    }
}
