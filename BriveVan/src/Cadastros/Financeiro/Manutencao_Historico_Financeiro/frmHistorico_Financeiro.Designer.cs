using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Historico_Financeiro
{
    partial class frmHistorico_Financeiro
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Historico;
        private DevExpress.XtraEditors.TextEdit textEdit_Previa_Historico;
        private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
        private DevExpress.XtraEditors.TextEdit textEdit_Previa_Complemento;
        private DevExpress.XtraEditors.LabelControl labelControl_Formulas;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Legendas;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo_Contabil;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Avisos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Modelos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Formulas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Legendas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo_Contabil;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Avisos;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Historico = new DevExpress.XtraEditors.TextEdit();
            textEdit_Previa_Historico = new DevExpress.XtraEditors.TextEdit();
            textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            textEdit_Previa_Complemento = new DevExpress.XtraEditors.TextEdit();
            labelControl_Formulas = new DevExpress.XtraEditors.LabelControl();
            simpleButton_Legendas = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Codigo_Contabil = new DevExpress.XtraEditors.TextEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            memoEdit_Avisos = new DevExpress.XtraEditors.MemoEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Modelos = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Previa_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Previa_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Formulas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Legendas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Codigo_Contabil = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Avisos = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Historico.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Previa_Historico.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Complemento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Previa_Complemento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo_Contabil.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Avisos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Codigo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Modelos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Complemento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa_Complemento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Formulas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legendas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Codigo_Contabil).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Avisos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            //
            // layoutControl_Principal
            //
            layoutControl_Principal.Controls.Add(textEdit_Codigo);
            layoutControl_Principal.Controls.Add(textEdit_Historico);
            layoutControl_Principal.Controls.Add(textEdit_Previa_Historico);
            layoutControl_Principal.Controls.Add(textEdit_Complemento);
            layoutControl_Principal.Controls.Add(textEdit_Previa_Complemento);
            layoutControl_Principal.Controls.Add(labelControl_Formulas);
            layoutControl_Principal.Controls.Add(simpleButton_Legendas);
            layoutControl_Principal.Controls.Add(textEdit_Codigo_Contabil);
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(memoEdit_Avisos);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(680, 392);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            //
            // textEdit_Codigo
            //
            textEdit_Codigo.Location = new System.Drawing.Point(46, 4);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Properties.ReadOnly = true;
            textEdit_Codigo.Size = new System.Drawing.Size(209, 20);
            textEdit_Codigo.StyleController = layoutControl_Principal;
            textEdit_Codigo.TabIndex = 0;
            textEdit_Codigo.TabStop = false;
            //
            // textEdit_Historico
            //
            textEdit_Historico.Location = new System.Drawing.Point(171, 61);
            textEdit_Historico.Name = "textEdit_Historico";
            textEdit_Historico.Properties.MaxLength = 255;
            textEdit_Historico.Size = new System.Drawing.Size(493, 20);
            textEdit_Historico.StyleController = layoutControl_Principal;
            textEdit_Historico.TabIndex = 1;
            //
            // textEdit_Previa_Historico
            //
            textEdit_Previa_Historico.Location = new System.Drawing.Point(171, 85);
            textEdit_Previa_Historico.Name = "textEdit_Previa_Historico";
            textEdit_Previa_Historico.Properties.ReadOnly = true;
            textEdit_Previa_Historico.Size = new System.Drawing.Size(493, 20);
            textEdit_Previa_Historico.StyleController = layoutControl_Principal;
            textEdit_Previa_Historico.TabIndex = 2;
            textEdit_Previa_Historico.TabStop = false;
            //
            // textEdit_Complemento
            //
            textEdit_Complemento.Location = new System.Drawing.Point(171, 109);
            textEdit_Complemento.Name = "textEdit_Complemento";
            textEdit_Complemento.Properties.MaxLength = 120;
            textEdit_Complemento.Size = new System.Drawing.Size(493, 20);
            textEdit_Complemento.StyleController = layoutControl_Principal;
            textEdit_Complemento.TabIndex = 3;
            //
            // textEdit_Previa_Complemento
            //
            textEdit_Previa_Complemento.Location = new System.Drawing.Point(171, 133);
            textEdit_Previa_Complemento.Name = "textEdit_Previa_Complemento";
            textEdit_Previa_Complemento.Properties.ReadOnly = true;
            textEdit_Previa_Complemento.Size = new System.Drawing.Size(493, 20);
            textEdit_Previa_Complemento.StyleController = layoutControl_Principal;
            textEdit_Previa_Complemento.TabIndex = 4;
            textEdit_Previa_Complemento.TabStop = false;
            //
            // labelControl_Formulas
            //
            labelControl_Formulas.Location = new System.Drawing.Point(16, 157);
            labelControl_Formulas.Name = "labelControl_Formulas";
            labelControl_Formulas.Size = new System.Drawing.Size(425, 13);
            labelControl_Formulas.StyleController = layoutControl_Principal;
            labelControl_Formulas.TabIndex = 5;
            labelControl_Formulas.Text = "Histórico e complemento aceitam fórmulas, trocadas pelos dados do título no movimento.";
            //
            // simpleButton_Legendas
            //
            simpleButton_Legendas.Location = new System.Drawing.Point(445, 157);
            simpleButton_Legendas.Name = "simpleButton_Legendas";
            simpleButton_Legendas.Size = new System.Drawing.Size(219, 22);
            simpleButton_Legendas.StyleController = layoutControl_Principal;
            simpleButton_Legendas.TabIndex = 6;
            simpleButton_Legendas.Text = "Legendas";
            //
            // textEdit_Codigo_Contabil
            //
            textEdit_Codigo_Contabil.Location = new System.Drawing.Point(159, 195);
            textEdit_Codigo_Contabil.Name = "textEdit_Codigo_Contabil";
            textEdit_Codigo_Contabil.Properties.MaxLength = 10;
            textEdit_Codigo_Contabil.Size = new System.Drawing.Size(517, 20);
            textEdit_Codigo_Contabil.StyleController = layoutControl_Principal;
            textEdit_Codigo_Contabil.TabIndex = 7;
            //
            // memoEdit_Observacoes
            //
            memoEdit_Observacoes.Location = new System.Drawing.Point(159, 219);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(517, 42);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 8;
            //
            // memoEdit_Avisos
            //
            memoEdit_Avisos.Location = new System.Drawing.Point(159, 265);
            memoEdit_Avisos.Name = "memoEdit_Avisos";
            memoEdit_Avisos.Properties.ReadOnly = true;
            memoEdit_Avisos.Size = new System.Drawing.Size(517, 123);
            memoEdit_Avisos.StyleController = layoutControl_Principal;
            memoEdit_Avisos.TabIndex = 9;
            memoEdit_Avisos.TabStop = false;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem_Codigo,
            layoutControlGroup_Modelos,
            layoutControlItem_Codigo_Contabil,
            layoutControlItem_Observacoes,
            layoutControlItem_Avisos,
            emptySpaceItem1});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(680, 392);
            Root.TextVisible = false;
            //
            // layoutControlItem_Codigo
            //
            layoutControlItem_Codigo.Control = textEdit_Codigo;
            layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            layoutControlItem_Codigo.Size = new System.Drawing.Size(255, 24);
            layoutControlItem_Codigo.Text = "Código:";
            layoutControlItem_Codigo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Codigo.TextSize = new System.Drawing.Size(37, 13);
            layoutControlItem_Codigo.TextToControlDistance = 5;
            //
            // layoutControlGroup_Modelos
            //
            layoutControlGroup_Modelos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem_Historico,
            layoutControlItem_Previa_Historico,
            layoutControlItem_Complemento,
            layoutControlItem_Previa_Complemento,
            layoutControlItem_Formulas,
            layoutControlItem_Legendas});
            layoutControlGroup_Modelos.Location = new System.Drawing.Point(0, 24);
            layoutControlGroup_Modelos.Name = "layoutControlGroup_Modelos";
            layoutControlGroup_Modelos.Size = new System.Drawing.Size(676, 167);
            layoutControlGroup_Modelos.Text = "Textos do extrato e da exportação contábil";
            //
            // layoutControlItem_Historico
            //
            layoutControlItem_Historico.Control = textEdit_Historico;
            layoutControlItem_Historico.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            layoutControlItem_Historico.Size = new System.Drawing.Size(652, 24);
            layoutControlItem_Historico.Text = "Histórico (extrato):";
            layoutControlItem_Historico.TextSize = new System.Drawing.Size(143, 13);
            //
            // layoutControlItem_Previa_Historico
            //
            layoutControlItem_Previa_Historico.Control = textEdit_Previa_Historico;
            layoutControlItem_Previa_Historico.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Previa_Historico.Name = "layoutControlItem_Previa_Historico";
            layoutControlItem_Previa_Historico.Size = new System.Drawing.Size(652, 24);
            layoutControlItem_Previa_Historico.Text = "Como vai sair:";
            layoutControlItem_Previa_Historico.TextSize = new System.Drawing.Size(143, 13);
            //
            // layoutControlItem_Complemento
            //
            layoutControlItem_Complemento.Control = textEdit_Complemento;
            layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            layoutControlItem_Complemento.Size = new System.Drawing.Size(652, 24);
            layoutControlItem_Complemento.Text = "Complemento (contabilidade):";
            layoutControlItem_Complemento.TextSize = new System.Drawing.Size(143, 13);
            //
            // layoutControlItem_Previa_Complemento
            //
            layoutControlItem_Previa_Complemento.Control = textEdit_Previa_Complemento;
            layoutControlItem_Previa_Complemento.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Previa_Complemento.Name = "layoutControlItem_Previa_Complemento";
            layoutControlItem_Previa_Complemento.Size = new System.Drawing.Size(652, 24);
            layoutControlItem_Previa_Complemento.Text = "Como vai sair:";
            layoutControlItem_Previa_Complemento.TextSize = new System.Drawing.Size(143, 13);
            //
            // layoutControlItem_Formulas
            //
            layoutControlItem_Formulas.Control = labelControl_Formulas;
            layoutControlItem_Formulas.Location = new System.Drawing.Point(0, 96);
            layoutControlItem_Formulas.Name = "layoutControlItem_Formulas";
            layoutControlItem_Formulas.Size = new System.Drawing.Size(429, 26);
            layoutControlItem_Formulas.TextVisible = false;
            //
            // layoutControlItem_Legendas
            //
            layoutControlItem_Legendas.Control = simpleButton_Legendas;
            layoutControlItem_Legendas.Location = new System.Drawing.Point(429, 96);
            layoutControlItem_Legendas.Name = "layoutControlItem_Legendas";
            layoutControlItem_Legendas.Size = new System.Drawing.Size(223, 26);
            layoutControlItem_Legendas.TextVisible = false;
            //
            // layoutControlItem_Codigo_Contabil
            //
            layoutControlItem_Codigo_Contabil.Control = textEdit_Codigo_Contabil;
            layoutControlItem_Codigo_Contabil.Location = new System.Drawing.Point(0, 191);
            layoutControlItem_Codigo_Contabil.Name = "layoutControlItem_Codigo_Contabil";
            layoutControlItem_Codigo_Contabil.Size = new System.Drawing.Size(676, 24);
            layoutControlItem_Codigo_Contabil.Text = "Código do histórico contábil:";
            layoutControlItem_Codigo_Contabil.TextSize = new System.Drawing.Size(143, 13);
            //
            // layoutControlItem_Observacoes
            //
            layoutControlItem_Observacoes.Control = memoEdit_Observacoes;
            layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 215);
            layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            layoutControlItem_Observacoes.Size = new System.Drawing.Size(676, 46);
            layoutControlItem_Observacoes.Text = "Observações:";
            layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(143, 13);
            //
            // layoutControlItem_Avisos
            //
            layoutControlItem_Avisos.Control = memoEdit_Avisos;
            layoutControlItem_Avisos.Location = new System.Drawing.Point(0, 261);
            layoutControlItem_Avisos.Name = "layoutControlItem_Avisos";
            layoutControlItem_Avisos.Size = new System.Drawing.Size(676, 127);
            layoutControlItem_Avisos.Text = "Atenção:";
            layoutControlItem_Avisos.TextSize = new System.Drawing.Size(143, 13);
            //
            // caltarixValidacao
            //
            caltarixValidacao.CALTARIX_ParentForm = null;
            //
            // emptySpaceItem1
            //
            emptySpaceItem1.Location = new System.Drawing.Point(255, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(421, 24);
            //
            // frmHistorico_Financeiro
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(680, 392);
            Controls.Add(layoutControl_Principal);
            Name = "frmHistorico_Financeiro";
            Text = "Histórico Financeiro";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Historico.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Previa_Historico.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Complemento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Previa_Complemento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo_Contabil.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Avisos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Codigo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Modelos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Complemento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa_Complemento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Formulas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Legendas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Codigo_Contabil).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Avisos).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
