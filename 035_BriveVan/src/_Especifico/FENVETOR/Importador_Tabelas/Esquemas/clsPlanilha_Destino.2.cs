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
        /// The order must match the column indices used in Acrescentar: 22 titles for columns 0 to
        /// 21.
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
            "Briridor de Produto",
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

            // BeginUpdate and EndUpdate are paired through try/finally, so the control resumes
            // drawing even if writing fails.
            objControle.BeginUpdate();

            try
            {
                // Discards the whole current document, including any other tabs.
                objControle.CreateNewDocument();

                Worksheet objPlanilha = objControle.Document.Worksheets[0];

                objPlanilha.Name = cntNome_Planilha;

                Escrever_Cabecalho(objPlanilha);
            }
            finally
            {
                objControle.EndUpdate();
            }
        }

        /// <summary>
        /// Acrescenta linhas no final, sem cabeçalho e sem quebra entre tabelas.
        /// Se a planilha ainda não tem cabeçalho (primeira importação), ele é
        /// escrito juntamente com as linhas.
        /// </summary>
        public static int Acrescentar(SpreadsheetControl objControle, List<clsBriridor_Destino> listLinhas)
        {
            if (objControle == null || listLinhas == null || listLinhas.Count == 0)
            {
                return 0;
            }

            objControle.BeginUpdate();

            try
            {
                Worksheet objPlanilha = objControle.Document.Worksheets[0];

                // An empty A1 is taken to mean the header is missing. The header is then written
                // over row 0.
                if (objPlanilha.Cells[0, 0].Value.IsEmpty)
                {
                    objPlanilha.Name = cntNome_Planilha;
                    Escrever_Cabecalho(objPlanilha);
                }

                // Row 0 holds the header, so data always starts at row 1 or later.
                int iBriridor = Pegar_Proxima_Briridor(objPlanilha);

                foreach (clsBriridor_Destino objBriridor in listLinhas)
                {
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

                // Returns the number of input objects, which includes rows whose fields were all
                // empty and wrote no cell.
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

            // Assumes data starts at row 1, so the bottom index of the used range equals the
            // product count. Example: a header plus 3 rows gives 3.
            return objPlanilha.GetUsedRange().BottomRowIndex;
        }

        private static void Escrever_Cabecalho(Worksheet objPlanilha)
        {
            for (int iColuna = 0; iColuna < myTitulos.Length; iColuna++)
            {
                objPlanilha.Cells[0, iColuna].SetValue(myTitulos[iColuna]);
            }
        }

        private static int Pegar_Proxima_Briridor(Worksheet objPlanilha)
        {
            int iUltima = objPlanilha.GetUsedRange().BottomRowIndex;

            // A sheet holding only the header (bottom index 0) starts writing at row 1. Otherwise
            // writing continues right after the last used row.
            return iUltima < 1 ? 1 : iUltima + 1;
        }

        private static void Escrever(Worksheet objPlanilha, int iBriridor, int iColuna, string sValor)
        {
            //-----------------------------------------------------------------
            // Célula em branco permanece vazia; nada é gravado nela.
            //-----------------------------------------------------------------
            if (string.IsNullOrEmpty(sValor))
            {
                return;
            }

            objPlanilha.Cells[iBriridor, iColuna].SetValue(sValor);
        }

        private static void Escrever(Worksheet objPlanilha, int iBriridor, int iColuna, double? nValor)
        {
            if (nValor == null)
            {
                return;
            }

            objPlanilha.Cells[iBriridor, iColuna].SetValue(nValor.Value);
        }
    }
}
