/*
 * Keeps the pre-import sheet of a DevExpress SpreadsheetControl. Preparar wipes the document and
 * leaves only the header row, Acrescentar appends clsLinha_Destino rows below what is already
 * there, and Contar_Linhas reports how many data rows exist. All three work on the first worksheet
 * and assume the header sits in row 0. Data therefore begins at row 1, and the last used row index
 * equals the data-row count.
 */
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
    /// Preparar gives this name to the first worksheet, and so does Acrescentar when it writes the
    /// header into an empty sheet.
    /// </summary>
    public const string cntNome_Planilha = "Pré-Importação";

    /// <summary>
    /// 22 colunas, na ordem dos campos de clsLinha_Destino.
    /// </summary>
    private static readonly string[] myTitulos = new string[] { "Cód For", "Fornecedor", "Tipo de Produto", "Nome do Produto", "Descrição, Acabamento", "Detalhamento Acabamento", "Revestimento", "Detalhamento Revestimento", "L", "P", "H", "Design", "Info Adicionais", "Ref do Fornecedor", "Linha de Produto", "Custo", "Unid", "Prazo", "Mkt Up", "DESCONTO", "IPI", "FOTO" };

    /// <summary>
    /// Apaga a planilha e recomeca com o cabecalho - o que entra em cada execucao
    /// substitui a anterior em vez de acumular em cima.
    /// </summary>
    public static void Preparar(SpreadsheetControl objControle) {
      if (objControle == null) {
        return;
      }

      // BeginUpdate and EndUpdate suspend the control's refresh while cells are written. The
      // finally makes EndUpdate run even if writing throws.
      objControle.BeginUpdate();
      try {
        // Discards the loaded document, so rows from a previous run are gone before the header is
        // rewritten.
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
    public static int Acrescentar(SpreadsheetControl objControle, List<clsLinha_Destino> listLinhas) {
      if (objControle == null || listLinhas == null || listLinhas.Count == 0) {
        return 0;
      }

      objControle.BeginUpdate();
      try {
        Worksheet objPlanilha = objControle.Document.Worksheets[0];

        // An empty A1 is taken as a sheet without a header. The header is written first, so the
        // first data row lands at row 1.
        if (objPlanilha.Cells[0, 0].Value.IsEmpty) {
          objPlanilha.Name = cntNome_Planilha;
          Escrever_Cabecalho(objPlanilha);
        }

        int iLinha = Pegar_Proxima_Linha(objPlanilha);

        foreach (clsLinha_Destino objLinha in listLinhas) {
          // Column indexes follow the order of myTitulos, so a title moved there must move here
          // too.
          Escrever(objPlanilha, iLinha, 0, objLinha.Codigo_Fornecedor);
          Escrever(objPlanilha, iLinha, 1, objLinha.Fornecedor);
          Escrever(objPlanilha, iLinha, 2, objLinha.Tipo_Produto);
          Escrever(objPlanilha, iLinha, 3, objLinha.Nome_Produto);
          Escrever(objPlanilha, iLinha, 4, objLinha.Descricao_Acabamento);
          Escrever(objPlanilha, iLinha, 5, objLinha.Detalhamento_Acabamento);
          Escrever(objPlanilha, iLinha, 6, objLinha.Revestimento);
          Escrever(objPlanilha, iLinha, 7, objLinha.Detalhamento_Revestimento);
          Escrever(objPlanilha, iLinha, 8, objLinha.Largura);
          Escrever(objPlanilha, iLinha, 9, objLinha.Profundidade);
          Escrever(objPlanilha, iLinha, 10, objLinha.Altura);
          Escrever(objPlanilha, iLinha, 11, objLinha.Design);
          Escrever(objPlanilha, iLinha, 12, objLinha.Info_Adicionais);
          Escrever(objPlanilha, iLinha, 13, objLinha.Referencia_Fornecedor);
          Escrever(objPlanilha, iLinha, 14, objLinha.Linha_Produto);
          Escrever(objPlanilha, iLinha, 15, objLinha.Custo);
          Escrever(objPlanilha, iLinha, 16, objLinha.Unidade);
          Escrever(objPlanilha, iLinha, 17, objLinha.Prazo);
          Escrever(objPlanilha, iLinha, 18, objLinha.Mkt_Up);
          Escrever(objPlanilha, iLinha, 19, objLinha.Desconto);
          Escrever(objPlanilha, iLinha, 20, objLinha.IPI);
          Escrever(objPlanilha, iLinha, 21, objLinha.Foto);
          iLinha++;
        }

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

      // With the header in row 0, the zero-based index of the last used row is the number of data
      // rows: a header plus 3 rows gives index 3.
      return objPlanilha.GetUsedRange().BottomRowIndex;
    }

    private static void Escrever_Cabecalho(Worksheet objPlanilha) {
      for (int i = 0; i < myTitulos.Length; i++) {
        objPlanilha.Cells[0, i].SetValue(myTitulos[i]);
      }
    }

    private static int Pegar_Proxima_Linha(Worksheet objPlanilha) {
      int iUsada = objPlanilha.GetUsedRange().BottomRowIndex;
      // A sheet with only the header has bottom index 0, so writing starts at row 1. With data
      // down to index 5, the next row is 6.
      return iUsada >= 1 ? iUsada + 1 : 1;
    }

    private static void Escrever(Worksheet objPlanilha, int iLinha, int iColuna, string sValor) {
      // Empty text leaves the cell untouched rather than writing an empty string, so it stays
      // blank.
      if (string.IsNullOrEmpty(sValor)) {
        return;
      }

      objPlanilha.Cells[iLinha, iColuna].SetValue(sValor);
    }

    private static void Escrever(Worksheet objPlanilha, int iLinha, int iColuna, double? nValor) {
      // A missing number leaves the cell blank instead of writing 0, as clsLinha_Destino's null
      // rule asks.
      if (!nValor.HasValue) {
        return;
      }

      objPlanilha.Cells[iLinha, iColuna].SetValue(nValor.Value);
    }
  }
}
