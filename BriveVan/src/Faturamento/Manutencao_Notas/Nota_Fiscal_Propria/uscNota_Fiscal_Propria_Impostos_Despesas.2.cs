/*
 * Displays a note's freight, insurance, accessory-expense and discount totals in four read-only
 * editors. The constructor builds the layout, then applies one numeric format to each editor, and
 * Carregar copies the four totals from a clsNota_Fiscal_Propria into them.
 */
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Impostos_Despesas : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNota_Fiscal_Propria_Impostos_Despesas()
        {
            // Must run first, because it creates the four editors that Inicializar_Componentes
            // formats.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            foreach (DevExpress.XtraEditors.TextEdit obj in new DevExpress.XtraEditors.TextEdit[] { textEdit_Frete, textEdit_Seguro, textEdit_Despesas_Acessorias, textEdit_Desconto })
            {
                obj.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }
        }


        /// <summary>
        /// A null note throws on the first property read, before any editor changes.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Frete, objNota_Fiscal_Propria.Total_Frete);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Seguro, objNota_Fiscal_Propria.Total_Seguro);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Despesas_Acessorias, objNota_Fiscal_Propria.Total_Despesas_Acessorias);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Desconto, objNota_Fiscal_Propria.Total_Desconto);

        }
    }
}
