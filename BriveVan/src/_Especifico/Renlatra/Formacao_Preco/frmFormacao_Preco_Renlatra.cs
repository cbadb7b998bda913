/*
 * Edits the price formation of one quote or sales-order line in a dialog. A Carregar overload
 * wraps that document's open and apply calls into delegates, then _Carregar loads the formation
 * object, relabels and hides fields for export, and locks the editors the object marks as not
 * editable. Each time the user leaves an input editor, Recalcular copies all inputs into the
 * object, runs its Calcular and redisplays everything. Saving recalculates once more, checks
 * restrictions, applies the result through the stored delegate and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Especifico.Renlatra.Formacao_Preco
{
    // Tela de formação do preço de venda de um item de orçamento ou de pedido de venda.
    public partial class frmFormacao_Preco_Renlatra : XtraForm
    {
        /// <summary>
        /// Captured by Carregar, so the rest of the form works the same for quotes and sales
        /// orders.
        /// </summary>
        Func<Venda_Renlatra_Formacao_Preco> myAbrir;
        Func<Venda_Renlatra_Formacao_Preco, Exception> myAplicar;
        /// <summary>
        /// The working object that every editor is read from and written to; it stays null until
        /// the first successful load, which is why Recalcular checks it.
        /// </summary>
        Venda_Renlatra_Formacao_Preco myFormacao;
        /// <summary>
        /// Passed with myChave to restriction validation; the ?? in _Carregar keeps both non-null.
        /// </summary>
        string myDocumento = string.Empty;
        string myChave = string.Empty;
        /// <summary>
        /// True only while Mostrar fills the editors, so Recalcular does nothing during that time.
        /// </summary>
        bool myCarregando;

        public frmFormacao_Preco_Renlatra() {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes() {
            // Passes Levar_Resultado together with the Salvar setting.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Levar_Resultado);

            textEdit_Custo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00##");
            textEdit_Cotacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.0000");
            foreach (TextEdit campo in new[] { textEdit_Fator, textEdit_Markup, textEdit_Negociacao, textEdit_Comissao_1, textEdit_Comissao_2 }) {
                campo.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.00##");
            }
            foreach (TextEdit campo in new[] { textEdit_Preco_Liquido, textEdit_Preco_Venda }) {
                campo.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.00");
                campo.TabStop = false;
            }
            foreach (TextEdit campo in new[] { textEdit_ICMS_Aliquota, textEdit_ICMS_Base, textEdit_ICMS_Efetivo, textEdit_PIS_COFINS }) {
                campo.CALTARIX_Ajustar_Campo_Numerico(false, "#,##0.00");
                campo.TabStop = false;
            }

            // Only the input editors are wired, so a value is committed and recalculated when the
            // user leaves the field; the read-only results never trigger this.
            foreach (TextEdit campo in new[] { textEdit_Custo, textEdit_Fator, textEdit_Cotacao, textEdit_Markup,
                                               textEdit_Negociacao, textEdit_Comissao_1, textEdit_Comissao_2 }) {
                campo.Validated += (s, e) => Recalcular();
            }
        }

        // Linhas de orçamento.
        public bool Carregar(Orcamento orcamento, Orcamento_Item rascunho, string sDocumento, string sChave) {
            return _Carregar(() => {
                // The open call reports failure as a returned exception; throwing it lets
                // _Carregar's catch handle this case and real throws in one place.
                Exception erro = orcamento.Renlatra_Abrir_Formacao(rascunho, out Venda_Renlatra_Formacao_Preco formacao);
                if (erro != null) { throw erro; }
                return formacao;
            }, f => orcamento.Renlatra_Aplicar_Formacao(rascunho, f), sDocumento, sChave);
        }

        // Linhas de pedido de venda (caminho paralelo).
        public bool Carregar(Pedido_Venda pedido, Pedido_Venda_Item rascunho, string sDocumento, string sChave) {
            return _Carregar(() => {
                Exception erro = pedido.Renlatra_Abrir_Formacao(rascunho, out Venda_Renlatra_Formacao_Preco formacao);
                if (erro != null) { throw erro; }
                return formacao;
            }, f => pedido.Renlatra_Aplicar_Formacao(rascunho, f), sDocumento, sChave);
        }

        /// <summary>
        /// Loads before any layout change, so a failed load returns false and leaves the labels and
        /// visibility untouched.
        /// </summary>
        private bool _Carregar(Func<Venda_Renlatra_Formacao_Preco> abrir, Func<Venda_Renlatra_Formacao_Preco, Exception> aplicar, string sDocumento, string sChave) {
            myAbrir = abrir;
            myAplicar = aplicar;
            myDocumento = sDocumento ?? string.Empty;
            myChave = sChave ?? string.Empty;

            Exception erro = null;
            // Descansar sits in finally so it runs even when the open call throws.
            Util.Trabalho.Iniciar();
            try {
                myFormacao = myAbrir();
            } catch (Exception e) {
                erro = e;
            } finally {
                Util.Trabalho.Descansar();
            }
            if (erro != null) {
                Util.Erros.Processar_Erro(erro);
                return false;
            }

            bool exportacao = myFormacao.Exportacao;
            this.Text = exportacao ? "Formação de Preço de Venda - Exportação" : "Formação de Preço de Venda";
            // R$ only for a non-export, national item; for example Exportacao false with Nacional
            // false, or any export, shows US$.
            layoutControlItem_Custo.Text = (!exportacao && myFormacao.Nacional) ? "Custo NET (R$):" : "Custo NET (US$):";
            layoutControlItem_Preco_Venda.Text = exportacao ? "Preço em Moeda:" : "Preço de Venda:";
            // Na exportação restam Custo NET, Markup, Comissões e o Preço de Venda;
            // fator, cotação, negociação, preço líquido e impostos ficam ocultos.
            LayoutVisibility visExportacao = exportacao ? LayoutVisibility.Never : LayoutVisibility.Always;
            foreach (LayoutControlItem item in new[] {
                    layoutControlItem_Fator, layoutControlItem_Cotacao, layoutControlItem_Negociacao,
                    layoutControlItem_Preco_Liquido, layoutControlItem_ICMS_Aliquota,
                    layoutControlItem_ICMS_Base, layoutControlItem_ICMS_Efetivo, layoutControlItem_PIS_COFINS }) {
                item.Visibility = visExportacao;
            }

            // Only cost, factor and exchange rate can be locked; the other inputs stay editable.
            Travar(textEdit_Custo, !myFormacao.Custo_Editavel);
            Travar(textEdit_Fator, !myFormacao.Fator_Editavel);
            Travar(textEdit_Cotacao, !myFormacao.Cotacao_Editavel);

            Mostrar();
            return true;
        }

        /// <summary>
        /// Read-only and tab order change together, so a locked field cannot be reached by Tab.
        /// </summary>
        private static void Travar(TextEdit objCampo, bool bTravar) {
            objCampo.Properties.ReadOnly = bTravar;
            objCampo.TabStop = !bTravar;
        }

        /// <summary>
        /// Writes inputs and computed results alike, so after Calcular the screen shows any value
        /// the object changed, not only what was typed.
        /// </summary>
        private void Mostrar() {
            myCarregando = true;
            textEdit_Custo.EditValue = myFormacao.Custo_NET;
            textEdit_Fator.EditValue = myFormacao.Fator_Importacao;
            textEdit_Cotacao.EditValue = myFormacao.Cotacao;
            textEdit_Markup.EditValue = myFormacao.Markup;
            textEdit_Negociacao.EditValue = myFormacao.Negociacao;
            textEdit_Comissao_1.EditValue = myFormacao.Comissao_1;
            textEdit_Comissao_2.EditValue = myFormacao.Comissao_2;
            textEdit_Preco_Liquido.EditValue = myFormacao.Preco_Liquido;
            textEdit_ICMS_Aliquota.EditValue = myFormacao.ICMS_Aliquota;
            textEdit_ICMS_Base.EditValue = myFormacao.ICMS_Base_Percentual;
            textEdit_ICMS_Efetivo.EditValue = myFormacao.ICMS_Efetivo;
            textEdit_PIS_COFINS.EditValue = myFormacao.PIS_COFINS;
            textEdit_Preco_Venda.EditValue = myFormacao.Preco_Venda;
            myCarregando = false;
        }

        private void Recalcular() {
            if (myCarregando || myFormacao == null) { return; }

            // An empty editor counts as 0; for example, clearing Markup sends 0 to Calcular.
            myFormacao.Custo_NET = Convert.ToDecimal(textEdit_Custo.EditValue ?? 0m);
            myFormacao.Fator_Importacao = Convert.ToDecimal(textEdit_Fator.EditValue ?? 0m);
            myFormacao.Cotacao = Convert.ToDecimal(textEdit_Cotacao.EditValue ?? 0m);
            myFormacao.Markup = Convert.ToDecimal(textEdit_Markup.EditValue ?? 0m);
            myFormacao.Negociacao = Convert.ToDecimal(textEdit_Negociacao.EditValue ?? 0m);
            myFormacao.Comissao_1 = Convert.ToDecimal(textEdit_Comissao_1.EditValue ?? 0m);
            myFormacao.Comissao_2 = Convert.ToDecimal(textEdit_Comissao_2.EditValue ?? 0m);

            // Calculation must follow the copy above so it uses every current input, and Mostrar
            // must follow so the results appear.
            myFormacao.Calcular();
            Mostrar();
        }

        private void Levar_Resultado() {
            // Makes sure the object holds the current editor values and fresh results before they
            // are checked and applied.
            Recalcular();

            // Restrictions are computed from the formation object alone; validation runs only when
            // at least one exists, and a false result returns without applying anything.
            System.Collections.Generic.List<clsRestricoes_Item> restricoes =
                Venda_Documento<Orcamento_Item>.Renlatra_Restricoes(myFormacao);
            if (restricoes.Count > 0) {
                clsRestricoes objRestricoes = new clsRestricoes();
                objRestricoes.Adicionar(restricoes);
                if (!objRestricoes.Validar(myDocumento, myChave,
                        $"{typeof(frmFormacao_Preco_Renlatra).FullName}.Levar_Resultado()")) {
                    return;
                }
            }

            Exception erro = null;
            try {
                // Failure can come back as a returned exception or be thrown; both end in
                // Processar_Erro and the dialog stays open.
                erro = myAplicar(myFormacao);
            } catch (Exception e) {
                erro = e;
            }
            if (erro != null) {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            // OK is set only after a successful apply, so a caller can rely on it meaning the line
            // was changed.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
