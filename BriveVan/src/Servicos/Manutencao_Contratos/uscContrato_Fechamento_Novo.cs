/*
 * Shows a contract's pending consumption records in a selectable grid and turns the rows the user
 * ticks into a closing. Carregar loads the contract and, only when it is active, binds the grid to
 * its latest term's pending records. Salvar marks the ticked rows in the database under a
 * selection id and asks the contract to generate the closing from it. Carregar must run before
 * Salvar, since Salvar relies on the contract object that Carregar stores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Servicos.Manutencao_Contratos
{
	/// <summary>
	/// Lists the pending consumption records of a contract's latest term and generates a closing
	/// from the rows the user selects.
	/// </summary>
	public class uscContrato_Fechamento_Novo : XtraUserControl
	{
		/// <summary>
		/// Created and filled by Carregar; Salvar calls Gerar_Fechamento on it, so it is null until
		/// Carregar has run.
		/// </summary>
		private BriveVan.Negocios.Servicos.Contrato.Contrato myContrato;

		/// <summary>
		/// Holds the latest term while the contract is active, and null otherwise.
		/// </summary>
		private BriveVan.Negocios.Servicos.Contrato.Contrato_Vigencia myVigencia;

		private LayoutControl layoutControl1;

		private LayoutControlGroup Root;

		private LabelControl labelControl_Aviso;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraGrid.GridControl gridControl_Itens;

		private GridView gridView_Itens;

		private LayoutControlItem layoutControlItem2;

		private LabelControl labelControl_Vigencia;

		private LayoutControlItem layoutControlItem_Vigencia;

		private GridColumn gridColumn1;

		private GridColumn gridColumn2;

		private GridColumn gridColumn3;

		private GridColumn gridColumn4;

		private GridColumn gridColumn5;

		private IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because Inicializar_Componentes reads gridView_Itens
		/// and layoutControlItem_Vigencia, which only exist after it.
		/// </summary>
		public uscContrato_Fechamento_Novo()
		{
			this.InitializeComponent();
			this.Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			// The checkbox selection column turned on here is what Salvar reads to decide which
			// rows enter the closing.
			ExtGridView.GridView_Atributos gridViewAtributo = new ExtGridView.GridView_Atributos()
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = false,
				Permitir_Filtrar_Coluna = true
			};
			ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, gridViewAtributo);
			// The warning starts hidden and is shown only when Carregar finds the contract not
			// active.
			this.layoutControlItem_Vigencia.Visibility = LayoutVisibility.Never;
		}

		/// <summary>
		/// Each call builds a new contract object, replacing any loaded earlier.
		/// </summary>
		public void Carregar(clsContrato contrato)
		{
			this.myContrato = new BriveVan.Negocios.Servicos.Contrato.Contrato();
			this.myContrato.Carregar(contrato);
			// For a contract that is not active, the warning stays visible, the grid is left
			// unbound and myVigencia stays null.
			if (!this.myContrato.Contrato_Esta_Vigente())
			{
				this.layoutControlItem_Vigencia.Visibility = LayoutVisibility.Always;
				this.myVigencia = null;
				return;
			}
			this.myVigencia = this.myContrato.Pegar_Ultima_Vigencia();
			ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// The term borrows the connection only while pending records are read; it is closed
			// and detached right after.
			this.myVigencia.Conexao = conexaoSqlClient;
			// The grid is only rebound on this active path, so an earlier binding is left in place
			// when a later call finds the contract not active.
			this.gridControl_Itens.DataSource = this.myVigencia.Pegar_Consumos_Pendentes_Fechamento();
			this.gridControl_Itens.RefreshDataSource();
			conexaoSqlClient.Fechar();
			this.myVigencia.Conexao = null;
		}

		/// <summary>
		/// Errors come back as the return value rather than being thrown: null when nothing failed,
		/// otherwise the exception, so the caller must check it.
		/// </summary>
		public Exception Salvar(out clsContrato_Vigencia_Fechamento objFechamento_Gerado)
		{
			// The busy state started here is ended on both the normal path and the exception path.
			ExtControl.CALTARIX_Trabalho_Iniciar(this);
			ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Exception resultado;
			try
			{
				// Only rows ticked in the grid's selection checkbox column are taken; their keys
				// come from the hidden "GridCol_ID" column, so that column must stay bound even
				// though it is never shown.
				List<string> chaves = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Itens, "GridCol_ID", false);
				Guid idSelecao;
				// The selected consumption records are marked in the database under a new
				// selection id, and the closing is then generated from that id rather than from
				// the key list itself.
				clsContrato_Vigencia_Consumo.Marcar_Selecao(conexaoSqlClient, chaves, out idSelecao);
				// The connection is closed before Gerar_Fechamento runs; the finally block closes
				// it a second time on every path.
				conexaoSqlClient.Fechar();
				// Any error reported by Gerar_Fechamento is returned as it is, and the generated
				// record comes back through the out parameter.
				Exception erroFechamento = this.myContrato.Gerar_Fechamento(idSelecao, out objFechamento_Gerado);
				ExtControl.CALTARIX_Trabalho_Descansar(this);
				resultado = erroFechamento;
			}
			catch (Exception ex)
			{
				ExtControl.CALTARIX_Trabalho_Descansar(this);
				// On any exception no closing record is returned, and the exception is handed back
				// to the caller instead of being rethrown.
				objFechamento_Gerado = null;
				resultado = ex;
				return resultado;
			}
			finally
			{
				conexaoSqlClient.Fechar();
			}
			// Reached only when the try block finished without an exception.
			return resultado;
		}

		/// <summary>
		/// Disposes the designer's component container, when one was created, before the base
		/// control's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stacks three items in one group: the info label on top, the not-active warning below it,
		/// and the grid last. The ID column is added without Visible set, so it holds row keys but
		/// is not shown.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(uscContrato_Fechamento_Novo));
			this.layoutControl1 = new LayoutControl();
			this.labelControl_Vigencia = new LabelControl();
			this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
			this.gridView_Itens = new GridView();
			this.gridColumn1 = new GridColumn();
			this.gridColumn2 = new GridColumn();
			this.gridColumn3 = new GridColumn();
			this.gridColumn4 = new GridColumn();
			this.gridColumn5 = new GridColumn();
			this.labelControl_Aviso = new LabelControl();
			this.Root = new LayoutControlGroup();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.layoutControlItem1 = new LayoutControlItem();
			this.layoutControlItem2 = new LayoutControlItem();
			this.layoutControlItem_Vigencia = new LayoutControlItem();
			this.layoutControl1.BeginInit();
			this.layoutControl1.SuspendLayout();
			this.gridControl_Itens.BeginInit();
			this.gridView_Itens.BeginInit();
			this.Root.BeginInit();
			this.layoutControlGroup1.BeginInit();
			this.layoutControlItem1.BeginInit();
			this.layoutControlItem2.BeginInit();
			this.layoutControlItem_Vigencia.BeginInit();
			base.SuspendLayout();
			this.layoutControl1.Controls.Add(this.labelControl_Vigencia);
			this.layoutControl1.Controls.Add(this.gridControl_Itens);
			this.layoutControl1.Controls.Add(this.labelControl_Aviso);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new Size(747, 461);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.labelControl_Vigencia.Appearance.BackColor = Color.FromArgb(255, 224, 192);
			this.labelControl_Vigencia.Appearance.ForeColor = Color.Red;
			this.labelControl_Vigencia.Appearance.Options.UseBackColor = true;
			this.labelControl_Vigencia.Appearance.Options.UseForeColor = true;
			this.labelControl_Vigencia.Appearance.Options.UseTextOptions = true;
			this.labelControl_Vigencia.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl_Vigencia.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.labelControl_Vigencia.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl_Vigencia.ImageAlignToText = ImageAlignToText.LeftCenter;
			this.labelControl_Vigencia.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("labelControl_Vigencia.ImageOptions.SvgImage");
			this.labelControl_Vigencia.ImageOptions.SvgImageSize = new Size(24, 24);
			this.labelControl_Vigencia.Location = new Point(10, 65);
			this.labelControl_Vigencia.Name = "labelControl_Vigencia";
			this.labelControl_Vigencia.Size = new Size(727, 30);
			this.labelControl_Vigencia.StyleController = this.layoutControl1;
			this.labelControl_Vigencia.TabIndex = 20;
			this.labelControl_Vigencia.Text = "Este contrato não está vigente, não sendo possível efetuar novos fechamentos.";
			this.gridControl_Itens.Location = new Point(10, 99);
			this.gridControl_Itens.MainView = this.gridView_Itens;
			this.gridControl_Itens.Name = "gridControl_Itens";
			this.gridControl_Itens.Size = new Size(727, 352);
			this.gridControl_Itens.TabIndex = 19;
			this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Itens });
			this.gridView_Itens.Columns.AddRange(new GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5 });
			this.gridView_Itens.GridControl = this.gridControl_Itens;
			this.gridView_Itens.Name = "gridView_Itens";
			this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.Caption = "Emissão";
			this.gridColumn1.FieldName = "GridCol_Emissao";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 90;
			this.gridColumn2.Caption = "Grupo";
			this.gridColumn2.FieldName = "GridCol_Grupo_Nome";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 130;
			this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn3.Caption = "Unidades Consumidas";
			this.gridColumn3.DisplayFormat.FormatString = "{0:N0}";
			this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn3.FieldName = "GridCol_Unidades_Consumidas";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Unidades_Consumidas", "{0:N0}") });
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 100;
			this.gridColumn4.Caption = "Observações";
			this.gridColumn4.FieldName = "GridCol_Observacoes";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 3;
			this.gridColumn4.Width = 382;
			this.gridColumn5.Caption = "ID";
			this.gridColumn5.FieldName = "GridCol_ID";
			this.gridColumn5.Name = "gridColumn5";
			this.labelControl_Aviso.Appearance.BackColor = SystemColors.Info;
			this.labelControl_Aviso.Appearance.Options.UseBackColor = true;
			this.labelControl_Aviso.Appearance.Options.UseTextOptions = true;
			this.labelControl_Aviso.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl_Aviso.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.labelControl_Aviso.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl_Aviso.ImageAlignToText = ImageAlignToText.LeftCenter;
			this.labelControl_Aviso.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("labelControl_Aviso.ImageOptions.SvgImage");
			this.labelControl_Aviso.ImageOptions.SvgImageSize = new Size(24, 24);
			this.labelControl_Aviso.Location = new Point(10, 31);
			this.labelControl_Aviso.Name = "labelControl_Aviso";
			this.labelControl_Aviso.Size = new Size(727, 30);
			this.labelControl_Aviso.StyleController = this.layoutControl1;
			this.labelControl_Aviso.TabIndex = 18;
			this.labelControl_Aviso.Text = componentResourceManager.GetString("labelControl_Aviso.Text");
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlGroup1 });
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.Root.Size = new Size(747, 461);
			this.Root.TextVisible = false;
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem_Vigencia });
			this.layoutControlGroup1.Location = new Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new Size(737, 451);
			this.layoutControlGroup1.Text = "Consumos Pendentes Considerados no Fechamento";
			this.layoutControlGroup1.TextLocation = DevExpress.Utils.Locations.Default;
			this.layoutControlItem1.Control = this.labelControl_Aviso;
			this.layoutControlItem1.Location = new Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new Size(731, 34);
			this.layoutControlItem1.TextSize = new Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			this.layoutControlItem2.Control = this.gridControl_Itens;
			this.layoutControlItem2.Location = new Point(0, 68);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(731, 356);
			this.layoutControlItem2.TextSize = new Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlItem_Vigencia.Control = this.labelControl_Vigencia;
			this.layoutControlItem_Vigencia.Location = new Point(0, 34);
			this.layoutControlItem_Vigencia.Name = "layoutControlItem_Vigencia";
			this.layoutControlItem_Vigencia.Size = new Size(731, 34);
			this.layoutControlItem_Vigencia.TextSize = new Size(0, 0);
			this.layoutControlItem_Vigencia.TextVisible = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.layoutControl1);
			base.Name = "uscContrato_Fechamento_Novo";
			base.Size = new Size(747, 461);
			this.layoutControl1.EndInit();
			this.layoutControl1.ResumeLayout(false);
			this.gridControl_Itens.EndInit();
			this.gridView_Itens.EndInit();
			this.Root.EndInit();
			this.layoutControlGroup1.EndInit();
			this.layoutControlItem1.EndInit();
			this.layoutControlItem2.EndInit();
			this.layoutControlItem_Vigencia.EndInit();
			base.ResumeLayout(false);
		}
	}
}
