namespace BriveVan.Negocios.Comum.Veiculo
{
    /// <summary>
    /// What a vehicle's meter counts, saved as veic_unidade (tinyint): kilometres (odometer) or hours (hour meter).
    /// </summary>
    public enum Unidade_Medicao
    {
        Km = 0,
        /// <summary>The main program's vehicle screen writes it KM.</summary>
        KM = Km,
        Horas = 1
    }
}
