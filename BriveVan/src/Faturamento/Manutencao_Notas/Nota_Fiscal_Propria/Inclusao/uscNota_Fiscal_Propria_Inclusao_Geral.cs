/*
 * Builds a note's general section from three child blocks, docking the destinatario and entrega
 * blocks into the two tab panels and the vendedores block into the bottom panel. Carregar,
 * Atualizar_Objeto and Bloquear forward to all three blocks in the same order. Destinatario
 * changes are re-raised from this control, and the entrega block reads the destinatario's
 * Cliente_Pkey through a delegate.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    public partial class uscNota_Fiscal_Propria_Inclusao_Geral : XtraUserControl
    {
        /// <summary>
        /// Raised with this control as sender, not the inner block, each time myUscDestinatario
        /// raises its own Destinatario_Alterado.
        /// </summary>
        public event EventHandler Destinatario_Alterado;

        public bool Destinatario_Eh_Fornecedor
        {
            get { return myUscDestinatario.Eh_Fornecedor; }
        }

        public string Destinatario_Pkey
        {
            get { return myUscDestinatario.Destinatario_Pkey; }
        }

        private uscNota_Fiscal_Propria_Geral_Destinatario myUscDestinatario = new uscNota_Fiscal_Propria_Geral_Destinatario();
        private uscNota_Fiscal_Propria_Geral_Entrega myUscEntrega = new uscNota_Fiscal_Propria_Geral_Entrega();
        private uscNota_Fiscal_Propria_Geral_Vendedores myUscVendedores = new uscNota_Fiscal_Propria_Geral_Vendedores();

        public uscNota_Fiscal_Propria_Inclusao_Geral()
        {
            InitializeComponent();

            Adicionar_Bloco(panelControl_Destinatario, myUscDestinatario);
            Adicionar_Bloco(panelControl_Entrega, myUscEntrega);
            Adicionar_Bloco(panelControl_Vendedores, myUscVendedores);

            myUscDestinatario.Destinatario_Alterado += (s, e) =>
            {
                Destinatario_Alterado?.Invoke(this, EventArgs.Empty);
            };

            // A delegate rather than a copied value, so myUscEntrega gets the current Cliente_Pkey
            // at each call.
            myUscEntrega.Pegar_Cliente_Pkey = () => myUscDestinatario.Cliente_Pkey;
        }

        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill docking makes the block take the panel's whole area, which the layout control
            // sizes.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        public void Bloquear(bool bBloquear)
        {
            myUscDestinatario.Bloquear(bBloquear);
            myUscEntrega.Bloquear(bBloquear);
            myUscVendedores.Bloquear(bBloquear);
            // Called with true whatever bBloquear is, so the vendedores total stays locked even
            // when the blocks are unblocked.
            myUscVendedores.Travar_Total(true);
        }

        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscDestinatario.Atualizar_Objeto(objNota_Fiscal_Propria);
            myUscEntrega.Atualizar_Objeto(objNota_Fiscal_Propria);
            myUscVendedores.Atualizar_Objeto(objNota_Fiscal_Propria);
        }

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscDestinatario.Carregar(objNota_Fiscal_Propria);
            myUscEntrega.Carregar(objNota_Fiscal_Propria);
            myUscVendedores.Carregar(objNota_Fiscal_Propria);
        }

        /// <summary>
        /// Reloads only the vendedores block, leaving destinatario and entrega as they are.
        /// </summary>
        public void Carregar_Vendedores(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscVendedores.Carregar(objNota_Fiscal_Propria);
        }
    }
}
