/*
 * Opens a detail view of one seller's sales. Carregar puts the seller's Fantasia, upper-cased,
 * into the window title and the header label. It then loads the employee record with the same ID
 * to show its photo, or a stock avatar when there is none. Finally it builds a uscGR_Vendas for
 * the given goal, date range and seller, runs its Processar, and makes it the only content of the
 * main area. The constructor has to run first, since Carregar writes into controls that
 * InitializeComponent creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using BriveVan.Negocios;

namespace BriveVan.Consultas.GR.Vendas
{
    public partial class frmGR_Explorer_Detalhe_Vendas: FluentDesignForm
	{
		public frmGR_Explorer_Detalhe_Vendas()
		{
			this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        #region "Componentes"
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Grafico_Barras_2);
        }

        public void Carregar(clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            Util.Trabalho.Iniciar(true);
            this.Text = "Detalhes de " + objVendedor.Fantasia.ToUpper();
            ConexaoSqlClient objC = new ConexaoSqlClient(Util.Logon.String_Conexao);

            //Pega a Foto
            clsFuncionario objFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objC);
            // The employee is looked up by the seller's ID, so the photo is only right when both
            // records share the same ID.
            objFuncionario.ID = objVendedor.ID;
            objFuncionario.Carregar();
            if (objFuncionario.Foto == null)
                this.pictureBox_Avatar.Image = CALTARIX.Resources.Icones_Diversos.Avatar_100x100;
            else
                this.pictureBox_Avatar.Image = objFuncionario.Foto;
            this.labelControl_Nome.Text = objVendedor.Fantasia.ToUpper();

            // Every input is set before Processar is called, because Processar works from these
            // properties.
            uscGR_Vendas u = new uscGR_Vendas();
            u.GR_Meta = objMeta;
            u.Data_Inicial = dData_Inicial;
            u.Data_Final = dData_Final;
            u.Vendedor = objVendedor;
            u.Processar();
            // Clearing first means a second call to Carregar replaces the earlier view instead of
            // stacking a new one beside it.
            this.xtraUserControl_Main.Controls.Clear();
            this.xtraUserControl_Main.Controls.Add(u);
            // The connection opened above is only passed to clsFuncionario, and it is closed once
            // the view has been built.
            objC.Fechar();
            Util.Trabalho.Descansar();
        }
        #endregion
    }
}
