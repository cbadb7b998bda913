/*
 * Shows a receivable title's rebate in three read-only, right-aligned fields. The constructor
 * locks the editors that InitializeComponent creates. Carregar then fills the fields from a
 * clsTitulo_Receber and sets Tem_Rebate.
 */
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    /// <summary>
    /// Componente com o rebate do título a receber: percentual, valor e total rebatido — somente leitura.
    /// </summary>
    public partial class uscTitulo_Receber_Rebate : XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Rebate;
        private DevExpress.XtraEditors.TextEdit textEdit_Percentual;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Percentual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

       /// <summary>
       /// Indica se o título tem rebate informado.
       /// </summary>
        public bool Tem_Rebate { get; private set; } = false;

        public uscTitulo_Receber_Rebate()
        {
            InitializeComponent();

            // This loop must come after InitializeComponent, because the three editors are created
            // there and are null before it runs.
            foreach (TextEdit textEdit in new[] { textEdit_Percentual, textEdit_Valor, textEdit_Total })
            {
                textEdit.ReadOnly = true;
                textEdit.TabStop = false;
                textEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }

        /// <summary>
        /// Carrega o rebate do título e calcula o valor e o total rebatido.
        /// </summary>
        public void Carregar(clsTitulo_Receber titulo)
        {
            decimal percentual = titulo.Rebate_Percentual;
            // Rounds to two decimals with the default to-even midpoint rule. For example, 1000.00
            // at 2.5% gives 25.00, and a raw 0.125 becomes 0.12.
            decimal rebatido = Math.Round(titulo.Valor_Emissao * percentual / 100, 2);

            // A zero or negative percentage leaves Tem_Rebate false.
            Tem_Rebate = percentual > 0;

            textEdit_Percentual.Text = percentual.ToString("N2") + "%";
            textEdit_Valor.Text = rebatido.ToString("C2");
            // Shows the emission value minus the rebated amount, so 1000.00 less 25.00 shows
            // 975.00 in the current culture's currency format.
            textEdit_Total.Text = (titulo.Valor_Emissao - rebatido).ToString("C2");
        }
    }
}
