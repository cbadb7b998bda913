/*
 * Models a D500 record. A caller sets the fields through mostly write-only properties, adds child
 * D590 records to the list built in the constructor, and calls ToString to get the pipe-delimited
 * line. Text codes are trimmed and length-checked when set, and dates become ddMMyyyy text at that
 * point. Enums are written as their numbers at output, and doubles go through Formatar_Numero. The
 * D590 children are not part of the returned line.
 */
using System;
using System.Collections.Generic;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
  public class Registro_D500
  {
    #region Declarações
    private string mvarREG;
    /// <summary>
    /// Enum fields start at 0. For eIND_OPER that is Aquisicao; for eTP_ASSINANTE it matches no
    /// member.
    /// </summary>
    private Registro_D500.eIND_OPER mvarIND_OPER;
    private Util.eIND_EMIT mvarIND_EMIT;
    private string mvarCOD_PART;
    private string mvarCOD_MOD;
    private Util.eCOD_SIT mvarCOD_SIT;
    private string mvarSER;
    private string mvarSUB;
    private int mvarNUM_DOC;
    private string mvarDT_DOC;
    private string mvarDT_A_P;
    private double mvarVL_DOC;
    private double mvarVL_DESC;
    private double mvarVL_SERV;	
    private double mvarVL_SERV_NT;
    private double mvarVL_TERC;	
    private double mvarVL_DA;
    private double mvarVL_BC_ICMS;
    private double mvarVL_ICMS;	
    private string mvarCOD_INF;
    private double mvarVL_PIS;
    private double mvarVL_COFINS;
    private string mvarCOD_CTA;
    private Registro_D500.eTP_ASSINANTE mvarTP_ASSINANTE;

    /// <summary>
    /// Created once in the constructor and exposed without a setter. The reference stays fixed for
    /// the object's life while callers add to or remove from its contents.
    /// </summary>
    private List<Registro_D590> mvarRegistros_D590;

    #endregion

    //Construtores
    public Registro_D500()
    {
        mvarREG = "D500";
        mvarRegistros_D590 = new List<Registro_D590>();
    }

    #region Propriedades

    public Registro_D500.eIND_OPER IND_OPER
    {
      set
      {
          mvarIND_OPER = value;
      }
    }

    public Util.eIND_EMIT IND_EMIT
    {
      set
      {
          mvarIND_EMIT = value;
      }
    }

    public string COD_PART
    {
      get
      {
        return mvarCOD_PART;
      }
      set
      {
        value = value.Trim();

        // Checked after trimming, so surrounding spaces don't count. Sixty characters pass;
        // sixty-one throw and keep the earlier value.
        if (value.Length > 60)
        {
          throw new Exception("Tamanho máximo 60 caracteres");
        }

        mvarCOD_PART = value;
      }
    }


    public string COD_MOD
    {
      set
      {
          mvarCOD_MOD = value;
      }
    }

    public Util.eCOD_SIT COD_SIT
    {
      set
      {
          mvarCOD_SIT = value;
      }
    }

    public string SER
    {
      set
      {
        value = value.Trim();

        // Up to four characters pass, including an empty value; five or more throw.
        if ((value.Length > 4))
        {
          throw new Exception("Tamanho deve ser 4 caracteres");
        }

        mvarSER = value;
      }
    }


    /// <summary>
    /// The property is named SUB_ but stores into mvarSUB, which ToString writes right after SER.
    /// </summary>
    public string SUB_
    {
      set
      {
        value = value.Trim();

        // Up to three characters pass; four or more throw.
        if ((value.Length > 3))
        {
          throw new Exception("Tamanho deve ser 3 caracteres");
        }

        mvarSUB = value;
      }
    }


    public int NUM_DOC
    {
      set
      {
          mvarNUM_DOC = value;
      }
    }

    public DateTime DT_DOC
    {
      set
      {
          // Kept as text: day 5 of month 3 becomes "0503" followed by the four-digit year.
          // ToString writes this text unchanged.
          mvarDT_DOC = value.ToString("ddMMyyyy");
      }
    }

    public DateTime DT_A_P
    {
      set
      {
        mvarDT_A_P = value.ToString("ddMMyyyy");
      }
    }

    public double VL_DOC
    {
      set
      {
          mvarVL_DOC = value;
      }
    }

    public double VL_DESC
    {
      set
      {
          mvarVL_DESC = value;
      }
    }

    public double VL_SERV
    {
      set
      {
          mvarVL_SERV = value;
      }
    }

    public double VL_SERV_NT
    {
      set
      {
          mvarVL_SERV_NT = value;
      }
    }

    public double VL_TERC
    {
      set
      {
          mvarVL_TERC = value;
      }
    }

    public double VL_DA
    {
      set
      {
          mvarVL_DA = value;
      }
    }

    public double VL_BC_ICMS
    {
      set
      {
          mvarVL_BC_ICMS = value;
      }
    }

    public double VL_ICMS
    {
      set
      {
          mvarVL_ICMS = value;
      }
    }

    public string COD_INF
    {
      get
      {
        return mvarCOD_INF;
      }
      set
      {
        value = value.Trim();

        // Up to six characters after trimming are accepted; longer values throw. A null value
        // fails at Trim with a NullReferenceException.
        if (value.Length > 6)
        {
          throw new Exception("Tamanho máximo 6 caracteres");
        }

        mvarCOD_INF = value;
      }
    }

    public double VL_PIS
    {
      set
      {
          mvarVL_PIS = value;
      }
    }

    public double VL_COFINS
    {
      set
      {
          mvarVL_COFINS = value;
      }
    }

    public string COD_CTA
    {
      get
      {
        return mvarCOD_CTA;
      }
      set
      {
        // Only trimmed; no length limit is enforced.
        mvarCOD_CTA = value.Trim();
      }
    }


    public Registro_D500.eTP_ASSINANTE TP_ASSINANTE
    {
      get
      {
        return mvarTP_ASSINANTE;
      }
      set
      {
        mvarTP_ASSINANTE = value;
      }
    }

    public List<Registro_D590> Registros_D590
    {
      get
      {
        return mvarRegistros_D590;
      }
    }

    #endregion

    //Métodos
    public override string ToString()
    {
      string mvarLinha = "";

      mvarLinha = mvarLinha + "|";
      mvarLinha = mvarLinha + this.mvarREG + "|";
      // Convert.ToInt16 yields the enum's underlying number, so Prestacao prints "1" and Aquisicao
      // prints "0".
      mvarLinha = mvarLinha + Convert.ToInt16(this.mvarIND_OPER).ToString("0") + "|";
      mvarLinha = mvarLinha + Convert.ToInt16(this.mvarIND_EMIT).ToString("0") + "|";
      mvarLinha = mvarLinha + this.mvarCOD_PART + "|";
      mvarLinha = mvarLinha + this.mvarCOD_MOD + "|";
      // Padded to two digits: an underlying value of 2 prints "02".
      mvarLinha = mvarLinha + Convert.ToInt16(this.mvarCOD_SIT).ToString("00") + "|";
      mvarLinha = mvarLinha + this.mvarSER + "|";
      mvarLinha = mvarLinha + this.mvarSUB + "|";
      // An unset NUM_DOC prints "0", not an empty field.
      mvarLinha = mvarLinha + this.mvarNUM_DOC.ToString() + "|";
      mvarLinha = mvarLinha + this.mvarDT_DOC + "|";
      mvarLinha = mvarLinha + this.mvarDT_A_P + "|";
      // Each money field uses the same Formatar_Numero arguments, so all of them share one format.
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_DOC, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_DESC, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SERV, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_SERV_NT, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_TERC, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_DA, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + this.mvarCOD_INF + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_PIS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_COFINS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + this.mvarCOD_CTA + "|";
      // An unset TP_ASSINANTE prints "0" because the field defaults to 0.
      mvarLinha = mvarLinha + Convert.ToInt16(this.mvarTP_ASSINANTE).ToString("0") + "|";

      return mvarLinha;
    }

    /// <summary>
    /// These numbers are what ToString writes for IND_OPER.
    /// </summary>
    public enum eIND_OPER
    {
       Aquisicao = 0, 
       Prestacao = 1
    }

    /// <summary>
    /// Values start at 1, and ToString writes the number, so Publico prints "4".
    /// </summary>
    public enum eTP_ASSINANTE
    {
      Comercial_Industrial = 1, 
      Poder_Publico = 2, 
      Residencial_Pessoa_Fisica = 3, 
      Publico = 4, 
      Semi_Publico = 5, 
      Outros = 6
    }
  }
}
