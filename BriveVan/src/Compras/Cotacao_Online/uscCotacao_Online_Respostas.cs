using System.Windows.Forms;

namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Written from its callers (frmCotacao_Online): the quotation's "Resposta" tab, which sets ID and calls Carregar()
    /// each time the tab is opened. The suppliers' answers of one quotation are what uscCotacao_Online_Resposta_Tabulada
    /// shows (one row per item, one price column per participant, the answer's detail below), so the tab is that panel,
    /// loaded for ID without the anonymity check.
    /// </summary>
    public class uscCotacao_Online_Respostas : uscCotacao_Online_Resposta_Tabulada
    {
        public string ID { get; set; } = string.Empty;

        public uscCotacao_Online_Respostas()
        {
            Dock = DockStyle.Fill;
            Name = "uscCotacao_Online_Respostas";
        }

        public void Carregar()
        {
            Carregar(ID, false);
        }
    }
}
