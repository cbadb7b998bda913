/*
 * Turns one price sheet of a workbook into destination rows for table products plus one base-only
 * product. Processar first finds three things before it reads any price row: the sheet, the header
 * row holding the MEDIDAS cell (whose non-empty cells to the right name the finishes), and the
 * product name from the top used row. Each of these lookups throws when its target is missing. It
 * then adds a single base row when a BASE row with a price exists. For each row below the header,
 * it crosses every size parsed from the size column with every finish column that holds a numeric
 * price. Sizes are read in metres and stored in centimetres, and finish labels are translated
 * through a fixed table into the description text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;


namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_044
{
    /// <summary>
    /// Holds no instance state, since every field is a constant or static read-only, so one
    /// instance can process any number of workbooks in turn.
    /// </summary>
    public class clsEsquema_C000966_044 : IEsquema
    {
        public const string cntCodigo = "000966_044";

        #region Constantes de parametrização

        private const string cntPlanilha_Origem = "PreçosFabrica";        // nome da planilha que tem a tabela de preços
        private const string cntRotulo_Medidas = "MEDIDAS";               // texto da célula do cabeçalho da coluna de medidas
        private const string cntRotulo_Base = "BASE";                    // texto que inicia a linha de preço só da base
        private const string cntTipo_Produto = "MESA JANTAR";            // tipo gravado nos produtos de mesa
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";  // tipo gravado no produto de base
        private const string cntLinha_Produto = "FENVETOR";                // linha de produto FENVETOR
        private const string cntUnidade = "UN";                          // unidade de venda
        private const double cntAltura_Padrao = 75.00;                   // altura padrão das mesas
        private const string cntDescricao_Base = "BASE INOX";            // descrição fixa do produto de base

        #endregion


        #region Estruturas auxiliares

        /// <summary>
        /// Where Pegar_Cabecalho found the header: the row and column indexes as used by the
        /// worksheet Cells indexer, plus the finish columns in left-to-right order.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                this.Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// One finish column. Rotulo keeps the header text as shown, not normalised, so the error
        /// in Montar_Descricao shows the label as the sheet wrote it.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One size parsed from the size column, already in centimetres. Altura stays null when the
        /// text gives only two dimensions, and Observacao holds whatever text follows the numbers.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }

        #endregion


        #region Tradução dos acabamentos da planilha para o texto que vai no anexo de material

        /// <summary>
        /// Keys must equal exactly what Normalizar returns for the header label (upper case,
        /// accents removed, whitespace already collapsed by Pegar_Texto), because the dictionary
        /// uses the default case-sensitive comparer. A label with no key makes Montar_Descricao
        /// throw, which aborts the whole import.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE INOX, TAMPO LACA C/ CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE INOX, TAMPO LACA C/ CRISTAL CLEAR" },
            { "LAMINA 1"            , "BASE INOX, TAMPO LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO", "BASE INOX, TAMPO LÂMINA 2 OU DEMOLIÇÃO" }
        };

        #endregion


        #region Expressões regulares

        // uma medida, sempre com as dimensões em metros (largura, profundidade e, opcionalmente, altura) e sempre na ordem LARGURA x PROFUNDIDADE x ALTURA
        // as abreviações da unidade (mts/m) e o "X" maiúsculo ou minúsculo, com espaço ou não, são variações pra esta mesma ordem
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        #endregion


        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Output order is the base row first, then table rows by sheet row, then by size within
        /// the row, then by finish column from left to right.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myLinhas_Destino = new List<clsLinha_Destino>();

            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            // Every scan below is bounded by this used range, so cells outside it are never read.
            CellRange myIntervalo = myPlanilha.GetUsedRange();

            // localiza, na planilha de preços, o cabeçalho do bloco MESA JANTAR e o nome do produto
            clsCabecalho myCabecalho = Pegar_Cabecalho(myPlanilha, myIntervalo);
            // The name goes into both Nome_Produto and Referencia_Fornecedor of every row through
            // Montar_Linha.
            string myNome_Produto = Pegar_Nome_Produto(myPlanilha, myIntervalo);

            // o mesmo preço da base vale pra todas as medidas, por isso é uma linha só à parte, sem precisar cruzar
            clsLinha_Destino myLinha_Base = Montar_Linha_Base(myPlanilha, myIntervalo, myCabecalho, objContexto, myNome_Produto);

            // Null means no BASE row with a numeric price was found; the import then goes on with
            // table rows only.
            if (myLinha_Base != null)
            {
                myLinhas_Destino.Add(myLinha_Base);
            }

            // percorre as linhas de preço do bloco MESA JANTAR
            for (int iLinha = myCabecalho.Linha + 1; iLinha <= myIntervalo.BottomRowIndex; iLinha++)
            {
                // The BASE row can fall inside this range too, but its text starts with letters.
                // The size pattern is anchored at a leading digit, so that row yields no sizes and
                // is skipped below.
                List<clsMedida> myMedidas = Pegar_Medidas(Pegar_Texto(myPlanilha, iLinha, myCabecalho.Coluna_Medidas));

                // Blank rows, titles and notes give no sizes and produce nothing.
                if (myMedidas.Count == 0)
                {
                    continue;
                }

                // All sizes in one cell share that row's prices. For example, '1,60 x 0,90 / 1,80
                // x 0,90' with three priced finishes gives six rows, pairing each size with the
                // same three costs.
                foreach (clsMedida myMedida in myMedidas)
                {
                    foreach (clsAcabamento myAcabamento in myCabecalho.Acabamentos)
                    {
                        // A blank or text cell gives null, so that finish is left out for this row
                        // rather than priced at zero.
                        double? myCusto = Pegar_Numero(myPlanilha, iLinha, myAcabamento.Coluna);

                        if (!myCusto.HasValue)
                        {
                            continue;
                        }

                        clsLinha_Destino myLinha = Montar_Linha(objContexto, myNome_Produto);

                        myLinha.Tipo_Produto = cntTipo_Produto;
                        myLinha.Descricao_Acabamento = Montar_Descricao(myAcabamento.Rotulo, myMedida);
                        myLinha.Largura = myMedida.Largura;
                        myLinha.Profundidade = myMedida.Profundidade;
                        // Two-dimension sizes fall back to the 75 cm default, while a third
                        // dimension such as 0,75 overrides it.
                        myLinha.Altura = myMedida.Altura ?? cntAltura_Padrao;
                        myLinha.Custo = myCusto;

                        myLinhas_Destino.Add(myLinha);
                    }
                }
            }

            return myLinhas_Destino;
        }


        #region Localização de planilha e cabeçalho

        /// <summary>
        /// Tries a trimmed, case-insensitive exact name first. Only when no sheet matches does it
        /// take the first sheet whose accent-free upper-case name contains FABRICA, so 'Preços
        /// Fábrica' (normalised to 'PRECOS FABRICA') is still accepted.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // nome exatamente igual
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(myPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return myPlanilha;
                }
            }

            // tolerância a pequenas variações de nome
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(myPlanilha.Name).Contains("FABRICA"))
                {
                    return myPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and stops at the first cell whose normalised text is
        /// exactly MEDIDAS, so a later MEDIDAS cell is never used. Every non-empty cell to its
        /// right in that row becomes a finish, with gaps skipped. The header is rejected when there
        /// are none.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho myCabecalho = new clsCabecalho();

                    myCabecalho.Linha = iLinha;
                    myCabecalho.Coluna_Medidas = iColuna;

                    // os demais rótulos da mesma linha são os tipos de acabamento
                    for (int iColuna_Aux = iColuna + 1; iColuna_Aux <= objIntervalo.RightColumnIndex; iColuna_Aux++)
                    {
                        string myRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Aux);

                        if (myRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento myAcabamento = new clsAcabamento();

                        myAcabamento.Coluna = iColuna_Aux;
                        myAcabamento.Rotulo = myRotulo;

                        myCabecalho.Acabamentos.Add(myAcabamento);
                    }

                    if (myCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return myCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// The raw value is tested before Pegar_Texto, because a number's DisplayText would be a
        /// non-empty string and would otherwise be taken as the name. The name is upper-cased with
        /// the current culture.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // o nome do produto fica na primeira linha usada da planilha
            // uma célula pode trazer um número, por isso aqui varre pelos textos
            //   a partir da primeira coluna, pegando o 1º não numérico
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric)
                {
                    continue;
                }

                string myNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (myNome.Length > 0)
                {
                    return myNome.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        #endregion


        #region Montagem das linhas de destino

        /// <summary>
        /// Returns the text as formatted in the sheet, so a number cell gives its displayed form.
        /// An empty cell returns an empty string, never null, which lets callers test Length and
        /// normalise without null checks.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            if (myCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // colapsa quebras de linha/espaços em um único espaço, pra a descrição vir em linha única
            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only a cell holding a real number gives a price; a price typed as text returns null and
        /// counts as absent.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
            {
                return null;
            }

            return myCelula.Value.NumericValue;
        }

        /// <summary>
        /// Scans the whole used range, not just the rows below the header, for a row whose size
        /// cell, normalised, starts with BASE. The first such row with a numeric cell right of the
        /// size column wins, and a BASE row without any number is passed over. The resulting row
        /// gets no width or depth, only the default height.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            // a linha da base não tem medida, tem o rótulo "BASE" na coluna de medidas e o preço numa coluna de acabamento
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                if (!Normalizar(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas)).StartsWith(cntRotulo_Base))
                {
                    continue;
                }

                // a mesma base vale pra tudo, por isso basta pegar o primeiro preço informado nessa linha
                for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    double? myCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

                    if (!myCusto.HasValue)
                    {
                        continue;
                    }

                    clsLinha_Destino myLinha = Montar_Linha(objContexto, sNome_Produto);

                    myLinha.Tipo_Produto = cntTipo_Produto_Base;
                    myLinha.Descricao_Acabamento = cntDescricao_Base;
                    myLinha.Altura = cntAltura_Padrao;
                    myLinha.Custo = myCusto;

                    return myLinha;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills only the fields shared by every output row; callers set type, description, sizes
        /// and cost on the returned object afterwards.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            clsLinha_Destino myLinha = new clsLinha_Destino();

            myLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            myLinha.Fornecedor        = objContexto.Nome_Fornecedor;
            myLinha.Nome_Produto      = sNome_Produto;
            myLinha.Referencia_Fornecedor = sNome_Produto;
            myLinha.Linha_Produto     = cntLinha_Produto;
            myLinha.Unidade           = cntUnidade;

            return myLinha;
        }

        /// <summary>
        /// Splits on '/' and parses each piece alone, dropping pieces that don't start with 'number
        /// x number', so an empty list means the text carries no size. E.g. '1,60 x 0,90 x 0,75m'
        /// gives 160, 90 and 75, while '1,80x1,00 m tampo redondo' gives 180 and 100, no height,
        /// and Observacao 'tampo redondo'.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> myMedidas = new List<clsMedida>();

            foreach (string myTrecho in sTexto.Split('/'))
            {
                Match myMatch = myRegex_Medida.Match(myTrecho.Trim());

                if (!myMatch.Success)
                {
                    continue;
                }

                clsMedida myMedida = new clsMedida();

                myMedida.Largura      = Converter_Metro_Centimetro(myMatch.Groups["largura"].Value);
                myMedida.Profundidade = Converter_Metro_Centimetro(myMatch.Groups["profundidade"].Value);
                myMedida.Altura       = Converter_Metro_Centimetro(myMatch.Groups["altura"].Value);
                myMedida.Observacao   = myMatch.Groups["observacao"].Value.Trim();

                myMedidas.Add(myMedida);
            }

            return myMedidas;
        }

        /// <summary>
        /// E.g. label 'Lâmina 1' with Observacao 'tampo redondo' gives 'BASE INOX, TAMPO LÂMINA 1
        /// TAMPO REDONDO'. With an empty Observacao, the trailing space is trimmed away.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string myAcabamento = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(myAcabamento))
            {
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
            }

            string myDescricao = myAcabamentos[myAcabamento] + " " + objMedida.Observacao;

            return Regex.Replace(myDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// The comma becomes a dot so both decimal styles parse under the invariant culture. An
        /// empty string, as from an absent height group, returns null. The product is rounded to
        /// whole centimetres, so '0,90' gives 90 and floating-point error never reaches the stored
        /// value.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myMetros;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out myMetros))
            {
                return null;
            }

            return Math.Round(myMetros * 100);
        }

        #endregion


        /// <summary>
        /// Decomposes to FormD, drops the non-spacing marks that carry accents, then recomposes and
        /// upper-cases, so 'Preços Fábrica' gives 'PRECOS FABRICA'. Null or empty input gives an
        /// empty string. Header, base, finish and sheet-name fallback matching all rely on this
        /// form.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string myTexto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder mySB = new StringBuilder();

            foreach (char myChar in myTexto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(myChar) != UnicodeCategory.NonSpacingMark)
                {
                    mySB.Append(myChar);
                }
            }

            return mySB.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
