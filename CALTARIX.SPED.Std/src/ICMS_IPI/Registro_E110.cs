/*
 * Collects the fourteen assessment amounts of an E110 line together with its list of E111
 * adjustments, and renders the amounts as one pipe-delimited line. Amounts go in through
 * write-only setters and come out only through ToString. The E111 list is exposed for callers to
 * fill. It does not appear in this line's text, so each adjustment has to be written through its
 * own ToString.
 */
using System.Collections.Generic;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
  /// <summary>
  /// Assessment totals for an E100 period. No sums are computed here; every value is written
  /// exactly as set.
  /// </summary>
  public class Registro_E110
  {
    //Declarações
    private string mvarREG;
    /// <summary>
    /// Every amount is a double that defaults to 0, so an amount never set is written as zero
    /// rather than as an empty field.
    /// </summary>
    private double mvarVL_TOT_DEBITOS;
    private double mvarVL_AJ_DEBITOS;	
    private double mvarVL_TOT_AJ_DEBITOS;
    private double mvarVL_ESTORNOS_CRED;
    private double mvarVL_TOT_CREDITOS;	
    private double mvarVL_AJ_CREDITOS;
    private double mvarVL_TOT_AJ_CREDITOS;
    private double mvarVL_ESTORNOS_DEB;
    private double mvarVL_SLD_CREDOR_ANT;
    private double mvarVL_SLD_APURADO;
    private double mvarVL_TOT_DED;
    private double mvarVL_ICMS_RECOLHER;
    private double mvarVL_SLD_CREDOR_TRANSPORTAR;
    private double mvarDEB_ESP;

    /// <summary>
    /// Nothing in this class reads the list; it is held only so each E110 carries its own
    /// adjustments.
    /// </summary>
    private List<Registro_E111> mvarRegistros_E111;
    //Construtores
    public Registro_E110()
    {
        // REG is fixed here and has no setter, so the line always opens with E110.
        mvarREG = "E110";
        // Replaced through the setter, so a caller can assign null and later code reading the list
        // must allow for it.
        mvarRegistros_E111 = new List<Registro_E111>(); 
    }

    public List<Registro_E111> Registros_E111
    {     
      get
      {
        // The same list instance is returned each time, so Add on the result changes this record's
        // adjustments directly.
        return mvarRegistros_E111;
      }
      set
      { 
        // Assigning swaps the whole list rather than copying items.
        mvarRegistros_E111 = value;
      }
    }

    //Propriedades
    public double VL_TOT_DEBITOS
    {
      set
      {
          // No setter checks sign or range; a negative value is stored and written as given.
          mvarVL_TOT_DEBITOS = value;
      }
    }

    public double VL_AJ_DEBITOS
    {      
      set
      {
         mvarVL_AJ_DEBITOS = value;
      }
    }

    public double VL_TOT_AJ_DEBITOS
    {    
      set
      {
        // This total is stored separately from VL_AJ_DEBITOS and is not summed from the E111 list;
        // whatever the caller assigns is what gets written.
        this.mvarVL_TOT_AJ_DEBITOS = value;
      }
    }

    public double VL_ESTORNOS_CRED
    {
      set
      {
          mvarVL_ESTORNOS_CRED = value;
      }
    }

    public double VL_TOT_CREDITOS
    {     
      set
      {
          mvarVL_TOT_CREDITOS = value;
      }
    }

    public double VL_AJ_CREDITOS
    {     
      set
      {
         mvarVL_AJ_CREDITOS = value;
      }
    }

    public double VL_TOT_AJ_CREDITOS
    {
      set
      {
        // As on the debit side, the adjustment total is independent of VL_AJ_CREDITOS and of the
        // E111 items.
        mvarVL_TOT_AJ_CREDITOS = value;
      }
    }

    public double VL_ESTORNOS_DEB
    {
      set
      {
         mvarVL_ESTORNOS_DEB = value;
      }
    }

    public double VL_SLD_CREDOR_ANT
    {
      set
      {
          mvarVL_SLD_CREDOR_ANT = value;
      }
    }

    public double VL_SLD_APURADO
    {
      set
      {
          // The balance is not worked out from debits minus credits here, so setting
          // VL_TOT_DEBITOS = 100 and VL_TOT_CREDITOS = 40 still writes 0 for this field unless it
          // is set too.
          mvarVL_SLD_APURADO = value;
      }
    }

    public double VL_TOT_DED
    {
      set
      {
         mvarVL_TOT_DED = value;
      }
    }

    public double VL_ICMS_RECOLHER
    {
      set
      {
          mvarVL_ICMS_RECOLHER = value;
      }
    }

    public double VL_SLD_CREDOR_TRANSPORTAR
    {     
      set
      {
        mvarVL_SLD_CREDOR_TRANSPORTAR = value;
      }
    }

    public double DEB_ESP
    {     
      set
      {
          mvarDEB_ESP = value;
      }
    }

    //Métodos
    public override string ToString()
    {

      string mvarLinha = "";
      // The leading pipe comes first, and every field adds a trailing pipe, so the line both
      // starts and ends with a pipe.
      mvarLinha = mvarLinha + "|";
      mvarLinha = mvarLinha + this.mvarREG + "|";
      // Fourteen amounts follow in fixed order; each uses two decimals with pt-BR formatting, so
      // the decimal separator is a comma.
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_TOT_DEBITOS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_AJ_DEBITOS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_TOT_AJ_DEBITOS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_ESTORNOS_CRED, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_TOT_CREDITOS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_AJ_CREDITOS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_TOT_AJ_CREDITOS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_ESTORNOS_DEB, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SLD_CREDOR_ANT, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SLD_APURADO, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_TOT_DED, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS_RECOLHER, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SLD_CREDOR_TRANSPORTAR, 2, false, "pt-BR") + "|";
      // DEB_ESP closes the line, after the balance to carry forward.
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarDEB_ESP, 2, false, "pt-BR") + "|";
      // No line terminator is appended, and unlike D190 and D590 no accent removal is applied to
      // the result.
      return mvarLinha;

    }
  }
}
