/*
 * Groups the E100, E200 and E500 child lists created in the constructor and writes the E001 line.
 * Its IND_MOV flag is not stored: it is worked out from those lists each time it is read. Records
 * must be added to the lists before ToString is called for the flag to reflect them. The children
 * are not part of the returned line.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
  public class Registro_E001
  {
     private string mvarREG;
     private List<Registro_E100> mvarRegistros_E100;
     private List<Registro_E200> mvarRegistros_E200;
     private List<Registro_E500> mvarRegistros_E500;

     //Construtores
     public Registro_E001()
     {
         mvarREG = "E001";
         mvarRegistros_E100 = new List<Registro_E100>();
         mvarRegistros_E200 = new List<Registro_E200>();
         mvarRegistros_E500 = new List<Registro_E500>();
     }
   
     //Propriedades
     public Util.eIND_MOV IND_MOV
     {
       get
       {
         // Any one non-empty list is enough. With no E100 or E500 records but one E200 record, the
         // result is still Bloco_com_dados_informados.
         if (this.mvarRegistros_E100.Count > 0 | this.mvarRegistros_E200.Count > 0 | this.mvarRegistros_E500.Count > 0)
         {
           return Util.eIND_MOV.Bloco_com_dados_informados;
         }
         else
         {
           return Util.eIND_MOV.Bloco_sem_dados_informados;
         }
       }
     }

     public List<Registro_E100> Registros_E100
     {
       get
       {
         return mvarRegistros_E100;
       }
     }

     public List<Registro_E200> Registros_E200
     {
       get
       {
         return mvarRegistros_E200;
       }
     }

     public List<Registro_E500> Registros_E500
     {
       get
       {
         return mvarRegistros_E500;
       }
     }

     //Métodos
     public override string ToString()
     {

       string mvarLinha = "";
       mvarLinha = mvarLinha + "|";
       mvarLinha = mvarLinha + this.mvarREG + "|";
       // Written as the enum's underlying number through Convert.ToInt16.
       mvarLinha = mvarLinha + Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
       
       return mvarLinha;
     }

  }
} 
