// Written from its callers: frmRomaneio_Conferencia's "Volumes" and uscManutencao_OP_Programacoes set
// Ordem_Producao_Programacao, call Carregar and show it. Like frmInvoice_Volume for an invoice, the form hosts the volume
// manager of the own invoices, uscNota_Fiscal_Propria_Volumes, which has its own constructor for a production list
// (volumes, their items and the list's volume labels).
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;

namespace BriveVan.Producao.Manutencao_OP
{
    public class frmManutencao_OP_Programacao_Volume : XtraForm
    {
        public Objetos.clsOrdem_Producao_Programacao Ordem_Producao_Programacao { get; set; }

        public frmManutencao_OP_Programacao_Volume()
        {
            Text = "Volumes da Programação";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(900, 600);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_48.Caminhao_1);
        }

        /// <summary>Ordem_Producao_Programacao must be set first: it goes to the volume manager's constructor.</summary>
        public void Carregar()
        {
            uscNota_Fiscal_Propria_Volumes objVolumes = new uscNota_Fiscal_Propria_Volumes(Ordem_Producao_Programacao) { Dock = DockStyle.Fill };
            objVolumes.Carregar();
            Controls.Add(objVolumes);
            objVolumes.BringToFront();
        }
    }
}
