/*
 * Writes destination rows into the first worksheet of a SpreadsheetControl. Preparar resets the
 * document and writes the 22-column header in row 0. Acrescentar appends rows below the last used
 * row. Contar_Linhas reports how many product rows exist. A header counts as present only when
 * cell A1 has a value. Every write runs between BeginUpdate and EndUpdate.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Collections.Generic;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Monta a planilha de destino em memória, com cabeçalho fixo e a primeira
    /// aba sempre reservada ao layout de destino do sistema.
    /// </summary>
    public static class clsPlanilha_Destino
    {
        public const string cntNome_Planilha = "Pré-Importação";

        /// <summary>
        /// The array position of each title is the column index that Acrescentar uses for its
        /// field; for example, 8, 9 and 10 are L, P and H, which hold Largura, Profundidade and
        /// Altura. Reordering this array means changing the indexes in Acrescentar too.
        /// </summary>
        private static readonly string[] myTitulos = new string[]
        {
            "Cód For",
            "Fornecedor",
            "Tipo de Produto",
            "Nome do Produto",
            "Descrição, Acabamento",
            "Detalhamento Acabamento",
            "Revestimento",
            "Detalhamento Revestimento",
            "L",
            "P",
            "H",
            "Design",
            "Info Adicionais",
            "Ref do Fornecedor",
            "Linha de Produto",
            "Custo",
            "Unid",
            "Prazo",
            "Mkt Up",
            "DESCONTO",
            "IPI",
            "FOTO"
        };

        /// <summary>
        /// Descarta tudo e deixa uma aba vazia pronta para receber as tabelas.
        /// </summary>
        public static void Preparar(SpreadsheetControl objControle)
        {
            if (objControle == null)
            {
                return;
            }

            objControle.BeginUpdate();

            try
            {
                // Discards everything currently loaded in the control, including any rows already
                // appended.
                objControle.CreateNewDocument();

                Worksheet objPlanilha = objControle.Document.Worksheets[0];

                objPlanilha.Name = cntNome_Planilha;

                Escrever_Cabecalho(objPlanilha);
            }
            finally
            {
                // Runs in finally, so the control leaves update mode even if writing throws.
                objControle.EndUpdate();
            }
        }

        /// <summary>
        /// Acrescenta linhas no final, sem cabeçalho e sem quebra entre tabelas.
        /// Se a planilha ainda não tem cabeçalho (primeira importação), ele é
        /// escrito juntamente com as linhas.
        /// </summary>
        public static int Acrescentar(SpreadsheetControl objControle, List<clsLinha_Destino> listLinhas)
        {
            if (objControle == null || listLinhas == null || listLinhas.Count == 0)
            {
                return 0;
            }

            objControle.BeginUpdate();

            try
            {
                Worksheet objPlanilha = objControle.Document.Worksheets[0];

                // An empty A1 is taken to mean there is no header, so it is written before the
                // first rows.
                if (objPlanilha.Cells[0, 0].Value.IsEmpty)
                {
                    objPlanilha.Name = cntNome_Planilha;
                    Escrever_Cabecalho(objPlanilha);
                }

                int iLinha = Pegar_Proxima_Linha(objPlanilha);

                foreach (clsLinha_Destino objLinha in listLinhas)
                {
                    // Each literal column index must match the position of the corresponding title
                    // in myTitulos.
                    Escrever(objPlanilha, iLinha, 0, objLinha.Codigo_Fornecedor);
                    Escrever(objPlanilha, iLinha, 1, objLinha.Fornecedor);
                    Escrever(objPlanilha, iLinha, 2, objLinha.Tipo_Produto);
                    Escrever(objPlanilha, iLinha, 3, objLinha.Nome_Produto);
                    Escrever(objPlanilha, iLinha, 4, objLinha.Descricao_Acabamento);
                    Escrever(objPlanilha, iLinha, 5, objLinha.Detalhamento_Acabamento);
                    Escrever(objPlanilha, iLinha, 6, objLinha.Revestimento);
                    Escrever(objPlanilha, iLinha, 7, objLinha.Detalhamento_Revestimento);
                    // The double? overload stores numbers as numeric cells; a null value leaves
                    // the cell blank.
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

                // Counts only the rows appended by this call, not the sheet's total.
                return listLinhas.Count;
            }
            finally
            {
                objControle.EndUpdate();
            }
        }

        /// <summary>
        /// Quantas linhas de produto a planilha já tem, sem contar o cabeçalho.
        /// </summary>
        public static int Contar_Linhas(SpreadsheetControl objControle)
        {
            if (objControle == null || objControle.Document == null)
            {
                return 0;
            }

            Worksheet objPlanilha = objControle.Document.Worksheets[0];

            if (objPlanilha.Cells[0, 0].Value.IsEmpty)
            {
                return 0;
            }

            // BottomRowIndex is zero-based and the header sits in row 0, so a header plus 3
            // product rows gives 3.
            return objPlanilha.GetUsedRange().BottomRowIndex;
        }

        private static void Escrever_Cabecalho(Worksheet objPlanilha)
        {
            for (int iColuna = 0; iColuna < myTitulos.Length; iColuna++)
            {
                objPlanilha.Cells[0, iColuna].SetValue(myTitulos[iColuna]);
            }
        }

        private static int Pegar_Proxima_Linha(Worksheet objPlanilha)
        {
            int iUltima = objPlanilha.GetUsedRange().BottomRowIndex;

            // A sheet holding only the header has bottom index 0, so writing starts at row 1.
            // After 3 product rows the bottom index is 3, so the next row is 4.
            return iUltima < 1 ? 1 : iUltima + 1;
        }

        private static void Escrever(Worksheet objPlanilha, int iLinha, int iColuna, string sValor)
        {
            //-----------------------------------------------------------------
            // Célula em branco permanece vazia; nada é gravado nela.
            //-----------------------------------------------------------------
            if (string.IsNullOrEmpty(sValor))
            {
                // Null or empty values write nothing, so the cell keeps whatever it already held.
                return;
            }

            objPlanilha.Cells[iLinha, iColuna].SetValue(sValor);
        }

        private static void Escrever(Worksheet objPlanilha, int iLinha, int iColuna, double? nValor)
        {
            if (nValor == null)
            {
                return;
            }

            objPlanilha.Cells[iLinha, iColuna].SetValue(nValor.Value);
        }
    }
}
