namespace BriveVan.Financeiro.CNAB
{
    partial class frmRetorno_Cobranca_Tarifa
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

        #region ::WINFORM DESIGNER::

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Explicacao = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Fornecedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.caltarixFiltro_Plano_Contas = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.comboBoxEdit_Tipo_Pagamento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixCentroCustoReceita = new BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita();
            this.comboBoxEdit_Movimento_Baixa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Explicacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Plano_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Centro_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Fim = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Movimento_Baixa = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Baixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Baixa)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.labelControl_Explicacao);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Fornecedor);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Plano_Contas);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.layoutControl_Main.Controls.Add(this.caltarixCentroCustoReceita);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Movimento_Baixa);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(640, 300);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // labelControl_Explicacao
            // 
            this.labelControl_Explicacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseControlHeight;
            this.labelControl_Explicacao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Explicacao.Name = "labelControl_Explicacao";
            this.labelControl_Explicacao.Size = new System.Drawing.Size(616, 104);
            this.labelControl_Explicacao.StyleController = this.layoutControl_Main;
            this.labelControl_Explicacao.TabIndex = 0;
            this.labelControl_Explicacao.Text = "O banco informa no retorno a tarifa de cada boleto (registro, baixa, liquidação). Com \"Lançar a tarifa como título a pagar\" marcado na tela de retorno, o processamento cria um título a pagar contra o banco para cada dia de tarifa, com estes parâmetros.\r\n\r\nQuando o banco cobra a tarifa à parte (o débito aparece separado no extrato), o título nasce em aberto e é baixado na conciliação, junto com esse débito. Quando o banco já desconta a tarifa do valor pago (Itaú), o título nasce baixado na conta de crédito pelo movimento \"Baixa da tarifa\", e a conta fica igual ao extrato.\r\n\r\nCom a opção desmarcada, nenhum título é criado: a tarifa fica só registrada no histórico CNAB de cada título a receber, e o débito do banco segue lançado como hoje.";
            // 
            // caltarixFiltro_Fornecedor
            // 
            this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(130, 120);
            this.caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            this.caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(498, 20);
            this.caltarixFiltro_Fornecedor.TabIndex = 1;
            // 
            // caltarixFiltro_Plano_Contas
            // 
            this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Plano_Contas.Location = new System.Drawing.Point(130, 144);
            this.caltarixFiltro_Plano_Contas.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas.Name = "caltarixFiltro_Plano_Contas";
            this.caltarixFiltro_Plano_Contas.Size = new System.Drawing.Size(498, 20);
            this.caltarixFiltro_Plano_Contas.TabIndex = 2;
            // 
            // comboBoxEdit_Tipo_Pagamento
            // 
            this.comboBoxEdit_Tipo_Pagamento.Location = new System.Drawing.Point(130, 168);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Pagamento.Size = new System.Drawing.Size(498, 20);
            this.comboBoxEdit_Tipo_Pagamento.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 3;
            // 
            // caltarixCentroCustoReceita
            // 
            this.caltarixCentroCustoReceita.CALTARIX_ReadOnly = false;
            this.caltarixCentroCustoReceita.Location = new System.Drawing.Point(130, 192);
            this.caltarixCentroCustoReceita.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixCentroCustoReceita.Name = "caltarixCentroCustoReceita";
            this.caltarixCentroCustoReceita.Size = new System.Drawing.Size(498, 20);
            this.caltarixCentroCustoReceita.TabIndex = 4;
            // 
            // comboBoxEdit_Movimento_Baixa
            // 
            this.comboBoxEdit_Movimento_Baixa.Location = new System.Drawing.Point(130, 216);
            this.comboBoxEdit_Movimento_Baixa.Name = "comboBoxEdit_Movimento_Baixa";
            this.comboBoxEdit_Movimento_Baixa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Movimento_Baixa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Movimento_Baixa.Size = new System.Drawing.Size(498, 20);
            this.comboBoxEdit_Movimento_Baixa.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Movimento_Baixa.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Explicacao,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Plano_Contas,
            this.layoutControlItem_Tipo_Pagamento,
            this.layoutControlItem_Centro_Custo,
            this.layoutControlItem_Movimento_Baixa,
            this.emptySpaceItem_Fim});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 300);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Explicacao
            // 
            this.layoutControlItem_Explicacao.Control = this.labelControl_Explicacao;
            this.layoutControlItem_Explicacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Explicacao.Name = "layoutControlItem_Explicacao";
            this.layoutControlItem_Explicacao.Size = new System.Drawing.Size(620, 108);
            this.layoutControlItem_Explicacao.TextVisible = false;
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Fornecedor.Text = "Fornecedor (banco):";
            this.layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Plano_Contas
            // 
            this.layoutControlItem_Plano_Contas.Control = this.caltarixFiltro_Plano_Contas;
            this.layoutControlItem_Plano_Contas.Location = new System.Drawing.Point(0, 132);
            this.layoutControlItem_Plano_Contas.Name = "layoutControlItem_Plano_Contas";
            this.layoutControlItem_Plano_Contas.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Plano_Contas.Text = "Plano de contas:";
            this.layoutControlItem_Plano_Contas.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Tipo_Pagamento
            // 
            this.layoutControlItem_Tipo_Pagamento.Control = this.comboBoxEdit_Tipo_Pagamento;
            this.layoutControlItem_Tipo_Pagamento.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem_Tipo_Pagamento.Name = "layoutControlItem_Tipo_Pagamento";
            this.layoutControlItem_Tipo_Pagamento.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Tipo_Pagamento.Text = "Tipo de pagamento:";
            this.layoutControlItem_Tipo_Pagamento.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Centro_Custo
            // 
            this.layoutControlItem_Centro_Custo.Control = this.caltarixCentroCustoReceita;
            this.layoutControlItem_Centro_Custo.Location = new System.Drawing.Point(0, 180);
            this.layoutControlItem_Centro_Custo.Name = "layoutControlItem_Centro_Custo";
            this.layoutControlItem_Centro_Custo.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Centro_Custo.Text = "Centro de custo:";
            this.layoutControlItem_Centro_Custo.TextSize = new System.Drawing.Size(106, 13);
            // 
            // emptySpaceItem_Fim
            // 
            this.emptySpaceItem_Fim.AllowHotTrack = false;
            this.emptySpaceItem_Fim.Location = new System.Drawing.Point(0, 228);
            this.emptySpaceItem_Fim.Name = "emptySpaceItem_Fim";
            this.emptySpaceItem_Fim.Size = new System.Drawing.Size(620, 52);
            this.emptySpaceItem_Fim.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Movimento_Baixa
            // 
            this.layoutControlItem_Movimento_Baixa.Control = this.comboBoxEdit_Movimento_Baixa;
            this.layoutControlItem_Movimento_Baixa.Location = new System.Drawing.Point(0, 204);
            this.layoutControlItem_Movimento_Baixa.Name = "layoutControlItem_Movimento_Baixa";
            this.layoutControlItem_Movimento_Baixa.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Movimento_Baixa.Text = "Baixa da tarifa:";
            this.layoutControlItem_Movimento_Baixa.TextSize = new System.Drawing.Size(106, 13);
            // 
            // frmRetorno_Cobranca_Tarifa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmRetorno_Cobranca_Tarifa";
            this.Text = "Parâmetros da Tarifa do Retorno";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Baixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Baixa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Explicacao;
        private Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
        private Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita caltarixCentroCustoReceita;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Explicacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Centro_Custo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Fim;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento_Baixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento_Baixa;
    }
}
