/*
 * Ties schema code 000966_068 to clsPainel_Especial_Leitor.Ler; the rows, the sheet that is read
 * and any errors all come from that reader, with nothing added or filtered here.
 */
#region === using ==============================================================

using DevExpress.Spreadsheet;
using System.Collections.Generic;

#endregion === using ===========================================================

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_068
{
    /// <summary>
    /// Special panel list; all parsing is done by clsPainel_Especial_Leitor, and this class only
    /// links the schema code to it.
    /// </summary>
    public class clsEsquema_C000966_068 : IEsquema
    {
        #region === constname =========================================================

        public const string cntCodigo = "000966_068";

        #endregion === constname ======================================================

        #region === properties =========================================================

        public string Codigo
        {
            get { return cntCodigo; }
        }

        #endregion === properties =====================================================

        #region === methods ============================================================

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            // The workbook and context are passed on unchanged and the returned list is given back
            // as is, so an exception from Ler reaches the caller of Processar.
            return clsPainel_Especial_Leitor.Ler(objOrigem, objContexto);
        }

        #endregion === methods ========================================================
    }
}
