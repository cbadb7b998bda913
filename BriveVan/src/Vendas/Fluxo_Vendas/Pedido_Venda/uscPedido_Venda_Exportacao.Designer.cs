namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    partial class uscPedido_Venda_Exportacao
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Tipo_Transporte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Tipo_Transporte_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Aviso_Embarque = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Partida = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Embarque_Origem = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Chegada = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Embarque_Destino = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Invoice = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Embarque_Navio = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Condicoes_Adicionais = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Condicoes_Pagamento = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Politica_Reclamacao = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Instrucoes_Pagamento = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Exportacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Tipo_Transporte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Transporte_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso_Embarque = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Partida = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Embarque_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Chegada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Embarque_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Invoice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Embarque_Navio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Condicoes_Adicionais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Condicoes_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Politica_Reclamacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Instrucoes_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Transporte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Transporte_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aviso_Embarque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Partida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Partida.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embarque_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Chegada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Chegada.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embarque_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Invoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Invoice.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embarque_Navio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Condicoes_Adicionais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Condicoes_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Politica_Reclamacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucoes_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Transporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Transporte_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Embarque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Partida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embarque_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chegada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embarque_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embarque_Navio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicoes_Adicionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicoes_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Politica_Reclamacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Transporte);
            this.layoutControl1.Controls.Add(this.textEdit_Tipo_Transporte_Nome);
            this.layoutControl1.Controls.Add(this.textEdit_Aviso_Embarque);
            this.layoutControl1.Controls.Add(this.dateEdit_Partida);
            this.layoutControl1.Controls.Add(this.textEdit_Embarque_Origem);
            this.layoutControl1.Controls.Add(this.dateEdit_Chegada);
            this.layoutControl1.Controls.Add(this.textEdit_Embarque_Destino);
            this.layoutControl1.Controls.Add(this.dateEdit_Invoice);
            this.layoutControl1.Controls.Add(this.textEdit_Embarque_Navio);
            this.layoutControl1.Controls.Add(this.memoEdit_Condicoes_Adicionais);
            this.layoutControl1.Controls.Add(this.memoEdit_Condicoes_Pagamento);
            this.layoutControl1.Controls.Add(this.memoEdit_Politica_Reclamacao);
            this.layoutControl1.Controls.Add(this.memoEdit_Instrucoes_Pagamento);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1047, 770);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Tipo_Transporte
            // 
            this.comboBoxEdit_Tipo_Transporte.Location = new System.Drawing.Point(207, 35);
            this.comboBoxEdit_Tipo_Transporte.Name = "comboBoxEdit_Tipo_Transporte";
            this.comboBoxEdit_Tipo_Transporte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Transporte.Size = new System.Drawing.Size(126, 20);
            this.comboBoxEdit_Tipo_Transporte.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Transporte.TabIndex = 1;
            // 
            // textEdit_Tipo_Transporte_Nome
            // 
            this.textEdit_Tipo_Transporte_Nome.Location = new System.Drawing.Point(337, 35);
            this.textEdit_Tipo_Transporte_Nome.Name = "textEdit_Tipo_Transporte_Nome";
            this.textEdit_Tipo_Transporte_Nome.Size = new System.Drawing.Size(181, 20);
            this.textEdit_Tipo_Transporte_Nome.StyleController = this.layoutControl1;
            this.textEdit_Tipo_Transporte_Nome.TabIndex = 2;
            // 
            // textEdit_Aviso_Embarque
            // 
            this.textEdit_Aviso_Embarque.Location = new System.Drawing.Point(722, 35);
            this.textEdit_Aviso_Embarque.Name = "textEdit_Aviso_Embarque";
            this.textEdit_Aviso_Embarque.Size = new System.Drawing.Size(311, 20);
            this.textEdit_Aviso_Embarque.StyleController = this.layoutControl1;
            this.textEdit_Aviso_Embarque.TabIndex = 3;
            // 
            // dateEdit_Partida
            // 
            this.dateEdit_Partida.EditValue = null;
            this.dateEdit_Partida.Location = new System.Drawing.Point(207, 59);
            this.dateEdit_Partida.Name = "dateEdit_Partida";
            this.dateEdit_Partida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Partida.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Partida.Size = new System.Drawing.Size(311, 20);
            this.dateEdit_Partida.StyleController = this.layoutControl1;
            this.dateEdit_Partida.TabIndex = 4;
            // 
            // textEdit_Embarque_Origem
            // 
            this.textEdit_Embarque_Origem.Location = new System.Drawing.Point(722, 59);
            this.textEdit_Embarque_Origem.Name = "textEdit_Embarque_Origem";
            this.textEdit_Embarque_Origem.Size = new System.Drawing.Size(311, 20);
            this.textEdit_Embarque_Origem.StyleController = this.layoutControl1;
            this.textEdit_Embarque_Origem.TabIndex = 5;
            // 
            // dateEdit_Chegada
            // 
            this.dateEdit_Chegada.EditValue = null;
            this.dateEdit_Chegada.Location = new System.Drawing.Point(207, 83);
            this.dateEdit_Chegada.Name = "dateEdit_Chegada";
            this.dateEdit_Chegada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Chegada.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Chegada.Size = new System.Drawing.Size(311, 20);
            this.dateEdit_Chegada.StyleController = this.layoutControl1;
            this.dateEdit_Chegada.TabIndex = 6;
            // 
            // textEdit_Embarque_Destino
            // 
            this.textEdit_Embarque_Destino.Location = new System.Drawing.Point(722, 83);
            this.textEdit_Embarque_Destino.Name = "textEdit_Embarque_Destino";
            this.textEdit_Embarque_Destino.Size = new System.Drawing.Size(311, 20);
            this.textEdit_Embarque_Destino.StyleController = this.layoutControl1;
            this.textEdit_Embarque_Destino.TabIndex = 7;
            // 
            // dateEdit_Invoice
            // 
            this.dateEdit_Invoice.EditValue = null;
            this.dateEdit_Invoice.Location = new System.Drawing.Point(207, 107);
            this.dateEdit_Invoice.Name = "dateEdit_Invoice";
            this.dateEdit_Invoice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Invoice.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Invoice.Size = new System.Drawing.Size(311, 20);
            this.dateEdit_Invoice.StyleController = this.layoutControl1;
            this.dateEdit_Invoice.TabIndex = 8;
            // 
            // textEdit_Embarque_Navio
            // 
            this.textEdit_Embarque_Navio.Location = new System.Drawing.Point(722, 107);
            this.textEdit_Embarque_Navio.Name = "textEdit_Embarque_Navio";
            this.textEdit_Embarque_Navio.Size = new System.Drawing.Size(311, 20);
            this.textEdit_Embarque_Navio.StyleController = this.layoutControl1;
            this.textEdit_Embarque_Navio.TabIndex = 9;
            // 
            // memoEdit_Condicoes_Adicionais
            // 
            this.memoEdit_Condicoes_Adicionais.Location = new System.Drawing.Point(7, 147);
            this.memoEdit_Condicoes_Adicionais.Name = "memoEdit_Condicoes_Adicionais";
            this.memoEdit_Condicoes_Adicionais.Size = new System.Drawing.Size(511, 68);
            this.memoEdit_Condicoes_Adicionais.StyleController = this.layoutControl1;
            this.memoEdit_Condicoes_Adicionais.TabIndex = 10;
            // 
            // memoEdit_Condicoes_Pagamento
            // 
            this.memoEdit_Condicoes_Pagamento.Location = new System.Drawing.Point(522, 147);
            this.memoEdit_Condicoes_Pagamento.Name = "memoEdit_Condicoes_Pagamento";
            this.memoEdit_Condicoes_Pagamento.Size = new System.Drawing.Size(511, 68);
            this.memoEdit_Condicoes_Pagamento.StyleController = this.layoutControl1;
            this.memoEdit_Condicoes_Pagamento.TabIndex = 11;
            // 
            // memoEdit_Politica_Reclamacao
            // 
            this.memoEdit_Politica_Reclamacao.Location = new System.Drawing.Point(7, 237);
            this.memoEdit_Politica_Reclamacao.Name = "memoEdit_Politica_Reclamacao";
            this.memoEdit_Politica_Reclamacao.Size = new System.Drawing.Size(511, 68);
            this.memoEdit_Politica_Reclamacao.StyleController = this.layoutControl1;
            this.memoEdit_Politica_Reclamacao.TabIndex = 12;
            // 
            // memoEdit_Instrucoes_Pagamento
            // 
            this.memoEdit_Instrucoes_Pagamento.Location = new System.Drawing.Point(522, 237);
            this.memoEdit_Instrucoes_Pagamento.Name = "memoEdit_Instrucoes_Pagamento";
            this.memoEdit_Instrucoes_Pagamento.Size = new System.Drawing.Size(511, 68);
            this.memoEdit_Instrucoes_Pagamento.StyleController = this.layoutControl1;
            this.memoEdit_Instrucoes_Pagamento.TabIndex = 13;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Exportacao,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1047, 770);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Exportacao
            // 
            this.layoutControlGroup_Exportacao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Exportacao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Exportacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Tipo_Transporte,
            this.layoutControlItem_Tipo_Transporte_Nome,
            this.layoutControlItem_Aviso_Embarque,
            this.layoutControlItem_Partida,
            this.layoutControlItem_Embarque_Origem,
            this.layoutControlItem_Chegada,
            this.layoutControlItem_Embarque_Destino,
            this.layoutControlItem_Invoice,
            this.layoutControlItem_Embarque_Navio,
            this.layoutControlItem_Condicoes_Adicionais,
            this.layoutControlItem_Condicoes_Pagamento,
            this.layoutControlItem_Politica_Reclamacao,
            this.layoutControlItem_Instrucoes_Pagamento});
            this.layoutControlGroup_Exportacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Exportacao.Name = "layoutControlGroup_Exportacao";
            this.layoutControlGroup_Exportacao.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Exportacao.Size = new System.Drawing.Size(1047, 307);
            this.layoutControlGroup_Exportacao.Text = "Exportação";
            // 
            // layoutControlItem_Tipo_Transporte
            // 
            this.layoutControlItem_Tipo_Transporte.Control = this.comboBoxEdit_Tipo_Transporte;
            this.layoutControlItem_Tipo_Transporte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Tipo_Transporte.Name = "layoutControlItem_Tipo_Transporte";
            this.layoutControlItem_Tipo_Transporte.Size = new System.Drawing.Size(330, 24);
            this.layoutControlItem_Tipo_Transporte.Text = "Tipo de Transporte (Flight / Shipp):";
            this.layoutControlItem_Tipo_Transporte.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Tipo_Transporte.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Tipo_Transporte.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo_Transporte_Nome
            // 
            this.layoutControlItem_Tipo_Transporte_Nome.Control = this.textEdit_Tipo_Transporte_Nome;
            this.layoutControlItem_Tipo_Transporte_Nome.Location = new System.Drawing.Point(330, 0);
            this.layoutControlItem_Tipo_Transporte_Nome.Name = "layoutControlItem_Tipo_Transporte_Nome";
            this.layoutControlItem_Tipo_Transporte_Nome.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem_Tipo_Transporte_Nome.TextVisible = false;
            // 
            // layoutControlItem_Aviso_Embarque
            // 
            this.layoutControlItem_Aviso_Embarque.Control = this.textEdit_Aviso_Embarque;
            this.layoutControlItem_Aviso_Embarque.Location = new System.Drawing.Point(515, 0);
            this.layoutControlItem_Aviso_Embarque.Name = "layoutControlItem_Aviso_Embarque";
            this.layoutControlItem_Aviso_Embarque.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Aviso_Embarque.Text = "Aviso de Embarque (Waybill/AWB/BL):";
            this.layoutControlItem_Aviso_Embarque.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Aviso_Embarque.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Aviso_Embarque.TextToControlDistance = 5;
            // 
            // layoutControlItem_Partida
            // 
            this.layoutControlItem_Partida.Control = this.dateEdit_Partida;
            this.layoutControlItem_Partida.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Partida.Name = "layoutControlItem_Partida";
            this.layoutControlItem_Partida.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Partida.Text = "Partida (Loading):";
            this.layoutControlItem_Partida.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Partida.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Partida.TextToControlDistance = 5;
            // 
            // layoutControlItem_Embarque_Origem
            // 
            this.layoutControlItem_Embarque_Origem.Control = this.textEdit_Embarque_Origem;
            this.layoutControlItem_Embarque_Origem.Location = new System.Drawing.Point(515, 24);
            this.layoutControlItem_Embarque_Origem.Name = "layoutControlItem_Embarque_Origem";
            this.layoutControlItem_Embarque_Origem.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Embarque_Origem.Text = "Embarque - Origem (Origin):";
            this.layoutControlItem_Embarque_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Embarque_Origem.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Embarque_Origem.TextToControlDistance = 5;
            // 
            // layoutControlItem_Chegada
            // 
            this.layoutControlItem_Chegada.Control = this.dateEdit_Chegada;
            this.layoutControlItem_Chegada.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Chegada.Name = "layoutControlItem_Chegada";
            this.layoutControlItem_Chegada.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Chegada.Text = "Chegada (Arrival):";
            this.layoutControlItem_Chegada.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Chegada.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Chegada.TextToControlDistance = 5;
            // 
            // layoutControlItem_Embarque_Destino
            // 
            this.layoutControlItem_Embarque_Destino.Control = this.textEdit_Embarque_Destino;
            this.layoutControlItem_Embarque_Destino.Location = new System.Drawing.Point(515, 48);
            this.layoutControlItem_Embarque_Destino.Name = "layoutControlItem_Embarque_Destino";
            this.layoutControlItem_Embarque_Destino.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Embarque_Destino.Text = "Embarque - Destino (Destination):";
            this.layoutControlItem_Embarque_Destino.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Embarque_Destino.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Embarque_Destino.TextToControlDistance = 5;
            // 
            // layoutControlItem_Invoice
            // 
            this.layoutControlItem_Invoice.Control = this.dateEdit_Invoice;
            this.layoutControlItem_Invoice.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Invoice.Name = "layoutControlItem_Invoice";
            this.layoutControlItem_Invoice.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Invoice.Text = "Date of Invoice (Sailing):";
            this.layoutControlItem_Invoice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Invoice.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Invoice.TextToControlDistance = 5;
            // 
            // layoutControlItem_Embarque_Navio
            // 
            this.layoutControlItem_Embarque_Navio.Control = this.textEdit_Embarque_Navio;
            this.layoutControlItem_Embarque_Navio.Location = new System.Drawing.Point(515, 72);
            this.layoutControlItem_Embarque_Navio.Name = "layoutControlItem_Embarque_Navio";
            this.layoutControlItem_Embarque_Navio.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem_Embarque_Navio.Text = "Embarque - Navio (Vessel):";
            this.layoutControlItem_Embarque_Navio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Embarque_Navio.TextSize = new System.Drawing.Size(195, 13);
            this.layoutControlItem_Embarque_Navio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Condicoes_Adicionais
            // 
            this.layoutControlItem_Condicoes_Adicionais.Control = this.memoEdit_Condicoes_Adicionais;
            this.layoutControlItem_Condicoes_Adicionais.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Condicoes_Adicionais.Name = "layoutControlItem_Condicoes_Adicionais";
            this.layoutControlItem_Condicoes_Adicionais.Size = new System.Drawing.Size(515, 90);
            this.layoutControlItem_Condicoes_Adicionais.Text = "Condições Adicionais (Aditional Conditions):";
            this.layoutControlItem_Condicoes_Adicionais.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Condicoes_Adicionais.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Condicoes_Adicionais.TextSize = new System.Drawing.Size(240, 13);
            this.layoutControlItem_Condicoes_Adicionais.TextToControlDistance = 5;
            // 
            // layoutControlItem_Condicoes_Pagamento
            // 
            this.layoutControlItem_Condicoes_Pagamento.Control = this.memoEdit_Condicoes_Pagamento;
            this.layoutControlItem_Condicoes_Pagamento.Location = new System.Drawing.Point(515, 96);
            this.layoutControlItem_Condicoes_Pagamento.Name = "layoutControlItem_Condicoes_Pagamento";
            this.layoutControlItem_Condicoes_Pagamento.Size = new System.Drawing.Size(515, 90);
            this.layoutControlItem_Condicoes_Pagamento.Text = "Condições de Pagamento (Payment Requirements):";
            this.layoutControlItem_Condicoes_Pagamento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Condicoes_Pagamento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Condicoes_Pagamento.TextSize = new System.Drawing.Size(240, 13);
            this.layoutControlItem_Condicoes_Pagamento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Politica_Reclamacao
            // 
            this.layoutControlItem_Politica_Reclamacao.Control = this.memoEdit_Politica_Reclamacao;
            this.layoutControlItem_Politica_Reclamacao.Location = new System.Drawing.Point(0, 186);
            this.layoutControlItem_Politica_Reclamacao.Name = "layoutControlItem_Politica_Reclamacao";
            this.layoutControlItem_Politica_Reclamacao.Size = new System.Drawing.Size(515, 90);
            this.layoutControlItem_Politica_Reclamacao.Text = "Política de Reivindicação (Claim Policy):";
            this.layoutControlItem_Politica_Reclamacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Politica_Reclamacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Politica_Reclamacao.TextSize = new System.Drawing.Size(240, 13);
            this.layoutControlItem_Politica_Reclamacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Instrucoes_Pagamento
            // 
            this.layoutControlItem_Instrucoes_Pagamento.Control = this.memoEdit_Instrucoes_Pagamento;
            this.layoutControlItem_Instrucoes_Pagamento.Location = new System.Drawing.Point(515, 186);
            this.layoutControlItem_Instrucoes_Pagamento.Name = "layoutControlItem_Instrucoes_Pagamento";
            this.layoutControlItem_Instrucoes_Pagamento.Size = new System.Drawing.Size(515, 90);
            this.layoutControlItem_Instrucoes_Pagamento.Text = "Instruções de Pagamento (Wire Instructions):";
            this.layoutControlItem_Instrucoes_Pagamento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Instrucoes_Pagamento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Instrucoes_Pagamento.TextSize = new System.Drawing.Size(240, 13);
            this.layoutControlItem_Instrucoes_Pagamento.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 307);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1047, 463);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscPedido_Venda_Exportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscPedido_Venda_Exportacao";
            this.Size = new System.Drawing.Size(1047, 770);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Transporte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo_Transporte_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aviso_Embarque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Partida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Partida.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embarque_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Chegada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Chegada.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embarque_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Invoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Invoice.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Embarque_Navio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Condicoes_Adicionais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Condicoes_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Politica_Reclamacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucoes_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Transporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Transporte_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Embarque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Partida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embarque_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chegada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embarque_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embarque_Navio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicoes_Adicionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicoes_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Politica_Reclamacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Transporte;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo_Transporte_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Aviso_Embarque;
        private DevExpress.XtraEditors.DateEdit dateEdit_Partida;
        private DevExpress.XtraEditors.TextEdit textEdit_Embarque_Origem;
        private DevExpress.XtraEditors.DateEdit dateEdit_Chegada;
        private DevExpress.XtraEditors.TextEdit textEdit_Embarque_Destino;
        private DevExpress.XtraEditors.DateEdit dateEdit_Invoice;
        private DevExpress.XtraEditors.TextEdit textEdit_Embarque_Navio;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Condicoes_Adicionais;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Condicoes_Pagamento;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Politica_Reclamacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Instrucoes_Pagamento;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Exportacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Transporte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Transporte_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso_Embarque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Partida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Embarque_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Chegada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Embarque_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Invoice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Embarque_Navio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicoes_Adicionais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicoes_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Politica_Reclamacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucoes_Pagamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
