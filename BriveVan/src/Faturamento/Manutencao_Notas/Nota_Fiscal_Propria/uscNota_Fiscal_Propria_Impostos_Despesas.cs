/*
 * Shows the nota's freight, insurance, accessory expenses and discount in four numeric editors,
 * and tells the owner when the user changes one of them. Carregar fills the editors from a
 * clsNota_Fiscal_Propria. Atualizar_Objeto writes the editors back to that object, and
 * Preencher_Parametros_Recalculo copies them into recalculation parameters; both read an empty
 * editor as zero. Valores_Alterados is raised after an editor is validated holding a value that
 * differs from the one it had when focus entered.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento;

using System;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Impostos_Despesas : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNota_Fiscal_Propria_Impostos_Despesas()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Raised with empty arguments, so subscribers must read the editors again themselves, for
        /// example through Preencher_Parametros_Recalculo.
        /// </summary>
        public event EventHandler Valores_Alterados;

        private void Inicializar_Componentes()
        {
            // Atribui formatação de valor para os campos de totalização

            foreach (var t in new DevExpress.XtraEditors.TextEdit[]
                {
                    textEdit_Frete,
                    textEdit_Seguro,
                    textEdit_Despesas_Acessorias,
                    textEdit_Desconto
                })
            {
                t.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "#,###,###,##0.00");

                // Declared inside the loop so each editor's lambdas capture their own entry value;
                // one variable outside the loop would be shared by all four editors.
                var dAntes = default(decimal);

                t.Enter += (s, e) => dAntes = Convert.ToDecimal(t.EditValue ?? 0);
                t.Validated += (s, e) =>
                {
                    // Compares decimal values, so retyping 10 as 10.00 raises nothing, and a
                    // cleared editor counts as 0.
                    if(Convert.ToDecimal(t.EditValue ?? 0) != dAntes)
                    {
                        Valores_Alterados?.Invoke(this, EventArgs.Empty);
                    }
                };
            }
        }

        public void Bloquear(bool bBloquear)
        {
            UtilNota_Fiscal_Propria.Travar(bBloquear, 
                textEdit_Frete,
                textEdit_Seguro,
                textEdit_Despesas_Acessorias,
                textEdit_Desconto);
        }

        /// <summary>
        /// A null EditValue becomes 0, so saving an empty field stores zero rather than leaving the
        /// property as it was.
        /// </summary>
        public void Atualizar_Objeto(Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            objNota_Fiscal_Propria.Total_Frete = Convert.ToDecimal(textEdit_Frete.EditValue ?? 0);
            objNota_Fiscal_Propria.Total_Seguro = Convert.ToDecimal(textEdit_Seguro.EditValue ?? 0);
            objNota_Fiscal_Propria.Total_Despesas_Acessorias = Convert.ToDecimal(textEdit_Despesas_Acessorias.EditValue ?? 0);
            objNota_Fiscal_Propria.Total_Desconto = Convert.ToDecimal(textEdit_Desconto.EditValue ?? 0);
        }

        public void Preencher_Parametros_Recalculo(Nota_Fiscal_Propria_Recalculo.Parametros objParametros)
        {
            objParametros.Frete = Convert.ToDecimal(textEdit_Frete.EditValue ?? 0);
            objParametros.Seguro = Convert.ToDecimal(textEdit_Seguro.EditValue ?? 0);
            objParametros.Despesas_Acessorias = Convert.ToDecimal(textEdit_Despesas_Acessorias.EditValue ?? 0);
            objParametros.Desconto = Convert.ToDecimal(textEdit_Desconto.EditValue ?? 0);
        }

        /// <summary>
        /// Values shown here do not raise Valores_Alterados, which depends only on the editors'
        /// Enter and Validated events.
        /// </summary>
        public void Carregar(Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Frete, objNota_Fiscal_Propria.Total_Frete);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Seguro, objNota_Fiscal_Propria.Total_Seguro);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Despesas_Acessorias, objNota_Fiscal_Propria.Total_Despesas_Acessorias);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Desconto, objNota_Fiscal_Propria.Total_Desconto);
        }
    }
}
