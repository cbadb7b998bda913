/*
 * Shows a vale's observations in one memo box: Carregar copies the text in from a Vale_Detalhe,
 * Observacoes reads back the possibly edited text, and Travar_Para_Consulta makes the box
 * view-only.
 */
namespace BriveVan.Faturamento.Vale
{
   using System.ComponentModel;
   using System.Windows.Forms;

   using DevExpress.Utils;
   using DevExpress.XtraEditors;
   using DevExpress.XtraLayout;
   using DevExpress.XtraLayout.Utils;
   
   [ToolboxItem(false)]
   public partial class uscVale_Detalhe_Geral_Observacoes : DevExpress.XtraEditors.XtraUserControl
   {
      #region Construtores

      public uscVale_Detalhe_Geral_Observacoes()
      {
         InitializeComponent();
      }

      #endregion

      #region Propriedades
      
      public string Observacoes
      {
         get { return this.memoEdit_Observacoes.Text; }
      }

      #endregion

      #region Gerenciadores

      public void Carregar(Negocios.Faturamento.Vale.Vale_Detalhe objVale)
      {
         // Overwrites whatever was typed before; a null objVale throws here.
         this.memoEdit_Observacoes.Text = objVale.Observacoes;
      }

      #endregion

      #region Funções Públicas

      public void Travar_Para_Consulta()
      {
         // Tabbing also skips the memo afterwards; nothing here reverts either setting.
         this.memoEdit_Observacoes.Properties.ReadOnly = true;
         this.memoEdit_Observacoes.TabStop = false;
      }

      #endregion
   }
}
