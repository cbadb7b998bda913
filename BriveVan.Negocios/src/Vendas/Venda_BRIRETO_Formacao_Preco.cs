/*
 * Computes sale prices by grossing up each line's cost: the cost is divided by one minus the sum
 * of the header percentages, ICMS and the line margin, and then by one minus the DIFAL rate.
 * Ler_Base runs a stored procedure that returns a default row and margin rows. Cabecalho_Padrao
 * fills the header percentages from that row, Carregar_Margens stores the per-list margins and a
 * fallback margin, and ICMS_DIFAL derives each line's ICMS and DIFAL rates. Each Linha reads the
 * header sum and Consumidor_Final through its Formacao reference, so those must be set before
 * Calcular runs. The totals then add up only the lines whose Motivo is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    public class Venda_BRIRETO_Formacao_Preco
    {
        private const string cntCUSTOMIZACAO = "BRIRETO";
        public const string cntDRTV_FORMACAO_PRECO = "DRTV_BRIRETO_FORMACAO_PRECO";

        public static bool Especifico
        {
            // True only when the logged-on company's customization ID, trimmed, equals
            // cntCUSTOMIZACAO ignoring case; a null company becomes an empty string and so gives
            // false.
            get => string.Equals(
                (GlobalUtil.Logon.Empresa?.ID_Customizacao ?? string.Empty).Trim(),
                cntCUSTOMIZACAO,
                StringComparison.OrdinalIgnoreCase);
        }

        public static clsRestricoes_Item Restricao()
        {
            // Builds a restriction that asks for authorization, tied to the directive in
            // cntDRTV_FORMACAO_PRECO, so a caller can require approval before prices are formed.
            return new clsRestricoes_Item
            {
                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                Descricao = "Formar o preço de venda dos itens requer autorização.",
                Diretiva = cntDRTV_FORMACAO_PRECO
            };
        }

        public decimal IRPJ
        {
            get;
            set;
        }

        public decimal CSLL
        {
            get;
            set;
        }

        public decimal PIS
        {
            get;
            set;
        }

        public decimal COFINS
        {
            get;
            set;
        }

        public decimal CPP
        {
            get;
            set;
        }

        public decimal IPI
        {
            get;
            set;
        }

        public decimal Comissoes
        {
            get;
            set;
        }

        public decimal Financeiro
        {
            get;
            set;
        }

        public decimal Frete
        {
            get;
            set;
        }

        public decimal Desp_Adm
        {
            get;
            set;
        }

        /// <summary>
        /// All ten header values are percentages of the price, not of the cost, because Conta
        /// divides by one minus their sum; Calcular adds ICMS and the line margin to this sum.
        /// </summary>
        public decimal Soma_Cabecalho => IRPJ + CSLL + PIS + COFINS + CPP + IPI + Comissoes + Financeiro + Frete + Desp_Adm;

        public bool Consumidor_Final
        {
            get;
            internal set;
        }

        /// <summary>
        /// Maps a list number to its margin percentage; lists missing from the map fall back to
        /// Margem_Outras in Margem_Da_Lista.
        /// </summary>
        internal Dictionary<int, decimal> Margens { get; } = new();

        internal decimal Margem_Outras
        {
            get;
            set;
        }

        public IEnumerable<int> Listas => Margens.Keys.OrderBy(l => l);

        public decimal Margem_Da_Lista(int iLista)
        {
            return Margens.TryGetValue(iLista, out decimal dMargem)
                ? dMargem
                : Margem_Outras;
        }

        /// <summary>
        /// Grosses up a cost in two steps. Example: cost 100 and soma 30 give a divisor of 0.7, so
        /// dSem_DIFAL is 142.857…; DIFAL 5 gives a divisor of 0.95, so dCom_DIFAL is 150.375…. If
        /// soma is 100 or more, both results are 0, since dCom_DIFAL is built from dSem_DIFAL.
        /// Nothing is rounded here.
        /// </summary>
        public static void Conta(decimal dCusto,
                                 decimal dSoma,
                                 decimal dDIFAL,
                                 out decimal dSem_DIFAL,
                                 out decimal dCom_DIFAL)
        {
            decimal dDivisor = 1 - dSoma / 100;
            dSem_DIFAL = dDivisor > 0
                ? dCusto / dDivisor
                : 0;

            decimal dDivisor_DIFAL = 1 - dDIFAL / 100;
            dCom_DIFAL = dDivisor_DIFAL > 0
                ? dSem_DIFAL / dDivisor_DIFAL
                : 0;
        }

        /// <summary>
        /// The line prices are stored, not computed on read, so this must run again after any
        /// change to the header values, the margins, ICMS, DIFAL, the quantities or the costs;
        /// otherwise the totals below read stale prices.
        /// </summary>
        public void Calcular()
        {
            foreach (var l in Linhas)
            {
                l.Calcular();
            }
        }

        public List<Linha> Linhas { get; } = new List<Linha>();

        /// <summary>
        /// This total and the next two sum only lines with Pode_Aplicar true, so excluded lines add
        /// nothing even if they hold values.
        /// </summary>
        public decimal Custo_Total => Linhas.Where(l => l.Pode_Aplicar).Sum(l => l.Custo_Total);

        public decimal Total => Linhas.Where(l => l.Pode_Aplicar).Sum(l => l.Total);

        public decimal Margem_Total => Linhas.Where(l => l.Pode_Aplicar).Sum(l => l.Margem_Valor);

        public decimal? Margem_Liquida_Percentual
        {
            get
            {
                // The base is quantity times the unrounded price without DIFAL, the same base
                // Margem_Valor uses. The result is therefore each line's Margem weighted by that
                // base: two lines with bases 100 and 300 and margins 10 and 20 give 70 / 400 × 100
                // = 17.5.
                decimal dBase = Linhas.Where(l => l.Pode_Aplicar).Sum(
                    l => l.Quantidade * l.Preco_Sem_DIFAL);

                // Null rather than zero when there are no applicable lines or every base is zero,
                // which avoids a division by zero.
                return dBase != 0
                    ? Margem_Total / dBase * 100
                    : null;
            }
        }

        /// <summary>
        /// Returns the codes of applicable lines whose rounded price is zero or negative, for
        /// example when the percentage sum reached 100 and Conta returned 0.
        /// </summary>
        public List<string> Precos_Zerados()
        {
            return Linhas.Where(
                l => l.Pode_Aplicar && l.Preco <= 0).Select(
                l => l.Codigo).ToList();
        }

        /// <summary>
        /// Reports a missing result by returning an exception rather than throwing it. The out
        /// values are set first, so on that path dados is null, margens is empty and dOutras is 0.
        /// </summary>
        internal static System.Exception Ler_Base(ConexaoSqlClient objConexao,
                                                  string sProduto_ID,
                                                  string sCliente_ID,
                                                  string sFilial_ID,
                                                  string sUF_Simulacao,
                                                  bool? bConsumidor_Final_Simulacao,
                                                  out DataRow dados,
                                                  out Dictionary<int, decimal> margens,
                                                  out decimal dOutras)
        {
            dados = null;
            margens = new Dictionary<int, decimal>();
            dOutras = default;

            var proc = new Stored_Procedure("sp_Negocios_Venda_BRIRETO_Formacao_Preco_Base");
            proc.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_ID ?? string.Empty);
            // A null or blank client goes to the procedure as DBNull.
            proc.Adicionar_Parametro("@cust_pkey", SqlDbType.Char,
                !string.IsNullOrWhiteSpace(sCliente_ID) ? sCliente_ID : DBNull.Value);
            proc.Adicionar_Parametro("@site", SqlDbType.VarChar, sFilial_ID ?? string.Empty);

            // The simulation UF and the final-consumer flag are sent only when given, so otherwise
            // the procedure receives neither parameter.
            if (!string.IsNullOrWhiteSpace(sUF_Simulacao))
            {
                proc.Adicionar_Parametro("@uf_simulacao", SqlDbType.VarChar, sUF_Simulacao.Trim());
            }

            if (bConsumidor_Final_Simulacao.HasValue)
            {
                proc.Adicionar_Parametro("@consumidor_final_simulacao", SqlDbType.Bit,
                    bConsumidor_Final_Simulacao.Value);
            }

            objConexao.Carregar_Stored_Procedure(proc);

            // The procedure must return at least two tables and the first must have a row; the
            // first row of table 0 holds the default values and table 1 holds the margins.
            if (proc.Retorno_DataSet.Tables.Count < 2 ||
                proc.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "Não foi possível ler os valores padrão da formação de preço.");
            }

            dados = proc.Retorno_DataSet.Tables[0].Rows[0];

            foreach (DataRow linha_margem in proc.Retorno_DataSet.Tables[1].Rows)
            {
                // A row with a null list sets the fallback margin; if several such rows arrive,
                // the last one wins.
                if (linha_margem["lista"] == DBNull.Value)
                {
                    dOutras = Convert.ToDecimal(linha_margem["margem"]);
                    continue;
                }

                // A repeated list number overwrites its earlier margin, so the last row for a list
                // wins.
                margens[Convert.ToInt32(linha_margem["lista"])] = Convert.ToDecimal(linha_margem["margem"]);
            }

            return null;
        }

        internal void Carregar_Margens(Dictionary<int, decimal> margens,
                                       decimal dOutras)
        {
            // Clearing first drops any list that is missing from the new map, so it no longer
            // keeps an old margin.
            Margens.Clear();

            foreach (var item in margens)
                Margens[item.Key] = item.Value;

            Margem_Outras = dOutras;
        }

        internal void Cabecalho_Padrao(DataRow dados)
        {
            // Numero turns a null column into 0, so a missing default simply leaves that
            // percentage out of Soma_Cabecalho.
            IRPJ = Numero(dados, "irpj");
            CSLL = Numero(dados, "csll");
            PIS = Numero(dados, "pis");
            COFINS = Numero(dados, "cofins");
            CPP = Numero(dados, "cpp");
            IPI = Numero(dados, "ipi");
            Comissoes = Numero(dados, "comissoes");
            Financeiro = Numero(dados, "financeiro");
            Frete = Numero(dados, "frete");
            Desp_Adm = Numero(dados, "desp_adm");
        }

        /// <summary>
        /// Within one state, ICMS is the destination's internal rate and DIFAL is 0. Between
        /// states, ICMS is the branch rate and DIFAL is the internal rate minus the interstate
        /// rate, floored at 0: internal 18 and interstate 12 give 6, while internal 7 and
        /// interstate 12 give 0.
        /// </summary>
        internal static void ICMS_DIFAL(DataRow dados,
                                       out decimal dICMS,
                                       out decimal dDIFAL)
        {
            decimal dAliquota_Interna = Numero(dados, "aliquota_interna_destino");

            if (!Interestadual(dados))
            {
                dICMS = dAliquota_Interna;
                dDIFAL = 0;
                return;
            }

            dICMS = Numero(dados, "icms_filial");
            dDIFAL = Math.Max(0, dAliquota_Interna - Numero(dados, "aliquota_interestadual"));
        }

        internal static bool Interestadual(DataRow dados)
        {
            // Compares the two UFs trimmed and ignoring case; a DBNull column becomes an empty
            // string, so two null UFs count as the same state.
            return !string.Equals(
                dados["uf_origem"].ToString().Trim(),
                dados["uf_destino"].ToString().Trim(),
                StringComparison.OrdinalIgnoreCase);
        }

        internal static decimal Numero(DataRow dados,
                                       string sCampo)
        {
            // Null and DBNull become 0; any other value goes through Convert.ToDecimal, which
            // throws if it cannot convert it.
            object valor = dados[sCampo];
            return valor != null && valor != DBNull.Value
                ? Convert.ToDecimal(valor)
                : 0;
        }

        /// <summary>
        /// One item being priced. Formacao must be set for Calcular to produce a price, since it
        /// supplies the header sum and the final-consumer choice.
        /// </summary>
        public class Linha
        {
            internal Venda_BRIRETO_Formacao_Preco Formacao
            {
                get;
                set;
            }

            public object Origem
            {
                get;
                internal set;
            }

            public string Codigo
            {
                get;
                internal set;
            } = string.Empty;

            public string Descricao
            {
                get;
                internal set;
            } = string.Empty;

            public decimal Quantidade
            {
                get;
                internal set;
            }

            public string Motivo
            {
                get;
                internal set;
            } = string.Empty;

            /// <summary>
            /// Any non-empty Motivo takes the line out of pricing and out of every total and check
            /// on the parent.
            /// </summary>
            public bool Pode_Aplicar => Motivo == string.Empty;

            public decimal Preco_Antes
            {
                get;
                internal set;
            }

            public int Lista
            {
                get;
                set;
            }

            public decimal Margem
            {
                get;
                set;
            }

            public decimal Preco_Tabela
            {
                get;
                internal set;
            }

            public decimal IPI_Compra
            {
                get;
                set;
            }

            public decimal ST_Compra
            {
                get;
                internal set;
            }

            public decimal ICMS
            {
                get;
                set;
            }

            public decimal DIFAL
            {
                get;
                set;
            }

            /// <summary>
            /// The table price raised by the purchase IPI and ST percentages: 100 with 10 and 5
            /// gives 115.
            /// </summary>
            public decimal Custo => Preco_Tabela * (1 + IPI_Compra / 100 + ST_Compra / 100);

            public decimal Preco_Sem_DIFAL { get; private set; }

            public decimal Preco_Com_DIFAL { get; private set; }

            public decimal Preco { get; private set; }

            /// <summary>
            /// Rounded to two decimals with midpoints away from zero, after multiplying by the
            /// already rounded Preco.
            /// </summary>
            public decimal Total => Math.Round(Quantidade * Preco, 2, MidpointRounding.AwayFromZero);

            /// <summary>
            /// Not rounded, and based on the price without DIFAL even when Preco holds the price
            /// with DIFAL.
            /// </summary>
            public decimal Margem_Valor => Quantidade * Preco_Sem_DIFAL * Margem / 100;

            public decimal Custo_Total => Quantidade * Custo;

            internal void Calcular()
            {
                // Excluded or unattached lines get all three prices reset to 0, so no earlier
                // price survives.
                if (!Pode_Aplicar || Formacao is null)
                {
                    Preco_Com_DIFAL = Preco_Sem_DIFAL = Preco = 0;
                    return;
                }

                Conta(Custo,
                    Formacao.Soma_Cabecalho + ICMS + Margem,
                    DIFAL,
                    out decimal dSem_DIFAL,
                    out decimal dCom_DIFAL);

                Preco_Sem_DIFAL = dSem_DIFAL;
                Preco_Com_DIFAL = dCom_DIFAL;
                // Only Preco is rounded, to two decimals with midpoints away from zero; the two
                // unrounded prices stay as they are for the margin figures. Final consumers get
                // the price that includes DIFAL.
                Preco = Math.Round(
                    Formacao.Consumidor_Final ? dCom_DIFAL : dSem_DIFAL,
                    2,
                    MidpointRounding.AwayFromZero);
            }
        }
    }
}
