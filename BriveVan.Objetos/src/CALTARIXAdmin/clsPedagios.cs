/*
 * Holds one toll's name and amount, built from each toll row.
 */
namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsPedagios
    {
        public decimal Valor { get ; set ; }

        public string Descricao { get ; set ; } = string.Empty ;
    }
}
