/*
 * Turns a SQL script, taken from a chosen file or from the clipboard, into a DataTable of batches
 * for the item selection screen. Escolher opens a file dialog at the folder remembered through
 * clsUpdater_Registro, saves the new folder and reads the file through Ler. Colar takes the
 * clipboard text instead. Both paths end in Separar, which splits the text with
 * SQLRun.Separar_Lotes, drops batches that hold only comments, rejects the whole script if any
 * batch uses a repeat count, and adds one row per remaining batch. Any failure returns null with
 * the reason in sErro, and Escolher and Colar show that reason as a warning.
 */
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
	/// Um script SQL escolhido para virar pacotes.
	/// </summary>
	internal class clsUpdater_Importacao
	{
		/// <summary>
		/// Name under which clsUpdater_Registro keeps the folder of the last chosen script;
		/// Escolher reads it and then writes it back.
		/// </summary>
		private const string cntValor_Pasta = "Pasta_Importacao";

		/// <summary>
		/// For a file this is the full path; for pasted text it is a label such as "Texto colado
		/// (12 linhas)".
		/// </summary>
		internal string Origem { get; private set; } = string.Empty;
		/// <summary>
		/// File name, or "texto colado" for pasted text; error messages show it.
		/// </summary>
		internal string Nome { get; private set; } = string.Empty;

		/// Itens já no formato da tela de escolher itens. Começam marcados.
		internal DataTable Lotes { get; private set; }


		/// <summary>
		/// Returns null in two cases: the user cancelled, which shows no message, or the file could
		/// not be used, which shows a warning.
		/// </summary>
		internal static clsUpdater_Importacao Escolher(IWin32Window objDono)
		{
			using (OpenFileDialog objSelecionar = new OpenFileDialog())
			{
				objSelecionar.Title = "Arquivo SQL para um pacote novo do updater";
				objSelecionar.Filter = "Script SQL (*.sql)|*.sql|Todos os arquivos (*.*)|*.*";
				objSelecionar.CheckFileExists = true;

				// abre onde foi a última busca de script
				string sPasta = clsUpdater_Registro.Ler_Pasta(cntValor_Pasta);
				if (!string.IsNullOrEmpty(sPasta))
				{
					objSelecionar.InitialDirectory = sPasta;
				}

				if (objSelecionar.ShowDialog(objDono) != DialogResult.OK)
				{
					return null;
				}

				// The folder is saved before the file is read, so a script that fails to import
				// still sets the starting folder for next time.
				clsUpdater_Registro.Gravar_Pasta(cntValor_Pasta, Path.GetDirectoryName(objSelecionar.FileName));

				string sErro;
				clsUpdater_Importacao objResultado = Ler(objSelecionar.FileName, out sErro);
				if (objResultado == null)
				{
					// The warning is tied to the owner only when the owner is a Control.
					if (objDono is Control objControle)
					{
						Mensagem.Exibir_Aviso(sErro, objControle);
					}
					else
					{
						Mensagem.Exibir_Aviso(sErro);
					}
				}

				return objResultado;
			}
		}


		/// <summary>
		/// O mesmo que Escolher, com o texto da área de transferência no lugar
		/// de arquivo.
		/// </summary>
		internal static clsUpdater_Importacao Colar(IWin32Window objDono)
		{
			string sTexto = Clipboard.ContainsText()
				? Clipboard.GetText(TextDataFormat.UnicodeText)
				: string.Empty;

			string sErro;
			clsUpdater_Importacao objResultado = null;

			if (string.IsNullOrWhiteSpace(sTexto))
			{
				sErro = "A área de transferência não tem texto. Copie o trecho SQL no seu editor (Ctrl+C) e clique em Colar SQL de novo.";
			}
			else
			{
				// CRLF is normalized before counting lines; "a\r\nb\n" gives 3, because the
				// trailing newline leaves an empty last piece.
				int iLinhas = sTexto.Replace("\r\n", "\n").Split('\n').Length;
				objResultado = Separar(sTexto, string.Format("Texto colado ({0:N0} linhas)", iLinhas), "texto colado", out sErro);
			}

			if (objResultado == null)
			{
				if (objDono is Control objControle)
				{
					Mensagem.Exibir_Aviso(sErro, objControle);
				}
				else
				{
					Mensagem.Exibir_Aviso(sErro);
				}
			}

			return objResultado;
		}


		/// <summary>
		/// On success sErro stays empty; an exception while reading or decoding becomes a message
		/// that includes the file name.
		/// </summary>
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


		/// <summary>
		/// O texto vira a tabela que a tela de escolher itens ja usa.
		/// </summary>
		private static clsUpdater_Importacao Separar(string sTexto, string sOrigem, string sNome, out string sErro)
		{
			sErro = string.Empty;

			// o parser dos lotes esta no SQL Editor
			DataTable objLotes = new DataTable();
			objLotes.Columns.Add("Importar", typeof(bool));
			objLotes.Columns.Add("Lote", typeof(int));
			objLotes.Columns.Add("Linha", typeof(int));
			objLotes.Columns.Add("Trecho", typeof(string));
			objLotes.Columns.Add("Tamanho", typeof(int));
			objLotes.Columns.Add("Aviso", typeof(string));
			objLotes.Columns.Add("Texto", typeof(string));

			// Every repeated batch is collected so the message lists all of them, not only the
			// first.
			List<string> arrRepetidos = new List<string>();

			foreach (SQLRun.SQLRun_Lote objLote in SQLRun.Separar_Lotes(sTexto))
			{
				if (So_Comentario(objLote.Texto))
				{
					continue;
				}

				// One such batch makes the whole import fail after the loop, even when the other
				// batches are fine.
				if (objLote.Repeticoes > 1)
				{
					// usa o mesmo lote varias vezes; no pacote o DDL repetiria e duplicaria dado
					arrRepetidos.Add(string.Format("linha {0}: GO {1}", objLote.Linha_Inicial, objLote.Repeticoes));
					continue;
				}

				// Only CR and LF are trimmed, so leading spaces or tabs on the first line stay;
				// Tamanho is the length after this trim.
				string sLote = objLote.Texto.Trim('\r', '\n');
				string sPerdidos = clsUpdater_Pacotes.Caracteres_Fora_Latin1(sLote);

				objLotes.Rows.Add(
					true,
					objLotes.Rows.Count + 1,
					objLote.Linha_Inicial,
					clsUpdater_Pacotes.Pegar_Trecho(sLote),
					sLote.Length,
					string.IsNullOrEmpty(sPerdidos) ? string.Empty : "Caractere que o banco não guarda e vira \"?\": " + sPerdidos,
					sLote);
			}

			// Repetition is checked before emptiness, so a script whose only code batches are
			// repeated reports the repetition.
			if (arrRepetidos.Count > 0)
			{
				sErro = "O " + sNome + " tem lote com repetição (GO seguido de número), que roda o lote várias vezes. Isso serve para massa de teste e, num pacote, duplicaria dado ou daria erro de DDL repetido.\n\n"
					+ string.Join("\n", arrRepetidos) + "\n\nTroque por GO simples e importe de novo.";
				return null;
			}

			if (objLotes.Rows.Count == 0)
			{
				sErro = "O " + sNome + " não tem nenhum lote com SQL, só comentário ou espaço.";
				return null;
			}

			return new clsUpdater_Importacao
			{
				Origem = sOrigem,
				Nome = sNome,
				Lotes = objLotes
			};
		}


		/// <summary>
		/// Singleline lets the dot match newlines, and the lazy match ends each comment at its
		/// first closing mark.
		/// </summary>
		private static readonly Regex myComentario_Bloco = new Regex(@"/\*.*?\*/", RegexOptions.Singleline);

		/// <summary>
		/// Lote que so comenta tem muito no script e nao vira coisa a executar.
		/// </summary>
		private static bool So_Comentario(string sLote)
		{
			string sCodigo = myComentario_Bloco.Replace(sLote ?? string.Empty, string.Empty);

			foreach (string sLinha in sCodigo.Replace("\r\n", "\n").Split('\n'))
			{
				string sSemEspaco = sLinha.Trim();

				if (sSemEspaco.Length > 0 && !sSemEspaco.StartsWith("--"))
				{
					return false;
				}
			}

			return true;
		}
	}
}
