/*
 * Reads one price worksheet from a workbook and turns it into destination rows for dining tables
 * and their bases. Processar first finds the sheet, the column that holds "Ø" diameters and the
 * product name in the top row. It then walks every used row from top to bottom and carries four
 * pieces of state between rows: the group label from the leftmost column, the rotating-system
 * token, the base-group flag and the list of finish columns. Rows without a diameter either
 * refresh the finish list or, inside a base group, emit base rows. Each diameter row emits one
 * table row per finish column that holds a number.
 */
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_022
{
    /// <summary>
    /// Keeps no instance state, so every Processar call starts from empty lists and flags.
    /// </summary>
    public class clsEsquema_C000966_022 : IEsquema
    {
        public const string cntCodigo = "000966_022";

        /// <summary>
        /// Pegar_Planilha looks for this exact name first, trimmed and ignoring case; a sheet whose
        /// name contains FABRICA, with accents ignored, is the fallback.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        private const string cntTampo_Fixo = " TAMPO REDONDO ";
        private const string cntTampo_Giratorio = " C/ TAMPO GIRATORIO ";
        private const string cntTampo_Cristal = "LACA ";
        /// <summary>
        /// Every emitted row gets this height, table or base; only table rows also get a width.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        private const string cntBase_Giratorio = "LACA";

        /// <summary>
        /// Matches "Ø", an optional gap and a number with at most one decimal part using point or
        /// comma, e.g. "Ø 1,20" captures "1,20". The same pattern locates the measures column.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches SISTEMA GIRATÓRIO with or without the accent and captures the next run of
        /// non-blank characters, e.g. "Sistema Giratorio G2" captures "G2".
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Links a finish label to the column where its prices appear in the diameter rows below
        /// it.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objDestino = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            int iColuna_Base = objIntervalo.LeftColumnIndex;
            // All three lookups throw if nothing is found, so no rows are built from a sheet that
            // lacks a sheet name match, a diameter or a product name.
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Until a header row supplies labels this list is empty, so diameter rows above the
            // first header emit nothing.
            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();
            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            bool bGrupo_Base = false;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // The top row is scanned too, so text in its leftmost cell becomes the first
                // group. A new group clears the system token, so a system line only affects
                // diameter rows in its own group.
                string sGrupo_Texto = Pegar_Texto(objPlanilha, iLinha, iColuna_Base);
                if (sGrupo_Texto.Length > 0)
                {
                    sGrupo = sGrupo_Texto;
                    sSistema = string.Empty;
                    // Normalizar strips accents and upper-cases, so "Base laca" counts as a base
                    // group; because of the trailing space, a label that is just "BASE" does not.
                    bGrupo_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // A system line only records its token and ends the base group; it never emits
                // rows.
                Match objSistema = myRegex_Sistema.Match(sTexto);
                if (objSistema.Success)
                {
                    sSistema = objSistema.Groups["sistema"].Value.Trim();
                    bGrupo_Base = false;
                    continue;
                }

                Match objMatch = myRegex_Diametro.Match(sTexto);
                if (objMatch.Success == false)
                {
                    // The flag stays on across rows, so a base group may span several price rows
                    // until a diameter or system line turns it off.
                    if (bGrupo_Base)
                    {
                        objDestino.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));
                    }
                    else if (sGrupo_Texto.Length == 0)
                    {
                        // Labels are read only when the group cell is empty, so labels on the same
                        // row as a group label are ignored. A row with no text to the right keeps
                        // the previous list.
                        List<clsAcabamento> objAcabamentos_Grupo = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                        if (objAcabamentos_Grupo.Count > 0) objAcabamentos = objAcabamentos_Grupo;
                    }
                    continue;
                }

                // Ends any base group; the description of this row is still built from the current
                // group label.
                bGrupo_Base = false;

                // The captured value is treated as meters: "1,20" becomes 120 and "0.9" becomes
                // 90.
                double? dLargura = Converter_Metro_Centimetro(objMatch.Groups["diametro"].Value);

                foreach (clsAcabamento objAcabamento in objAcabamentos)
                {
                    double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                    // A finish with no numeric price at this diameter yields no row.
                    if (dCusto.HasValue == false) continue;

                    clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, objAcabamento.Rotulo);
                    objLinha.Largura = dLargura;
                    objLinha.Altura = cntAltura_Padrao;
                    objLinha.Custo = dCusto;

                    objDestino.Add(objLinha);
                }
            }

            return objDestino;
        }

        /// <summary>
        /// Tries the exact trimmed name in every sheet before the accent-free "FABRICA" fallback,
        /// so an exact match wins even if a fallback sheet comes earlier.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row and left to right, so the first diameter in reading order fixes the
        /// column for the whole sheet; diameters in other columns are never read.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna))) return iColuna;
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Only text cells right of the measures column count, so numeric price rows are never
        /// taken for labels.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (objPlanilha.Cells[iLinha, iColuna].Value.IsText == false) continue;

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sRotulo.Length == 0) continue;

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;
                objAcabamentos.Add(objAcabamento);
            }

            return objAcabamentos;
        }

        /// <summary>
        /// Uses the top row of the used range, skips empty and numeric cells, and returns the first
        /// non-blank text in upper case.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted display text, so numbers come back as shown. Runs of whitespace, line
        /// breaks included, collapse to one space; empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns null for empty cells and for any non-numeric value, such as text, so callers
        /// treat both as "no price".
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric == false) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Emits one base row per numeric cell right of the measures column. The description is the
        /// whole cleaned group label, and no width is set.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objDestino = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (dCusto.HasValue == false) continue;

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Limpar(sGrupo);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dCusto;

                objDestino.Add(objLinha);
            }

            return objDestino;
        }

        /// <summary>
        /// Fills the fields shared by table and base rows; the product name also serves as the
        /// supplier reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Nome_Produto = sNome_Produto;
            objLinha.Referencia_Fornecedor = sNome_Produto;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;
            return objLinha;
        }

        /// <summary>
        /// With system "G2" and label "Cristal X" the result is "BASE LACA C/ TAMPO GIRATORIO G2
        /// LACA CRISTAL X". Without a system, group "A / B" and label "Y" give "BASE A TAMPO
        /// REDONDO Y".
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            string sDescricao;

            if (sSistema.Length > 0)
                sDescricao = "BASE LACA C/ TAMPO GIRATORIO " + sSistema + " " + Montar_Tampo(sAcabamento);
            else
                sDescricao = cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo_Fixo + Montar_Tampo(sAcabamento);

            return Limpar(sDescricao);
        }

        /// <summary>
        /// Keeps the text before the first slash, trimmed; a label without a slash is returned
        /// whole.
        /// </summary>
        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            return sGrupo.Split('/')[0].Trim();
        }

        private static string Montar_Tampo(string sAcabamento)
        {
            // Accents and case are ignored, so a label starting "cristal" also gets the prefix.
            if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal)) return cntTampo_Cristal + sAcabamento;

            return sAcabamento;
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // Commas become points before parsing with the invariant culture, so "1,5" and "1.5"
            // both read as 1.5. Unparsable text gives null.
            if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor) == false) return null;
            // Rounds to the nearest whole centimeter.
            return Math.Round(dValor * 100.0);
        }

        private static string Limpar(string sTexto)
        {
            // Null becomes empty; whitespace collapses, then the text is trimmed and upper-cased
            // for comparable descriptions.
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            // Decomposition splits accented letters into a base letter and a combining mark.
            // Dropping the marks and recomposing turns "Fábrica" into "FABRICA".
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();

            foreach (char cCaractere in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark) sb.Append(cCaractere);
            }

            return sb.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
