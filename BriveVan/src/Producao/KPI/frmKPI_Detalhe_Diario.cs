/*
 * Shows one equipment's daily KPI detail. The caller sets Equipamento, Data_Inicial and
 * Data_Final, then calls Carregar, which builds a fill-docked uscKPI_Detalhe_Diario and passes it
 * those values.
 */
using CALTARIX.Winforms;
using BriveVan.Objetos;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Producao.KPI
{
    public partial class frmKPI_Detalhe_Diario : RibbonForm
    {
        public clsEquipamento Equipamento { get; set; }

        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        public frmKPI_Detalhe_Diario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The properties are read only here, so set them before calling; changes made afterwards
        /// are not picked up.
        /// </summary>
        public void Carregar()
        {
            Util.Trabalho.Iniciar(true);

            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            ribbonStatusBar.Visible = false;

            this.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_32.Detalhar.GetHicon());

            uscKPI_Detalhe_Diario mycontrole = new uscKPI_Detalhe_Diario
            {
                Dock = DockStyle.Fill
            };

            // The control adds its content to this form's ribbon page, then loads the range and
            // equipment before it is added to the form.
            mycontrole.Criar_RibbonPage(ribbonPage_Principal);
            mycontrole.Carregar(Data_Inicial, Data_Final, Equipamento);

            this.Controls.Add(mycontrole);

            Util.Trabalho.Descansar();
        }
    }
}
