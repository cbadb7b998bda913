/*
 * Decides, per branch and per tax (ICMS, IPI, PIS, COFINS), whether an incoming purchase's tax
 * credit may lower cost, and computes the values a cost formula uses for one entry item. Carregar
 * reads a movement type's branches from a stored procedure, runs Situacao_Credito for each tax and
 * keeps the result in each Filial, then builds warnings where the branch registry disagrees with
 * the type. Avisos_Formula compares those stored situations with the tokens a formula uses.
 * Custo_Entrada_Item applies the same Situacao_Credito rule to a single item, feeds its token
 * values to Custo_Formula and rounds the result.
 */
using CALTARIX;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento {

    /// <summary>
    /// Leitura dos tributos que a empresa recupera em cada filial, medidos na nota de entrada.
    /// </summary>
    public static class Custo_Credito_Filial {
        /// <summary>
        /// Regime codes as read from the column site_cod_reg_trib; Situacao_Credito and
        /// Descrever_Regime compare against them after trimming.
        /// </summary>
        public const string cntRegime_Simples = "1";
        public const string cntRegime_Simples_Excesso = "2";
        public const string cntRegime_Normal = "3";
        public const string cntRegime_MEI = "4";

        public static string Descrever_Regime(string sRegime) {
            // Null becomes empty and spaces are trimmed, so " 3 " reads as the normal regime. Any
            // code outside 1 to 4, including empty, gives "Não informado", and Carregar relies on
            // that text to detect a missing regime.
            switch ((sRegime ?? string.Empty).Trim()) {
                case cntRegime_Simples: return "Simples Nacional";
                case cntRegime_Simples_Excesso: return "Simples, excesso de sublimite";
                case cntRegime_Normal: return "Regime normal";
                case cntRegime_MEI: return "MEI";
                default: return "Não informado";
            }
        }

        /// <summary>
        /// Crédito disponível na filial: Simples e MEI nunca aproveitam crédito, e o excesso de sublimite
        /// só aproveita o de ICMS.
        /// </summary>
        public static eSituacao Situacao_Credito(string sRegime,
                                                 eImposto Imposto,
                                                 bool bTipo_Credita,
                                                 decimal dAliquota_Filial) {
            // Rules are checked in order and the first match wins, so the regime overrides the
            // type flag. With regime "2", ICMS and the flag set, the result is Credita. With
            // regime "2" and PIS, it is Simples_Nacional whatever the flag. With regime "3", PIS
            // flagged and aliquot 0, it is Filial_Sem_Aliquota. An unknown or empty regime skips
            // the first two rules and falls through to the type flag.
            sRegime = (sRegime ?? string.Empty).Trim();

            if (sRegime == cntRegime_Simples || sRegime == cntRegime_MEI) return eSituacao.Simples_Nacional;
            else if (sRegime == cntRegime_Simples_Excesso && Imposto != eImposto.ICMS) return eSituacao.Simples_Nacional;
            else if (!bTipo_Credita) return eSituacao.Tipo_Nao_Credita;
            else if ((Imposto == eImposto.PIS || Imposto == eImposto.COFINS) &&
                     dAliquota_Filial <= decimal.Zero) return eSituacao.Filial_Sem_Aliquota;
            else return eSituacao.Credita;
        }

        /// <summary>
        /// Maps each tax to its formula token; any value other than ICMS, IPI or PIS yields the
        /// COFINS token. Avisos_Formula uses it to match tokens read from the formula.
        /// </summary>
        private static string Token(eImposto Imposto) {
            switch (Imposto) {
                case eImposto.ICMS: return "@ICMS_CREDITO";
                case eImposto.IPI: return "@IPI_CREDITO";
                case eImposto.PIS: return "@PIS_CREDITO";
                default: return "@COFINS_CREDITO";
            }
        }

        public enum eImposto { ICMS, IPI, PIS, COFINS }
        /// <summary>
        /// Credita is the only situation in which a credit reduces cost. The other three all mean
        /// zero and differ only in the reason shown in the grid.
        /// </summary>
        public enum eSituacao { Credita, Tipo_Nao_Credita, Filial_Sem_Aliquota, Simples_Nacional }

        /// <summary>
        /// One branch row for a movement type, filled by Carregar. mySituacao must hold all four
        /// taxes before Situacao or any GridCol_ tax column is read, because both index the
        /// dictionary directly and a missing key throws.
        /// </summary>
        public class Filial {

            public string Filial_ID { get; internal set; } = string.Empty;
            public string Nome { get; internal set; } = string.Empty;
            public string Regime { get; internal set; } = string.Empty;
            public decimal Aliquota_PIS { get; internal set; }
            public decimal Aliquota_COFINS { get; internal set; }

            /// <summary>
            /// Situation per tax, computed once in Carregar from the regime, the type flag and the
            /// branch aliquot.
            /// </summary>
            internal Dictionary<eImposto, eSituacao> mySituacao = new Dictionary<eImposto, eSituacao>();

            public eSituacao Situacao(eImposto Imposto) => mySituacao[Imposto];

            // Colunas de grid: a alíquota aqui é sempre a da filial

            public string GridCol_Filial => Filial_ID + " - " + Nome;
            /// <summary>
            /// Regime column text; codes outside 1 to 4 show as "Não informado".
            /// </summary>
            public string GridCol_Regime => Descrever_Regime(Regime);
            public string GridCol_ICMS => Descrever(eImposto.ICMS);
            public string GridCol_IPI => Descrever(eImposto.IPI);
            public string GridCol_PIS => Descrever(eImposto.PIS);
            public string GridCol_COFINS => Descrever(eImposto.COFINS);

            private string Descrever(eImposto Imposto) {
                switch (mySituacao[Imposto]) {
                    case eSituacao.Credita:
                        // PIS and COFINS show the branch aliquot in pt-BR format, so 1.65 becomes
                        // "Credita 1,65%". ICMS and IPI credit the amount highlighted on the
                        // invoice, so no rate is shown.
                        if (Imposto == eImposto.PIS) return "Credita " + Aliquota_PIS.ToString("N2", CultureInfo.GetCultureInfo("pt-BR")) + "%";
                        else if (Imposto == eImposto.COFINS) return "Credita " + Aliquota_COFINS.ToString("N2", CultureInfo.GetCultureInfo("pt-BR")) + "%";
                        else return "Credita o destacado";
                    case eSituacao.Tipo_Nao_Credita: return "Zero: o tipo não credita";
                    case eSituacao.Filial_Sem_Aliquota: return "Zero: filial sem alíquota";
                    // Only Simples_Nacional reaches this default.
                    default: return "Zero: Simples Nacional";
                }
            }
        }

        /// <summary>
        /// Returns the error instead of throwing; on failure the lists may already hold the rows
        /// processed before it. A connection passed in is left open for the caller, while one
        /// created here is closed in finally.
        /// </summary>
        public static Exception Carregar(int iMoty_ID,
                                         out List<Filial> listFiliais,
                                         out List<string> listAvisos,
                                         ConexaoSqlClient objConexao = null) {
            listFiliais = new List<Filial>();
            listAvisos = new List<string>();

            // Marks that the connection belongs to this call, so finally closes only a connection
            // opened here.
            bool bNovaConexao = false;

            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNovaConexao = true;
                }

                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Tipo_Movimento_Custo_Filiais");
                objSp.Adicionar_Parametro("@moty_id", SqlDbType.Int, iMoty_ID, false);

                objConexao.Carregar_Stored_Procedure(objSp);

                // Only the first result table is read; each row is one branch together with the
                // movement type's credit flags.
                foreach (DataRow objLinha in objSp.Retorno_DataSet.Tables[0].Rows) {

                    Filial objFilial = new Filial() {
                        Filial_ID = objLinha["site_site"].ToString().Trim(),
                        Nome = objLinha["site_desc"].ToString(),
                        Regime = objLinha["site_cod_reg_trib"].ToString(),
                        Aliquota_PIS = Convert.ToDecimal(objLinha["site_aliquota_pis"]),
                        Aliquota_COFINS = Convert.ToDecimal(objLinha["site_aliquota_cofins"]),
                    };

                    // dicTipo holds the type's credit flags, which alone drive the situation;
                    // dicFilial holds the branch's own credit flags and is used only to build
                    // warnings.
                    Dictionary<eImposto, bool> dicTipo = new Dictionary<eImposto, bool> {
                        { eImposto.ICMS, Convert.ToBoolean(objLinha["moty_calc_icms"]) },
                        { eImposto.IPI, Convert.ToBoolean(objLinha["moty_calc_ipi"]) },
                        { eImposto.PIS, Convert.ToBoolean(objLinha["moty_calc_pis"]) },
                        { eImposto.COFINS, Convert.ToBoolean(objLinha["moty_calc_cofins"]) },
                    };

                    Dictionary<eImposto, bool> dicFilial = new Dictionary<eImposto, bool> {
                        { eImposto.ICMS, Convert.ToBoolean(objLinha["site_aproveita_cred_icms"]) },
                        { eImposto.IPI, Convert.ToBoolean(objLinha["site_aproveita_cred_ipi"]) },
                        { eImposto.PIS, Convert.ToBoolean(objLinha["site_aproveita_cred_pis"]) },
                        { eImposto.COFINS, Convert.ToBoolean(objLinha["site_aproveita_cred_cofins"]) },
                    };

                    // mySituacao is filled here, before GridCol_Filial and the LINQ filters below
                    // call Situacao; otherwise their lookups would throw.
                    foreach (eImposto eImp in dicTipo.Keys) {
                        // Only PIS and COFINS carry a branch aliquot. ICMS and IPI pass zero,
                        // which Situacao_Credito ignores for them.
                        decimal dAliquota_Filial = eImp == eImposto.PIS ? objFilial.Aliquota_PIS
                                                   : eImp == eImposto.COFINS ? objFilial.Aliquota_COFINS
                                                   : decimal.Zero;

                        objFilial.mySituacao[eImp] = Situacao_Credito(objFilial.Regime,
                                                                      eImp,
                                                                      dicTipo[eImp],
                                                                      dAliquota_Filial);
                    }

                    listFiliais.Add(objFilial);

                    string sFilialDescricao = "A filial " + objFilial.GridCol_Filial;

                    // Taxes blocked by the regime while the type or the branch is still marked to
                    // credit them. Under regime "2", ICMS is not blocked, so it never appears
                    // here.
                    List<string> listConflitoSimples = dicTipo.Keys
                                                               .Where(i => objFilial.Situacao(i) == eSituacao.Simples_Nacional
                                                                        && (dicTipo[i] || dicFilial[i]))
                                                               .Select(i => i.ToString()).ToList();

                    if (listConflitoSimples.Count > 0)
                        listAvisos.Add(sFilialDescricao + " é do " + Descrever_Regime(objFilial.Regime)
                            + " e o tipo ou o cadastro da filial está marcado para creditar "
                            + string.Join(", ", listConflitoSimples)
                            + ". No custo esse crédito vale zero, porque o regime não permite. Confira o tipo de movimento e o cadastro da filial.");

                    // Also fires for a filled but unknown code such as "9", because
                    // Descrever_Regime returns "Não informado" for it; Situacao_Credito then
                    // decides from the type flag alone.
                    if (string.IsNullOrWhiteSpace(objFilial.Regime) || Descrever_Regime(objFilial.Regime) == "Não informado")
                        listAvisos.Add(sFilialDescricao + " está sem regime tributário no cadastro. O crédito segue só o tipo de movimento. Informe o regime no cadastro da filial.");

                    // Taxes the type credits while the branch registry says not to; the cost still
                    // follows the type, so the warning only flags the mismatch.
                    List<string> listConflitoCadastro = dicTipo.Keys
                                                                .Where(i => objFilial.Situacao(i) == eSituacao.Credita
                                                                         && !dicFilial[i])
                                                                .Select(i => i.ToString()).ToList();

                    if (listConflitoCadastro.Count > 0)
                        listAvisos.Add(sFilialDescricao + " está marcada para não aproveitar crédito de "
                            + string.Join(", ", listConflitoCadastro)
                            + ", mas o tipo credita. O custo segue o tipo de movimento. Confira qual dos dois está certo.");
                }

                return null;
            } catch (Exception excErro) {
                return excErro;
            } finally {
                // Closes only when this call opened the connection and it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bNovaConexao) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Avisos da fórmula de custo com base nos créditos do tipo de movimento pela grade de filial:
        /// créditos que valem zero em todas as filiais e créditos que a fórmula não desconta.
        /// </summary>
        public static List<string> Avisos_Formula(string sFormula, List<Filial> listFiliais) {
            List<string> listAvisos = new List<string>();

            // An empty grid gives no warnings; otherwise "zero in all branches" would be true for
            // every token.
            if (listFiliais == null || listFiliais.Count == 0) return listAvisos;

            // If Pegar_Tokens_Usados returns anything but null, the list stays empty.
            if (Custo_Formula.Pegar_Tokens_Usados(sFormula, out List<string> listTokens) != null) return listAvisos;

            // A formula that uses @CUSTO_MEDIO gets no credit warnings at all.
            if (listTokens.Contains("@CUSTO_MEDIO")) return listAvisos;

            foreach (eImposto Imposto in Enum.GetValues(typeof(eImposto))) {
                string sToken = Token(Imposto);

                // Branches where this tax actually reduces cost.
                List<Filial> listCredito = listFiliais.Where(f => f.Situacao(Imposto) == eSituacao.Credita).ToList();

                // A token that is used but credited nowhere contributes zero. The reverse case is
                // flagged only when the formula uses @TOTAL_PRODUTO. For example, PIS credited at
                // branches 01 and 02 with no @PIS_CREDITO in the formula gives one warning naming
                // "01, 02".
                if (listTokens.Contains(sToken) && listCredito.Count == 0) {
                    listAvisos.Add(sToken + " vale zero em todas as filiais deste tipo (veja a grade Créditos por filial). Ele não muda o custo.");
                }
                else if (!listTokens.Contains(sToken) && listCredito.Count > 0 && listTokens.Contains("@TOTAL_PRODUTO")) {
                    listAvisos.Add(string.Format(
                        "O tipo credita {0} em {1}, mas a fórmula não desconta {2}. O custo fica com o imposto que foi creditado.",
                        Imposto,
                        string.Join(", ", listCredito.Select(f => f.Filial_ID)),
                        sToken));
                }
            }

            // These two tokens are always zero in Custo_Entrada_Item.Valores, so any formula using
            // them gets this note.
            if (listTokens.Contains("@IBS_CREDITO") || listTokens.Contains("@CBS_CREDITO")) {
                listAvisos.Add("@IBS_CREDITO e @CBS_CREDITO valem zero até o cálculo de IBS e CBS entrar na entrada de documentos.");
            }

            return listAvisos;
        }
    }

    /// <summary>
    /// One entry-invoice item holding its amounts, the branch regime and aliquots, and the type's
    /// credit flags; Calcular turns it into a total and a unit cost through a formula.
    /// </summary>
    public class Custo_Entrada_Item {

        /// <summary>
        /// CFOP codes that start with 3 after trimming count as import; null or blank does not.
        /// </summary>
        public static bool CFOP_Importacao(string sCFOP) => !string.IsNullOrWhiteSpace(sCFOP) && sCFOP.Trim().StartsWith("3");

        public bool Importacao { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Unitario { get; set; }
        public decimal ICMS_Destacado { get; set; }
        public decimal IPI_Destacado { get; set; }
        public decimal ICMS_ST { get; set; }
        public decimal Frete { get; set; }
        public decimal Seguro { get; set; }
        public decimal Despesas { get; set; }
        public decimal Desconto { get; set; }
        public decimal Diferenca_ICMS_Percentual { get; set; }
        public decimal? Custo_Medio_Unitario { get; set; }
        /// <summary>
        /// Uses the default Math.Round, which is banker's rounding: 3 × 10.555 = 31.665 gives
        /// 31.66.
        /// </summary>
        public decimal Total_Produto => Math.Round(Quantidade * Unitario, 2);
        /// <summary>
        /// When set, credits come straight from the booked values and all regime and type rules are
        /// skipped.
        /// </summary>
        public bool Nota_Validada { get; set; }
        public decimal Credito_ICMS_Escriturado { get; set; }
        public decimal Credito_IPI_Escriturado { get; set; }
        public decimal Credito_PIS_Escriturado { get; set; }
        public decimal Credito_COFINS_Escriturado { get; set; }
        /// <summary>
        /// Credit amounts entered for imports; used only for PIS and COFINS when Importacao is set.
        /// </summary>
        public decimal Credito_PIS_Informado { get; set; }
        public decimal Credito_COFINS_Informado { get; set; }
        public string Filial_Regime { get; set; } = string.Empty;
        public decimal Filial_Aliquota_PIS { get; set; }
        public decimal Filial_Aliquota_COFINS { get; set; }
        public bool Tipo_Credita_ICMS { get; set; }
        public bool Tipo_Credita_IPI { get; set; }
        public bool Tipo_Credita_PIS { get; set; }
        public bool Tipo_Credita_COFINS { get; set; }

        public Dictionary<string, decimal> Valores() {
            decimal dTotal_Produto = Total_Produto;

            decimal dIcms_Credito = Credito(Custo_Credito_Filial.eImposto.ICMS, decimal.Zero);

            // PIS and COFINS share one base, which already subtracts the ICMS credit.
            decimal dBase_PIS_COFINS = Base_Credito_PIS_COFINS();

            decimal dPis_Credito = Credito(Custo_Credito_Filial.eImposto.PIS, dBase_PIS_COFINS);
            decimal dCofins_Credito = Credito(Custo_Credito_Filial.eImposto.COFINS, dBase_PIS_COFINS);

            // For @ACRESCIMO_ICMS, a total of 1000 with a 4 percent difference gives 40.00.
            return new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase) {
                { "@TOTAL_PRODUTO", dTotal_Produto },
                { "@QUANTIDADE", Quantidade },
                { "@ICMS_DESTACADO", ICMS_Destacado },
                { "@IPI_DESTACADO", IPI_Destacado },
                { "@ICMS_ST", ICMS_ST },
                { "@FCP_ST", decimal.Zero },
                { "@ICMS_CREDITO", dIcms_Credito },
                { "@IPI_CREDITO", Credito(Custo_Credito_Filial.eImposto.IPI, decimal.Zero) },
                { "@PIS_CREDITO", dPis_Credito },
                { "@COFINS_CREDITO", dCofins_Credito },
                { "@IBS_CREDITO", decimal.Zero },
                { "@CBS_CREDITO", decimal.Zero },
                { "@FRETE", Frete },
                { "@SEGURO", Seguro },
                { "@DESPESAS", Despesas },
                { "@DESCONTO", Desconto },
                { "@ACRESCIMO_ICMS", Math.Round(dTotal_Produto * Diferenca_ICMS_Percentual / 100m, 2) },
                { "@CUSTO_MEDIO", Math.Round(Custo_Medio_Unitario.GetValueOrDefault() * Quantidade, 2) },
            };
        }

        /// <summary>
        /// Base do crédito de PIS e COFINS: total do produto com frete, seguro e despesas, menos o desconto
        /// e o crédito de ICMS.
        /// </summary>
        public decimal Base_Credito_PIS_COFINS()
            => Math.Max(Total_Produto + Frete + Seguro + Despesas - Desconto - Credito(Custo_Credito_Filial.eImposto.ICMS, decimal.Zero), decimal.Zero);

        /// <summary>
        /// Returns the credit for one tax. dBase_PIS_COFINS matters only for PIS and COFINS outside
        /// import; callers pass zero for ICMS and IPI.
        /// </summary>
        private decimal Credito(Custo_Credito_Filial.eImposto Imposto, decimal dBase_PIS_COFINS) {
            // A validated invoice returns the booked credits as they are, even for Simples
            // branches.
            if (Nota_Validada) {
                switch (Imposto) {
                    case Custo_Credito_Filial.eImposto.ICMS: return Credito_ICMS_Escriturado;
                    case Custo_Credito_Filial.eImposto.IPI: return Credito_IPI_Escriturado;
                    case Custo_Credito_Filial.eImposto.PIS: return Credito_PIS_Escriturado;
                    default: return Credito_COFINS_Escriturado;
                }
            }

            bool bTipo_Credita;
            decimal dAliquota_Filial;

            // ICMS and IPI have no branch aliquot, so zero is passed, and Situacao_Credito does
            // not look at it for them.
            switch (Imposto) {
                case Custo_Credito_Filial.eImposto.ICMS: bTipo_Credita = Tipo_Credita_ICMS; dAliquota_Filial = decimal.Zero; break;
                case Custo_Credito_Filial.eImposto.IPI: bTipo_Credita = Tipo_Credita_IPI; dAliquota_Filial = decimal.Zero; break;
                case Custo_Credito_Filial.eImposto.PIS: bTipo_Credita = Tipo_Credita_PIS; dAliquota_Filial = Filial_Aliquota_PIS; break;
                default: bTipo_Credita = Tipo_Credita_COFINS; dAliquota_Filial = Filial_Aliquota_COFINS; break;
            }

            // PIS e COFINS na importacao: o credito e o valor informado

            bool bImportacao = Importacao && (Imposto == Custo_Credito_Filial.eImposto.PIS || Imposto == Custo_Credito_Filial.eImposto.COFINS);
            // For ICMS and IPI this reads the COFINS value, but it is used only when bImportacao
            // is true, which requires PIS or COFINS.
            decimal dInformado = Imposto == Custo_Credito_Filial.eImposto.PIS ? Credito_PIS_Informado : Credito_COFINS_Informado;

            if (bImportacao) {
                // An import with no informed credit gives zero before any regime check.
                if (dInformado <= decimal.Zero) return decimal.Zero;
                // A positive aliquot lets the import pass the Filial_Sem_Aliquota rule even when
                // the branch has none. The value itself is unused, since the informed amount is
                // returned below.
                dAliquota_Filial = decimal.One;
            }

            Custo_Credito_Filial.eSituacao eSituacao = Custo_Credito_Filial.Situacao_Credito(Filial_Regime,
                                                                                              Imposto,
                                                                                              bTipo_Credita,
                                                                                              dAliquota_Filial);

            if (eSituacao != Custo_Credito_Filial.eSituacao.Credita) return decimal.Zero;

            // The import credit is the informed amount, not a rate applied to the base.
            if (bImportacao) return dInformado;

            switch (Imposto) {
                // ICMS and IPI credit the whole highlighted amount.
                case Custo_Credito_Filial.eImposto.ICMS: return ICMS_Destacado;
                case Custo_Credito_Filial.eImposto.IPI: return IPI_Destacado;
                // A total of 1000 plus freight of 50, minus an ICMS credit of 180, gives a base of
                // 870. At 1.65 percent that is 14.355, which banker's rounding makes 14.36.
                default: return Math.Round(Math.Max(dBase_PIS_COFINS, decimal.Zero) * dAliquota_Filial / 100m, 2);
            }
        }

        /// <summary>
        /// Errors are returned, not thrown. The unit cost stays zero unless the formula succeeds
        /// and the quantity is positive.
        /// </summary>
        public System.Exception Calcular(string sFormula, out decimal dCusto_Total, out decimal dCusto_Unitario) {
            dCusto_Unitario = decimal.Zero;

            System.Exception excErro = Custo_Formula.Calcular(sFormula, Valores(), out dCusto_Total);

            if (excErro != null) return excErro;

            // The total is rounded before the division, so the unit cost is derived from the
            // rounded total.
            dCusto_Total = Math.Round(dCusto_Total, 2);

            // A zero or negative quantity leaves the unit cost at zero instead of dividing. A
            // total of 150.00 over 7 units gives 21.4286.
            if (Quantidade > decimal.Zero) dCusto_Unitario = Math.Round(dCusto_Total / Quantidade, 4);

            return null;
        }
    }
}
