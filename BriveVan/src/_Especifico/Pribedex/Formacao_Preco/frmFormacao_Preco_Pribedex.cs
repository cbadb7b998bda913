/*
 * Lets the user edit the built-in freight add-on of a price formation for a quote item or a sales
 * order item and see the resulting final list price. A Carregar overload must be called before the
 * form is shown. It stores a callback that applies the formation back to the document, then loads
 * the formation through _Carregar, which fills the three fields. Leaving the freight field
 * recalculates the final price, and the Ok action runs Levar_Resultado, which recalculates,
 * applies and closes with OK only when no error comes back.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Negocios.Vendas.Pedidos;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.Pribedex.Formacao_Preco
{
    public partial class frmFormacao_Preco_Pribedex : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by whichever Carregar overload ran, so Levar_Resultado can apply without knowing the
        /// document type. It returns the error from applying, or null on success.
        /// </summary>
        private Func<Venda_Pribedex_Formacao_Preco, Exception> myAplicar;

        public frmFormacao_Preco_Pribedex()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Stays null until a load succeeds, and Recalcular does nothing while it is null.
        /// </summary>
        private Venda_Pribedex_Formacao_Preco myFormacao;

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Levar_Resultado, false);

            // Freight is the only editable field and accepts up to four decimals. The base and
            // final prices below are read-only displays with two.
            textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00##");

            foreach (var t in new[] { textEdit_Preco_Base, textEdit_Preco_Final })
            {
                t.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.00");
                t.TabStop = false;
            }

            // Recalculates on Validated, when focus leaves the freight field, rather than on every
            // keystroke.
            textEdit_Frete.Validated += (s, e) => Recalcular();
        }

        public bool Carregar(Orcamento orcamento, Orcamento_Item rascunho)
        {
            myAplicar = (f) => orcamento.Pribedex_Aplicar_Formacao(rascunho, f);

            return _Carregar(() =>
            {
                // The open method reports failure by returning an exception. Throwing it lets
                // _Carregar handle returned and thrown errors in one catch.
                var erro = orcamento.Pribedex_Abrir_Formacao(rascunho, out var f);

                if (erro != null)
                {
                    throw erro;
                }

                return f;
            });
        }

        public bool Carregar(Pedido_Venda pedido, Pedido_Venda_Item rascunho)
        {
            myAplicar = (f) => pedido.Pribedex_Aplicar_Formacao(rascunho, f);

            return _Carregar(() =>
            {
                var erro = pedido.Pribedex_Abrir_Formacao(rascunho, out var f);

                if (erro != null)
                {
                    throw erro;
                }

                return f;
            });
        }

        private bool _Carregar(Func<Venda_Pribedex_Formacao_Preco> abrir)
        {
            Exception exc = null;

            // Starts the busy indicator; the finally block ends it even when opening throws.
            Util.Trabalho.Iniciar(true);

            try
            {
                myFormacao = abrir();
            }
            catch (Exception e)
            { exc = e; }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (exc != null)
            {
                // On failure the fields keep their previous values and false tells the caller the
                // load did not happen.
                Util.Erros.Processar_Erro(exc, null);

                return false;
            }

            textEdit_Preco_Base.EditValue = myFormacao.Preco_Base;
            textEdit_Frete.EditValue = myFormacao.Frete;
            textEdit_Preco_Final.EditValue = myFormacao.Preco_Final;

            return true;
        }

        /// <summary>
        /// Refaz o cálculo e reflete na textbox.
        /// </summary>
        private void Recalcular()
        {
            if (myFormacao == null)
                return;

            // An empty freight field counts as zero before the final price is read back from the
            // formation.
            myFormacao.Frete = Convert.ToDecimal(textEdit_Frete.EditValue ?? 0m);

            textEdit_Preco_Final.EditValue = myFormacao.Preco_Final;
        }

        private void Levar_Resultado()
        {
            // Recalculates first, so a freight value that was typed but not yet validated is still
            // applied.
            Recalcular();

            Exception exc = null;

            try
            {
                // A returned exception and a thrown one both count as failure, and the form stays
                // open for correction.
                exc = myAplicar(myFormacao);
            }
            catch (Exception e)
            { exc = e; }

            if (exc != null)
            {
                Util.Erros.Processar_Erro(exc, null);

                return;
            }

            DialogResult = DialogResult.OK;

            Close();
        }
    }
}
