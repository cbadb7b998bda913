using System;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// Pairs the exit and entry ledger rows of one warehouse transfer. Guid.Empty means no key is
    /// set yet.
    /// </summary>
    public class clsKardex_Chave_Transferencia
    {
        /// <summary>
        /// Kardex de saída do almoxarifado
        /// </summary>
        public clsKardex Kardex_Origem { get; set; }

        /// <summary>
        /// Kardex de entrada do almoxarifado
        /// </summary>
        public clsKardex Kardex_Destino { get; set;}

        /// <summary>
        /// Chave que relaciona a transferência entre almoxarifados seja ela com mais de uma movimentação entre Kardex
        /// </summary>
        public Guid Chave_Transferencia { get; set; } = Guid.Empty;
    }
}
