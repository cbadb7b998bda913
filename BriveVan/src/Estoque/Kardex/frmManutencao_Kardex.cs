/*
 * A ribbon form with a side navigation menu that switches between six views: a card view, an
 * analytic view and four query views. The constructor builds the designer controls, creates the
 * card view, adds every view to the menu and wires the menu's selection event. When an item is
 * chosen, that view adds its ribbon commands to the one shared page and then loads itself. While
 * any query refreshes its grid the menu is disabled, and Carregar_Produto lets callers open a
 * product by key straight in the card view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using CALTARIX.Exceptions;
using CALTARIX.IO;

using BriveVan.Idiomas;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Estoque.Kardex
{
	public class frmManutencao_Kardex : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private uscManutencao_Kardex_Analitico myUscManutencao_Kardex_Analitico = new uscManutencao_Kardex_Analitico();
		private uscManutencao_Kardex_Qry_Negativos myUscManutencao_Kardex_Qry_Negativos = new uscManutencao_Kardex_Qry_Negativos();

		private uscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico myUscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico = new uscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico();
		private uscManutencao_Kardex_Qry_Lotes myUscManutencao_Kardex_Qry_Lotes = new uscManutencao_Kardex_Qry_Lotes();
		private uscManutencao_Kardex_Qry_Saldo_Negativo myUscManutencao_Kardex_Qry_Saldo_Negativo = new uscManutencao_Kardex_Qry_Saldo_Negativo();




		/// <summary>
		/// Not created inline like the other views, because its constructor takes this form, which
		/// only exists once the constructor body runs.
		/// </summary>
		private uscManutencao_Kardex_Ficha myUscManutencao_Kardex_Ficha;

		private System.ComponentModel.IContainer components = null;

		public frmManutencao_Kardex()
		{
			InitializeComponent();

			// This has to come before Inicializar_Componentes, which registers and selects this
			// exact instance in the menu.
			myUscManutencao_Kardex_Ficha = new uscManutencao_Kardex_Ficha(this);

			// Subscribed before the menu is filled and its first item selected, so any selection
			// event raised there already reaches the handler.
			uscMenu_Navegacao_Ficha.CALTARIX_Selecionar += UscMenu_Navegacao_Ficha_CALTARIX_Selecionar;

			this.Inicializar_Componentes();

			// All four queries share the same two handlers: starting a grid refresh disables the
			// menu and finishing it re-enables it, so the user cannot switch views mid-refresh.
			// The handlers keep no count, so with two overlapping refreshes the first to finish
			// turns the menu back on.
			myUscManutencao_Kardex_Qry_Negativos.CALTARIX_Atualizar_Grid_Iniciou += Query_Negativos_CALTARIX_Atualizar_Grid_Iniciou;
			myUscManutencao_Kardex_Qry_Negativos.CALTARIX_Atualizar_Grid_Finalizou += Query_CALTARIX_Atualizar_Grid_Finalizou;

			myUscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico.CALTARIX_Atualizar_Grid_Iniciou += Query_Negativos_CALTARIX_Atualizar_Grid_Iniciou;
			myUscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico.CALTARIX_Atualizar_Grid_Finalizou += Query_CALTARIX_Atualizar_Grid_Finalizou;

			myUscManutencao_Kardex_Qry_Lotes.CALTARIX_Atualizar_Grid_Iniciou += Query_Negativos_CALTARIX_Atualizar_Grid_Iniciou;
			myUscManutencao_Kardex_Qry_Lotes.CALTARIX_Atualizar_Grid_Finalizou += Query_CALTARIX_Atualizar_Grid_Finalizou;


			myUscManutencao_Kardex_Qry_Saldo_Negativo.CALTARIX_Atualizar_Grid_Iniciou += Query_Negativos_CALTARIX_Atualizar_Grid_Iniciou;
			myUscManutencao_Kardex_Qry_Saldo_Negativo.CALTARIX_Atualizar_Grid_Finalizou += Query_CALTARIX_Atualizar_Grid_Finalizou;

		}

		/// <summary>
		/// Re-enables the navigation menu after a query's grid refresh ends.
		/// </summary>
		private void Query_CALTARIX_Atualizar_Grid_Finalizou(object sender, EventArgs e)
		{
			uscMenu_Navegacao_Ficha.Enabled = true;
		}

		/// <summary>
		/// Despite its name, this handles the refresh start of every query, not only the negatives
		/// one.
		/// </summary>
		private void Query_Negativos_CALTARIX_Atualizar_Grid_Iniciou(object sender, EventArgs e)
		{
			uscMenu_Navegacao_Ficha.Enabled = false;
		}

		/// <summary>
		/// Each branch runs the same two steps in the same order: the view first adds its commands
		/// to ribbonPage_Principal, then loads its data. A control matching none of the six types
		/// is ignored.
		/// </summary>
		private void UscMenu_Navegacao_Ficha_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
		{

			if (e.Controle is uscManutencao_Kardex_Ficha)
			{
				var myControle = ((uscManutencao_Kardex_Ficha)e.Controle);

				myControle.Criar_Ribbon(ribbonPage_Principal);

				myControle.Carregar();
			}
			else if (e.Controle is uscManutencao_Kardex_Analitico)
			{
				var myControle = ((uscManutencao_Kardex_Analitico)e.Controle);

				myControle.Criar_Ribbon(ribbonPage_Principal);

				myControle.Carregar();
			}

			else if (e.Controle is uscManutencao_Kardex_Qry_Negativos)
			{
				var myControle = ((uscManutencao_Kardex_Qry_Negativos)e.Controle);

				myControle.Criar_Ribbon(ribbonPage_Principal);

				myControle.Carregar();
			}
			else if (e.Controle is uscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico)
			{
				var myControle = ((uscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico)e.Controle);

				myControle.Criar_Ribbon(ribbonPage_Principal);

				myControle.Carregar();
			}
			else if (e.Controle is uscManutencao_Kardex_Qry_Lotes)
			{
				var myControle = ((uscManutencao_Kardex_Qry_Lotes)e.Controle);

				myControle.Criar_Ribbon(ribbonPage_Principal);

				myControle.Carregar();
			}

			else if (e.Controle is uscManutencao_Kardex_Qry_Saldo_Negativo)
			{
				var myControle = ((uscManutencao_Kardex_Qry_Saldo_Negativo)e.Controle);

				myControle.Criar_Ribbon(ribbonPage_Principal);

				myControle.Carregar();
			}
		}

		/// <summary>
		/// The image keys used here must match those added to svgImageCollection in
		/// InitializeComponent, which the constructor runs first. The BeginUpdate and EndUpdate
		/// calls bracket all group and item additions.
		/// </summary>
		private void Inicializar_Componentes()
		{
			this.uscMenu_Navegacao_Ficha.CALTARIX_BeginUpdate();

			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP01, null);
			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP01_01, myUscManutencao_Kardex_Ficha, this.svgImageCollection["topbottomrules"].CALTARIX_GetImage(20, 20));
			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP01_02, myUscManutencao_Kardex_Analitico, this.svgImageCollection["Analitico"].CALTARIX_GetImage(20, 20));



			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP02, null);
			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP02_01, myUscManutencao_Kardex_Qry_Negativos, this.svgImageCollection["filterquery"].CALTARIX_GetImage(20, 20));
			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP02_02, myUscManutencao_Kardex_Qry_Saldo_Lote_vs_Fisico, this.svgImageCollection["filterquery"].CALTARIX_GetImage(20, 20));
			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP02_03, myUscManutencao_Kardex_Qry_Lotes, this.svgImageCollection["filterquery"].CALTARIX_GetImage(20, 20));
			this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Kardex__Menu__GRP02_04, myUscManutencao_Kardex_Qry_Saldo_Negativo, this.svgImageCollection["filterquery"].CALTARIX_GetImage(20, 20));

			this.uscMenu_Navegacao_Ficha.CALTARIX_EndUpdate();

			this.uscMenu_Navegacao_Ficha.CALTARIX_Exibir_Menu = true;
			this.uscMenu_Navegacao_Ficha.CALTARIX_Exibir_Titulo = true;

			// The card view is selected as the starting view, and the status bar stays hidden.
			this.uscMenu_Navegacao_Ficha.CALTARIX_Selecionar_Item(myUscManutencao_Kardex_Ficha);

			this.ribbonStatusBar.Visible = false;

		}

		/// <summary>
		/// Opens a connection with the logon string and loads the product whose Pkey is sProd_Pkey.
		/// The connection is closed before the product goes to the card view, which is then
		/// selected so it is shown.
		/// </summary>
		public void Carregar_Produto(string sProd_Pkey)
		{
			CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

			BriveVan.Objetos.clsProduto myProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, myConexao);

			myProduto.Pkey = sProd_Pkey;

			myProduto.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Pkey);

			myConexao.Fechar();


			this.myUscManutencao_Kardex_Ficha.Carregar_Produto(myProduto, true);
			this.uscMenu_Navegacao_Ficha.CALTARIX_Selecionar_Item(myUscManutencao_Kardex_Ficha);
		}

		// OVERRIDE
		#region

		protected override void Dispose(bool disposing)
		{
			// components holds the designer's components, such as svgImageCollection, and may be
			// null if InitializeComponent never ran.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_Kardex));
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.uscMenu_Navegacao_Ficha = new BriveVan._Componentes.uscMenu_Navegacao();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			// 
			// 
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
			resources.ApplyResources(this.ribbon, "ribbon");
			this.ribbon.MaxItemId = 2;
			this.ribbon.Name = "ribbon";
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
			this.ribbon.StatusBar = this.ribbonStatusBar;
			// 
			// ribbonPage_Principal
			// 
			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
			// 
			// ribbonStatusBar
			// 
			resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon;
			// 
			// uscMenu_Navegacao_Ficha
			// 
			resources.ApplyResources(this.uscMenu_Navegacao_Ficha, "uscMenu_Navegacao_Ficha");
			this.uscMenu_Navegacao_Ficha.Name = "uscMenu_Navegacao_Ficha";
			// 
			// svgImageCollection
			// 
			this.svgImageCollection.Add("Estrutura", "image://svgimages/dashboards/inserttreeview.svg");
			this.svgImageCollection.Add("Analitico", "image://svgimages/diagramicons/format/format2.svg");
			this.svgImageCollection.Add("Sintetico", "image://svgimages/diagramicons/format/format4.svg");
			this.svgImageCollection.Add("Excel", "image://svgimages/export/exporttoxlsx.svg");
			this.svgImageCollection.Add("topbottomrules", "image://svgimages/spreadsheet/topbottomrules.svg");
			this.svgImageCollection.Add("filterquery", "image://svgimages/dashboards/filterquery.svg");
			// 
			// frmManutencao_Kardex
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uscMenu_Navegacao_Ficha);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.Name = "frmManutencao_Kardex";
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Designer-created controls; ribbonPage_Principal is the one page every view adds its
		/// ribbon commands to.
		/// </summary>
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private _Componentes.uscMenu_Navegacao uscMenu_Navegacao_Ficha;
		private DevExpress.Utils.SvgImageCollection svgImageCollection;
	}
}
