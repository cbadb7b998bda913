/*
 * Lets a payable title pick an incoming invoice through a filter control and open that invoice's
 * detail screen. The constructor makes the filter read-only unless the title is editable, and
 * wires the Detalhar button. Carregar sets the supplier and the invoice ID, turning nulls into
 * empty strings.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    public partial class uscTitulo_Pagar_Nota_Fiscal : XtraUserControl
    {
        public uscTitulo_Pagar_Nota_Fiscal(bool bEditavel)
        {
            InitializeComponent();
            this.caltarixFiltro_Nota_Fiscal_Entrada.CALTARIX_ReadOnly = !bEditavel;
            simpleButton_Detalhar.Click += (s, e) => Detalhar();
        }

        public string Nota_Fiscal_Entrada_ID { get => caltarixFiltro_Nota_Fiscal_Entrada.CALTARIX_Nota_Fiscal_Entrada_ID; }
        public void Carregar(string sFiin_Pkey, string sFornecedor_ID)
        {
            caltarixFiltro_Nota_Fiscal_Entrada.CALTARIX_Fornecedor_ID = sFornecedor_ID ?? string.Empty;
            caltarixFiltro_Nota_Fiscal_Entrada.CALTARIX_Nota_Fiscal_Entrada_ID = sFiin_Pkey ?? string.Empty;
        }


        private void Detalhar()
        {
            // int.MinValue means no invoice is selected, so the button does nothing.
            if (this.caltarixFiltro_Nota_Fiscal_Entrada.CALTARIX_Fiin_ID == int.MinValue) return;

            // An error returned by the navigation is shown through the error handler instead of
            // being thrown.
            Exception oErro = Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Entrada(this.FindForm(), this.caltarixFiltro_Nota_Fiscal_Entrada.CALTARIX_Fiin_ID);
            if (oErro != null) new Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(oErro, null);
        }
    }
}
