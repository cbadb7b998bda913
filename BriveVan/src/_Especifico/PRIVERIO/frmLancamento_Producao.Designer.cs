namespace BriveVan._Especifico.PRIVERIO
{
    partial class frmLancamento_Producao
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
            this.ribbon_Producao = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.uscFiltro_Produto_Persistencia_Simples_Produto = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.evranoTextEditNumero_Saida = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Entrada = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Perda = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Producao = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoCadastro_Producao = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Producao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Producao
            // 
            this.ribbon_Producao.ApplicationIcon = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbon_Producao.ExpandCollapseItem.Id = 0;
            this.ribbon_Producao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Producao.ExpandCollapseItem,
            this.barButtonItem_Salvar,
            this.barButtonItem_Fechar});
            this.ribbon_Producao.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Producao.MaxItemId = 3;
            this.ribbon_Producao.Name = "ribbon_Producao";
            this.ribbon_Producao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Producao.Size = new System.Drawing.Size(599, 144);
            this.ribbon_Producao.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Lançar";
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 2;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Lançamento";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Produção";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 372);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Producao;
            this.ribbonStatusBar.Size = new System.Drawing.Size(599, 31);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.textEdit_Observacoes);
            this.panelControl1.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Produto);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.dateEdit_Data);
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Saida);
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Entrada);
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Perda);
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Producao);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 144);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(599, 228);
            this.panelControl1.TabIndex = 2;
            // 
            // uscFiltro_Produto_Persistencia_Simples_Produto
            // 
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Location = new System.Drawing.Point(151, 7);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Name = "uscFiltro_Produto_Persistencia_Simples_Produto";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Size = new System.Drawing.Size(443, 20);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.TabIndex = 0;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Tag = "";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 145);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(87, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Diferença (Saída):";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 121);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(99, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Diferença (Entrada):";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 97);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(128, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Perda de Produção do Dia:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 73);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(82, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Produção do Dia:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Location = new System.Drawing.Point(13, 10);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Produto:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(13, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Data do Lançamento:";
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(151, 33);
            this.dateEdit_Data.MenuManager = this.ribbon_Producao;
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_Data.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Data.TabIndex = 1;
            this.dateEdit_Data.Tag = "#V#";
            // 
            // evranoTextEditNumero_Saida
            // 
            this.evranoTextEditNumero_Saida.Location = new System.Drawing.Point(151, 142);
            this.evranoTextEditNumero_Saida.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Saida.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Saida.Name = "evranoTextEditNumero_Saida";
            this.evranoTextEditNumero_Saida.ReadOnly = false;
            this.evranoTextEditNumero_Saida.Size = new System.Drawing.Size(138, 20);
            this.evranoTextEditNumero_Saida.TabIndex = 5;
            this.evranoTextEditNumero_Saida.Tag = "#V#";
            this.evranoTextEditNumero_Saida.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_Entrada
            // 
            this.evranoTextEditNumero_Entrada.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evranoTextEditNumero_Entrada.Location = new System.Drawing.Point(151, 118);
            this.evranoTextEditNumero_Entrada.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Entrada.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Entrada.Name = "evranoTextEditNumero_Entrada";
            this.evranoTextEditNumero_Entrada.ReadOnly = false;
            this.evranoTextEditNumero_Entrada.Size = new System.Drawing.Size(138, 20);
            this.evranoTextEditNumero_Entrada.TabIndex = 4;
            this.evranoTextEditNumero_Entrada.Tag = "#V#";
            this.evranoTextEditNumero_Entrada.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_Perda
            // 
            this.evranoTextEditNumero_Perda.Location = new System.Drawing.Point(151, 94);
            this.evranoTextEditNumero_Perda.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Perda.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Perda.Name = "evranoTextEditNumero_Perda";
            this.evranoTextEditNumero_Perda.ReadOnly = false;
            this.evranoTextEditNumero_Perda.Size = new System.Drawing.Size(138, 20);
            this.evranoTextEditNumero_Perda.TabIndex = 3;
            this.evranoTextEditNumero_Perda.Tag = "#V#";
            this.evranoTextEditNumero_Perda.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_Producao
            // 
            this.evranoTextEditNumero_Producao.Location = new System.Drawing.Point(151, 70);
            this.evranoTextEditNumero_Producao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Producao.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Producao.Name = "evranoTextEditNumero_Producao";
            this.evranoTextEditNumero_Producao.ReadOnly = false;
            this.evranoTextEditNumero_Producao.Size = new System.Drawing.Size(138, 20);
            this.evranoTextEditNumero_Producao.TabIndex = 2;
            this.evranoTextEditNumero_Producao.Tag = "#V#";
            this.evranoTextEditNumero_Producao.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoCadastro_Producao
            // 
            this.evranoCadastro_Producao.Chave = "";
            this.evranoCadastro_Producao.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            this.evranoCadastro_Producao.Form_Posicao_Zero = true;
            this.evranoCadastro_Producao.Permitir_Alterar_Codigo = false;
            this.evranoCadastro_Producao.RibbonControl_Controlado = null;
            this.evranoCadastro_Producao.Tamanho_Codigo = 0;
            this.evranoCadastro_Producao.Tecla_Atalho_Buscar = System.Windows.Forms.Keys.F3;
            this.evranoCadastro_Producao.TextEdit_Codigo = null;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(151, 176);
            this.textEdit_Observacoes.MenuManager = this.ribbon_Producao;
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Size = new System.Drawing.Size(443, 20);
            this.textEdit_Observacoes.TabIndex = 6;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 179);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(67, 13);
            this.labelControl7.TabIndex = 4;
            this.labelControl7.Text = "Observações:";
            // 
            // frmLancamento_Producao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 403);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Producao);
            this.Name = "frmLancamento_Producao";
            this.Ribbon = this.ribbon_Producao;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Lançamento de Produção";
            this.Load += new System.EventHandler(this.frmLancamento_Producao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Producao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Producao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Producao;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Perda;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Saida;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Entrada;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Producao;
        private Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Produto;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl7;
    }
}
