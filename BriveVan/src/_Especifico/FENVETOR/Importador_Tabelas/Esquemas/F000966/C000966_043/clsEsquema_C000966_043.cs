/*
 * Reads a factory price sheet from a DevExpress workbook and turns it into destination rows: one
 * optional row for the base, and one row for each size and finish that has a numeric cost.
 * Processar finds the sheet and its used range, then locates the header row by its MEDIDAS label.
 * It takes the product name from the top row of that range and looks for a BASE row before walking
 * the rows below the header. Each size cell is split on '/', parsed by myRegex_Medida with values
 * multiplied by 100, and crossed with every finish column on the header row; finish labels are
 * translated through myAcabamentos. A missing sheet, header, finish column or product name, or an
 * untranslated finish label, throws; a missing base row only leaves that row out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_043
{
    public class clsEsquema_C000966_043: IEsquema
    {
        #region Constantes
        /// <summary>
        /// Returned by Codigo, and also placed in the message thrown for an unknown finish label.
        /// </summary>
        public const string cntCodigo = "000966_043";

        /// <summary>
        /// Compared trimmed and case-insensitive with each sheet name; if no name matches,
        /// Pegar_Planilha takes the first sheet whose accent-free upper-case name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Compared with Normalizar output, so Medidas or MEDIDAS with any accents matches, but
        /// only when it is the whole trimmed cell text.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Prefix test: any normalized size-column text that starts with BASE marks the base row,
        /// so BASE 70X30 or BASES also qualify.
        /// </summary>
        private const string cntRotulo_Base = "BASE";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Used as Altura for the base row and for any size whose text gives no third dimension.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntDescricao_Base = "BASE AÇO INOXIDÁVEL 70X30";
        #endregion Constantes

        #region Dicionario_Acabamentos
        /// <summary>
        /// Keys are header labels after Pegar_Texto and Normalizar, which means accents are
        /// stripped, text is upper case and whitespace runs become single spaces. For example,
        /// "Lâmina 1" looks up "LAMINA 1". The spacing around the slash must match the key, and a
        /// label missing here makes Montar_Descricao throw.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>()
        {
            { "LACA / CRISTAL COMUM", "BASE AÇO INOXIDÁVEL 70X30, LACA/CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE AÇO INOXIDÁVEL 70X30, LACA/CRISTAL CLEAR" },
            { "LAMINA 1", "BASE AÇO INOXIDÁVEL 70X30, LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO", "BASE AÇO INOXIDÁVEL 70X30, LÂMINA 2 OU DEMOLIÇÃO" }
        };
        #endregion Dicionario_Acabamentos

        #region Regex
        /// <summary>
        /// Reads width X depth, then an optional height that follows either another X or plain
        /// spaces when the height has a decimal part. An optional m or mts unit comes next, and the
        /// rest is kept as observacao; IgnoreCase lets x, X, M and MTS match. Example: "1,80 X 0,90
        /// 0,75 m tampo" gives 1,80, 0,90, 0,75 and "tampo". In "2 x 1 5" the 5 has no decimal
        /// part, so it goes to observacao and altura stays empty.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:(?:\s*[Xx]\s*|\s+(?=\d+[.,]\d))(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$", RegexOptions.IgnoreCase);
        #endregion Regex

        #region Implementação_IEsquema
        public string Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstLinha = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);
            // The base row is searched over the whole used range. Its label starts with a letter,
            // so the regex never matches it in the loop below and it is not emitted twice.
            clsLinha_Destino objBase = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, objContexto, sNome_Produto);

            if (objBase != null)
            {
                lstLinha.Add(objBase);
            }

            // Starts just below the header; blank rows and note rows parse to an empty list and
            // are skipped.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsMedida> lstMedida = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (lstMedida.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida objMedida in lstMedida)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        // An empty or text-valued finish cell drops only this size and finish; the
                        // other finishes of the same row still produce rows.
                        if (!dCusto.HasValue)
                        {
                            continue;
                        }

                        clsLinha_Destino objLinha = Montar_Linha(objContexto, sNome_Produto);

                        objLinha.Tipo_Produto = cntTipo_Produto;
                        // Throws for a finish label missing from myAcabamentos, which ends the
                        // whole import and returns no rows.
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        // A height parsed from the text wins, and only a missing one falls back to
                        // cntAltura_Padrao.
                        objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
                        objLinha.Custo = dCusto;
                        lstLinha.Add(objLinha);
                    }
                }
            }

            return lstLinha;
        }
        #endregion Implementação_IEsquema

        #region Métodos_Privados
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // This pass runs only when no exact name matched, so an exact name wins even if an
            // earlier sheet contains FABRICA.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception(String.Format("A planilha \"{0}\" não foi encontrada no arquivo de origem.", cntPlanilha_Origem));
        }

        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Scans row by row, left to right, and stops at the first MEDIDAS cell; any later one
            // is ignored.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-empty cell to the right on the header row becomes a finish, even
                    // past gaps. Such a label must be in myAcabamentos once any numeric cost
                    // appears under it.
                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sTexto.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sTexto;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return objCabecalho;
                }
            }

            throw new Exception(String.Format("O cabeçalho \"{0}\" não foi encontrado na planilha de origem.", cntRotulo_Medidas));
        }

        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                // Only text cells count: empty and numeric cells in the top row are passed over,
                // and the first text found is upper-cased in the current culture.
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                {
                    return sTexto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // DisplayText is the formatted cell text, so a number comes back as it is shown.
            // Whitespace runs, including line breaks, collapse to one space.
            return Regex.Replace((objCelula.DisplayText ?? string.Empty), @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Only true numeric values count, so a price typed as text is treated as missing.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sRotulo = Normalizar(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (!sRotulo.StartsWith(cntRotulo_Base))
                {
                    continue;
                }

                // The base cost is the first numeric cell right of the size column on that row,
                // whatever finish it sits under. The first BASE row that has such a cell is used;
                // with none, the method returns null.
                for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    double? dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

                    if (!dCusto.HasValue)
                    {
                        continue;
                    }

                    clsLinha_Destino objLinha = Montar_Linha(objContexto, sNome_Produto);

                    objLinha.Tipo_Produto = cntTipo_Produto_Base;
                    objLinha.Descricao_Acabamento = cntDescricao_Base;
                    objLinha.Altura = cntAltura_Padrao;
                    objLinha.Custo = dCusto;

                    return objLinha;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills the fields shared by every emitted row; the product name serves as both name and
        /// supplier reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            return new clsLinha_Destino
            {
                Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                Fornecedor = objContexto.Nome_Fornecedor,
                Nome_Produto = sNome_Produto,
                Referencia_Fornecedor = sNome_Produto,
                Linha_Produto = cntLinha_Produto,
                Unidade = cntUnidade
            };
        }

        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> lstMedida = new List<clsMedida>();

            // Each '/'-separated piece is parsed on its own, so "1,60 X 0,90 / 1,80 X 0,90" yields
            // two sizes that share the row's prices. Pieces that do not match are dropped, and
            // empty text yields an empty list.
            foreach (string sParte in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sParte.Trim());

                if (!objMatch.Success)
                {
                    continue;
                }

                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();
                lstMedida.Add(objMedida);
            }

            return lstMedida;
        }

        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(sChave))
            {
                throw new Exception(String.Format("O acabamento \"{0}\" não está na tabela de tradução do esquema {1}.", sRotulo, cntCodigo));
            }

            // Appends the size's observacao to the translated text, collapses spaces and
            // upper-cases it. For example, LAMINA 1 with observacao "tampo" gives "BASE AÇO
            // INOXIDÁVEL 70X30, LÂMINA 1 TAMPO".
            return Regex.Replace(String.Format("{0} {1}", myAcabamentos[sChave], objMedida.Observacao), @"\s+", " ").Trim().ToUpper();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            // An empty group, such as a missing height, fails to parse and gives null. Commas
            // become dots before invariant parsing, so "1,80" reads as 1.8 and returns 180 after
            // the multiply and rounding.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dValor))
            {
                return null;
            }

            return Math.Round(dValor * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            // FormD splits an accented letter into its base letter plus a combining mark. Dropping
            // NonSpacingMark characters, recomposing and upper-casing turns "Fábrica" into
            // "FABRICA".
            string sFormD = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objConstrutor = new StringBuilder();

            foreach (char cCaractere in sFormD)
            {
                if (Char.GetUnicodeCategory(cCaractere) == System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                objConstrutor.Append(cCaractere);
            }

            return objConstrutor.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
        #endregion Métodos_Privados

        #region Classes_Privadas
        /// <summary>
        /// Header position: Linha is the header row index and Coluna_Medidas the size column.
        /// Acabamentos is created in the constructor, so it is never null, and it keeps
        /// left-to-right column order.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One parsed size, with each dimension multiplied by 100 from the cell text. Altura is
        /// null when the text had none, and Observacao holds whatever followed the size.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }
        #endregion Classes_Privadas
    }
}
