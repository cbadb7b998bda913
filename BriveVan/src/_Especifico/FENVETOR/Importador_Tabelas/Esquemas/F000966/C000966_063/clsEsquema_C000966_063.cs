using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_063
{
    /// <summary>
    /// Esquema de códigos de tabela específico do fornecedor com código lógico "000966_063".
    /// </summary>
    public class clsEsquema_C000966_063 : IEsquema
    {
        // PROPRIEDADES - cntCodigo
        /// <summary>
        /// Código lógico do esquema de códigos de tabela que será usado como chave para determinar quando o esquema deve ser acionado.
        /// </summary>
        public const string cntCodigo = "000966_063";
        // PROPRIEDADES - Código
        // ==================
        /// <summary>
        /// Retorna o código lógico do esquema de códigos de tabela que será usado como chave para determinar quando o esquema deve ser acionado.
        /// </summary>
        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        // Planilha de origem do PDF-para-Excel, a linha de produto de destino e a unidade.
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        // Colunas da origem, relativas à primeira coluna usada: cabeçalho do modelo, coluna C e coluna D.
        private const int cntColuna_Modelo = 1;
        private const int cntColuna_C = 2;
        private const int cntColuna_D = 3;

        // Números no formato brasileiro e passo (em cm) das faixas de largura ("0,40 A 0,60").
        private const string cntNumero = "\\d+,\\d+";
        private const double cntPasso_Faixa = 10D;

        // Tipo do produto no início do cabeçalho de modelo.
        private static readonly Regex myRegex_Tipo =
            new Regex("^(?<tipo>ESCRIVANINHA|PENTEADEIRA|BANQUETA)\\s+");

        // Nome do modelo em caixa alta. Aceita sufixo romano ("DECO II"); as palavras seguintes
        // (como o marcador de material "INOX") ficam na descrição.
        private static readonly Regex myRegex_Nome =
            new Regex("(?<nome>\\b\\p{Lu}[\\p{Lu}\\-]+(?:\\s+(?:I{1,3}|IV))*)\\b");
        private static readonly string[] myFim_Nome = new string[] { "INOX", "AÇO", "ACO" };

        // Medida da linha: faixa(s) de largura, dimensões x profundidade [x altura].
        private static readonly Regex myRegex_Medida =
            new Regex("(?<larguras>\\d+,\\d+(?:\\s*M\\b)?(?:\\s*(?:A|OU|/)\\s*\\d+,\\d+(?:\\s*M\\b)?)*)(?:\\s*M\\b)?" +
                "(?:\\s*X\\s*(?<profundidades>\\d+,\\d+(?:\\s*(?:OU|/)\\s*\\d+,\\d+)*)(?:\\s*M\\b)?" +
                "(?:\\s*X\\s*(?<altura>\\d+,\\d+)(?:\\s*M\\b)?)?)?");

        // Separador de partes da descrição: "/" (desde que não venha logo após "C" ou "S" isolados, como em "C/").
        private static readonly Regex myRegex_Separador = new Regex("(?<!\\b[CcSs])/");

        // Descrição fixa usada quando a linha do modelo não traz nenhuma descrição de acabamento.
        private static readonly Dictionary<string, string> myDescricoes_FENVETOR =
            new Dictionary<string, string>() { { "DAFNE", "ESTRUTURA INOX E MADEIRA" } };

        // Mesa de cabeceira ("Miralle"): medida única em metros no início do texto.
        private static readonly Regex myRegex_Miralle =
            new Regex("^MESA\\s+DE\\s+CABECEIRA\\s+(?<medida>\\d+,\\d+)\\s*M\\b");

        /// <summary>
        /// Processa uma tabela de origem usando o respectivo esquema de códigos, montando a lista de itens de destino.
        /// </summary>
        /// <param name="objOrigem">Tabela (planilha de Excel) de origem a ser processada.</param>
        /// <param name="objContexto">Objeto que contém os dados de contexto para o processamento de Esquema.</param>
        /// <returns>Lista de objetos para a tabela de destino com a qual a rotina deverá continuar o processamento normal.</returns>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsModelo itemModelo = null;
            string sAcabamento = null;

            // Rows are read top to bottom because the model and finish found on one row carry over
            // to the rows below it.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // Cabeçalho de modelo: continua preenchendo as linhas seguintes até aparecer o próximo modelo.
                clsModelo itemCabecalho = Pegar_Modelo(Pegar_Texto(objPlanilha, iLinha, objIntervalo.LeftColumnIndex + cntColuna_Modelo), iLinha);
                if (itemCabecalho != null)
                {
                    itemModelo = itemCabecalho;
                    // The finish is reset on each new model so a finish from the previous model
                    // never leaks into the next one.
                    sAcabamento = null;
                }

                // Texto sem dígitos na coluna C é a variante de acabamento; com dígitos, é a medida.
                // Sem medida na coluna C, a medida é lida da coluna D.
                string sCelula_C = Pegar_Texto(objPlanilha, iLinha, objIntervalo.LeftColumnIndex + cntColuna_C);
                string sCelula_D = Pegar_Texto(objPlanilha, iLinha, objIntervalo.LeftColumnIndex + cntColuna_D);

                // The presence of any digit decides the role of column C. An empty C is neither a
                // finish nor a measure, so the measure is then read from D.
                bool bMedida_Em_C = System.Text.RegularExpressions.Regex.IsMatch(sCelula_C, "\\d");
                if (sCelula_C.Length > 0 && !bMedida_Em_C)
                {
                    sAcabamento = sCelula_C;
                }

                // O preço do fornecedor é o primeiro valor numérico à direita da coluna D.
                double? nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, objIntervalo.LeftColumnIndex + cntColuna_D);

                // Rows with a price but no model header above them are skipped. Rows without a
                // price only update the current model and finish.
                if (nCusto.HasValue && itemModelo != null)
                {
                    string sMedida = bMedida_Em_C ? sCelula_C : sCelula_D;
                    clsMedida itemMedida = Pegar_Medida(sMedida);

                    if (itemMedida == null)
                    {
                        // iLinha is zero-based; adding 1 gives the row number the user sees in the
                        // spreadsheet.
                        throw new Exception(string.Format("A medida \x22{0}\x22 (linha {1} da origem) não foi reconhecida.", sMedida, iLinha + 1));
                    }

                    // Monta a descrição de acabamento juntando o cabeçalho, o texto textual e os detalhes entre parênteses.
                    List<string> listPartes = new List<string>(itemModelo.Partes);

                    // The raw measure text is used here, including its parentheses and pricing
                    // notes, because nothing was split out of it.
                    if (itemMedida.Ambigua)
                    {
                        // Medida não decomposta: mantém o texto inteiro da medida na descrição e uma única linha.
                        listPartes.AddRange(Separar_Partes(sMedida));
                    }
                    else
                    {
                        // Description order is text before the measure, text after it,
                        // parenthesised details, then the finish.
                        listPartes.AddRange(Separar_Partes(itemMedida.Antes));
                        listPartes.AddRange(Separar_Partes(itemMedida.Depois));
                        listPartes.AddRange(itemMedida.Detalhes);
                    }

                    listPartes.AddRange(Separar_Partes(sAcabamento));

                    // Sem descrição na origem: usa a descrição fixa específica do modelo (ex.: "ESTRUTURA INOX E MADEIRA" da DAFNE).
                    string sDescricao = Juntar(listPartes);
                    // The fixed description is used only when every part came out empty.
                    if (sDescricao.Length == 0 && myDescricoes_FENVETOR.ContainsKey(itemModelo.Nome))
                    {
                        sDescricao = myDescricoes_FENVETOR[itemModelo.Nome];
                    }

                    if (itemMedida.Ambigua)
                    {
                        // Mesa de cabeceira ("Miralle"): descrição fixa específica com a medida da origem, numa única linha sem dimensões.
                        Match objMiralle = myRegex_Miralle.Match(Normalizar(sMedida).Trim());
                        if (objMiralle.Success)
                        {
                            sDescricao = "MESA DE CABECEIRA " + objMiralle.Groups["medida"].Value + " M COM ESCRIVANINHA DE 1,50 A 2,00 M EM LACA/MADEIRA";
                        }

                        // An ambiguous measure always yields exactly one row with no width, depth
                        // or height.
                        listRetorno.Add(Montar_Linha(objContexto, itemModelo, sDescricao, null, null, null, nCusto));
                    }
                    else
                    {
                        List<double?> listProfundidades = new List<double?>(itemMedida.Profundidades);
                        // A null depth lets each width still produce a row. Rows are widths times
                        // depths at the same cost: "0,40 A 0,60 X 0,45 OU 0,50" gives 3 × 2 = 6
                        // rows.
                        if (listProfundidades.Count == 0)
                        {
                            listProfundidades.Add(null);
                        }

                        foreach (double? Largura in itemMedida.Larguras)
                        {
                            foreach (double? Profundidade in listProfundidades)
                            {
                                listRetorno.Add(Montar_Linha(objContexto, itemModelo, sDescricao, Largura, Profundidade, itemMedida.Altura, nCusto));
                            }
                        }
                    }
                }
            }

            if (listRetorno.Count == 0)
            {
                // An import that produced no rows is treated as a failure, not as an empty price
                // table.
                throw new Exception("Nenhuma escrivaninha ou penteadeira com medida e preço foi encontrada na planilha de origem.");
            }

            return listRetorno;
        }

        // Pega a planilha de origem pelo nome; senão, a primeira planilha com "FABRICA" no nome.
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The first pass requires the exact sheet name (trimmed, case-insensitive). Only
                // if no sheet has that name does the looser "FABRICA" search run.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Normalizar removes accents, so a name containing "Fábrica" or "FABRICA" both
                // match. The first such sheet wins.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \x22PreçosFabrica\x22 não foi encontrada no arquivo de origem.");
        }

        // Texto da célula com espaços normalizados; vazio para células sem texto.
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Only text cells are read. A cell holding a number comes back empty, so a numeric
            // measure would not count as a measure.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
            {
                return string.Empty;
            }

            return System.Text.RegularExpressions.Regex.Replace(objCelula.DisplayText ?? string.Empty, "\\s+", " ").Trim();
        }

        // Valor da primeira célula numérica à direita da coluna informada (o preço do fornecedor).
        private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            // The scan starts right after column D, and the first numeric cell wins. Any later
            // numeric cells in the row are ignored.
            for (int iVarredura = iColuna + 1; iVarredura <= objIntervalo.RightColumnIndex; iVarredura++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iVarredura];

                if (objCelula.Value.IsNumeric)
                {
                    return objCelula.Value.NumericValue;
                }
            }

            return null;
        }

        // Cabeçalho de modelo ("ESCRIVANINHA DAFNE ESTRUTURA INOX E MADEIRA"): tipo + nome + cauda textual.
        private static clsModelo Pegar_Modelo(string sTexto, int iLinha)
        {
            if (sTexto.Length == 0)
            {
                return null;
            }

            string sNormal = Normalizar(sTexto);
            Match objTipo = myRegex_Tipo.Match(sNormal);
            // Headers containing "ACRESC" are not treated as models, so the current model keeps
            // applying to the rows below.
            if (!objTipo.Success || sNormal.Contains("ACRESC"))
            {
                return null;
            }

            // Normalizar maps each input character to exactly one output character, so the length
            // of the type match in the normalized text is also a valid index into the original
            // text.
            string sResto = sTexto.Substring(objTipo.Length);
            Match objNome = myRegex_Nome.Match(sResto);
            if (!objNome.Success)
            {
                throw new Exception(string.Format("O nome do modelo não foi encontrado em \x22{0}\x22 (linha {1} da origem).", sTexto, iLinha + 1));
            }

            // O nome termina antes do marcador de material ("INOX"/"AÇO").
            List<string> listPalavras = new List<string>();
            foreach (string sPalavra in objNome.Groups["nome"].Value.Split(' '))
            {
                // The comparison is exact, which works because every word from the name match is
                // already upper case.
                if (System.Array.IndexOf(myFim_Nome, sPalavra) >= 0)
                {
                    break;
                }

                listPalavras.Add(sPalavra);
            }

            clsModelo itemModelo = new clsModelo();
            itemModelo.Tipo = objTipo.Groups["tipo"].Value;
            itemModelo.Nome = string.Join(" ", listPalavras).ToUpper();
            itemModelo.Partes.AddRange(Separar_Partes(sResto.Substring(0, objNome.Index)));
            // The tail is cut at the length of the trimmed name, so any end-marker words ("INOX",
            // "AÇO") dropped from the name are kept in the description parts.
            itemModelo.Partes.AddRange(Separar_Partes(sResto.Substring(objNome.Index + itemModelo.Nome.Length)));

            return itemModelo;
        }

        // Medida da linha do modelo: larguras/profundidades/altura em metros no formato da origem.
        private static clsMedida Pegar_Medida(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return null;
            }

            string sValor = sTexto.ToUpper();

            // Política de precificação explícita no próprio PDF ("MEDIDA ÚNICA ... NÃO HÁ ALTERAÇÃO"):
            // não é medida fabricável e é removida do texto.
            sValor = System.Text.RegularExpressions.Regex.Replace(sValor, "\\*+\\s*MEDIDA\\s+[UÚ]NICA\\s*\\*+", " ");
            // Removes everything from "* NÃO HÁ ALTERA…" to the end of the text, not just the
            // marker.
            sValor = System.Text.RegularExpressions.Regex.Replace(sValor, "\\*\\s*N[AÃ]O\\s+H[AÁ]\\s+ALTERA.*$", " ");

            // Detalhes entre parênteses vão para a descrição e são retirados do texto da medida.
            clsMedida itemMedida = new clsMedida();
            // The details must be collected before the parentheses are removed, or they are lost.
            // Empty parentheses add nothing.
            foreach (Match objMatch in System.Text.RegularExpressions.Regex.Matches(sValor, "\\(([^)]*)\\)"))
            {
                string sDetalhe = objMatch.Groups[1].Value.Trim();
                if (sDetalhe.Length > 0)
                {
                    itemMedida.Detalhes.Add(sDetalhe);
                }
            }

            sValor = System.Text.RegularExpressions.Regex.Replace(sValor, "\\([^)]*\\)", " ");
            sValor = System.Text.RegularExpressions.Regex.Replace(sValor, "\\s+", " ").Trim();

            // The match runs on the normalized text, but the indexes are applied to sValor. This
            // works because Normalizar keeps the length unchanged.
            Match objMedida = myRegex_Medida.Match(Normalizar(sValor));
            if (!objMedida.Success)
            {
                return null;
            }

            // Text around the measure is kept for the finish description, so notes before or after
            // the numbers are not lost.
            itemMedida.Antes = sValor.Substring(0, objMedida.Index).Trim();
            itemMedida.Depois = sValor.Substring(objMedida.Index + objMedida.Length).Trim();

            // Outro número decimal depois da medida: a medida não é decomposta e fica como ambígua.
            if (System.Text.RegularExpressions.Regex.IsMatch(itemMedida.Depois, cntNumero))
            {
                itemMedida.Ambigua = true;
                return itemMedida;
            }

            // Faixa(s) de largura, separadas por "/" (variante de acabamento), " ou " (alternativa) e " a " (intervalo).
            itemMedida.Larguras.AddRange(Pegar_Larguras(objMedida.Groups["larguras"].Value));

            if (objMedida.Groups["profundidades"].Success)
            {
                // Depths may be listed as alternatives with "OU" or "/". Each one becomes a
                // separate row.
                foreach (string sItem in System.Text.RegularExpressions.Regex.Split(objMedida.Groups["profundidades"].Value, "\\s*(?:OU|/)\\s*"))
                {
                    itemMedida.Profundidades.Add(Converter_Centimetro(sItem));
                }
            }

            if (objMedida.Groups["altura"].Success)
            {
                itemMedida.Altura = Converter_Centimetro(objMedida.Groups["altura"].Value);
            }

            return itemMedida;
        }

        // Faixa(s) de largura separadas por "/", " ou " (alternativas) e " a " (intervalo: gera os pontos a cada 10 cm).
        // Ex.: "0,40 A 0,60 OU 0,80 A 1,20" = 40,50,60,80,90,100,110,120.
        private static List<double?> Pegar_Larguras(string sLarguras)
        {
            List<double?> listValores = new List<double?>();
            string sSeparador = null;
            double? nAnterior = null;

            // Because the split pattern has a capturing group, the separators come back as their
            // own tokens, and the loop reads them to know how to treat the next value.
            foreach (string sItem in System.Text.RegularExpressions.Regex.Split(sLarguras, "\\s*(/|OU|A)\\s*"))
            {
                string sToken = sItem.Trim();
                if (sToken.Length == 0)
                {
                    continue;
                }

                if (sToken == "/" || sToken == "OU" || sToken == "A")
                {
                    sSeparador = sToken;
                    continue;
                }

                double? nValor = Converter_Centimetro(sToken.TrimEnd('M', ' '));

                if (sSeparador == "A" && nAnterior.HasValue && nValor.HasValue)
                {
                    // Only the interior points are added here, because both ends are added as
                    // ordinary values. Values are whole centimetres, so the 10 cm steps add up
                    // exactly. Example: "0,45 A 0,60" gives 45, 55, 60.
                    for (double nFaixa = nAnterior.Value + cntPasso_Faixa; nFaixa < nValor.Value; nFaixa += cntPasso_Faixa)
                    {
                        listValores.Add(nFaixa);
                    }
                }

                listValores.Add(nValor);
                nAnterior = nValor;
                // A separator applies only to the value right after it, so "0,40 / 0,60" never
                // fills in a range.
                sSeparador = null;
            }

            return listValores;
        }

        // Divide o texto em partes limpas e em caixa alta, separadas pela barra "/",
        // exceto quando a barra vem logo após "C" ou "S" isolados ("C/", "S/").
        private static List<string> Separar_Partes(string sTexto)
        {
            List<string> listRetorno = new List<string>();
            if (string.IsNullOrEmpty(sTexto))
            {
                return listRetorno;
            }

            foreach (string sLinha in myRegex_Separador.Split(sTexto))
            {
                // Edge punctuation left over from the split is trimmed, and parts are upper-cased
                // so the duplicate check in Juntar compares them case-insensitively.
                string sParte = System.Text.RegularExpressions.Regex.Replace(sLinha, "\\s+", " ").Trim(' ', '.', ',', '-', '*').ToUpper();
                if (sParte.Length > 0)
                {
                    listRetorno.Add(sParte);
                }
            }

            return listRetorno;
        }

        // Junta as partes de descrição sem repetição e na ordem em que aparecem.
        private static string Juntar(List<string> listPartes)
        {
            List<string> listUnicas = new List<string>();

            foreach (string sItem in listPartes)
            {
                // The duplicate check is exact. It relies on Separar_Partes having already
                // upper-cased and trimmed every part.
                if (sItem.Length > 0 && !listUnicas.Contains(sItem))
                {
                    listUnicas.Add(sItem);
                }
            }

            return string.Join(", ", listUnicas);
        }

        // Monta um item da tabela de destino do fornecedor com as propriedades comuns a todos os itens da origem.
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, clsModelo objModelo, string sDescricao, double? nLargura, double? nProfundidade, double? nAltura, double? nCusto)
        {
            return new clsLinha_Destino()
            {
                Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                Fornecedor = objContexto.Nome_Fornecedor,
                Tipo_Produto = objModelo.Tipo,
                Nome_Produto = objModelo.Nome,
                Referencia_Fornecedor = objModelo.Nome,
                Descricao_Acabamento = sDescricao,
                Largura = nLargura,
                Profundidade = nProfundidade,
                Altura = nAltura,
                Linha_Produto = cntLinha_Produto,
                Unidade = cntUnidade,
                Custo = nCusto
            };
        }

        // Medida em metros (decimal brasileiro, ex.: "0,50") para centímetro inteiro.
        private static double? Converter_Centimetro(string sValor)
        {
            double nValor;

            // The comma becomes a dot so the invariant culture reads "0,50" as 0.5 whatever the
            // machine's culture. Unparseable text gives null.
            if (!double.TryParse(sValor.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out nValor))
            {
                return null;
            }

            // Metres to whole centimetres: "0,50" becomes 50.
            return Math.Round(nValor * 100.0D);
        }

        // Maiúsculo e sem acentos, para comparações e para localizar o nome do modelo no texto.
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            StringBuilder objBuilder = new StringBuilder();

            foreach (char cCaractere in sTexto)
            {
                string sNormal = cCaractere.ToString().Normalize(NormalizationForm.FormD);
                // FormD splits an accented letter into its base letter plus combining marks;
                // keeping only the first character gives "Ç" to "C" and "Ú" to "U", one character
                // per input character.
                objBuilder.Append(sNormal.Length > 0 ? sNormal[0] : cCaractere);
            }

            return objBuilder.ToString().ToUpper();
        }

        // Cabeçalho de modelo do PDF de origem.
        private class clsModelo
        {
            public clsModelo()
            {
                Partes = new List<string>();
            }
            public string Tipo { get; set; }
            public string Nome { get; set; }
            public List<string> Partes { get; private set; }
        }

        // Medida da linha do modelo: uma ou mais larguras, com ou sem profundidade/altura declaradas.
        private class clsMedida
        {
            public clsMedida()
            {
                Larguras = new List<double?>();
                Profundidades = new List<double?>();
                Detalhes = new List<string>();
            }
            public List<double?> Larguras { get; private set; }
            public List<double?> Profundidades { get; private set; }
            public double? Altura { get; set; }
            public List<string> Detalhes { get; private set; }
            public string Antes { get; set; }
            public string Depois { get; set; }
            // Medida não decomposta: descrição com o texto inteiro e linha única.
            public bool Ambigua { get; set; }
        }
    }
}
