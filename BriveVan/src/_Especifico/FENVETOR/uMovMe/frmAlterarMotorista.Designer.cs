namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    partial class frmAlterarMotorista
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

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao_Agenda;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Veiculo_searchLookUpEdit caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo;
        private BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples uscFiltro_Motorista_Persistencia_Simples1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>  
        /// Required method for Designer support - do not modify  
        /// the contents of this method with the code editor.  
        /// </summary>  
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.uscFiltro_Motorista_Persistencia_Simples1 = new BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples();
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Veiculo_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao_Agenda = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1  
            // 
            this.layoutControl1.Controls.Add(this.uscFiltro_Motorista_Persistencia_Simples1);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
            new System.Drawing.Rectangle(414, 370, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(805, 68);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // uscFiltro_Motorista_Persistencia_Simples1  
            // 
            this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario = null;
            this.uscFiltro_Motorista_Persistencia_Simples1.Location = new System.Drawing.Point(101, 12);
            this.uscFiltro_Motorista_Persistencia_Simples1.Name = "uscFiltro_Motorista_Persistencia_Simples1";
            this.uscFiltro_Motorista_Persistencia_Simples1.Size = new System.Drawing.Size(692, 20);
            this.uscFiltro_Motorista_Persistencia_Simples1.TabIndex = 176;
            // 
            // caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo  
            // 
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Location = new System.Drawing.Point(101, 36);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Name = "caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo";
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Size = new System.Drawing.Size(692, 20);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.TabIndex = 175;
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = null;
            // 
            // Root  
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(805, 68);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1  
            // 
            this.layoutControlItem1.Control = this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(785, 24);
            this.layoutControlItem1.Text = "Veículo:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem2  
            // 
            this.layoutControlItem2.Control = this.uscFiltro_Motorista_Persistencia_Simples1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(785, 24);
            this.layoutControlItem2.Text = "Novo Motorista:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(77, 13);
            // 
            // caltarixValidacao_Agenda  
            // 
            this.caltarixValidacao_Agenda.CALTARIX_ParentForm = null;
            // 
            // simpleSeparator1  
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 96);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(822, 4);
            // 
            // layoutControlGroup4  
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(913, 120);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlGroup5  
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(913, 115);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // gridColumn8  
            // 
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9  
            // 
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10  
            // 
            this.gridColumn10.Name = "gridColumn10";
            // 
            // frmAlterarMotorista  
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 68);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmAlterarMotorista";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alterar Motorista";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
