using BriveVan.Objetos;
using System.Collections.Generic;
using System;
using DevExpress.Spreadsheet;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_017
{
    /// <summary>
    /// Esquema de importação de tabela de preços para o fornecedor FENVETOR.
    /// Layout: tabela de preços de fábrica de mesas de jantar, distribuída em blocos.
    /// </summary>
    public class clsEsquema_C000966_017 : IEsquema
    {
        /// <summary>Código do esquema de importação.</summary>
        public const string cntCodigo = "000966_017";

        /// <summary>
        /// The exact trimmed name is tried first, ignoring case. Otherwise the first sheet whose
        /// accent-free name contains FABRICA is taken.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Because of the trailing space, only a group label starting "BASE " followed by more text
        /// opens a block of base prices.
        /// </summary>
        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        /// <summary>
        /// These fragments are joined with spaces on both sides, and Limpar collapses the doubles.
        /// No "C/" is added before the cristal prefix.
        /// </summary>
        private const string cntTampo_Fixo = " TAMPO REDONDO ";
        private const string cntTampo_Giratorio = " TAMPO SISTEMA GIRATORIO ";
        private const string cntTampo_Cristal = "LACA ";
        /// <summary>
        /// Applied to every row, base rows included.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntBase_Giratorio = "INOX";

        /// <summary>
        /// Captures the number after Ø with one optional dot or comma decimal part; e.g. "Ø 1,40"
        /// gives "1,40".
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Only the first token after the words is kept, so "SISTEMA GIRATORIO 360 GRAUS" gives
        /// "360".
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Define acabamento descrito no cabeçalho da tabela.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Código do esquema de importação.
        /// </summary>
        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Processa a planilha de origem e retorna as linhas de destino.
        /// </summary>
        /// <param name="objOrigem">Planilha de origem.</param>
        /// <param name="objContexto">Contexto da importação.</param>
        /// <returns>Lista de linhas de destino.</returns>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Group labels come only from the leftmost used column.
            int iColuna_Descricao = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();
            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            bool bBloco_Base = false;

            // Group, system and header found on earlier rows stay in force for later price rows
            // until replaced, so row order in the sheet matters.
            for (int i = objIntervalo.TopRowIndex; i <= objIntervalo.BottomRowIndex; i++)
            {
                string sDescricao = Pegar_Texto(objPlanilha, i, iColuna_Descricao);
                // A new group clears the system, so swivel descriptions stop at the next group
                // label.
                if (sDescricao.Length > 0)
                {
                    sGrupo = sDescricao;
                    sSistema = string.Empty;
                    bBloco_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sMedida = Pegar_Texto(objPlanilha, i, iColuna_Medidas);

                // Checked before the diameter. A system row produces no products even if it has
                // prices, and it ends any base block.
                Match objMatch_Sistema = myRegex_Sistema.Match(sMedida);
                if (objMatch_Sistema.Success)
                {
                    sSistema = objMatch_Sistema.Groups["sistema"].Value.Trim();
                    bBloco_Base = false;
                    continue;
                }

                // Any diameter row ends a base block, including one opened on this same row.
                Match objMatch_Diametro = myRegex_Diametro.Match(sMedida);
                if (objMatch_Diametro.Success)
                {
                    bBloco_Base = false;

                    double? dLargura = Converter_Metro_Centimetro(objMatch_Diametro.Groups["diametro"].Value);

                    // The list is empty until the first header row. Finish columns without a
                    // numeric value on this row are skipped.
                    foreach (clsAcabamento objAcabamento in objAcabamentos)
                    {
                        double? dCusto = Pegar_Numero(objPlanilha, i, objAcabamento.Coluna);
                        if (dCusto == null) continue;

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, objAcabamento.Rotulo);
                        objLinha.Largura = dLargura;
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = dCusto;

                        objRetorno.Add(objLinha);
                    }
                }
                else if (bBloco_Base)
                {
                    // In a base block, each numeric cell right of the measure column becomes one
                    // base row.
                    objRetorno.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, i, iColuna_Medidas, sNome_Produto, objContexto));
                }
                else if (sDescricao.Length <= 0)
                {
                    List<clsAcabamento> objAcabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, i, iColuna_Medidas);
                    if (objAcabamentos_Linha.Count > 0)
                    {
                        objAcabamentos = objAcabamentos_Linha;
                    }
                }
            }

            return objRetorno;
        }

        /// <summary>
        /// Localiza a planilha de preços do fornecedor dentro do arquivo de origem.
        /// </summary>
        /// <param name="objOrigem">Planilha de origem.</param>
        /// <returns>Planilha de preços.</returns>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // E.g. "Preços Fábrica" normalizes to "PRECOS FABRICA". The first matching sheet in
            // workbook order is used.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Localiza a coluna que recebe as medidas (largura).
        /// </summary>
        /// <param name="objPlanilha">Planilha de preços.</param>
        /// <param name="objIntervalo">Intervalo com dados.</param>
        /// <returns>Índice da coluna de medidas.</returns>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Row-major scan: the column of the first Ø cell from the top is used as the measure
            // column for every row.
            for (int i = objIntervalo.TopRowIndex; i <= objIntervalo.BottomRowIndex; i++)
            {
                for (int j = objIntervalo.LeftColumnIndex; j <= objIntervalo.RightColumnIndex; j++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, i, j)))
                    {
                        return j;
                    }
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Pega os rótulos dos acabamentos presentes no cabeçalho da tabela.
        /// </summary>
        /// <param name="objPlanilha">Planilha de preços.</param>
        /// <param name="objIntervalo">Intervalo com dados.</param>
        /// <param name="iLinha">Linha do cabeçalho.</param>
        /// <param name="iColuna_Medidas">Coluna de medidas.</param>
        /// <returns>Lista de acabamentos com a respectiva coluna.</returns>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();

            // Finish columns are only those right of the measure column. The stored index is where
            // later prices are read.
            for (int j = iColuna_Medidas + 1; j <= objIntervalo.RightColumnIndex; j++)
            {
                // Numeric header cells are skipped, so price rows do not qualify as headers.
                if (objPlanilha.Cells[iLinha, j].Value.IsText == false) continue;

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, j);
                if (sRotulo.Length == 0) continue;

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = j;
                objAcabamento.Rotulo = sRotulo;

                objAcabamentos.Add(objAcabamento);
            }

            return objAcabamentos;
        }

        /// <summary>
        /// Pega o nome comum dos produtos com base na primeira linha da planilha.
        /// </summary>
        /// <param name="objPlanilha">Planilha de preços.</param>
        /// <param name="objIntervalo">Intervalo com dados.</param>
        /// <returns>Nome do produto.</returns>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Only the top used row is read. The first non-empty, non-numeric cell becomes the
            // name and also the supplier reference.
            for (int j = objIntervalo.LeftColumnIndex; j <= objIntervalo.RightColumnIndex; j++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, j];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, j);
                if (sNome.Length > 0)
                {
                    return sNome.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        #region Leitura auxiliar

        /// <summary>
        /// Pega o texto exibido em uma célula.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;

            // DisplayText is the formatted value. Internal line breaks and runs of spaces become
            // one space.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Pega o valor numérico de uma célula.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // A price stored as text returns null and is skipped.
            if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric == false) return null;

            return objCelula.Value.NumericValue;
        }

        #endregion

        #region Produto base

        /// <summary>
        /// Monta as linhas dos pés (bases) do bloco, um por coluna com valor.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo,
                                                                 int iLinha, int iColuna_Medidas,
                                                                 string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objRetorno = new List<clsLinha_Destino>();

            // Base rows get no width.
            for (int j = iColuna_Medidas + 1; j <= objIntervalo.RightColumnIndex; j++)
            {
                double? dCusto = Pegar_Numero(objPlanilha, iLinha, j);
                if (dCusto == null) continue;

                string sMaterial = Pegar_Material_Da_Base(objPlanilha, objIntervalo, iLinha, j);

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                // Example: name "MESA ARO" and material "Latão" give "BASE MESA ARO LATÃO". With
                // no material found, the result is "BASE MESA ARO".
                objLinha.Descricao_Acabamento = Limpar(cntRotulo_Base + sNome_Produto + " " + sMaterial);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dCusto;

                objRetorno.Add(objLinha);
            }

            return objRetorno;
        }

        /// <summary>
        /// Pega o material do pé (bloco de cima) percorrendo as linhas abaixo na mesma coluna.
        /// </summary>
        private static string Pegar_Material_Da_Base(Worksheet objPlanilha, CellRange objIntervalo,
                                                     int iLinha, int iColuna)
        {
            // The material label lies below its price in the same column, and empty cells are
            // passed over. If a numeric cell comes first, there is no label.
            for (int i = iLinha + 1; i <= objIntervalo.BottomRowIndex; i++)
            {
                Cell objCelula = objPlanilha.Cells[i, iColuna];
                if (objCelula.Value.IsNumeric) break;
                if (objCelula.Value.IsText)
                {
                    return Pegar_Texto(objPlanilha, i, iColuna);
                }
            }

            return string.Empty;
        }

        #endregion

        #region Montagem da linha de destino

        /// <summary>
        /// Monta uma linha do modelo de saída preenchida com os dados comuns.
        /// </summary>
        /// <param name="sNome_Produto">Nome comum dos produtos.</param>
        /// <param name="objContexto">Contexto da importação.</param>
        /// <returns>Linha de destino.</returns>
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
        /// Monta a descrição do acabamento.
        /// Para sistema giratório, combina a base, o sistema do cabeçalho e o acabamento.
        /// Para base fixa, usa o material do próprio bloco (extraído do grupo) e o acabamento.
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            if (sSistema.Length > 0)
            {
                // The base material is always INOX here. Example: system "360" and finish "Preto"
                // give "BASE INOX TAMPO SISTEMA GIRATORIO 360 PRETO".
                return Limpar("BASE INOX TAMPO SISTEMA GIRATORIO " + sSistema + " " + sAcabamento);
            }

            // Example: group "Latão / Madeira" and finish "Cristal Branco" give "BASE LATÃO TAMPO
            // REDONDO LACA CRISTAL BRANCO".
            return Limpar(cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo_Fixo + Montar_Tampo(sAcabamento));
        }

        /// <summary>
        /// Pega a primeira parte do grupo, usada como material da base (LATÃO / MADEIRA).
        /// </summary>
        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            // A group without a slash is used whole, and an empty group gives an empty material.
            return sGrupo.Split('/')[0].Trim();
        }

        /// <summary>
        /// Monta o rótulo do tampo, identificando o acabamento cristal.
        /// </summary>
        private static string Montar_Tampo(string sAcabamento)
        {
            // Tested on the accent-free uppercase form. The label itself is appended unchanged.
            if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
            {
                return cntTampo_Cristal + sAcabamento;
            }

            return sAcabamento;
        }

        /// <summary>
        /// Converte medida em metro para o formato inteiro em centímetro.
        /// </summary>
        /// <param name="sValor">Valor em metro.</param>
        /// <returns>Valor em centímetro.</returns>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double d;
            // Replacing the comma lets "1,40" parse under the invariant culture.
            if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out d) == false)
            {
                return null;
            }

            // The value is always read as metres: 1.4 gives 140 and 0.9 gives 90.
            return Math.Round(d * 100);
        }

        /// <summary>
        /// Limpa espaços excedentes e padroniza o texto em maiúsculo.
        /// </summary>
        /// <param name="sTexto">Texto de origem.</param>
        /// <returns>Texto padronizado.</returns>
        private static string Limpar(string sTexto)
        {
            // Uppercasing keeps accents, e.g. "LATÃO". Null gives an empty string.
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Remove acentuação do texto para comparação.
        /// </summary>
        /// <param name="sTexto">Texto de origem.</param>
        /// <returns>Texto sem acentuação e em maiúsculo.</returns>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            // FormD splits an accented letter into the base letter plus a combining mark, and the
            // mark is dropped, so "Ó" becomes "O". The result is used only for comparisons.
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objSaida = new StringBuilder();

            foreach (char cCaractere in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    objSaida.Append(cCaractere);
                }
            }

            return objSaida.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        #endregion
    }
}
