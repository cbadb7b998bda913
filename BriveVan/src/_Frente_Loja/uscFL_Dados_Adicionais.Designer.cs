namespace BriveVan._Frente_Loja
{
    partial class uscFL_Dados_Adicionais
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Observacoes_Internas = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Prazo_Entrega = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Contato = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Garantia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Referencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Validade = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Transportadora = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit();
            this.comboBoxEdit_Frete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Transportadora = new DevExpress.XtraEditors.LabelControl();
            this.xtraUserControl_Duplicatas = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes_Internas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Prazo_Entrega = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Garantia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Referencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Validade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Transportadora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Transportadora_Dados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Duplicatas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Internas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prazo_Entrega.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Garantia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Referencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Validade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prazo_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Garantia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Validade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora_Dados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes_Internas);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Prazo_Entrega);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Contato);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Garantia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Referencia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Validade);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Transportadora);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Frete);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Transportadora);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Duplicatas);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1000, 664);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(2, 19);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(496, 109);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 1;
            // 
            // memoEdit_Observacoes_Internas
            // 
            this.memoEdit_Observacoes_Internas.Location = new System.Drawing.Point(502, 19);
            this.memoEdit_Observacoes_Internas.Name = "memoEdit_Observacoes_Internas";
            this.memoEdit_Observacoes_Internas.Size = new System.Drawing.Size(496, 109);
            this.memoEdit_Observacoes_Internas.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes_Internas.TabIndex = 2;
            // 
            // textEdit_Prazo_Entrega
            // 
            this.textEdit_Prazo_Entrega.Location = new System.Drawing.Point(2, 149);
            this.textEdit_Prazo_Entrega.Name = "textEdit_Prazo_Entrega";
            this.textEdit_Prazo_Entrega.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Prazo_Entrega.StyleController = this.layoutControl_Principal;
            this.textEdit_Prazo_Entrega.TabIndex = 3;
            // 
            // textEdit_Contato
            // 
            this.textEdit_Contato.Location = new System.Drawing.Point(252, 149);
            this.textEdit_Contato.Name = "textEdit_Contato";
            this.textEdit_Contato.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Contato.StyleController = this.layoutControl_Principal;
            this.textEdit_Contato.TabIndex = 4;
            // 
            // textEdit_Garantia
            // 
            this.textEdit_Garantia.Location = new System.Drawing.Point(502, 149);
            this.textEdit_Garantia.Name = "textEdit_Garantia";
            this.textEdit_Garantia.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Garantia.StyleController = this.layoutControl_Principal;
            this.textEdit_Garantia.TabIndex = 5;
            // 
            // textEdit_Referencia
            // 
            this.textEdit_Referencia.Location = new System.Drawing.Point(752, 149);
            this.textEdit_Referencia.Name = "textEdit_Referencia";
            this.textEdit_Referencia.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Referencia.StyleController = this.layoutControl_Principal;
            this.textEdit_Referencia.TabIndex = 6;
            // 
            // textEdit_Validade
            // 
            this.textEdit_Validade.Location = new System.Drawing.Point(2, 191);
            this.textEdit_Validade.Name = "textEdit_Validade";
            this.textEdit_Validade.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Validade.StyleController = this.layoutControl_Principal;
            this.textEdit_Validade.TabIndex = 7;
            // 
            // caltarixFiltro_Transportadora
            // 
            this.caltarixFiltro_Transportadora.Transportadora = null;
            this.caltarixFiltro_Transportadora.Location = new System.Drawing.Point(252, 191);
            this.caltarixFiltro_Transportadora.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Transportadora.Name = "caltarixFiltro_Transportadora";
            this.caltarixFiltro_Transportadora.Size = new System.Drawing.Size(446, 20);
            this.caltarixFiltro_Transportadora.TabIndex = 8;
            // 
            // comboBoxEdit_Frete
            // 
            this.comboBoxEdit_Frete.Location = new System.Drawing.Point(702, 191);
            this.comboBoxEdit_Frete.Name = "comboBoxEdit_Frete";
            this.comboBoxEdit_Frete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Frete.Size = new System.Drawing.Size(296, 20);
            this.comboBoxEdit_Frete.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Frete.TabIndex = 9;
            // 
            // labelControl_Transportadora
            // 
            this.labelControl_Transportadora.Location = new System.Drawing.Point(2, 218);
            this.labelControl_Transportadora.Name = "labelControl_Transportadora";
            this.labelControl_Transportadora.Text = "";
            this.labelControl_Transportadora.Size = new System.Drawing.Size(996, 20);
            this.labelControl_Transportadora.StyleController = this.layoutControl_Principal;
            this.labelControl_Transportadora.TabIndex = 10;
            // 
            // xtraUserControl_Duplicatas
            // 
            this.xtraUserControl_Duplicatas.Location = new System.Drawing.Point(2, 263);
            this.xtraUserControl_Duplicatas.Margin = new System.Windows.Forms.Padding(2);
            this.xtraUserControl_Duplicatas.Name = "xtraUserControl_Duplicatas";
            this.xtraUserControl_Duplicatas.Size = new System.Drawing.Size(996, 399);
            this.xtraUserControl_Duplicatas.TabIndex = 11;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Observacoes,
            this.layoutControlItem_Observacoes_Internas,
            this.layoutControlItem_Prazo_Entrega,
            this.layoutControlItem_Contato,
            this.layoutControlItem_Garantia,
            this.layoutControlItem_Referencia,
            this.layoutControlItem_Validade,
            this.layoutControlItem_Transportadora,
            this.layoutControlItem_Frete,
            this.layoutControlItem_Transportadora_Dados,
            this.layoutControlItem_Duplicatas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 664);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Observacoes.MaxSize = new System.Drawing.Size(0, 130);
            this.layoutControlItem_Observacoes.MinSize = new System.Drawing.Size(50, 130);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(500, 130);
            this.layoutControlItem_Observacoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacoes.Text = "Observações";
            this.layoutControlItem_Observacoes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Observacoes_Internas
            // 
            this.layoutControlItem_Observacoes_Internas.Control = this.memoEdit_Observacoes_Internas;
            this.layoutControlItem_Observacoes_Internas.Location = new System.Drawing.Point(500, 0);
            this.layoutControlItem_Observacoes_Internas.MaxSize = new System.Drawing.Size(0, 130);
            this.layoutControlItem_Observacoes_Internas.MinSize = new System.Drawing.Size(50, 130);
            this.layoutControlItem_Observacoes_Internas.Name = "layoutControlItem_Observacoes_Internas";
            this.layoutControlItem_Observacoes_Internas.Size = new System.Drawing.Size(500, 130);
            this.layoutControlItem_Observacoes_Internas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacoes_Internas.Text = "Observações Internas";
            this.layoutControlItem_Observacoes_Internas.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacoes_Internas.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Prazo_Entrega
            // 
            this.layoutControlItem_Prazo_Entrega.Control = this.textEdit_Prazo_Entrega;
            this.layoutControlItem_Prazo_Entrega.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem_Prazo_Entrega.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Prazo_Entrega.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Prazo_Entrega.Name = "layoutControlItem_Prazo_Entrega";
            this.layoutControlItem_Prazo_Entrega.Size = new System.Drawing.Size(250, 42);
            this.layoutControlItem_Prazo_Entrega.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Prazo_Entrega.Text = "Prazo de Entrega";
            this.layoutControlItem_Prazo_Entrega.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Prazo_Entrega.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Contato
            // 
            this.layoutControlItem_Contato.Control = this.textEdit_Contato;
            this.layoutControlItem_Contato.Location = new System.Drawing.Point(250, 130);
            this.layoutControlItem_Contato.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Contato.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Contato.Name = "layoutControlItem_Contato";
            this.layoutControlItem_Contato.Size = new System.Drawing.Size(250, 42);
            this.layoutControlItem_Contato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Contato.Text = "Contato no Cliente";
            this.layoutControlItem_Contato.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Contato.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Garantia
            // 
            this.layoutControlItem_Garantia.Control = this.textEdit_Garantia;
            this.layoutControlItem_Garantia.Location = new System.Drawing.Point(500, 130);
            this.layoutControlItem_Garantia.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Garantia.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Garantia.Name = "layoutControlItem_Garantia";
            this.layoutControlItem_Garantia.Size = new System.Drawing.Size(250, 42);
            this.layoutControlItem_Garantia.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Garantia.Text = "Garantia";
            this.layoutControlItem_Garantia.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Garantia.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Referencia
            // 
            this.layoutControlItem_Referencia.Control = this.textEdit_Referencia;
            this.layoutControlItem_Referencia.Location = new System.Drawing.Point(750, 130);
            this.layoutControlItem_Referencia.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Referencia.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Referencia.Name = "layoutControlItem_Referencia";
            this.layoutControlItem_Referencia.Size = new System.Drawing.Size(250, 42);
            this.layoutControlItem_Referencia.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Referencia.Text = "Referência do Cliente";
            this.layoutControlItem_Referencia.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Referencia.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Validade
            // 
            this.layoutControlItem_Validade.Control = this.textEdit_Validade;
            this.layoutControlItem_Validade.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem_Validade.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Validade.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Validade.Name = "layoutControlItem_Validade";
            this.layoutControlItem_Validade.Size = new System.Drawing.Size(250, 42);
            this.layoutControlItem_Validade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Validade.Text = "Validade";
            this.layoutControlItem_Validade.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Validade.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Transportadora
            // 
            this.layoutControlItem_Transportadora.Control = this.caltarixFiltro_Transportadora;
            this.layoutControlItem_Transportadora.Location = new System.Drawing.Point(250, 172);
            this.layoutControlItem_Transportadora.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Transportadora.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Transportadora.Name = "layoutControlItem_Transportadora";
            this.layoutControlItem_Transportadora.Size = new System.Drawing.Size(450, 42);
            this.layoutControlItem_Transportadora.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Transportadora.Text = "Transportadora";
            this.layoutControlItem_Transportadora.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Transportadora.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Frete
            // 
            this.layoutControlItem_Frete.Control = this.comboBoxEdit_Frete;
            this.layoutControlItem_Frete.Location = new System.Drawing.Point(700, 172);
            this.layoutControlItem_Frete.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Frete.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Frete.Name = "layoutControlItem_Frete";
            this.layoutControlItem_Frete.Size = new System.Drawing.Size(300, 42);
            this.layoutControlItem_Frete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Frete.Text = "Frete por Conta";
            this.layoutControlItem_Frete.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Frete.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Transportadora_Dados
            // 
            this.layoutControlItem_Transportadora_Dados.Control = this.labelControl_Transportadora;
            this.layoutControlItem_Transportadora_Dados.Location = new System.Drawing.Point(0, 214);
            this.layoutControlItem_Transportadora_Dados.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Transportadora_Dados.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Transportadora_Dados.Name = "layoutControlItem_Transportadora_Dados";
            this.layoutControlItem_Transportadora_Dados.Size = new System.Drawing.Size(1000, 30);
            this.layoutControlItem_Transportadora_Dados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Transportadora_Dados.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Transportadora_Dados.TextVisible = false;
            // 
            // layoutControlItem_Duplicatas
            // 
            this.layoutControlItem_Duplicatas.Control = this.xtraUserControl_Duplicatas;
            this.layoutControlItem_Duplicatas.Location = new System.Drawing.Point(0, 244);
            this.layoutControlItem_Duplicatas.Name = "layoutControlItem_Duplicatas";
            this.layoutControlItem_Duplicatas.Size = new System.Drawing.Size(1000, 420);
            this.layoutControlItem_Duplicatas.Text = "Duplicatas do Orçamento";
            this.layoutControlItem_Duplicatas.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Duplicatas.TextSize = new System.Drawing.Size(150, 13);
            // 
            // uscFL_Dados_Adicionais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscFL_Dados_Adicionais";
            this.Size = new System.Drawing.Size(1000, 664);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora_Dados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Validade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Garantia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prazo_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Validade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Referencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Garantia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prazo_Entrega.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Internas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes_Internas;
        private DevExpress.XtraEditors.TextEdit textEdit_Prazo_Entrega;
        private DevExpress.XtraEditors.TextEdit textEdit_Contato;
        private DevExpress.XtraEditors.TextEdit textEdit_Garantia;
        private DevExpress.XtraEditors.TextEdit textEdit_Referencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Validade;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit caltarixFiltro_Transportadora;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Frete;
        private DevExpress.XtraEditors.LabelControl labelControl_Transportadora;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Duplicatas;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Internas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Prazo_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Garantia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Referencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Validade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Transportadora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Transportadora_Dados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duplicatas;
    }
}
