namespace BriveVan.Cadastros.Produto
{
    partial class uscCad_Produto_Resumos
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
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Consultas = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_01 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.accordionControlElement_02 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_03 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_04 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_05 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_06 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_07 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_08 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Consultas});
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 0);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.Size = new System.Drawing.Size(172, 375);
            this.accordionControl_Menu.TabIndex = 2;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement_Consultas
            // 
            this.accordionControlElement_Consultas.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_01,
            this.accordionControlElement_02,
            this.accordionControlElement_03,
            this.accordionControlElement_04,
            this.accordionControlElement_05,
            this.accordionControlElement_06,
            this.accordionControlElement_07,
            this.accordionControlElement_08});
            this.accordionControlElement_Consultas.Expanded = true;
            this.accordionControlElement_Consultas.Name = "accordionControlElement_Consultas";
            this.accordionControlElement_Consultas.Text = "Consultas";
            // 
            // accordionControlElement_01
            // 
            this.accordionControlElement_01.Name = "accordionControlElement_01";
            this.accordionControlElement_01.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_01.Text = "Notas Fiscais de Venda";
            this.accordionControlElement_01.Click += new System.EventHandler(this.accordionControlElement_01_Click);
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(172, 0);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(635, 375);
            this.gridControl_Consulta.TabIndex = 3;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ShowViewCaption = true;
            this.gridView_Consulta.ViewCaption = "Nenhuma Consulta Selecionada";
            // 
            // accordionControlElement_02
            // 
            this.accordionControlElement_02.Name = "accordionControlElement_02";
            this.accordionControlElement_02.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_02.Text = "Notas Fiscais de Entrada (Compras)";
            this.accordionControlElement_02.Click += new System.EventHandler(this.accordionControlElement_02_Click);
            // 
            // accordionControlElement_03
            // 
            this.accordionControlElement_03.Name = "accordionControlElement_03";
            this.accordionControlElement_03.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_03.Text = "Notas Fiscais de Entrada (Todas)";
            this.accordionControlElement_03.Click += new System.EventHandler(this.accordionControlElement_03_Click);
            // 
            // accordionControlElement_04
            // 
            this.accordionControlElement_04.Name = "accordionControlElement_04";
            this.accordionControlElement_04.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_04.Text = "Pedidos de Venda";
            this.accordionControlElement_04.Click += new System.EventHandler(this.accordionControlElement_04_Click);
            // 
            // accordionControlElement_05
            // 
            this.accordionControlElement_05.Name = "accordionControlElement_05";
            this.accordionControlElement_05.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_05.Text = "Orçamentos";
            this.accordionControlElement_05.Click += new System.EventHandler(this.accordionControlElement_05_Click);
            // 
            // accordionControlElement_06
            // 
            this.accordionControlElement_06.Name = "accordionControlElement_06";
            this.accordionControlElement_06.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_06.Text = "Pedidos de Compra";
            this.accordionControlElement_06.Click += new System.EventHandler(this.accordionControlElement_06_Click);
            // 
            // accordionControlElement_07
            // 
            this.accordionControlElement_07.Name = "accordionControlElement_07";
            this.accordionControlElement_07.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_07.Text = "Saldo Encomendado";
            this.accordionControlElement_07.Click += new System.EventHandler(this.accordionControlElement_07_Click);
            // 
            // accordionControlElement_08
            // 
            this.accordionControlElement_08.Name = "accordionControlElement_08";
            this.accordionControlElement_08.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_08.Text = "Controle de Alterações";
            this.accordionControlElement_08.Click += new System.EventHandler(this.accordionControlElement_08_Click);
            // 
            // uscCad_Produto_Resumos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.accordionControl_Menu);
            this.Name = "uscCad_Produto_Resumos";
            this.Size = new System.Drawing.Size(807, 375);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Consultas;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_01;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_02;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_03;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_04;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_05;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_06;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_07;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_08;
    }
}
