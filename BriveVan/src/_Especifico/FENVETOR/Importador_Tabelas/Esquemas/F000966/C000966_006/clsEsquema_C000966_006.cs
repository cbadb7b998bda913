/*
 * Turns a supplier price sheet held in a DevExpress workbook into destination rows. Processar
 * picks the worksheet and finds the header cell reading MEDIDAS. It takes the product name from
 * the top row of the used range. It then reads every row below the header, crossing each size
 * listed in the dimension cell with each finish column that holds a numeric price. A base price
 * found above the header, if any, is emitted first. The helpers are static and share no state; the
 * header must be found first because both the base search and the data loop are bounded by its
 * row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_006
{
    /// <summary>
    /// Processar is the only public entry point; it throws when the sheet, the MEDIDAS header, a
    /// finish column or the product name is missing.
    /// </summary>
    public class clsEsquema_C000966_006 : IEsquema
    {
        #region Constantes

        public const string cntCodigo = "000966_006";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Matched with StartsWith on accent-stripped uppercase text, so any label that begins with
        /// Base marks the base price row.
        /// </summary>
        private const string cntRotulo_Base = "BASE";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Base = "BASE ";
        private const string cntPrefixo_Descricao = "BASE EM AÇO INOX C/ TAMPO RETANGULAR EM MDF COM ";
        /// <summary>
        /// Height in centimetres given to the base row and to sizes that list only two numbers.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        #endregion

        #region Propriedades

        public string Codigo { get { return cntCodigo; } }

        #endregion

        #region Métodos

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            var listResultado = new List<clsLinha_Destino>();

            var objPlanilha = Pegar_Planilha(objOrigem);
            var objIntervalo = objPlanilha.GetUsedRange();
            var objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            var sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Only rows above the header are searched for the base price, so the header row is
            // passed in.
            var objBase = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho.Linha, sNome_Produto, objContexto);

            if (objBase != null)
                listResultado.Add(objBase);

            // Example: a dimension cell '1,60x0,90 / 1,80x0,90' with prices in two finish columns
            // yields four rows, each size crossed with each finish.
            for (var iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sMedidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                // Tem_Preco only filters whole rows. The inner loop still skips each finish cell
                // that is empty or holds text, so a row priced in one finish yields rows for that
                // finish alone.
                if (sMedidas.Length == 0 || Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos) == false)
                    continue;

                // Parts with fewer than two numbers are dropped, so a priced row may still add
                // nothing.
                foreach (var objMedida in Separar_Medidas(sMedidas))
                    foreach (var objAcabamento in objCabecalho.Acabamentos)
                    {
                        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (dblCusto.HasValue == false)
                            continue;

                        var objLinha = Montar_Linha(sNome_Produto, objContexto);

                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura;
                        objLinha.Custo = dblCusto;

                        listResultado.Add(objLinha);
                    }
            }

            return listResultado;
        }

        /// <summary>
        /// An exact name match, trimmed and case-insensitive, wins. Otherwise the first sheet whose
        /// accent-stripped name contains FABRICA is taken, so workbook order decides among several
        /// such sheets.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and stops at the first cell that normalizes to MEDIDAS.
        /// Every non-empty cell to its right in that row becomes a finish column labelled with its
        /// text. Blank cells between them are skipped rather than ending the list.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (var iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                for (var iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                        continue;

                    var objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    for (var iColunaAcabamento = iColuna + 1; iColunaAcabamento <= objIntervalo.RightColumnIndex; iColunaAcabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColunaAcabamento);

                        if (sRotulo.Length == 0)
                            continue;

                        var objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColunaAcabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objCabecalho;
                }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Procura na primeira linha do intervalo a primeira célula que carrega texto (nome do produto).
            for (var iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                // Numeric cells are passed over, so a number in the top row is never taken as the
                // name.
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                    continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                    return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Returns true at the first finish column with a numeric value; an empty list gives false.
        /// </summary>
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (var objAcabamento in listAcabamentos)
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue)
                    return true;

            return false;
        }

        /// <summary>
        /// Uses the formatted display text and collapses any whitespace run, line breaks included,
        /// to one space. Example: ' 1,60 x' and '0,90' split by a line break become '1,60 x 0,90'.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
                return string.Empty;

            string sTexto = objCelula.DisplayText ?? string.Empty;
            sTexto = Regex.Replace(sTexto, @"\s+", " ").Trim();

            return sTexto;
        }

        /// <summary>
        /// Only true numeric values count; a price stored as text yields null and is treated as
        /// missing.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric == false)
                return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Searches rows above the header for the first cell whose normalized text starts with
        /// BASE, and pairs it with the first numeric cell to its right. A label with no number
        /// after it is passed over. The row gets the default height but no width or depth. Returns
        /// null when nothing matches.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha_Cabecalho, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            for (var iLinha = objIntervalo.TopRowIndex; iLinha < iLinha_Cabecalho; iLinha++)
                for (var iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)).StartsWith(cntRotulo_Base) == false)
                        continue;

                    for (var iColuna_Valor = iColuna + 1; iColuna_Valor <= objIntervalo.RightColumnIndex; iColuna_Valor++)
                    {
                        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna_Valor);

                        if (dblCusto.HasValue == false)
                            continue;

                        var objLinha = Montar_Linha(sNome_Produto, objContexto);

                        objLinha.Tipo_Produto = cntTipo_Produto_Base;
                        objLinha.Descricao_Acabamento = cntPrefixo_Base + sNome_Produto;
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = dblCusto;

                        return objLinha;
                    }
                }

            return null;
        }

        /// <summary>
        /// The product name also fills the supplier reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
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

        private static List<clsMedida> Separar_Medidas(string sTexto)
        {
            var listMedidas = new List<clsMedida>();

            foreach (string sParte in sTexto.Split('/'))
            {
                clsMedida objMedida = Ler_Medida(sParte);

                if (objMedida != null)
                    listMedidas.Add(objMedida);
            }

            return listMedidas;
        }

        /// <summary>
        /// The first two numbers become width and depth, and an optional third becomes the height.
        /// Each is read as metres and turned into centimetres; further numbers are ignored.
        /// Example: '1,60 x 0,90' gives 160, 90 and the default 75.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection objNumeros = myRegex_Numero.Matches(sTexto);

            if (objNumeros.Count < 2)
                return null;

            var objMedida = new clsMedida();
            objMedida.Largura = Converter_Metro_Centimetro(objNumeros[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(objNumeros[1].Value);
            objMedida.Altura = objNumeros.Count > 2 ? Converter_Metro_Centimetro(objNumeros[2].Value) : cntAltura_Padrao;

            return objMedida;
        }

        /// <summary>
        /// Slashes in the label become spaces, the prefix is added, whitespace is collapsed and the
        /// text is uppercased. Example: 'Off White / Preto' becomes the prefix followed by 'OFF
        /// WHITE PRETO'.
        /// </summary>
        private static string Montar_Descricao(string sRotulo)
        {
            string sRotulo_Tratado = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string sDescricao = cntPrefixo_Descricao + sRotulo_Tratado;

            sDescricao = Regex.Replace(sDescricao, @"\s+", " ");

            return sDescricao.Trim().ToUpper();
        }

        /// <summary>
        /// Comma decimals become points before parsing with the invariant culture, and the value is
        /// multiplied by 100 and rounded. Example: '0,85' gives 85. A failed parse returns null and
        /// leaves that dimension empty.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dblValor;

            if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValor) == false)
                return null;

            return Math.Round(dblValor * 100);
        }

        /// <summary>
        /// Decomposes to FormD, drops combining marks, recomposes and uppercases, so 'Preços
        /// Fábrica' becomes 'PRECOS FABRICA'. Null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            var objFormdico = sTexto.Normalize(System.Text.NormalizationForm.FormD);
            var builderSb = new StringBuilder();

            foreach (char cChar in objFormdico)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(cChar) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    builderSb.Append(cChar);
            }

            return builderSb.ToString().Normalize(System.Text.NormalizationForm.FormC).ToUpper();
        }

        #endregion

        #region Identificação das informações na planilha

        /// <summary>
        /// Header position found by Pegar_Cabecalho: its row, the MEDIDAS column and the finish
        /// columns in left-to-right order.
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
        /// Values in centimetres; width or depth stays null when conversion fails.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }

        #endregion

        #region Regex

        /// <summary>
        /// Matches an integer with an optional point or comma decimal part, such as '75' or '1,60'.
        /// Letters like x between numbers separate the matches.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        #endregion
    }
}
