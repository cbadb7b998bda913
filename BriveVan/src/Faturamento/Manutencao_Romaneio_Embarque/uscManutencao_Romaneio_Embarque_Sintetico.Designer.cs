using BriveVan.Componentes.CALTARIXPeriodo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    partial class uscManutencao_Romaneio_Embarque_Sintetico
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Romaneio_Embarque_Sintetico));
            gridColumn_Percentual_Conferido = new GridColumn();
            caltarixMenu_Navegacao_Filtro_Container_Principal = new Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixPeriodo_Emissao = new CALTARIXPeriodo();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new GridView();
            gridColumn8 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn_Qtde_Pendente = new GridColumn();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // gridColumn_Percentual_Conferido
            // 
            gridColumn_Percentual_Conferido.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Percentual_Conferido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Percentual_Conferido.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Percentual_Conferido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Percentual_Conferido.Caption = "%Conferido";
            gridColumn_Percentual_Conferido.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn_Percentual_Conferido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Percentual_Conferido.FieldName = "Percentual_Conferido";
            gridColumn_Percentual_Conferido.Name = "gridColumn_Percentual_Conferido";
            gridColumn_Percentual_Conferido.OptionsColumn.FixedWidth = true;
            gridColumn_Percentual_Conferido.Visible = true;
            gridColumn_Percentual_Conferido.VisibleIndex = 8;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(layoutControl1);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // CALTARIXMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // CALTARIXMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixPeriodo_Emissao);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1211, 0, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(810, 92);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixPeriodo_Emissao
            // 
            caltarixPeriodo_Emissao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            caltarixPeriodo_Emissao.Location = new System.Drawing.Point(7, 28);
            caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            caltarixPeriodo_Emissao.Size = new System.Drawing.Size(214, 47);
            caltarixPeriodo_Emissao.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, emptySpaceItem3, layoutControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(810, 92);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 78);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(806, 10);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(224, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(582, 78);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(224, 78);
            layoutControlGroup1.Text = "Emissão";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = caltarixPeriodo_Emissao;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(218, 51);
            layoutControlItem1.MinSize = new System.Drawing.Size(218, 51);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(218, 51);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextVisible = false;
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Columns.AddRange(new GridColumn[] { gridColumn8, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn_Percentual_Conferido, gridColumn_Qtde_Pendente });
            gridFormatRule1.Column = gridColumn_Percentual_Conferido;
            gridFormatRule1.ColumnApplyTo = gridColumn_Percentual_Conferido;
            gridFormatRule1.Name = "Format_Vermelho";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            formatConditionRuleExpression1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Appearance.Options.UseFont = true;
            formatConditionRuleExpression1.Expression = "[Qtde_Conferida] = 0";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = gridColumn_Percentual_Conferido;
            gridFormatRule2.ColumnApplyTo = gridColumn_Percentual_Conferido;
            gridFormatRule2.Name = "Format_Amarelo";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            formatConditionRuleExpression2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Appearance.Options.UseFont = true;
            formatConditionRuleExpression2.Expression = "[Qtde_Pendente] > 0 And [Qtde_Conferida] > 0";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = gridColumn_Percentual_Conferido;
            gridFormatRule3.ColumnApplyTo = gridColumn_Percentual_Conferido;
            gridFormatRule3.Name = "Format_Verde";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            formatConditionRuleExpression3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Appearance.Options.UseFont = true;
            formatConditionRuleExpression3.Expression = "[Qtde_Pendente] = 0 And [Qtde_Conferida] > 0";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            gridView_Sintetico.FormatRules.Add(gridFormatRule1);
            gridView_Sintetico.FormatRules.Add(gridFormatRule2);
            gridView_Sintetico.FormatRules.Add(gridFormatRule3);
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Tipo";
            gridColumn8.FieldName = "GridCol_Tipo";
            gridColumn8.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("gridColumn8.ImageOptions.SvgImage");
            gridColumn8.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 0;
            gridColumn8.Width = 80;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Número";
            gridColumn1.FieldName = "roemb_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Emissão";
            gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn2.FieldName = "roemb_data_emissao";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 110;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Motorista";
            gridColumn3.FieldName = "roemb_motorista_nome";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 119;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Veículo";
            gridColumn4.FieldName = "roemb_veiculo_modelo";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            gridColumn4.Width = 119;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Observações";
            gridColumn5.FieldName = "roemb_observacoes";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 5;
            gridColumn5.Width = 126;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn6.Caption = "Qtde Volumes";
            gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.FieldName = "Qtde_Itens";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 6;
            gridColumn6.Width = 90;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn7.Caption = "Volumes Conferidos";
            gridColumn7.DisplayFormat.FormatString = "{0:N2}";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn7.FieldName = "Qtde_Conferida";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 7;
            gridColumn7.Width = 90;
            // 
            // gridColumn_Qtde_Pendente
            // 
            gridColumn_Qtde_Pendente.Caption = "Qtde_Pendente";
            gridColumn_Qtde_Pendente.FieldName = "Qtde_Pendente";
            gridColumn_Qtde_Pendente.Name = "gridColumn_Qtde_Pendente";
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("barcodeshowtext", "image://svgimages/reports/barcodeshowtext.svg");
            svgImageCollection.Add("ENTRADA", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection.ENTRADA"));
            svgImageCollection.Add("SAIDA", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection.SAIDA"));
            // 
            // uscManutencao_Romaneio_Embarque_Sintetico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Romaneio_Embarque_Sintetico";
            Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private GridColumn gridColumn_Percentual_Conferido;
        private GridColumn gridColumn_Qtde_Pendente;
        private CALTARIXPeriodo caltarixPeriodo_Emissao;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private GridColumn gridColumn8;
    }
}
