using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos
{
	public partial class uscCALTARIX_Contratos
	{
		private const string cntAba_Lancamentos = "Lançamentos Avulsos Pendentes";

		private RibbonControl myRibbonControl;

		private bool myCarregado;

		private System.ComponentModel.IContainer components;

		private PanelControl panelControl_Opcoes_Grid;

		private LabelControl labelControl_Situacao;

		private ComboBoxEdit comboBoxEdit_Situacao;

		private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;

		private GridControl gridControl_Contratos;

		private GridView gridView_Contratos;

		private XtraTabControl xtraTabControl_Detalhe;

		private XtraTabPage xtraTabPage_Eventos;

		private XtraTabPage xtraTabPage_Lancamentos;

		private PanelControl panelControl_Lancamentos;

		private GridControl gridControl_Lancamentos;

		private GridView gridView_Lancamentos;

		private RibbonControl ribbonControl_Lancamentos;

		private RibbonPage ribbonPage_Lancamentos;

		private RibbonPageGroup ribbonPageGroup_Lancamentos;

		private GridColumn gridColumn_Lanc_Data;

		private GridColumn gridColumn_Lanc_Evento;

		private GridColumn gridColumn_Lanc_Quantidade;

		private GridColumn gridColumn_Lanc_Unitario;

		private GridColumn gridColumn_Lanc_Valor;

		private GridColumn gridColumn_Lanc_Tecnico;

		private GridColumn gridColumn_Lanc_Local;

		private GridColumn gridColumn_Lanc_Observacoes;

		private PanelControl panelControl_Eventos;

		private GridControl gridControl_Eventos;

		private GridView gridView_Eventos;

		private RibbonControl ribbonControl_Eventos;

		private RibbonPage ribbonPage_Eventos;

		private RibbonPageGroup ribbonPageGroup_Eventos;

		private GridColumn gridColumn_Numero;

		private GridColumn gridColumn_Cliente;

		private GridColumn gridColumn_Razao_Social;

		private GridColumn gridColumn_Inicio;

		private GridColumn gridColumn_Fim;

		private GridColumn gridColumn_Periodo;

		private GridColumn gridColumn_Proxima_Renovacao;

		private GridColumn gridColumn_Situacao;

		private GridColumn gridColumn_Fechamento;

		private GridColumn gridColumn_Ultima_Fatura;

		private GridColumn gridColumn_Ultima_Competencia;

		private GridColumn gridColumn_Vencimento;

		private GridColumn gridColumn_Tipo_Pagamento;

		private GridColumn gridColumn_Conta_Boleto;

		private GridColumn gridColumn_Apelido_Arquivo;

		private GridColumn gridColumn_Emite_Nota;

		private GridColumn gridColumn_Eventos_Qtde;

		private GridColumn gridColumn_Recorrente;

		private GridColumn gridColumn_Evento;

		private GridColumn gridColumn_Texto;

		private GridColumn gridColumn_Natureza;

		private GridColumn gridColumn_Sinal;

		private GridColumn gridColumn_Unidade;

		private GridColumn gridColumn_Quantidade;

		private GridColumn gridColumn_Valor;

		private GridColumn gridColumn_Primeira;

		private GridColumn gridColumn_Ultima;

		private SvgImageCollection svgImageCollection;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
			this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Contratos = new DevExpress.XtraGrid.GridControl();
			this.gridView_Contratos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Razao_Social = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Fim = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Periodo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Proxima_Renovacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Fechamento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Ultima_Fatura = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Ultima_Competencia = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Tipo_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Conta_Boleto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Apelido_Arquivo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Emite_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Eventos_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Recorrente = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xtraTabControl_Detalhe = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage_Eventos = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl_Eventos = new DevExpress.XtraEditors.PanelControl();
			this.gridControl_Eventos = new DevExpress.XtraGrid.GridControl();
			this.gridView_Eventos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Texto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Sinal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Primeira = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Ultima = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ribbonControl_Eventos = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonPage_Eventos = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Eventos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.xtraTabPage_Lancamentos = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl_Lancamentos = new DevExpress.XtraEditors.PanelControl();
			this.gridControl_Lancamentos = new DevExpress.XtraGrid.GridControl();
			this.gridView_Lancamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_Lanc_Data = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Lanc_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Lanc_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Lanc_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Lanc_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Lanc_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Lanc_Local = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Lanc_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ribbonControl_Lancamentos = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonPage_Lancamentos = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Lancamentos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)this.panelControl_Opcoes_Grid).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEdit_Situacao.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Contratos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Contratos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.xtraTabControl_Detalhe).BeginInit();
			this.xtraTabControl_Detalhe.SuspendLayout();
			this.xtraTabPage_Eventos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Eventos).BeginInit();
			this.panelControl_Eventos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Eventos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Eventos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Eventos).BeginInit();
			this.xtraTabPage_Lancamentos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.panelControl_Lancamentos).BeginInit();
			this.panelControl_Lancamentos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Lancamentos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Lancamentos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Lancamentos).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.svgImageCollection).BeginInit();
			base.SuspendLayout();
			this.panelControl_Opcoes_Grid.Controls.Add(this.comboBoxEdit_Situacao);
			this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl_Situacao);
			this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
			this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
			this.panelControl_Opcoes_Grid.TabIndex = 0;
			this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(62, 8);
			this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
			this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(140, 20);
			this.comboBoxEdit_Situacao.TabIndex = 2;
			this.labelControl_Situacao.Location = new System.Drawing.Point(10, 11);
			this.labelControl_Situacao.Name = "labelControl_Situacao";
			this.labelControl_Situacao.Size = new System.Drawing.Size(45, 13);
			this.labelControl_Situacao.TabIndex = 1;
			this.labelControl_Situacao.Text = "Situação:";
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
			this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
			this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
			this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
			this.caltarixOpcoesGridView_Principal.TabIndex = 0;
			this.gridControl_Contratos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Contratos.Location = new System.Drawing.Point(0, 36);
			this.gridControl_Contratos.MainView = this.gridView_Contratos;
			this.gridControl_Contratos.Name = "gridControl_Contratos";
			this.gridControl_Contratos.Size = new System.Drawing.Size(1050, 290);
			this.gridControl_Contratos.TabIndex = 1;
			this.gridControl_Contratos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { this.gridView_Contratos });
			this.gridView_Contratos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[18] { this.gridColumn_Numero, this.gridColumn_Cliente, this.gridColumn_Razao_Social, this.gridColumn_Inicio, this.gridColumn_Fim, this.gridColumn_Periodo, this.gridColumn_Proxima_Renovacao, this.gridColumn_Situacao, this.gridColumn_Fechamento, this.gridColumn_Ultima_Fatura, this.gridColumn_Ultima_Competencia, this.gridColumn_Vencimento, this.gridColumn_Tipo_Pagamento, this.gridColumn_Conta_Boleto, this.gridColumn_Apelido_Arquivo, this.gridColumn_Emite_Nota, this.gridColumn_Eventos_Qtde, this.gridColumn_Recorrente });
			this.gridView_Contratos.GridControl = this.gridControl_Contratos;
			this.gridView_Contratos.Name = "gridView_Contratos";
			this.gridView_Contratos.OptionsView.ColumnAutoWidth = false;
			this.gridView_Contratos.OptionsView.ShowFooter = true;
			this.gridColumn_Numero.Caption = "Contrato";
			this.gridColumn_Numero.FieldName = "conts_numero";
			this.gridColumn_Numero.Name = "gridColumn_Numero";
			this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
			this.gridColumn_Numero.Visible = true;
			this.gridColumn_Numero.VisibleIndex = 0;
			this.gridColumn_Numero.Width = 80;
			this.gridColumn_Cliente.Caption = "Cliente (Fantasia)";
			this.gridColumn_Cliente.FieldName = "Cliente";
			this.gridColumn_Cliente.Name = "gridColumn_Cliente";
			this.gridColumn_Cliente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Cliente", "{0} Registros encontrados") });
			this.gridColumn_Cliente.Visible = true;
			this.gridColumn_Cliente.VisibleIndex = 1;
			this.gridColumn_Cliente.Width = 280;
			this.gridColumn_Razao_Social.Caption = "Cliente (Razão Social)";
			this.gridColumn_Razao_Social.FieldName = "Razao_Social";
			this.gridColumn_Razao_Social.Name = "gridColumn_Razao_Social";
			this.gridColumn_Razao_Social.Visible = true;
			this.gridColumn_Razao_Social.VisibleIndex = 2;
			this.gridColumn_Razao_Social.Width = 280;
			this.gridColumn_Inicio.Caption = "Início";
			this.gridColumn_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Inicio.FieldName = "conts_vigencia_inicio";
			this.gridColumn_Inicio.Name = "gridColumn_Inicio";
			this.gridColumn_Inicio.OptionsColumn.FixedWidth = true;
			this.gridColumn_Inicio.Visible = true;
			this.gridColumn_Inicio.VisibleIndex = 3;
			this.gridColumn_Inicio.Width = 80;
			this.gridColumn_Fim.Caption = "Fim";
			this.gridColumn_Fim.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Fim.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Fim.FieldName = "conts_vigencia_fim";
			this.gridColumn_Fim.Name = "gridColumn_Fim";
			this.gridColumn_Fim.OptionsColumn.FixedWidth = true;
			this.gridColumn_Fim.Visible = true;
			this.gridColumn_Fim.VisibleIndex = 4;
			this.gridColumn_Fim.Width = 80;
			this.gridColumn_Periodo.Caption = "Renovação (meses)";
			this.gridColumn_Periodo.FieldName = "conts_periodo_renovacao";
			this.gridColumn_Periodo.Name = "gridColumn_Periodo";
			this.gridColumn_Periodo.OptionsColumn.FixedWidth = true;
			this.gridColumn_Periodo.Visible = true;
			this.gridColumn_Periodo.VisibleIndex = 5;
			this.gridColumn_Periodo.Width = 80;
			this.gridColumn_Proxima_Renovacao.Caption = "Próxima Renovação";
			this.gridColumn_Proxima_Renovacao.DisplayFormat.FormatString = "MM/yyyy";
			this.gridColumn_Proxima_Renovacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Proxima_Renovacao.FieldName = "Proxima_Renovacao";
			this.gridColumn_Proxima_Renovacao.Name = "gridColumn_Proxima_Renovacao";
			this.gridColumn_Proxima_Renovacao.OptionsColumn.FixedWidth = true;
			this.gridColumn_Proxima_Renovacao.Visible = true;
			this.gridColumn_Proxima_Renovacao.VisibleIndex = 6;
			this.gridColumn_Proxima_Renovacao.Width = 90;
			this.gridColumn_Situacao.Caption = "Situação";
			this.gridColumn_Situacao.FieldName = "Situacao";
			this.gridColumn_Situacao.Name = "gridColumn_Situacao";
			this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
			this.gridColumn_Situacao.Visible = true;
			this.gridColumn_Situacao.VisibleIndex = 7;
			this.gridColumn_Situacao.Width = 80;
			this.gridColumn_Fechamento.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Fechamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Fechamento.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Fechamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Fechamento.Caption = "Auditoria";
			this.gridColumn_Fechamento.FieldName = "Fechamento";
			this.gridColumn_Fechamento.Name = "gridColumn_Fechamento";
			this.gridColumn_Fechamento.OptionsColumn.FixedWidth = true;
			this.gridColumn_Fechamento.Visible = true;
			this.gridColumn_Fechamento.VisibleIndex = 8;
			this.gridColumn_Fechamento.Width = 90;
			this.gridColumn_Ultima_Fatura.Caption = "Última Fatura";
			this.gridColumn_Ultima_Fatura.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Ultima_Fatura.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Ultima_Fatura.FieldName = "Ultima_Fatura";
			this.gridColumn_Ultima_Fatura.Name = "gridColumn_Ultima_Fatura";
			this.gridColumn_Ultima_Fatura.OptionsColumn.FixedWidth = true;
			this.gridColumn_Ultima_Fatura.Visible = true;
			this.gridColumn_Ultima_Fatura.VisibleIndex = 9;
			this.gridColumn_Ultima_Fatura.Width = 80;
			this.gridColumn_Ultima_Competencia.Caption = "Última Competência";
			this.gridColumn_Ultima_Competencia.DisplayFormat.FormatString = "MM/yyyy";
			this.gridColumn_Ultima_Competencia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Ultima_Competencia.FieldName = "Ultima_Competencia";
			this.gridColumn_Ultima_Competencia.Name = "gridColumn_Ultima_Competencia";
			this.gridColumn_Ultima_Competencia.OptionsColumn.FixedWidth = true;
			this.gridColumn_Ultima_Competencia.Visible = true;
			this.gridColumn_Ultima_Competencia.VisibleIndex = 10;
			this.gridColumn_Ultima_Competencia.Width = 80;
			this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Vencimento.Caption = "Vencimento";
			this.gridColumn_Vencimento.FieldName = "Dia_Vencimento";
			this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
			this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
			this.gridColumn_Vencimento.Visible = true;
			this.gridColumn_Vencimento.VisibleIndex = 11;
			this.gridColumn_Vencimento.Width = 80;
			this.gridColumn_Tipo_Pagamento.Caption = "Tipo de Pagamento";
			this.gridColumn_Tipo_Pagamento.FieldName = "Tipo_Pagamento";
			this.gridColumn_Tipo_Pagamento.Name = "gridColumn_Tipo_Pagamento";
			this.gridColumn_Tipo_Pagamento.OptionsColumn.FixedWidth = true;
			this.gridColumn_Tipo_Pagamento.Visible = true;
			this.gridColumn_Tipo_Pagamento.VisibleIndex = 12;
			this.gridColumn_Tipo_Pagamento.Width = 130;
			this.gridColumn_Conta_Boleto.Caption = "Conta do Boleto";
			this.gridColumn_Conta_Boleto.FieldName = "Conta_Boleto";
			this.gridColumn_Conta_Boleto.Name = "gridColumn_Conta_Boleto";
			this.gridColumn_Conta_Boleto.OptionsColumn.FixedWidth = true;
			this.gridColumn_Conta_Boleto.Visible = true;
			this.gridColumn_Conta_Boleto.VisibleIndex = 13;
			this.gridColumn_Conta_Boleto.Width = 190;
			this.gridColumn_Apelido_Arquivo.Caption = "Apelido do Arquivo";
			this.gridColumn_Apelido_Arquivo.FieldName = "Apelido_Arquivo";
			this.gridColumn_Apelido_Arquivo.Name = "gridColumn_Apelido_Arquivo";
			this.gridColumn_Apelido_Arquivo.OptionsColumn.FixedWidth = true;
			this.gridColumn_Apelido_Arquivo.Width = 130;
			this.gridColumn_Emite_Nota.Caption = "Emite Nota";
			this.gridColumn_Emite_Nota.FieldName = "Emite_Nota";
			this.gridColumn_Emite_Nota.Name = "gridColumn_Emite_Nota";
			this.gridColumn_Emite_Nota.OptionsColumn.FixedWidth = true;
			this.gridColumn_Emite_Nota.Visible = true;
			this.gridColumn_Emite_Nota.VisibleIndex = 14;
			this.gridColumn_Emite_Nota.Width = 80;
			this.gridColumn_Eventos_Qtde.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Eventos_Qtde.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Eventos_Qtde.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Eventos_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Eventos_Qtde.Caption = "Eventos";
			this.gridColumn_Eventos_Qtde.FieldName = "Eventos";
			this.gridColumn_Eventos_Qtde.Name = "gridColumn_Eventos_Qtde";
			this.gridColumn_Eventos_Qtde.OptionsColumn.FixedWidth = true;
			this.gridColumn_Eventos_Qtde.Visible = true;
			this.gridColumn_Eventos_Qtde.VisibleIndex = 15;
			this.gridColumn_Eventos_Qtde.Width = 70;
			this.gridColumn_Recorrente.Caption = "Recorrente no Mês";
			this.gridColumn_Recorrente.DisplayFormat.FormatString = "n2";
			this.gridColumn_Recorrente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Recorrente.FieldName = "Recorrente_Mes";
			this.gridColumn_Recorrente.Name = "gridColumn_Recorrente";
			this.gridColumn_Recorrente.OptionsColumn.FixedWidth = true;
			this.gridColumn_Recorrente.Visible = true;
			this.gridColumn_Recorrente.VisibleIndex = 16;
			this.gridColumn_Recorrente.Width = 100;
			this.xtraTabControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.xtraTabControl_Detalhe.Location = new System.Drawing.Point(0, 326);
			this.xtraTabControl_Detalhe.Name = "xtraTabControl_Detalhe";
			this.xtraTabControl_Detalhe.SelectedTabPage = this.xtraTabPage_Eventos;
			this.xtraTabControl_Detalhe.Size = new System.Drawing.Size(1050, 285);
			this.xtraTabControl_Detalhe.TabIndex = 2;
			this.xtraTabControl_Detalhe.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[2] { this.xtraTabPage_Eventos, this.xtraTabPage_Lancamentos });
			this.xtraTabPage_Eventos.Controls.Add(this.panelControl_Eventos);
			this.xtraTabPage_Eventos.Name = "xtraTabPage_Eventos";
			this.xtraTabPage_Eventos.Size = new System.Drawing.Size(1048, 260);
			this.xtraTabPage_Eventos.Text = "Eventos do Contrato";
			this.panelControl_Eventos.Controls.Add(this.gridControl_Eventos);
			this.panelControl_Eventos.Controls.Add(this.ribbonControl_Eventos);
			this.panelControl_Eventos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_Eventos.Location = new System.Drawing.Point(0, 0);
			this.panelControl_Eventos.Name = "panelControl_Eventos";
			this.panelControl_Eventos.Size = new System.Drawing.Size(1048, 260);
			this.panelControl_Eventos.TabIndex = 0;
			this.gridControl_Eventos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Eventos.Location = new System.Drawing.Point(2, 59);
			this.gridControl_Eventos.MainView = this.gridView_Eventos;
			this.gridControl_Eventos.Name = "gridControl_Eventos";
			this.gridControl_Eventos.Size = new System.Drawing.Size(1044, 199);
			this.gridControl_Eventos.TabIndex = 1;
			this.gridControl_Eventos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { this.gridView_Eventos });
			this.gridView_Eventos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[9] { this.gridColumn_Evento, this.gridColumn_Texto, this.gridColumn_Natureza, this.gridColumn_Sinal, this.gridColumn_Unidade, this.gridColumn_Quantidade, this.gridColumn_Valor, this.gridColumn_Primeira, this.gridColumn_Ultima });
			this.gridView_Eventos.GridControl = this.gridControl_Eventos;
			this.gridView_Eventos.Name = "gridView_Eventos";
			this.gridView_Eventos.OptionsView.ColumnAutoWidth = false;
			this.gridView_Eventos.OptionsView.ShowFooter = true;
			this.gridColumn_Evento.Caption = "Evento";
			this.gridColumn_Evento.FieldName = "Evento";
			this.gridColumn_Evento.Name = "gridColumn_Evento";
			this.gridColumn_Evento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Evento", "{0} Registros encontrados") });
			this.gridColumn_Evento.Visible = true;
			this.gridColumn_Evento.VisibleIndex = 0;
			this.gridColumn_Evento.Width = 200;
			this.gridColumn_Texto.Caption = "Texto na Fatura";
			this.gridColumn_Texto.FieldName = "Texto";
			this.gridColumn_Texto.Name = "gridColumn_Texto";
			this.gridColumn_Texto.Visible = true;
			this.gridColumn_Texto.VisibleIndex = 1;
			this.gridColumn_Texto.Width = 280;
			this.gridColumn_Natureza.Caption = "Natureza";
			this.gridColumn_Natureza.FieldName = "Natureza";
			this.gridColumn_Natureza.Name = "gridColumn_Natureza";
			this.gridColumn_Natureza.OptionsColumn.FixedWidth = true;
			this.gridColumn_Natureza.Visible = true;
			this.gridColumn_Natureza.VisibleIndex = 2;
			this.gridColumn_Natureza.Width = 100;
			this.gridColumn_Sinal.Caption = "Sinal";
			this.gridColumn_Sinal.FieldName = "Sinal";
			this.gridColumn_Sinal.Name = "gridColumn_Sinal";
			this.gridColumn_Sinal.OptionsColumn.FixedWidth = true;
			this.gridColumn_Sinal.Visible = true;
			this.gridColumn_Sinal.VisibleIndex = 3;
			this.gridColumn_Sinal.Width = 60;
			this.gridColumn_Unidade.Caption = "Unidade";
			this.gridColumn_Unidade.FieldName = "Unidade";
			this.gridColumn_Unidade.Name = "gridColumn_Unidade";
			this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
			this.gridColumn_Unidade.Visible = true;
			this.gridColumn_Unidade.VisibleIndex = 4;
			this.gridColumn_Unidade.Width = 70;
			this.gridColumn_Quantidade.Caption = "Quantidade";
			this.gridColumn_Quantidade.DisplayFormat.FormatString = "n3";
			this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Quantidade.FieldName = "Quantidade";
			this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
			this.gridColumn_Quantidade.OptionsColumn.FixedWidth = true;
			this.gridColumn_Quantidade.Visible = true;
			this.gridColumn_Quantidade.VisibleIndex = 5;
			this.gridColumn_Quantidade.Width = 80;
			this.gridColumn_Valor.Caption = "Valor Vigente";
			this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
			this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Valor.FieldName = "Valor_Vigente";
			this.gridColumn_Valor.Name = "gridColumn_Valor";
			this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
			this.gridColumn_Valor.Visible = true;
			this.gridColumn_Valor.VisibleIndex = 6;
			this.gridColumn_Valor.Width = 90;
			this.gridColumn_Primeira.Caption = "Primeira Comp.";
			this.gridColumn_Primeira.DisplayFormat.FormatString = "MM/yyyy";
			this.gridColumn_Primeira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Primeira.FieldName = "cctev_primeira_competencia";
			this.gridColumn_Primeira.Name = "gridColumn_Primeira";
			this.gridColumn_Primeira.OptionsColumn.FixedWidth = true;
			this.gridColumn_Primeira.Visible = true;
			this.gridColumn_Primeira.VisibleIndex = 7;
			this.gridColumn_Primeira.Width = 80;
			this.gridColumn_Ultima.Caption = "Última Comp.";
			this.gridColumn_Ultima.DisplayFormat.FormatString = "MM/yyyy";
			this.gridColumn_Ultima.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Ultima.FieldName = "cctev_ultima_competencia";
			this.gridColumn_Ultima.Name = "gridColumn_Ultima";
			this.gridColumn_Ultima.OptionsColumn.FixedWidth = true;
			this.gridColumn_Ultima.Visible = true;
			this.gridColumn_Ultima.VisibleIndex = 8;
			this.gridColumn_Ultima.Width = 80;
			this.ribbonControl_Eventos.AllowMinimizeRibbon = false;
			this.ribbonControl_Eventos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Eventos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Eventos.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Eventos.Items.AddRange(new DevExpress.XtraBars.BarItem[1] { this.ribbonControl_Eventos.ExpandCollapseItem });
			this.ribbonControl_Eventos.Location = new System.Drawing.Point(2, 2);
			this.ribbonControl_Eventos.MaxItemId = 1;
			this.ribbonControl_Eventos.Name = "ribbonControl_Eventos";
			this.ribbonControl_Eventos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[1] { this.ribbonPage_Eventos });
			this.ribbonControl_Eventos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl_Eventos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Eventos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Eventos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Eventos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Eventos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Eventos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Eventos.ShowQatLocationSelector = false;
			this.ribbonControl_Eventos.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Eventos.Size = new System.Drawing.Size(1044, 57);
			this.ribbonControl_Eventos.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Eventos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			this.ribbonPage_Eventos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[1] { this.ribbonPageGroup_Eventos });
			this.ribbonPage_Eventos.Name = "ribbonPage_Eventos";
			this.ribbonPage_Eventos.Text = "Eventos";
			this.ribbonPageGroup_Eventos.Name = "ribbonPageGroup_Eventos";
			this.ribbonPageGroup_Eventos.Text = "Eventos";
			this.xtraTabPage_Lancamentos.Controls.Add(this.panelControl_Lancamentos);
			this.xtraTabPage_Lancamentos.Name = "xtraTabPage_Lancamentos";
			this.xtraTabPage_Lancamentos.Size = new System.Drawing.Size(1048, 260);
			this.xtraTabPage_Lancamentos.Text = "Lançamentos Avulsos Pendentes";
			this.panelControl_Lancamentos.Controls.Add(this.gridControl_Lancamentos);
			this.panelControl_Lancamentos.Controls.Add(this.ribbonControl_Lancamentos);
			this.panelControl_Lancamentos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_Lancamentos.Location = new System.Drawing.Point(0, 0);
			this.panelControl_Lancamentos.Name = "panelControl_Lancamentos";
			this.panelControl_Lancamentos.Size = new System.Drawing.Size(1048, 260);
			this.panelControl_Lancamentos.TabIndex = 0;
			this.gridControl_Lancamentos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Lancamentos.Location = new System.Drawing.Point(2, 59);
			this.gridControl_Lancamentos.MainView = this.gridView_Lancamentos;
			this.gridControl_Lancamentos.Name = "gridControl_Lancamentos";
			this.gridControl_Lancamentos.Size = new System.Drawing.Size(1044, 199);
			this.gridControl_Lancamentos.TabIndex = 1;
			this.gridControl_Lancamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { this.gridView_Lancamentos });
			this.gridView_Lancamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[8] { this.gridColumn_Lanc_Data, this.gridColumn_Lanc_Evento, this.gridColumn_Lanc_Quantidade, this.gridColumn_Lanc_Unitario, this.gridColumn_Lanc_Valor, this.gridColumn_Lanc_Tecnico, this.gridColumn_Lanc_Local, this.gridColumn_Lanc_Observacoes });
			this.gridView_Lancamentos.GridControl = this.gridControl_Lancamentos;
			this.gridView_Lancamentos.Name = "gridView_Lancamentos";
			this.gridView_Lancamentos.OptionsView.ColumnAutoWidth = false;
			this.gridView_Lancamentos.OptionsView.ShowFooter = true;
			this.gridColumn_Lanc_Data.Caption = "Data";
			this.gridColumn_Lanc_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.gridColumn_Lanc_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Lanc_Data.FieldName = "clanc_data";
			this.gridColumn_Lanc_Data.Name = "gridColumn_Lanc_Data";
			this.gridColumn_Lanc_Data.OptionsColumn.FixedWidth = true;
			this.gridColumn_Lanc_Data.Visible = true;
			this.gridColumn_Lanc_Data.VisibleIndex = 0;
			this.gridColumn_Lanc_Data.Width = 90;
			this.gridColumn_Lanc_Evento.Caption = "Evento";
			this.gridColumn_Lanc_Evento.FieldName = "Evento";
			this.gridColumn_Lanc_Evento.Name = "gridColumn_Lanc_Evento";
			this.gridColumn_Lanc_Evento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Evento", "{0} Registros encontrados") });
			this.gridColumn_Lanc_Evento.Visible = true;
			this.gridColumn_Lanc_Evento.VisibleIndex = 1;
			this.gridColumn_Lanc_Evento.Width = 230;
			this.gridColumn_Lanc_Quantidade.Caption = "Quantidade";
			this.gridColumn_Lanc_Quantidade.DisplayFormat.FormatString = "n3";
			this.gridColumn_Lanc_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Lanc_Quantidade.FieldName = "clanc_quantidade";
			this.gridColumn_Lanc_Quantidade.Name = "gridColumn_Lanc_Quantidade";
			this.gridColumn_Lanc_Quantidade.OptionsColumn.FixedWidth = true;
			this.gridColumn_Lanc_Quantidade.Visible = true;
			this.gridColumn_Lanc_Quantidade.VisibleIndex = 2;
			this.gridColumn_Lanc_Quantidade.Width = 80;
			this.gridColumn_Lanc_Unitario.Caption = "Unitário";
			this.gridColumn_Lanc_Unitario.DisplayFormat.FormatString = "n2";
			this.gridColumn_Lanc_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Lanc_Unitario.FieldName = "clanc_unitario";
			this.gridColumn_Lanc_Unitario.Name = "gridColumn_Lanc_Unitario";
			this.gridColumn_Lanc_Unitario.OptionsColumn.FixedWidth = true;
			this.gridColumn_Lanc_Unitario.Visible = true;
			this.gridColumn_Lanc_Unitario.VisibleIndex = 3;
			this.gridColumn_Lanc_Unitario.Width = 90;
			this.gridColumn_Lanc_Valor.Caption = "Valor";
			this.gridColumn_Lanc_Valor.DisplayFormat.FormatString = "n2";
			this.gridColumn_Lanc_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_Lanc_Valor.FieldName = "Valor";
			this.gridColumn_Lanc_Valor.Name = "gridColumn_Lanc_Valor";
			this.gridColumn_Lanc_Valor.OptionsColumn.FixedWidth = true;
			this.gridColumn_Lanc_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:n2}") });
			this.gridColumn_Lanc_Valor.Visible = true;
			this.gridColumn_Lanc_Valor.VisibleIndex = 4;
			this.gridColumn_Lanc_Valor.Width = 90;
			this.gridColumn_Lanc_Tecnico.Caption = "Técnico";
			this.gridColumn_Lanc_Tecnico.FieldName = "Tecnico";
			this.gridColumn_Lanc_Tecnico.Name = "gridColumn_Lanc_Tecnico";
			this.gridColumn_Lanc_Tecnico.Visible = true;
			this.gridColumn_Lanc_Tecnico.VisibleIndex = 5;
			this.gridColumn_Lanc_Tecnico.Width = 130;
			this.gridColumn_Lanc_Local.Caption = "Local";
			this.gridColumn_Lanc_Local.FieldName = "Local";
			this.gridColumn_Lanc_Local.Name = "gridColumn_Lanc_Local";
			this.gridColumn_Lanc_Local.Visible = true;
			this.gridColumn_Lanc_Local.VisibleIndex = 6;
			this.gridColumn_Lanc_Local.Width = 130;
			this.gridColumn_Lanc_Observacoes.Caption = "Observação";
			this.gridColumn_Lanc_Observacoes.FieldName = "clanc_observacoes";
			this.gridColumn_Lanc_Observacoes.Name = "gridColumn_Lanc_Observacoes";
			this.gridColumn_Lanc_Observacoes.Visible = true;
			this.gridColumn_Lanc_Observacoes.VisibleIndex = 7;
			this.gridColumn_Lanc_Observacoes.Width = 260;
			this.ribbonControl_Lancamentos.AllowMinimizeRibbon = false;
			this.ribbonControl_Lancamentos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Lancamentos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Lancamentos.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Lancamentos.Items.AddRange(new DevExpress.XtraBars.BarItem[1] { this.ribbonControl_Lancamentos.ExpandCollapseItem });
			this.ribbonControl_Lancamentos.Location = new System.Drawing.Point(2, 2);
			this.ribbonControl_Lancamentos.MaxItemId = 1;
			this.ribbonControl_Lancamentos.Name = "ribbonControl_Lancamentos";
			this.ribbonControl_Lancamentos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[1] { this.ribbonPage_Lancamentos });
			this.ribbonControl_Lancamentos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl_Lancamentos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Lancamentos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Lancamentos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Lancamentos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Lancamentos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Lancamentos.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Lancamentos.ShowQatLocationSelector = false;
			this.ribbonControl_Lancamentos.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Lancamentos.Size = new System.Drawing.Size(1044, 57);
			this.ribbonControl_Lancamentos.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Lancamentos.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			this.ribbonPage_Lancamentos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[1] { this.ribbonPageGroup_Lancamentos });
			this.ribbonPage_Lancamentos.Name = "ribbonPage_Lancamentos";
			this.ribbonPage_Lancamentos.Text = "Lançamentos";
			this.ribbonPageGroup_Lancamentos.Name = "ribbonPageGroup_Lancamentos";
			this.ribbonPageGroup_Lancamentos.Text = "Lançamentos";
			this.svgImageCollection.Add("desabilitar", "image://svgimages/icon builder/security_unlock.svg");
			this.svgImageCollection.Add("habilitar", "image://svgimages/scheduling/private.svg");
			this.svgImageCollection.Add("cliente", "image://svgimages/business objects/bo_mydetails.svg");
			this.svgImageCollection.Add("gerar_fatura", "image://svgimages/icon builder/weather_lightning.svg");
			this.svgImageCollection.Add("alterar_cliente", "image://svgimages/icon builder/actions_edit.svg");
			this.svgImageCollection.Add("travel_car", "image://svgimages/icon builder/travel_car.svg");
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.gridControl_Contratos);
			base.Controls.Add(this.xtraTabControl_Detalhe);
			base.Controls.Add(this.panelControl_Opcoes_Grid);
			base.Name = "uscCALTARIX_Contratos";
			base.Size = new System.Drawing.Size(1050, 611);
			((System.ComponentModel.ISupportInitialize)this.panelControl_Opcoes_Grid).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			this.panelControl_Opcoes_Grid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEdit_Situacao.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Contratos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Contratos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.xtraTabControl_Detalhe).EndInit();
			this.xtraTabControl_Detalhe.ResumeLayout(false);
			this.xtraTabPage_Eventos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.panelControl_Eventos).EndInit();
			this.panelControl_Eventos.ResumeLayout(false);
			this.panelControl_Eventos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Eventos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Eventos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Eventos).EndInit();
			this.xtraTabPage_Lancamentos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.panelControl_Lancamentos).EndInit();
			this.panelControl_Lancamentos.ResumeLayout(false);
			this.panelControl_Lancamentos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Lancamentos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Lancamentos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Lancamentos).EndInit();
			((System.ComponentModel.ISupportInitialize)this.svgImageCollection).EndInit();
			base.ResumeLayout(false);
		}
	}
}
