/*
 * Builds catalogue rows from a dining-table price grid, one for each "Ø" diameter and finish cell
 * that holds a number. Processar first selects the worksheet and then locates the "MEDIDAS"
 * header. The labelled cells to the right of that header are the finish columns, and the product
 * name comes from the top row of the used range. Each data row below the header supplies a width
 * converted from metres to centimetres, and the fixed height, type, line and unit are added to
 * every row. If the sheet, header, finish columns or product name cannot be found, an exception
 * ends the import.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_015
{
    /// <summary>
    /// Esquema FENVETOR dos "Preços Fábrica" de mesas de jantar.
    /// Formato da grade:
    /// - a linha 1 traz o nome do produto de cada coluna (ex.: "PT200");
    /// - a linha 3 traz o cabeçalho ("MEDIDAS", acabamentos...);
    /// - a partir da linha 4 estão as medidas ("Ø 1.20") e os custos de cada acabamento.
    /// A altura é fixada em 75 cm (altura padrão das mesas de jantar) e a medida do tampo entra na largura.
    /// </summary>
    public class clsEsquema_C000966_015 : IEsquema
    {
        public const string cntCodigo = "000966_015";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Descricao = "BASE E TAMPO REDONDOS ";
        /// <summary>
        /// Every output row gets this height, since the grid only gives diameters.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        /// <summary>
        /// Matches "Ø", optional spaces and a number with one optional "." or "," decimal part. For
        /// "Ø 1.20" the group is "1.20", and rows without "Ø" are skipped.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex("Ø\\s*(?<diametro>\\d+(?:[.,]\\d+)?)", RegexOptions.IgnoreCase);

        #region Métodos
        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Rows come out in sheet order, and within a row in finish-column order. Cells outside the
        /// used range are never read.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstResultado = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Reading begins on the row after the header, so the labels are never taken as prices.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                Match mcDiametro = myRegex_Diametro.Match(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
                if (!mcDiametro.Success) continue;

                // The result is null only when the captured text does not parse, and the rows are
                // then emitted without a width.
                double? val_Largura = Converter_Metro_Centimetro(mcDiametro.Groups["diametro"].Value);

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    // A cost that is blank or stored as text drops just this finish for this size.
                    double? val_Custo = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                    if (!val_Custo.HasValue) continue;

                    clsLinha_Destino objLinha_Destino = new clsLinha_Destino();
                    objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                    objLinha_Destino.Nome_Produto = sNome_Produto;
                    objLinha_Destino.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objLinha_Destino.Largura = val_Largura;
                    objLinha_Destino.Altura = cntAltura_Padrao;
                    objLinha_Destino.Referencia_Fornecedor = sNome_Produto;
                    objLinha_Destino.Linha_Produto = cntLinha_Produto;
                    objLinha_Destino.Custo = val_Custo;
                    objLinha_Destino.Unidade = cntUnidade;

                    lstResultado.Add(objLinha_Destino);
                }
            }

            return lstResultado;
        }

        /// <summary>
        /// All sheets are checked for the exact trimmed name, ignoring case, before any fallback
        /// runs. An exact match is preferred over an earlier sheet that merely contains "FABRICA".
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Accent-free upper-case matching lets "Preços Fábrica" (as "PRECOS FABRICA") be
                // found, and the first sheet containing "FABRICA" wins.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }
            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Returns at the first cell, in row-major order, whose normalised text is exactly
        /// "MEDIDAS". Later "MEDIDAS" cells are never considered.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas) continue;

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;
                    // Any non-empty cell to the right on the header row counts as a finish, and
                    // blank cells in between are passed over.
                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0) continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }
                    if (objCabecalho.Acabamentos.Count == 0) throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objCabecalho;
                }
            }
            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// The product name is the first text cell on the top row of the used range, upper-cased.
        /// That row shifts down if the sheet starts with empty rows.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;
                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sNome_Produto.Length > 0) return sNome_Produto.ToUpper();
            }
            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Returns the formatted DisplayText with whitespace runs collapsed, and "" for an empty
        /// cell, so callers can test Length without a null check.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return String.Empty;
            string sTexto = objCelula.DisplayText ?? String.Empty;

            // Une as quebras de linha do texto (ex.: "PT170/PT170HA").
            return Regex.Replace(sTexto, "\\s+", " ").Trim();
        }

        /// <summary>
        /// A number stored as text returns null, exactly as an empty cell does.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// "Laca / Vidro" becomes "LACA VIDRO" after the slash is replaced and the spacing
        /// collapsed, giving "BASE E TAMPO REDONDOS LACA VIDRO".
        /// </summary>
        private static string Montar_Descricao(string sRotulo)
        {
            string sAcabamento = Regex.Replace(sRotulo, "\\s*/\\s*", " ");
            string sDescricao = cntPrefixo_Descricao + sAcabamento;

            return Regex.Replace(sDescricao, "\\s+", " ").Trim().ToUpper();
        }

        /// <summary>A grade informa as medidas em metros (ex.: 1.20); o catálogo usa centímetros.</summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double val_Metro;
            // Replacing the comma lets "1,20" parse like "1.20" under the invariant culture. The
            // product 1.20 × 100 is rounded to 120 centimetres.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out val_Metro)) return null;

            return Math.Round(val_Metro * 100);
        }

        /// <summary>
        /// Decomposes to FormD, drops the combining marks, recomposes and upper-cases, turning
        /// "Preços" into "PRECOS". Null or empty input returns "".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) return String.Empty;
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder sbSemAcento = new StringBuilder();
            foreach (char chrCaracter in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(chrCaracter) == UnicodeCategory.NonSpacingMark) continue;
                sbSemAcento.Append(chrCaracter);
            }

            return sbSemAcento.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
        #endregion

        #region Estruturas internas
        /// <summary>
        /// Produced by Pegar_Cabecalho: the header row index, the measures column and the ordered
        /// finish columns.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            /// <summary>
            /// Assigned once in the constructor with a private setter, so the list is never null.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// Identifies a finish by its sheet column and the header label used in the description.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
        #endregion
    }
}
