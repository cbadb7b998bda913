namespace CALTARIX.Bancario.OFX.Std
{
    /// <summary>
    /// Conta do extrato OFX: a mesma do leitor (BANKID, ACCTID, ACCTTYPE).
    /// </summary>
    public class clsBANKACCTFROM : CALTARIX.Bancario.OFX.clsBANKACCTFROM { }
}
