/*
 * Reads a price spreadsheet and turns it into dining-table rows using a single header. Processar
 * picks the sheet and finds the first MEDIDAS cell in row-major order. Every non-empty cell to its
 * right in that row is taken as a finish column. Each later row, down to the end of the used
 * range, is split into measures, and every measure is crossed with every finish column holding a
 * numeric cost. A fixed table translates the finish label into the description. A missing sheet,
 * header, finish column or translation stops the import with an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;
using BriveVan.Global;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_049
{
    public class clsEsquema_C000966_049 : IEsquema
    {
        public const string cntCodigo = "000966_049";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const double cntAltura_Padrao = 75D;
        /// <summary>
        /// Appended to every description after the translated finish and any note.
        /// </summary>
        private const string cntDetalhes = ", DETALHES EM MADEIRA, LACA OU LÂMINA";

        /// <summary>
        /// Keys must equal the Normalizar output of a finish label (upper case, no accents, single
        /// spaces), because the lookup is exact and case-sensitive; a label outside the table
        /// throws in Montar_Descricao.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string> {
            { "LACA / CRISTAL COMUM", "BASE AÇO CARBONO LAQUEADO, TAMPO LACA CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE AÇO CARBONO LAQUEADO, TAMPO LACA CRISTAL CLEAR" },
            { "LAMINA 1", "BASE AÇO CARBONO LAQUEADO, TAMPO LÂMINA 1" },
            { "LAMINA 2", "BASE AÇO CARBONO LAQUEADO, TAMPO LÂMINA 2" }
        };

        /// <summary>
        /// Parses one measure in metres, such as "1,60 x 0,90" or "1.60X0.90X0.75", with an
        /// optional height and an optional mts or m; any text after that is kept as the note.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get {return cntCodigo;}
        }

        /// <summary>
        /// Each measure of a row is paired with each finish column from left to right, so a cell
        /// listing two sizes under three priced finishes gives six rows.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> colDestino = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Every row below the header is tried; rows without a parseable measure, such as blank
            // rows, add nothing.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsMedida> colMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
                if (colMedidas.Count == 0)
                    continue;

                foreach (clsMedida objMedida in colMedidas)
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        double? iCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        // A missing or non-numeric cost skips this finish before Montar_Descricao
                        // runs, so an unknown label only throws on rows where it carries a price.
                        if (!iCusto.HasValue)
                            continue;

                        clsLinha_Destino objDestino = new clsLinha_Destino();
                        objDestino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objDestino.Fornecedor = objContexto.Nome_Fornecedor;
                        objDestino.Tipo_Produto = cntTipo_Produto;
                        objDestino.Nome_Produto = sNome_Produto;
                        objDestino.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                        objDestino.Largura = objMedida.Largura;
                        objDestino.Profundidade = objMedida.Profundidade;
                        // Falls back to 75 cm when the measure gives only two numbers.
                        objDestino.Altura = objMedida.Altura ?? cntAltura_Padrao;
                        objDestino.Referencia_Fornecedor = sNome_Produto;
                        objDestino.Linha_Produto = cntLinha_Produto;
                        objDestino.Custo = iCusto;
                        objDestino.Unidade = cntUnidade;
                        colDestino.Add(objDestino);
                    }
            }

            return colDestino;
        }

        /// <summary>
        /// The trimmed, case-insensitive exact-name pass finishes before the fallback, which
        /// accepts any name containing FABRICA once accents are stripped.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;

            throw new Exception(string.Format("A planilha \"{0}\" não foi encontrada no arquivo de origem.", cntPlanilha_Origem));
        }

        /// <summary>
        /// Returns at the first MEDIDAS cell found scanning rows from top to bottom and columns
        /// from left to right. A later MEDIDAS row is read by Processar as an ordinary data row.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sRotulo = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (sRotulo != cntRotulo_Medidas)
                        continue;

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    for (int iColunaAcabamento = iColuna + 1; iColunaAcabamento <= objIntervalo.RightColumnIndex; iColunaAcabamento++)
                    {
                        string sRotuloAcabamento = Pegar_Texto(objPlanilha, iLinha, iColunaAcabamento);
                        if (sRotuloAcabamento.Length == 0)
                            continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColunaAcabamento;
                        objAcabamento.Rotulo = sRotuloAcabamento;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objCabecalho;
                }

            throw new Exception(string.Format("O cabeçalho \"{0}\" não foi encontrado na planilha de origem.", cntRotulo_Medidas));
        }

        /// <summary>
        /// Takes the first non-empty, non-numeric cell in the used range's top row and upper-cases
        /// its whole text, parenthesised parts included.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                    continue;

                string sNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sNome.Length > 0)
                    return sNome.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted display text, collapses whitespace runs (line breaks included) into
        /// one space, and trims the result.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only numeric cell values count; text cells, even ones that look like numbers, and empty
        /// cells give null.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// A cell can list sizes separated by slashes, and each size is parsed on its own; pieces
        /// that fail the regex are dropped. The note is only trimmed, so any parentheses stay in
        /// it.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> colMedidas = new List<clsMedida>();

            foreach (string sMedida in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sMedida.Trim());
                if (!objMatch.Success)
                    continue;

                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();
                colMedidas.Add(objMedida);
            }

            return colMedidas;
        }

        /// <summary>
        /// A label such as "Lâmina 1" normalizes to "LAMINA 1" and maps to "BASE AÇO CARBONO
        /// LAQUEADO, TAMPO LÂMINA 1". The note, when present, and the details suffix follow. Spaces
        /// are then collapsed and everything is upper-cased.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sNormalizado = Normalizar(sRotulo);
            if (!myAcabamentos.ContainsKey(sNormalizado))
                throw new Exception(string.Format("O acabamento \"{0}\" não está na tabela de tradução do esquema {1}.", sRotulo, cntCodigo));

            string sDescricao = myAcabamentos[sNormalizado];
            if (objMedida.Observacao.Length > 0)
                sDescricao = sDescricao + " " + objMedida.Observacao;

            sDescricao = sDescricao + cntDetalhes;
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Converts metres to rounded centimetres: "0,75" becomes 0.75 and then 75. An empty group,
        /// as for a missing height, gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double iValor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out iValor))
                return null;

            return Math.Round(iValor * 100D);
        }

        /// <summary>
        /// Strips accents by decomposing, removing combining marks and recomposing, then
        /// upper-cases; null or empty input yields an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objLimpo = new StringBuilder();

            foreach (char cCaractere in sNormalizado)
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    objLimpo.Append(cCaractere);

            return objLimpo.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// The header's row, its measures column and the finish columns to its right.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha {get; set;}
            public int Coluna_Medidas {get; set;}
            public List<clsAcabamento> Acabamentos {get; private set;}

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna {get; set;}
            public string Rotulo {get; set;}
        }

        private class clsMedida
        {
            public double? Largura {get; set;}
            public double? Profundidade {get; set;}
            public double? Altura {get; set;}
            public string Observacao {get; set;}
        }
    }
}
