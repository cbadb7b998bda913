namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos
{
    partial class frmCALTARIX_Contrato_Evento
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Evento;
        private DevExpress.XtraEditors.LabelControl labelControl_Texto_Modelo;
        private DevExpress.XtraEditors.TextEdit textEdit_Texto_Proprio;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.LabelControl labelControl_Quantidade;
        private DevExpress.XtraEditors.DateEdit dateEdit_Primeira;
        private DevExpress.XtraEditors.DateEdit dateEdit_Ultima;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Evento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_Modelo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_Proprio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Label_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Primeira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultima;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PanelControl panelControl_Valores;
        private DevExpress.XtraGrid.GridControl gridControl_Valores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Valores;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Valores;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Valores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEdit_Evento = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Texto_Modelo = new DevExpress.XtraEditors.LabelControl();
            textEdit_Texto_Proprio = new DevExpress.XtraEditors.TextEdit();
            textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            labelControl_Quantidade = new DevExpress.XtraEditors.LabelControl();
            dateEdit_Primeira = new DevExpress.XtraEditors.DateEdit();
            dateEdit_Ultima = new DevExpress.XtraEditors.DateEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Evento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Texto_Modelo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Texto_Proprio = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Label_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Primeira = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Ultima = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            panelControl_Valores = new DevExpress.XtraEditors.PanelControl();
            gridControl_Valores = new DevExpress.XtraGrid.GridControl();
            gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();
            ribbonControl_Valores = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Valores = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_Valores = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            gridColumn_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Evento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Texto_Proprio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Quantidade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Primeira.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Primeira.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Ultima.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Ultima.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Evento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Texto_Modelo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Texto_Proprio).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Quantidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Label_Quantidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Primeira).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ultima).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Valores).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Valores).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Valores).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Valores).BeginInit();
            panelControl_Valores.SuspendLayout();
            SuspendLayout();
            //
            // layoutControl_Principal
            //
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Evento);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Texto_Modelo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Texto_Proprio);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Quantidade);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Primeira);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Ultima);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(700, 150);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            //
            // comboBoxEdit_Evento
            //
            this.comboBoxEdit_Evento.Location = new System.Drawing.Point(128, 4);
            this.comboBoxEdit_Evento.Name = "comboBoxEdit_Evento";
            this.comboBoxEdit_Evento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Evento.Size = new System.Drawing.Size(568, 20);
            this.comboBoxEdit_Evento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Evento.TabIndex = 0;
            //
            // labelControl_Texto_Modelo
            //
            this.labelControl_Texto_Modelo.Location = new System.Drawing.Point(4, 28);
            this.labelControl_Texto_Modelo.Name = "labelControl_Texto_Modelo";
            this.labelControl_Texto_Modelo.Size = new System.Drawing.Size(688, 13);
            this.labelControl_Texto_Modelo.StyleController = this.layoutControl_Principal;
            this.labelControl_Texto_Modelo.TabIndex = 1;
            //
            // textEdit_Texto_Proprio
            //
            this.textEdit_Texto_Proprio.Location = new System.Drawing.Point(128, 52);
            this.textEdit_Texto_Proprio.Name = "textEdit_Texto_Proprio";
            this.textEdit_Texto_Proprio.Properties.MaxLength = 240;
            this.textEdit_Texto_Proprio.Size = new System.Drawing.Size(568, 20);
            this.textEdit_Texto_Proprio.StyleController = this.layoutControl_Principal;
            this.textEdit_Texto_Proprio.TabIndex = 2;
            //
            // textEdit_Quantidade
            //
            this.textEdit_Quantidade.Location = new System.Drawing.Point(128, 76);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl_Principal;
            this.textEdit_Quantidade.TabIndex = 3;
            //
            // labelControl_Quantidade
            //
            this.labelControl_Quantidade.Location = new System.Drawing.Point(352, 76);
            this.labelControl_Quantidade.Name = "labelControl_Quantidade";
            this.labelControl_Quantidade.Size = new System.Drawing.Size(340, 13);
            this.labelControl_Quantidade.StyleController = this.layoutControl_Principal;
            this.labelControl_Quantidade.TabIndex = 7;
            //
            // dateEdit_Primeira
            //
            this.dateEdit_Primeira.EditValue = null;
            this.dateEdit_Primeira.Location = new System.Drawing.Point(128, 100);
            this.dateEdit_Primeira.Name = "dateEdit_Primeira";
            this.dateEdit_Primeira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Primeira.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Primeira.Properties.DisplayFormat.FormatString = "MM/yyyy";
            this.dateEdit_Primeira.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Primeira.Properties.EditFormat.FormatString = "MM/yyyy";
            this.dateEdit_Primeira.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Primeira.Properties.Mask.EditMask = "MM/yyyy";
            this.dateEdit_Primeira.Size = new System.Drawing.Size(220, 20);
            this.dateEdit_Primeira.StyleController = this.layoutControl_Principal;
            this.dateEdit_Primeira.TabIndex = 4;
            //
            // dateEdit_Ultima
            //
            this.dateEdit_Ultima.EditValue = null;
            this.dateEdit_Ultima.Location = new System.Drawing.Point(476, 100);
            this.dateEdit_Ultima.Name = "dateEdit_Ultima";
            this.dateEdit_Ultima.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Ultima.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Ultima.Properties.DisplayFormat.FormatString = "MM/yyyy";
            this.dateEdit_Ultima.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Ultima.Properties.EditFormat.FormatString = "MM/yyyy";
            this.dateEdit_Ultima.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Ultima.Properties.Mask.EditMask = "MM/yyyy";
            this.dateEdit_Ultima.Size = new System.Drawing.Size(220, 20);
            this.dateEdit_Ultima.StyleController = this.layoutControl_Principal;
            this.dateEdit_Ultima.TabIndex = 5;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Evento, this.layoutControlItem_Texto_Modelo, this.layoutControlItem_Texto_Proprio, this.layoutControlItem_Quantidade, this.layoutControlItem_Label_Quantidade, this.layoutControlItem_Primeira, this.layoutControlItem_Ultima, this.emptySpaceItem1 });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(700, 150);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Evento
            //
            this.layoutControlItem_Evento.Control = this.comboBoxEdit_Evento;
            this.layoutControlItem_Evento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Evento.Name = "layoutControlItem_Evento";
            this.layoutControlItem_Evento.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Evento.Text = "Evento:";
            this.layoutControlItem_Evento.TextSize = new System.Drawing.Size(112, 13);
            //
            // layoutControlItem_Texto_Modelo
            //
            this.layoutControlItem_Texto_Modelo.Control = this.labelControl_Texto_Modelo;
            this.layoutControlItem_Texto_Modelo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Texto_Modelo.Name = "layoutControlItem_Texto_Modelo";
            this.layoutControlItem_Texto_Modelo.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Texto_Modelo.TextVisible = false;
            //
            // layoutControlItem_Texto_Proprio
            //
            this.layoutControlItem_Texto_Proprio.Control = this.textEdit_Texto_Proprio;
            this.layoutControlItem_Texto_Proprio.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Texto_Proprio.Name = "layoutControlItem_Texto_Proprio";
            this.layoutControlItem_Texto_Proprio.Size = new System.Drawing.Size(696, 24);
            this.layoutControlItem_Texto_Proprio.Text = "Texto Próprio:";
            this.layoutControlItem_Texto_Proprio.TextSize = new System.Drawing.Size(112, 13);
            //
            // layoutControlItem_Quantidade
            //
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(348, 24);
            this.layoutControlItem_Quantidade.Text = "Quantidade:";
            this.layoutControlItem_Quantidade.TextSize = new System.Drawing.Size(112, 13);
            //
            // layoutControlItem_Label_Quantidade
            //
            this.layoutControlItem_Label_Quantidade.Control = this.labelControl_Quantidade;
            this.layoutControlItem_Label_Quantidade.Location = new System.Drawing.Point(348, 72);
            this.layoutControlItem_Label_Quantidade.Name = "layoutControlItem_Label_Quantidade";
            this.layoutControlItem_Label_Quantidade.Size = new System.Drawing.Size(348, 24);
            this.layoutControlItem_Label_Quantidade.TextVisible = false;
            //
            // layoutControlItem_Primeira
            //
            this.layoutControlItem_Primeira.Control = this.dateEdit_Primeira;
            this.layoutControlItem_Primeira.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Primeira.Name = "layoutControlItem_Primeira";
            this.layoutControlItem_Primeira.Size = new System.Drawing.Size(348, 24);
            this.layoutControlItem_Primeira.Text = "Primeira Competência:";
            this.layoutControlItem_Primeira.TextSize = new System.Drawing.Size(112, 13);
            //
            // layoutControlItem_Ultima
            //
            this.layoutControlItem_Ultima.Control = this.dateEdit_Ultima;
            this.layoutControlItem_Ultima.Location = new System.Drawing.Point(348, 96);
            this.layoutControlItem_Ultima.Name = "layoutControlItem_Ultima";
            this.layoutControlItem_Ultima.Size = new System.Drawing.Size(348, 24);
            this.layoutControlItem_Ultima.Text = "Última Competência:";
            this.layoutControlItem_Ultima.TextSize = new System.Drawing.Size(112, 13);
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(696, 26);
            //
            // panelControl_Valores
            //
            this.panelControl_Valores.Controls.Add(this.gridControl_Valores);
            this.panelControl_Valores.Controls.Add(this.ribbonControl_Valores);
            this.panelControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Valores.Location = new System.Drawing.Point(0, 150);
            this.panelControl_Valores.Name = "panelControl_Valores";
            this.panelControl_Valores.Size = new System.Drawing.Size(700, 280);
            this.panelControl_Valores.TabIndex = 1;
            //
            // gridControl_Valores
            //
            this.gridControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Valores.Location = new System.Drawing.Point(2, 59);
            this.gridControl_Valores.MainView = this.gridView_Valores;
            this.gridControl_Valores.Name = "gridControl_Valores";
            this.gridControl_Valores.Size = new System.Drawing.Size(696, 219);
            this.gridControl_Valores.TabIndex = 1;
            this.gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Valores });
            //
            // gridView_Valores
            //
            this.gridView_Valores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn_Inicio, this.gridColumn_Valor, this.gridColumn_Observacoes });
            this.gridView_Valores.GridControl = this.gridControl_Valores;
            this.gridView_Valores.Name = "gridView_Valores";
            //
            // gridColumn_Inicio
            //
            this.gridColumn_Inicio.Caption = "A partir de";
            this.gridColumn_Inicio.FieldName = "Inicio";
            this.gridColumn_Inicio.Name = "gridColumn_Inicio";
            this.gridColumn_Inicio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Inicio.DisplayFormat.FormatString = "MM/yyyy";
            this.gridColumn_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Inicio.Visible = true;
            this.gridColumn_Inicio.VisibleIndex = 0;
            this.gridColumn_Inicio.Width = 90;
            //
            // gridColumn_Valor
            //
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 1;
            this.gridColumn_Valor.Width = 100;
            //
            // gridColumn_Observacoes
            //
            this.gridColumn_Observacoes.Caption = "Observação";
            this.gridColumn_Observacoes.FieldName = "Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 2;
            this.gridColumn_Observacoes.Width = 400;
            //
            // ribbonControl_Valores
            //
            this.ribbonControl_Valores.AllowMinimizeRibbon = false;
            this.ribbonControl_Valores.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Valores.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Valores.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Valores.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.ribbonControl_Valores.ExpandCollapseItem });
            this.ribbonControl_Valores.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Valores.MaxItemId = 1;
            this.ribbonControl_Valores.Name = "ribbonControl_Valores";
            this.ribbonControl_Valores.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPage_Valores });
            this.ribbonControl_Valores.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Valores.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Valores.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Valores.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Valores.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Valores.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Valores.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Valores.ShowQatLocationSelector = false;
            this.ribbonControl_Valores.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Valores.Size = new System.Drawing.Size(696, 57);
            this.ribbonControl_Valores.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Valores.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            //
            // ribbonPage_Valores
            //
            this.ribbonPage_Valores.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.ribbonPageGroup_Valores });
            this.ribbonPage_Valores.Name = "ribbonPage_Valores";
            this.ribbonPage_Valores.Text = "Valores";
            //
            // ribbonPageGroup_Valores
            //
            this.ribbonPageGroup_Valores.Name = "ribbonPageGroup_Valores";
            this.ribbonPageGroup_Valores.Text = "Valores";
            //
            // frmCALTARIX_Contrato_Evento
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(700, 430);
            Controls.Add(this.panelControl_Valores);
            Controls.Add(this.layoutControl_Principal);
            Name = "frmCALTARIX_Contrato_Evento";
            this.Text = "Evento do Contrato";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Evento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Texto_Proprio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Quantidade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Primeira.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Primeira.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Ultima.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Ultima.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Evento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Texto_Modelo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Texto_Proprio).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Quantidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Label_Quantidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Primeira).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ultima).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Valores).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Valores).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Valores).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Valores).EndInit();
            panelControl_Valores.ResumeLayout(false);
            panelControl_Valores.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
