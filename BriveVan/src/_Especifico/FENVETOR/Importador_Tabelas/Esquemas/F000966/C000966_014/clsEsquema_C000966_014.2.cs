using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_014
{
    /// <summary>
    /// Esquema FENVETOR dos "Preços Fábrica" de mesas de jantar em formato de mapa base/tampo.
    /// Formato da grade:
    /// - a linha 1 traz o nome do produto de cada coluna (ex.: "TUA");
    /// - a primeira coluna traz o grupo ("BASE TAMPO REDONDO (Tampo 69/79/ 89)",
    ///   "BASE EXCL TAMPO REDONDO (Tampo 98/98)" ou "BASE INOX LACA TAMPO GIRATORIO Ø70 inclusos 2 pés");
    /// - na coluna das medidas estão as medidas, os sistemas ("SISTEMA GIRATORIO 120") e, nas colunas seguintes,
    ///   os acabamentos ("INOX ESC") e os custos.
    /// As bases não têm medida no mapa e entram com altura padrão de 75 cm e sem largura. Cada tampo
    /// giratório sai da mesma planilha com a medida informada e o acabamento do sistema correspondente.
    /// </summary>
    public class clsEsquema_C000966_014 : IEsquema
    {
        /// <summary>
        /// Key that identifies this layout to the importer.
        /// </summary>
        public const string cntCodigo = "000966_014";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntRotulo_Base = "BASE ";
        private const string cntPrefixo_Tampo = "BASE INOX TAMPO REDONDO ";
        private const string cntPrefixo_Giratorio = "BASE INOX LACA TAMPO GIRATORIO ";
        private const double cntAltura_Padrao = 75;
        private static readonly Regex myRegex_Diametro = new Regex("Ø\\s*(?<diametro>\\d+(?:[.,]\\d+)?)", RegexOptions.IgnoreCase);
        private static readonly Regex myRegex_Sistema = new Regex("SISTEMA\\s+GIRAT[ÓO]RIO\\s+(?<sistema>\\S+)", RegexOptions.IgnoreCase);

        #region Métodos
        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Walks the sheet top to bottom as a state machine. The group, the system and the finish
        /// list set on earlier rows apply to the rows below them, so row order in the sheet
        /// matters.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstResultado = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            // The measure column is the column of the first "Ø" cell found scanning row by row.
            // Finish and cost columns are taken to its right.
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            // Coluna onde ficam os grupos das bases.
            int iColuna_Grupos = objIntervalo.LeftColumnIndex;
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);
            List<clsAcabamento> lstAcabamentos = new List<clsAcabamento>();
            string sGrupo_Base = String.Empty;
            string sSistema = String.Empty;

            // Starts at the top of the used range, because groups and finish rows can come before
            // the first measure.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sGrupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Grupos);
                if (sGrupo.Length > 0)
                {
                    // A new group clears the system, so a swivel system never carries over into
                    // the next group.
                    sGrupo_Base = sGrupo;
                    sSistema = String.Empty;
                }

                // A row can be a system, a measure, a base group or a finish row. The checks run
                // in that order, so a group row that also has a "Ø" is treated as a top.
                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // Linha do sistema giratório ("SISTEMA GIRATORIO 120"): define o acabamento dos tampos que vêm abaixo.
                Match mcSistema = myRegex_Sistema.Match(sRotulo);
                if (mcSistema.Success)
                {
                    // Only the first token after the label is kept, for example "120" from
                    // "SISTEMA GIRATORIO 120".
                    sSistema = mcSistema.Groups["sistema"].Value.Trim();
                    continue;
                }

                Match mcDiametro = myRegex_Diametro.Match(sRotulo);
                // Costs are read from the columns of the last finish row. Before any finish row
                // exists the list is empty and no top row is emitted.
                if (mcDiametro.Success)
                {
                    double? val_Largura = Converter_Metro_Centimetro(mcDiametro.Groups["diametro"].Value);
                    foreach (clsAcabamento objAcabamento in lstAcabamentos)
                    {
                        double? val_Custo = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!val_Custo.HasValue) continue;

                        clsLinha_Destino objLinha_Destino = Montar_Linha(sNome_Produto, objContexto);
                        objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                        objLinha_Destino.Descricao_Acabamento = Montar_Descricao(sGrupo_Base, sSistema, objAcabamento.Rotulo);
                        objLinha_Destino.Largura = val_Largura;
                        objLinha_Destino.Altura = cntAltura_Padrao;
                        objLinha_Destino.Custo = val_Custo;

                        lstResultado.Add(objLinha_Destino);
                    }
                    continue;
                }

                // Linha do grupo da própria base: entra com o tipo específico de base.
                if (sGrupo.Length > 0 && Normalizar(sGrupo_Base).StartsWith(cntRotulo_Base))
                {
                    clsLinha_Destino objBase = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo_Base, sNome_Produto, objContexto);
                    if (objBase != null) lstResultado.Add(objBase);
                    continue;
                }

                // Linha dos acabamentos: o que estiver a partir da coluna de custo é acabamento de base ou de tampo.
                if (sGrupo.Length == 0)
                {
                    List<clsAcabamento> lstNova = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                    if (lstNova.Count > 0) lstAcabamentos = lstNova;
                }
            }

            return lstResultado;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }
            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Throws when the sheet has no "Ø" anywhere, because no column can then hold measures.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna))) return iColuna;
                }
            }
            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Apenas as células de texto a partir da coluna seguinte à das medidas entram como acabamento.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> lstResultado = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                // Numeric cells are costs, not labels, and must not become finish columns.
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText) continue;

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sRotulo.Length == 0) continue;

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;

                lstResultado.Add(objAcabamento);
            }
            return lstResultado;
        }

        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;
                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sNome_Produto.Length > 0) return sNome_Produto.ToUpper();
            }
            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return String.Empty;
            string sTexto = objCelula.DisplayText ?? String.Empty;

            // Une as quebras de linha do texto (ex.: "MANTER A MEDIDA REFERENTE\nA BASE TAMPO REDONDO").
            return Regex.Replace(sTexto, "\\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>Monta a linha da base com o primeiro custo encontrado após a coluna das medidas.</summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            // Bases have no measure, so Largura stays unset. When no numeric cell is found the
            // result is null and the caller adds nothing.
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? val_Custo = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (!val_Custo.HasValue) continue;

                clsLinha_Destino objLinha_Destino = Montar_Linha(sNome_Produto, objContexto);
                objLinha_Destino.Tipo_Produto = cntTipo_Produto_Base;
                objLinha_Destino.Descricao_Acabamento = sGrupo.ToUpper();
                objLinha_Destino.Altura = cntAltura_Padrao;
                objLinha_Destino.Custo = val_Custo;

                return objLinha_Destino;
            }
            return null;
        }

        /// <summary>
        /// Fills only the fields shared by tops and bases. The caller sets the type, description,
        /// sizes and cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha_Destino = new clsLinha_Destino();
            objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha_Destino.Nome_Produto = sNome_Produto;
            objLinha_Destino.Referencia_Fornecedor = sNome_Produto;
            objLinha_Destino.Linha_Produto = cntLinha_Produto;
            objLinha_Destino.Unidade = cntUnidade;

            return objLinha_Destino;
        }

        /// <summary>
        /// Tampo com sistema informa o sistema e o acabamento do tampo ("...TAMPO GIRATORIO 120 INOX POLIDO");
        /// tampo sem sistema usa o primeiro trecho do grupo e o acabamento do mapa.
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            // Group "BASE TAMPO REDONDO (Tampo 69/79/ 89)" with finish "INOX ESC" and no system
            // gives "BASE INOX TAMPO REDONDO BASE TAMPO REDONDO (TAMPO 69 INOX ESC". With system
            // "120" it gives "BASE INOX LACA TAMPO GIRATORIO 120 INOX ESC".
            string sDescricao = sSistema.Length > 0
                ? cntPrefixo_Giratorio + sSistema + " " + sAcabamento
                : cntPrefixo_Tampo + Pegar_Primeiro_Trecho_Do_Bloco(sGrupo) + " " + sAcabamento;

            return Regex.Replace(sDescricao, "\\s+", " ").Trim().ToUpper();
        }

        /// <summary>Trecho do grupo anterior à primeira barra.</summary>
        private static string Pegar_Primeiro_Trecho_Do_Bloco(string sGrupo)
        {
            // A group without a slash is returned whole.
            return sGrupo.Split('/')[0].Trim();
        }

        /// <summary>A grade informa as medidas em metros (ex.: 1.20); o catálogo usa centímetros.</summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double val_Metro;
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out val_Metro)) return null;

            return Math.Round(val_Metro * 100);
        }

        /// <summary>
        /// Used for comparisons only. Accents are dropped and the text is upper-cased.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) return String.Empty;
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder sbSemAcento = new StringBuilder();
            foreach (char chrCaracter in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(chrCaracter) == UnicodeCategory.NonSpacingMark) continue;
                sbSemAcento.Append(chrCaracter);
            }

            return sbSemAcento.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
        #endregion

        #region Estruturas internas
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
        #endregion
    }
}
