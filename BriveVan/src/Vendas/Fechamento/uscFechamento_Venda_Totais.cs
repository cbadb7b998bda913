/*
 * Shows the totals of a sale closing in ten read-only numeric fields, laid out in two rows of
 * five. The constructor formats the fields once. Exibir copies the amounts from a
 * Fechamento_Venda, colours Pendente, then calls AjustarCamposOpcionais. That method hides
 * second-row items whose amount is zero and shrinks the control to one row when none is shown. The
 * heights are measured on the first call and kept, as is the rebate flag, so later calls depend on
 * earlier ones.
 */
using System.ComponentModel;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Fechamento;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

#pragma warning disable IDE0052

namespace BriveVan.Vendas.Fechamento
{
    public partial class uscFechamento_Venda_Totais : XtraUserControl
    {
        public uscFechamento_Venda_Totais()
        {
            InitializeComponent();

            // All ten fields get the same numeric mask and are made read-only and skipped by Tab.
            TextEdit[] rgCampo_N = { textEdit_Total, textEdit_A_Vista, textEdit_A_Prazo, textEdit_Informado,
            textEdit_Pendente, textEdit_Sinal, textEdit_Troca, textEdit_Retencao, textEdit_Rebate, textEdit_Total_Rebatido};

            foreach (var coCampo_N in rgCampo_N)
            {
                coCampo_N.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.00");
                coCampo_N.ReadOnly = true;
                coCampo_N.TabStop = false;
            }
        }

        public void Exibir(Fechamento_Venda objFechamento)
        {
            // A null closing leaves the values, colours and height as they were.
            if (objFechamento == null)
                return;

            textEdit_Total.EditValue            = objFechamento.Total;
            textEdit_A_Vista.EditValue          = objFechamento.Total_A_Vista;
            textEdit_A_Prazo.EditValue          = objFechamento.Total_A_Prazo;
            textEdit_Informado.EditValue        = objFechamento.Total_Informado;
            textEdit_Pendente.EditValue         = objFechamento.Pendente;
            textEdit_Sinal.EditValue            = objFechamento.Credito_Sinal;
            textEdit_Troca.EditValue            = objFechamento.Credito_Troca;
            textEdit_Retencao.EditValue         = objFechamento.Retencao_Fonte;
            textEdit_Rebate.EditValue           = objFechamento.Rebate;
            textEdit_Total_Rebatido.EditValue   = objFechamento.Total_Rebatido;

            // The Critical colour is always assigned but used only when UseForeColor is true, so a
            // zero Pendente shows in the normal read-only colour.
            bool bPendente = objFechamento.Pendente != 0M;
            textEdit_Pendente.Properties.AppearanceReadOnly.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            textEdit_Pendente.Properties.AppearanceReadOnly.Options.UseForeColor = bPendente;

            AjustarCamposOpcionais(objFechamento);
        }

        private int myAltura_Completa;
        private int myAltura_Compacta;
        private bool myExibir_Rebate;
        private void AjustarCamposOpcionais(Fechamento_Venda objFechamento)
        {
            // Zero means not yet measured, so both heights are taken once. With the designer
            // sizes, the compact height is 40 + 2 + 0 + (100 - 100) + 6 = 48, against a full
            // height of 100.
            if (myAltura_Completa == 0)
            {
                myAltura_Completa = Height;
                myAltura_Compacta = layoutControlItem_Total.Height + Root.Padding.Top + Root.Padding.Bottom +
                    (Height - layoutControl1.Height) + 6;
            }

            // Once true, this flag stays true for the life of the control, so the rebate fields
            // stay visible even for a later closing without a rebate.
            myExibir_Rebate = myExibir_Rebate || objFechamento.Rebate_Calculado || objFechamento.Rebate != 0M;

            // BeginUpdate defers relayout until all visibility changes are made, and finally makes
            // sure EndUpdate runs even if one of them throws.
            layoutControl1.BeginUpdate();
            try
            {
                _Exibir(layoutControlItem_Sinal, objFechamento.Credito_Sinal != 0M);
                _Exibir(layoutControlItem_Troca, objFechamento.Credito_Troca != 0M);
                _Exibir(layoutControlItem_Retencao, objFechamento.Retencao_Fonte != 0M);
                _Exibir(layoutControlItem_Rebate, myExibir_Rebate);
                _Exibir(layoutControlItem_Total_Rebatido, myExibir_Rebate);
            }
            finally
            {
                layoutControl1.EndUpdate();
            }

            bool bAtivarCampos = objFechamento.Credito_Sinal != 0M || objFechamento.Credito_Troca != 0M ||
                objFechamento.Retencao_Fonte != 0M || myExibir_Rebate;

            int altura = bAtivarCampos ? myAltura_Completa : myAltura_Compacta;

            if (Height != altura)
                Height = altura;
        }

        private static void _Exibir(LayoutControlItem objItem, bool bExibir)
        {
            var coVisivel = bExibir ? LayoutVisibility.Always : LayoutVisibility.Never;

            // Assigning only on change avoids layout work when the visibility already matches.
            if (objItem.Visibility != coVisivel)
                objItem.Visibility = coVisivel;
        }
    }
}
