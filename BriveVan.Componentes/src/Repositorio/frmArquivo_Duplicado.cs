/*
 * Dialog that shows a source file and the existing destination file side by side in read-only
 * fields and waits for the user's choice. The constructor fills the fields from the event data,
 * then labels which side is larger and which was changed later. Each button stores its answer in
 * CALTARIX_Retorno and closes the form. The caller reads that answer and the repeat checkbox once
 * the dialog returns.
 */
using static CALTARIX.IO.Repositorio;
using BriveVan.Componentes.Extensoes;
using System;
using System.Windows.Forms;

namespace BriveVan.Componentes.Repositorio
{
	public partial class frmArquivo_Duplicado : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Reads the checkbox each time it is accessed; no copy is kept.
		/// </summary>
		public bool CALTARIX_Repetir_Resposta { get => checkEdit_Repetir.Checked; }

		/// <summary>
		/// If the form is closed without either button, the answer stays at this default, Revisar.
		/// </summary>
		public eRetorno CALTARIX_Retorno { get; private set; } = eRetorno.Revisar;
		// Cancelar and Substituir: the names RenmeVik's duplicate-file listener reads for the same two answers (skip the file;
		// send it anyway, its default too).
		public enum eRetorno : int { Pular, Revisar, Cancelar = Pular, Substituir = Revisar }

		public frmArquivo_Duplicado(CALTARIX_Arquivo_Duplicado_EventArgs dados_arquivo)
		{
			// Must run first, because it creates every control the lines below write to.
			this.InitializeComponent();

			//Arquivo
			textEdit_Arquivo.Text = dados_arquivo.Arquivo_Nome + dados_arquivo.Arquivo_Extensao;

			//Origem
			textEdit_Origem_Local.Text = dados_arquivo.Origem_Diretorio;
			// Shown in the current culture's default date format, with full precision, while the
			// comparison further down drops sub-second parts.
			textEdit_Origem_Alteracao.Text = dados_arquivo.Arquivo_Origem_Data_Alteracao.ToString();
			textEdit_Origem_Tamanho.Text = dados_arquivo.Arquivo_Origem_Tamanho_Formatado;

			//Destino
			textEdit_Destino_Upload.Text = dados_arquivo.Arquivo_Destino_Data_Upload.ToString();
			textEdit_Destino_Local.Text = dados_arquivo.Destino_Diretorio;
			textEdit_Destino_Alteracao.Text = dados_arquivo.Arquivo_Destino_Data_Alteracao.ToString();
			textEdit_Destino_Tamanho.Text = dados_arquivo.Arquivo_Destino_Tamanho_Formatado;

			// Compares the raw sizes, not the formatted text. For example, 2048 against 1024
			// labels the source Maior and the destination Menor.
			if (dados_arquivo.Arquivo_Origem_Tamanho > dados_arquivo.Arquivo_Destino_Tamanho)
			{
				simpleLabelItem_Origem_Tamanho.Text = Idiomas.Idioma.frmArquivo_Duplicado_Tamanho_Maior;
				simpleLabelItem_Destino_Tamanho.Text = Idiomas.Idioma.frmArquivo_Duplicado_Tamanho_Menor;
			}
			else if (dados_arquivo.Arquivo_Origem_Tamanho < dados_arquivo.Arquivo_Destino_Tamanho)
			{
				simpleLabelItem_Origem_Tamanho.Text = Idiomas.Idioma.frmArquivo_Duplicado_Tamanho_Menor;
				simpleLabelItem_Destino_Tamanho.Text = Idiomas.Idioma.frmArquivo_Duplicado_Tamanho_Maior;
			}
			else
			{
				simpleLabelItem_Origem_Tamanho.Text = Idiomas.Idioma.frmArquivo_Duplicado_Tamanho_Igual;
				simpleLabelItem_Destino_Tamanho.Text = Idiomas.Idioma.frmArquivo_Duplicado_Tamanho_Igual;
			}

			// Formatting to whole seconds and parsing back drops milliseconds. For example,
			// 10:00:00.400 and 10:00:00.900 both become 10:00:00 and are labelled Igual.
			DateTime data_origem = Convert.ToDateTime(dados_arquivo.Arquivo_Origem_Data_Alteracao.ToString("yyyy-MM-dd HH:mm:ss"));
			DateTime data_destino = Convert.ToDateTime(dados_arquivo.Arquivo_Destino_Data_Alteracao.ToString("yyyy-MM-dd HH:mm:ss"));

			if (data_origem > data_destino)
			{
				simpleLabelItem_Origem_Alteracao.Text = Idiomas.Idioma.frmArquivo_Duplicado_Alteracao_Maior;
				simpleLabelItem_Destino_Alteracao.Text = Idiomas.Idioma.frmArquivo_Duplicado_Alteracao_Menor;
			}
			else if (data_origem < data_destino)
			{
				simpleLabelItem_Origem_Alteracao.Text = Idiomas.Idioma.frmArquivo_Duplicado_Alteracao_Menor;
				simpleLabelItem_Destino_Alteracao.Text = Idiomas.Idioma.frmArquivo_Duplicado_Alteracao_Maior;
			}
			else
			{
				simpleLabelItem_Origem_Alteracao.Text = Idiomas.Idioma.frmArquivo_Duplicado_Alteracao_Igual;
				simpleLabelItem_Destino_Alteracao.Text = Idiomas.Idioma.frmArquivo_Duplicado_Alteracao_Igual;
			}

			this.Inicializar_Componentes();


			// Each button stores its choice before closing, so the caller can read
			// CALTARIX_Retorno once the dialog returns.
			simpleButton_Pular.Click += (s, e) =>
			{
				this.CALTARIX_Retorno = eRetorno.Pular;
				this.Close();
			};
			simpleButton_Revisar.Click += (s, e) =>
			{
				this.CALTARIX_Retorno = eRetorno.Revisar;
				this.Close();
			};
		}

		/// <summary>
		/// Delegates to an extension method from BriveVan.Componentes.Extensoes, passing false.
		/// </summary>
		private void Inicializar_Componentes()
			=> this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
	}
}
