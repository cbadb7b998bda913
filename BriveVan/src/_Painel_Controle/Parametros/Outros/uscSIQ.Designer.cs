namespace BriveVan._Painel_Controle.Parametros.Outros
{
    partial class uscSIQ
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSIQ));
            this.layoutControl_Princioal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.labelControl_Aplicar_Dica = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Aplicar_Testar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_ERP_SIQ_SCHEMA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_SIQ_DATABASE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_SIQ_LINKEDSERVER = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aplicar_Testar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Aplicar_Testar = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Aplicar_Dica = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Reprovado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Liberacao_Exclusiva = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Princioal)).BeginInit();
            this.layoutControl_Princioal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_SIQ_SCHEMA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_SIQ_DATABASE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_SIQ_LINKEDSERVER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Testar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Aplicar_Testar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Dica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reprovado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Liberacao_Exclusiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Princioal
            // 
            this.layoutControl_Princioal.Controls.Add(this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA);
            this.layoutControl_Princioal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado);
            this.layoutControl_Princioal.Controls.Add(this.labelControl_Aplicar_Dica);
            this.layoutControl_Princioal.Controls.Add(this.simpleButton_Aplicar_Testar);
            this.layoutControl_Princioal.Controls.Add(this.textEdit_ERP_SIQ_SCHEMA);
            this.layoutControl_Princioal.Controls.Add(this.textEdit_ERP_SIQ_DATABASE);
            this.layoutControl_Princioal.Controls.Add(this.textEdit_ERP_SIQ_LINKEDSERVER);
            this.layoutControl_Princioal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Princioal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Princioal.Name = "layoutControl_Princioal";
            this.layoutControl_Princioal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(697, 347, 799, 557);
            this.layoutControl_Princioal.Root = this.Root;
            this.layoutControl_Princioal.Size = new System.Drawing.Size(724, 687);
            this.layoutControl_Princioal.TabIndex = 0;
            this.layoutControl_Princioal.Text = "layoutControl1";
            // 
            // checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA
            // 
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Location = new System.Drawing.Point(4, 225);
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Name = "checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA";
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Properties.Caption = "Liberação da quarentena só pelo SIQ (marcar quando o SIQ entrar em produção)";
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Size = new System.Drawing.Size(716, 20);
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.StyleController = this.layoutControl_Princioal;
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.TabIndex = 15;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Location = new System.Drawing.Point(175, 201);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Size = new System.Drawing.Size(469, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.TabIndex = 14;
            // 
            // labelControl_Aplicar_Dica
            // 
            this.labelControl_Aplicar_Dica.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aplicar_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Aplicar_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aplicar_Dica.Location = new System.Drawing.Point(4, 104);
            this.labelControl_Aplicar_Dica.Name = "labelControl_Aplicar_Dica";
            this.labelControl_Aplicar_Dica.Size = new System.Drawing.Size(716, 91);
            this.labelControl_Aplicar_Dica.StyleController = this.layoutControl_Princioal;
            this.labelControl_Aplicar_Dica.TabIndex = 13;
            this.labelControl_Aplicar_Dica.Text = resources.GetString("labelControl_Aplicar_Dica.Text");
            // 
            // simpleButton_Aplicar_Testar
            // 
            this.simpleButton_Aplicar_Testar.Location = new System.Drawing.Point(4, 76);
            this.simpleButton_Aplicar_Testar.Name = "simpleButton_Aplicar_Testar";
            this.simpleButton_Aplicar_Testar.Size = new System.Drawing.Size(196, 22);
            this.simpleButton_Aplicar_Testar.StyleController = this.layoutControl_Princioal;
            this.simpleButton_Aplicar_Testar.TabIndex = 12;
            this.simpleButton_Aplicar_Testar.Text = "Aplicar e Testar";
            // 
            // textEdit_ERP_SIQ_SCHEMA
            // 
            this.textEdit_ERP_SIQ_SCHEMA.Location = new System.Drawing.Point(175, 52);
            this.textEdit_ERP_SIQ_SCHEMA.Name = "textEdit_ERP_SIQ_SCHEMA";
            this.textEdit_ERP_SIQ_SCHEMA.Size = new System.Drawing.Size(545, 20);
            this.textEdit_ERP_SIQ_SCHEMA.StyleController = this.layoutControl_Princioal;
            this.textEdit_ERP_SIQ_SCHEMA.TabIndex = 11;
            // 
            // textEdit_ERP_SIQ_DATABASE
            // 
            this.textEdit_ERP_SIQ_DATABASE.Location = new System.Drawing.Point(175, 28);
            this.textEdit_ERP_SIQ_DATABASE.Name = "textEdit_ERP_SIQ_DATABASE";
            this.textEdit_ERP_SIQ_DATABASE.Size = new System.Drawing.Size(545, 20);
            this.textEdit_ERP_SIQ_DATABASE.StyleController = this.layoutControl_Princioal;
            this.textEdit_ERP_SIQ_DATABASE.TabIndex = 10;
            // 
            // textEdit_ERP_SIQ_LINKEDSERVER
            // 
            this.textEdit_ERP_SIQ_LINKEDSERVER.Location = new System.Drawing.Point(175, 4);
            this.textEdit_ERP_SIQ_LINKEDSERVER.Name = "textEdit_ERP_SIQ_LINKEDSERVER";
            this.textEdit_ERP_SIQ_LINKEDSERVER.Size = new System.Drawing.Size(545, 20);
            this.textEdit_ERP_SIQ_LINKEDSERVER.StyleController = this.layoutControl_Princioal;
            this.textEdit_ERP_SIQ_LINKEDSERVER.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.emptySpaceItem3,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem_Aplicar_Testar,
            this.emptySpaceItem_Aplicar_Testar,
            this.layoutControlItem_Aplicar_Dica,
            this.layoutControlItem_Reprovado,
            this.layoutControlItem_Liberacao_Exclusiva,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(724, 687);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_ERP_SIQ_LINKEDSERVER;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(720, 24);
            this.layoutControlItem6.Text = "Linked Server (Ex: LK_SRV_SIQ):";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(159, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 245);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(720, 438);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_ERP_SIQ_DATABASE;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(720, 24);
            this.layoutControlItem1.Text = "Database (Ex: SIQ):";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(159, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_ERP_SIQ_SCHEMA;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(720, 24);
            this.layoutControlItem2.Text = "Schema (Ex: dbo):";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(159, 13);
            // 
            // layoutControlItem_Aplicar_Testar
            // 
            this.layoutControlItem_Aplicar_Testar.Control = this.simpleButton_Aplicar_Testar;
            this.layoutControlItem_Aplicar_Testar.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Aplicar_Testar.Name = "layoutControlItem_Aplicar_Testar";
            this.layoutControlItem_Aplicar_Testar.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Aplicar_Testar.TextVisible = false;
            // 
            // emptySpaceItem_Aplicar_Testar
            // 
            this.emptySpaceItem_Aplicar_Testar.Location = new System.Drawing.Point(200, 72);
            this.emptySpaceItem_Aplicar_Testar.Name = "emptySpaceItem_Aplicar_Testar";
            this.emptySpaceItem_Aplicar_Testar.Size = new System.Drawing.Size(520, 26);
            // 
            // layoutControlItem_Aplicar_Dica
            // 
            this.layoutControlItem_Aplicar_Dica.Control = this.labelControl_Aplicar_Dica;
            this.layoutControlItem_Aplicar_Dica.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem_Aplicar_Dica.Name = "layoutControlItem_Aplicar_Dica";
            this.layoutControlItem_Aplicar_Dica.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
            this.layoutControlItem_Aplicar_Dica.Size = new System.Drawing.Size(720, 99);
            this.layoutControlItem_Aplicar_Dica.TextVisible = false;
            // 
            // layoutControlItem_Reprovado
            // 
            this.layoutControlItem_Reprovado.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado;
            this.layoutControlItem_Reprovado.Location = new System.Drawing.Point(0, 197);
            this.layoutControlItem_Reprovado.MaxSize = new System.Drawing.Size(644, 24);
            this.layoutControlItem_Reprovado.MinSize = new System.Drawing.Size(644, 24);
            this.layoutControlItem_Reprovado.Name = "layoutControlItem_Reprovado";
            this.layoutControlItem_Reprovado.Size = new System.Drawing.Size(644, 24);
            this.layoutControlItem_Reprovado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Reprovado.Text = "Almoxarifado de Reprovados:";
            this.layoutControlItem_Reprovado.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem_Reprovado.TextSize = new System.Drawing.Size(159, 13);
            // 
            // layoutControlItem_Liberacao_Exclusiva
            // 
            this.layoutControlItem_Liberacao_Exclusiva.Control = this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA;
            this.layoutControlItem_Liberacao_Exclusiva.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItem_Liberacao_Exclusiva.Name = "layoutControlItem_Liberacao_Exclusiva";
            this.layoutControlItem_Liberacao_Exclusiva.Size = new System.Drawing.Size(720, 24);
            this.layoutControlItem_Liberacao_Exclusiva.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(644, 197);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(76, 24);
            // 
            // uscSIQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Princioal);
            this.Name = "uscSIQ";
            this.Size = new System.Drawing.Size(724, 687);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Princioal)).EndInit();
            this.layoutControl_Princioal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_SIQ_SCHEMA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_SIQ_DATABASE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_SIQ_LINKEDSERVER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Testar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Aplicar_Testar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Dica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reprovado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Liberacao_Exclusiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Princioal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_SIQ_LINKEDSERVER;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_SIQ_SCHEMA;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_SIQ_DATABASE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar_Testar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aplicar_Testar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Aplicar_Testar;
        private DevExpress.XtraEditors.LabelControl labelControl_Aplicar_Dica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aplicar_Dica;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Reprovado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Liberacao_Exclusiva;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
