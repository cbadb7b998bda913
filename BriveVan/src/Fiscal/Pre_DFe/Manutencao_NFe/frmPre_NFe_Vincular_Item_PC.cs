// Written from its caller (uscPre_NFe_Itens, "link the item to purchase order items": given the issuer's supplier and the
// pre-note's id, shown modal, on OK its Pedido_Compra_Itens are linked to the focused item). It is the purchase-order
// receiving picker of Compras (frmReceber_PC: the supplier's orders with pending items, then their items with the
// quantity received) whose chosen rows (buoi_pkey, Quantidade_Recebida) are handed on as order items and quantities.
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Compras.Receber_Pedido;
using BriveVan.Objetos;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public class frmPre_NFe_Vincular_Item_PC : frmReceber_PC
    {
        public clsFornecedor Fornecedor { get; set; }
        public string Pre_DFe_NFe_ID { get; set; } = string.Empty;

        /// <summary>The chosen order items with their quantities, after OK.</summary>
        public List<clsPedido_Compra_Item_Quantidade> Pedido_Compra_Itens
        {
            get
            {
                List<clsPedido_Compra_Item_Quantidade> lstItens = new List<clsPedido_Compra_Item_Quantidade>();
                if (CALTARIX_Registros_Selecionados == null) return lstItens;
                foreach (DataRow objLinha in CALTARIX_Registros_Selecionados.Rows)
                {
                    lstItens.Add(new clsPedido_Compra_Item_Quantidade
                    {
                        Pedido_Compra_Item = new clsPedido_Compra_Item(Util.Sessao.Sessao_Atual) { Pkey = objLinha["buoi_pkey"].ToString() },
                        Quantidade = Convert.ToDecimal(objLinha["Quantidade_Recebida"])
                    });
                }
                return lstItens;
            }
        }

        public frmPre_NFe_Vincular_Item_PC()
        {
            Text = "Vincular Item a Pedido de Compra";
            // The orders are read when the form is shown, after the caller has set the supplier.
            Shown += (s, e) => { if (Fornecedor != null) Carregar(Fornecedor); };
        }
    }
}
