namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    partial class frmOrdem_Producao_Editar_Sequencia
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Seq_Novo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Seq_Atual = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Motivo = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Novo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Seq_Novo);
            this.layoutControl1.Controls.Add(this.textEdit_Seq_Atual);
            this.layoutControl1.Controls.Add(this.memoEdit_Motivo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(532, 197);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Seq_Novo
            // 
            this.textEdit_Seq_Novo.Location = new System.Drawing.Point(105, 12);
            this.textEdit_Seq_Novo.Name = "textEdit_Seq_Novo";
            this.textEdit_Seq_Novo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Seq_Novo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Seq_Novo.Properties.MaxLength = 20;
            this.textEdit_Seq_Novo.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Seq_Novo.StyleController = this.layoutControl1;
            this.textEdit_Seq_Novo.TabIndex = 7;
            // 
            // textEdit_Seq_Atual
            // 
            this.textEdit_Seq_Atual.Location = new System.Drawing.Point(407, 12);
            this.textEdit_Seq_Atual.Name = "textEdit_Seq_Atual";
            this.textEdit_Seq_Atual.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Seq_Atual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Seq_Atual.Properties.ReadOnly = true;
            this.textEdit_Seq_Atual.Size = new System.Drawing.Size(113, 20);
            this.textEdit_Seq_Atual.StyleController = this.layoutControl1;
            this.textEdit_Seq_Atual.TabIndex = 6;
            // 
            // memoEdit_Motivo
            // 
            this.memoEdit_Motivo.Location = new System.Drawing.Point(105, 36);
            this.memoEdit_Motivo.Name = "memoEdit_Motivo";
            this.memoEdit_Motivo.Size = new System.Drawing.Size(415, 149);
            this.memoEdit_Motivo.StyleController = this.layoutControl1;
            this.memoEdit_Motivo.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(532, 197);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEdit_Motivo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(512, 153);
            this.layoutControlItem2.Text = "Motivo:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(81, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(203, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(106, 24);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Seq_Atual;
            this.layoutControlItem3.Location = new System.Drawing.Point(309, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem3.Text = "Sequência Atual:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Seq_Novo;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem4.Text = "Nova Sequência:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(81, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmOrdem_Producao_Editar_Sequencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 197);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOrdem_Producao_Editar_Sequencia";
            this.Text = "Editar Identificação de Sequencia";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Novo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Motivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Seq_Atual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Seq_Novo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
