/*
 * Carries one E111 adjustment and its list of E113 detail records. DESCR_COMPL_AJ passes through
 * Texto.Remover_Caracter_Especial when set. ToString writes REG, the code, the description and the
 * formatted value, and leaves the E113 children out of the line.
 */
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
  public class Registro_E111
  {
    private string mvarREG;
    private string mvarCOD_AJ_APUR;
    private string mvarDESCR_COMPL_AJ;
    private double mvarVL_AJ_APUR;

    private List<Registro_E113> mvarRegistros_E113;

    //Construtores
    public Registro_E111()
    {
      this.mvarRegistros_E113 = new List<Registro_E113>();
      this.mvarREG = "E111";
    }

    public List<Registro_E113> Registros_E113
    {     
      get
      {
        return mvarRegistros_E113;
      }
      // The setter replaces the whole list. A reference held to the previous list no longer
      // belongs to this record.
      set
      {
        mvarRegistros_E113 = value;
      }
    }

    //Propriedades
    public string COD_AJ_APUR
    {
      get
      {
          return mvarCOD_AJ_APUR;
      }
      set
      {
          mvarCOD_AJ_APUR = value;
      }
    }

    public string DESCR_COMPL_AJ
    {
      get
      {
          return mvarDESCR_COMPL_AJ;
      }
      set
      { 
        // Filtering happens on set, so the getter returns the filtered text, not the text the
        // caller passed in.
        mvarDESCR_COMPL_AJ = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(value);
      }
    }

    public double VL_AJ_APUR
    {
      get
      {
          return mvarVL_AJ_APUR;
      }
      set
      {
          mvarVL_AJ_APUR = value;
      }
    }

    //Métodos
    public override string ToString()
    {

      string mvarLinha = "";
      mvarLinha = mvarLinha + "|";
      mvarLinha = mvarLinha + this.mvarREG + "|";
      mvarLinha = mvarLinha + this.mvarCOD_AJ_APUR + "|";
      mvarLinha = mvarLinha + this.mvarDESCR_COMPL_AJ + "|";
      mvarLinha = mvarLinha + Funcoes.Numeros.Formatar_Numero(this.mvarVL_AJ_APUR, 2, false, "pt-BR") + "|";
      
      return mvarLinha;

    }
  }
}
