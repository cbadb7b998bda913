/*
 * Shows the saved transport and volume data of an invoice object in a panel of read-only editors
 * with disabled buttons. The constructor builds the layout and then formats the three numeric
 * editors. Carregar copies each field of Transporte_Gravado into its editor and only reads from
 * that object.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Transporte_Volumes : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNota_Fiscal_Propria_Transporte_Volumes()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it configures editors that method
            // creates; calling it first would hit null fields.
            Inicializar_Componentes();
        }

        #region == Inicializações ==
        private void Inicializar_Componentes()
        {
            // The mask shows two decimals with group separators, so 1234.5 appears as 1,234.50
            // (separators follow the culture).
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Peso_Bruto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Peso_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
        }
        #endregion

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The argument and its Transporte_Gravado must be non-null, or the first property read
            // throws.
            clsNota_Fiscal_Propria_Transporte_Gravado objNota_Fiscal_Propria_Transporte_Gravado = objNota_Fiscal_Propria.Transporte_Gravado;

            this.textEdit_RNTC.Text = objNota_Fiscal_Propria_Transporte_Gravado.RNTC;
            this.textEdit_Placa.Text = objNota_Fiscal_Propria_Transporte_Gravado.Placa;
            this.comboBoxEdit_Placa_UF.Text = objNota_Fiscal_Propria_Transporte_Gravado.Placa_UF;

            this.comboBoxEdit_Marca.Text = objNota_Fiscal_Propria_Transporte_Gravado.Marca;
            this.comboBoxEdit_Especie.Text = objNota_Fiscal_Propria_Transporte_Gravado.Especie;
            this.textEdit_Numeros.Text = objNota_Fiscal_Propria_Transporte_Gravado.Numeros;
            // Numeric fields are set through EditValue rather than Text, so the editor holds the
            // value itself and displays it through its format.
            this.textEdit_Quantidade.EditValue = objNota_Fiscal_Propria_Transporte_Gravado.Quantidade;
            this.textEdit_Peso_Bruto.EditValue = objNota_Fiscal_Propria_Transporte_Gravado.Peso_Bruto;
            this.textEdit_Peso_Liquido.EditValue = objNota_Fiscal_Propria_Transporte_Gravado.Peso_Liquido;
        }
    }
}
