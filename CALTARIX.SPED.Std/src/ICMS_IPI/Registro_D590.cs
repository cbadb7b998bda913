/*
 * Holds the fields of one D590 line and turns them into pipe-delimited text. Values enter only
 * through write-only setters. CST_ICMS, CFOP and COD_OBS are normalised as they arrive, while the
 * amounts are stored as given. ToString reads every field when it is called, so the setters can
 * run in any order beforehand, and calling ToString again after a change gives the new text.
 */
using System;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
  /// <summary>
  /// One D590 line under a D500, with the extra per-state base and tax columns.
  /// </summary>
  public class Registro_D590
  {

    //Declarações
    private string mvarREG;
    /// <summary>
    /// String fields start as null, and concatenating null adds nothing, so an unset code comes out
    /// as an empty field between pipes.
    /// </summary>
    private string mvarCST_ICMS;
    private string mvarCFOP;
    /// <summary>
    /// Amount fields default to 0, so an unset amount is written as a formatted zero rather than
    /// left empty.
    /// </summary>
    private double mvarALIQ_ICMS;
    private double mvarVL_OPR;
    private double mvarVL_BC_ICMS;
    private double mvarVL_ICMS;
    private double mvarVL_BC_ICMS_UF;
    private double mvarVL_ICMS_UF;
    private double mvarVL_RED_BC;
    private string mvarCOD_OBS;

    //Construtores
    public Registro_D590()
    {
      // No member changes REG after construction, so every line this class produces starts with
      // D590.
      this.mvarREG = "D590";
    }


    //Propriedades
    public string CST_ICMS
    {     
      set
      {
        // Unlike D190, CST_ICMS is not validated here, only trimmed.
        this.mvarCST_ICMS = value.Trim();
      }
    }

    public string CFOP
    {     
      set
      {
        // Separators are dropped, so "5.933" is stored as 5933; no length or range check follows.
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

    public double VL_BC_ICMS_UF
    {    
      set
      { 
        this.mvarVL_BC_ICMS_UF = value;
      }
    }

    public double VL_ICMS_UF
    {    
      set
      { 
        this.mvarVL_ICMS_UF = value;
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
        // Trim runs before the check, so " ABC123 " passes as ABC123.
        value = value.Trim();

        // Empty or exactly 6 characters after Trim; anything else throws.
        if (value.Length != 0 & value.Length != 6)
        {
          throw (new Exception("Tamanho deve ser 6 caracteres"));
        }

        this.mvarCOD_OBS = value;
      }
    }

    //Métodos
    public override string ToString()
    {

      string mvarLinha = "";   

      mvarLinha = mvarLinha + "|";
      mvarLinha = mvarLinha + this.mvarREG + "|";
      mvarLinha = mvarLinha + this.mvarCST_ICMS + "|";
      mvarLinha = mvarLinha + this.mvarCFOP + "|";
      // Each amount is followed by its own pipe, so adding or removing a column shifts every later
      // field.
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarALIQ_ICMS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_OPR, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS, 2, false, "pt-BR") + "|";
      // The per-state base and tax sit between VL_ICMS and VL_RED_BC in the line.
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_BC_ICMS_UF, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_ICMS_UF, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_RED_BC, 2, false, "pt-BR") + "|";
      mvarLinha = mvarLinha + this.mvarCOD_OBS + "|";

      // Accents are stripped from the whole assembled line, including CST_ICMS and COD_OBS.
      return CALTARIX.Funcoes.Texto.Remover_Acentos(mvarLinha);

    }
  }
}
