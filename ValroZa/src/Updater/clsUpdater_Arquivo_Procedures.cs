using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.SQL_Editor;
using ValroZa.Release;
using DevExpress.XtraBars;
using Util;

namespace ValroZa.Updater
{
    /// <summary>
    /// Um arquivo de procedures do ATMOS: o script que vem no download da release com a
    /// extensão .zip, ou o Stored_Procedures.sql de desenvolvimento. O texto inteiro vai
    /// para o banco, separado em lotes pelo SQLRun.
    /// </summary>
    public class clsUpdater_Arquivo_Procedures
    {
        #region Campos e propriedades
        /// <summary>
        /// O nome do arquivo oficial de procedures começa com este prefixo e termina com
        /// este sufixo. O Stored_Procedures.sql chega sem prefixo nenhum: é o script de
        /// desenvolvimento, só vale na estação, e o Atualizar recusa em qualquer outro ambiente.
        /// </summary>
        public const string cntPrefixo = "ATMOS_NET48_DEV";

        public const string cntSufixo = "_FULL_Stored_Procedure.zip";

        /// <summary>
        /// Aceito no abre-arquivo, mas só enquanto a base é cópia na estação (Copia_Estacao).
        /// </summary>
        public const string cntNome_Desenvolvimento = "Stored_Procedures.sql";

        public const string cntAviso_Desenvolvimento = "O Stored_Procedures.sql é o script de "
            + "desenvolvimento e só pode ser aplicado em base que é cópia na estação do técnico. "
            + "Para esta base, use o arquivo oficial da versão (ATMOS_NET48_DEV..."
            + "_FULL_Stored_Procedure.zip).";

        public const string cntSem_Arquivo = "Nenhum arquivo de procedures escolhido";

        private const int cntMaximo_Caminho = 90;
        private const string cntValor_Pasta = "Pasta_Procedures";
        private const string cntValor_Filtro = "Filtro_Procedures";
        
        /// <summary>
        /// Stored_Procedures.sql: só vale na estação do técnico.
        /// </summary>
        public bool Desenvolvimento { get; private set; }
        
        internal string Motivo_Recusa(eUpdater_Ambiente eAmbiente)
        {
            // Empty means accepted. Only the development file outside Copia_Estacao returns the
            // warning.
            return Desenvolvimento && eAmbiente != eUpdater_Ambiente.Copia_Estacao ? cntAviso_Desenvolvimento : string.Empty;
        }

        public string Caminho { get; private set; } = string.Empty;

        public string Nome { get; private set; } = string.Empty;

        /// <summary>
        /// SHA-256 dos bytes do arquivo.
        /// </summary>
        public string Hash { get; private set; } = string.Empty;

        /// <summary>
        /// Data dos procedimentos deste script, tirada do nome do arquivo: nula em arquivo
        /// sem nome do padrão da release.
        /// </summary>
        public DateTime? Data { get; private set; }

        public long Tamanho { get; private set; }

        /// <summary>O script decodificado, inteiro, é o que vai para o banco.</summary>
        public string Texto { get; private set; } = string.Empty;

        public int Lotes { get; private set; }
        
        /// <summary>
        /// KB is an integer division. Example: 1,500 bytes shows 1 KB, and files under 1,024 bytes
        /// show 0 KB.
        /// </summary>
        public string Descricao => string.Format("{0}{1} ({2:N0} KB, {3:N0} lotes)", Nome, Desenvolvimento ? " - DESENVOLVIMENTO" : string.Empty, Tamanho / 1024L, Lotes);
        #endregion

        #region Métodos
        /// <summary>
        /// Mostra na barra o caminho, o tamanho, os lotes e a marca de DESENVOLVIMENTO,
        /// com a pasta encolhida no meio quando o caminho não cabe na barra.
        /// </summary>
        internal static void Exibir_Na_Barra(BarStaticItem objItem, clsUpdater_Arquivo_Procedures objArquivo)
        {
            if (objArquivo == null)
            {
                objItem.Caption = cntSem_Arquivo;
                objItem.Hint = cntSem_Arquivo;
                return;
            }

            string sDetalhe = string.Format("{0:N0} KB, {1:N0} lotes{2}", objArquivo.Tamanho / 1024L, objArquivo.Lotes, objArquivo.Desenvolvimento ? " - DESENVOLVIMENTO" : string.Empty);

            objItem.Caption = Encurtar_Caminho(objArquivo.Caminho) + "   (" + sDetalhe + ")";
            objItem.Hint = objArquivo.Caminho + "\n" + sDetalhe;
        }

