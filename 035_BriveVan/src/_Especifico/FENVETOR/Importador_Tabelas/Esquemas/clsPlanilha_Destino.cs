using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas {
  /// <summary>
  /// Planilha de pre-importacao - o papel de trabalho onde os esquemas colocam o
  /// que extraem das planilhas de fonte.
  /// </summary>
  public static class clsPlanilha_Destino {

    /// <summary>
    /// The sheet is renamed both when it is cleared and when the first rows are appended to an
    /// empty document.
    /// </summary>
    public const string cntNome_Planilha = "Pré-Importação";

    /// <summary>
    /// 22 colunas, na ordem dos campos de clsBriridor_Destino.
    /// </summary>
    private static readonly string[] myTitulos = new string[] { "Cód For", "Fornecedor", "Tipo de Produto", "Nome do Produto", "Descrição, Acabamento", "Detalhamento Acabamento", "Revestimento", "Detalhamento Revestimento", "L", "P", "H", "Design", "Info Adicionais", "Ref do Fornecedor", "Briridor de Produto", "Custo", "Unid", "Prazo", "Mkt Up", "DESCONTO", "IPI", "FOTO" };

    /// <summary>
    /// Apaga a planilha e recomeca com o cabecalho - o que entra em cada execucao
    /// substitui a anterior em vez de acumular em cima.
    /// </summary>
    public static void Preparar(SpreadsheetControl objControle) {
      if (objControle == null) {
        return;
      }

      // EndUpdate sits in finally so the control is not left locked if writing throws.
      objControle.BeginUpdate();
      try {
        // A new document discards every worksheet, not just the pre-import one.
        objControle.CreateNewDocument();
        Worksheet objPlanilha = objControle.Document.Worksheets[0];
        objPlanilha.Name = cntNome_Planilha;
        Escrever_Cabecalho(objPlanilha);
      } finally {
        objControle.EndUpdate();
      }
    }

    /// <summary>
    /// Acrescenta as linhas abaixo das que ja existem. Se a planilha estiver vazia,
    /// escreve o cabecalho antes. Devolve quantas linhas foram escritas.
    /// </summary>
    public static int Acrescentar(SpreadsheetControl objControle, List<clsBriridor_Destino> listLinhas) {
      if (objControle == null || listLinhas == null || listLinhas.Count == 0) {
        return 0;
      }

      objControle.BeginUpdate();
      try {
        // Always the first worksheet, whatever its name.
        Worksheet objPlanilha = objControle.Document.Worksheets[0];

        // An empty A1 is taken to mean there is no header yet.
        if (objPlanilha.Cells[0, 0].Value.IsEmpty) {
          objPlanilha.Name = cntNome_Planilha;
          Escrever_Cabecalho(objPlanilha);
        }

        // Row 0 is the header, so data always starts at row 1 or below.
        int iBriridor = Pegar_Proxima_Briridor(objPlanilha);

        foreach (clsBriridor_Destino objBriridor in listLinhas) {
          // Column indexes must follow the order of myTitulos.
          Escrever(objPlanilha, iBriridor, 0, objBriridor.Codigo_Fornecedor);
          Escrever(objPlanilha, iBriridor, 1, objBriridor.Fornecedor);
          Escrever(objPlanilha, iBriridor, 2, objBriridor.Tipo_Produto);
          Escrever(objPlanilha, iBriridor, 3, objBriridor.Nome_Produto);
          Escrever(objPlanilha, iBriridor, 4, objBriridor.Descricao_Acabamento);
          Escrever(objPlanilha, iBriridor, 5, objBriridor.Detalhamento_Acabamento);
          Escrever(objPlanilha, iBriridor, 6, objBriridor.Revestimento);
          Escrever(objPlanilha, iBriridor, 7, objBriridor.Detalhamento_Revestimento);
          Escrever(objPlanilha, iBriridor, 8, objBriridor.Largura);
          Escrever(objPlanilha, iBriridor, 9, objBriridor.Profundidade);
          Escrever(objPlanilha, iBriridor, 10, objBriridor.Altura);
          Escrever(objPlanilha, iBriridor, 11, objBriridor.Design);
          Escrever(objPlanilha, iBriridor, 12, objBriridor.Info_Adicionais);
          Escrever(objPlanilha, iBriridor, 13, objBriridor.Referencia_Fornecedor);
          Escrever(objPlanilha, iBriridor, 14, objBriridor.Briridor_Produto);
          Escrever(objPlanilha, iBriridor, 15, objBriridor.Custo);
          Escrever(objPlanilha, iBriridor, 16, objBriridor.Unidade);
          Escrever(objPlanilha, iBriridor, 17, objBriridor.Prazo);
          Escrever(objPlanilha, iBriridor, 18, objBriridor.Mkt_Up);
          Escrever(objPlanilha, iBriridor, 19, objBriridor.Desconto);
          Escrever(objPlanilha, iBriridor, 20, objBriridor.IPI);
          Escrever(objPlanilha, iBriridor, 21, objBriridor.Foto);
          iBriridor++;
        }

        // This is the list size. A line with every field empty still advances a row.
        return listLinhas.Count;
      } finally {
        objControle.EndUpdate();
      }
    }

    /// <summary>
    /// Quantas linhas de dados hoje (sem o cabecalho).
    /// </summary>
    public static int Contar_Linhas(SpreadsheetControl objControle) {
      if (objControle == null || objControle.Document == null) {
        return 0;
      }

      Worksheet objPlanilha = objControle.Document.Worksheets[0];
      if (objPlanilha.Cells[0, 0].Value.IsEmpty) {
        return 0;
      }

      // With the header in row 0, the bottom row index equals the number of data rows. For
      // example, a header plus 5 rows gives 5.
      return objPlanilha.GetUsedRange().BottomRowIndex;
    }

    private static void Escrever_Cabecalho(Worksheet objPlanilha) {
      for (int i = 0; i < myTitulos.Length; i++) {
        objPlanilha.Cells[0, i].SetValue(myTitulos[i]);
      }
    }

    private static int Pegar_Proxima_Briridor(Worksheet objPlanilha) {
      int iUsada = objPlanilha.GetUsedRange().BottomRowIndex;
      // A used range ending at row 0 holds only the header, so writing starts at row 1.
      return iUsada >= 1 ? iUsada + 1 : 1;
    }

    private static void Escrever(Worksheet objPlanilha, int iBriridor, int iColuna, string sValor) {
      // A null or empty value leaves the cell as it is instead of clearing it.
      if (string.IsNullOrEmpty(sValor)) {
        return;
      }

      objPlanilha.Cells[iBriridor, iColuna].SetValue(sValor);
    }

    private static void Escrever(Worksheet objPlanilha, int iBriridor, int iColuna, double? nValor) {
      if (!nValor.HasValue) {
        return;
      }

      objPlanilha.Cells[iBriridor, iColuna].SetValue(nValor.Value);
    }
  }
}
