namespace BriveVan.Cadastros.Producao.Manutencao_Operadores.Operador {
    partial class frmOperador {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixFiltro_Funcionario_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            textEdit_Prefixo = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Fantasia.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Prefixo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Inativo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Inativo).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(checkEdit_Inativo);
            layoutControl1.Controls.Add(textEdit_Prefixo);
            layoutControl1.Controls.Add(textEdit_Fantasia);
            layoutControl1.Controls.Add(caltarixFiltro_Funcionario_searchLookUpEdit);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(305, 368, 650, 514);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(672, 133);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Fantasia
            // 
            textEdit_Fantasia.Location = new System.Drawing.Point(82, 31);
            textEdit_Fantasia.Name = "textEdit_Fantasia";
            textEdit_Fantasia.Properties.MaxLength = 20;
            textEdit_Fantasia.Size = new System.Drawing.Size(583, 20);
            textEdit_Fantasia.StyleController = layoutControl1;
            textEdit_Fantasia.TabIndex = 117;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, emptySpaceItem2, layoutControlItem3, emptySpaceItem1, layoutControlItem_Inativo });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(672, 133);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Fantasia;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(662, 24);
            layoutControlItem2.Text = "Fantasia:";
            layoutControlItem2.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 96);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(662, 27);
            // 
            // caltarixFiltro_Funcionario_searchLookUpEdit
            // 
            caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = null;
            caltarixFiltro_Funcionario_searchLookUpEdit.Location = new System.Drawing.Point(82, 7);
            caltarixFiltro_Funcionario_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Funcionario_searchLookUpEdit.Name = "caltarixFiltro_Funcionario_searchLookUpEdit";
            caltarixFiltro_Funcionario_searchLookUpEdit.Size = new System.Drawing.Size(583, 20);
            caltarixFiltro_Funcionario_searchLookUpEdit.TabIndex = 116;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = caltarixFiltro_Funcionario_searchLookUpEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem1.MinSize = new System.Drawing.Size(209, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(662, 24);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Colaborador:";
            layoutControlItem1.TextSize = new System.Drawing.Size(63, 13);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_Prefixo
            // 
            textEdit_Prefixo.Location = new System.Drawing.Point(594, 55);
            textEdit_Prefixo.Name = "textEdit_Prefixo";
            textEdit_Prefixo.Properties.ReadOnly = true;
            textEdit_Prefixo.Size = new System.Drawing.Size(71, 20);
            textEdit_Prefixo.StyleController = layoutControl1;
            textEdit_Prefixo.TabIndex = 118;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Prefixo;
            layoutControlItem3.Location = new System.Drawing.Point(313, 48);
            layoutControlItem3.MaxSize = new System.Drawing.Size(349, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(349, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(349, 24);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Prefixo para Identificação no Coletor de Apontamentos:";
            layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem3.TextSize = new System.Drawing.Size(269, 13);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(313, 24);
            // 
            // checkEdit_Inativo
            // 
            checkEdit_Inativo.Location = new System.Drawing.Point(7, 79);
            checkEdit_Inativo.Name = "checkEdit_Inativo";
            checkEdit_Inativo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            checkEdit_Inativo.Properties.Appearance.Options.UseFont = true;
            checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            checkEdit_Inativo.Properties.Caption = "Operador Inativo";
            checkEdit_Inativo.Size = new System.Drawing.Size(658, 20);
            checkEdit_Inativo.StyleController = layoutControl1;
            checkEdit_Inativo.TabIndex = 119;
            // 
            // layoutControlItem_Inativo
            // 
            layoutControlItem_Inativo.Control = checkEdit_Inativo;
            layoutControlItem_Inativo.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            layoutControlItem_Inativo.Size = new System.Drawing.Size(662, 24);
            layoutControlItem_Inativo.TextVisible = false;
            // 
            // frmOperador
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(672, 133);
            Controls.Add(layoutControl1);
            Name = "frmOperador";
            Text = "Operador";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Fantasia.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Prefixo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Inativo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Inativo).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Prefixo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
    }
}
