namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    partial class frmBuscar_Equipamento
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Equipamento_searchLookUpEdit = new Filtros.CALTARIXFiltro_Equipamento_searchLookUpEdit();
            evranoPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mensagem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(caltarixFiltro_Equipamento_searchLookUpEdit);
            layoutControl_Principal.Controls.Add(evranoPainelInfo_Instrucoes);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(707, 264, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(702, 111);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Equipamento_searchLookUpEdit
            // 
            caltarixFiltro_Equipamento_searchLookUpEdit.Equipamento = null;
            caltarixFiltro_Equipamento_searchLookUpEdit.Location = new System.Drawing.Point(10, 74);
            caltarixFiltro_Equipamento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Equipamento_searchLookUpEdit.Name = "caltarixFiltro_Equipamento_searchLookUpEdit";
            caltarixFiltro_Equipamento_searchLookUpEdit.Size = new System.Drawing.Size(682, 20);
            caltarixFiltro_Equipamento_searchLookUpEdit.TabIndex = 5;
            // 
            // evranoPainelInfo_Instrucoes
            // 
            evranoPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
            evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            evranoPainelInfo_Instrucoes.Location = new System.Drawing.Point(2, 2);
            evranoPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2);
            evranoPainelInfo_Instrucoes.Name = "evranoPainelInfo_Instrucoes";
            evranoPainelInfo_Instrucoes.Size = new System.Drawing.Size(698, 60);
            evranoPainelInfo_Instrucoes.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Mensagem, layoutControlItem2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(702, 111);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            layoutControlItem_Mensagem.Control = evranoPainelInfo_Instrucoes;
            layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Mensagem.MaxSize = new System.Drawing.Size(0, 64);
            layoutControlItem_Mensagem.MinSize = new System.Drawing.Size(104, 64);
            layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            layoutControlItem_Mensagem.Size = new System.Drawing.Size(702, 64);
            layoutControlItem_Mensagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Mensagem.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = caltarixFiltro_Equipamento_searchLookUpEdit;
            layoutControlItem2.Location = new System.Drawing.Point(0, 64);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem2.Size = new System.Drawing.Size(702, 47);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // frmBuscar_Equipamento
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(702, 111);
            Controls.Add(layoutControl_Principal);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "frmBuscar_Equipamento";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mensagem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Filtros.CALTARIXFiltro_Equipamento_searchLookUpEdit caltarixFiltro_Equipamento_searchLookUpEdit;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo_Instrucoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
