using System;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using BriveVan.Compras.Manutencao_Pedido_Compra;
using BriveVan.Vendas.Fluxo_Vendas;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The purchase-order item dialog (frmPedido_Compra_Itens_Adicionar with its panel, as the order's items tab opens it):
    /// the line's subtotal follows what is typed, quantity x unit price less the discount %, plus the IPI %. The sales
    /// instalments panel (uscDuplicatas): a payment type applied to the instalments stays only where its use fits.
    /// </summary>
    public class PedidoCompraDuplicatasTests
    {
        static T Campo<T>(object objeto, string sNome)
        {
            return (T)objeto.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        [Fact]
        public void Item_do_pedido_de_compra_subtotal_com_desconto_e_IPI()
        {
            using (var frm = new frmPedido_Compra_Itens_Adicionar("PC-1", null, null, 0, DateTime.Today, string.Empty, false, null, 0m, null, null))
            {
                var usc = Campo<uscPedido_Compra_Itens_Adicionar>(frm, "myUscPedido_Compra_Itens_Adicionar");

                Campo<TextEdit>(usc, "textEdit_Quantidade").EditValue = 10m;
                Campo<TextEdit>(usc, "textEdit_Unitario").EditValue = 12.5m;
                Assert.Equal(125m, Convert.ToDecimal(Campo<TextEdit>(usc, "textEdit_SubTotal").EditValue));

                // 10 x 12.50 = 125.00, less 10 % = 112.50, plus 5 % IPI = 118.125
                Campo<TextEdit>(usc, "textEdit_Desconto").EditValue = 10m;
                Campo<TextEdit>(usc, "textEdit_IPI").EditValue = 5m;
                Assert.Equal(118.125m, Convert.ToDecimal(Campo<TextEdit>(usc, "textEdit_SubTotal").EditValue));
            }
        }
    
        [Fact]
        public void Tipo_de_pagamento_fica_so_nas_parcelas_que_seu_uso_admite()
        {
            using (var usc = new uscDuplicatas())
            {
                usc.CALTARIX_Parcelas.AddRange(new[] { 0, 30, 60 }.Select(d => new uscDuplicatas.Parcela { Dias = d }));
                MethodInfo aplicar = typeof(uscDuplicatas).GetMethod("Aplicar_Tipo_Pagamento", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<string[]> tipos = () => usc.CALTARIX_Parcelas.Select(p => p.Tipo_Pagamento_ID).ToArray();

                aplicar.Invoke(usc, new object[] { "AV", "A VISTA", "3" });      // cash: the instalment due at once only
                Assert.Equal(new[] { "AV", "", "" }, tipos());

                aplicar.Invoke(usc, new object[] { "BOL", "BOLETO", "2" });      // term: the instalments with days only
                Assert.Equal(new[] { "", "BOL", "BOL" }, tipos());
                Assert.Equal("2", usc.CALTARIX_Parcelas[1].Tipo_Pagamento_acpa_tipo_uso);

                aplicar.Invoke(usc, new object[] { "PIX", "PIX", "1" });         // any instalment
                Assert.Equal(new[] { "PIX", "PIX", "PIX" }, tipos());
            }
        }
    }
}
