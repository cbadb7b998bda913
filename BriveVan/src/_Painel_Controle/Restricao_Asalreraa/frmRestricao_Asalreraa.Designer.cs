#pragma warning disable IDE0060, IDE1006, IDE0029

namespace BriveVan._Painel_Controle.Restricao_Asalreraa
{
    partial class frmRestricao_Asalreraa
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Entidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Permitir_Autoliberacao = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_Controlar_Alcada = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Alcada_Unidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixSessaoDetalhe_Inativacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.caltarixSessaoDetalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.caltarixSessaoDetalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Entidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Permitir_Autoliberacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Controlar_Alcada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Alcada_Unidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Entidade);
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Inativacao);
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Alteracao);
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Criacao);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Controls.Add(this.textEdit_ID);
            this.layoutControl1.Controls.Add(this.checkEdit_Permitir_Autoliberacao);
            this.layoutControl1.Controls.Add(this.checkEdit_Controlar_Alcada);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Alcada_Unidade);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(751, 367);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Entidade
            // 
            this.comboBoxEdit_Entidade.Location = new System.Drawing.Point(91, 36);
            this.comboBoxEdit_Entidade.Name = "comboBoxEdit_Entidade";
            this.comboBoxEdit_Entidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Entidade.Size = new System.Drawing.Size(648, 20);
            this.comboBoxEdit_Entidade.StyleController = this.layoutControl1;
            this.comboBoxEdit_Entidade.TabIndex = 21;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(91, 131);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(648, 148);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 6;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(91, 60);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(648, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 5;
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Location = new System.Drawing.Point(91, 12);
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.Properties.ReadOnly = true;
            this.textEdit_ID.Size = new System.Drawing.Size(94, 20);
            this.textEdit_ID.StyleController = this.layoutControl1;
            this.textEdit_ID.TabIndex = 4;
            this.textEdit_ID.TabStop = false;
            // 
            // checkEdit_Permitir_Autoliberacao
            // 
            this.checkEdit_Permitir_Autoliberacao.Location = new System.Drawing.Point(12, 84);
            this.checkEdit_Permitir_Autoliberacao.Name = "checkEdit_Permitir_Autoliberacao";
            this.checkEdit_Permitir_Autoliberacao.Properties.Caption = "Permitir que quem gerou o bloqueio o libere";
            this.checkEdit_Permitir_Autoliberacao.Size = new System.Drawing.Size(727, 19);
            this.checkEdit_Permitir_Autoliberacao.StyleController = this.layoutControl1;
            this.checkEdit_Permitir_Autoliberacao.TabIndex = 22;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit_Permitir_Autoliberacao;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(731, 23);
            this.layoutControlItem8.TextVisible = false;
            // 
            // checkEdit_Controlar_Alcada
            // 
            this.checkEdit_Controlar_Alcada.Location = new System.Drawing.Point(12, 107);
            this.checkEdit_Controlar_Alcada.Name = "checkEdit_Controlar_Alcada";
            this.checkEdit_Controlar_Alcada.Properties.Caption = "Controlar alçada de liberação (cadastrada por usuário no botão Alçadas)";
            this.checkEdit_Controlar_Alcada.Size = new System.Drawing.Size(445, 19);
            this.checkEdit_Controlar_Alcada.StyleController = this.layoutControl1;
            this.checkEdit_Controlar_Alcada.TabIndex = 23;
            // 
            // comboBoxEdit_Alcada_Unidade
            // 
            this.comboBoxEdit_Alcada_Unidade.Location = new System.Drawing.Point(540, 107);
            this.comboBoxEdit_Alcada_Unidade.Name = "comboBoxEdit_Alcada_Unidade";
            this.comboBoxEdit_Alcada_Unidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Alcada_Unidade.Size = new System.Drawing.Size(199, 20);
            this.comboBoxEdit_Alcada_Unidade.StyleController = this.layoutControl1;
            this.comboBoxEdit_Alcada_Unidade.TabIndex = 24;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEdit_Controlar_Alcada;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(449, 24);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEdit_Alcada_Unidade;
            this.layoutControlItem10.Location = new System.Drawing.Point(449, 95);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(282, 24);
            this.layoutControlItem10.Text = "Unidade:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(67, 13);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(751, 367);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_ID;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(177, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(177, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "ID:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(177, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(554, 24);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Nome;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(731, 24);
            this.layoutControlItem2.Text = "Nome:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit_Observacoes;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(731, 152);
            this.layoutControlItem3.Text = "Observações:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Entidade;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(731, 24);
            this.layoutControlItem7.Text = "Entidade:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(67, 13);
            // 
            // caltarixSessaoDetalhe_Inativacao
            // 
            this.caltarixSessaoDetalhe_Inativacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixSessaoDetalhe_Inativacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Inativacao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Inativacao.Location = new System.Drawing.Point(91, 334);
            this.caltarixSessaoDetalhe_Inativacao.Name = "caltarixSessaoDetalhe_Inativacao";
            this.caltarixSessaoDetalhe_Inativacao.Size = new System.Drawing.Size(648, 20);
            this.caltarixSessaoDetalhe_Inativacao.TabIndex = 20;
            // 
            // caltarixSessaoDetalhe_Alteracao
            // 
            this.caltarixSessaoDetalhe_Alteracao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Alteracao.Location = new System.Drawing.Point(91, 309);
            this.caltarixSessaoDetalhe_Alteracao.Name = "caltarixSessaoDetalhe_Alteracao";
            this.caltarixSessaoDetalhe_Alteracao.Size = new System.Drawing.Size(648, 20);
            this.caltarixSessaoDetalhe_Alteracao.TabIndex = 19;
            // 
            // caltarixSessaoDetalhe_Criacao
            // 
            this.caltarixSessaoDetalhe_Criacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Criacao.Location = new System.Drawing.Point(91, 283);
            this.caltarixSessaoDetalhe_Criacao.Name = "caltarixSessaoDetalhe_Criacao";
            this.caltarixSessaoDetalhe_Criacao.Size = new System.Drawing.Size(648, 20);
            this.caltarixSessaoDetalhe_Criacao.TabIndex = 18;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.caltarixSessaoDetalhe_Criacao;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 271);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(84, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(731, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Criação:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixSessaoDetalhe_Alteracao;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 297);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(84, 25);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(731, 25);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Alteração:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixSessaoDetalhe_Inativacao;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 322);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(84, 25);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(731, 25);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Inativação:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmRestricao_Asalreraa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 367);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmRestricao_Asalreraa";
            this.Text = "Restrição Assíncrona";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Entidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Permitir_Autoliberacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Controlar_Alcada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Alcada_Unidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private global::BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Inativacao;
        private global::BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao;
        private global::BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Criacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private global::BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Entidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Permitir_Autoliberacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Controlar_Alcada;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Alcada_Unidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}
