namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    partial class frmAtividade_Dicionario_Novo
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Apon_Inicio;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Obrigatorio;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Padrao;
        private DevExpress.XtraEditors.TextEdit textEdit_Mascara;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Apon_Inicio = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Obrigatorio = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Valor_Padrao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Mascara = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mascara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Padrao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Obrigatorio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apon_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Apon_Inicio);
            this.layoutControl1.Controls.Add(this.checkEdit_Obrigatorio);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Padrao);
            this.layoutControl1.Controls.Add(this.textEdit_Mascara);
            this.layoutControl1.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(629, 258);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(629, 258);
            this.Root.TextVisible = false;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(115, 12);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(502, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Nome;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(609, 24);
            this.layoutControlItem1.Text = "Nome do Campo";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(91, 13);
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(115, 36);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(502, 76);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEdit_Observacoes;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(609, 80);
            this.layoutControlItem2.Text = "Descrição de Uso:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(91, 13);
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "TEXTO";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(115, 116);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TEXTO", "Texto"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NUMERO", "Número"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DATA", "Data e Hora"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("BOOL", "Verdadeiro ou Falso")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(502, 34);
            this.radioGroup_Tipo.StyleController = this.layoutControl1;
            this.radioGroup_Tipo.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioGroup_Tipo;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(157, 38);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(609, 38);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Tipo de Dados:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(91, 13);
            // 
            // textEdit_Mascara
            // 
            this.textEdit_Mascara.Location = new System.Drawing.Point(115, 154);
            this.textEdit_Mascara.Name = "textEdit_Mascara";
            this.textEdit_Mascara.Size = new System.Drawing.Size(197, 20);
            this.textEdit_Mascara.StyleController = this.layoutControl1;
            this.textEdit_Mascara.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Mascara;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 142);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(304, 24);
            this.layoutControlItem4.Text = "Máscara Numérica:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(91, 13);
            // 
            // textEdit_Valor_Padrao
            // 
            this.textEdit_Valor_Padrao.Location = new System.Drawing.Point(115, 178);
            this.textEdit_Valor_Padrao.Name = "textEdit_Valor_Padrao";
            this.textEdit_Valor_Padrao.Size = new System.Drawing.Size(502, 20);
            this.textEdit_Valor_Padrao.StyleController = this.layoutControl1;
            this.textEdit_Valor_Padrao.TabIndex = 8;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Valor_Padrao;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 166);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(609, 24);
            this.layoutControlItem5.Text = "Valor Padrão:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(91, 13);
            // 
            // checkEdit_Obrigatorio
            // 
            this.checkEdit_Obrigatorio.Location = new System.Drawing.Point(12, 202);
            this.checkEdit_Obrigatorio.Name = "checkEdit_Obrigatorio";
            this.checkEdit_Obrigatorio.Properties.Caption = "O preenchimento deste campo é OBRIGATÓRIO";
            this.checkEdit_Obrigatorio.Size = new System.Drawing.Size(605, 20);
            this.checkEdit_Obrigatorio.StyleController = this.layoutControl1;
            this.checkEdit_Obrigatorio.TabIndex = 9;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_Obrigatorio;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(609, 24);
            this.layoutControlItem6.TextVisible = false;
            // 
            // checkEdit_Apon_Inicio
            // 
            this.checkEdit_Apon_Inicio.Location = new System.Drawing.Point(12, 226);
            this.checkEdit_Apon_Inicio.Name = "checkEdit_Apon_Inicio";
            this.checkEdit_Apon_Inicio.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkEdit_Apon_Inicio.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Apon_Inicio.Properties.Caption = "Coletar informação no INÍCIO do apontamento";
            this.checkEdit_Apon_Inicio.Size = new System.Drawing.Size(605, 20);
            this.checkEdit_Apon_Inicio.StyleController = this.layoutControl1;
            this.checkEdit_Apon_Inicio.TabIndex = 10;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_Apon_Inicio;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 214);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(609, 24);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(304, 142);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(305, 24);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmAtividade_Dicionario_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 258);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmAtividade_Dicionario_Novo";
            this.Text = "Dicionário Personalizado de Coleta";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mascara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Padrao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Obrigatorio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apon_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
