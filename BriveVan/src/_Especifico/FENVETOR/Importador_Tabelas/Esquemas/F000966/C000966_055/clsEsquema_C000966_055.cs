/*
 * Turns the factory price sheet into destination rows for bed structures and "cama turca" beds.
 * Processar picks the source sheet and cuts its used range into blocks of consecutive non-empty
 * rows. It hands each block to Processar_Bloco, which finds the block's header (a numbered
 * structure or a quoted turca name) and the mattress-size labels that have a price to their right.
 * Sizes and costs are held in clsPreco objects until the whole block is read; each then becomes
 * one row carrying the block's name and base. Text is compared after Normalizar removes accents
 * and uppercases it, so the dictionary keys and prefixes are written without accents.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_055
{
    public class clsEsquema_C000966_055 : IEsquema
    {
        public const String cntCodigo = "000966_055";

        private const String cntPlanilha_Origem = "PreçosFabrica";
        private const String cntTipo_Cama = "CAMA";
        private const String cntNome_Estruturas = "TURCA";
        private const String cntLinha_Produto = "QUARTOS";
        private const String cntUnidade = "UN";

        /// <summary>
        /// Keys are the structure headers as they read after accent stripping, uppercasing and
        /// whitespace collapsing. The whole header must equal a key, and the value becomes the base
        /// part of the finish description.
        /// </summary>
        private static readonly Dictionary<String, String> myEstruturas = new Dictionary<String, String>
        {
            {"ESTRUTURA 1 - ABERTA MADEIRA OU LACA", "ESTR 1 - ABERTA, MADEIRA/LACA"},
            {"ESTRUTURA 2 - FECHADA EM MADEIRA OU LACA", "ESTR 2 - FECHADA, MADEIRA/LACA"},
            {"ESTRUTURA 3 - FECHADA ESTOFADA", "ESTR 3 - FECHADA, ESTOFADA"},
            {"ESTRUTURA 4 - COM PES DE MADEIRA OU LACA / ESTOFADA", "ESTR 4 - C/ PÉS LACA/MADEIRA, ESTOFADA"},
            {"ESTRUTURA 5 - ESTOFADA FLUTUANTE", "ESTR 5 - FLUTUANTE, ESTOFADA"},
            {"ESTRUTURA 6 - COM PES INOX / ESTOFADA", "ESTR 6 - C/ PÉS INOX, ESTOFADA"},
            {"ESTRUTURA 7 - MADEIRA MACICA / ESTOFADA", "ESTR 7 - C/ PÉS MADEIRA MACIÇA, ESTOFADA"},
            {"ESTRUTURA 8 - EM ACO CARBONO / ESTOFADA", "ESTR 8 - BASE CARBONO, ESTOFADA"}
        };

        /// <summary>
        /// Only detects that a text is a numbered structure header; the exact wording is then
        /// checked against myEstruturas.
        /// </summary>
        private static readonly Regex myRegex_Estrutura = new Regex(@"^ESTRUTURA\s+\d+\s*-");
        /// <summary>
        /// Matched case-insensitively against the raw cell text; the name is the text between the
        /// first run of quotes and the next quote.
        /// </summary>
        private static readonly Regex myRegex_Turca = new Regex(@"^CAMA\s+TURCA\s+[""']+(?<nome>[^""']+)[""']+", RegexOptions.IgnoreCase);

        /// <summary>
        /// Pegar_Tamanho tries these in this order, and the first one found as a whole word wins.
        /// </summary>
        private static readonly String[] myTamanhos = { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

        public String Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            // Row indices are zero-based, which is why the error messages add 1 to show the
            // sheet's row number.
            Int32 iLinha = objIntervalo.TopRowIndex;

            while (iLinha <= objIntervalo.BottomRowIndex)
            {
                // A row counts as empty only when every cell across the used range's columns is
                // empty, so a row with any value, even a lone number, keeps a block going.
                if (Linha_Vazia(objPlanilha, objIntervalo, iLinha))
                {
                    iLinha++;
                    continue;
                }

                Int32 iFim = iLinha;

                // Extends iFim while the next row still has content. For example, rows 3-6 filled
                // and row 7 blank give one block 3..6, and scanning resumes at row 8.
                while (iFim + 1 <= objIntervalo.BottomRowIndex && !Linha_Vazia(objPlanilha, objIntervalo, iFim + 1))
                    iFim++;

                Processar_Bloco(objPlanilha, objIntervalo, iLinha, iFim, objContexto, listLinhas);
                iLinha = iFim + 1;
            }

            // Blocks without prices are skipped silently, so a sheet made only of them ends here
            // with an error instead of an empty result.
            if (listLinhas.Count == 0)
                throw new Exception("Nenhuma estrutura ou cama turca com preço foi encontrada na planilha de origem.");

            return listLinhas;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // An exact name match, ignoring surrounding spaces and case, is preferred over the
            // fallback below even when another sheet comes first in the workbook.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // Fallback: the first sheet whose accent-free, uppercased name contains FABRICA, so a
            // sheet named "Preços Fábrica 2" is still found.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception(@"A planilha ""PreçosFabrica"" não foi encontrada no arquivo de origem.");
        }

        private static void Processar_Bloco(Worksheet objPlanilha, CellRange objIntervalo, Int32 iInicio, Int32 iFim, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            // Prices are gathered first and named at the end, because the header and the size
            // labels can come in any cell order within the block. Every price gets the name and
            // base of the last header met in row-by-row, left-to-right order.
            List<clsPreco> listPrecos = new List<clsPreco>();
            String sNome = null;
            String sBase = null;

            for (Int32 iLinha = iInicio; iLinha <= iFim; iLinha++)
            {
                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    // Pegar_Texto returns an empty string for numbers and other non-text cells, so
                    // only labels are examined here.
                    String sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (sTexto.Length == 0)
                        continue;

                    String sTextoNormalizado = Regex.Replace(Normalizar(sTexto), @"\s+", " ").Trim();

                    // A structure header sets the product name to TURCA, and a turca header sets
                    // the captured name, so every named block has both sNome and sBase.
                    if (myRegex_Estrutura.IsMatch(sTextoNormalizado))
                    {
                        // An unknown structure wording stops the import instead of producing rows
                        // with no base text.
                        if (!myEstruturas.ContainsKey(sTextoNormalizado))
                            throw new Exception(String.Format("A estrutura \"{0}\" (linha {1} da origem) não está na tabela do esquema {2}.", sTexto, iLinha + 1, cntCodigo));

                        sNome = cntNome_Estruturas;
                        sBase = myEstruturas[sTextoNormalizado];
                        continue;
                    }

                    // Uses the original text, so the captured name keeps its accents; it is only
                    // collapsed and uppercased below.
                    Match objMatch_Turca = myRegex_Turca.Match(sTexto);

                    if (objMatch_Turca.Success)
                    {
                        sNome = Regex.Replace(objMatch_Turca.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();
                        // For turca beds the base part of the description is the fixed word TURCA,
                        // giving for example "TURCA, QUEEN".
                        sBase = cntNome_Estruturas;
                        continue;
                    }

                    String sChave = sTextoNormalizado;

                    // Any other text is a price candidate only when it begins with COLCH and names
                    // a size; all other text in the block is ignored.
                    if (!sChave.StartsWith("COLCH"))
                        continue;

                    String sTamanho = Pegar_Tamanho(sChave);

                    if (sTamanho == null)
                        continue;

                    // A size label with no number to its right adds no price.
                    Double? nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna);

                    if (nCusto != null)
                        listPrecos.Add(new clsPreco(sTamanho, nCusto.Value));
                }
            }

            // A block with no priced sizes yields nothing, even if it has a header.
            if (listPrecos.Count == 0)
                return;

            // Prices in a block without any header cannot be named, so they raise an error rather
            // than being dropped.
            if (sNome == null)
                throw new Exception(String.Format("O bloco das linhas {0} a {1} da origem tem preço mas não tem estrutura nem CAMA TURCA \"NOME\".", iInicio + 1, iFim + 1));

            foreach (clsPreco objPreco in listPrecos)
            {
                clsLinha_Destino objLinha = new clsLinha_Destino();

                objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                objLinha.Tipo_Produto = cntTipo_Cama;
                objLinha.Nome_Produto = sNome;
                objLinha.Referencia_Fornecedor = sNome;
                // Joins base and size, for example "ESTR 3 - FECHADA, ESTOFADA, KING".
                objLinha.Descricao_Acabamento = sBase + ", " + objPreco.Tamanho;
                objLinha.Linha_Produto = cntLinha_Produto;
                objLinha.Unidade = cntUnidade;
                objLinha.Custo = objPreco.Custo;
                listLinhas.Add(objLinha);
            }
        }

        private static String Pegar_Tamanho(String sChave)
        {
            foreach (String sTamanho in myTamanhos)
            {
                // \b keeps a size from matching inside a longer word; for example "COLCHAO CASAL
                // 1,38" returns CASAL.
                if (Regex.IsMatch(sChave, @"\b" + sTamanho + @"\b"))
                    return sTamanho;
            }

            return null;
        }

        private static Double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, Int32 iLinha, Int32 iColuna)
        {
            for (Int32 iIndice = iColuna + 1; iIndice <= objIntervalo.RightColumnIndex; iIndice++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iIndice];

                // Skips text and empty cells between the label and the number, up to the used
                // range's right edge.
                if (objCelula.Value.IsNumeric)
                    return objCelula.Value.NumericValue;
            }

            return null;
        }

        private static Boolean Linha_Vazia(Worksheet objPlanilha, CellRange objIntervalo, Int32 iLinha)
        {
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsEmpty)
                    return false;
            }

            return true;
        }

        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Only text cells are read; DisplayText is whitespace-collapsed and trimmed, so a
            // label split over several lines compares as one line.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
                return String.Empty;

            String sTexto = objCelula.DisplayText ?? String.Empty;

            return Regex.Replace(sTexto, @"\s+", " ").Trim();
        }

        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            // Decomposes accented letters into base letter plus mark, drops the marks, recomposes
            // and uppercases; for example "Maciça" becomes "MACICA".
            String sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (Char cChar in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cChar) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cChar);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Holds one size and cost pair until the block's header is known.
        /// </summary>
        private class clsPreco
        {
            public clsPreco(String sTamanho, Double nCusto)
            {
                Tamanho = sTamanho;
                Custo = nCusto;
            }

            public String Tamanho { get; private set; }
            public Double Custo { get; private set; }
        }
    }
}
