using System;
using System.Data;
using System.Linq;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>
    /// Picks one lot of a product in a stock location (rows Lote, Largura, Comprimento, Saldo of sp_frmBuscar_Lote_Carregar);
    /// with bHerdar_Lote_Filho the lots derived from another lot are listed too.
    /// </summary>
    public class frmBuscar_Lote : _frmBuscar_Grid
    {
        public string Lote => Linhas_Selecionadas.Select(r => Valor(r, "Lote")).FirstOrDefault() ?? string.Empty;
        public decimal Largura => Numero("Largura");
        public decimal Comprimento => Numero("Comprimento");

        public frmBuscar_Lote() : base(false)
        {
            Text = "Lotes";
        }

        public void Carregar(clsProduto produto, clsAlmoxarifado almoxarifado, bool bHerdar_Lote_Filho)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_frmBuscar_Lote_Carregar");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, produto.Pkey, false);
            objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.Char, almoxarifado.Pkey, false);
            objSP.Adicionar_Parametro("@herdar_lote_filho", SqlDbType.Bit, bHerdar_Lote_Filho, false);

            CALTARIX_Carregar(null, objSP, "Lote", "Lote", "Largura", "Largura", "Comprimento", "Comprimento", "Saldo", "Saldo");
        }

        private decimal Numero(string sCampo)
        {
            string sValor = Linhas_Selecionadas.Select(r => Valor(r, sCampo)).FirstOrDefault();
            return decimal.TryParse(sValor, out decimal dValor) ? dValor : 0m;
        }
    }
}
