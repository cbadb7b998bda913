using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BriveVan.Componentes.SQL_Editor;
using Util;

namespace ValroZa.Updater
{
    /// <summary>
    /// Os lotes de um script: arquivo ou texto colado na hora, separados como o SQLRun
    /// separa para rodar. Um item de pacote por lote, na ordem em que aparecem.
    /// </summary>
    internal class clsUpdater_Importacao
    {
        private const string cntValor_Pasta = "Pasta_Importacao";

        internal string Origem { get; private set; } = string.Empty;
        internal string Nome { get; private set; } = string.Empty;

        internal DataTable Lotes { get; private set; }

        /// <summary>Escolhe um arquivo, lembrando a pasta da última vez. Cancelado ou ilegível devolve nulo; ilegível mostra o motivo em aviso.</summary>
        internal static clsUpdater_Importacao Escolher(IWin32Window objDono)
        {
            using (OpenFileDialog odd = new OpenFileDialog())
            {
                odd.Title = "Arquivo SQL para um pacote novo do updater";
                odd.Filter = "Script SQL (*.sql)|*.sql|Todos os arquivos (*.*)|*.*";
                odd.CheckFileExists = true;

                string sPasta = clsUpdater_Registro.Ler_Pasta(cntValor_Pasta);
                if (!string.IsNullOrEmpty(sPasta)) odd.InitialDirectory = sPasta;

                if (odd.ShowDialog(objDono) != DialogResult.OK) return null;
                // The folder is saved as soon as the file is chosen, even if reading it fails
                // afterwards.
                clsUpdater_Registro.Gravar_Pasta(cntValor_Pasta, Path.GetDirectoryName(odd.FileName));

                string sErro;
                clsUpdater_Importacao objImportacao = Ler(odd.FileName, out sErro);
                if (objImportacao == null)
                {
                    if (objDono as Control != null) Mensagem.Exibir_Aviso(sErro, (Control)objDono);
                    else Mensagem.Exibir_Aviso(sErro);
                }
                return objImportacao;
            }
        }

        /// <summary>Lê o script da área de transferência. O operador copia o trecho no editor e cola, sem passar pelo disco.</summary>
        internal static clsUpdater_Importacao Colar(IWin32Window objDono)
        {
            string sTexto = Clipboard.ContainsText() ? Clipboard.GetText(TextDataFormat.UnicodeText) : string.Empty;

            string sErro;
            clsUpdater_Importacao objImportacao = null;

            if (string.IsNullOrWhiteSpace(sTexto))
            {
                sErro = "A área de transferência não tem texto. Copie o trecho SQL no seu editor (Ctrl+C) e clique em Colar SQL de novo.";
            }
            else
            {
                // Counts lines only for the label. The "\r\n" pairs are normalised first so they
                // are not counted twice.
                int iLinhas = sTexto.Replace("\r\n", "\n").Split('\n').Length;
                objImportacao = Separar(sTexto, string.Format("Texto colado ({0:N0} linhas)", iLinhas), "texto colado", out sErro);
            }

            if (objImportacao == null)
            {
                if (objDono as Control != null) Mensagem.Exibir_Aviso(sErro, (Control)objDono);
                else Mensagem.Exibir_Aviso(sErro);
            }
            return objImportacao;
        }

        /// <summary>Lê e separa o arquivo. Ilegível ou sem lote para gravar devolve nulo com o motivo em sErro.</summary>
        internal static clsUpdater_Importacao Ler(string sCaminho, out string sErro)
        {
            sErro = string.Empty;
            string sNome = Path.GetFileName(sCaminho);

            string sTexto;
            try
            {
                sTexto = clsUpdater_Arquivo_Procedures.Decodificar(File.ReadAllBytes(sCaminho));
            }
            catch (Exception ex)
            {
                sErro = "Não foi possível ler o arquivo " + sNome + ".\n\n" + ex.Message;
                return null;
            }

            return Separar(sTexto, sCaminho, sNome, out sErro);
        }

        /// <summary>Separa o texto em lotes, para arquivo e texto colado. Sem lote para gravar devolve nulo com o motivo em sErro.</summary>
        private static clsUpdater_Importacao Separar(string sTexto, string sOrigem, string sNome, out string sErro)
        {
            sErro = string.Empty;

            DataTable dtb = new DataTable();
            dtb.Columns.Add("Importar", typeof(bool));
            dtb.Columns.Add("Lote", typeof(int));
            dtb.Columns.Add("Linha", typeof(int));
            dtb.Columns.Add("Trecho", typeof(string));
            dtb.Columns.Add("Tamanho", typeof(int));
            dtb.Columns.Add("Aviso", typeof(string));
            dtb.Columns.Add("Texto", typeof(string));

            // Lote com GO seguido de número é recusado: num pacote duplicaria dado ou repetiria DDL.
            List<string> listRejeitados = new List<string>();

            foreach (var objLote in SQLRun.Separar_Lotes(sTexto))
            {
                // A batch made only of comments is dropped before the repetition check, so a
                // comment batch with GO 5 does not cause a refusal.
                if (So_Comentario(objLote.Texto)) continue;

                if (objLote.Repeticoes > 1)
                {
                    listRejeitados.Add(string.Format("linha {0}: GO {1}", objLote.Linha_Inicial, objLote.Repeticoes));
                    continue;
                }

                // Only line breaks at the edges are removed. Spaces and tabs at the start of the
                // batch are kept in the saved SQL.
                string sLote = objLote.Texto.Trim('\r', '\n');
                // Caractere fora da página 1252 vira "?" ao gravar; o aviso mostra quais.
                string sFora = clsUpdater_Pacotes.Caracteres_Fora_Latin1(sLote);
                // Lote numbers only the kept batches, 1 to n. Linha is the line in the original
                // text, so a skipped batch leaves a jump there.
                dtb.Rows.Add(true, dtb.Rows.Count + 1, objLote.Linha_Inicial, clsUpdater_Pacotes.Pegar_Trecho(sLote), sLote.Length,
                    string.IsNullOrEmpty(sFora) ? string.Empty : "Caractere que o banco não guarda e vira \"?\": " + sFora, sLote);
            }

            // A single repeated batch refuses the whole import. None of the batches are returned,
            // so a partial package is never created.
            if (listRejeitados.Count > 0)
            {
                sErro = "O " + sNome + " tem lote com repetição (GO seguido de número), que roda o lote várias vezes. " +
                    "Isso serve para massa de teste e, num pacote, duplicaria dado ou daria erro de DDL repetido." +
                    "\n\n" + string.Join("\n", listRejeitados) + "\n\n" +
                    "Troque por GO simples e importe de novo.";
                return null;
            }

            if (dtb.Rows.Count == 0)
            {
                sErro = "O " + sNome + " não tem nenhum lote com SQL, só comentário ou espaço.";
                return null;
            }

            return new clsUpdater_Importacao { Origem = sOrigem, Nome = sNome, Lotes = dtb };
        }

        private static readonly Regex myComentario_Bloco = new Regex(@"/\*.*?\*/", RegexOptions.Singleline);

        private static bool So_Comentario(string sLote)
        {
            // Lote só com comentário, de linha ou de bloco, não vira item.
            string sSemBloco = myComentario_Bloco.Replace(sLote ?? string.Empty, string.Empty);
            foreach (string sLinha in sSemBloco.Replace("\r\n", "\n").Split('\n'))
            {
                string sAparado = sLinha.Trim();
                // Any line that is not blank and does not start with "--" after the blocks are
                // removed makes the batch SQL.
                if (sAparado.Length > 0 && !sAparado.StartsWith("--")) return false;
            }
            return true;
        }
    }
}
