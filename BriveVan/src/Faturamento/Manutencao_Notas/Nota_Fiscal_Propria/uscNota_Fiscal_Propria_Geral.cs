/*
 * Builds the invoice's "Geral" page from four section controls: identification on top, recipient
 * and delivery address as two tabs, and sellers at the bottom. Each public method passes the call
 * on to all four sections in the same order. Bloquear toggles editing, Carregar fills the sections
 * from the invoice header, and Atualizar_Objeto hands them one clsNota_Fiscal_Propria. Only the
 * identification section's Numero_Alterado is forwarded, as Nota_Alterada.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Negocios;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	/// <summary>
	/// Hosts the sections but keeps no invoice state of its own; every value lives in the section
	/// controls.
	/// </summary>
	public class uscNota_Fiscal_Propria_Geral : XtraUserControl
	{
		#region Componentes
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private PanelControl panelControl_Identificacao;
		private PanelControl panelControl_Destinatario;
		private PanelControl panelControl_Entrega;
		private PanelControl panelControl_Vendedores;
		private LayoutControlItem layoutControlItem_Identificacao;
		private TabbedControlGroup tabbedControlGroup_Enderecos;
		private LayoutControlGroup layoutControlGroup_Destinatario;
		private LayoutControlItem layoutControlItem_Destinatario;
		private LayoutControlGroup layoutControlGroup_Entrega;
		private LayoutControlItem layoutControlItem_Entrega;
		private LayoutControlItem layoutControlItem_Vendedores;
		#endregion

		/// <summary>
		/// The sections are created by field initializers, which run before the constructor body,
		/// so they already exist when Inicializar_Componentes places them.
		/// </summary>
		private uscNota_Fiscal_Propria_Geral_Identificacao myUscIdentificacao = new uscNota_Fiscal_Propria_Geral_Identificacao();
		private uscNota_Fiscal_Propria_Geral_Destinatario myUscDestinatario = new uscNota_Fiscal_Propria_Geral_Destinatario();
		private uscNota_Fiscal_Propria_Geral_Entrega myUscEntrega = new uscNota_Fiscal_Propria_Geral_Entrega();
		private uscNota_Fiscal_Propria_Geral_Vendedores myUscVendedores = new uscNota_Fiscal_Propria_Geral_Vendedores();

		private System.ComponentModel.IContainer components = null;

		public uscNota_Fiscal_Propria_Geral()
		{
			InitializeComponent();
			// Must come after InitializeComponent, which creates the panels; before it the panel
			// fields are null and Adicionar_Bloco would throw.
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			// Each section control fills its panel, so the layout items' size limits decide the
			// section heights.
			Adicionar_Bloco(panelControl_Identificacao, myUscIdentificacao);
			Adicionar_Bloco(panelControl_Destinatario, myUscDestinatario);
			Adicionar_Bloco(panelControl_Entrega, myUscEntrega);
			Adicionar_Bloco(panelControl_Vendedores, myUscVendedores);

			// A number change is saved by the section itself and promises a reload.
			myUscIdentificacao.Numero_Alterado += (s, e) => Nota_Alterada?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Adds the section as the panel's only child, docked to fill it.
		/// </summary>
		private void Adicionar_Bloco(Control objPainel, Control objBloco)
		{
			objBloco.Dock = DockStyle.Fill;
			objPainel.Controls.Add(objBloco);
		}

		/// <summary>
		/// Raised when a section saved a change of its own, so the form reloads the invoice.
		/// </summary>
		public event EventHandler Nota_Alterada;

		public void Bloquear(bool bBloquear)
		{
			myUscIdentificacao.Bloquear(bBloquear);
			myUscDestinatario.Bloquear(bBloquear);
			myUscEntrega.Bloquear(bBloquear);
			myUscVendedores.Bloquear(bBloquear);
		}

		/// <summary>
		/// The same object goes to every section in turn, so the caller gets back whatever all four
		/// sections wrote into it.
		/// </summary>
		public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			myUscIdentificacao.Atualizar_Objeto(objNota_Fiscal_Propria);
			myUscDestinatario.Atualizar_Objeto(objNota_Fiscal_Propria);
			myUscEntrega.Atualizar_Objeto(objNota_Fiscal_Propria);
			myUscVendedores.Atualizar_Objeto(objNota_Fiscal_Propria);
		}

		public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
		{
			// Every section loads from the same header record. The invoice, its Cabecalho and its
			// Nota_Fiscal must not be null.
			clsNota_Fiscal_Propria objCampos = objNota_Fiscal.Cabecalho.Nota_Fiscal;

			myUscIdentificacao.Carregar(objCampos);
			myUscDestinatario.Carregar(objCampos);
			myUscEntrega.Carregar(objCampos);
			myUscVendedores.Carregar(objCampos);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The identification and sellers items have Custom size constraints with max width 0,
		/// which means no width limit, and heights fixed at 64 and 72. The tab group gets the rest
		/// of the height: 460 - 64 - 72 = 324.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new LayoutControl();
			panelControl_Identificacao = new PanelControl();
			panelControl_Destinatario = new PanelControl();
			panelControl_Entrega = new PanelControl();
			panelControl_Vendedores = new PanelControl();
			Root = new LayoutControlGroup();
			layoutControlItem_Identificacao = new LayoutControlItem();
			tabbedControlGroup_Enderecos = new TabbedControlGroup();
			layoutControlGroup_Destinatario = new LayoutControlGroup();
			layoutControlItem_Destinatario = new LayoutControlItem();
			layoutControlGroup_Entrega = new LayoutControlGroup();
			layoutControlItem_Entrega = new LayoutControlItem();
			layoutControlItem_Vendedores = new LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)panelControl_Identificacao).BeginInit();
			((System.ComponentModel.ISupportInitialize)panelControl_Destinatario).BeginInit();
			((System.ComponentModel.ISupportInitialize)panelControl_Entrega).BeginInit();
			((System.ComponentModel.ISupportInitialize)panelControl_Vendedores).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Identificacao).BeginInit();
			((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Enderecos).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup_Destinatario).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Destinatario).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup_Entrega).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Entrega).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedores).BeginInit();
			SuspendLayout();
			// 
			// layoutControl1
			// 
			layoutControl1.Controls.Add(panelControl_Identificacao);
			layoutControl1.Controls.Add(panelControl_Destinatario);
			layoutControl1.Controls.Add(panelControl_Entrega);
			layoutControl1.Controls.Add(panelControl_Vendedores);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(1000, 460);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			// 
			// panelControl_Identificacao
			// 
			panelControl_Identificacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl_Identificacao.Location = new Point(0, 0);
			panelControl_Identificacao.Name = "panelControl_Identificacao";
			panelControl_Identificacao.Size = new Size(1000, 64);
			panelControl_Identificacao.TabIndex = 4;
			// 
			// panelControl_Destinatario
			// 
			panelControl_Destinatario.Location = new Point(5, 99);
			panelControl_Destinatario.Name = "panelControl_Destinatario";
			panelControl_Destinatario.Size = new Size(990, 284);
			panelControl_Destinatario.TabIndex = 5;
			// 
			// panelControl_Entrega
			// 
			panelControl_Entrega.Location = new Point(5, 99);
			panelControl_Entrega.Name = "panelControl_Entrega";
			panelControl_Entrega.Size = new Size(990, 284);
			panelControl_Entrega.TabIndex = 6;
			// 
			// panelControl_Vendedores
			// 
			panelControl_Vendedores.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl_Vendedores.Location = new Point(0, 388);
			panelControl_Vendedores.Name = "panelControl_Vendedores";
			panelControl_Vendedores.Size = new Size(1000, 72);
			panelControl_Vendedores.TabIndex = 7;
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Identificacao, tabbedControlGroup_Enderecos, layoutControlItem_Vendedores });
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			Root.Size = new Size(1000, 460);
			Root.TextVisible = false;
			// 
			// layoutControlItem_Identificacao
			// 
			layoutControlItem_Identificacao.Control = panelControl_Identificacao;
			layoutControlItem_Identificacao.Location = new Point(0, 0);
			layoutControlItem_Identificacao.MaxSize = new Size(0, 64);
			layoutControlItem_Identificacao.MinSize = new Size(100, 64);
			layoutControlItem_Identificacao.Name = "layoutControlItem_Identificacao";
			layoutControlItem_Identificacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlItem_Identificacao.Size = new Size(1000, 64);
			layoutControlItem_Identificacao.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem_Identificacao.TextSize = new Size(0, 0);
			layoutControlItem_Identificacao.TextVisible = false;
			// 
			// tabbedControlGroup_Enderecos
			// 
			tabbedControlGroup_Enderecos.Location = new Point(0, 64);
			tabbedControlGroup_Enderecos.Name = "tabbedControlGroup_Enderecos";
			tabbedControlGroup_Enderecos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			tabbedControlGroup_Enderecos.SelectedTabPage = layoutControlGroup_Destinatario;
			tabbedControlGroup_Enderecos.Size = new Size(1000, 324);
			tabbedControlGroup_Enderecos.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup_Destinatario, layoutControlGroup_Entrega });
			// 
			// layoutControlGroup_Destinatario
			// 
			layoutControlGroup_Destinatario.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Destinatario });
			layoutControlGroup_Destinatario.Location = new Point(0, 0);
			layoutControlGroup_Destinatario.Name = "layoutControlGroup_Destinatario";
			layoutControlGroup_Destinatario.Size = new Size(994, 288);
			layoutControlGroup_Destinatario.Text = "Destinatário";
			// 
			// layoutControlItem_Destinatario
			// 
			layoutControlItem_Destinatario.Control = panelControl_Destinatario;
			layoutControlItem_Destinatario.Location = new Point(0, 0);
			layoutControlItem_Destinatario.Name = "layoutControlItem_Destinatario";
			layoutControlItem_Destinatario.Size = new Size(994, 288);
			layoutControlItem_Destinatario.TextSize = new Size(0, 0);
			layoutControlItem_Destinatario.TextVisible = false;
			// 
			// layoutControlGroup_Entrega
			// 
			layoutControlGroup_Entrega.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Entrega });
			layoutControlGroup_Entrega.Location = new Point(0, 0);
			layoutControlGroup_Entrega.Name = "layoutControlGroup_Entrega";
			layoutControlGroup_Entrega.Size = new Size(994, 288);
			layoutControlGroup_Entrega.Text = "Local de Entrega";
			// 
			// layoutControlItem_Entrega
			// 
			layoutControlItem_Entrega.Control = panelControl_Entrega;
			layoutControlItem_Entrega.Location = new Point(0, 0);
			layoutControlItem_Entrega.Name = "layoutControlItem_Entrega";
			layoutControlItem_Entrega.Size = new Size(994, 288);
			layoutControlItem_Entrega.TextSize = new Size(0, 0);
			layoutControlItem_Entrega.TextVisible = false;
			// 
			// layoutControlItem_Vendedores
			// 
			layoutControlItem_Vendedores.Control = panelControl_Vendedores;
			layoutControlItem_Vendedores.Location = new Point(0, 388);
			layoutControlItem_Vendedores.MaxSize = new Size(0, 72);
			layoutControlItem_Vendedores.MinSize = new Size(100, 72);
			layoutControlItem_Vendedores.Name = "layoutControlItem_Vendedores";
			layoutControlItem_Vendedores.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlItem_Vendedores.Size = new Size(1000, 72);
			layoutControlItem_Vendedores.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem_Vendedores.TextSize = new Size(0, 0);
			layoutControlItem_Vendedores.TextVisible = false;
			// 
			// uscNota_Fiscal_Propria_Geral
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Name = "uscNota_Fiscal_Propria_Geral";
			Size = new Size(1000, 460);
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)panelControl_Identificacao).EndInit();
			((System.ComponentModel.ISupportInitialize)panelControl_Destinatario).EndInit();
			((System.ComponentModel.ISupportInitialize)panelControl_Entrega).EndInit();
			((System.ComponentModel.ISupportInitialize)panelControl_Vendedores).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Identificacao).EndInit();
			((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Enderecos).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup_Destinatario).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Destinatario).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup_Entrega).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Entrega).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedores).EndInit();
			ResumeLayout(false);
		}
	}
}
