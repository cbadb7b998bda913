/*
 * Forwards changes made in the control to the myOrcamento document, through its Definir_* methods,
 * as thin wrappers. Each wrapper returns the Exception from the call instead of throwing it and
 * passes null as the last argument. The values are read from the text editors through Valor. The
 * messages or header-change result come back through the out parameter.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Negocios.Vendas.Orcamento;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Geral_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The warnings list is filled by myOrcamento; the caller must check both the returned
        /// Exception and avisos.
        /// </summary>
        private Exception AlterarTipoMovimento(string sMovimento, out List<string> avisos)
        {
            return myOrcamento.Definir_Tipo_Movimento(sMovimento, out avisos, null);
        }

        private Exception AlterarCliente(string sCliente, out Negocios.Vendas.Venda_Documento<Negocios.Vendas.Orcamento.Orcamento_Item>.Troca_Cabecalho troca)
        {
            return myOrcamento.Definir_Cliente(sCliente, out troca, null);
        }
        
        private Exception AlterarFilial(string sFilial, out Negocios.Vendas.Orcamento.Orcamento.Troca_Cabecalho troca)
        {
            return myOrcamento.Definir_Filial(sFilial, out troca, null);
        }

        private Exception AtualizarValoresDocumento(out List<string> avisos)
        {
            // Freight, insurance and DA are passed in that order, each from its own editor.
            return myOrcamento.Definir_Valores(Valor(textEdit_Frete), Valor(textEdit_Seguro), Valor(textEdit_DA), out avisos, null);
        }

        private Exception AtualizarValoresDocumentoMoeda(out List<string> avisos)
        {
            // Same order as the base values, but read from the EX_ editors for the currency
            // variant.
            return myOrcamento.Definir_Valores_Moeda(Valor(textEdit_EX_Frete), Valor(textEdit_EX_Seguro), Valor(textEdit_EX_DA), out avisos, null);
        }

        private Exception AtualizarDesconto(out List<string> avisos)
        {
            return myOrcamento.Definir_Desconto_Cabecalho(false, Valor(textEdit_Desconto), out avisos, null);
        }
        
        #region Delegate

        private delegate Exception Acao_Troca(out Negocios.Vendas.Venda_Documento<Negocios.Vendas.Orcamento.Orcamento_Item>.Troca_Cabecalho troca);
        /// <summary>
        /// Matches the signature of the three Atualizar methods, so any of them can be held in this
        /// delegate.
        /// </summary>
        private delegate Exception Acao_Com_Avisos(out List<string> avisos);

        #endregion
    }
}
