using System;

namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Uma linha da estrutura (prmo + prmi) envolvida num ciclo de recursividade.
    /// </summary>
    public class Estrutura_Recursividade_Item
    {
        /// <summary>PKey da linha em prmo.</summary>
        public string Pai_Prmo_Pkey { get; set; } = string.Empty;

        /// <summary>Produto pai (dono da ficha técnica).</summary>
        public string Pai_Prod_Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Filled from the Pai_Codigo and Pai_Descricao columns. A DBNull value becomes an empty
        /// string.
        /// </summary>
        public string Pai_Codigo { get; set; } = string.Empty;
        public string Pai_Descricao { get; set; } = string.Empty;

        /// <summary>Código do componente (filho) desta linha.</summary>
        public string Filho_Codigo { get; set; } = string.Empty;
        public string Filho_Descricao { get; set; } = string.Empty;

        /// <summary>PKey da linha em prmi.</summary>
        public string Prmi_Pkey { get; set; } = string.Empty;

        /// <summary>FK em prmi.prmi_prmo_fkey.</summary>
        public string Prmi_Prmo_Fkey { get; set; } = string.Empty;

        /// <summary>FK em prmi.prmi_prod_fkey.</summary>
        public string Prmi_Prod_Fkey { get; set; } = string.Empty;

        /// <summary>FK em prmi.prmi_offline_prmo_fkey.</summary>
        public string Prmi_Offline_Prmo_Fkey { get; set; } = string.Empty;

        /// <summary>
        /// Stays 0 when prmi_qty is null, so a null quantity cannot be told apart from a real zero.
        /// </summary>
        public decimal Quantidade { get; set; }

        /// <summary>Data/hora da última alteração da linha em <c>prmi</c>.</summary>
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
    }
}
