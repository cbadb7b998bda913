namespace CALTARIX.D4Sign
{
    /// <summary>
    /// One template of the account; the list call gives one per reply entry.
    /// </summary>
    public class clsModelo
    {
    }
}
