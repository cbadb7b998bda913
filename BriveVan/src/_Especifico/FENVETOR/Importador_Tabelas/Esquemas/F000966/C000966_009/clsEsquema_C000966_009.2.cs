/*
 * Reads the "PreçosFabrica" sheet for a product with a fixed name. It locates the "MEDIDAS" header
 * and takes the non-empty cells to its right as finish columns. Rows whose measurement text starts
 * with "BASE" produce at most one base-only line priced from the first numeric cell to the right.
 * Other rows with a price are read as a single measurement, and each priced finish gives one table
 * line. Montar_Linha fills the fields that all lines share, and the row loop or Montar_Linha_Base
 * fills the rest.
 */
using BriveVan._Especifico.FENVETOR.Importador_Tabelas;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_009
{
    public class clsEsquema_C000966_009 : IEsquema
    {
        public const string cntCodigo = "000966_009";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Compared against Normalizar output, which is uppercase and accent-free; the trailing
        /// space requires a word after "BASE".
        /// </summary>
        private const string cntRotulo_Base = "BASE ";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntForma = "OVAL";
        private const string cntPrefixo_Descricao = "BASE OVAL EM AÇO INOX C/ TAMPO ";
        private const double cntAltura_Padrao = 75.0;
        /// <summary>
        /// Fixed name used both as product name and as supplier reference, instead of reading it
        /// from the sheet.
        /// </summary>
        private const string cntNome_Produto = "ASTERIA";

        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        public string Codigo { get { return cntCodigo; } }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> retorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                if (sTexto.Length == 0) continue; // Pula

                // Base rows are handled before the price check and never go through the finish
                // loop.
                if (Normalizar(sTexto).StartsWith(cntRotulo_Base))
                {
                    clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, objCabecalho.Coluna_Medidas, sTexto, objContexto);
                    if (objLinha_Base != null) retorno.Add(objLinha_Base);

                    continue; // Pula
                }

                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos)) continue; // Pula

                // The whole cell is read as one measurement. With "0.45X0.45X0.65 /
                // 0.45X0.65X0.65" the first three numbers are taken, giving 45, 45 and 65.
                clsMedida objMedida = Ler_Medida(sTexto);
                if (objMedida == null) continue; // Pula

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    double? dValor = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                    if (!dValor.HasValue) continue;

                    clsLinha_Destino objLinha = Montar_Linha(objContexto);

                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objLinha.Largura = objMedida.Largura;
                    objLinha.Profundidade = objMedida.Profundidade;
                    objLinha.Altura = objMedida.Altura;
                    objLinha.Custo = dValor;

                    retorno.Add(objLinha);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Exact trimmed, case-insensitive name first, then the first sheet whose accent-stripped
        /// name contains "FABRICA"; throws if none matches.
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
        /// The first cell in row-major order whose normalized text equals "MEDIDAS" is the header;
        /// every non-empty cell to its right on that row becomes a finish column, with gaps
        /// allowed.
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

                    for (int iColunaPreco = iColuna + 1; iColunaPreco <= objIntervalo.RightColumnIndex; iColunaPreco++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColunaPreco);
                        if (sRotulo.Length == 0) continue; // Pula

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColunaPreco;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // A header without finish columns is an error rather than an empty result.
                    if (objCabecalho.Acabamentos.Count == 0) throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue) return true;
            }

            return false;
        }

        /// <summary>
        /// Collapses whitespace and trims the displayed text; an empty cell gives an empty string,
        /// never null.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim(); // Trocando quebras de linha por espaços
        }

        /// <summary>
        /// Only numeric cell values count; text that looks like a price returns null.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Scans every column right of the measurement column, not just the finish columns. The
        /// first numeric cell becomes the cost. Width and depth stay unset and height takes the
        /// default. Returns null when no cell has a number, and the caller then adds nothing.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sTexto, clsEsquema_Contexto objContexto)
        {
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dValor = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (!dValor.HasValue) continue; // Pula - coluna sem preco

                clsLinha_Destino objLinha = Montar_Linha(objContexto);

                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Montar_Descricao_Base(sTexto);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dValor;

                return objLinha;
            }

            return null;
        }

        /// <summary>
        /// Fills supplier data from the context plus the fixed name, product line and unit; callers
        /// set type, description, sizes and cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha = new clsLinha_Destino();

            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;

            objLinha.Nome_Produto = cntNome_Produto;
            objLinha.Referencia_Fornecedor = cntNome_Produto;

            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;

            return objLinha;
        }

        /// <summary>
        /// Returns null without at least two numbers. For example, "1,60X0,90" gives width 160,
        /// depth 90 and the default height 75.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection objNumeros = myRegex_Numero.Matches(sTexto);
            if (objNumeros.Count < 2) return null;

            clsMedida objMedida = new clsMedida();

            objMedida.Largura = Converter_Metro_Centimetro(objNumeros[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(objNumeros[1].Value);
            objMedida.Altura = objNumeros.Count > 2 ? Converter_Metro_Centimetro(objNumeros[2].Value) : cntAltura_Padrao;

            return objMedida;
        }

        private static string Montar_Descricao(string sRotulo)
        {
            // Slashes become spaces, so "TAMPO AZUL/BRANCO" ends as "BASE OVAL EM AÇO INOX C/
            // TAMPO TAMPO AZUL BRANCO" after collapsing and uppercasing.
            string sAcabamento = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string sDescricao = cntPrefixo_Descricao + sAcabamento;

            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        private static string Montar_Descricao_Base(string sTexto)
        {
            // Works on the raw uppercased text, keeping accents, and inserts "OVAL" after a
            // leading "BASE", so "Base inox escovado" becomes "BASE OVAL INOX ESCOVADO".
            string sBase = Regex.Replace(sTexto.ToUpper(), @"^BASE\s+", "BASE OVAL ");

            return Regex.Replace(sBase, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Swaps comma for dot, parses with the invariant culture and rounds meters times 100, so
        /// "0,9" becomes 90; returns null if parsing fails.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) return null;

            return Math.Round(dValor * 100.0);
        }

        /// <summary>
        /// Strips combining marks after FormD decomposition and uppercases, so "Fábrica" becomes
        /// "FABRICA"; null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cCaracter in sNormalizado)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(cCaracter) != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    objBuilder.Append(cCaracter);
                }
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Header row index, measurement column and finish columns in left-to-right order; the list
        /// is never null.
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
        /// Centimeter values, nullable because a number may fail to convert.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}
