/*
 * Holds the E200 state code and period, with the dates stored as ddMMyyyy text. It also owns an
 * E210 child created in the constructor. ToString writes REG, UF and the two dates but not the
 * child.
 */
using System;


namespace CALTARIX.SPED.Std.ICMS_IPI
{
  public class Registro_E200
  {
     //Declarações
     private string mvarREG;
     private string mvarUF;
     private string mvarDT_INI;
     private string mvarDT_FIN;
     private Registro_E210 mvarRegistro_E210;

     //Construtores
     public Registro_E200()
     {
         mvarREG = "E200";
         mvarRegistro_E210 = new Registro_E210();
     }
    
     //Propriedades

     public Registro_E210 Registro_E210
     {
       get
       {
         return mvarRegistro_E210;
       }
     }


     public string UF
     {
       set
       {
         // The value is normalized before validation, so " sp " is checked and stored as "SP". A
         // value that fails Util.Is_UF_Valida throws and leaves the earlier UF in place. A null
         // value throws at Trim.
         value = value.Trim().ToUpper();

         if (CALTARIX.SPED.Std.Util.Is_UF_Valida(value) == false)
         {
            throw(new Exception("UF Inválida"));
         }

        this.mvarUF = value;
       }
     }

     public DateTime DT_INI
     {     
       set
       {
          this.mvarDT_INI = value.ToString("ddMMyyyy");
       }
     }

     public DateTime DT_FIN
     {      
       set
       {
         this.mvarDT_FIN = value.ToString("ddMMyyyy");
       }
     }

     //Métodos
     public override string ToString()
     {

        string mvarLinha = "";
        mvarLinha = mvarLinha + "|";
        mvarLinha = mvarLinha + this.mvarREG + "|";
        mvarLinha = mvarLinha + this.mvarUF + "|";
        mvarLinha = mvarLinha + this.mvarDT_INI + "|";
        mvarLinha = mvarLinha + this.mvarDT_FIN + "|";
        return mvarLinha;

     }
   }
}
