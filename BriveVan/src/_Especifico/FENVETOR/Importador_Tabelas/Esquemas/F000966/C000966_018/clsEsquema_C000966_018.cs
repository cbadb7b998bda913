using BriveVan.Objetos;
using System.Collections.Generic;
using System;
using DevExpress.Spreadsheet;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_018
{
    /// <summary>
    /// Esquema de importação de tabela de preços para o fornecedor FENVETOR.
    /// Layout: tabela de preços de fábrica de mesas de jantar, distribuída em blocos.
    /// </summary>
    public class clsEsquema_C000966_018 : IEsquema
    {
        /// <summary>Código do esquema de importação.</summary>
        public const string cntCodigo = "000966_018";

        /// <summary>
        /// Matched first by exact name, trimmed and ignoring case. Pegar_Planilha falls back to any
        /// sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// The trailing space is part of the test. A group label must normalize to "BASE " followed
        /// by more text to open a block of base prices, and every base description starts with this
        /// prefix.
        /// </summary>
        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        /// <summary>
        /// These fragments carry their own spaces and comma. Limpar collapses the doubled spaces
        /// after they are joined.
        /// </summary>
        private const string cntTampo_Fixo = ", TAMPO REDONDO ";
        private const string cntTampo_Giratorio = " C/ TAMPO REDONDO SISTEMA GIRATORIO ";
        private const string cntTampo_Cristal = "LACA C/ ";
        /// <summary>
        /// Every row gets this height, base rows included.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        /// <summary>
        /// Base material used for a swivel system row whose description column is empty.
        /// </summary>
        private const string cntBase_Giratorio = "INOX";

        /// <summary>
        /// Captures the number after Ø, with one optional dot or comma decimal part; e.g. "Ø 1,20
        /// m" gives "1,20".
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Keeps only the first token after the words, so "Sistema Giratório 360 graus" gives
        /// "360". Both the Ó and O spellings match.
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

            // Group labels are read only from the leftmost used column.
            int iColuna_Descricao = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();
            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            string sBase_Giratorio = string.Empty;
            bool bBloco_Base = false;

            // Rows are read in order. Group, system and finish headers set on earlier rows apply
            // to every later price row until they are replaced.
            for (int i = objIntervalo.TopRowIndex; i <= objIntervalo.BottomRowIndex; i++)
            {
                string sDescricao = Pegar_Texto(objPlanilha, i, iColuna_Descricao);
                // A non-empty description opens a new group and clears the system, so a swivel
                // system never carries into the next group. The swivel base material is not
                // cleared here and stays until the next system row.
                if (sDescricao.Length > 0)
                {
                    sGrupo = sDescricao;
                    sSistema = string.Empty;
                    bBloco_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sMedida = Pegar_Texto(objPlanilha, i, iColuna_Medidas);

                // Tested before the diameter, so a system row is never read as prices. The
                // continue means numbers on that row produce nothing.
                Match objMatch_Sistema = myRegex_Sistema.Match(sMedida);
                if (objMatch_Sistema.Success)
                {
                    sSistema = objMatch_Sistema.Groups["sistema"].Value.Trim();
                    // The system row's own description, when present, becomes the base material;
                    // otherwise INOX is used.
                    sBase_Giratorio = sDescricao.Length > 0 ? sDescricao : cntBase_Giratorio;
                    bBloco_Base = false;
                    continue;
                }

                // A diameter row always ends a base block, even one opened by this same row's
                // description.
                Match objMatch_Diametro = myRegex_Diametro.Match(sMedida);
                if (objMatch_Diametro.Success)
                {
                    bBloco_Base = false;

                    double? dLargura = Converter_Metro_Centimetro(objMatch_Diametro.Groups["diametro"].Value);

                    // The list is empty until the first header row, so diameter rows above it
                    // yield no products.
                    foreach (clsAcabamento objAcabamento in objAcabamentos)
                    {
                        double? dCusto = Pegar_Numero(objPlanilha, i, objAcabamento.Coluna);
                        if (dCusto == null) continue;

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, sBase_Giratorio, objAcabamento.Rotulo);
                        objLinha.Largura = dLargura;
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = dCusto;

                        objRetorno.Add(objLinha);
                    }
                }
                else if (bBloco_Base)
                {
                    // Inside a base block, each numeric cell right of the measure column on a row
                    // without a diameter becomes one base row.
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
            // workbook order wins.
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
            // The scan goes row by row, left to right. The column of the first Ø cell from the top
            // becomes the measure column for the whole sheet.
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

            // Finishes are only taken from columns right of the measure column. The stored index
            // is where prices are read on later rows.
            for (int j = iColuna_Medidas + 1; j <= objIntervalo.RightColumnIndex; j++)
            {
                // Numeric header cells are ignored, so a price row never becomes a header.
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
            // Only the top row of the used range is searched. The first non-empty, non-numeric
            // cell gives the name, which is used as both product name and supplier reference.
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

            // DisplayText is the formatted value. Line breaks and runs of spaces inside a cell
            // collapse to one space.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Pega o valor numérico de uma célula.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // A price stored as text returns null and is skipped like an empty cell.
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
                objLinha.Descricao_Acabamento = Limpar(cntRotulo_Base + sMaterial);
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
            // The material label sits below its price in the same column, and empty cells are
            // skipped. If a numeric cell comes first there is no label, and the description
            // becomes just "BASE" after Limpar.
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
        /// Para sistema giratório, combina a base e o sistema do cabeçalho com o tampo da linha.
        /// Para base fixa, usa o material do próprio bloco e o rótulo da coluna.
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sBase_Giratorio, string sAcabamento)
        {
            // Example: base "INOX", system "360" and finish "Preto" give "BASE INOX C/ TAMPO
            // REDONDO SISTEMA GIRATORIO 360 PRETO".
            if (sSistema.Length > 0)
            {
                return Limpar(cntRotulo_Base + sBase_Giratorio + cntTampo_Giratorio + sSistema + " " + sAcabamento);
            }

            // Example: group "Latão / Madeira" and finish "Cristal Branco" give "BASE LATÃO, TAMPO
            // REDONDO LACA C/ CRISTAL BRANCO".
            return Limpar(cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo_Fixo + Montar_Tampo(sAcabamento));
        }

        /// <summary>
        /// Pega a primeira parte do grupo, usada como material da base (LATÃO / MADEIRA).
        /// </summary>
        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            // A group without a slash is used whole, and an empty group gives an empty string.
            return sGrupo.Split('/')[0].Trim();
        }

        /// <summary>
        /// Monta o rótulo do tampo, identificando o acabamento cristal.
        /// </summary>
        private static string Montar_Tampo(string sAcabamento)
        {
            // Compared on the accent-free uppercase form. The label itself is appended as written.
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
            // Replacing the comma lets "1,20" parse under the invariant culture.
            if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out d) == false)
            {
                return null;
            }

            // The value is always taken as metres: 1.2 gives 120 and 0.9 gives 90.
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

            // FormD splits a letter such as "Ç" into "C" plus a combining mark, and the loop drops
            // the mark. The result is used only for comparisons.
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
