using DevExpress.Utils;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos
{
    partial class uscManutencao_Produtos_Auditoria
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Detalhar_Evento = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Eventos = new DevExpress.XtraGrid.GridControl();
            gridView_Eventos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemImageComboBox_Nivel = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl_Participantes = new DevExpress.XtraGrid.GridControl();
            gridView_Participantes = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl_Grupos = new DevExpress.XtraGrid.GridControl();
            gridView_Grupos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl_Produtos = new DevExpress.XtraGrid.GridControl();
            gridView_Produtos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Eventos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Eventos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Nivel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Participantes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Participantes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Grupos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Grupos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Produtos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Produtos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(panelControl1);
            layoutControl_Principal.Controls.Add(gridControl_Eventos);
            layoutControl_Principal.Controls.Add(gridControl_Participantes);
            layoutControl_Principal.Controls.Add(gridControl_Grupos);
            layoutControl_Principal.Controls.Add(gridControl_Produtos);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1262, 290, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(945, 601);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(simpleButton_Detalhar_Evento);
            panelControl1.Location = new System.Drawing.Point(850, 346);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(93, 253);
            panelControl1.TabIndex = 8;
            // 
            // simpleButton_Detalhar_Evento
            // 
            simpleButton_Detalhar_Evento.Dock = DockStyle.Top;
            simpleButton_Detalhar_Evento.Location = new System.Drawing.Point(2, 2);
            simpleButton_Detalhar_Evento.Name = "simpleButton_Detalhar_Evento";
            simpleButton_Detalhar_Evento.Size = new System.Drawing.Size(89, 51);
            simpleButton_Detalhar_Evento.TabIndex = 0;
            simpleButton_Detalhar_Evento.Text = "Detalhar Evento";
            // 
            // gridControl_Eventos
            // 
            gridControl_Eventos.Location = new System.Drawing.Point(235, 346);
            gridControl_Eventos.MainView = gridView_Eventos;
            gridControl_Eventos.Name = "gridControl_Eventos";
            gridControl_Eventos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemImageComboBox_Nivel });
            gridControl_Eventos.Size = new System.Drawing.Size(611, 253);
            gridControl_Eventos.TabIndex = 7;
            gridControl_Eventos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Eventos });
            // 
            // gridView_Eventos
            // 
            gridView_Eventos.Appearance.Preview.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            gridView_Eventos.Appearance.Preview.Options.UseForeColor = true;
            gridView_Eventos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn10, gridColumn11, gridColumn12, gridColumn13, gridColumn21, gridColumn14, gridColumn15, gridColumn16, gridColumn17, gridColumn18, gridColumn19, gridColumn20 });
            gridView_Eventos.GridControl = gridControl_Eventos;
            gridView_Eventos.Name = "gridView_Eventos";
            gridView_Eventos.OptionsView.AutoCalcPreviewLineCount = true;
            gridView_Eventos.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridView_Eventos.OptionsView.ShowViewCaption = true;
            gridView_Eventos.ViewCaption = "Log de Eventos Vinculados ao Produto Selecionado";
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.Caption = "Nível";
            gridColumn10.ColumnEdit = repositoryItemImageComboBox_Nivel;
            gridColumn10.FieldName = "cpdev_nivel";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.FixedWidth = true;
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 0;
            gridColumn10.Width = 48;
            // 
            // repositoryItemImageComboBox_Nivel
            // 
            repositoryItemImageComboBox_Nivel.AutoHeight = false;
            repositoryItemImageComboBox_Nivel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemImageComboBox_Nivel.Name = "repositoryItemImageComboBox_Nivel";
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.Caption = "Data";
            gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn11.FieldName = "cpdev_data";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 1;
            gridColumn11.Width = 129;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Tipo";
            gridColumn12.FieldName = "cpdtv_nome";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 2;
            gridColumn12.Width = 152;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "Descrição";
            gridColumn13.FieldName = "cpdev_descricao";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "cpdev_descricao", "{0} Eventos encontrados...") });
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 3;
            gridColumn13.Width = 500;
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = "Documento";
            gridColumn14.FieldName = "cpdev_documento";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.OptionsColumn.FixedWidth = true;
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 5;
            gridColumn14.Width = 117;
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = "Usuário";
            gridColumn15.FieldName = "cuse_alia";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.OptionsColumn.FixedWidth = true;
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 6;
            gridColumn15.Width = 173;
            // 
            // gridColumn16
            // 
            gridColumn16.Caption = "Módulo Origem";
            gridColumn16.FieldName = "sessa_modulo";
            gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            gridColumn17.Caption = "Módulo BUILD";
            gridColumn17.FieldName = "sessa_build";
            gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            gridColumn18.Caption = "Estação";
            gridColumn18.FieldName = "sessa_estacao_nome";
            gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn19
            // 
            gridColumn19.Caption = "ID";
            gridColumn19.FieldName = "cpdev_id";
            gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn20
            // 
            gridColumn20.Caption = "Observações";
            gridColumn20.FieldName = "cpdev_memo";
            gridColumn20.Name = "gridColumn20";
            // 
            // gridControl_Participantes
            // 
            gridControl_Participantes.Location = new System.Drawing.Point(2, 339);
            gridControl_Participantes.MainView = gridView_Participantes;
            gridControl_Participantes.Name = "gridControl_Participantes";
            gridControl_Participantes.Size = new System.Drawing.Size(219, 260);
            gridControl_Participantes.TabIndex = 6;
            gridControl_Participantes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Participantes });
            // 
            // gridView_Participantes
            // 
            gridView_Participantes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn3 });
            gridView_Participantes.GridControl = gridControl_Participantes;
            gridView_Participantes.Name = "gridView_Participantes";
            gridView_Participantes.OptionsView.ShowViewCaption = true;
            gridView_Participantes.ViewCaption = "Participantes de {0}";
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Participante";
            gridColumn3.FieldName = "Participante";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 0;
            // 
            // gridControl_Grupos
            // 
            gridControl_Grupos.Location = new System.Drawing.Point(2, 2);
            gridControl_Grupos.MainView = gridView_Grupos;
            gridControl_Grupos.Name = "gridControl_Grupos";
            gridControl_Grupos.Size = new System.Drawing.Size(219, 332);
            gridControl_Grupos.TabIndex = 5;
            gridControl_Grupos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Grupos });
            // 
            // gridView_Grupos
            // 
            gridView_Grupos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2 });
            gridView_Grupos.GridControl = gridControl_Grupos;
            gridView_Grupos.Name = "gridView_Grupos";
            gridView_Grupos.OptionsView.ShowColumnHeaders = false;
            gridView_Grupos.OptionsView.ShowViewCaption = true;
            gridView_Grupos.ViewCaption = "Grupos Auditores Disponíveis";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Grupo Auditor";
            gridColumn1.FieldName = "grapr_nome";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "ID";
            gridColumn2.FieldName = "grapr_id";
            gridColumn2.Name = "gridColumn2";
            // 
            // gridControl_Produtos
            // 
            gridControl_Produtos.Location = new System.Drawing.Point(235, 2);
            gridControl_Produtos.MainView = gridView_Produtos;
            gridControl_Produtos.Name = "gridControl_Produtos";
            gridControl_Produtos.Size = new System.Drawing.Size(708, 340);
            gridControl_Produtos.TabIndex = 4;
            gridControl_Produtos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Produtos });
            // 
            // gridView_Produtos
            // 
            gridView_Produtos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9 });
            gridView_Produtos.GridControl = gridControl_Produtos;
            gridView_Produtos.Name = "gridView_Produtos";
            gridView_Produtos.OptionsView.ShowViewCaption = true;
            gridView_Produtos.ViewCaption = "Produtos com Auditoria Revogada no grupo {0}";
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Código";
            gridColumn4.FieldName = "prod_bar__code";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 0;
            gridColumn4.Width = 120;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Descrição";
            gridColumn5.FieldName = "prod_desc";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 1;
            gridColumn5.Width = 212;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "UN";
            gridColumn6.FieldName = "prod_unit";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 2;
            gridColumn6.Width = 60;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Revogado Em";
            gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn7.FieldName = "praud_data";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 3;
            gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Revogado Por";
            gridColumn8.FieldName = "cuse_desc";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 4;
            gridColumn8.Width = 143;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "prod_pkey";
            gridColumn9.FieldName = "prod_pkey";
            gridColumn9.Name = "gridColumn9";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, splitterItem1, layoutControlItem3, simpleSeparator1, layoutControlItem4, layoutControlItem5 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(945, 601);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Produtos;
            layoutControlItem1.Location = new System.Drawing.Point(233, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(712, 344);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControl_Grupos;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(223, 0);
            layoutControlItem2.MinSize = new System.Drawing.Size(223, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(223, 336);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(223, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 601);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = gridControl_Participantes;
            layoutControlItem3.Location = new System.Drawing.Point(0, 337);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(223, 264);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new System.Drawing.Point(0, 336);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(223, 1);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = gridControl_Eventos;
            layoutControlItem4.Location = new System.Drawing.Point(233, 344);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(615, 257);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = panelControl1;
            layoutControlItem5.Location = new System.Drawing.Point(848, 344);
            layoutControlItem5.MaxSize = new System.Drawing.Size(97, 0);
            layoutControlItem5.MinSize = new System.Drawing.Size(97, 5);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(97, 257);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // gridColumn21
            // 
            gridColumn21.Caption = "Observações";
            gridColumn21.FieldName = "cpdev_memo";
            gridColumn21.Name = "gridColumn21";
            gridColumn21.Visible = true;
            gridColumn21.VisibleIndex = 4;
            gridColumn21.Width = 496;
            // 
            // uscManutencao_Produtos_Auditoria
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscManutencao_Produtos_Auditoria";
            Size = new System.Drawing.Size(945, 601);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Eventos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Eventos).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Nivel).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Participantes).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Participantes).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Grupos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Grupos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Produtos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Produtos).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Grupos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Grupos;
        private DevExpress.XtraGrid.GridControl gridControl_Produtos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.GridControl gridControl_Participantes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Participantes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Evento;
        private DevExpress.XtraGrid.GridControl gridControl_Eventos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Eventos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Nivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
    }
}
