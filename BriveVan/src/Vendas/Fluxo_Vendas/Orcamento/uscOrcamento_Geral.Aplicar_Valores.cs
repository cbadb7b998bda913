/*
 * Copies the freight, insurance, DA and discount amounts from the control's editors into the
 * budget held in myOrcamento, using one wrapper per group of fields. Each wrapper reads its
 * editors through Valor and hands back whatever Exception and warning list the budget call
 * produces.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Geral : XtraUserControl
    {
        private Exception Aplicar_Valores(out List<string> avisos)
        {
            return this.myOrcamento.Definir_Valores(
                Valor(textEdit_Frete),
                Valor(textEdit_Seguro),
                Valor(textEdit_DA),
                out avisos);
        }

        private Exception Aplicar_Desconto(out List<string> avisos)
        {
            return this.myOrcamento.Definir_Desconto_Cabecalho(
                false,
                Valor(textEdit_Desconto),
                out avisos);
        }

        /// <summary>
        /// Same three fields as Aplicar_Valores, taken from the separate EX_ editors.
        /// </summary>
        private Exception Aplicar_Valores_Moeda(out List<string> avisos)
        {
            return this.myOrcamento.Definir_Valores_Moeda(
                Valor(textEdit_EX_Frete),
                Valor(textEdit_EX_Seguro),
                Valor(textEdit_EX_DA),
                out avisos);
        }

        /// <summary>
        /// Signature for an operation that returns an Exception and passes out a header change
        /// record for budget items.
        /// </summary>
        private delegate Exception Acao_Troca(out BriveVan.Negocios.Vendas.Venda_Documento<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>.Troca_Cabecalho troca);
    }
}
