namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos
{
    partial class frmCALTARIX_Lancamento
    {
        private System.ComponentModel.IContainer components = null;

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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Contrato = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Tecnico = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Evento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Hora_Inicio = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Hora_Fim = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Local = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Valor_Tabela = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Observacoes_Internas = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Contrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tecnico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Evento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hora_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hora_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Local = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Unitario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Tabela = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes_Internas = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tecnico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Evento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Hora_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Hora_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Local.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Internas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tecnico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Local)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Tabela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Contrato);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tecnico);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Evento);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Hora_Inicio);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Hora_Fim);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Local);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Unitario);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Valor_Tabela);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes_Internas);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(640, 209);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // comboBoxEdit_Contrato
            // 
            this.comboBoxEdit_Contrato.Location = new System.Drawing.Point(117, 4);
            this.comboBoxEdit_Contrato.Name = "comboBoxEdit_Contrato";
            this.comboBoxEdit_Contrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Contrato.Size = new System.Drawing.Size(519, 20);
            this.comboBoxEdit_Contrato.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Contrato.TabIndex = 0;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(117, 28);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit_Data.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Data.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit_Data.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Data.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dateEdit_Data.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_Data.StyleController = this.layoutControl_Principal;
            this.dateEdit_Data.TabIndex = 1;
            // 
            // comboBoxEdit_Tecnico
            // 
            this.comboBoxEdit_Tecnico.Location = new System.Drawing.Point(295, 28);
            this.comboBoxEdit_Tecnico.Name = "comboBoxEdit_Tecnico";
            this.comboBoxEdit_Tecnico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tecnico.Size = new System.Drawing.Size(341, 20);
            this.comboBoxEdit_Tecnico.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tecnico.TabIndex = 8;
            // 
            // comboBoxEdit_Evento
            // 
            this.comboBoxEdit_Evento.Location = new System.Drawing.Point(117, 52);
            this.comboBoxEdit_Evento.Name = "comboBoxEdit_Evento";
            this.comboBoxEdit_Evento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Evento.Size = new System.Drawing.Size(519, 20);
            this.comboBoxEdit_Evento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Evento.TabIndex = 2;
            // 
            // comboBoxEdit_Hora_Inicio
            // 
            this.comboBoxEdit_Hora_Inicio.Location = new System.Drawing.Point(117, 76);
            this.comboBoxEdit_Hora_Inicio.Name = "comboBoxEdit_Hora_Inicio";
            this.comboBoxEdit_Hora_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Hora_Inicio.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEdit_Hora_Inicio.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Hora_Inicio.TabIndex = 20;
            // 
            // comboBoxEdit_Hora_Fim
            // 
            this.comboBoxEdit_Hora_Fim.Location = new System.Drawing.Point(323, 76);
            this.comboBoxEdit_Hora_Fim.Name = "comboBoxEdit_Hora_Fim";
            this.comboBoxEdit_Hora_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Hora_Fim.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEdit_Hora_Fim.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Hora_Fim.TabIndex = 21;
            // 
            // comboBoxEdit_Local
            // 
            this.comboBoxEdit_Local.Location = new System.Drawing.Point(483, 76);
            this.comboBoxEdit_Local.Name = "comboBoxEdit_Local";
            this.comboBoxEdit_Local.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Local.Size = new System.Drawing.Size(153, 20);
            this.comboBoxEdit_Local.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Local.TabIndex = 22;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(117, 76);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(129, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl_Principal;
            this.textEdit_Quantidade.TabIndex = 3;
            // 
            // textEdit_Unitario
            // 
            this.textEdit_Unitario.Location = new System.Drawing.Point(323, 76);
            this.textEdit_Unitario.Name = "textEdit_Unitario";
            this.textEdit_Unitario.Size = new System.Drawing.Size(121, 20);
            this.textEdit_Unitario.StyleController = this.layoutControl_Principal;
            this.textEdit_Unitario.TabIndex = 4;
            // 
            // labelControl_Valor_Tabela
            // 
            this.labelControl_Valor_Tabela.Location = new System.Drawing.Point(4, 100);
            this.labelControl_Valor_Tabela.Name = "labelControl_Valor_Tabela";
            this.labelControl_Valor_Tabela.Size = new System.Drawing.Size(632, 13);
            this.labelControl_Valor_Tabela.StyleController = this.layoutControl_Principal;
            this.labelControl_Valor_Tabela.TabIndex = 5;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(117, 117);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Properties.MaxLength = 500;
            this.textEdit_Observacoes.Size = new System.Drawing.Size(519, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacoes.TabIndex = 6;
            // 
            // textEdit_Observacoes_Internas
            // 
            this.textEdit_Observacoes_Internas.Location = new System.Drawing.Point(117, 141);
            this.textEdit_Observacoes_Internas.Name = "textEdit_Observacoes_Internas";
            this.textEdit_Observacoes_Internas.Properties.MaxLength = 500;
            this.textEdit_Observacoes_Internas.Size = new System.Drawing.Size(519, 20);
            this.textEdit_Observacoes_Internas.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacoes_Internas.TabIndex = 7;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Contrato,
            this.layoutControlItem_Data,
            this.layoutControlItem_Tecnico,
            this.layoutControlItem_Evento,
            this.layoutControlItem_Hora_Inicio,
            this.layoutControlItem_Hora_Fim,
            this.layoutControlItem_Local,
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Unitario,
            this.layoutControlItem_Valor_Tabela,
            this.layoutControlItem_Observacoes,
            this.layoutControlItem_Observacoes_Internas,
            this.emptySpaceItem2,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(640, 209);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Contrato
            // 
            this.layoutControlItem_Contrato.Control = this.comboBoxEdit_Contrato;
            this.layoutControlItem_Contrato.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Contrato.Name = "layoutControlItem_Contrato";
            this.layoutControlItem_Contrato.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem_Contrato.Text = "Contrato:";
            this.layoutControlItem_Contrato.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem_Data.Text = "Data:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem_Tecnico
            // 
            this.layoutControlItem_Tecnico.Control = this.comboBoxEdit_Tecnico;
            this.layoutControlItem_Tecnico.Location = new System.Drawing.Point(246, 24);
            this.layoutControlItem_Tecnico.Name = "layoutControlItem_Tecnico";
            this.layoutControlItem_Tecnico.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItem_Tecnico.Text = "Técnico:";
            this.layoutControlItem_Tecnico.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tecnico.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Tecnico.TextToControlDistance = 5;
            // 
            // layoutControlItem_Evento
            // 
            this.layoutControlItem_Evento.Control = this.comboBoxEdit_Evento;
            this.layoutControlItem_Evento.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Evento.Name = "layoutControlItem_Evento";
            this.layoutControlItem_Evento.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem_Evento.Text = "Evento:";
            this.layoutControlItem_Evento.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem_Hora_Inicio
            // 
            this.layoutControlItem_Hora_Inicio.Control = this.comboBoxEdit_Hora_Inicio;
            this.layoutControlItem_Hora_Inicio.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Hora_Inicio.Name = "layoutControlItem_Hora_Inicio";
            this.layoutControlItem_Hora_Inicio.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem_Hora_Inicio.Text = "Hora Inicial:";
            this.layoutControlItem_Hora_Inicio.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem_Hora_Fim
            // 
            this.layoutControlItem_Hora_Fim.Control = this.comboBoxEdit_Hora_Fim;
            this.layoutControlItem_Hora_Fim.Location = new System.Drawing.Point(246, 72);
            this.layoutControlItem_Hora_Fim.Name = "layoutControlItem_Hora_Fim";
            this.layoutControlItem_Hora_Fim.Size = new System.Drawing.Size(198, 24);
            this.layoutControlItem_Hora_Fim.Text = "Hora Final:";
            this.layoutControlItem_Hora_Fim.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Hora_Fim.TextSize = new System.Drawing.Size(68, 13);
            this.layoutControlItem_Hora_Fim.TextToControlDistance = 5;
            // 
            // layoutControlItem_Local
            // 
            this.layoutControlItem_Local.Control = this.comboBoxEdit_Local;
            this.layoutControlItem_Local.Location = new System.Drawing.Point(444, 72);
            this.layoutControlItem_Local.Name = "layoutControlItem_Local";
            this.layoutControlItem_Local.Size = new System.Drawing.Size(192, 24);
            this.layoutControlItem_Local.Text = "Local:";
            this.layoutControlItem_Local.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Local.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem_Local.TextToControlDistance = 5;
            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem_Quantidade.Text = "Quantidade:";
            this.layoutControlItem_Quantidade.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem_Unitario
            // 
            this.layoutControlItem_Unitario.Control = this.textEdit_Unitario;
            this.layoutControlItem_Unitario.Location = new System.Drawing.Point(246, 96);
            this.layoutControlItem_Unitario.Name = "layoutControlItem_Unitario";
            this.layoutControlItem_Unitario.Size = new System.Drawing.Size(198, 24);
            this.layoutControlItem_Unitario.Text = "Valor Unitário:";
            this.layoutControlItem_Unitario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Unitario.TextSize = new System.Drawing.Size(68, 13);
            this.layoutControlItem_Unitario.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Tabela
            // 
            this.layoutControlItem_Valor_Tabela.Control = this.labelControl_Valor_Tabela;
            this.layoutControlItem_Valor_Tabela.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Valor_Tabela.Name = "layoutControlItem_Valor_Tabela";
            this.layoutControlItem_Valor_Tabela.Size = new System.Drawing.Size(636, 17);
            this.layoutControlItem_Valor_Tabela.TextVisible = false;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.textEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem_Observacoes.Text = "Observação:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem_Observacoes_Internas
            // 
            this.layoutControlItem_Observacoes_Internas.Control = this.textEdit_Observacoes_Internas;
            this.layoutControlItem_Observacoes_Internas.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem_Observacoes_Internas.Name = "layoutControlItem_Observacoes_Internas";
            this.layoutControlItem_Observacoes_Internas.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem_Observacoes_Internas.Text = "Observação Interna:";
            this.layoutControlItem_Observacoes_Internas.TextSize = new System.Drawing.Size(101, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(444, 96);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(192, 24);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 185);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(636, 20);
            // 
            // frmCALTARIX_Lancamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 209);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCALTARIX_Lancamento";
            this.Text = "Lançamento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tecnico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Evento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Hora_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Hora_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Local.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Internas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tecnico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Local)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Tabela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Contrato;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tecnico;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Evento;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Unitario;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Tabela;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes_Internas;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tecnico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Evento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Hora_Inicio;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Hora_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora_Fim;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Local;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Local;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unitario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Tabela;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Internas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