        private static string Encurtar_Caminho(string sCaminho)
        {
            if (sCaminho.Length <= cntMaximo_Caminho)
            {
                return sCaminho;
            }

            // A null root (for a relative path) counts as empty, leaving the last 87 characters
            // after "...".
            string sRaiz = Path.GetPathRoot(sCaminho) ?? string.Empty;

            // Keeps the root and the tail so the result is exactly cntMaximo_Caminho long.
            // Example: with root "C:\" (3 characters), "C:\..." is followed by the last 90 - 3 - 3
            // = 84 characters, giving 90 in total.
            return sRaiz + "..." + sCaminho.Substring(sCaminho.Length - (cntMaximo_Caminho - sRaiz.Length - 3));
        }

        /// <summary>
        /// Pergunta o arquivo e devolve montado, ou null (cancelou ou arquivo inválido: o
        /// motivo sai numa mensagem). O diálogo abre na última pasta usada e no último
        /// tipo de arquivo.
        /// </summary>
        internal static clsUpdater_Arquivo_Procedures Escolher(IWin32Window objDono)
        {
            using (OpenFileDialog objDialogo = new OpenFileDialog())
            {
                objDialogo.Title = "Arquivo de procedures do ATMOS";

                objDialogo.Filter = "Procedures do ATMOS (ATMOS_NET48_DEV*_FULL_Stored_Procedure.zip)|ATMOS_NET48_DEV*_FULL_Stored_Procedure.zip"
                    + "|Script de desenvolvimento, só para cópia na estação (Stored_Procedures.sql)|Stored_Procedures.sql";

                objDialogo.CheckFileExists = true;

                string sPasta = Ler_Ultima_Pasta();

                if (!string.IsNullOrEmpty(sPasta))
                {
                    objDialogo.InitialDirectory = sPasta;
                }

                objDialogo.FilterIndex = Ler_Ultimo_Filtro();

                if (objDialogo.ShowDialog(objDono) != DialogResult.OK)
                {
                    return null;
                }

                // Folder and filter are saved before the file is validated, so even a refused file
                // sets the starting point for next time. Index 2 is the development entry,
                // matching the filter order above.
                Gravar_Ultima_Pasta(Path.GetDirectoryName(objDialogo.FileName), string.Equals(Path.GetFileName(objDialogo.FileName), cntNome_Desenvolvimento, StringComparison.OrdinalIgnoreCase) ? 2 : 1);

                string sErro;
                clsUpdater_Arquivo_Procedures objArquivo = Carregar(objDialogo.FileName, out sErro);

                if (objArquivo == null)
                {
                    // The warning is parented to the owner only when it is a Control.
                    if (objDono is Control objControle)
                    {
                        Mensagem.Exibir_Aviso(sErro, objControle);
                    }
                    else
                    {
                        Mensagem.Exibir_Aviso(sErro);
                    }
                }

                return objArquivo;
            }
        }

        private static string Ler_Ultima_Pasta()
        {
            return clsUpdater_Registro.Ler_Pasta(cntValor_Pasta);
        }

        private static int Ler_Ultimo_Filtro()
        {
            // Any stored value other than 2 falls back to 1, so a bad registry value cannot select
            // a filter that does not exist.
            return clsUpdater_Registro.Ler_Inteiro(cntValor_Filtro, 1) == 2 ? 2 : 1;
        }

        private static void Gravar_Ultima_Pasta(string sPasta, int iFiltro)
        {
            clsUpdater_Registro.Gravar_Pasta(cntValor_Pasta, sPasta);
            clsUpdater_Registro.Gravar_Inteiro(cntValor_Filtro, iFiltro);
        }

