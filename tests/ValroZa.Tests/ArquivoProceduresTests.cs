/*
 * Loads procedures files from disk through clsUpdater_Arquivo_Procedures.Carregar and checks what
 * it accepts, derives and refuses. Each test writes exact bytes under a chosen file name in a
 * private temp folder. Carregar either returns an object with Lotes, Data, Desenvolvimento and
 * Texto, or returns null with the error text. Motivo_Recusa then gives an empty string or the
 * refusal text for a given environment.
 */
using System;
using System.IO;
using System.Text;
using ValroZa.Updater;
using Xunit;

namespace ValroZa.Tests
{
    // The updater's procedures file, read as the Atualizar job reads it before any base is
    // touched (no server): the release's script with the .zip name is accepted, counted in
    // batches and dated from its name; what is not that file is refused with the reason.
    public class ArquivoProceduresTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, which
        /// Dispose deletes recursively.
        /// </summary>
        private readonly string myPasta = Path.Combine(Path.GetTempPath(), "ValroZa.Tests." + Guid.NewGuid().ToString("N"));

        public ArquivoProceduresTests() => Directory.CreateDirectory(myPasta);

        public void Dispose() => Directory.Delete(myPasta, true);

        /// <summary>
        /// Writes raw bytes, so the tests control the encoding and the leading signature exactly.
        /// </summary>
        private string Gravar(string sNome, byte[] bConteudo)
        {
            string sCaminho = Path.Combine(myPasta, sNome);
            File.WriteAllBytes(sCaminho, bConteudo);
            return sCaminho;
        }

        /// <summary>
        /// Expected batch count is 2. The empty batch between the two consecutive GO lines is not
        /// counted. The 'GO' inside the quoted string on sp_B's line does not split a batch.
        /// </summary>
        private const string cntScript = "CREATE PROCEDURE sp_A AS SELECT 1\r\nGO\r\n\r\nGO\r\nCREATE PROCEDURE sp_B AS SELECT 'GO'\r\nGO\r\n";

        [Fact]
        public void Arquivo_Da_Release_E_Aceito_Em_Lotes_Com_A_Data_Do_Nome()
        {
            // The release name carries a .zip extension but holds plain script text. Its year,
            // month, day and four-digit time fields become Data.
            string sCaminho = Gravar("ATMOS_NET48_DEV26.1_2026_03_04_1530_FULL_Stored_Procedure.zip", Encoding.UTF8.GetBytes(cntScript));

            clsUpdater_Arquivo_Procedures objArquivo = clsUpdater_Arquivo_Procedures.Carregar(sCaminho, out string sErro);

            Assert.Equal(string.Empty, sErro);
            Assert.Equal(2, objArquivo.Lotes);
            Assert.Equal(new DateTime(2026, 3, 4, 15, 30, 0), objArquivo.Data);
            // A release-named file is not a development script, so production gives an empty
            // refusal reason.
            Assert.False(objArquivo.Desenvolvimento);
            Assert.Equal(string.Empty, objArquivo.Motivo_Recusa(eUpdater_Ambiente.Producao));
        }

        [Fact]
        public void Script_De_Desenvolvimento_So_Vale_Na_Copia_Da_Estacao()
        {
            // Windows-1252 text (not valid UTF-8) is read as such.
            string sCaminho = Gravar("stored_procedures.SQL", Encoding.GetEncoding(1252).GetBytes("CREATE PROCEDURE sp_Ação AS SELECT 1"));

            // The error is discarded. The assertions below would fail on a null result anyway.
            clsUpdater_Arquivo_Procedures objArquivo = clsUpdater_Arquivo_Procedures.Carregar(sCaminho, out string _);

            Assert.True(objArquivo.Desenvolvimento);
            Assert.Contains("sp_Ação", objArquivo.Texto);
            // A plain .SQL name has no timestamp fields, so no date is derived.
            Assert.Null(objArquivo.Data);
            Assert.Equal(string.Empty, objArquivo.Motivo_Recusa(eUpdater_Ambiente.Copia_Estacao));
            Assert.Equal(clsUpdater_Arquivo_Procedures.cntAviso_Desenvolvimento, objArquivo.Motivo_Recusa(eUpdater_Ambiente.Producao));
        }

        [Fact]
        public void Nome_Fora_Do_Padrao_Zip_De_Verdade_E_Texto_Sem_Procedure_Sao_Recusados()
        {
            // This name omits the time field yet still passes the name check, since the errors
            // expected below concern content only.
            const string cntNome = "ATMOS_NET48_DEV26.1_2026_03_04_FULL_Stored_Procedure.zip";

            // A valid script under a non-standard name is refused on the name alone.
            Assert.Null(clsUpdater_Arquivo_Procedures.Carregar(Gravar("procedures.zip", Encoding.UTF8.GetBytes(cntScript)), out string sErro_Nome));
            Assert.Contains("não tem o nome padrão", sErro_Nome);

            // These four bytes are the ZIP local file header signature, so a real archive under
            // the release name is refused.
            Assert.Null(clsUpdater_Arquivo_Procedures.Carregar(Gravar(cntNome, new byte[] { 0x50, 0x4B, 3, 4 }), out string sErro_Zip));
            Assert.Contains("zip de verdade", sErro_Zip);

            // Well-formed text with no procedure definition is refused too.
            Assert.Null(clsUpdater_Arquivo_Procedures.Carregar(Gravar(cntNome, Encoding.UTF8.GetBytes("SELECT 1")), out string sErro_Texto));
            Assert.Contains("nenhum CREATE PROCEDURE", sErro_Texto);
        }
    }
}
