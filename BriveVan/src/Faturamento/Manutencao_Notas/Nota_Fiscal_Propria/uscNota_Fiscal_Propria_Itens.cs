using System;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// "Itens" tab of frmNota_Fiscal_Propria: the items grid of the nota (uscNota_Fiscal_Propria_Itens_Grid, which
    /// adds, imports, details and removes items through the nota in memory) over the service discrimination of an
    /// NFS-e (uscNota_Fiscal_Propria_Itens_Servico). The form reloads the nota when an item changes.
    /// </summary>
    public class uscNota_Fiscal_Propria_Itens : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly uscNota_Fiscal_Propria_Itens_Grid myUscGrid = new uscNota_Fiscal_Propria_Itens_Grid();
        private readonly uscNota_Fiscal_Propria_Itens_Servico myUscServico = new uscNota_Fiscal_Propria_Itens_Servico();

        /// <summary>
        /// Raised when the grid changed an item of the nota.
        /// </summary>
        public event EventHandler Item_Alterado;

        public uscNota_Fiscal_Propria_Itens()
        {
            myUscServico.Dock = DockStyle.Bottom;
            myUscServico.Height = 140;
            myUscGrid.Dock = DockStyle.Fill;
            this.Controls.Add(myUscGrid);
            this.Controls.Add(myUscServico);

            myUscGrid.Item_Alterado += (s, e) => Item_Alterado?.Invoke(this, EventArgs.Empty);
        }

        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            myUscGrid.Carregar(objNota_Fiscal);
            myUscServico.Carregar(objNota_Fiscal.Cabecalho.Nota_Fiscal);
        }

        /// <summary>
        /// Writes the tab's own fields (the service discrimination) into the shared header; the items
        /// themselves are written by the grid as they change.
        /// </summary>
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscServico.Atualizar_Objeto(objNota_Fiscal_Propria);
        }

        public void Bloquear(bool bBloquear)
        {
            myUscGrid.Habilitar_Edicao(!bBloquear);
            myUscServico.Bloquear(bBloquear);
        }
    }
}
