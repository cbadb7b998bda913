/*
 * Hosts a filter component for a "Nota Fiscal Propria" record plus a Detalhar button. The caller
 * fixes editability in the constructor, then calls Carregar with a key and branch ID. The button
 * reads the filter's selected ID to open a detail screen.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using CALTARIX.Extensions;
using Util;
using Util.ErrorHandling;

using BriveVan.Componentes.CALTARIXErro;

using CALTARIX.Auxiliar.ControleFormularios;

using DevExpress.XtraEditors;

using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public partial class uscTitulo_Receber_Nota_Fiscal : DevExpress.XtraEditors.XtraUserControl
    {
        private bool myEditavel = false;

        public uscTitulo_Receber_Nota_Fiscal(bool bEditavel)
        {
            this.myEditavel = bEditavel;
            InitializeComponent();

            this.simpleButton_Detalhar.Click += (s, e) => Detalhar();
        }

        public string Nota_Fiscal_Propria_Pkey { get { return caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_Pkey; } }

        public void Carregar(String sFiou_Pkey, String sFilial_ID)
        {
            Objetos.clsFilial oFilial = null;
            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sFilial_ID)) oFilial = new Objetos.clsFilial((Objetos.clsSessao)null) { ID = sFilial_ID };

            // With a key, loads that record, passing true when the control is not editable.
            // Without a key, an editable control loads series for the branch (oFilial may be
            // null), and a read-only one loads nothing.
            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sFiou_Pkey)) this.caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Carregar(sFiou_Pkey, !myEditavel);
            else if (myEditavel) this.caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Carregar_Series(oFilial);
        }

        private void Detalhar()
        {
            // int.MinValue marks no selected record, so the click does nothing.
            if (this.caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_ID == int.MinValue) return;

            var ex = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(
                this.FindForm(),
                this.caltarixFiltro_Nota_Fiscal_Propria.CALTARIX_Fiou_ID,
                false);

            // Failures come back as a returned exception rather than a thrown one and are handed
            // to caltarixErro.
            if (ex != null)
            {
                caltarixErro oErro = new caltarixErro();
                oErro.CALTARIX_Processar_Erro(ex, null);
            }
        }
    }
}
