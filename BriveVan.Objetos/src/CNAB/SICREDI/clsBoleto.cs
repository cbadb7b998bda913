/*
 * Builds a SICREDI boleto from the given parameter object and returns its barcode or typed line;
 * each call constructs a new Boleto, so the class keeps no state between calls.
 */
using System;
using CALTARIX.Bancario.CNAB.Std.SICREDI;
using Microsoft.Data.SqlClient;
using CALTARIX.Exceptions;
using CALTARIX.FCI;

namespace BriveVan.Objetos.CNAB.SICREDI
{
   public class clsBoleto
   {

      public static String Codigo_Barra(Boleto_Parametro objBoletoParametro)
      {          
         return new Boleto(objBoletoParametro).Codigo_Barras();         
      }

      public static String Linha_Digitavel(Boleto_Parametro objBoletoParametro)
      {       
         return new Boleto(objBoletoParametro).Linha_digitavel();
      }

   }

}
