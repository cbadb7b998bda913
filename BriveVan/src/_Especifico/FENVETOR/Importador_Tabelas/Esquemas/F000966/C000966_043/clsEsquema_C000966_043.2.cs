/*
 * Converts a table price sheet in a DevExpress workbook into destination rows, one for each size
 * and finish that carries a numeric price. Processar locates the sheet, then the header row
 * through its "MEDIDAS" cell, and reads the product name from the top used row. It emits an
 * optional base line first and then the table lines. Size cells under the header are split on "/"
 * and parsed by a regex into centimetres. Each header finish column gives the price and, via a
 * fixed label dictionary, the description. The static helpers share nothing but the read-only
 * dictionary and regex.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_043
{
    /// <summary>
    /// Import scheme keyed by cntCodigo; it has no instance fields, and all input comes through the
    /// arguments of Processar.
    /// </summary>
    public class clsEsquema_C000966_043 : IEsquema
    {
        public const string cntCodigo = "000966_043";

        /// <summary>
        /// First tried as an exact, trimmed, case-insensitive sheet name; the fallback is any sheet
        /// whose accent-free uppercase name contains "FABRICA".
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Must equal the whole normalized cell text, so "Medidas" matches in any case or accents
        /// but "Medidas:" does not.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Checked as a prefix of the normalized measures-column text, so "Base" and "Base inox"
        /// both mark the base row.
        /// </summary>
        private const string cntRotulo_Base = "BASE";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres for the base line and for sizes with no third number.
        /// </summary>
        private const double cntAltura_Padrao = 75.00D;

        private const string cntDescricao_Base = "BASE AÇO INOXIDÁVEL 70X30";

        //--------------------------------------------------------------------------------------------------------------
        // Dicionário de acabamentos (rótulo normalizado da planilha -> descrição conforme Contrato).
        // Para incluir um novo acabamento, basta acrescentar uma entrada aqui.
        //--------------------------------------------------------------------------------------------------------------
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>()
        {
            { "LACA / CRISTAL COMUM", "BASE AÇO INOXIDÁVEL 70X30, LACA/CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE AÇO INOXIDÁVEL 70X30, LACA/CRISTAL CLEAR" },
            { "LAMINA 1",             "BASE AÇO INOXIDÁVEL 70X30, LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO","BASE AÇO INOXIDÁVEL 70X30, LÂMINA 2 OU DEMOLIÇÃO" }
        };

        /// <summary>
        /// A size part starts with a number, X and a second number, with comma or dot decimals. A
        /// third number is a height only after an X, or after spaces when it has a decimal part. So
        /// "1,80x0,90 0,75" gives height 0,75, while "1,80x0,90 2 LUGARES" keeps "2 LUGARES" as
        /// Observacao. After an optional "m" or "mts" unit, the remaining text is the note; texts
        /// not starting with a digit never match.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:(?:\s*[Xx]\s*|\s+(?=\d+[.,]\d))(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$", RegexOptions.IgnoreCase);

        //--------------------------------------------------------------------------------------------------------------
        // Estruturas internas de leitura da planilha de origem
        //--------------------------------------------------------------------------------------------------------------
        private class clsCabecalho
        {
            /// <summary>
            /// Row of the "Medidas" cell; size rows start on the row below.
            /// </summary>
            public int Linha { get; set; }
            /// <summary>
            /// Column with the size text, also searched for the BASE label.
            /// </summary>
            public int Coluna_Medidas { get; set; }
            /// <summary>
            /// Finish columns from left to right, setting the line order within each size.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                this.Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            /// <summary>
            /// Header text with whitespace collapsed but not normalized; it is normalized at
            /// dictionary lookup.
            /// </summary>
            public string Rotulo { get; set; }
        }

        private class clsMedida
        {
            /// <summary>
            /// Centimetres after conversion; null when the group is empty or not parsable.
            /// </summary>
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            /// <summary>
            /// Trimmed remainder after size and unit, appended to the description.
            /// </summary>
            public string Observacao { get; set; }
        }

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// The header must be read before the base line and the table, since both use its measures
        /// column. Throws when the sheet, header, finish columns or product name are missing. It
        /// also throws when a priced cell sits under a finish label absent from the dictionary.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myRetorno = new List<clsLinha_Destino>();

            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            // All scans below are limited to this used range.
            CellRange myIntervalo = myPlanilha.GetUsedRange();

            clsCabecalho myCabecalho = Pegar_Cabecalho(myPlanilha, myIntervalo);
            string myNome_Produto = Pegar_Nome_Produto(myPlanilha, myIntervalo);

            //-- A "BASE" é montada uma única vez, usando a primeira coluna com valor à direita da coluna de medidas.
            clsLinha_Destino myLinha_Base = Montar_Linha_Base(myPlanilha, myIntervalo, myCabecalho, objContexto, myNome_Produto);

            // Null when no row starts with BASE or that row has no numeric cell; no base line is
            // then emitted.
            if (myLinha_Base != null)
            {
                myRetorno.Add(myLinha_Base);
            }

            //-- Cada linha com medida reproduz todos os acabamentos encontrados no cabeçalho.
            Int32 myLinha = myCabecalho.Linha + 1;

            while (myLinha <= myIntervalo.BottomRowIndex)
            {
                // A cell with several "/"-separated sizes yields a line for each size and priced
                // finish: two sizes and four priced finishes give eight lines.
                List<clsMedida> myMedidas = Pegar_Medidas(Pegar_Texto(myPlanilha, myLinha, myCabecalho.Coluna_Medidas));

                // Blank rows, notes and the BASE row give no size and are passed over, so the base
                // price is not repeated as a table line.
                if (myMedidas.Count == 0)
                {
                    myLinha += 1;
                    continue;
                }

                foreach (clsMedida myMedida in myMedidas)
                {
                    foreach (clsAcabamento myAcabamento in myCabecalho.Acabamentos)
                    {
                        double? myCusto = Pegar_Numero(myPlanilha, myLinha, myAcabamento.Coluna);

                        // An empty or text price skips only this finish for this size.
                        if (myCusto == null)
                        {
                            continue;
                        }

                        clsLinha_Destino myNova_Linha = Montar_Linha(objContexto, myNome_Produto);

                        myNova_Linha.Tipo_Produto = cntTipo_Produto;
                        myNova_Linha.Descricao_Acabamento = Montar_Descricao(myAcabamento.Rotulo, myMedida);
                        myNova_Linha.Largura = myMedida.Largura;
                        myNova_Linha.Profundidade = myMedida.Profundidade;
                        // A parsed height is kept; otherwise the line gets 75 cm.
                        myNova_Linha.Altura = myMedida.Altura.HasValue ? (double?)myMedida.Altura.Value : cntAltura_Padrao;
                        myNova_Linha.Custo = myCusto;

                        myRetorno.Add(myNova_Linha);
                    }
                }

                myLinha += 1;
            }

            return myRetorno;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            //-- Procura pela planilha com o nome do esquema (sem diferenciar caixa); se não houver, aceita a que contenha "FABRICA".
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                // This comparison keeps "ç", so "PrecosFabrica" fails here and is found by the
                // accent-free search below.
                if (string.Equals(myPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return myPlanilha;
                }
            }

            // The first sheet in the Worksheets collection whose name contains FABRICA is taken,
            // even if others match too.
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(myPlanilha.Name).Contains("FABRICA"))
                {
                    return myPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        //--------------------------------------------------------------------------------------------------------------
        // Localiza a célula "Medidas" e todas as colunas de acabamento na sua mesma linha.
        //--------------------------------------------------------------------------------------------------------------
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Row by row, left to right; only the first "Medidas" cell is used.
            for (Int32 myLinha = objIntervalo.TopRowIndex; myLinha <= objIntervalo.BottomRowIndex; myLinha++)
            {
                for (Int32 myColuna = objIntervalo.LeftColumnIndex; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, myLinha, myColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho myCabecalho = new clsCabecalho();

                    myCabecalho.Linha = myLinha;
                    myCabecalho.Coluna_Medidas = myColuna;

                    // Any non-empty cell to its right counts as a finish, whether or not it is in
                    // the dictionary. An unknown one throws only when a size row has a number
                    // under it.
                    for (Int32 myCol_Acabamento = myColuna + 1; myCol_Acabamento <= objIntervalo.RightColumnIndex; myCol_Acabamento++)
                    {
                        string myRotulo = Pegar_Texto(objPlanilha, myLinha, myCol_Acabamento);

                        if (myRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento myAcabamento = new clsAcabamento();

                        myAcabamento.Coluna = myCol_Acabamento;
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

        //--------------------------------------------------------------------------------------------------------------
        // Pega o primeiro texto não numérico da primeira linha usada da planilha (o nome do produto).
        //--------------------------------------------------------------------------------------------------------------
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Only the top used row is searched, skipping empty and numeric cells, so a title
            // placed after a number is still found.
            for (Int32 myColuna = objIntervalo.LeftColumnIndex; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, myColuna];

                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric)
                {
                    continue;
                }

                string myTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, myColuna);

                if (myTexto.Length > 0)
                {
                    // Uppercased with the current culture and used as both product name and
                    // supplier reference.
                    return myTexto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            if (myCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // DisplayText is the formatted value as shown; whitespace runs, line breaks included,
            // collapse to one space.
            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            // A number stored as text is not numeric and gives null, so that cell counts as having
            // no price.
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
            {
                return null;
            }

            // The price is taken as stored, with no rounding.
            return myCelula.Value.NumericValue;
        }

        //--------------------------------------------------------------------------------------------------------------
        // Monta a linha de "BASE": acabamento único, sem medida, com tipo e descrição próprios da base.
        //--------------------------------------------------------------------------------------------------------------
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            // Scans the whole used range, rows above the header included, and stops at the first
            // row starting with BASE.
            for (Int32 myLinha = objIntervalo.TopRowIndex; myLinha <= objIntervalo.BottomRowIndex; myLinha++)
            {
                if (!Normalizar(Pegar_Texto(objPlanilha, myLinha, objCabecalho.Coluna_Medidas)).StartsWith(cntRotulo_Base))
                {
                    continue;
                }

                // The first numeric cell right of the measures column is the price, whether or not
                // it lies in a finish column.
                for (Int32 myColuna = objCabecalho.Coluna_Medidas + 1; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
                {
                    double? myCusto = Pegar_Numero(objPlanilha, myLinha, myColuna);

                    if (myCusto == null)
                    {
                        continue;
                    }

                    clsLinha_Destino myBase = Montar_Linha(objContexto, sNome_Produto);

                    myBase.Tipo_Produto = cntTipo_Produto_Base;
                    myBase.Descricao_Acabamento = cntDescricao_Base;
                    // The base line gets no width or depth, only the default height.
                    myBase.Altura = cntAltura_Padrao;
                    myBase.Custo = myCusto;

                    return myBase;
                }
            }

            return null;
        }

        //--------------------------------------------------------------------------------------------------------------
        // Monta a linha de destino com os dados comuns, usando o nome do produto já identificado na planilha.
        //--------------------------------------------------------------------------------------------------------------
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            // Fields common to base and table lines; callers add the type, description, sizes and
            // price.
            clsLinha_Destino myLinha = new clsLinha_Destino();

            myLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            myLinha.Fornecedor = objContexto.Nome_Fornecedor;
            myLinha.Nome_Produto = sNome_Produto;
            myLinha.Referencia_Fornecedor = sNome_Produto;
            myLinha.Linha_Produto = cntLinha_Produto;
            myLinha.Unidade = cntUnidade;

            return myLinha;
        }

        //--------------------------------------------------------------------------------------------------------------
        // Interpreta células que podem carregar, no mesmo texto, mais de uma medida: "1,85X95 MTS - CANADIA/ 1,85x98 MTS"
        //--------------------------------------------------------------------------------------------------------------
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> myRetorno = new List<clsMedida>();
            // Each part is matched separately and non-matching parts are dropped. "1,80x0,90 /
            // 2,00x1,00 VIDRO" gives two sizes, the second with note "VIDRO"; a slash inside a
            // note also splits it.
            string[] myPartes = sTexto.Split('/');

            foreach (string myParte in myPartes)
            {
                Match myMatch = myRegex_Medida.Match(myParte.Trim());

                if (!myMatch.Success)
                {
                    continue;
                }

                clsMedida myMedida = new clsMedida();

                myMedida.Largura = Converter_Metro_Centimetro(myMatch.Groups["largura"].Value);
                myMedida.Profundidade = Converter_Metro_Centimetro(myMatch.Groups["profundidade"].Value);
                // A missing height group is an empty string, which fails parsing and leaves Altura
                // null.
                myMedida.Altura = Converter_Metro_Centimetro(myMatch.Groups["altura"].Value);
                myMedida.Observacao = myMatch.Groups["observacao"].Value.Trim();

                myRetorno.Add(myMedida);
            }

            return myRetorno;
        }

        //--------------------------------------------------------------------------------------------------------------
        // A descrição do Contrato (campos 3.13/3.14) usa o rótulo abreviado da planilha sempre acompanhado de
        // "BASE AÇO INOXIDÁVEL 70X30". O acabamento é localizado no dicionário pelo rótulo normalizado.
        //--------------------------------------------------------------------------------------------------------------
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            // Accents are removed and case raised, so "Lâmina 2 ou Demolição" finds "LAMINA 2 OU
            // DEMOLICAO"; spacing must still match the key exactly.
            string mySobrescrito = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(mySobrescrito))
            {
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
            }

            // Finish "Lamina 1" with note "- CANADIA" gives "BASE AÇO INOXIDÁVEL 70X30, LÂMINA 1 -
            // CANADIA"; with an empty note the trailing space is trimmed.
            string myDescricao = myAcabamentos[mySobrescrito] + " " + objMedida.Observacao;

            return Regex.Replace(myDescricao, @"\s+", " ").Trim().ToUpper();
        }

        //--------------------------------------------------------------------------------------------------------------
        // As medidas da planilha estão em METRO com decimais; o Contrato (campos 3.11/3.12) usa CENTÍMETRO inteiro.
        // 1,85 -> 185 | 0,85 -> 85 | 0,50 -> 50
        //--------------------------------------------------------------------------------------------------------------
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myValor;

            // The comma is turned into a dot before invariant parsing, so "0,85" and "0.85" read
            // alike; empty or non-numeric input returns null.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out myValor))
            {
                return null;
            }

            // Values are always taken as metres: 0,85 gives 85 and a bare 2 gives 200. Math.Round
            // gives whole centimetres, midpoints to even, and removes any binary fraction from the
            // multiplication.
            return Math.Round(myValor * 100.0D);
        }

        private static string Normalizar(string sTexto)
        {
            // Null or empty yields "", which matches no header label or dictionary key.
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            // FormD separates letters from accents, for example "ã" into "a" plus a combining
            // tilde. The marks are dropped and FormC recomposes the rest, so "Demolição" becomes
            // "DEMOLICAO" after uppercasing.
            string myNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder myRetorno = new StringBuilder();

            foreach (char myCaractere in myNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(myCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    myRetorno.Append(myCaractere);
                }
            }

            return myRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
