/*
 * Hosts a side navigation menu with two pages, a message summary page and an import page, both
 * user controls created together with the form. The constructor builds the designer components,
 * subscribes to the menu's selection event, and then fills the menu inside a begin/end update pair
 * before selecting the summary page. Loading is driven by selection rather than construction: the
 * handler calls Carregar only when the selected control is the summary page. The import page is
 * added to the menu but never told to load here.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using static CALTARIX.Winforms.Util;
using BriveVan.Objetos;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas._Bom_Dia
{
	public class frmBom_Dia_Mensagens : XtraForm
	{
		private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

		/// <summary>
		/// Both page instances live for the whole form and are passed to the menu as item controls;
		/// the same summary instance is later used to pick the initial item.
		/// </summary>
		private uscBom_Dia_Mensagens_Sintetico myMensagens_Sintetico = new uscBom_Dia_Mensagens_Sintetico();
		private uscBom_Dia_Mensagens_Importacao myMensagens_Importacao = new uscBom_Dia_Mensagens_Importacao();

		private SvgImageCollection svgImageCollection;

		/* * * * * * * * * * *	
		 * Construtores
		 * * * * * * * * * * */
		public frmBom_Dia_Mensagens()
		{
			InitializeComponent();

			// The subscription comes before Inicializar_Componentes, so any selection event raised
			// while the menu is filled or the first item is selected already reaches the handler.
			caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
			Inicializar_Componentes();
		}

		/* * * * * * * * * * *	
		 * Funções
		 * * * * * * * * * * */
		private void Inicializar_Componentes()
		{
			/* Ajustar tela para síncrona com botões padrão */
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);

			/* Inicio o update do objeto */
			caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

			/* Grupo */
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
			// The image keys must match the names added to svgImageCollection in
			// InitializeComponent, because the icons are looked up by those names.
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Mensagens", myMensagens_Sintetico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Importação", myMensagens_Importacao, svgImageCollection["exporttoxlsx"].CALTARIX_GetImage(16, 16));

			/* Fim do update do objeto */
			caltarixMenu_Navegacao.CALTARIX_EndUpdate();

			/* Seleciona o item */
			caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myMensagens_Sintetico);
			caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
			caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
		}

		/// <summary>
		/// Only the summary page is loaded here; a selected control of any other type falls through
		/// with no action.
		/// </summary>
		private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
		{
			if (e.Controle is uscBom_Dia_Mensagens_Sintetico) ((uscBom_Dia_Mensagens_Sintetico)e.Controle).Carregar();
        }

        /* * * * * * * * * * *	
		 * Funções
		 * * * * * * * * * * */
        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created non-visual parts, such as svgImageCollection,
            // so disposing it releases them with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// caltarixMenu_Navegacao
			// 
			this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 0);
			this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
			this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1000, 560);
			this.caltarixMenu_Navegacao.TabIndex = 0;
			// 
			// svgImageCollection
			// 
			this.svgImageCollection.Add("listview", "image://svgimages/scheduling/listview.svg");
			this.svgImageCollection.Add("exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg");
			// 
			// frmBom_Dia_Mensagens
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 560);
			this.Controls.Add(this.caltarixMenu_Navegacao);
			this.Name = "frmBom_Dia_Mensagens";
			this.Text = "Mensagens do Bom Dia";
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
			this.ResumeLayout(false);

		}

		private IContainer components = null;

        #endregion
    }
}
