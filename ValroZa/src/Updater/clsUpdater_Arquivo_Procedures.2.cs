/*
 * Loads and checks a procedures script that the technician picks in a file dialog, and shows the
 * chosen file in a status bar item. Escolher opens the dialog at the folder and filter remembered
 * through clsUpdater_Registro, saves the new choice, then calls Carregar. Carregar checks the
 * name, reads the bytes, rejects a real zip, hashes, decodes, requires CREATE and PROCEDURE,
 * counts the non-blank batches and reads the date from the name. On failure it returns null with
 * the reason in sErro, which Escolher shows as a warning. The development script loads normally,
 * but Motivo_Recusa refuses it outside a copy on the workstation, and Oferecer_Exclusao never
 * offers to delete it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BriveVan.Componentes.SQL_Editor;
using Util;

namespace ValroZa.Updater;

/// <summary>
///     O arquivo de procedures, escolhido na mão pelo técnico.
/// </summary>
public class clsUpdater_Arquivo_Procedures {
    /// <summary>
    ///     Nome padrão do arquivo de produção: com o prefixo, o sufixo e a data AAAA_MM_DD no meio.
    ///     Sem isso no nome, o arquivo não é aceito.
    /// </summary>
    public const string cntPrefixo = "ATMOS_NET48_DEV";

    /// <summary>
    /// Carregar and the dialog filter pair this with cntPrefixo. Only myData_Nome reads the text
    /// between the two, and a name without a date there is still accepted, with Data left null.
    /// </summary>
    public const string cntSufixo = "_FULL_Stored_Procedure.zip";

    /// <summary>
    ///     O Stored_Procedures.sql é o script de desenvolvimento. Serve para a cópia na estação do técnico, nunca
    ///     para a base do cliente. Aqui não tem data no nome.
    /// </summary>
    public const string cntNome_Desenvolvimento = "Stored_Procedures.sql";

    /// <summary>
    /// Made only of constants, so it stays a compile-time const. Motivo_Recusa returns it as the
    /// refusal text.
    /// </summary>
    public const string cntAviso_Desenvolvimento =
        "O " + cntNome_Desenvolvimento +
        " é o script de desenvolvimento e só pode ser aplicado em base que é cópia na estação do técnico. Para esta base, " +
        "use o arquivo oficial da versão (" + cntPrefixo + "..." + cntSufixo + ").";

    public const string cntSem_Arquivo = "Nenhum arquivo de procedures escolhido";

    /// <summary>
    ///     Antes de jogar o caminho na barra do rodapé.
    /// </summary>
    private const int cntMaximo_Caminho = 90;

    /// <summary>
    /// Names of the values kept through clsUpdater_Registro, so the dialog reopens at the last
    /// folder and filter.
    /// </summary>
    private const string cntValor_Pasta = "Pasta_Procedures";
    private const string cntValor_Filtro = "Filtro_Procedures";

    /// <summary>
    /// Takes four, two and two digits just before the suffix at the end of the name. Only the digit
    /// counts are checked here, so a month of 13 still matches and is only rejected later by
    /// TryParseExact.
    /// </summary>
    private static readonly Regex myData_Nome = new Regex(
        @"_(\d{4})_(\d{2})_(\d{2})_FULL_Stored_Procedure\.zip$", RegexOptions.IgnoreCase);

    /// <summary>
    ///     O Stored_Procedures.sql de desenvolvimento só vale para cópia na estação.
    /// </summary>
    internal string Motivo_Recusa(eUpdater_Ambiente eAmbiente) {
        // An empty result means accepted, and Motivo_Fora tests it with IsNullOrEmpty. A file that
        // is not the development script is accepted in every environment.
        if (Desenvolvimento && eAmbiente != eUpdater_Ambiente.Copia_Estacao)
            return cntAviso_Desenvolvimento;
        return string.Empty;
    }

    /// <summary>
    ///     A data que vem no próprio nome do arquivo. Null quando o nome não traz uma - e aí não há o que comparar.
    /// </summary>
    public DateTime? Data { get; private set; }

    /// <summary>
    ///     A linha de status da fila: nome do arquivo, tamanho e quantos lotes ele vai gerar.
    /// </summary>
    public string Descricao {
        get {
            // Tamanho / 1024 is integer division, so 1,500 bytes shows as 1 KB and anything under
            // 1,024 bytes shows as 0 KB.
            return string.Format("{0}{1} ({2:N0} KB, {3:N0} lotes)", Nome,
                Desenvolvimento ? " - DESENVOLVIMENTO" : string.Empty, Tamanho / 1024, Lotes);
        }
    }

    /// <summary>
    ///     O caminho completo, que a barra e o tooltip mostram.
    /// </summary>
    public string Caminho { get; private set; } = string.Empty;

    /// <summary>
    ///     O script de desenvolvimento.
    /// </summary>
    public bool Desenvolvimento { get; private set; }

    public string Nome { get; private set; } = string.Empty;
    public long Tamanho { get; private set; }
    public string Hash { get; private set; } = string.Empty;
    public string Texto { get; private set; } = string.Empty;
    public int Lotes { get; private set; }

    internal static void Exibir_Na_Barra(DevExpress.XtraBars.BarStaticItem objItem, clsUpdater_Arquivo_Procedures objArquivo) {
        if (objArquivo == null) {
            // With no file, the caption and the hint both show the same placeholder.
            objItem.Caption = cntSem_Arquivo;
            objItem.Hint = cntSem_Arquivo;
        } else {
            string sDados = string.Format("{0:N0} KB, {1:N0} lotes{2}", objArquivo.Tamanho / 1024, objArquivo.Lotes,
                objArquivo.Desenvolvimento ? " - DESENVOLVIMENTO" : string.Empty);

            // The caption gets the shortened path, while the hint keeps the full path with the
            // details on a second line.
            objItem.Caption = Encurtar_Caminho(objArquivo.Caminho) + "   (" + sDados + ")";
            objItem.Hint = objArquivo.Caminho + "\n" + sDados;
        }
    }

    /// <summary>
    /// Keeps the root and the end of the path so the result is exactly cntMaximo_Caminho long. For
    /// example, a 120-character path with root "C:\" keeps its last 90 - 3 - 3 = 84 characters,
    /// giving 3 + 3 + 84 = 90.
    /// </summary>
    private static string Encurtar_Caminho(string sCaminho) {
        if (sCaminho.Length <= cntMaximo_Caminho) return sCaminho;
        string sRaiz = Path.GetPathRoot(sCaminho) ?? string.Empty;
        return sRaiz + "..." + sCaminho.Substring(sCaminho.Length - (cntMaximo_Caminho - sRaiz.Length - 3));
    }

    /// <summary>
    /// Returns null when the dialog is cancelled or when Carregar rejects the file.
    /// </summary>
    internal static clsUpdater_Arquivo_Procedures Escolher(IWin32Window objDono) {
        using (OpenFileDialog ofdArquivo = new OpenFileDialog()) {
            ofdArquivo.Title = "Arquivo de procedures do ATMOS";
            // Filter index 1 is the official file and index 2 is the development script.
            // Ler_Ultimo_Filtro and the call to Gravar_Ultima_Pasta use the same numbers.
            ofdArquivo.Filter = "Procedures do ATMOS (" + cntPrefixo + "*" + cntSufixo + ")|" + cntPrefixo + "*" + cntSufixo +
                "|Script de desenvolvimento, só para cópia na estação (" + cntNome_Desenvolvimento + ")|" + cntNome_Desenvolvimento;
            ofdArquivo.CheckFileExists = true;

            string sPasta = Ler_Ultima_Pasta();
            if (!string.IsNullOrEmpty(sPasta)) ofdArquivo.InitialDirectory = sPasta;
            ofdArquivo.FilterIndex = Ler_Ultimo_Filtro();

            if (ofdArquivo.ShowDialog(objDono) != DialogResult.OK) return null;

            // Saved before loading, so the folder and filter are remembered even when the file is
            // rejected.
            Gravar_Ultima_Pasta(Path.GetDirectoryName(ofdArquivo.FileName),
                string.Equals(Path.GetFileName(ofdArquivo.FileName), cntNome_Desenvolvimento,
                    StringComparison.OrdinalIgnoreCase) ? 2 : 1);

            string sErro;
            clsUpdater_Arquivo_Procedures objArquivo = Carregar(ofdArquivo.FileName, out sErro);

            if (objArquivo == null) {
                // The warning gets the owner as its parent only when the owner is a Control.
                if (objDono is Control oDono) Mensagem.Exibir_Aviso(sErro, oDono);
                else Mensagem.Exibir_Aviso(sErro);
            }

            return objArquivo;
        }
    }

    private static string Ler_Ultima_Pasta() {
        return clsUpdater_Registro.Ler_Pasta(cntValor_Pasta);
    }

    private static int Ler_Ultimo_Filtro() {
        // Any stored value other than 2, including the default of 1 when nothing is stored, gives
        // filter 1.
        return clsUpdater_Registro.Ler_Inteiro(cntValor_Filtro, 1) == 2 ? 2 : 1;
    }

    private static void Gravar_Ultima_Pasta(string sPasta, int iFiltro) {
        clsUpdater_Registro.Gravar_Pasta(cntValor_Pasta, sPasta);
        clsUpdater_Registro.Gravar_Inteiro(cntValor_Filtro, iFiltro);
    }

    /// <summary>
    /// Returns true when the file no longer exists on disk. It returns false when the file stays,
    /// including every time for the development script.
    /// </summary>
    internal bool Oferecer_Exclusao(Control objDono) {
        if (Desenvolvimento)
            return false;
        // Já não existe: nada a oferecer
        if (!File.Exists(Caminho))
            return true;

        if (Mensagem.Exibir_Pergunta_Sim_Nao("Excluir o arquivo de procedures já aplicado?\n\n" + Caminho +
                "\n\nDeixar script no servidor do cliente não é seguro.", objDono) != DialogResult.Yes)
            return false;

        try {
            // Clears attributes such as read-only first, because File.Delete throws on a read-only
            // file.
            File.SetAttributes(Caminho, FileAttributes.Normal);
            File.Delete(Caminho);
            return true;
        } catch (Exception e) {
            // O técnico precisa saber que o arquivo continua lá e que a remoção à mão é dele.
            Mensagem.Exibir_Aviso("Não foi possível excluir o arquivo.\n\n" + e.Message + "\n\nExclua à mão: " + Caminho, objDono);
            return false;
        }
    }

    /// <summary>
    /// A UTF-8 BOM is skipped. Without one, strict UTF-8 throws on any invalid byte sequence, and
    /// the text is then read as code page 1252 instead.
    /// </summary>
    internal static string Decodificar(byte[] bConteudo) {
        if (bConteudo.Length >= 3 && bConteudo[0] == 0xEF && bConteudo[1] == 0xBB && bConteudo[2] == 0xBF)
            return new UTF8Encoding(false).GetString(bConteudo, 3, bConteudo.Length - 3);

        try {
            return new UTF8Encoding(false, true).GetString(bConteudo);
        } catch (DecoderFallbackException) {
            return Encoding.GetEncoding(1252).GetString(bConteudo);
        }
    }

    /// <summary>
    /// The checks run in order: name, read, zip signature, content. The first one that fails
    /// returns null with sErro set; on success sErro stays empty.
    /// </summary>
    internal static clsUpdater_Arquivo_Procedures Carregar(string sCaminho, out string sErro) {
        sErro = string.Empty;
        string sNome = Path.GetFileName(sCaminho);
        bool bDesenvolvimento = string.Equals(sNome, cntNome_Desenvolvimento, StringComparison.OrdinalIgnoreCase);

        // The development script skips the name check, because its name carries neither the prefix
        // nor the suffix.
        if (!bDesenvolvimento &&
            (!sNome.StartsWith(cntPrefixo, StringComparison.OrdinalIgnoreCase) ||
             !sNome.EndsWith(cntSufixo, StringComparison.OrdinalIgnoreCase))) {
            sErro = "O arquivo " + sNome + " não tem o nome padrão das procedures do ATMOS.\n\n" +
                    "O nome precisa começar com " + cntPrefixo + " e terminar com " + cntSufixo + ", como vem no" +
                    " download da versão. Use o arquivo baixado, sem renomear.\n\n" +
                    "O " + cntNome_Desenvolvimento + " do repositório só é aceito para cópia na estação do técnico.";
            return null;
        }

        byte[] bBytes;
        try {
            bBytes = File.ReadAllBytes(sCaminho);
        } catch (Exception e) {
            sErro = "Não foi possível ler o arquivo " + sNome + ".\n\n" + e.Message;
            return null;
        }

        // These two bytes open a zip archive's header. The expected file is plain script text
        // despite its .zip extension.
        if (bBytes.Length >= 2 && bBytes[0] == 0x50 && bBytes[1] == 0x4B) {
            sErro = "O arquivo " + sNome + " é um zip de verdade, compactado.\n\nO arquivo de procedures é o script em" +
                    " texto com a extensão .zip. Confira o download.";
            return null;
        }

        clsUpdater_Arquivo_Procedures objArquivo = new clsUpdater_Arquivo_Procedures();
        objArquivo.Caminho = sCaminho;
        objArquivo.Desenvolvimento = bDesenvolvimento;
        objArquivo.Nome = sNome;
        objArquivo.Tamanho = bBytes.Length;

        using (SHA256 oSha = SHA256.Create()) {
            // SHA-256 over the raw bytes, written as 64 lowercase hex characters.
            objArquivo.Hash = string.Concat(oSha.ComputeHash(bBytes).Select(x => x.ToString("x2")));
        }

        objArquivo.Texto = Decodificar(bBytes);

        // The two words are searched separately anywhere in the text, not as one phrase.
        if (objArquivo.Texto.IndexOf("CREATE", StringComparison.OrdinalIgnoreCase) < 0 ||
            objArquivo.Texto.IndexOf("PROCEDURE", StringComparison.OrdinalIgnoreCase) < 0) {
            sErro = "O arquivo " + sNome + " não parece ser o script de procedures: não tem nenhum CREATE PROCEDURE.";
            return null;
        }

        // Batches that are empty or only whitespace are not counted.
        objArquivo.Lotes = SQLRun.Separar_Lotes(objArquivo.Texto).Count(x => !string.IsNullOrWhiteSpace(x.Texto));

        Match oMatch = myData_Nome.Match(sNome);
        DateTime dtData;

        // Data stays null when the name does not match or the date is invalid. The development
        // script's name never matches.
        if (oMatch.Success && DateTime.TryParseExact(
                oMatch.Groups[1].Value + "-" + oMatch.Groups[2].Value + "-" + oMatch.Groups[3].Value,
                "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData))
            objArquivo.Data = dtData;

        return objArquivo;
    }
}
