/*
 * Edits one contract in a tabbed form: the stored ID feeds each tab's Carregar, and the save
 * action saves the general and billing tabs before closing with OK.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using BriveVan.Componentes.Extensoes;
namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
    public partial class frmCALTARIX_Contrato : XtraForm
    {
        private string myContrato_ID;

        public frmCALTARIX_Contrato(string sContrato_ID)
        {
            InitializeComponent();
            myContrato_ID = sContrato_ID;
            // Hands Salvar to the extension as the callback for eTP_Conf.Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, true);
        }
        public bool Carregar()
        {
            // A failed general load returns false and leaves the other three tabs unloaded.
            if (!uscGeral.Carregar(myContrato_ID))
                return false;

            // The results of these three loads are ignored.
            uscEventos.Carregar(myContrato_ID);
            uscLocais.Carregar(myContrato_ID);
            uscFaturamento.Carregar(myContrato_ID);
            return true;
        }
        private void Salvar()
        {
            // Billing is saved only if general succeeds; any failure keeps the form open.
            if (!uscGeral.Salvar())
                return;

            if (!uscFaturamento.Salvar())
                return;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
