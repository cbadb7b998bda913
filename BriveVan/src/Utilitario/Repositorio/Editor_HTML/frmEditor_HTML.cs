/*
 * Shows an HTML document from a repository in a rich-text/HTML editor, tracks unsaved edits and
 * uploads the HTML back, either overwriting the file or as a new revision. Carregar reads the file
 * and sets the name and path used for both the title and the upload target. After the form is
 * shown, the editor's change event sets the edit flag. Salvar clears the flag only when the upload
 * succeeds, and Ajustar_Indicador_Visual_Edicao reflects the flag in the title and the save
 * buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Resources;

using DevExpress.XtraEditors;

using BriveVan.Componentes.CALTARIXEditor_RTF_HTML;
using BriveVan.Objetos.Repositorio;
using static BriveVan.Util;

using DevExpress.Utils;
using DevExpress.Utils.Gesture;
using DevExpress.Utils.Serializing;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraFilterEditor;
using DevExpress.Utils.WXPaint;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using DevExpress.Pdf;

using CALTARIX;
using System.Drawing.Imaging;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

namespace BriveVan.Utilitario.Repositorio.Editor_HTML
{
	public partial class frmEditor_HTML : RibbonForm
	{
		/// <summary>
		/// Metadata returned by the repository read in Carregar; when it comes back null, the
		/// editor keeps its default HTML and the document starts as edited.
		/// </summary>
		BriveVan.Objetos.Repositorio.clsArquivo_Meta_Dados myArquivo_Meta_Dados = null;
		/// <summary>
		/// True while there are unsaved changes; the close paths use it to decide whether to prompt
		/// and whether a save succeeded.
		/// </summary>
		bool myEm_Edicao = false;
		/// <summary>
		/// Concatenated directly after the repository path, with no separator, in the title, the
		/// close prompt and the upload call.
		/// </summary>
		string myArquivo_Nome = string.Empty;
		string myCaminho_Completo_Repositorio = string.Empty;


		public frmEditor_HTML()
		{
			this.InitializeComponent();
			this.barButtonItem_Salvar.ItemClick += (s, e) => this.Salvar(BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado.Sobrescrever);
			// Salvar leaves myEm_Edicao true when the upload fails, so the form closes only after
			// a successful save.
			this.barButtonItem_Salvar_Fechar.ItemClick += (s, e) => { this.Salvar(BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado.Sobrescrever); if(!this.myEm_Edicao) this.Close(); };
			this.barButtonItem_Salvar_Revisao.ItemClick += (s, e) => 
			{
				// Answering No cancels the save; after a revision save the form stays open.
				if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração gerando uma nova revisão deste documento?") == System.Windows.Forms.DialogResult.No)
				{
					return;
				}
				this.Salvar(BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado.Gerar_Revisao);
			};
			this.barButtonItem_Fechar.ItemClick += (s, e) => 
			{
				if(this.myEm_Edicao)
				{
					// Verifica alteração no arquivo
					if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja salvar as alterações em " + this.myCaminho_Completo_Repositorio + this.myArquivo_Nome + "?") == System.Windows.Forms.DialogResult.No)
					{
						// Fecha
						this.Close();
						return;
					}
					else
					{
						// Salva e depois fecha
						this.Salvar(BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado.Sobrescrever);
						if(!this.myEm_Edicao) this.Close();
						return;
					}
				}
				else
				{
					this.Close();
					return;
				}
			};

			// The change handler is attached only after the form is shown, so HTML that Carregar
			// assigns before showing does not mark the document as edited.
			this.Shown += this.FrmEditor_HTML_Shown;
			this.Inicializar_Componentes();
		}

		private void FrmEditor_HTML_Shown(object sender, EventArgs e)
		{
			this.caltarixEditor_RTF_HTML.CALTARIX_Alterou += (s,ee)=>
			{
				this.myEm_Edicao = true;
				this.Ajustar_Indicador_Visual_Edicao();
			};
		}

		/// <summary>
		/// eAcao_Duplicacao chooses between overwriting the existing file and generating a
		/// revision.
		/// </summary>
		private void Salvar(BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao)
		{
			// Must run before CALTARIX_HTML is read below, because that property supplies the HTML
			// that is uploaded.
			this.caltarixEditor_RTF_HTML.CALTARIX_Alreraizar_Editor();

			// Errors come back as a returned Exception rather than being thrown; null means the
			// upload succeeded.
			Exception erro = CALTARIX.IO.Repositorio.Upload_HTML_Nativo(this.myArquivo_Nome, this.caltarixEditor_RTF_HTML.CALTARIX_HTML, this.myCaminho_Completo_Repositorio, eAcao_Duplicacao);
			
			if(erro != null)
			{
				// The edit flag stays set, so the title keeps its asterisk and the save buttons
				// stay enabled for a retry.
				Util.Erros.Processar_Erro(erro, null);
				return;
			}
			else
			{
				this.myEm_Edicao = false;
				this.Ajustar_Indicador_Visual_Edicao();
			}
		}

		private void Inicializar_Componentes()
		{
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;		

			this.barButtonItem_Salvar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Salvar;
			this.barButtonItem_Salvar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Salvar;

			this.barButtonItem_Salvar_Fechar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Salvar_e_Fechar;
			this.barButtonItem_Salvar_Fechar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Salvar_e_Fechar;

			this.barButtonItem_Salvar_Revisao.ImageOptions.Image = CALTARIX.Resources.Icones_16.Salvar_Como;
			this.barButtonItem_Salvar_Revisao.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Salvar_Como;

			this.barButtonItem_Fechar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Fechar;
			this.barButtonItem_Fechar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Fechar;
		}

		/// <summary>
		/// Returns the read error without changing the name, path or flag; returns null on success.
		/// </summary>
		public Exception Carregar(string sCaminho_Completo_Repositorio, string sArquivo_Completo)
		{
			// Lê o arquivo e constroi a Meta Estrutura de dados para esse editor
			Exception erro = CALTARIX.IO.Repositorio.Pegar_Arquivo(sCaminho_Completo_Repositorio, sArquivo_Completo, out this.myArquivo_Meta_Dados);
			
			if(erro != null)
			{
				return erro;
			}

			this.myEm_Edicao = false;
			this.myArquivo_Nome = sArquivo_Completo;
			this.myCaminho_Completo_Repositorio = sCaminho_Completo_Repositorio;
			
			if(this.myArquivo_Meta_Dados != null)
			{
				this.caltarixEditor_RTF_HTML.CALTARIX_HTML = this.myArquivo_Meta_Dados.Dado_HTML;
			}
			else
			{
				// With no metadata there is nothing to show, so the document is treated as unsaved
				// and the save buttons are enabled.
				this.myEm_Edicao = true;
			}
			
			this.Ajustar_Indicador_Visual_Edicao();
			
			return null;
		}

		/// <summary>
		/// For example, path "Docs/" and file "a.html" give the title "*Docs/a.html" while edited
		/// and "Docs/a.html" after saving.
		/// </summary>
		private void Ajustar_Indicador_Visual_Edicao()
		{
			if(this.myEm_Edicao == true)
			{
				this.Text = "*"+this.myCaminho_Completo_Repositorio+this.myArquivo_Nome;
				this.barButtonItem_Salvar.Enabled = true;
				this.barButtonItem_Salvar_Fechar.Enabled = true;
				this.barButtonItem_Salvar_Revisao.Enabled = true;
			}
			else
			{
				this.Text = this.myCaminho_Completo_Repositorio+this.myArquivo_Nome;
				this.barButtonItem_Salvar.Enabled = false;
				this.barButtonItem_Salvar_Fechar.Enabled = false;
				this.barButtonItem_Salvar_Revisao.Enabled = false;
			}
		}
	}
}
