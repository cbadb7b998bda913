/*
 * Nested in uscPedido_Compra_Geral, it defines event arguments that name which header field
 * changed and carry candidate values, plus a private holder pairing a clsCentro_Custo_Receita with
 * a running Decimal total.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BriveVan.Objetos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class uscPedido_Compra_Geral : XtraUserControl
    {
        #region Eventos
        public class AlterouCampo_EventArgs : EventArgs
        {
            public enum eCampo { Tipo_Movimento, Fornecedor, Filial, Emissao, Sufixo, Importado }

            /// <summary>
            /// Fixed by the constructor; every other property stays at its default until assigned,
            /// and Cotacao_Moeda and Moeda have no matching eCampo member.
            /// </summary>
            public eCampo Campo_Alterado { get; private set; }
            public clsTipo_Movimento Tipo_Movimento { get; set; }
            public clsFornecedor Fornecedor { get; set; }
            public clsFilial Filial { get; set; }
            public DateTime Emissao { get; set; }
            public String Sufixo { get; set; }
            public Boolean Importado { get; set; }
            public Decimal Cotacao_Moeda { get; set; }
            public clsMoeda Moeda { get; set; }
            public AlterouCampo_EventArgs(eCampo campo_alterado)
            {
                this.Campo_Alterado = campo_alterado;
            }
        }
        #endregion

        private class Rateio_Requisicao
        {
            public clsCentro_Custo_Receita centro { get; set; }
            /// <summary>
            /// Starts at 0 until a value is assigned.
            /// </summary>
            public Decimal Valor_Acumulado { get; set; }
        }
    }
}
