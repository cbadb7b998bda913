/*
 * Connects the shared transport and observations tab to a sales order; Carregar hands the base
 * class's Ligar each accessor it takes.
 */
using System;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    /// <summary>
    /// "Transporte e Observações" tab of frmPedido_Venda (and frmPedido_Venda_AZ).
    /// </summary>
    public class uscPedido_Venda_Transporte_Obs : uscVenda_Transporte_Obs
    {
        public uscPedido_Venda_Transporte_Obs(bool bEditavel) : base(bEditavel) { }

        public Exception Carregar(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            // Header edits reach the order only through Alterar_Cabecalho, while carrier and
            // freight type use their own setters; Ligar's result is returned unchanged.
            return Ligar(() => pedido.Cabecalho.Pedido, a => pedido.Alterar_Cabecalho(c => a(c)),
                         s => pedido.Definir_Transportadora(s), s => pedido.Definir_Tipo_Frete(s));
        }
    }
}
