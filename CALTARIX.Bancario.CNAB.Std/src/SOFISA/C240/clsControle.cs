/*
 * Holds three control values for a record in the C240 layout, starting as code "637", lot 1 and
 * register "0"; each property only reads or writes its field, with no checks.
 */
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
   public class clsControle
   {
      #region Propriedades
      public string Controle_Codigo
      {
         get { return this.myControle_Codigo; }
         set { this.myControle_Codigo = value; }
      }
      public decimal Controle_Lote
      {
         get { return this.myControle_Lote; }
         set { this.myControle_Lote = value; }
      }
      public string Controle_Registro
      {
         get
         {
            return this.myControle_Registro;
         }
         set
         {
            this.myControle_Registro = value;
         }
      }
      #endregion
      
      private string myControle_Codigo = "637";
      /// <summary>
      /// decimal.One means a new object reports lot 1 until a caller sets another value.
      /// </summary>
      private decimal myControle_Lote = decimal.One;
      private string myControle_Registro = "0";

      public clsControle()
      {
      }
   }
}
