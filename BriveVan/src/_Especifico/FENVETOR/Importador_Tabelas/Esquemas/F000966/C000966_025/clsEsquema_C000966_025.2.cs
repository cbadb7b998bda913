/*
 * Reads one factory price sheet and produces destination rows for oval dining tables, plus
 * separately priced bases. After the sheet, the MEDIDAS header, its finish columns and the product
 * name are found, each row below the header is classified by its measure text. Text starting with
 * the word "Base" yields at most one base row, priced from the first numeric cell to its right.
 * Any other row needs at least one numeric finish price and at least two numbers in its measure
 * text. It then yields one row per priced finish, with width, depth and height in centimetres.
 * Montar_Linha fills the fields that all rows share before each caller sets its own.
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
        public const string cntCodigo = "000966_025";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// The trailing space makes this a whole-word test, since a space is appended to the
        /// normalized text before comparing: "Base" and "Base Indu" match, but "Baseado" does not.
        /// </summary>
        private const string cntRotulo_Base = "BASE ";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Descricao = "BASE OVAL EM AÇO INOX C/ TAMPO ";
        /// <summary>
        /// Height used for base rows and for measures that give only two numbers.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        //Formato: 1,54 X 0,80 X 1,20m
        //Formato: 1,54 X 0,80 X 1,20m / Altura: 1,40
        //Formato: 2,20 X 0,91 X 0,75m
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = (CellRange)objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Rows start just below the header; rows with an empty measure cell are skipped.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                if (sTexto.Length == 0)
                    continue;

                //Linhas de base (ex: Base, Base Indu)
                if ((Normalizar(sTexto) + " ").StartsWith(cntRotulo_Base))
                {
                    // A base row is never parsed as a measure, because of the continue that
                    // follows even when no price was found.
                    clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, objCabecalho.Coluna_Medidas, sTexto, sNome_Produto, objContexto);

                    if (objLinha_Base != null)
                        listRetorno.Add(objLinha_Base);

                    continue;
                }

                // Checked before parsing the measure, so rows with numbers in their text but no
                // numeric price in any finish column, such as notes, produce nothing.
                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos))
                    continue;

                clsMedida objMedida = Ler_Medida(sTexto);

                if (objMedida == null)
                    continue;

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                    if (!dblCusto.HasValue)
                        continue;

                    // Only the per-row fields are set here; supplier, name, reference, product
                    // line and unit come from Montar_Linha.
                    clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objLinha.Largura = objMedida.Largura;
                    objLinha.Profundidade = objMedida.Profundidade;
                    objLinha.Altura = objMedida.Altura;
                    objLinha.Custo = dblCusto;

                    listRetorno.Add(objLinha);
                }
            }

            return listRetorno;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (Normalizar(sTexto) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho objRetorno = new clsCabecalho();
                    objRetorno.Linha = iLinha;
                    objRetorno.Coluna_Medidas = iColuna;

                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sAcabamento = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sAcabamento.Length == 0)
                            continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sAcabamento;

                        objRetorno.Acabamentos.Add(objAcabamento);
                    }

                    if (objRetorno.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objRetorno;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Walks the used range row by row, left to right, and returns the first text cell. The
        /// name must therefore come before every other text cell in that order, the MEDIDAS header
        /// included.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            //O nome do produto fica numa célula sem rótulo próprio na planilha (ex: BELLA MARVÉ)
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    // IsText excludes numbers, booleans, errors and empty cells, so prices and
                    // dates are never taken as the name.
                    if (!((CellRange)objPlanilha.Cells[iLinha, iColuna]).Value.IsText)
                        continue;

                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (sTexto.Length > 0)
                        return sTexto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// True as soon as any finish column in the row holds a numeric value.
        /// </summary>
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue)
                    return true;
            }

            return false;
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = (Cell)objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
                return String.Empty;

            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = (Cell)objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Looks at every column right of the measure column, not only the finish columns, and
        /// takes the first numeric value. When there is none it returns null and the caller adds
        /// nothing. Base rows carry no width or depth, and their height is fixed.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sTexto, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            //A base é um produto à parte do formato (ex: Base, Base Indu). Pega o primeiro preço da linha
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (!dblCusto.HasValue)
                    continue;

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Montar_Descricao_Base(sTexto, sNome_Produto);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dblCusto;

                return objLinha;
            }

            return null;
        }

        /// <summary>
        /// Shared by both row kinds; the product name also serves as the supplier reference.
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
        /// Takes the numbers in order of appearance. "1,54 X 0,80 X 1,20m / Altura: 1,40" finds
        /// four numbers and gives width 154, depth 80 and height 120, ignoring 1,40. "2,20 X 0,91"
        /// gives 220, 91 and the default height of 75. Fewer than two numbers returns null, and the
        /// row is skipped.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection objCollection = myRegex_Numero.Matches(sTexto);

            if (objCollection.Count < 2)
                return null;

            clsMedida objRetorno = new clsMedida();

            objRetorno.Largura = Converter_Metro_Centimetro(objCollection[0].Value);
            objRetorno.Profundidade = Converter_Metro_Centimetro(objCollection[1].Value);
            objRetorno.Altura = objCollection.Count > 2 ? Converter_Metro_Centimetro(objCollection[2].Value) : cntAltura_Padrao;

            return objRetorno;
        }

        private static string Montar_Descricao(string sRotulo)
        {
            //A planilha traz, por exemplo: Argilito / Couro Ovino. O rótulo já indica materiais
            //adicionais do tampo, e vira sufixo da descrição do produto.
            string sAcabamento = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            // "Argilito / Couro Ovino" becomes "BASE OVAL EM AÇO INOX C/ TAMPO ARGILITO COURO
            // OVINO"; the slash in the prefix is untouched because only the label is rewritten.
            string sRetorno = cntPrefixo_Descricao + sAcabamento;

            return Regex.Replace(sRetorno, @"\s+", " ").Trim().ToUpper();
        }

        private static string Montar_Descricao_Base(string sTexto, string sNome_Produto)
        {
            //A planilha traz, por exemplo: "Base Indu FENVETOR SARANDI" e a planilha genérica
            //exige que a descrição contenha o nome do produto, então faz a substituição da
            //primeira palavra do produto pelo nome completo.
            string sRetorno = sTexto.ToUpper();

            // The containment test ignores accents. When the name is already present, the text is
            // only uppercased and its spaces collapsed.
            if (!Normalizar(sRetorno).Contains(Normalizar(sNome_Produto)))
            {
                // With the name "BELLA MARVÉ" and the text "Base Bella", the first word BELLA is
                // replaced as a whole word, in every occurrence and ignoring case, giving "BASE
                // BELLA MARVÉ". If that word is absent, the text is left as it is.
                string sMarca = sNome_Produto.Split(' ')[0];

                sRetorno = Regex.Replace(sRetorno, @"\b" + Regex.Escape(sMarca) + @"\b", sNome_Produto.ToUpper(), RegexOptions.IgnoreCase);
            }

            return Regex.Replace(sRetorno, @"\s+", " ").Trim();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            // The comma becomes a dot, so "0,80" parses as 0.80 whatever the current culture; it
            // is then scaled to 80 centimetres.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dblRetorno))
                return null;

            return Math.Round(dblRetorno * 100);
        }

        /// <summary>
        /// Strips combining accents and uppercases, so "Fábrica" becomes "FABRICA"; null or empty
        /// input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            string sDecomposta = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cCaractere in sDecomposta)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cCaractere);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Holds the header row index, the MEDIDAS column index and the finish columns in
        /// left-to-right order.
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
        /// Dimensions in centimetres; a value is null when its number failed to parse.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}
