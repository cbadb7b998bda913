namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class dashRequisicao_Consumo_Resumo : DevExpress.DashboardCommon.Dashboard
    {
        private System.ComponentModel.IContainer components = null;

        public dashRequisicao_Consumo_Resumo()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
