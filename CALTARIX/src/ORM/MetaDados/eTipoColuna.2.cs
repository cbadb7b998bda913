/*
 * Three column kinds for metadata: numeric, text and date-time.
 */
namespace CALTARIX.ORM.MetaDados
{
    public enum eTipoColuna
    {
        Numerico,
        Texto,
        DataHora
    }
}
