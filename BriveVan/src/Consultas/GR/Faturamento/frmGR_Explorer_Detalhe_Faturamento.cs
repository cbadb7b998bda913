/*
 * Opens a detail window for one seller under a goal scheme and date range. Carregar, called after
 * construction, looks up the employee record with the seller's ID to get a photo (a default avatar
 * if none), shows the upper-cased Fantasia as title and name, then builds a uscGR_Faturamento with
 * the same inputs, runs its Processar and makes it the panel's sole child.
 */
using DevExpress.XtraBars.Navigation;
using System;
using System.Windows.Forms;

namespace BriveVan.Consultas.GR.Faturamento
{
    public partial class frmGR_Explorer_Detalhe_Faturamento : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {

        public frmGR_Explorer_Detalhe_Faturamento()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_16.Grafico_Barras_2);
        }


        /// <summary>
        /// objVendedor must not be null, since its Fantasia is upper-cased straight away.
        /// </summary>
        public void Carregar(Objetos.clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, Objetos.clsVendedor objVendedor)
        {
            BriveVan.Util.Trabalho.Iniciar(true);
            this.Text = "Detalhes de " + objVendedor.Fantasia.ToUpper();
            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            Objetos.clsFuncionario objFunc = new Objetos.clsFuncionario(BriveVan.Util.Sessao.Sessao_Atual, objCon);
            objFunc.ID = objVendedor.ID;
            objFunc.Carregar();

            if (objFunc.Foto == null)
                pictureBox_Avatar.Image = CALTARIX.Resources.Icones_Diversos.Avatar_100x100;
            else
                pictureBox_Avatar.Image = objFunc.Foto;

            labelControl_Nome.Text = objVendedor.Fantasia.ToUpper();


            uscGR_Faturamento objGRE = new uscGR_Faturamento();
            objGRE.GR_Meta = objMeta;
            objGRE.Data_Inicial = dData_Inicial;
            objGRE.Data_Final = dData_Final;
            objGRE.Vendedor = objVendedor;
            objGRE.Processar();
            // Clearing first means a repeated call replaces the earlier report instead of stacking
            // a second one.
            xtraUserControl_Main.Controls.Clear();
            xtraUserControl_Main.Controls.Add(objGRE);


            objCon.Fechar();

            BriveVan.Util.Trabalho.Descansar();
        }
    }
}
