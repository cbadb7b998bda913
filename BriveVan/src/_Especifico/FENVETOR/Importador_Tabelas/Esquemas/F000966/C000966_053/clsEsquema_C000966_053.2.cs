/*
 * Converts a tabular factory price worksheet into destination rows. One header row holds "COLCHÃO
 * <size>" cells that mark the price columns, and each row below it is one product kind named by a
 * text label on the left. Processar reads the title and finds the header, then walks each later
 * row. For every size column holding a number it emits one destination row. Before lookup in the
 * fixed myRotulos table, the label is normalized and any parenthesised text is removed. An unknown
 * label, a missing sheet, title or header, or finding no price at all raises an exception.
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

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_053 {
    public class clsEsquema_C000966_053 : IEsquema {
        public const string cntCodigo = "000966_053";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Matched with Contains, so COLCH may appear anywhere in the accent-free header text.
        /// </summary>
        private const string cntRotulo_Colchao = "COLCH";
        private const string cntTipo_Cama = "CAMA";
        private const string cntTipo_Cabeceira = "CABECEIRA";
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Either a double-quoted name, with the trailing text captured as the variant, or an
        /// unquoted name. In the unquoted form everything after the prefix stays in the name and
        /// the variant group is empty; for example "CAMAS E CABECEIRAS FIORE 81" gives nome "FIORE
        /// 81".
        /// </summary>
        private static readonly Regex myRegex_Titulo = new Regex(
                @"^CAMAS\s+E\s+CABECEIRAS\s+(?:""(?<nome>[^""]+)""(?<variante>.*)|(?<nome>\S.*))$",
                RegexOptions.IgnoreCase);

        /// <summary>
        /// Keys must match the label exactly after normalization: accent-free, uppercase,
        /// parentheses removed and spaces collapsed. The singular and plural wall-headboard labels
        /// map to the same entry.
        /// </summary>
        private static readonly Dictionary<string, clsRotulo> myRotulos = new Dictionary<string, clsRotulo>() {
                { "CABECEIRA P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
                { "CABECEIRAS P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
                { "CAMA COMPLETA", new clsRotulo(cntTipo_Cama, "COMPLETA") },
                { "CAMA COMPLETA LISA", new clsRotulo(cntTipo_Cama, "COMPLETA LISA") },
                { "CAMA COMPLETA CAPITONET", new clsRotulo(cntTipo_Cama, "COMPLETA CAPITONET") }
        };

        private static readonly string[] myTamanhos = { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

        public string Codigo {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto) {
            List<clsLinha_Destino> listSaida = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objUsado = objPlanilha.GetUsedRange();

            clsTitulo objTitulo = Pegar_Titulo(objPlanilha, objUsado);
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objUsado);

            // Rows at or above the header are never read as prices.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objUsado.BottomRowIndex; iLinha++) {
                // This first pass means the label, whose lookup throws when it is missing, is
                // required only on rows that carry at least one price.
                bool bTem_Preco = false;
                foreach (clsTamanho itemTamanho in objCabecalho.Tamanhos) {
                    if (Pegar_Numero(objPlanilha, iLinha, itemTamanho.Coluna).HasValue)
                        bTem_Preco = true;
                }

                if (!bTem_Preco)
                    continue;

                // A single label serves every priced size in the row.
                string sRotulo = Pegar_Rotulo(objPlanilha, objUsado, objCabecalho, iLinha);

                foreach (clsTamanho itemTamanho in objCabecalho.Tamanhos) {
                    double? iCusto_Fabrica = Pegar_Numero(objPlanilha, iLinha, itemTamanho.Coluna);
                    if (!iCusto_Fabrica.HasValue)
                        continue;

                    clsLinha_Destino objLinha = new clsLinha_Destino();
                    objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha.Nome_Produto = objTitulo.Nome;
                    objLinha.Referencia_Fornecedor = objTitulo.Nome;
                    objLinha.Linha_Produto = cntLinha_Produto;
                    objLinha.Unidade = cntUnidade;
                    objLinha.Custo = iCusto_Fabrica;

                    Montar_Descricao(objLinha, sRotulo, objTitulo.Variante, itemTamanho.Nome, iLinha);

                    listSaida.Add(objLinha);
                }
            }

            if (listSaida.Count == 0)
                throw new Exception("Nenhum preço foi encontrado abaixo do cabeçalho dos colchões.");

            return listSaida;
        }

        /// <summary>
        /// An exact, trimmed, case-insensitive name match takes priority over a sheet whose
        /// accent-free name contains FABRICA.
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
        /// Only the top used row is searched; the first non-empty text cell must match the pattern
        /// or the method throws.
        /// </summary>
        private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo) {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length == 0)
                    continue;

                Match objMatch = myRegex_Titulo.Match(sTexto);
                if (!objMatch.Success)
                    throw new Exception($"O título \"{sTexto}\" não segue o formato CAMAS E CABECEIRAS \"NOME\" esperado pelo esquema {cntCodigo}.");

                clsTitulo objTitulo = new clsTitulo();
                objTitulo.Nome = Regex.Replace(objMatch.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();

                // O nome da família pode estar entre aspas ("VIXEN") ou sem aspas (FIORE).
                // Tudo que vem depois do nome (por exemplo "81 COM COFRE") é a variante.
                string sVariante = Regex.Replace(objMatch.Groups["variante"].Value, @"^[\s\-]+|[\s\-]+$", "");
                // The variant is uppercased with runs of whitespace collapsed; an unquoted title
                // always leaves it empty.
                objTitulo.Variante = Regex.Replace(sVariante, @"\s+", " ").ToUpper();

                return objTitulo;
            }

            throw new Exception("O título com o nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Every row builds a candidate header, and the first row with at least two size columns is
        /// returned. A row naming only one mattress size is passed over. Sizes are added left to
        /// right, so Tamanhos[0] is the leftmost price column.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo) {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++) {
                clsCabecalho objCabecalho = new clsCabecalho();
                objCabecalho.Linha = iLinha;

                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++) {
                    string sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (!sTexto.Contains(cntRotulo_Colchao))
                        continue;

                    foreach (string sTamanho in myTamanhos) {
                        if (Regex.IsMatch(sTexto, @"\b" + sTamanho + @"\b")) {
                            clsTamanho objTamanho = new clsTamanho();
                            objTamanho.Coluna = iColuna;
                            objTamanho.Nome = sTamanho;
                            objCabecalho.Tamanhos.Add(objTamanho);
                            break;
                        }
                    }
                }

                if (objCabecalho.Tamanhos.Count >= 2)
                    return objCabecalho;
            }

            throw new Exception("O cabeçalho dos colchões (SOLTEIRO / CASAL / QUEEN / KING) não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Scans from the left edge up to, but not including, the leftmost size column, and returns
        /// the first non-empty text cell. Numeric cells read as empty and are skipped.
        /// </summary>
        private static string Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, int iLinha) {
            int iColuna_Preco = objCabecalho.Tamanhos[0].Coluna;

            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna < iColuna_Preco; iColuna++) {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length > 0)
                    return sTexto;
            }

            throw new Exception($"A linha {iLinha + 1} da origem tem preço mas não tem rótulo à esquerda.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna) {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna) {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// For example, "Cama completa lisa (32 cm)" normalizes to "CAMA COMPLETA LISA (32 CM)".
        /// Removing the parentheses and collapsing spaces then leaves "CAMA COMPLETA LISA", which
        /// is found in the table.
        /// </summary>
        private static void Montar_Descricao(clsLinha_Destino objLinha, string sRotulo, string sVariante, string sTamanho, int iLinha) {
            string sRotulo_Normalizado = Normalizar(sRotulo);

            // A descrição no destino não carrega a altura (32 cm, etc.): ela fica implícita no código.
            sRotulo_Normalizado = Regex.Replace(sRotulo_Normalizado, @"\([^)]*\)", " ");
            sRotulo_Normalizado = Regex.Replace(sRotulo_Normalizado, @"\s+", " ").Trim();

            if (!myRotulos.ContainsKey(sRotulo_Normalizado))
                throw new Exception($"O rótulo \"{sRotulo}\" da linha {iLinha + 1} da origem não está na tabela de rótulos do esquema {cntCodigo}.");

            clsRotulo objRotulo = myRotulos[sRotulo_Normalizado];
            string sPrefixo_Variante = sVariante.Length > 0 ? sVariante + ", " : string.Empty;

            // O tamanho entra no mesmo padrão dos outros esquemas: direto na descrição para cama,
            // e como "P/ CAMA <tamanho>" para cabeceira.
            objLinha.Tipo_Produto = objRotulo.Tipo;
            // For example, a wall headboard with variant "COM COFRE" and size CASAL gives "FIXA
            // PAREDE, COM COFRE, P/ CAMA CASAL", while a complete bed with no variant gives
            // "COMPLETA, CASAL".
            objLinha.Descricao_Acabamento = objRotulo.Tipo == cntTipo_Cabeceira
                    ? objRotulo.Descricao + ", " + sPrefixo_Variante + "P/ CAMA " + sTamanho
                    : objRotulo.Descricao + ", " + sPrefixo_Variante + sTamanho;
        }

        /// <summary>
        /// Drops combining accents after decomposition, then recomposes and uppercases; null or
        /// empty input returns an empty string.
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
        /// Holds the zero-based header row and its size columns in left-to-right order. The list is
        /// created in the constructor, so it is never null.
        /// </summary>
        private class clsCabecalho {
            public clsCabecalho() {
                Tamanhos = new List<clsTamanho>();
            }

            public int Linha { get; set; }
            public List<clsTamanho> Tamanhos { get; private set; }
        }

        /// <summary>
        /// Pairs a product type with the leading text of the description; both are set only in the
        /// constructor.
        /// </summary>
        private class clsRotulo {
            public clsRotulo(string sTipo, string sDescricao) {
                Tipo = sTipo;
                Descricao = sDescricao;
            }

            public string Tipo { get; private set; }
            public string Descricao { get; private set; }
        }

        /// <summary>
        /// Holds one price column and the size read from its header.
        /// </summary>
        private class clsTamanho {
            public int Coluna { get; set; }
            public string Nome { get; set; }
        }
    }
}
