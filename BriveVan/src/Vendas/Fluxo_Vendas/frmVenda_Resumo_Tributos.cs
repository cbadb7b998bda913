/*
 * Shows a modal tax summary window for a sales quote or a sales order. Each static Exibir overload
 * has the document compute its tax summary while a busy indicator is shown. If an error comes
 * back, it is handed to the error handler and no window opens. Otherwise the overload builds the
 * form, titles it with the document number or as new, passes the summary to the embedded user
 * control, and shows the form modally, disposing it on close.
 */
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class frmVenda_Resumo_Tributos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created with the form and docked into the panel by the constructor, so Carregar can fill
        /// it before the form is shown.
        /// </summary>
        uscVenda_Resumo_Tributos myResumo = new uscVenda_Resumo_Tributos();

		public frmVenda_Resumo_Tributos()
        {
            InitializeComponent();
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            myResumo.Dock = DockStyle.Fill;
            this.panelControl_Resumo.Controls.Add(myResumo);
        }

        public static void Exibir(Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            Util.Trabalho.Iniciar(true);
            Exception erro = orcamento.Resumo_Tributos(out Venda_Resumo_Tributos resumo);
            // Called before the error check, so it runs whether or not the computation failed.
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            clsOrcamento myOrcamento = orcamento.Cabecalho.Orcamento;
            // An ID of int.MinValue marks a document that is not yet saved. The flag picks the
            // title and is also passed to the control.
            bool bGravado = myOrcamento.ID != int.MinValue;

            using (frmVenda_Resumo_Tributos f = new frmVenda_Resumo_Tributos())
            {
                f.Carregar(
                    sDocumento: bGravado ? "Orçamento " + myOrcamento.Numero.Trim() : "Orçamento novo",
                    resumo: resumo,
                    bDocumento_Gravado: bGravado);
                f.ShowDialog();
            }
        }

        public static void Exibir(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            Util.Trabalho.Iniciar(true);
            Exception erro = pedido.Resumo_Tributos(out Venda_Resumo_Tributos resumo);
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            IVenda_Cabecalho myPedido = pedido.Cabecalho.Pedido;
            bool bGravado = myPedido.ID != int.MinValue;

            using (frmVenda_Resumo_Tributos f = new frmVenda_Resumo_Tributos())
            {
                f.Carregar(
                    sDocumento: bGravado ? "Pedido " + myPedido.Numero.Trim() : "Pedido novo",
                    resumo: resumo,
                    bDocumento_Gravado: bGravado);
                f.ShowDialog();
            }
        }

        public void Carregar(string sDocumento, Negocios.Vendas.Venda_Resumo_Tributos resumo, bool bDocumento_Gravado)
        {
            // For example, a saved order numbered " 123 " gets the title "Resumo Tributos - Pedido
            // 123".
            this.Text = "Resumo Tributos - " + sDocumento;
            myResumo.Carregar(resumo, bDocumento_Gravado);
        }
    }
}
