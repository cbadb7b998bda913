namespace EVRANO.ORM.MetaDados
{
    /// <summary>
    /// Tipos de dados de coluna do SQL Server
    /// </summary>
    public enum eTipoColuna
    {
        /// <summary>
        /// Tipo inteiro ou numérico
        /// </summary>
        Numerico,
        /// <summary>
        /// Texto / char / varchar / memo
        /// </summary>
        Texto,
        /// <summary>
        /// Data / DataHora
        /// </summary>
        DataHora
    }
}
