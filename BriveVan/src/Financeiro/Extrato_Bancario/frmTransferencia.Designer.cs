namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class frmTransferencia
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Origem;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Destino;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Extrato;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico_Extrato;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Transferencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Extrato;

        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Conta_Origem = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Conta_Destino = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.dateEdit_Data_Extrato = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.memoEdit_Historico_Extrato = new DevExpress.XtraEditors.MemoEdit();

            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Transferencia = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Valor = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new DevExpress.XtraLayout.LayoutControlItem();

            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);

            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Main).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dateEdit_Data_Extrato.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Documento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Valor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.memoEdit_Historico_Extrato.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Transferencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Conta_Origem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Conta_Destino).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Data_Extrato).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Documento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Valor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Valor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Historico_Bancario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Historico_Extrato).BeginInit();

            this.SuspendLayout();

            // layoutControl_Main
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Origem);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Destino);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Extrato);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(560, 218);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";

            // caltarixFiltro_Conta_Origem
            this.caltarixFiltro_Conta_Origem.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Origem.Location = new System.Drawing.Point(121, 31);
            this.caltarixFiltro_Conta_Origem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Origem.Name = "caltarixFiltro_Conta_Origem";
            this.caltarixFiltro_Conta_Origem.Size = new System.Drawing.Size(429, 20);
            this.caltarixFiltro_Conta_Origem.TabIndex = 0;

            // caltarixFiltro_Conta_Destino
            this.caltarixFiltro_Conta_Destino.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Destino.Location = new System.Drawing.Point(121, 55);
            this.caltarixFiltro_Conta_Destino.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Destino.Name = "caltarixFiltro_Conta_Destino";
            this.caltarixFiltro_Conta_Destino.Size = new System.Drawing.Size(429, 20);
            this.caltarixFiltro_Conta_Destino.TabIndex = 1;

            // dateEdit_Data_Extrato
            this.dateEdit_Data_Extrato.EditValue = null;
            this.dateEdit_Data_Extrato.Location = new System.Drawing.Point(121, 79);
            this.dateEdit_Data_Extrato.Name = "dateEdit_Data_Extrato";
            this.dateEdit_Data_Extrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Size = new System.Drawing.Size(113, 20);
            this.dateEdit_Data_Extrato.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Extrato.TabIndex = 2;

            // textEdit_Documento
            this.textEdit_Documento.Location = new System.Drawing.Point(301, 79);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 20;
            this.textEdit_Documento.Size = new System.Drawing.Size(249, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 3;

            // textEdit_Valor
            this.textEdit_Valor.Location = new System.Drawing.Point(121, 103);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor.Size = new System.Drawing.Size(113, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Main;
            this.textEdit_Valor.TabIndex = 4;

            // caltarixFiltro_Historico_Bancario
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(121, 127);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(429, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 5;

            // memoEdit_Historico_Extrato
            this.memoEdit_Historico_Extrato.Location = new System.Drawing.Point(121, 151);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Properties.MaxLength = 255;
            this.memoEdit_Historico_Extrato.Size = new System.Drawing.Size(429, 57);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 6;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Transferencia});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(560, 218);
            this.Root.TextVisible = false;

            // layoutControlGroup_Transferencia
            this.layoutControlGroup_Transferencia.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Transferencia.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Transferencia.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta_Origem,
            this.layoutControlItem_Conta_Destino,
            this.layoutControlItem_Data_Extrato,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Valor,
            this.emptySpaceItem_Valor,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Extrato});
            this.layoutControlGroup_Transferencia.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Transferencia.Name = "layoutControlGroup_Transferencia";
            this.layoutControlGroup_Transferencia.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Transferencia.Size = new System.Drawing.Size(550, 208);
            this.layoutControlGroup_Transferencia.Text = "Transferência entre Contas";

            // layoutControlItem_Conta_Origem
            this.layoutControlItem_Conta_Origem.Control = this.caltarixFiltro_Conta_Origem;
            this.layoutControlItem_Conta_Origem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta_Origem.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Origem.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Origem.Name = "layoutControlItem_Conta_Origem";
            this.layoutControlItem_Conta_Origem.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Conta_Origem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Origem.Text = "Sai de (débito):";
            this.layoutControlItem_Conta_Origem.TextSize = new System.Drawing.Size(99, 13);

            // layoutControlItem_Conta_Destino
            this.layoutControlItem_Conta_Destino.Control = this.caltarixFiltro_Conta_Destino;
            this.layoutControlItem_Conta_Destino.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Conta_Destino.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Destino.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Destino.Name = "layoutControlItem_Conta_Destino";
            this.layoutControlItem_Conta_Destino.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Conta_Destino.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Destino.Text = "Entra em (crédito):";
            this.layoutControlItem_Conta_Destino.TextSize = new System.Drawing.Size(99, 13);

            // layoutControlItem_Data_Extrato
            this.layoutControlItem_Data_Extrato.Control = this.dateEdit_Data_Extrato;
            this.layoutControlItem_Data_Extrato.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Data_Extrato.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Data_Extrato.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.Name = "layoutControlItem_Data_Extrato";
            this.layoutControlItem_Data_Extrato.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Extrato.Text = "Data no extrato:";
            this.layoutControlItem_Data_Extrato.TextSize = new System.Drawing.Size(99, 13);

            // layoutControlItem_Documento
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(228, 48);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Documento.TextToControlDistance = 5;

            // layoutControlItem_Valor
            this.layoutControlItem_Valor.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Valor.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Valor.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Valor.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(99, 13);

            // emptySpaceItem_Valor
            this.emptySpaceItem_Valor.Location = new System.Drawing.Point(228, 72);
            this.emptySpaceItem_Valor.Name = "emptySpaceItem_Valor";
            this.emptySpaceItem_Valor.Size = new System.Drawing.Size(316, 24);

            // layoutControlItem_Historico_Bancario
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(99, 13);

            // layoutControlItem_Historico_Extrato
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Historico_Extrato.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem_Historico_Extrato.MinSize = new System.Drawing.Size(132, 61);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new System.Drawing.Size(544, 61);
            this.layoutControlItem_Historico_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextSize = new System.Drawing.Size(99, 13);

            // caltarixValidacao
            this.caltarixValidacao.CALTARIX_ParentForm = null;

            // frmTransferencia
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 218);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmTransferencia";
            this.Text = "Transferência entre Contas";

            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Main).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dateEdit_Data_Extrato.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Documento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Valor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.memoEdit_Historico_Extrato.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Transferencia).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Conta_Origem).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Conta_Destino).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Data_Extrato).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Documento).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Valor).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Valor).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Historico_Bancario).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Historico_Extrato).EndInit();

            this.ResumeLayout(false);
        }
    }
}
