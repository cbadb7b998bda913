/*
 * Import schema 000966_069 hands its whole reading of the workbook and context to
 * clsPainel_Especial_Leitor.Ler.
 */
using System.Collections.Generic;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_069 {
  public class clsEsquema_C000966_069 : IEsquema {
    public const string cntCodigo = "000966_069";

    public string Codigo {
      get { return cntCodigo; }
    }

    public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
      // This is the same call schema 000966_068 makes, so for the same workbook and context both
      // schemas return the same lines.
      return clsPainel_Especial_Leitor.Ler(objOrigem, objContexto);
    }
  } //--- fim da classe
} //--- fim do namespace
