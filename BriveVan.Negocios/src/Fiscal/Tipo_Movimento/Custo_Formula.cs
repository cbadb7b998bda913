/*
 * Keeps a fixed catalog of '@' tokens with example values and a catalog of ready-made formulas.
 * Turns a typed arithmetic formula over those tokens into canonical text, a list of used tokens, a
 * computed value or a list of warnings. Every formula method first runs the text through Quebrar,
 * which splits it into numbers, tokens, operators and parentheses and stops at the first bad
 * character or unknown token. Calcular feeds the pieces to the recursive Avaliador through
 * _Avaliar, and Validar chains normalization, a length limit, an example calculation and per-token
 * probes through Sentido. The Exception-returning methods report failure by returning the
 * exception instead of throwing it, and null means success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    /// <summary>
    /// Custo. A fórmula do custo do item, montada pelo usuário com tokens.
    /// Guarda-se a fórmula normalizada e calcula-se com exemplos na tela e com
    /// os valores reais do item na entrada.
    /// </summary>
    public static class Custo_Formula
    {
        /// <summary>
        /// Tokens. Cada token representa um valor calculado do item, sem decisão
        /// de modelo (lucro real, presumido...): a fórmula do tipo define tudo.
        /// </summary>
        public class Token
        {
            /// <summary>
            /// Token text including the leading '@', in upper case. Pegar_Token matches it ignoring
            /// case, and Calcular_Exemplo and Sentido use it as a dictionary key, so two tokens
            /// with the same name would make ToDictionary throw.
            /// </summary>
            public string Nome { get; private set; }
            public string Grupo { get; private set; }
            public string Descricao { get; private set; }
            /// <summary>
            /// Valor de exemplo usado para validar a fórmula na tela.
            /// </summary>
            public decimal Valor_Exemplo { get; private set; }

            /// <summary>
            /// Internal, so outside code reads the catalog but cannot add tokens to it.
            /// </summary>
            internal Token(string sNome, string sGrupo, string sDescricao, decimal dValor_Exemplo)
            {
                Nome = sNome;
                Grupo = sGrupo;
                Descricao = sDescricao;
                Valor_Exemplo = dValor_Exemplo;
            }

            /// <summary>
            /// Returning Nome makes default string conversion of a token show its formula text.
            /// </summary>
            public override string ToString()
            {
                return Nome;
            }
        }

        /// <summary>
        /// Quebrar upper-cases what the user typed and then looks it up here. A token name must
        /// therefore stay upper case, start with '@' and use only letters, digits and '_', or the
        /// tokenizer would cut it short and report it as unknown.
        /// </summary>
        public const string cntToken_Total_Produto = "@TOTAL_PRODUTO";
        public const string cntToken_Quantidade = "@QUANTIDADE";
        public const string cntToken_ICMS_Destacado = "@ICMS_DESTACADO";
        public const string cntToken_IPI_Destacado = "@IPI_DESTACADO";
        public const string cntToken_ICMS_ST = "@ICMS_ST";
        public const string cntToken_FCP_ST = "@FCP_ST";
        public const string cntToken_ICMS_Credito = "@ICMS_CREDITO";
        public const string cntToken_IPI_Credito = "@IPI_CREDITO";
        public const string cntToken_PIS_Credito = "@PIS_CREDITO";
        public const string cntToken_COFINS_Credito = "@COFINS_CREDITO";
        public const string cntToken_IBS_Credito = "@IBS_CREDITO";
        public const string cntToken_CBS_Credito = "@CBS_CREDITO";
        public const string cntToken_Frete = "@FRETE";
        public const string cntToken_Seguro = "@SEGURO";
        public const string cntToken_Despesas = "@DESPESAS";
        public const string cntToken_Desconto = "@DESCONTO";
        public const string cntToken_Acrescimo_ICMS = "@ACRESCIMO_ICMS";
        public const string cntToken_Custo_Medio = "@CUSTO_MEDIO";
        /// <summary>
        /// Formula of the zero preset, and the special text Formula_Sozinha compares by numeric
        /// value instead of as text.
        /// </summary>
        public const string cntFormula_Zero = "0";
        /// <summary>
        /// Validar checks this limit against the normalized text. Normalization adds a space on
        /// each side of every binary operator, so typed "1+1" (3 characters) is measured as "1 + 1"
        /// (5).
        /// </summary>
        public const int cntTamanho_Formula = 1000;

        /// <summary>
        /// Group labels stored on each token; nothing in this class reads them.
        /// </summary>
        public const string cntGrupo_Item = "Item";
        public const string cntGrupo_Destacado = "Destacado na nota";
        public const string cntGrupo_Credito = "Crédito apropriado";
        public const string cntGrupo_Rateio = "Rateios";
        public const string cntGrupo_Outros = "Outros";

        /// <summary>
        /// Catalog order is the order Tokens exposes. The example values drive Calcular_Exemplo and
        /// Sentido. With them the Lucro Real preset gives 1000 + 50 + 80 + 10 + 30 + 5 + 10 - 20 -
        /// 120 - 50 - 16.50 - 76 = 902.50, and the Simples preset gives 1165.
        /// </summary>
        private static readonly List<Token> myTokens = new List<Token>
        {
            new Token(cntToken_Total_Produto, cntGrupo_Item,
                "Valor total do item na nota (quantidade vezes valor unitário). O ICMS destacado já está dentro dele. " +
                    "IPI, ST, frete, seguro, despesas e desconto ficam fora e têm token próprio",
                1000m),
            new Token(cntToken_Quantidade, cntGrupo_Item,
                "Quantidade do item convertida para a unidade de estoque. A fórmula já dá o custo total, " +
                    "e o sistema divide pela quantidade depois",
                10m),
            new Token(cntToken_ICMS_Destacado, cntGrupo_Destacado,
                "ICMS destacado no item da nota, creditado ou não. Já está dentro do valor do item. " +
                    "Para tirar só o que a filial credita, use o crédito de ICMS",
                120m),
            new Token(cntToken_IPI_Destacado, cntGrupo_Destacado,
                "IPI destacado no item da nota, creditado ou não. Fica fora do valor do item: " +
                    "some quando faz parte do que foi pago",
                50m),
            new Token(cntToken_ICMS_ST, cntGrupo_Destacado,
                "ICMS retido por substituição tributária no item. Fica fora do valor do item",
                80m),
            new Token(cntToken_FCP_ST, cntGrupo_Destacado,
                "Fundo de combate à pobreza retido por substituição tributária no item. Fica fora do valor do item",
                10m),
            new Token(cntToken_ICMS_Credito, cntGrupo_Credito,
                "ICMS que a filial credita. Nota validada no livro fiscal de entrada: o crédito escriturado no livro. " +
                    "Sem validação: o ICMS destacado, quando o tipo de movimento credita ICMS. Zero quando o tipo não " +
                    "credita e sempre zero em filial do Simples Nacional ou MEI. Veja a grade Créditos por filial",
                120m),
            new Token(cntToken_IPI_Credito, cntGrupo_Credito,
                "IPI que a filial credita. Nota validada no livro fiscal de entrada: o crédito escriturado no livro. " +
                    "Sem validação: o IPI destacado, quando o tipo de movimento credita IPI. Zero quando o tipo não " +
                    "credita e sempre zero em filial do Simples Nacional, inclusive no excesso de sublimite",
                50m),
            new Token(cntToken_PIS_Credito, cntGrupo_Credito,
                "PIS que a filial credita. Nota validada no livro fiscal de entrada: o crédito escriturado no livro. " +
                    "Sem validação: (valor do item + frete + seguro + despesas - desconto - crédito de ICMS) vezes a " +
                    "alíquota de PIS da filial, quando o tipo credita PIS. Zero quando o tipo não credita, quando a " +
                    "filial não tem alíquota (lucro presumido) e sempre no Simples Nacional",
                16.50m),
            new Token(cntToken_COFINS_Credito, cntGrupo_Credito,
                "COFINS que a filial credita. Nota validada no livro fiscal de entrada: o crédito escriturado no livro. " +
                    "Sem validação: (valor do item + frete + seguro + despesas - desconto - crédito de ICMS) vezes a " +
                    "alíquota de COFINS da filial, quando o tipo credita COFINS. Zero quando o tipo não credita, quando " +
                    "a filial não tem alíquota (lucro presumido) e sempre no Simples Nacional",
                76m),
            new Token(cntToken_IBS_Credito, cntGrupo_Credito,
                "IBS que a filial credita (reforma tributária). Vale zero até o cálculo de IBS e CBS entrar na entrada " +
                    "de documentos",
                1m),
            new Token(cntToken_CBS_Credito, cntGrupo_Credito,
                "CBS que a filial credita (reforma tributária). Vale zero até o cálculo de IBS e CBS entrar na entrada " +
                    "de documentos",
                9m),
            new Token(cntToken_Frete, cntGrupo_Rateio,
                "Frete do item: o informado no item ou a parte dele no rateio do frete da nota pelo valor dos itens",
                30m),
            new Token(cntToken_Seguro, cntGrupo_Rateio,
                "Seguro do item: o informado no item ou a parte dele no rateio do seguro da nota",
                5m),
            new Token(cntToken_Despesas, cntGrupo_Rateio,
                "Outras despesas acessórias do item: as informadas no item ou a parte dele no rateio da nota",
                10m),
            new Token(cntToken_Desconto, cntGrupo_Rateio,
                "Desconto do item: o informado no item ou a parte dele no rateio do desconto da nota",
                20m),
            new Token(cntToken_Acrescimo_ICMS, cntGrupo_Outros,
                "Acréscimo de ICMS lançado no item da entrada, como diferencial de alíquota ou antecipação " +
                    "pagos pela filial",
                60m),
            new Token(cntToken_Custo_Medio, cntGrupo_Outros,
                "Custo médio do produto no almoxarifado da entrada, na data da nota, vezes a quantidade. " +
                    "Sozinho na fórmula, ignora o valor da nota",
                950m)
        };

        /// <summary>
        /// Read-only view over the same static list; callers get no copy.
        /// </summary>
        public static IReadOnlyList<Token> Tokens
        {
            get { return myTokens; }
        }

        public static Token Pegar_Token(string sNome)
        {
            if (string.IsNullOrWhiteSpace(sNome))
            {
                return null;
            }

            return myTokens.FirstOrDefault(t => string.Equals(t.Nome, sNome.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Modelo. Atalho que preenche a fórmula pronta pelo regime da filial
        /// ou pelo tipo do item. Fica só na tela: grava-se a fórmula gerada.
        /// Descrições e legendas servem para o usuário escolher.
        /// </summary>
        public class Modelo
        {
            public string Codigo { get; private set; }
            public string Descricao { get; private set; }
            public string Formula { get; private set; }
            public string Legenda { get; private set; }

            /// <summary>
            /// Internal, so presets exist only in the static list below.
            /// </summary>
            internal Modelo(string sCodigo, string sDescricao, string sFormula, string sLegenda)
            {
                Codigo = sCodigo;
                Descricao = sDescricao;
                Formula = sFormula;
                Legenda = sLegenda;
            }

            /// <summary>
            /// Returning Descricao makes default string conversion of a preset show its
            /// description.
            /// </summary>
            public override string ToString()
            {
                return Descricao;
            }
        }

        /// <summary>
        /// Preset codes; Pegar_Modelo finds them after trimming and ignoring case.
        /// </summary>
        public const string cntModelo_Lucro_Real = "LUCRO_REAL";
        public const string cntModelo_Lucro_Presumido = "LUCRO_PRESUMIDO";
        public const string cntModelo_Bruto = "BRUTO";
        public const string cntModelo_Uso_Consumo = "USO_CONSUMO";
        public const string cntModelo_Total_Item = "TOTAL_ITEM";
        public const string cntModelo_Custo_Medio = "CUSTO_MEDIO";
        public const string cntModelo_Zero = "ZERO";

        private const string cntFormula_Bruto = "@TOTAL_PRODUTO + @IPI_DESTACADO + @ICMS_ST + @FCP_ST + @FRETE + @SEGURO + @DESPESAS - @DESCONTO";

        /// <summary>
        /// Each preset formula is written exactly as Normalizar would produce it: upper-case tokens
        /// and one space around each binary operator. The concatenated pieces also join with a
        /// single space. Identificar_Modelo compares text with plain equality, so a preset written
        /// any other way would never be recognized.
        /// </summary>
        private static readonly List<Modelo> myModelos = new List<Modelo>
        {
            new Modelo(cntModelo_Lucro_Real, "Lucro Real (custo líquido)",
                "@TOTAL_PRODUTO + @IPI_DESTACADO + @ICMS_ST + @FCP_ST + @FRETE + @SEGURO + @DESPESAS " +
                    "- @DESCONTO - @ICMS_CREDITO - @IPI_CREDITO - @PIS_CREDITO - @COFINS_CREDITO",
                "O que se paga pelo item, menos todos os créditos que a filial apropria. " +
                    "Os créditos já vêm zerados quando a filial ou o tipo não credita, " +
                    "então serve também a filial do Simples"),
            new Modelo(cntModelo_Lucro_Presumido, "Lucro Presumido (sem crédito de PIS e COFINS)",
                "@TOTAL_PRODUTO + @IPI_DESTACADO + @ICMS_ST + @FCP_ST + @FRETE + @SEGURO + @DESPESAS " +
                    "- @DESCONTO - @ICMS_CREDITO - @IPI_CREDITO",
                "O que se paga pelo item, menos o ICMS e o IPI creditados. PIS e COFINS ficam no custo"),
            new Modelo(cntModelo_Bruto, "Simples Nacional ou custo bruto",
                "@TOTAL_PRODUTO + @IPI_DESTACADO + @ICMS_ST + @FCP_ST + @FRETE + @SEGURO + @DESPESAS " +
                    "- @DESCONTO",
                "O que se paga pelo item, sem descontar crédito nenhum"),
            new Modelo(cntModelo_Uso_Consumo, "Uso e consumo ou ativo",
                "@TOTAL_PRODUTO + @IPI_DESTACADO + @ICMS_ST + @FCP_ST + @FRETE + @SEGURO + @DESPESAS " +
                    "- @DESCONTO + @ACRESCIMO_ICMS",
                "O que se paga pelo item mais o diferencial de alíquota pago na entrada. " +
                    "Sem crédito, porque uso e consumo não credita"),
            new Modelo(cntModelo_Total_Item, "Total do item", cntToken_Total_Produto,
                "Só o valor do item na nota, sem impostos, frete nem desconto"),
            new Modelo(cntModelo_Custo_Medio, "Custo médio", cntToken_Custo_Medio,
                "Entra pelo custo médio do almoxarifado na data, sem olhar o valor da nota. " +
                    "Equivale ao forçar custo médio do cadastro antigo"),
            new Modelo(cntModelo_Zero, "Custo zero", cntFormula_Zero,
                "Entra com custo zero. Equivale ao forçar custo zero do cadastro antigo")
        };

        public static IReadOnlyList<Modelo> Modelos
        {
            get { return myModelos; }
        }

        /// <summary>
        /// Same lookup rules as Pegar_Token: null for blank or unknown codes, trimmed, case
        /// ignored.
        /// </summary>
        public static Modelo Pegar_Modelo(string sCodigo)
        {
            if (string.IsNullOrWhiteSpace(sCodigo))
            {
                return null;
            }

            return myModelos.FirstOrDefault(m => string.Equals(m.Codigo, sCodigo.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Descobre o modelo de uma fórmula gravada, para marcar o que a origem
        /// da entrada escolheu. Fórmula nenhuma de modelo devolve null.
        /// </summary>
        public static Modelo Identificar_Modelo(string sFormula)
        {
            // Normalizing first makes "@total_produto" match the Total do item preset. The
            // comparison is purely textual, so the same terms in another order, or "0,00" instead
            // of "0", identify no preset. A formula that fails to tokenize also returns null.
            string sNormalizada;

            if (Normalizar(sFormula, out sNormalizada) != null)
            {
                return null;
            }

            return myModelos.FirstOrDefault(m => m.Formula == sNormalizada);
        }

        /// <summary>
        /// Kinds of piece Quebrar produces. Whether a '-' or '+' is a sign or a binary operator is
        /// left to the parser and to Normalizar.
        /// </summary>
        private enum eTipo_Pedaco
        {
            Numero,
            Token,
            Operador,
            Abre,
            Fecha
        }

        /// <summary>
        /// Texto holds the normalized text: a number with '.' as separator or an upper-case token
        /// name. Numero is filled only for number pieces. Posicao is the zero-based index in the
        /// original string, and every message adds 1 to it.
        /// </summary>
        private class Pedaco
        {
            public eTipo_Pedaco Tipo;
            public string Texto;
            public decimal Numero;
            public int Posicao;
        }

        /// <summary>
        /// Quebra a fórmula em pedaços. Vírgula vira ponto no número. Token
        /// escrito em minúsculo vira maiúsculo. Espaço não interessa.
        /// </summary>
        private static Exception Quebrar(string sFormula, out List<Pedaco> listPedacos)
        {
            // Callers pass sFormula ?? string.Empty, because a null string would fail on Length.
            // The list is always created, even when an error is returned partway through.
            listPedacos = new List<Pedaco>();

            int iPos = 0;

            while (iPos < sFormula.Length)
            {
                char cCaractere = sFormula[iPos];

                if (char.IsWhiteSpace(cCaractere))
                {
                    iPos++;
                    continue;
                }

                // Takes the longest run of digits, commas and dots as one number and turns each
                // comma into a dot. "1,05" becomes 1.05, while "1.000,50" becomes "1.000.50" and
                // is rejected for having two separators. Numbers carry no sign here; a leading
                // minus is an operator handled later.
                if (char.IsDigit(cCaractere) || cCaractere == ',' || cCaractere == '.')
                {
                    int iInicio = iPos;

                    while (iPos < sFormula.Length &&
                        (char.IsDigit(sFormula[iPos]) || sFormula[iPos] == ',' || sFormula[iPos] == '.'))
                    {
                        iPos++;
                    }

                    string sNumero = sFormula.Substring(iInicio, iPos - iInicio).Replace(',', '.');
                    decimal dNumero;

                    // The message quotes the text as typed, with its commas, and uses a 1-based
                    // position.
                    if (sNumero.Count(c => c == '.') > 1 ||
                        !decimal.TryParse(sNumero, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dNumero))
                    {
                        return new MensagemInformativa_Exception(string.Format(
                            "O número \"{0}\" na posição {1} não é válido. Use só dígitos e uma vírgula " +
                                "para as casas decimais, como 1,05.",
                            sFormula.Substring(iInicio, iPos - iInicio),
                            iInicio + 1));
                    }

                    listPedacos.Add(new Pedaco
                    {
                        Tipo = eTipo_Pedaco.Numero,
                        Texto = sNumero,
                        Numero = dNumero,
                        Posicao = iInicio
                    });
                    continue;
                }

                // A token is '@' followed by letters, digits or '_'. The run is upper-cased with
                // the invariant culture before lookup, so "@frete" is stored as "@FRETE". A bare
                // "@", or a known name followed by extra characters such as "@FRETE2", is reported
                // as unknown.
                if (cCaractere == '@')
                {
                    int iInicio = iPos;

                    iPos++;

                    while (iPos < sFormula.Length && (char.IsLetterOrDigit(sFormula[iPos]) || sFormula[iPos] == '_'))
                    {
                        iPos++;
                    }

                    string sToken = sFormula.Substring(iInicio, iPos - iInicio).ToUpperInvariant();

                    if (Pegar_Token(sToken) == null)
                    {
                        return new MensagemInformativa_Exception(string.Format(
                            "O token {0} na posição {1} não existe. Escolha um token da legenda.",
                            sToken,
                            iInicio + 1));
                    }

                    listPedacos.Add(new Pedaco
                    {
                        Tipo = eTipo_Pedaco.Token,
                        Texto = sToken,
                        Posicao = iInicio
                    });
                    continue;
                }

                // Each operator is one character; any meaning as a sign is decided later from
                // context.
                if (cCaractere == '+' || cCaractere == '-' || cCaractere == '*' || cCaractere == '/')
                {
                    listPedacos.Add(new Pedaco
                    {
                        Tipo = eTipo_Pedaco.Operador,
                        Texto = cCaractere.ToString(),
                        Posicao = iPos
                    });
                    iPos++;
                    continue;
                }

                if (cCaractere == '(')
                {
                    listPedacos.Add(new Pedaco { Tipo = eTipo_Pedaco.Abre, Texto = "(", Posicao = iPos });
                    iPos++;
                    continue;
                }

                if (cCaractere == ')')
                {
                    listPedacos.Add(new Pedaco { Tipo = eTipo_Pedaco.Fecha, Texto = ")", Posicao = iPos });
                    iPos++;
                    continue;
                }

                // Any other character rejects the whole formula; its position is reported 1-based.
                return new MensagemInformativa_Exception(string.Format(
                    "O caractere \"{0}\" na posição {1} não é aceito. A fórmula usa só tokens, números, " +
                        "+ - * / e parênteses.",
                    cCaractere,
                    iPos + 1));
            }

            // Text with only spaces produces no pieces and gets its own message instead of a
            // parser error.
            if (listPedacos.Count == 0)
            {
                return new MensagemInformativa_Exception("A fórmula está vazia.");
            }

            return null;
        }

        /// <summary>
        /// Separate type so _Avaliar can tell division by zero from other failures and still report
        /// the position of the '/' that caused it.
        /// </summary>
        private class Divisao_Zero_Exception : Exception
        {
            public int Posicao { get; private set; }

            public Divisao_Zero_Exception(int iPosicao)
            {
                Posicao = iPosicao;
            }
        }

        /// <summary>
        /// Analisador recursivo descendente. Respeita a precedência clássica:
        /// parênteses, depois * e /, depois + e -.
        /// </summary>
        private class Avaliador
        {
            private readonly List<Pedaco> myPedacos;
            /// <summary>
            /// Gives a value for an upper-case token name. Calcular supplies a lookup that returns
            /// 0 for tokens it was not given.
            /// </summary>
            private readonly Func<string, decimal> myValor;
            /// <summary>
            /// Index of the next unread piece; it only moves forward.
            /// </summary>
            private int myPosicao;

            public Avaliador(List<Pedaco> listPedacos, Func<string, decimal> fValor)
            {
                myPedacos = listPedacos;
                myValor = fValor;
            }

            /// <summary>
            /// Null once every piece is consumed, which is why each loop and check tests for null
            /// first.
            /// </summary>
            private Pedaco Atual
            {
                get { return myPosicao < myPedacos.Count ? myPedacos[myPosicao] : null; }
            }

            private static Exception Erro(Pedaco objPedaco, string sEsperado)
            {
                if (objPedaco == null)
                {
                    return new MensagemInformativa_Exception("A fórmula termina antes do fim. Falta " + sEsperado + ".");
                }

                return new MensagemInformativa_Exception(string.Format(
                    "\"{0}\" na posição {1} está fora do lugar. Era esperado {2}.",
                    objPedaco.Texto,
                    objPedaco.Posicao + 1,
                    sEsperado));
            }

            /// <summary>
            /// After a full expression any piece left over is out of place. For "2 3" the parser
            /// stops at 3, and for "(1))" at the second ')'.
            /// </summary>
            public decimal Avaliar()
            {
                decimal dValor = Expressao();

                if (Atual != null)
                {
                    throw Erro(Atual, "um operador + - * / antes dele");
                }

                return dValor;
            }

            /// <summary>
            /// Lowest precedence, folded left to right: "10 - 3 - 2" is (10 - 3) - 2 = 5. Each
            /// right-hand side is a whole Termo, so "1 + 2 * 3" gives 7.
            /// </summary>
            private decimal Expressao()
            {
                decimal dValor = Termo();

                while (Atual != null && Atual.Tipo == eTipo_Pedaco.Operador && (Atual.Texto == "+" || Atual.Texto == "-"))
                {
                    string sOperador = Atual.Texto;

                    myPosicao++;

                    decimal dTermo = Termo();

                    dValor = sOperador == "+" ? dValor + dTermo : dValor - dTermo;
                }

                return dValor;
            }

            /// <summary>
            /// Folded left to right: "100 / 10 * 2" is 20.
            /// </summary>
            private decimal Termo()
            {
                decimal dValor = Fator();

                while (Atual != null && Atual.Tipo == eTipo_Pedaco.Operador && (Atual.Texto == "*" || Atual.Texto == "/"))
                {
                    Pedaco objOperador = Atual;

                    myPosicao++;

                    decimal dFator = Fator();

                    if (objOperador.Texto == "*")
                    {
                        dValor = dValor * dFator;
                    }
                    else
                    {
                        // Checked before dividing. A decimal division by zero would throw
                        // DivideByZeroException, which _Avaliar does not catch.
                        if (dFator == 0)
                        {
                            throw new Divisao_Zero_Exception(objOperador.Posicao);
                        }

                        dValor = dValor / dFator;
                    }
                }

                return dValor;
            }

            /// <summary>
            /// Reads one operand. A sign recurses into another Fator, so "--5" is 5, "-(1 + 2)" is
            /// -3 and "2 * -3" is -6.
            /// </summary>
            private decimal Fator()
            {
                Pedaco objPedaco = Atual;

                if (objPedaco == null)
                {
                    throw Erro(null, "um token, um número ou um parêntese");
                }

                switch (objPedaco.Tipo)
                {
                    case eTipo_Pedaco.Operador:
                        if (objPedaco.Texto == "+")
                        {
                            myPosicao++;
                            return Fator();
                        }

                        if (objPedaco.Texto == "-")
                        {
                            myPosicao++;
                            return -Fator();
                        }

                        // A '*' or '/' where an operand belongs, as in "* 2" or "1 + / 2".
                        throw Erro(objPedaco, "um token, um número ou um parêntese");

                    case eTipo_Pedaco.Numero:
                        myPosicao++;
                        return objPedaco.Numero;

                    case eTipo_Pedaco.Token:
                        myPosicao++;
                        return myValor(objPedaco.Texto);

                    // A parenthesized sub-expression starts over at the lowest precedence and must
                    // end in ')'. For "(1 + 2" the message names the position of the '(' that is
                    // still open.
                    case eTipo_Pedaco.Abre:
                        myPosicao++;

                        decimal dValor = Expressao();

                        if (Atual == null || Atual.Tipo != eTipo_Pedaco.Fecha)
                        {
                            throw Erro(Atual, "o fecha parêntese \")\" que corresponde ao da posição " + (objPedaco.Posicao + 1));
                        }

                        myPosicao++;
                        return dValor;

                    // Only a ')' reaches here, as in "()" or "1 + )".
                    default:
                        throw Erro(objPedaco, "um token, um número ou um parêntese");
                }
            }
        }

        /// <summary>
        /// dResultado stays 0 on any error. Decimal addition or multiplication past the type's
        /// range throws OverflowException, which becomes a user message here. Exception types not
        /// caught here pass to the caller.
        /// </summary>
        private static Exception _Avaliar(List<Pedaco> listPedacos, Func<string, decimal> fValor, out decimal dResultado)
        {
            dResultado = 0;

            try
            {
                Avaliador objAvaliador = new Avaliador(listPedacos, fValor);

                dResultado = objAvaliador.Avaliar();

                return null;
            }
            catch (MensagemInformativa_Exception ex)
            {
                return ex;
            }
            catch (Divisao_Zero_Exception ex)
            {
                return new MensagemInformativa_Exception(string.Format(
                    "A divisão na posição {0} dá divisão por zero. Confira o divisor.",
                    ex.Posicao + 1));
            }
            catch (OverflowException)
            {
                return new MensagemInformativa_Exception(
                    "O resultado da fórmula passa do limite de cálculo. Confira multiplicações e divisões.");
            }
        }

        /// <summary>
        /// Normaliza a fórmula para gravar sempre no mesmo jeito: token em maiúsculo,
        /// vírgula virando ponto no número, espaço só em volta dos operadores. O sinal
        /// de menos do que vem logo depois de aberto parêntese ou de outro operador não
        /// recebe espaço, para não virar menos binário.
        /// </summary>
        public static Exception Normalizar(string sFormula, out string sNormalizada)
        {
            // sNormalizada is empty whenever an error is returned. Only tokenizing is checked, so
            // text that tokenizes but does not parse, such as "1 +", still normalizes to "1 +"
            // with no error.
            sNormalizada = string.Empty;

            List<Pedaco> listPedacos;

            Exception objErro = Quebrar(sFormula ?? string.Empty, out listPedacos);

            if (objErro != null)
            {
                return objErro;
            }

            StringBuilder sbFormula = new StringBuilder();
            Pedaco objAnterior = null;

            foreach (Pedaco objPedaco in listPedacos)
            {
                // An operator at the start, after another operator or after '(' is a sign.
                // Example: "( @frete+ 2,5)*-1" becomes "(@FRETE + 2.5) * -1". Number text keeps
                // its digits as typed apart from the separator, so "1,50" becomes "1.50".
                bool bSinaldeNumero = objPedaco.Tipo == eTipo_Pedaco.Operador &&
                    (objAnterior == null || objAnterior.Tipo == eTipo_Pedaco.Operador || objAnterior.Tipo == eTipo_Pedaco.Abre);

                if (objPedaco.Tipo == eTipo_Pedaco.Operador && !bSinaldeNumero)
                {
                    sbFormula.Append(" ").Append(objPedaco.Texto).Append(" ");
                }
                else
                {
                    sbFormula.Append(objPedaco.Texto);
                }

                objAnterior = objPedaco;
            }

            // Trim removes the spaces left by a binary operator at either end, as in "1 +".
            sNormalizada = sbFormula.ToString().Trim();

            return null;
        }

        /// <summary>
        /// Lista os tokens que a fórmula usa.
        /// </summary>
        public static Exception Pegar_Tokens_Usados(string sFormula, out List<string> listTokens)
        {
            // The list is empty when tokenizing fails. Names are upper case and each appears once
            // even if repeated in the formula.
            listTokens = new List<string>();

            List<Pedaco> listPedacos;

            Exception objErro = Quebrar(sFormula ?? string.Empty, out listPedacos);

            if (objErro != null)
            {
                return objErro;
            }

            listTokens = listPedacos.Where(p => p.Tipo == eTipo_Pedaco.Token).Select(p => p.Texto).Distinct().ToList();

            return null;
        }

        public static Exception Calcular(string sFormula, IDictionary<string, decimal> dicValores, out decimal dResultado)
        {
            dResultado = 0;

            List<Pedaco> listPedacos;

            Exception objErro = Quebrar(sFormula ?? string.Empty, out listPedacos);

            if (objErro != null)
            {
                return objErro;
            }

            // Copying into a case-insensitive dictionary lets callers use any case. Keys that
            // differ only in case overwrite one another, and the last one wins.
            Dictionary<string, decimal> dicNormalizado = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

            if (dicValores != null)
            {
                foreach (KeyValuePair<string, decimal> item in dicValores)
                {
                    dicNormalizado[item.Key] = item.Value;
                }
            }

            // A token missing from the values, or every token when dicValores is null, counts as
            // 0. Calcular applies no length limit.
            return _Avaliar(listPedacos, s => dicNormalizado.ContainsKey(s) ? dicNormalizado[s] : 0m, out dResultado);
        }

        /// <summary>
        /// Calcula usando o valor de exemplo de cada token.
        /// </summary>
        public static Exception Calcular_Exemplo(string sFormula, out decimal dResultado)
        {
            // Values come straight from the catalog, so the Lucro Real preset gives 902.50 here.
            return Calcular(
                sFormula,
                myTokens.ToDictionary(t => t.Nome, t => t.Valor_Exemplo),
                out dResultado);
        }

        /// <summary>
        /// Se a fórmula, normalizada, é exatamente aquele texto, sem diferença de
        /// maiúsculas. Para o texto "0", vale qualquer número igual a zero.
        /// </summary>
        public static bool Formula_Sozinha(string sFormula, string sTexto)
        {
            string sNormalizada;

            if (Normalizar(sFormula, out sNormalizada) != null)
            {
                return false;
            }

            // For "0" the normalized text must parse as a number equal to zero, so "0,00" counts.
            // AllowDecimalPoint accepts no sign or operator, so "-0" and "0 + 0" do not.
            if (sTexto == cntFormula_Zero)
            {
                decimal dZero;

                return decimal.TryParse(sNormalizada, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dZero) &&
                    dZero == 0m;
            }

            // Any other text is compared ignoring case, so "@custo_medio" matches @CUSTO_MEDIO.
            return string.Equals(sNormalizada, sTexto, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Analisa a fórmula: normaliza, calcula com o exemplo e aponta combinações
        /// suspeitas, como crédito somado ao custo ou custo negativo no exemplo.
        /// O aviso só orienta na tela, não trava a gravação.
        /// Retorna erro se a fórmula nem quebra ou nem calcula.
        /// </summary>
        public static Exception Validar(string sFormula, out string sNormalizada, out List<string> listAvisos)
        {
            listAvisos = new List<string>();
            sNormalizada = string.Empty;

            // Normalization only tokenizes; a parse error such as an unclosed parenthesis is found
            // by the example calculation below.
            Exception objErro = Normalizar(sFormula, out sNormalizada);

            if (objErro != null)
            {
                return objErro;
            }

            if (sNormalizada.Length > cntTamanho_Formula)
            {
                return new MensagemInformativa_Exception(string.Format(
                    "A fórmula tem {0} caracteres e cabem {1}. Simplifique a fórmula.",
                    sNormalizada.Length,
                    cntTamanho_Formula));
            }

            decimal dExemplo;

            // Calculating the normalized text with the catalog values also catches syntax errors,
            // division by zero and overflow before any warning is built.
            objErro = Calcular_Exemplo(sNormalizada, out dExemplo);

            if (objErro != null)
            {
                return objErro;
            }

            List<string> listTokens;

            // The result is not checked. The same text just tokenized inside Calcular_Exemplo, so
            // this call cannot fail.
            Pegar_Tokens_Usados(sNormalizada, out listTokens);

            // A zero formula returns with no warnings, so "0" never warns about missing
            // @TOTAL_PRODUTO.
            if (Formula_Sozinha(sNormalizada, cntFormula_Zero))
            {
                return null;
            }

            // The message describes 10 units of 100,00, matching the catalog's @QUANTIDADE of 10
            // and @TOTAL_PRODUTO of 1000.
            if (dExemplo < 0m)
            {
                listAvisos.Add("No exemplo (10 unidades de 100,00) o custo dá " +
                    dExemplo.ToString("N2", CultureInfo.GetCultureInfo("pt-BR")) +
                    ", negativo. Confira os sinais. Na nota real o custo negativo não grava.");
            }

            // Any formula that uses @CUSTO_MEDIO returns here, so it skips every check below,
            // including the sign checks.
            if (listTokens.Contains(cntToken_Custo_Medio))
            {
                if (listTokens.Count > 1)
                {
                    listAvisos.Add("@CUSTO_MEDIO está junto com outros tokens. O custo médio já é o custo do item " +
                        "e somar valores da nota a ele é incomum. Para entrar só pelo custo médio, " +
                        "deixe @CUSTO_MEDIO sozinho.");
                }

                return null;
            }

            if (!listTokens.Contains(cntToken_Total_Produto))
            {
                listAvisos.Add("A fórmula não usa " + cntToken_Total_Produto +
                    ". O custo não vai acompanhar o valor do item na nota.");
            }

            if (listTokens.Contains(cntToken_Quantidade))
            {
                listAvisos.Add("A fórmula usa " + cntToken_Quantidade + ". Ela já dá o custo total do item, " +
                    "e o sistema divide pela quantidade depois. Confira se não está multiplicando duas vezes.");
            }

            // Tokens in neither list, such as @QUANTIDADE and @ICMS_DESTACADO, get no sign warning
            // in the loop below; @ICMS_DESTACADO is checked separately after it.
            string[] listCreditos = { cntToken_ICMS_Credito, cntToken_IPI_Credito, cntToken_PIS_Credito, cntToken_COFINS_Credito, cntToken_IBS_Credito, cntToken_CBS_Credito };
            string[] listAumentaCusto = { cntToken_Total_Produto, cntToken_IPI_Destacado, cntToken_ICMS_ST, cntToken_FCP_ST, cntToken_Frete, cntToken_Seguro, cntToken_Despesas, cntToken_Acrescimo_ICMS };

            foreach (string sToken in listTokens)
            {
                // Each token is probed on its own. The continue statements leave at most one
                // warning per token. A token whose change does not move the result, such as one
                // multiplied by 0, gives 0 and no warning.
                int iSentido = Sentido(sNormalizada, sToken, dExemplo);

                // In "@TOTAL_PRODUTO + @ICMS_CREDITO" raising the credit from 120 to 121 moves the
                // result from 1120 to 1121. The sign is +1, so this warns.
                if (listCreditos.Contains(sToken) && iSentido > 0)
                {
                    listAvisos.Add(sToken + " aumenta o custo. Crédito costuma ser descontado do custo (- " + sToken + ").");
                    continue;
                }

                if (sToken == cntToken_Desconto && iSentido > 0)
                {
                    listAvisos.Add("@DESCONTO aumenta o custo. O desconto costuma ser descontado (- @DESCONTO).");
                    continue;
                }

                if (listAumentaCusto.Contains(sToken) && iSentido < 0)
                {
                    listAvisos.Add(sToken + " diminui o custo. Esse valor costuma ser somado ao custo (+ " + sToken + ").");
                }
            }

            // With "@TOTAL_PRODUTO - @ICMS_DESTACADO - @ICMS_CREDITO" both probes give -1, so the
            // ICMS is taken out twice.
            if (listTokens.Contains(cntToken_ICMS_Destacado) && listTokens.Contains(cntToken_ICMS_Credito) &&
                Sentido(sNormalizada, cntToken_ICMS_Destacado, dExemplo) < 0 &&
                Sentido(sNormalizada, cntToken_ICMS_Credito, dExemplo) < 0)
            {
                listAvisos.Add("@ICMS_DESTACADO e @ICMS_CREDITO descontam o custo ao mesmo tempo. O ICMS sai duas vezes. Use só um dos dois.");
            }

            // This checks only which tokens are present, not their signs.
            if (!listTokens.Contains(cntToken_IPI_Destacado) && listTokens.Contains(cntToken_IPI_Credito))
            {
                listAvisos.Add("A fórmula desconta @IPI_CREDITO sem somar @IPI_DESTACADO. " +
                    "O IPI é por fora do valor do item, então o custo fica abaixo do que foi pago.");
            }

            return null;
        }

        /// <summary>
        /// Sinal da variação do resultado quando o valor de exemplo do token sobe uma unidade.
        /// </summary>
        private static int Sentido(string sFormula, string sToken, decimal dResultado_Base)
        {
            // Restarts from the example values, raises one token by 1 and recalculates. sToken
            // must be an upper-case catalog name, or the indexer throws KeyNotFoundException;
            // Validar passes only names from Pegar_Tokens_Usados or the constants.
            Dictionary<string, decimal> dicValores = myTokens.ToDictionary(t => t.Nome, t => t.Valor_Exemplo);

            dicValores[sToken] = dicValores[sToken] + 1m;

            decimal dResultado;

            // A calculation that fails only after the bump gives 0. For "1 / (@FRETE - 31)" the
            // base divisor is -1, but raising @FRETE from 30 to 31 makes it zero.
            if (Calcular(sFormula, dicValores, out dResultado) != null)
            {
                return 0;
            }

            // dResultado_Base comes from the same example values, so the difference is due to the
            // bump alone. It reflects only a +1 step at those values, not the sign over every
            // input.
            return Math.Sign(dResultado - dResultado_Base);
        }
    }
}
