/*
 * Converts a factory price worksheet laid out in blocks into destination price rows, one row per
 * numeric cell found near a "COLCHÃO <size>" header cell. Processar first locates the sheet, reads
 * the model name and variant from the title in the top used row, and collects every size header.
 * For each header it then scans a rectangle that ends before the next header below it or to its
 * right. Each price takes the nearest readable text to its left as its label, and Montar_Descricao
 * turns that label into a product type and description. A missing sheet, title, header or label,
 * an unknown label, or finding no price at all raises an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;
using CALTARIX;
using BriveVan;
using BriveVan.Negocios;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_052 {
    public class clsEsquema_C000966_052 : IEsquema {
        public const string cntCodigo = "000966_052";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Cama = "CAMA";
        private const string cntTipo_Cabeceira = "CABECEIRA";
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";
        /// <summary>
        /// A block spans the header row plus up to four rows below it; for example, a header at row
        /// 10 scans rows 10 to 14, clamped to the last used row.
        /// </summary>
        private const int cntLinhas_Bloco = 4;

        /// <summary>
        /// The title must start with CAMAS followed by ESPECIAIS or E CABECEIRAS, with the name
        /// between one or more single or double quotes; whatever follows the closing quotes is
        /// captured as the variant, e.g. "CAMAS ESPECIAIS 'RIVALE' - X" gives nome RIVALE and
        /// variante " - X".
        /// </summary>
        private static readonly Regex myRegex_Titulo = new Regex(
                @"^CAMAS\s+(?:ESPECIAIS|E\s+CABECEIRAS)\s+[""']+(?<nome>[^""']+)[""']+(?<variante>.*)$",
                RegexOptions.IgnoreCase);

        /// <summary>
        /// Used only when the name has no " COM ", to split a known family prefix from the rest;
        /// the first family that matches wins.
        /// </summary>
        private static readonly string[] myFamilias = { "RIVALE", "VIXEN" };
        /// <summary>
        /// The first size that appears as a whole word in a header wins, so each header cell yields
        /// at most one block.
        /// </summary>
        private static readonly string[] myTamanhos = { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

        public string Codigo {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
            List<clsLinha_Destino> listSaida = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objUsado = objPlanilha.GetUsedRange();

            clsTitulo objTitulo = Pegar_Titulo(objPlanilha, objUsado);
            List<clsColchao> listColchoes = Pegar_Colchoes(objPlanilha, objUsado);

            foreach (clsColchao itemColchao in listColchoes) {
                // The bounds are computed against all headers, so adjacent blocks in the same row
                // or column do not read each other's prices.
                int iLinha_Final = Pegar_Ultima_Linha(itemColchao, listColchoes, objUsado);
                int iColuna_Final = Pegar_Ultima_Coluna(itemColchao, listColchoes, objUsado);

                for (int iLinha = itemColchao.Linha; iLinha <= iLinha_Final; iLinha++) {
                    for (int iColuna_Preco = itemColchao.Coluna; iColuna_Preco <= iColuna_Final; iColuna_Preco++) {
                        // Text and empty cells, including the header cell itself, give null and
                        // are skipped; only numeric cells become rows.
                        double? iCusto_Fabrica = Pegar_Numero(objPlanilha, iLinha, iColuna_Preco);
                        if (!iCusto_Fabrica.HasValue)
                            continue;

                        // The label is looked up per price cell, so every price in a row of the
                        // block can carry a different label.
                        string sRotulo = Pegar_Rotulo(objPlanilha, objUsado, iLinha, iColuna_Preco);

                        clsLinha_Destino objLinha = new clsLinha_Destino();
                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        // The cleaned title name serves as both the product name and the supplier
                        // reference.
                        objLinha.Nome_Produto = objTitulo.Nome;
                        objLinha.Referencia_Fornecedor = objTitulo.Nome;
                        objLinha.Linha_Produto = cntLinha_Produto;
                        objLinha.Unidade = cntUnidade;
                        objLinha.Custo = iCusto_Fabrica;

                        Montar_Descricao(objLinha, sRotulo, objTitulo.Variante, itemColchao.Tamanho, iLinha);

                        listSaida.Add(objLinha);
                    }
                }
            }

            if (listSaida.Count == 0)
                throw new Exception("Nenhum preço foi encontrado junto dos blocos de colchão da planilha de origem.");

            return listSaida;
        }

        /// <summary>
        /// An exact, trimmed, case-insensitive name match is tried on every sheet before the
        /// fallback, so it wins over an earlier sheet whose accent-free name merely contains
        /// FABRICA.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem) {
            foreach (Worksheet objSheet in objOrigem.Worksheets) {
                if (string.Equals(objSheet.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objSheet;
            }

            foreach (Worksheet objSheet in objOrigem.Worksheets) {
                if (Normalizar(objSheet.Name).Contains("FABRICA"))
                    return objSheet;
            }

            throw new Exception($"A planilha \"{cntPlanilha_Origem}\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Only the top used row is searched, and the first non-empty text cell decides: if it does
        /// not match the title pattern, the method throws instead of trying the next cell.
        /// </summary>
        private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo) {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length == 0)
                    continue;

                Match objMatch = myRegex_Titulo.Match(sTexto);
                if (!objMatch.Success)
                    throw new Exception($"O título \"{sTexto}\" não segue o formato CAMAS ESPECIAIS \"NOME\" esperado pelo esquema {cntCodigo}.");

                string sNome = Regex.Replace(objMatch.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();
                string sSufixo = string.Empty;

                // O nome do modelo pode vir acompanhado da variante, como em "RIVALE COM COFRE".
                // Separando uma coisa da outra evitamos que a variante vire parte do nome do produto
                // e se repita na descrição de cada linha gerada pelo esquema.
                int iPosicao_Com = sNome.IndexOf(" COM ", StringComparison.Ordinal);
                if (iPosicao_Com > 0) {
                    // For "RIVALE COM COFRE", IndexOf returns 6, so the suffix becomes "COM COFRE"
                    // and the name becomes "RIVALE".
                    sSufixo = sNome.Substring(iPosicao_Com + 1);
                    sNome = sNome.Substring(0, iPosicao_Com);
                } else {
                    foreach (string sFamilia in myFamilias) {
                        if (sNome.StartsWith(sFamilia + " ")) {
                            sSufixo = sNome.Substring(sFamilia.Length + 1);
                            sNome = sFamilia;
                            break;
                        }
                    }
                }

                // Spaces and hyphens are stripped from both ends of the text after the quotes, so
                // " - BAU " becomes "BAU".
                string sVariante_Texto = Regex.Replace(objMatch.Groups["variante"].Value, @"^[\s\-]+|[\s\-]+$", "").ToUpper();

                List<string> listPartes = new List<string>();
                if (sSufixo.Length > 0)
                    listPartes.Add(sSufixo);
                if (sVariante_Texto.Length > 0)
                    listPartes.Add(Regex.Replace(sVariante_Texto, @"\s+", " "));

                clsTitulo objTitulo = new clsTitulo();
                objTitulo.Nome = sNome;
                // The suffix comes first, then the trailing text, e.g. "COM COFRE" and "BAU" give
                // "COM COFRE, BAU"; if both are empty the variant is an empty string.
                objTitulo.Variante = string.Join(", ", listPartes);

                return objTitulo;
            }

            throw new Exception("O título com o nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Cells are scanned row by row, left to right, so the list is ordered top to bottom. Only
        /// cells whose accent-free text starts with COLCH and names a size are kept; COLCH cells
        /// with no size are ignored.
        /// </summary>
        private static List<clsColchao> Pegar_Colchoes(Worksheet objPlanilha, CellRange objIntervalo) {
            List<clsColchao> listSaida = new List<clsColchao>();

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++) {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
                    string sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (!sTexto.StartsWith("COLCH"))
                        continue;

                    foreach (string sTamanho in myTamanhos) {
                        // Word boundaries stop a size from matching inside a longer word, such as
                        // CASAL inside CASALX.
                        if (Regex.IsMatch(sTexto, @"\b" + sTamanho + @"\b")) {
                            clsColchao objColchao = new clsColchao();
                            objColchao.Linha = iLinha;
                            objColchao.Coluna = iColuna;
                            objColchao.Tamanho = sTamanho;

                            listSaida.Add(objColchao);
                            break;
                        }
                    }
                }
            }

            if (listSaida.Count == 0)
                throw new Exception("Nenhum bloco \"COLCHÃO <tamanho>\" foi encontrado na planilha de origem.");

            return listSaida;
        }

        /// <summary>
        /// Only headers in the same column and on a later row can cut the block short. For example,
        /// headers at rows 3 and 6 give the first block rows 3 to 5.
        /// </summary>
        private static int Pegar_Ultima_Linha(clsColchao objColchao, List<clsColchao> listColchoes, CellRange objIntervalo) {
            int iFim = Math.Min(objColchao.Linha + cntLinhas_Bloco, objIntervalo.BottomRowIndex);

            foreach (clsColchao itemOutro in listColchoes) {
                if (itemOutro.Coluna != objColchao.Coluna)
                    continue;
                if (itemOutro.Linha <= objColchao.Linha)
                    continue;
                if (itemOutro.Linha - 1 < iFim)
                    iFim = itemOutro.Linha - 1;
            }

            return iFim;
        }

        /// <summary>
        /// The block runs to the right edge of the used range unless a later header on the same row
        /// cuts it. For example, headers at columns 1 and 5 give columns 1 to 4 and then 5 to the
        /// edge.
        /// </summary>
        private static int Pegar_Ultima_Coluna(clsColchao objColchao, List<clsColchao> listColchoes, CellRange objIntervalo) {
            int iFim = objIntervalo.RightColumnIndex;

            foreach (clsColchao itemOutro in listColchoes) {
                if (itemOutro.Linha != objColchao.Linha)
                    continue;
                if (itemOutro.Coluna <= objColchao.Coluna)
                    continue;
                if (itemOutro.Coluna - 1 < iFim)
                    iFim = itemOutro.Coluna - 1;
            }

            return iFim;
        }

        /// <summary>
        /// The search walks leftward from the price. It skips cells with no letter, such as numbers
        /// stored as text or symbols, and also skips "N/C", which contains letters. The row shown
        /// in the error is the zero-based index plus one.
        /// </summary>
        private static string Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Preco) {
            for (int iColuna = iColuna_Preco - 1; iColuna >= objIntervalo.LeftColumnIndex; iColuna--) {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (Regex.IsMatch(sTexto, @"\p{L}") && Normalizar(sTexto) != "N/C")
                    return sTexto;
            }

            throw new Exception($"O preço da linha {iLinha + 1} da origem não tem rótulo à esquerda.");
        }

        /// <summary>
        /// Only cells typed as text are read; numeric cells come back empty, so callers treat them
        /// like blanks. Runs of whitespace are collapsed to one space.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna) {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only cells typed as numbers count, so a price stored as text is not read as a price.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna) {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        private static void Montar_Descricao(clsLinha_Destino objLinha, string sRotulo, string sVariante, string sTamanho, int iLinha) {
            string sRotulo_Normalizado = Regex.Replace(Normalizar(sRotulo), @"\s+", " ").Trim();
            string sPrefixo_Variante = sVariante.Length > 0 ? sVariante + ", " : string.Empty;

            // A COLCH label appears when the header cell is the nearest text to the left of a
            // price in the header row. For example, variant "COM COFRE" and size KING give
            // "COMPLETA, COM COFRE, KING".
            if (sRotulo_Normalizado == "CAMA COMPLETA" || sRotulo_Normalizado == "CAMA COM CABECEIRA" ||
                    sRotulo_Normalizado.StartsWith("COLCH")) {
                objLinha.Tipo_Produto = cntTipo_Cama;
                objLinha.Descricao_Acabamento = "COMPLETA, " + sPrefixo_Variante + sTamanho;
                return;
            }

            // The bed alone, without headboard: the variant and the size, for example
            // "ESTRUTURA FRENTE/COSTAS, QUEEN".
            if (sRotulo_Normalizado == cntTipo_Cama) {
                objLinha.Tipo_Produto = cntTipo_Cama;
                objLinha.Descricao_Acabamento = sPrefixo_Variante + sTamanho;
                return;
            }

            if (sRotulo_Normalizado == cntTipo_Cabeceira) {
                objLinha.Tipo_Produto = cntTipo_Cabeceira;
                // For example, an empty variant and size CASAL give "P/ CAMA CASAL".
                objLinha.Descricao_Acabamento = sPrefixo_Variante + "P/ CAMA " + sTamanho;
                return;
            }

            throw new Exception($"O rótulo \"{sRotulo}\" da linha {iLinha + 1} da origem não é conhecido pelo esquema {cntCodigo}.");
        }

        /// <summary>
        /// The text is decomposed, combining accents are dropped, and the result is recomposed and
        /// uppercased, so "Colchão" becomes "COLCHAO". Null or empty input returns an empty string.
        /// </summary>
        private static string Normalizar(string sTexto) {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sTexto_Decomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder stbTexto = new StringBuilder();

            foreach (char cItem in sTexto_Decomposto) {
                if (CharUnicodeInfo.GetUnicodeCategory(cItem) != UnicodeCategory.NonSpacingMark)
                    stbTexto.Append(cItem);
            }

            return stbTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        private class clsTitulo {
            public string Nome { get; set; }
            public string Variante { get; set; }
        }

        /// <summary>
        /// Holds the zero-based row and column of a header cell and the size matched in it; a block
        /// starts at this cell.
        /// </summary>
        private class clsColchao {
            public int Linha { get; set; }
            public int Coluna { get; set; }
            public string Tamanho { get; set; }
        }
    }
}
