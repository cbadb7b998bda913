/*
 * Shows a vale's Total, Pendente, Faturado and Cancelado amounts in four read-only, right-aligned
 * boxes; Carregar writes them as text and nothing is read back.
 */
namespace BriveVan.Faturamento.Vale
{
   using System.ComponentModel;
   using System.Windows.Forms;

   using DevExpress.Utils;
   using DevExpress.XtraEditors;
   using DevExpress.XtraLayout;
   using DevExpress.XtraLayout.Utils;
   
   using Negocios.Faturamento.Vale;

   [ToolboxItem(false)]
   public partial class uscVale_Detalhe_Geral_Valores : DevExpress.XtraEditors.XtraUserControl
   {
      #region Construtores

      public uscVale_Detalhe_Geral_Valores()
      {
         InitializeComponent();
      }

      #endregion

      #region Gerenciadores

      public void Carregar(Vale_Detalhe objVale)
      {
         // N2 gives two decimals with group separators in the current culture, e.g. 1234.5 becomes
         // 1,234.50 under en-US.
         this.textEdit_Total.Text = objVale.Total.ToString("N2");
         this.textEdit_Pendente.Text = objVale.Pendente.ToString("N2");
         this.textEdit_Faturado.Text = objVale.Faturado.ToString("N2");
         this.textEdit_Cancelado.Text = objVale.Cancelado.ToString("N2");
      }

      #endregion
   }
}
