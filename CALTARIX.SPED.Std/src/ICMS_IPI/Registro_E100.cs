/*
 * Holds the E100 period dates, which are stored as ddMMyyyy text when set. It also owns an E110
 * child created in the constructor and reachable only through its getter. ToString writes just REG
 * and the two dates, not the child.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
  public class Registro_E100
  {
     private string mvarREG;
     private string mvarDT_INI;
     private string mvarDT_FIN;

     private Registro_E110 mvarRegistro_E110;

     //Construtores
     public Registro_E100()
     {
         mvarREG = "E100";
         mvarRegistro_E110 = new Registro_E110();
     }

 
     //Propriedades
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

     public Registro_E110 Registro_E110
     {
       get
       {
         return this.mvarRegistro_E110;
       }
     }

     //Métodos
     public override string ToString()
     {

       string mvarLinha = "";
       mvarLinha = mvarLinha + "|";
       mvarLinha = mvarLinha + this.mvarREG + "|";
       // Unset dates are null and leave empty fields between the pipes.
       mvarLinha = mvarLinha + this.mvarDT_INI + "|";
       mvarLinha = mvarLinha + this.mvarDT_FIN + "|";
       return mvarLinha;

     }
  }
} 
