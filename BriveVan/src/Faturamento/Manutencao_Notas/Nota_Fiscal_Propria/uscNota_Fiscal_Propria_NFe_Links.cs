/*
 * Shows a note's saved QR code and NFS-e URL in two read-only memo boxes, which callers fill
 * through Carregar.
 */
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_NFe_Links : XtraUserControl
    {
        public uscNota_Fiscal_Propria_NFe_Links()
        {
            InitializeComponent();
        }

        /// <summary>
        /// NFe_Gravado must not be null; each call replaces both texts.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            memoEdit_QRCode.Text = objNota_Fiscal_Propria.NFe_Gravado.QRCode;
            memoEdit_NFSe_URL.Text = objNota_Fiscal_Propria.NFe_Gravado.NFSe_URL;
        }
    }
}
