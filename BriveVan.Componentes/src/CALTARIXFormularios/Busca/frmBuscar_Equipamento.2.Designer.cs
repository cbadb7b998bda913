namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    partial class frmBuscar_Equipamento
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.evranoPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Equipamento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Equipamento_searchLookUpEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Equipamento_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.evranoPainelInfo_Instrucoes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(707, 264, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(702, 111);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // evranoPainelInfo_Instrucoes
            // 
            this.evranoPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.evranoPainelInfo_Instrucoes.Location = new System.Drawing.Point(2, 2);
            this.evranoPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPainelInfo_Instrucoes.Name = "evranoPainelInfo_Instrucoes";
            this.evranoPainelInfo_Instrucoes.Size = new System.Drawing.Size(698, 60);
            this.evranoPainelInfo_Instrucoes.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Mensagem,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(702, 111);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.evranoPainelInfo_Instrucoes;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Mensagem.MaxSize = new System.Drawing.Size(0, 64);
            this.layoutControlItem_Mensagem.MinSize = new System.Drawing.Size(104, 64);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(702, 64);
            this.layoutControlItem_Mensagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // caltarixFiltro_Equipamento_searchLookUpEdit
            // 
            this.caltarixFiltro_Equipamento_searchLookUpEdit.Equipamento = null;
            this.caltarixFiltro_Equipamento_searchLookUpEdit.Location = new System.Drawing.Point(10, 74);
            this.caltarixFiltro_Equipamento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Equipamento_searchLookUpEdit.Name = "caltarixFiltro_Equipamento_searchLookUpEdit";
            this.caltarixFiltro_Equipamento_searchLookUpEdit.Size = new System.Drawing.Size(682, 20);
            this.caltarixFiltro_Equipamento_searchLookUpEdit.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixFiltro_Equipamento_searchLookUpEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem2.Size = new System.Drawing.Size(702, 47);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmBuscar_Equipamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 111);
            this.Controls.Add(this.layoutControl_Principal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBuscar_Equipamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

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
