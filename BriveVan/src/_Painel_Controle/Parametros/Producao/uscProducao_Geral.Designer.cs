namespace BriveVan._Painel_Controle.Parametros.Producao {
    partial class uscProducao_Geral {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl_Faturamento = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_PICKING_LOTE = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_OP_DESVIO_MP = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_PRODUCAO_CUSTO_MANUAL = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PRODUCAO_DATA_RETR_BLOCK = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_OP_DESVIO_POSITIVO = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup_Baixa = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Baixa_Tipo_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Baixa_Desvio_MP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Baixa_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Baixa_2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Baixa_3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Baixa_4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Baixa_1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Baixa_2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).BeginInit();
            this.layoutControl_Faturamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_PICKING_LOTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP_DESVIO_MP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRODUCAO_CUSTO_MANUAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OP_DESVIO_POSITIVO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Tipo_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Desvio_MP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Baixa_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Baixa_2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Faturamento
            // 
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_ERP_PICKING_LOTE);
            this.layoutControl_Faturamento.Controls.Add(this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO);
            this.layoutControl_Faturamento.Controls.Add(this.textEdit_OP_DESVIO_MP);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_PRODUCAO_CUSTO_MANUAL);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_PRODUCAO_DATA_RETR_BLOCK);
            this.layoutControl_Faturamento.Controls.Add(this.checkEdit_OP_DESVIO_POSITIVO);
            this.layoutControl_Faturamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Faturamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Faturamento.Name = "layoutControl_Faturamento";
            this.layoutControl_Faturamento.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1090, 1220, 650, 400);
            this.layoutControl_Faturamento.Root = this.Root;
            this.layoutControl_Faturamento.Size = new System.Drawing.Size(716, 451);
            this.layoutControl_Faturamento.TabIndex = 0;
            this.layoutControl_Faturamento.Text = "layoutControl1";
            // 
            // checkEdit_ERP_PICKING_LOTE
            // 
            this.checkEdit_ERP_PICKING_LOTE.Location = new System.Drawing.Point(16, 37);
            this.checkEdit_ERP_PICKING_LOTE.Name = "checkEdit_ERP_PICKING_LOTE";
            this.checkEdit_ERP_PICKING_LOTE.Properties.Caption = "Habilitar seleção de lotes, corridas e números de série durante processo de Picking" +
    "";
            this.checkEdit_ERP_PICKING_LOTE.Size = new System.Drawing.Size(684, 20);
            this.checkEdit_ERP_PICKING_LOTE.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_ERP_PICKING_LOTE.TabIndex = 23;
            // 
            // comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO
            // 
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Location = new System.Drawing.Point(225, 106);
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Name = "comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO";
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Size = new System.Drawing.Size(211, 20);
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.StyleController = this.layoutControl_Faturamento;
            this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.TabIndex = 24;
            // 
            // textEdit_OP_DESVIO_MP
            // 
            this.textEdit_OP_DESVIO_MP.Location = new System.Drawing.Point(225, 226);
            this.textEdit_OP_DESVIO_MP.Name = "textEdit_OP_DESVIO_MP";
            this.textEdit_OP_DESVIO_MP.Size = new System.Drawing.Size(211, 20);
            this.textEdit_OP_DESVIO_MP.StyleController = this.layoutControl_Faturamento;
            this.textEdit_OP_DESVIO_MP.TabIndex = 29;
            this.textEdit_OP_DESVIO_MP.ToolTip = "Duplo clique para alterar. Zero é sem limite. Acima do limite, a baixa pede a diret" +
    "iva Autorizar Desvio de Matéria-Prima acima do Limite.";
            // 
            // checkEdit_PRODUCAO_CUSTO_MANUAL
            // 
            this.checkEdit_PRODUCAO_CUSTO_MANUAL.Location = new System.Drawing.Point(16, 130);
            this.checkEdit_PRODUCAO_CUSTO_MANUAL.Name = "checkEdit_PRODUCAO_CUSTO_MANUAL";
            this.checkEdit_PRODUCAO_CUSTO_MANUAL.Properties.Caption = "Permitir informar o custo unitário do produto fabricado na baixa";
            this.checkEdit_PRODUCAO_CUSTO_MANUAL.Size = new System.Drawing.Size(684, 20);
            this.checkEdit_PRODUCAO_CUSTO_MANUAL.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_PRODUCAO_CUSTO_MANUAL.TabIndex = 25;
            // 
            // checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO
            // 
            this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Location = new System.Drawing.Point(16, 154);
            this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Name = "checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO";
            this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Properties.Caption = "Não considerar serviços no custo do produto fabricado";
            this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Size = new System.Drawing.Size(684, 20);
            this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.TabIndex = 26;
            // 
            // checkEdit_PRODUCAO_DATA_RETR_BLOCK
            // 
            this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.Location = new System.Drawing.Point(16, 178);
            this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.Name = "checkEdit_PRODUCAO_DATA_RETR_BLOCK";
            this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.Properties.Caption = "Impedir baixa com data retroativa (só aceita a data de hoje)";
            this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.Size = new System.Drawing.Size(684, 20);
            this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.TabIndex = 27;
            // 
            // checkEdit_OP_DESVIO_POSITIVO
            // 
            this.checkEdit_OP_DESVIO_POSITIVO.Location = new System.Drawing.Point(16, 202);
            this.checkEdit_OP_DESVIO_POSITIVO.Name = "checkEdit_OP_DESVIO_POSITIVO";
            this.checkEdit_OP_DESVIO_POSITIVO.Properties.Caption = "Permitir produzir quantidade maior que a pendente da programação";
            this.checkEdit_OP_DESVIO_POSITIVO.Size = new System.Drawing.Size(684, 20);
            this.checkEdit_OP_DESVIO_POSITIVO.StyleController = this.layoutControl_Faturamento;
            this.checkEdit_OP_DESVIO_POSITIVO.TabIndex = 28;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlGroup_Baixa});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(716, 451);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 258);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(712, 189);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(712, 69);
            this.layoutControlGroup1.Text = "Processo de Picking";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_ERP_PICKING_LOTE;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(688, 24);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_Baixa
            // 
            this.layoutControlGroup_Baixa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Baixa_Tipo_Custo,
            this.emptySpaceItem_Baixa_1,
            this.layoutControlItem_Baixa_1,
            this.layoutControlItem_Baixa_2,
            this.layoutControlItem_Baixa_3,
            this.layoutControlItem_Baixa_4,
            this.layoutControlItem_Baixa_Desvio_MP,
            this.emptySpaceItem_Baixa_2});
            this.layoutControlGroup_Baixa.Location = new System.Drawing.Point(0, 69);
            this.layoutControlGroup_Baixa.Name = "layoutControlGroup_Baixa";
            this.layoutControlGroup_Baixa.Size = new System.Drawing.Size(712, 189);
            this.layoutControlGroup_Baixa.Text = "Baixa de Programação";
            // 
            // layoutControlItem_Baixa_Tipo_Custo
            // 
            this.layoutControlItem_Baixa_Tipo_Custo.Control = this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO;
            this.layoutControlItem_Baixa_Tipo_Custo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Baixa_Tipo_Custo.MaxSize = new System.Drawing.Size(424, 24);
            this.layoutControlItem_Baixa_Tipo_Custo.MinSize = new System.Drawing.Size(424, 24);
            this.layoutControlItem_Baixa_Tipo_Custo.Name = "layoutControlItem_Baixa_Tipo_Custo";
            this.layoutControlItem_Baixa_Tipo_Custo.Size = new System.Drawing.Size(424, 24);
            this.layoutControlItem_Baixa_Tipo_Custo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Tipo_Custo.Text = "Valorização do produto fabricado:";
            this.layoutControlItem_Baixa_Tipo_Custo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Baixa_Tipo_Custo.TextSize = new System.Drawing.Size(204, 13);
            this.layoutControlItem_Baixa_Tipo_Custo.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Baixa_1
            // 
            this.emptySpaceItem_Baixa_1.Location = new System.Drawing.Point(424, 0);
            this.emptySpaceItem_Baixa_1.Name = "emptySpaceItem_Baixa_1";
            this.emptySpaceItem_Baixa_1.Size = new System.Drawing.Size(264, 24);
            // 
            // layoutControlItem_Baixa_1
            // 
            this.layoutControlItem_Baixa_1.Control = this.checkEdit_PRODUCAO_CUSTO_MANUAL;
            this.layoutControlItem_Baixa_1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Baixa_1.Name = "layoutControlItem_Baixa_1";
            this.layoutControlItem_Baixa_1.Size = new System.Drawing.Size(688, 24);
            this.layoutControlItem_Baixa_1.TextVisible = false;
            // 
            // layoutControlItem_Baixa_2
            // 
            this.layoutControlItem_Baixa_2.Control = this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO;
            this.layoutControlItem_Baixa_2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Baixa_2.Name = "layoutControlItem_Baixa_2";
            this.layoutControlItem_Baixa_2.Size = new System.Drawing.Size(688, 24);
            this.layoutControlItem_Baixa_2.TextVisible = false;
            // 
            // layoutControlItem_Baixa_3
            // 
            this.layoutControlItem_Baixa_3.Control = this.checkEdit_PRODUCAO_DATA_RETR_BLOCK;
            this.layoutControlItem_Baixa_3.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Baixa_3.Name = "layoutControlItem_Baixa_3";
            this.layoutControlItem_Baixa_3.Size = new System.Drawing.Size(688, 24);
            this.layoutControlItem_Baixa_3.TextVisible = false;
            // 
            // layoutControlItem_Baixa_4
            // 
            this.layoutControlItem_Baixa_4.Control = this.checkEdit_OP_DESVIO_POSITIVO;
            this.layoutControlItem_Baixa_4.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Baixa_4.Name = "layoutControlItem_Baixa_4";
            this.layoutControlItem_Baixa_4.Size = new System.Drawing.Size(688, 24);
            this.layoutControlItem_Baixa_4.TextVisible = false;
            // 
            // layoutControlItem_Baixa_Desvio_MP
            // 
            this.layoutControlItem_Baixa_Desvio_MP.Control = this.textEdit_OP_DESVIO_MP;
            this.layoutControlItem_Baixa_Desvio_MP.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Baixa_Desvio_MP.MaxSize = new System.Drawing.Size(424, 24);
            this.layoutControlItem_Baixa_Desvio_MP.MinSize = new System.Drawing.Size(424, 24);
            this.layoutControlItem_Baixa_Desvio_MP.Name = "layoutControlItem_Baixa_Desvio_MP";
            this.layoutControlItem_Baixa_Desvio_MP.Size = new System.Drawing.Size(424, 24);
            this.layoutControlItem_Baixa_Desvio_MP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Baixa_Desvio_MP.Text = "Desvio máximo por matéria-prima (%):";
            this.layoutControlItem_Baixa_Desvio_MP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Baixa_Desvio_MP.TextSize = new System.Drawing.Size(204, 13);
            this.layoutControlItem_Baixa_Desvio_MP.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Baixa_2
            // 
            this.emptySpaceItem_Baixa_2.Location = new System.Drawing.Point(424, 120);
            this.emptySpaceItem_Baixa_2.Name = "emptySpaceItem_Baixa_2";
            this.emptySpaceItem_Baixa_2.Size = new System.Drawing.Size(264, 24);
            // 
            // uscProducao_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Faturamento);
            this.Name = "uscProducao_Geral";
            this.Size = new System.Drawing.Size(716, 451);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).EndInit();
            this.layoutControl_Faturamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_PICKING_LOTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP_DESVIO_MP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRODUCAO_CUSTO_MANUAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRODUCAO_DATA_RETR_BLOCK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OP_DESVIO_POSITIVO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Tipo_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Desvio_MP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Baixa_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Baixa_2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Faturamento;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_PICKING_LOTE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PRODUCAO_BAIXA_TIPO_CUSTO;
        private DevExpress.XtraEditors.TextEdit textEdit_OP_DESVIO_MP;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PRODUCAO_CUSTO_MANUAL;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PRODUCAO_CUSTO_IGNORAR_SERVICO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PRODUCAO_DATA_RETR_BLOCK;
        private DevExpress.XtraEditors.CheckEdit checkEdit_OP_DESVIO_POSITIVO;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Baixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Tipo_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_Desvio_MP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa_4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Baixa_1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Baixa_2;
    }
}
