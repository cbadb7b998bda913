/*
 * Import schema 000966_068 hands its whole reading of the workbook and context to
 * clsPainel_Especial_Leitor.Ler.
 */
using System.Collections.Generic;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_068 {
  public class clsEsquema_C000966_068 : IEsquema {
    public const string cntCodigo = "000966_068";

    public string Codigo {
      get { return cntCodigo; }
    }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
      // The shared reader's result is returned unchanged, and any exception it raises passes
      // straight through.
      return clsPainel_Especial_Leitor.Ler(objOrigem, objContexto);
    }
  } //--- fim da classe
} //--- fim do namespace
