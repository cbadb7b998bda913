using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>Picks one invoice (rows invoi_id, invoi_numero, invoi_emissao of sp_frmBuscar_Invoice_Carregar).</summary>
    public class frmBuscar_Invoice : _frmBuscar_Grid
    {
        /// <summary>The chosen invoice with only ID and Numero filled; null until one is confirmed.</summary>
        public clsInvoice Invoice_Selecionada =>
            Linhas_Selecionadas.Select(r => new clsInvoice(GlobalUtil.Sessao.Sessao_Atual) { ID = Valor(r, "invoi_id"), Numero = Valor(r, "invoi_numero") }).FirstOrDefault();

        public frmBuscar_Invoice() : base(false)
        {
            Text = "Invoices";
            Load += (s, e) => CALTARIX_Carregar(null, new Stored_Procedure("sp_frmBuscar_Invoice_Carregar"), "invoi_numero", "Número", "invoi_emissao", "Emissão");
        }
    }
}