        /// <summary>
        /// Aceita o arquivo como vem no download: o script em texto com a extensão .zip.
        /// Recusa arquivo com outro nome, zip compactado de verdade e arquivo sem nenhum
        /// CREATE PROCEDURE.
        /// </summary>
        internal static clsUpdater_Arquivo_Procedures Carregar(string sCaminho, out string sErro)
        {
            sErro = string.Empty;

            string sNome = Path.GetFileName(sCaminho);

            bool bDesenvolvimento = string.Equals(sNome, cntNome_Desenvolvimento, StringComparison.OrdinalIgnoreCase);

            // The development name must match exactly, in any case. Every other name needs both
            // the prefix and the suffix, in any case. A name with only one of them is refused.
            if (!bDesenvolvimento && (!sNome.StartsWith(cntPrefixo, StringComparison.OrdinalIgnoreCase) || !sNome.EndsWith(cntSufixo, StringComparison.OrdinalIgnoreCase)))
            {
                sErro = "O arquivo " + sNome + " não tem o nome padrão das procedures do ATMOS.\n\n"
                    + "O nome precisa começar com " + cntPrefixo + " e terminar com "
                    + cntSufixo + ", como vem no download da versão. Use o arquivo baixado, "
                    + "sem renomear.\n\nO " + cntNome_Desenvolvimento + " do repositório só é aceito "
                    + "para cópia na estação do técnico.";

                return null;
            }

            byte[] bConteudo;

            try
            {
                bConteudo = File.ReadAllBytes(sCaminho);
            }
            catch (Exception oErro)
            {
                sErro = "Não foi possível ler o arquivo " + sNome + ".\n\n" + oErro.Message;

                return null;
            }

            // 0x50 0x4B is the "PK" signature of a real zip archive. The expected file is plain
            // script text with a .zip extension, so a real archive is refused before it is hashed
            // or decoded.
            if (bConteudo.Length >= 2 && bConteudo[0] == 0x50 && bConteudo[1] == 0x4B)
            {
                sErro = "O arquivo " + sNome + " é um zip de verdade, compactado.\n\n"
                    + "O arquivo de procedures é o script em texto com a extensão .zip. "
                    + "Confira o download.";

                return null;
            }

            clsUpdater_Arquivo_Procedures objArquivo = new clsUpdater_Arquivo_Procedures();

            objArquivo.Caminho = sCaminho;
            objArquivo.Desenvolvimento = bDesenvolvimento;
            objArquivo.Nome = sNome;
            // Size in bytes of the file as read, including any BOM.
            objArquivo.Tamanho = bConteudo.Length;

            using (SHA256 objSha = SHA256.Create())
            {
                // Lowercase hex, 64 characters, computed over the raw bytes before decoding. A BOM
                // or the file's encoding therefore changes the hash.
                objArquivo.Hash = string.Concat(objSha.ComputeHash(bConteudo).Select(x => x.ToString("x2")));
            }

            objArquivo.Texto = Decodificar(bConteudo);

            // The test only requires both words somewhere in the text, in any case, and not
            // necessarily next to each other.
            if (objArquivo.Texto.IndexOf("CREATE", StringComparison.OrdinalIgnoreCase) < 0 || objArquivo.Texto.IndexOf("PROCEDURE", StringComparison.OrdinalIgnoreCase) < 0)
            {
                sErro = "O arquivo " + sNome + " não parece ser o script de procedures: não tem "
                    + "nenhum CREATE PROCEDURE.";

                return null;
            }

            // Only non-blank batches are counted, so empty batches between separators do not raise
            // Lotes.
            objArquivo.Lotes = SQLRun.Separar_Lotes(objArquivo.Texto).Count(x => !string.IsNullOrWhiteSpace(x.Texto));
            // Null for the development file and for any name outside the release pattern.
            objArquivo.Data = clsRelease_Nome.Pegar_Data_Procedures(sNome);

            return objArquivo;
        }

        /// <summary>
        /// Depois de aplicar oferece apagar o arquivo: deixar script no servidor do
        /// cliente não é seguro.
        /// </summary>
        internal bool Oferecer_Exclusao(Control objDono)
        {
            // The development script is never offered for deletion. A file that is already gone
            // returns true, as if it had been deleted.
            if (Desenvolvimento)
            {
                return false;
            }

            if (!File.Exists(Caminho))
            {
                return true;
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Excluir o arquivo de procedures já aplicado?\n\n" + Caminho + "\n\nDeixar script no servidor do cliente não é seguro.", objDono) != DialogResult.Yes)
            {
                return false;
            }

            try
            {
                // Clears the read-only attribute first, because File.Delete throws on a read-only
                // file.
                File.SetAttributes(Caminho, FileAttributes.Normal);
                File.Delete(Caminho);

                return true;
            }
            catch (Exception oErro)
            {
                // Any failure ends in a warning with the path and returns false, so the caller
                // knows the file is still there.
                Mensagem.Exibir_Aviso("Não foi possível excluir o arquivo.\n\n" + oErro.Message + "\n\nExclua à mão: " + Caminho, objDono);

                return false;
            }
        }

        /// <summary>
        /// Ordem de decodificação: BOM UTF-8, depois UTF-8 estrito, depois Windows-1252.
        /// </summary>
        internal static string Decodificar(byte[] bConteudo)
        {
            // The 3 BOM bytes are skipped and never reach the text.
            if (bConteudo.Length >= 3 && bConteudo[0] == 0xEF && bConteudo[1] == 0xBB && bConteudo[2] == 0xBF)
            {
                return new UTF8Encoding(false).GetString(bConteudo, 3, bConteudo.Length - 3);
            }

            try
            {
                // The strict decoder throws on invalid sequences instead of inserting replacement
                // characters. That throw is what sends the file to Windows-1252, which decodes
                // every byte.
                return new UTF8Encoding(false, true).GetString(bConteudo);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1252).GetString(bConteudo);
            }
        }
        #endregion
    }
}
