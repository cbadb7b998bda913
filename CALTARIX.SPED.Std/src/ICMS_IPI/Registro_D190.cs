/*
 * Holds the values of one D190 line and checks CST_ICMS and COD_OBS as they are set. ToString
 * joins the values into a pipe-delimited line that starts with a pipe, then passes the whole line
 * through Texto.Remover_Acentos. Every data property is write-only, so ToString is the only way
 * the values leave the object.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
  public class Registro_D190
  { 
    
    private string mvarREG;
    private string mvarCST_ICMS;
    private string mvarCFOP;
    private double mvarALIQ_ICMS;
    private double mvarVL_OPR;
    private double mvarVL_BC_ICMS;
    private double mvarVL_ICMS;
    private double mvarVL_RED_BC;
    private string mvarCOD_OBS;

    //Construtores
    public Registro_D190()
    {
      // The register code is fixed here and is always written as the first field of the line.
      this.mvarREG = "D190";
    } 
    //Propriedades
    public string CST_ICMS
    {
      set
      {
        // Validation runs on the raw value, before trimming. If it fails, the exception leaves the
        // stored CST unchanged.
        if (Util.Is_CST_ICMS_Valida(value) == false)
        {
          throw new Exception("CST ICMS Inválida");
        }
        this.mvarCST_ICMS = value.Trim();
      }
    }

    public string CFOP
    {     
      set
      {
        // Stored as Texto.Pegar_Numeros returns it; no length check is made here.
        this.mvarCFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
      }
    }


    public double ALIQ_ICMS
    {
      set
      { 
        this.mvarALIQ_ICMS = value;
      }
    }

    public double VL_OPR
    {    
      set
      { 
        this.mvarVL_OPR = value;
      }
    }

    public double VL_BC_ICMS
    {
      set
      { 
        this.mvarVL_BC_ICMS = value;
      }
    }

    public double VL_ICMS
    {
      set
      { 
        this.mvarVL_ICMS = value;
      }
    }
 
    public double VL_RED_BC
    {
      set
      { 
        this.mvarVL_RED_BC = value;
      }
    }

    public string COD_OBS
    {
      set
      {
        value = value.Trim();

        // After trimming, only an empty value or exactly six characters pass. " AB1234 " is stored
        // as "AB1234", while "AB12" throws. A null value throws earlier, at Trim.
        if (value.Length != 0 & value.Length != 6)
        {
          throw new Exception("Tamanho deve ser 6 caracteres");
        }

        this.mvarCOD_OBS = value;
      }
    }

    //Métodos
    public override string ToString()
    { 
      // Fields go out in a fixed order, each followed by a pipe. A null string adds nothing, so an
      // unset COD_OBS ends the line with two adjacent pipes.
      string mvarLinha = "";
      mvarLinha = mvarLinha + "|";
      mvarLinha = mvarLinha + this.mvarREG + "|";
      mvarLinha = mvarLinha + this.mvarCST_ICMS + "|";
      mvarLinha = mvarLinha + this.mvarCFOP + "|";
      // Each double, including an unset 0, goes through Formatar_Numero with the same arguments,
      // so all five numeric fields share one format.
      mvarLinha = mvarLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_ICMS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_OPR, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(this.mvarVL_RED_BC, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + this.mvarCOD_OBS + "|";
      return CALTARIX.Funcoes.Texto.Remover_Acentos(mvarLinha);

    }
  }
}
