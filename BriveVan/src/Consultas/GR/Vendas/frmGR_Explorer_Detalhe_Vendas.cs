/*
 * Shows one seller's detailed sales results against a goal scheme in a maximized window. Carregar
 * fills the header with the seller's name and photo, then builds a sales panel for the given goal
 * and date range and places it in the main area. The constructor only lays out the form and sets
 * its icon.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using BriveVan.Objetos;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Consultas.GR.Vendas
{
    public partial class frmGR_Explorer_Detalhe_Vendas : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        #region "Construtor"

        public frmGR_Explorer_Detalhe_Vendas()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Grafico_Barras_2);
        }

        #endregion

        #region "Métodos"

        public void Carregar(clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            // The busy indicator stays on for the whole load and is turned off at the end.
            Util.Trabalho.Iniciar(true);

            this.Text = "Detalhes de " + objVendedor.Fantasia.ToUpper();

            CALTARIX.ConexaoSqlClient conFunc = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            clsFuncionario objFun = new clsFuncionario(Util.Sessao.Sessao_Atual, conFunc);
            // The employee record is looked up by the seller's ID, so seller and employee share an
            // identifier here; the record is used only for the photo.
            objFun.ID = objVendedor.ID;
            objFun.Carregar();

            if (objFun.Foto == null)
            {
                this.pictureBox_Avatar.Image = CALTARIX.Resources.Icones_Diversos.Avatar_100x100;
            }
            else
            {
                this.pictureBox_Avatar.Image = objFun.Foto;
            }

            this.labelControl_Nome.Text = objVendedor.Fantasia.ToUpper();

            uscGR_Vendas uscGR = new uscGR_Vendas();
            uscGR.GR_Meta = objMeta;
            uscGR.Data_Inicial = dData_Inicial;
            uscGR.Data_Final = dData_Final;
            uscGR.Vendedor = objVendedor;
            // The panel computes its data before it is shown. Clearing first means a second call
            // to Carregar replaces the previous panel instead of stacking another one.
            uscGR.Processar();

            this.xtraUserControl_Main.Controls.Clear();
            this.xtraUserControl_Main.Controls.Add(uscGR);

            conFunc.Fechar();

            Util.Trabalho.Descansar();
        }

        #endregion

    }
}
