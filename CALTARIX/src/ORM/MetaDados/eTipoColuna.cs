/*
 * Names three column kinds (numeric, text, date-time) with fixed integer values.
 */
namespace CALTARIX.ORM.MetaDados
{
    public enum eTipoColuna
    {
        Numerico = 0,
        Texto = 1,
        DataHora = 2
    }
}
