/*
 * Holds one E113 detail line. Every setter stores its value as given, with no trimming or length
 * checks, except DT_DOC, which is kept as ddMMyyyy text. ToString writes REG and the nine fields
 * in a fixed order, each followed by a pipe. CHV_DOCe and DT_DOC are write-only, so their stored
 * text shows only in the ToString output.
 */
using System;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
  public class Registro_E113
  {
    #region Declarações
    private string myREG;
    private string myCOD_PART;
    private string myCOD_MOD;
    private string mySER;
    private string mySUB;
    private int myNUM_DOC;
    private string myDT_DOC;
    private string myCOD_ITEM;
    private double myVL_AJ_ITEM;
    private string myCHV_DOCe;

    #endregion


    //Construtores
    public Registro_E113()
    {
        myREG = "E113";
    }

    #region Propriedades
    public string CHV_DOCe
    {      
      set
      {
          myCHV_DOCe = value;
      }
    }

    public double VL_AJ_ITEM
    {
      get
      {
        return myVL_AJ_ITEM;
      }
      set
      { 
          myVL_AJ_ITEM = value;
      }
    }

    public string COD_ITEM
    {
      get
      {
          return myCOD_ITEM;
      }
      set
      {
          myCOD_ITEM = value;
      }
    }

    public DateTime DT_DOC
    {
      set
      {
        // If never set, the field stays null, and ToString leaves an empty slot between the
        // NUM_DOC and COD_ITEM values.
        myDT_DOC = value.ToString("ddMMyyyy");
      }
    }


    public int NUM_DOC
    {
      get
      {
        return myNUM_DOC;
      }
      set
      {
          myNUM_DOC = value;
      }
    }

    public string SUB
    {
      get
      {
        return mySUB;
      }
      set
      {
          mySUB = value;
      }
    }

    public string SER
    {
      get
      {
        return mySER;
      }
      set
      {
          mySER = value;
      }
    }

    public string COD_MOD
    {
      get
      {
        return myCOD_MOD;
      }
      set
      {
          myCOD_MOD = value;
      }
    }

    public string COD_PART
    {
      get
      {
        return myCOD_PART;
      }
      set
      {
        myCOD_PART = value;
      }
    }

    #endregion
    //Métodos
    public override string ToString()
    {

      string mvarLinha = "";
      mvarLinha = mvarLinha + "|";
      mvarLinha = mvarLinha + myREG + "|";
      mvarLinha = mvarLinha + myCOD_PART + "|";
      mvarLinha = mvarLinha + myCOD_MOD + "|";
      mvarLinha = mvarLinha + mySER + "|";
      mvarLinha = mvarLinha + mySUB + "|";
      // An unset NUM_DOC prints "0", not an empty field.
      mvarLinha = mvarLinha + myNUM_DOC.ToString() + "|";
      mvarLinha = mvarLinha + myDT_DOC + "|";
      mvarLinha = mvarLinha + myCOD_ITEM + "|";
      mvarLinha = mvarLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(myVL_AJ_ITEM, 2, false, "pt-BR") + "|";
      // This is the last field. A null CHV_DOCe ends the line with two adjacent pipes.
      mvarLinha = mvarLinha + myCHV_DOCe + "|";
      return mvarLinha;

    }


  }
}
