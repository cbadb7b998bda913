/*
 * Connects the shared transport and observations tab to a quote; Carregar hands the base class's
 * Ligar each accessor it takes.
 */
using System;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    /// <summary>
    /// "Transporte e Observações" tab of frmOrcamento (and frmOrcamento_AZ).
    /// </summary>
    public class uscOrcamento_Transporte_Obs : uscVenda_Transporte_Obs
    {
        public uscOrcamento_Transporte_Obs(bool bEditavel) : base(bEditavel) { }

        public Exception Carregar(Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            // Header edits reach the quote only through Alterar_Cabecalho, while carrier and
            // freight type use their own setters; Ligar's result is returned unchanged.
            return Ligar(() => orcamento.Cabecalho.Orcamento, a => orcamento.Alterar_Cabecalho(c => a(c)),
                         s => orcamento.Definir_Transportadora(s), s => orcamento.Definir_Tipo_Frete(s));
        }
    }
}
