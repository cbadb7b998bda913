/*
 * Holds the substitution tax assessment amounts that belong under an E200 and writes them as one
 * pipe-delimited E210 line. An E220 list is kept alongside for the caller to fill. There is no
 * setter for the IND_MOV_ST column. Its getter derives the value from the retention and return
 * amounts each time it is read, and ToString reads it, so the flag follows the amounts as they
 * stand at the moment the line is written.
 */
using System;
using System.Collections.Generic;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
  /// <summary>
  /// Substitution tax assessment under E200.
  /// </summary>
  public class Registro_E210
  {
    private string mvarREG;
    /// <summary>
    /// This initial value is never read; IND_MOV_ST is always derived in the getter.
    /// </summary>
    private Util.eIND_MOV_ST mvarIND_MOV_ST = Util.eIND_MOV_ST.Sem_Operacoes_Com_ST;
    /// <summary>
    /// All amounts default to 0, so any never set are written as zero.
    /// </summary>
    private double mvarVL_SLD_CRED_ANT_ST;
    private double mvarVL_DEVOL_ST;
    private double mvarVL_RESSARC_ST;
    private double mvarVL_OUT_CRED_ST;
    private double mvarVL_AJ_CREDITOS_ST;
    /// <summary>
    /// The identifier contains non-ASCII letters; only its numeric value reaches the line, so the
    /// name has no effect on the output.
    /// </summary>
    private double mvarVL_RETENÇAO_ST;
    private double mvarVL_OUT_DEB_ST;
    private double mvarVL_AJ_DEBITOS_ST;
    private double mvarVL_SLD_DEV_ANT_ST;
    private double mvarVL_DEDUÇÕES_ST;
    private double mvarVL_ICMS_RECOL_ST;
    private double mvarVL_SLD_CRED_ST_TRANSPORTAR;
    private double mvarDEB_ESP_ST;

    private List<Registro_E220> mvarRegistros_E220;

    //Construtores
    public Registro_E210()
    {
      // The list exists from construction, but the public setter can later replace it with null.
      mvarRegistros_E220 = new List<Registro_E220>(); 
      mvarREG = "E210";
    }

    public List<Registro_E220> Registros_E220
    {     
      get
      {
        // The getter returns the live list, so Add on it changes this record's E220 items without
        // copying.
        return mvarRegistros_E220;
      }
      set
      { 
        mvarRegistros_E220 = value;
      }
    }

    //Propriedades
    public Util.eIND_MOV_ST IND_MOV_ST
    {
      // For example, retention 0 and returns 12.50 give Com_Operacoes_de_ST, while retention -3
      // and returns 0 give Sem_Operacoes_Com_ST, because a negative amount fails the greater-than
      // test.
      get
      {
        // Only retention or returns above zero flag substitution activity; other amounts, even
        // nonzero, do not change the flag.
        if (mvarVL_RETENÇAO_ST > 0 | mvarVL_DEVOL_ST > 0)
        {
          return Util.eIND_MOV_ST.Com_Operacoes_de_ST;
        }
        else
        {
          return Util.eIND_MOV_ST.Sem_Operacoes_Com_ST;
        }
      }
    }

    public double VL_SLD_CRED_ANT_ST
    {      
      set
      {
        mvarVL_SLD_CRED_ANT_ST = value;
      }
    }

    public double VL_DEVOL_ST
    {
      set
      {
          // Setting this above zero switches the derived flag on, whatever the other amounts are.
          mvarVL_DEVOL_ST = value;
      }
    }

    public double VL_RESSARC_ST
    {
      set
      {
          mvarVL_RESSARC_ST = value;
      }
    }

    public double VL_OUT_CRED_ST
    {
      set
      {
          mvarVL_OUT_CRED_ST = value;
      }
    }

    public double VL_AJ_CREDITOS_ST
    {
      set
      {
          mvarVL_AJ_CREDITOS_ST = value;
      }
    }

    public double VL_RETENÇAO_ST
    {
      set
      {
          // Like returns, a positive retention turns the flag on, so resetting both to 0 turns it
          // off again.
          mvarVL_RETENÇAO_ST = value;
      }
    }

    public double VL_OUT_DEB_ST
    {
      set
      {
          mvarVL_OUT_DEB_ST = value;
      }
    }

    public double VL_AJ_DEBITOS_ST
    {
      set
      {
          mvarVL_AJ_DEBITOS_ST = value;
      }
    }

    public double VL_SLD_DEV_ANT_ST
    {
      set
      {
          mvarVL_SLD_DEV_ANT_ST = value;
      }
    }

    public double VL_DEDUÇÕES_ST
    {
      set
      {
          mvarVL_DEDUÇÕES_ST = value;
      }
    }

    public double VL_ICMS_RECOL_ST
    {
      set
      {
          // The amount to collect is stored as given; it is not derived from the debits, credits
          // or deductions set above.
          mvarVL_ICMS_RECOL_ST = value;
      }
    }

    public double VL_SLD_CRED_ST_TRANSPORTAR
    {     
      set
      {
        mvarVL_SLD_CRED_ST_TRANSPORTAR = value;
      }
    }

    public double DEB_ESP_ST
    {     
      set
      {
          mvarDEB_ESP_ST = value;
      }
    }

    public override string ToString()
    {

      string mvarLinha = "";
      mvarLinha = mvarLinha + "|";
      mvarLinha = mvarLinha + this.mvarREG + "|";
      // The flag is recomputed at write time from the current amounts.
      mvarLinha = mvarLinha + Convert.ToInt16(this.IND_MOV_ST).ToString("0") + "|";
      // Thirteen amounts follow the flag, each formatted with two decimals in pt-BR, in the order
      // the fields are declared.
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SLD_CRED_ANT_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_DEVOL_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_RESSARC_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_OUT_CRED_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_AJ_CREDITOS_ST, 2, false, "pt-BR") + "|";
      // Retention sits between the adjustment credits and the other debits in the output.
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_RETENÇAO_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_OUT_DEB_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_AJ_DEBITOS_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SLD_DEV_ANT_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_DEDUÇÕES_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS_RECOL_ST, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SLD_CRED_ST_TRANSPORTAR, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarDEB_ESP_ST, 2, false, "pt-BR") + "|";
      // No line terminator is appended and accents are not removed, matching E110 rather than
      // D590.
      return mvarLinha;
    }
  }
}
