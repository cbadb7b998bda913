/*
 * Splits a sale total into dated installments, either from a stored payment condition or from
 * installments the caller supplies. Desdobrar reads the condition header and lines through a
 * stored procedure. It routes IPI and ICMS ST into tax-only lines or embeds them in the first
 * common line, and splits the remaining value by the line percentages. It then dates each
 * installment with Vencimento and pushes the rounding remainder onto one installment. Both public
 * methods reset Avisos, report failure by returning an exception, and finish with _Numerar.
 * Holidays come from _Feriados, which uses Filial_ID, so that property should be set before either
 * split runs.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
    public class Venda_Parcelamento : ClasseBaseConexao
    {
        /// <summary>
        /// Codes read from the condition's desvio column; _Dias_Desvio compares them after trimming
        /// and upper-casing, so the stored case does not matter.
        /// </summary>
        public const string cntDesvio_Fora_Semana_Domingo = "DFS1";
        public const string cntDesvio_Fora_Semana_Segunda = "DFS2";
        public const string cntDesvio_Fora_Decendio = "DFD";
        public const string cntDesvio_Fora_Quinzena = "DFQ";
        public const string cntDesvio_Fora_Mes = "DFM";

        public string Filial_ID { get; set; } = string.Empty;
        /// <summary>
        /// Replaced by a new list at the start of each split, so it only holds warnings from the
        /// latest run; warnings never stop the split.
        /// </summary>
        public List<string> Avisos { get; private set; } = new List<string>();

        public Venda_Parcelamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Returns null on success, otherwise the validation message or any caught exception.
        /// parcelas is always assigned, but it may already hold some installments if an error is
        /// raised inside the loop.
        /// </summary>
        public Exception Desdobrar(string sCondicao_ID,
                                   Valores valores,
                                   DateTime dData_Base,
                                   out List<Parcela> parcelas)
        {
            parcelas = new List<Parcela>();
            Avisos = new List<string>();

            try
            {
                if (string.IsNullOrWhiteSpace(sCondicao_ID))
                {
                    return new MensagemInformativa_Exception("Informe a condição de pagamento para gerar as parcelas.");
                }

                if (valores == null)
                {
                    return new MensagemInformativa_Exception("Informe os valores do documento para gerar as parcelas.");
                }

                // The procedure is expected to return two tables: the condition header in table 0
                // and its installment lines in table 1. The lines are processed in the order the
                // procedure returns them.
                Stored_Procedure stoProc = new Stored_Procedure("sp_Negocios_Venda_Condicao_Parcelas");
                stoProc.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, sCondicao_ID.Trim(), false);
                myConexao.Carregar_Stored_Procedure(stoProc);

                DataSet dts = stoProc.Retorno_DataSet;

                if (dts.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception($"A condição de pagamento {sCondicao_ID.Trim()} não foi encontrada.");
                }

                if (dts.Tables[1].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception($"A condição de pagamento {sCondicao_ID.Trim()} não tem parcelas cadastradas.");
                }

                DataRow cabecalho = dts.Tables[0].Rows[0];
                string sCondicao = $"{sCondicao_ID.Trim()} - {cabecalho["tall_desc"]}";
                bool diasUteis = Convert.ToBoolean(cabecalho["dia_util"]);
                string desvio = cabecalho["desvio"].ToString();
                string tipoPagamento = cabecalho["tipo_pagamento"].ToString();
                // A line flagged for both IPI and ST counts as IPI throughout: the ST filter below
                // excludes it, and the loop picks IPI first.
                bool temParcelaIPI = dts.Tables[1].Rows.Cast<DataRow>().Any(r => Convert.ToBoolean(r["isolar_ipi"]));
                bool temParcelaST = dts.Tables[1].Rows.Cast<DataRow>().Any(r => Convert.ToBoolean(r["isolar_st"]));
                bool embutirIPI = Convert.ToBoolean(cabecalho["embutir_ipi"]);
                bool embutirST = Convert.ToBoolean(cabecalho["embutir_st"]);
                bool embutirFrete = Convert.ToBoolean(cabecalho["embutir_frete"]);

                // If the IPI is embedded and there is also an IPI-only line, only the IPI-only
                // line is kept, so the tax is not charged twice.
                if (embutirIPI && temParcelaIPI)
                {
                    embutirIPI = false;
                    Avisos.Add($"A condição de pagamento {sCondicao} embute o IPI na 1ª parcela e também tem parcela só de IPI. Valeu a parcela só de IPI. Corrija o cadastro da condição.");
                }

                if (embutirST && temParcelaST)
                {
                    embutirST = false;
                    Avisos.Add($"A condição de pagamento {sCondicao} embute o ICMS ST na 1ª parcela e também tem parcela só de ICMS ST. Valeu a parcela só de ICMS ST. Corrija o cadastro da condição.");
                }

                decimal ipi = Venda_Arredondamento.Valor(valores.IPI);
                decimal st = Venda_Arredondamento.Valor(valores.ICMS_ST);
                decimal frete = Venda_Arredondamento.Valor(valores.Frete);
                // produtos is the part spread over the common lines: the total minus every amount
                // routed elsewhere. Example: total 1000, IPI 100 with an IPI-only line, ST 50
                // neither isolated nor embedded, freight 30 embedded. produtos = 1000 - (100 + 0 +
                // 30) = 870, and the ST stays inside it.
                decimal produtos = Venda_Arredondamento.Valor(valores.Total)
                                 - (((temParcelaIPI || embutirIPI) ? ipi : 0m)
                                 + ((temParcelaST || embutirST) ? st : 0m)
                                 + (embutirFrete ? frete : 0m));
                List<DataRow> linhasComuns = dts.Tables[1].Rows
                                              .Cast<DataRow>()
                                              .Where(r => !Convert.ToBoolean(r["isolar_ipi"])
                                                       && !Convert.ToBoolean(r["isolar_st"]))
                                              .ToList();

                if (linhasComuns.Count > 0)
                {
                    decimal percentual = linhasComuns.Sum(r => Convert.ToDecimal(r["tald_perc"]));

                    // The 0.01 tolerance only decides whether to warn. The adjustment near the end
                    // still makes the installments add up to the rounded total.
                    if (Math.Abs(percentual - 100m) > 0.01m)
                    {
                        Avisos.Add($"Os percentuais da condição de pagamento {sCondicao} somam {percentual:0.####}%. A diferença foi para a última parcela. Corrija o cadastro da condição.");
                    }
                }

                // Holidays are fetched once, for the longest term on any line. DefaultIfEmpty only
                // guards Max, because table 1 has rows at this point.
                ICollection<DateTime> feriados = _Feriados(dData_Base,
                                                           dts.Tables[1].Rows
                                                              .Cast<DataRow>()
                                                              .Select(r => Convert.ToInt32(r["tald_days"]))
                                                              .DefaultIfEmpty(0)
                                                              .Max());
                // Yields one value per common line, in linhasComuns order; iProdutos consumes them
                // in the same order in the loop.
                decimal[] produtosParcelados = Venda_Arredondamento.Parcelar(
                    produtos,
                    linhasComuns.Select(r => Convert.ToDecimal(r["tald_perc"])).ToList());
                // Amount embedded in the first common installment. Example above: 0 + 0 + 30 = 30.
                decimal embutido = ((embutirIPI ? ipi : 0m) + (embutirST ? st : 0m) + (embutirFrete ? frete : 0m));
                // Each tax is spread over its own isolated lines. The filters match the type test
                // in the loop, so each array has exactly one entry per line of that type.
                decimal[] ipiParcelado = _Dividir(ipi, dts.Tables[1].Rows
                                                          .Cast<DataRow>()
                                                          .Where(r => Convert.ToBoolean(r["isolar_ipi"]))
                                                          .ToList());
                decimal[] stParcelado = _Dividir(st, dts.Tables[1].Rows
                                                        .Cast<DataRow>()
                                                        .Where(r => !Convert.ToBoolean(r["isolar_ipi"])
                                                                 && Convert.ToBoolean(r["isolar_st"]))
                                                        .ToList());
                bool embutidoJaAplicado = false;
                int iProdutos = 0;
                int iIPI = 0;
                int iST = 0;

                // Each type keeps its own index into its array. The indexes stay aligned because
                // the arrays were built from the same rows, in the same order.
                foreach (DataRow row in dts.Tables[1].Rows)
                {
                    eTipo_Parcela tipo = Convert.ToBoolean(row["isolar_ipi"])
                        ? eTipo_Parcela.IPI
                        : (Convert.ToBoolean(row["isolar_st"]) ? eTipo_Parcela.ICMS_ST : eTipo_Parcela.Comum);
                    decimal valor;

                    if (tipo == eTipo_Parcela.IPI)
                    {
                        valor = ipiParcelado[iIPI++];
                    }
                    else if (tipo == eTipo_Parcela.ICMS_ST)
                    {
                        valor = stParcelado[iST++];
                    }
                    else
                    {
                        valor = produtosParcelados[iProdutos++];

                        // The embedded amount goes to the first common line only, even if its own
                        // share is zero.
                        if (!embutidoJaAplicado)
                        {
                            valor = valor + embutido;
                            embutidoJaAplicado = true;
                        }
                    }

                    // Zero-value lines produce no installment, such as an IPI-only line when the
                    // document has no IPI. They therefore get no sequence number.
                    if (valor == 0m)
                    {
                        continue;
                    }

                    // Tipo_Dias is 2 when counting business days and 1 for calendar days. A line's
                    // own payment type is used unless blank, otherwise the header's.
                    int dias = Convert.ToInt32(row["tald_days"]);
                    parcelas.Add(new Parcela
                    {
                        Dias = dias,
                        Vencimento = Vencimento(dData_Base, dias, diasUteis, desvio, feriados),
                        Valor = valor,
                        Tipo = tipo,
                        Tipo_Dias = diasUteis ? 2 : 1,
                        Tipo_Pagamento_ID = !row["tipo_pagamento"].ToString().IsNullOrWhiteSpace() ? row["tipo_pagamento"].ToString() : tipoPagamento
                    });
                }

                // The remainder goes to the last common installment, or to the last installment of
                // any type if none is common. Example: rounded total 100.00 with installments
                // summing 99.99 adds 0.01 there. If every line was skipped, the list is empty and
                // nothing is adjusted.
                Parcela parcelaAjuste = parcelas.LastOrDefault(p => p.Tipo == eTipo_Parcela.Comum) ?? parcelas.LastOrDefault();

                if (parcelaAjuste != null)
                {
                    parcelaAjuste.Valor = parcelaAjuste.Valor + (Venda_Arredondamento.Valor(valores.Total)
                                        - parcelas.Sum(p => p.Valor));
                }

                // Sequence numbers follow table order, with the skipped zero lines left out.
                _Numerar(parcelas, valores.Total);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Same contract as Desdobrar, but the lines come from the caller. The whole rounded total
        /// is split by the given percentages, with no tax isolation or embedding, calendar-day
        /// counting and no deviation. Every line is kept even at zero, Tipo stays Comum and
        /// Tipo_Dias stays 1. No remainder adjustment follows, so the sum is whatever Parcelar
        /// returns.
        /// </summary>
        public Exception Desdobrar_Personalizada(List<Parcela_Informada> informadas,
                                                 Valores valores,
                                                 DateTime dData_Base,
                                                 out List<Parcela> parcelas)
        {
            parcelas = new List<Parcela>();
            Avisos = new List<string>();

            try
            {
                if (informadas == null || informadas.Count == 0)
                {
                    return new MensagemInformativa_Exception("Informe as parcelas da condição personalizada.");
                }

                if (valores == null)
                {
                    return new MensagemInformativa_Exception("Informe os valores do documento para gerar as parcelas.");
                }

                decimal percentual = informadas.Sum(i => i.Percentual);

                if (Math.Abs(percentual - 100m) > 0.01m)
                {
                    Avisos.Add($"Os percentuais das parcelas somam {percentual:0.####}%. A diferença foi para a última parcela.");
                }

                // informadas is known to be non-empty here, so Max cannot throw.
                ICollection<DateTime> feriados = _Feriados(dData_Base, informadas.Max(i => i.Dias));
                decimal[] valoresParcelados = Venda_Arredondamento.Parcelar(Venda_Arredondamento.Valor(valores.Total),
                                                                            informadas.Select(i => i.Percentual).ToList());

                // valoresParcelados is indexed in step with informadas, one value per percentage.
                for (int i = 0; i < informadas.Count; i++)
                {
                    parcelas.Add(new Parcela
                    {
                        Dias = informadas[i].Dias,
                        Vencimento = Vencimento(dData_Base, informadas[i].Dias, false, string.Empty, feriados),
                        Valor = valoresParcelados[i],
                        Tipo_Pagamento_ID = informadas[i].Tipo_Pagamento_ID
                    });
                }

                _Numerar(parcelas, valores.Total);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// A term of zero or less returns the base date unchanged, even on a holiday. Otherwise the
        /// base is shifted by the deviation first. In business-day mode it moves to the first
        /// business day and counts business days. In calendar mode it adds calendar days, then
        /// moves forward past non-business days. Example: base Wednesday, DFS1, 10 calendar days:
        /// shift 7 - 4 = 3 to Saturday, plus 10 gives Tuesday, kept if Eh_Dia_Util accepts it.
        /// </summary>
        public static DateTime Vencimento(DateTime dData_Base,
                                          int iDias,
                                          bool bDia_Util,
                                          string sDesvio,
                                          ICollection<DateTime> feriados)
        {
            if (iDias <= 0)
            {
                return dData_Base.Date;
            }

            DateTime bruto = dData_Base.Date.AddDays(_Dias_Desvio(dData_Base.Date, sDesvio));

            if (bDia_Util)
            {
                while (!clsCalendario.Eh_Dia_Util(bruto, feriados))
                {
                    bruto = bruto.AddDays(1);
                }

                return clsCalendario.Somar_Dias_Uteis(bruto, iDias, feriados);
            }

            DateTime corrido = bruto.AddDays(iDias);

            while (!clsCalendario.Eh_Dia_Util(corrido, feriados))
            {
                corrido = corrido.AddDays(1);
            }

            return corrido;
        }

        /// <summary>
        /// Returns one share per isolated line, or an empty array when there are none. If no weight
        /// is positive, the lines share equally: weights 0 and 0 become 1 and 1 before Ratear.
        /// </summary>
        private static decimal[] _Dividir(decimal dValor, List<DataRow> isoladas)
        {
            if (isoladas.Count == 0)
            {
                return new decimal[0];
            }

            List<decimal> pesos = isoladas.Select(r => Convert.ToDecimal(r["tald_perc"])).ToList();

            if (pesos.All(p => p <= 0m))
            {
                pesos = isoladas.Select(r => 1m).ToList();
            }

            return Venda_Arredondamento.Ratear(dValor, pesos);
        }

        private static int _Dias_Desvio(DateTime dData, string sDesvio)
        {
            // diaSemana runs from 1 for Sunday to 7 for Saturday.
            int diaSemana = (int)dData.DayOfWeek + 1;
            int diasMes = DateTime.DaysInMonth(dData.Year, dData.Month);

            switch ((sDesvio ?? string.Empty).Trim().ToUpper())
            {
                case cntDesvio_Fora_Semana_Domingo:
                    // Lands on the coming Saturday, or stays put on a Saturday: Sunday gives 7 - 1
                    // = 6.
                    return 7 - diaSemana;
                case cntDesvio_Fora_Semana_Segunda:
                    // Lands on a Sunday: Saturday gives 1 day, Monday 6, and a Sunday base moves a
                    // full 7 days.
                    return 8 - diaSemana;
                case cntDesvio_Fora_Decendio:
                    // Moves to day 10, day 20 or the month's last day, whichever comes first from
                    // the current day. Example: the 15th of a 30-day month moves 5 days, to the
                    // 20th.
                    if (dData.Day <= 10)
                    {
                        return 10 - dData.Day;
                    }

                    if (dData.Day <= 20)
                    {
                        return 20 - dData.Day;
                    }

                    return diasMes - dData.Day;
                case cntDesvio_Fora_Quinzena:
                    // Moves to day 15, or to the month's last day after the 15th.
                    return (dData.Day <= 15) ? (15 - dData.Day) : (diasMes - dData.Day);
                case cntDesvio_Fora_Mes:
                    return diasMes - dData.Day;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Queries holidays for Filial_ID on every call, from the base date through twice the
        /// longest term plus 60 days. A 30-day term covers 120 days; a negative term counts as 0.
        /// </summary>
        private ICollection<DateTime> _Feriados(DateTime dData_Base, int iMaior_Prazo)
        {
            DateTime inicio = dData_Base.Date;
            DateTime fim = inicio.AddDays(Math.Max(0, iMaior_Prazo) * 2 + 60);

            return clsCalendario.Listar_Datas_Feriados(myConexao, Filial_ID, inicio, fim);
        }

        /// <summary>
        /// Numbers from 1 in list order. Each percentage is the share of dTotal, rounded to six
        /// places away from zero, and 0 when the total is 0. Example: 333.33 of 1000 gives 33.333.
        /// </summary>
        private static void _Numerar(List<Parcela> parcelas, decimal dTotal)
        {
            for (int i = 0; i < parcelas.Count; i++)
            {
                parcelas[i].Sequencia = i + 1;
                parcelas[i].Percentual = dTotal == 0 ? 0 : Math.Round(parcelas[i].Valor / dTotal * 100m, 6, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Tipo_Dias defaults to 1, calendar days, which the custom split keeps.
        /// </summary>
        public class Parcela
        {
            public int Sequencia { get; set; }
            public int Dias { get; set; }
            public DateTime Vencimento { get; set; }
            public decimal Percentual { get; set; }
            public decimal Valor { get; set; }
            public eTipo_Parcela Tipo { get; set; }
            public string Tipo_Pagamento_ID { get; set; } = string.Empty;
            public int Tipo_Dias { get; set; } = 1;
        }

        public class Valores
        {
            public decimal Total { get; set; }
            public decimal IPI { get; set; }
            public decimal ICMS_ST { get; set; }
            public decimal Frete { get; set; }
        }

        public class Parcela_Informada
        {
            public int Dias { get; set; }
            public decimal Percentual { get; set; }
            public string Tipo_Pagamento_ID { get; set; } = string.Empty;
        }

        public enum eTipo_Parcela
        {
            Comum = 0,
            IPI = 1,
            ICMS_ST = 2
        }
    }
}
