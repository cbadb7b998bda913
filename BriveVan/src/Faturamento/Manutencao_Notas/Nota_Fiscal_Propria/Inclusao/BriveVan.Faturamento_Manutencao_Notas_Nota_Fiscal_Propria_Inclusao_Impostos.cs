/*
 * Gathers five tax sub-blocks into one panel for adding an own-issued invoice, loading them all
 * from one invoice object. The constructor docks each block into its designer panel and relays the
 * expenses block's change notice as Despesas_Alteradas. Bloquear and Atualizar_Objeto mainly act
 * on the expenses block.
 */
using BriveVan.Global;
using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    public partial class uscNota_Fiscal_Propria_Inclusao_Impostos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each block is created once with this control and lives for its lifetime inside the panel
        /// it is docked into.
        /// </summary>
        uscNota_Fiscal_Propria_Impostos_ICMS myUscICMS = new uscNota_Fiscal_Propria_Impostos_ICMS();
        uscNota_Fiscal_Propria_Impostos_Federais myUscFederais = new uscNota_Fiscal_Propria_Impostos_Federais();
        uscNota_Fiscal_Propria_Impostos_Despesas myUscDespesas = new uscNota_Fiscal_Propria_Impostos_Despesas();
        uscNota_Fiscal_Propria_Impostos_Retencoes myUscRetencoes = new uscNota_Fiscal_Propria_Impostos_Retencoes();
        uscNota_Fiscal_Propria_Impostos_IBSCBS myUscIBSCBS = new uscNota_Fiscal_Propria_Impostos_IBSCBS();

        public event EventHandler Despesas_Alteradas;

        public uscNota_Fiscal_Propria_Inclusao_Impostos()
        {
            InitializeComponent();

            Adicionar_Bloco(panelControl_ICMS, myUscICMS);
            Adicionar_Bloco(panelControl_Federais, myUscFederais);
            Adicionar_Bloco(panelControl_Despesas, myUscDespesas);
            Adicionar_Bloco(panelControl_Retencoes, myUscRetencoes);
            Adicionar_Bloco(panelControl_IBSCBS, myUscIBSCBS);

            // The sender is this control, not the inner block, so listeners see only the
            // composite.
            myUscDespesas.Valores_Alterados += (s, e) => Despesas_Alteradas?.Invoke(this, EventArgs.Empty);
        }

        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        /// <summary>
        /// The flag reaches only the expenses block; ICMS and withholdings are locked whatever is
        /// passed, and the federal and IBS/CBS blocks are untouched.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            myUscDespesas.Bloquear(bBloquear);
            myUscICMS.Bloquear(true);
            myUscRetencoes.Bloquear(true);
        }

        /// <summary>
        /// Only the expenses block is asked to write its values back into the invoice.
        /// </summary>
        public void Atualizar_Objeto(Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscDespesas.Atualizar_Objeto(objNota_Fiscal_Propria);
        }

        public void Carregar(Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscICMS.Carregar(objNota_Fiscal_Propria);
            myUscFederais.Carregar(objNota_Fiscal_Propria);
            myUscDespesas.Carregar(objNota_Fiscal_Propria);
            myUscRetencoes.Carregar(objNota_Fiscal_Propria);
            myUscIBSCBS.Carregar(objNota_Fiscal_Propria);
        }
    }
}
