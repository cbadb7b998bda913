using System;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    /// <summary>
    /// Classe de cálculo tributário de uma Linha de CFOP/CST/Alíquota em um item.
    /// </summary>
    public class Calculo_Tributario_Memo
    {
        /// <summary>
        /// Set by the caller to the item the history line describes; nothing in this class checks
        /// it.
        /// </summary>
        public int Hifs_ID { get; set; }
        public String Historico { get; set; }
    }
}
