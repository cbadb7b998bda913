/*
 * Holds a D990 line count that the caller sets and writes it as "|D990|count|". Nothing here
 * computes the count, so an unset value prints 0.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
  class Registro_D990
   {
     private string mvarREG;
     private int mvarQTD_LIN_D;

     //Construtores
     public Registro_D990()
     {
         mvarREG = "D990";
     }
   
     //Propriedades
     public int QTD_LIN_D
     {     
        get
        {
          return mvarQTD_LIN_D;
        }
        set
        { 
          mvarQTD_LIN_D = value;
        }
     }

     //Métodos
     public override string ToString()
     {

       string mvarLinha = "";
       mvarLinha = mvarLinha + "|";
       mvarLinha = mvarLinha + mvarREG + "|";
       mvarLinha = mvarLinha + mvarQTD_LIN_D.ToString() + "|";
       return mvarLinha;

    }

   }
} 
