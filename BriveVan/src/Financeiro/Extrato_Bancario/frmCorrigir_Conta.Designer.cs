namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class frmCorrigir_Conta : DevExpress.XtraEditors.XtraForm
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
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Conta_Atual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Situacao = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Historico = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Outra_Perna = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Conta_Destino = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Movimento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta_Atual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Outra_Perna = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Correcao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Outra_Perna.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outra_Perna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Correcao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Destino)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Conta_Atual);
            this.layoutControl_Main.Controls.Add(this.textEdit_Data);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Main.Controls.Add(this.textEdit_Situacao);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico);
            this.layoutControl_Main.Controls.Add(this.textEdit_Outra_Perna);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Destino);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(560, 224);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Conta_Atual
            // 
            this.textEdit_Conta_Atual.Location = new System.Drawing.Point(128, 36);
            this.textEdit_Conta_Atual.Name = "textEdit_Conta_Atual";
            this.textEdit_Conta_Atual.Properties.ReadOnly = true;
            this.textEdit_Conta_Atual.Size = new System.Drawing.Size(422, 20);
            this.textEdit_Conta_Atual.StyleController = this.layoutControl_Main;
            this.textEdit_Conta_Atual.TabIndex = 1;
            this.textEdit_Conta_Atual.TabStop = false;
            // 
            // textEdit_Data
            // 
            this.textEdit_Data.Location = new System.Drawing.Point(128, 60);
            this.textEdit_Data.Name = "textEdit_Data";
            this.textEdit_Data.Properties.ReadOnly = true;
            this.textEdit_Data.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Data.StyleController = this.layoutControl_Main;
            this.textEdit_Data.TabIndex = 2;
            this.textEdit_Data.TabStop = false;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(301, 60);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(249, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 3;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(128, 84);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.ReadOnly = true;
            this.textEdit_Valor.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Main;
            this.textEdit_Valor.TabIndex = 4;
            this.textEdit_Valor.TabStop = false;
            // 
            // textEdit_Situacao
            // 
            this.textEdit_Situacao.Location = new System.Drawing.Point(301, 84);
            this.textEdit_Situacao.Name = "textEdit_Situacao";
            this.textEdit_Situacao.Properties.ReadOnly = true;
            this.textEdit_Situacao.Size = new System.Drawing.Size(249, 20);
            this.textEdit_Situacao.StyleController = this.layoutControl_Main;
            this.textEdit_Situacao.TabIndex = 5;
            this.textEdit_Situacao.TabStop = false;
            // 
            // memoEdit_Historico
            // 
            this.memoEdit_Historico.Location = new System.Drawing.Point(128, 108);
            this.memoEdit_Historico.Name = "memoEdit_Historico";
            this.memoEdit_Historico.Properties.ReadOnly = true;
            this.memoEdit_Historico.Size = new System.Drawing.Size(422, 36);
            this.memoEdit_Historico.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico.TabIndex = 6;
            this.memoEdit_Historico.TabStop = false;
            // 
            // textEdit_Outra_Perna
            // 
            this.textEdit_Outra_Perna.Location = new System.Drawing.Point(128, 148);
            this.textEdit_Outra_Perna.Name = "textEdit_Outra_Perna";
            this.textEdit_Outra_Perna.Properties.ReadOnly = true;
            this.textEdit_Outra_Perna.Size = new System.Drawing.Size(422, 20);
            this.textEdit_Outra_Perna.StyleController = this.layoutControl_Main;
            this.textEdit_Outra_Perna.TabIndex = 7;
            this.textEdit_Outra_Perna.TabStop = false;
            // 
            // caltarixFiltro_Conta_Destino
            // 
            this.caltarixFiltro_Conta_Destino.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Destino.Location = new System.Drawing.Point(128, 199);
            this.caltarixFiltro_Conta_Destino.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Destino.Name = "caltarixFiltro_Conta_Destino";
            this.caltarixFiltro_Conta_Destino.Size = new System.Drawing.Size(422, 20);
            this.caltarixFiltro_Conta_Destino.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Movimento,
            this.layoutControlGroup_Correcao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(560, 224);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Movimento
            // 
            this.layoutControlGroup_Movimento.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Movimento.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Movimento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta_Atual,
            this.layoutControlItem_Data,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Historico,
            this.layoutControlItem_Outra_Perna});
            this.layoutControlGroup_Movimento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Movimento.Name = "layoutControlGroup_Movimento";
            this.layoutControlGroup_Movimento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Movimento.Size = new System.Drawing.Size(550, 163);
            this.layoutControlGroup_Movimento.Text = "Movimento";
            // 
            // layoutControlItem_Conta_Atual
            // 
            this.layoutControlItem_Conta_Atual.Control = this.textEdit_Conta_Atual;
            this.layoutControlItem_Conta_Atual.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta_Atual.Name = "layoutControlItem_Conta_Atual";
            this.layoutControlItem_Conta_Atual.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Conta_Atual.Text = "Conta atual:";
            this.layoutControlItem_Conta_Atual.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.textEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Data.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Data.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data.Text = "Data no extrato:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(228, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Documento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Valor.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Valor.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.textEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(228, 48);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Situacao.Text = "Situação:";
            this.layoutControlItem_Situacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Situacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Historico
            // 
            this.layoutControlItem_Historico.Control = this.memoEdit_Historico;
            this.layoutControlItem_Historico.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Historico.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem_Historico.MinSize = new System.Drawing.Size(132, 40);
            this.layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            this.layoutControlItem_Historico.Size = new System.Drawing.Size(544, 40);
            this.layoutControlItem_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico.Text = "Histórico:";
            this.layoutControlItem_Historico.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Outra_Perna
            // 
            this.layoutControlItem_Outra_Perna.Control = this.textEdit_Outra_Perna;
            this.layoutControlItem_Outra_Perna.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem_Outra_Perna.Name = "layoutControlItem_Outra_Perna";
            this.layoutControlItem_Outra_Perna.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Outra_Perna.Text = "Outra perna em:";
            this.layoutControlItem_Outra_Perna.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup_Correcao
            // 
            this.layoutControlGroup_Correcao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Correcao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Correcao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta_Destino});
            this.layoutControlGroup_Correcao.Location = new System.Drawing.Point(0, 163);
            this.layoutControlGroup_Correcao.Name = "layoutControlGroup_Correcao";
            this.layoutControlGroup_Correcao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Correcao.Size = new System.Drawing.Size(550, 51);
            this.layoutControlGroup_Correcao.Text = "Correção";
            // 
            // layoutControlItem_Conta_Destino
            // 
            this.layoutControlItem_Conta_Destino.Control = this.caltarixFiltro_Conta_Destino;
            this.layoutControlItem_Conta_Destino.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta_Destino.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Destino.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Destino.Name = "layoutControlItem_Conta_Destino";
            this.layoutControlItem_Conta_Destino.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Conta_Destino.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Destino.Text = "Conta certa:";
            this.layoutControlItem_Conta_Destino.TextSize = new System.Drawing.Size(106, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmCorrigir_Conta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 224);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmCorrigir_Conta";
            this.Text = "Corrigir Conta do Movimento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Outra_Perna.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outra_Perna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Correcao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Destino)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta_Atual;
        private DevExpress.XtraEditors.TextEdit textEdit_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Situacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico;
        private DevExpress.XtraEditors.TextEdit textEdit_Outra_Perna;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Destino;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Atual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Outra_Perna;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Correcao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Destino;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
