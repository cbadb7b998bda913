/*
 * Opens a window centred on its parent and fills it with a volume list control built for the
 * invoice in Nota_Fiscal_Propria. The invoice goes to the control's constructor, so each Carregar
 * call discards the previous control and builds a new one for the current invoice.
 */
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Modal window of the invoice's volumes (frmNota_Fiscal_Propria, Abrir_Volumes): hosts
    /// uscNota_Fiscal_Propria_Volumes for the invoice set in Nota_Fiscal_Propria.
    /// </summary>
    public class frmNota_Fiscal_Propria_Volumes : DevExpress.XtraEditors.XtraForm
    {
        private uscNota_Fiscal_Propria_Volumes myUscNota_Fiscal_Propria_Volumes;

        /// <summary>
        /// Must be set before Carregar.
        /// </summary>
        public Objetos.clsNota_Fiscal_Propria Nota_Fiscal_Propria { get; set; }

        public frmNota_Fiscal_Propria_Volumes()
        {
            Text = "Volumes";
            Name = "frmNota_Fiscal_Propria_Volumes";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(1000, 600);
        }

        public void Carregar()
        {
            // On the first call the field is still null and there is nothing to remove.
            if (myUscNota_Fiscal_Propria_Volumes != null)
            {
                Controls.Remove(myUscNota_Fiscal_Propria_Volumes);
                // The removed control is disposed here, so each Carregar call leaves only one
                // volume list in the form.
                myUscNota_Fiscal_Propria_Volumes.Dispose();
            }
            myUscNota_Fiscal_Propria_Volumes = new uscNota_Fiscal_Propria_Volumes(Nota_Fiscal_Propria) { Dock = DockStyle.Fill };
            Controls.Add(myUscNota_Fiscal_Propria_Volumes);
            // The control is docked and added to the form before its own Carregar fills it.
            myUscNota_Fiscal_Propria_Volumes.Carregar();
        }
    }
}
