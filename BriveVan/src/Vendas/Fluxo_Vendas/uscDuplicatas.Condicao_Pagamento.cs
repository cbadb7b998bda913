// Written from its caller frmOS_Gerar_Orcamento (the quote made from service orders): the members it reads of this panel
// and no part holds. Carregar fills the total, the client and a predefined condition (whose instalments the panel then
// builds); the condition and the custom condition's name are read back when the quote is saved.
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscDuplicatas
    {
        /// <summary>The chosen predefined condition; null with none chosen or in custom mode.</summary>
        public clsCondicao_Pagamento CALTARIX_Condicao_Pagamento =>
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Personalizada ? null : this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento;

        /// <summary>The name typed for a custom condition; empty in predefined mode.</summary>
        public string CALTARIX_Condicao_Personalizada_Nome => this.checkButton_Cond_Customizada.Checked ? this.textEdit_Nome.Text.Trim() : string.Empty;

        /// <summary>Sets total and client first, so a given condition splits the right total.</summary>
        public void Carregar(decimal nValor_Total, string sCust_Pkey, clsCondicao_Pagamento objCondicao)
        {
            this.CALTARIX_Cust_Pkey = sCust_Pkey;
            this.CALTARIX_Valor_Total = nValor_Total;
            if (objCondicao == null) return;
            this.checkButton_Cond_Definida.Checked = true;
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = objCondicao;
        }
    }
}
