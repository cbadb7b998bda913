/*
 * Turns the factory price sheet of a workbook into dining-table price rows. The code finds the
 * sheet, locates the "MEDIDAS" header cell, takes every non-empty cell to its right on that row as
 * a finish column, and reads the product name from the first text cell in the used range. Each row
 * below the header is then read from the measure column. A row labelled BASE yields at most one
 * base row, from the first numeric cell to its right. Any other row needs a price and at least two
 * numbers in its measure text, and yields one table row per finish that has a numeric price there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_025
{
    public class clsEsquema_C000966_025 : IEsquema
    {
        // Códigos que identificam este esquema em todo o sistema
        public const string cntCodigo                = "000966_025";
        /// <summary>
        /// The sheet name is first compared exactly, after a trim and ignoring case. Only if no
        /// sheet matches does Pegar_Planilha fall back to any name containing FABRICA once accents
        /// are removed.
        /// </summary>
        private const string cntPlanilha_Origem      = "PreçosFabrica";
        /// <summary>
        /// This is compared with the output of Normalizar, so the trimmed cell must read exactly
        /// "Medidas" or "MEDIDAS", ignoring accents and case.
        /// </summary>
        private const string cntRotulo_Medidas       = "MEDIDAS";
        /// <summary>
        /// The trailing space makes the test match only a whole word. A label "Baseado" becomes
        /// "BASEADO ", which does not start with "BASE ", so it is read as a normal measure row.
        /// </summary>
        private const string cntRotulo_Base          = "BASE ";
        private const string cntTipo_Produto         = "MESA JANTAR";
        private const string cntTipo_Produto_Base    = "BASE MESA JANTAR";
        private const string cntLinha_Produto        = "FENVETOR";
        private const string cntUnidade              = "UN";
        private const string cntPrefixo_Descricao    = "BASE OVAL EM AÇO INOX C/ TAMPO ";
        /// <summary>
        /// The value is in centimetres. It is used as the height of every base row and of any
        /// measure text that holds only two numbers.
        /// </summary>
        private const double cntAltura_Padrao        = 75;

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// The call order matters: the header and the product name need the used range, and only
        /// rows below the header are scanned, so anything above it is ignored. Any of the helpers
        /// can throw if the sheet, the header or a text cell is missing.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha              = Pegar_Planilha(objOrigem);
            CellRange objIntervalo             = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho          = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto               = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                // A row with prices but a blank measure cell produces nothing.
                if (sTexto.Length <= 0) continue;

                // Accents and case are ignored. A space is added before the test, so a trimmed cell
                // holding only "BASE" also matches.
                if ((Normalizar(sTexto) + " ").StartsWith(cntRotulo_Base))
                {
                    // Bloco de preços da BASE - uma linha de fabricação por coluna preenchida
                    clsLinha_Destino objLinha_Destino = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, objCabecalho.Coluna_Medidas, sTexto, sNome_Produto, objContexto);
                    // Montar_Linha_Base returns null when no numeric cell follows the label, and
                    // the row is then dropped.
                    if (objLinha_Destino != null)
                    {
                        listRetorno.Add(objLinha_Destino);
                    }
                    continue;
                }

                // Rows without a numeric price in any finish column are skipped before their text
                // is parsed as a size. This covers section titles and notes.
                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos)) continue;

                clsMedida objMedida = Ler_Medida(sTexto);
                // Ler_Medida returns null when fewer than two numbers are found in the text.
                if (objMedida == null) continue;

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    // A finish cell that is empty or holds text is skipped. For example, a row
                    // priced under two of three finishes yields two rows.
                    double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                    if (!dCusto.HasValue) continue;

                    clsLinha_Destino objLinha_Destino = Montar_Linha(sNome_Produto, objContexto);
                    objLinha_Destino.Tipo_Produto         = cntTipo_Produto;
                    objLinha_Destino.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objLinha_Destino.Largura              = objMedida.Largura;
                    objLinha_Destino.Profundidade         = objMedida.Profundidade;
                    objLinha_Destino.Altura               = objMedida.Altura;
                    // The cost is copied from the cell as it stands, with no unit or rounding
                    // change.
                    objLinha_Destino.Custo                = dCusto;

                    listRetorno.Add(objLinha_Destino);
                }
            }

            return listRetorno;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // Algumas planilhas usam "PreçosFábrica" com acento, fora da planilha base
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The first sheet in workbook order whose name contains FABRICA wins. Because
                // Normalizar strips accents, "PreçosFábrica" matches.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // The scan goes row by row, left to right, and the first cell equal to MEDIDAS is the
            // one used.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                    if (Normalizar(sTexto) != cntRotulo_Medidas) continue;

                    clsCabecalho objCabecalho   = new clsCabecalho();
                    objCabecalho.Linha          = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-empty cell to the right, up to the end of the used range, becomes
                    // a finish, so gaps between finish columns are allowed. A number in this row
                    // would also be taken as a label through its display text.
                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0) continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna        = iColuna_Acabamento;
                        objAcabamento.Rotulo        = sRotulo;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // The first MEDIDAS cell is final: if it has no finishes, this throws instead
                    // of searching on.
                    if (objCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
                    // Only cells whose value is text count, so numbers and dates are passed over
                    // even though they have display text. The first text cell in reading order
                    // becomes the name, uppercased.
                    if (!objCelula.Value.IsText) continue;

                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                    if (sTexto.Length > 0)
                    {
                        return sTexto.ToUpper();
                    }
                }
            }

            throw new Exception("O nome do produto não foi encontrado na planilha de origem.");
        }

        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// DisplayText is the formatted text shown in the cell. Every run of whitespace, including
        /// line breaks, collapses to one space, and the result is trimmed, so all label comparisons
        /// work on single-spaced text.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only numeric values count as prices. A price typed as text returns null and is treated
        /// as a missing price.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Unlike table rows, the search is not limited to the finish columns but covers every
        /// column right of the measure column.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sTexto, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            // Cada coluna entre o rótulo e o fim da tabela é um acabamento; a primeira com preço é usada
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (!dCusto.HasValue) continue;

                clsLinha_Destino objLinha_Destino = Montar_Linha(sNome_Produto, objContexto);
                objLinha_Destino.Tipo_Produto         = cntTipo_Produto_Base;
                objLinha_Destino.Descricao_Acabamento = Montar_Descricao_Base(sTexto, sNome_Produto);
                // A base row gets no width or depth, only the default height.
                objLinha_Destino.Altura               = cntAltura_Padrao;
                objLinha_Destino.Custo                = dCusto;

                return objLinha_Destino;
            }

            return null;
        }

        /// <summary>
        /// Fills the fields shared by every output row. The product name is stored both as the name
        /// and as the supplier reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha_Destino      = new clsLinha_Destino();
            objLinha_Destino.Codigo_Fornecedor      = objContexto.Codigo_Fornecedor;
            objLinha_Destino.Fornecedor             = objContexto.Nome_Fornecedor;
            objLinha_Destino.Nome_Produto           = sNome_Produto;
            objLinha_Destino.Referencia_Fornecedor  = sNome_Produto;
            objLinha_Destino.Linha_Produto          = cntLinha_Produto;
            objLinha_Destino.Unidade                = cntUnidade;

            return objLinha_Destino;
        }

        /// <summary>
        /// Example: "1,60 x 0,90" gives the numbers 1,60 and 0,90, which become width 160, depth 90
        /// and the default height 75. "1,80 x 1,00 x 0,76" gives 180, 100 and 76. Any numbers after
        /// the third are ignored.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection arrNumero = myRegex_Numero.Matches(sTexto);
            if (arrNumero.Count < 2) return null;

            return new clsMedida
            {
                Largura     = Converter_Metro_Centimetro(arrNumero[0].Value),
                Profundidade = Converter_Metro_Centimetro(arrNumero[1].Value),
                Altura      = arrNumero.Count > 2 ? Converter_Metro_Centimetro(arrNumero[2].Value) : cntAltura_Padrao
            };
        }

        private static string Montar_Descricao(string sRotulo)
        {
            // Slashes and the spaces around them become one space. Example: the finish "Laca /
            // Vidro" gives "BASE OVAL EM AÇO INOX C/ TAMPO LACA VIDRO".
            string sAcabamento = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            return Regex.Replace(cntPrefixo_Descricao + sAcabamento, @"\s+", " ").Trim().ToUpper();
        }

        private static string Montar_Descricao_Base(string sTexto, string sNome_Produto)
        {
            string sDescricao = sTexto.ToUpper();

            // A planilha de origem aproveita o rótulo do modelo anterior; o nome do
            // produto em uso prevalece sobre ele
            if (!Normalizar(sDescricao).Contains(Normalizar(sNome_Produto)))
            {
                // The first word of the product name is replaced by the whole name, as a whole
                // word and ignoring case. Example: with the name "ORION 2", the label "Base Orion
                // 1,60" becomes "BASE ORION 2 1,60".
                string sBase = sNome_Produto.Split(' ')[0];
                sDescricao   = Regex.Replace(sDescricao, @"\b" + Regex.Escape(sBase) + @"\b", sNome_Produto.ToUpper(), RegexOptions.IgnoreCase);
            }

            return Regex.Replace(sDescricao, @"\s+", " ").Trim();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // A decimal comma is turned into a point so the invariant culture can read both "1,60"
            // and "1.60".
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
                return null;

            // As medidas da planilha de origem estão em metro
            return Math.Round(dValor * 100);
        }

        /// <summary>
        /// FormD splits accented letters into a base letter plus combining marks. The marks are
        /// dropped, the text is recomposed and then uppercased. Example: "Preços Fábrica" gives
        /// "PRECOS FABRICA".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sNormalizado    = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objTexto = new StringBuilder();
            foreach (char objCaractere in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    objTexto.Append(objCaractere);
                }
            }

            return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        // Região: Regex

        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        #region Classes Internas

        /// <summary>
        /// Holds the position of the MEDIDAS cell and the finish columns found on its row, in
        /// left-to-right order.
        /// </summary>
        private class clsCabecalho
        {
            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
            public int Linha                         { get; set; }
            public int Coluna_Medidas                { get; set; }
            /// <summary>
            /// The list is created in the constructor and only its items change, so it is never
            /// null.
            /// </summary>
            public List<clsAcabamento> Acabamentos   { get; private set; }
        }

        private class clsAcabamento
        {
            public int Coluna    { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// The sizes are in centimetres. They are nullable because each one comes from
        /// Converter_Metro_Centimetro, which returns null when parsing fails.
        /// </summary>
        private class clsMedida
        {
            public double? Largura      { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura       { get; set; }
        }

        #endregion
    }
}
