/*
 * Family picker dialog: a filterable tree list with incremental search, plus Selecionar and
 * Cancelar buttons that close it with OK or Cancel. On Load it sets the button images and hides
 * the busy panel; the tree loads on Shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using CALTARIX.Extensions;

namespace BriveVan._Util.Formularios_Busca
{
    public partial class frmBuscar_Familia : DevExpress.XtraEditors.XtraForm
    {
        public frmBuscar_Familia()
        {
            InitializeComponent();
        }

        private void frmBuscar_Familia_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();

            // Subscribed here so Carregar_TreeList runs after the form is first displayed.
            Shown += frmBuscar_Familia_Shown;
        }

        private void frmBuscar_Familia_Shown(object sender, EventArgs e)
        {
            Carregar_TreeList();
        }

        private void Inicializar_Componentes()
        {
            panelControl_Ocupado.Visible = false;
            simpleButton_Selecionar.Image = CALTARIX.Resources.Icones_16.Ok;
            simpleButton_Cancelar.Image = CALTARIX.Resources.Icones_16.Fechar;
        }

        private void Carregar_TreeList()
        {
            panelControl_Ocupado.Visible = true;

            panelControl_Ocupado.Visible = false;
        }
    }
}
