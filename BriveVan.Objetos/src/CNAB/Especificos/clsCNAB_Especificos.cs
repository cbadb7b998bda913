/*
 * Holds, for each database, the charging rules for 240-position bank remittance files and the
 * texts printed on boletos, in one static list per bank. The static constructor fills both lists
 * once, before any lookup runs. Sicoob_240 and Caixa_240 upper-case the connection's server
 * database name and return the first entry whose Bases contains it, or null when none does. Each
 * entry carries delegates that a caller applies to the detail segments it is building: interest on
 * segment P, fine on segment R, protest on segment P and free-text lines on segment S. Each entry
 * also carries a factory for the three boleto message lines. Any delegate an entry does not set
 * stays null.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Objetos.CNAB.Especificos
{
    using CAIXA = CALTARIX.Bancario.CNAB.Std.CAIXA.C240;
    using SICOOB = CALTARIX.Bancario.CNAB.Std.SICOOB.C240;
    public static class clsCNAB_Especificos
    {
        /// <summary>
        /// Entries are tried in insertion order, so if a base name were listed in two Sicoob
        /// entries, the one added first would win.
        /// </summary>
        private static readonly List<Especifico_Sicoob_240> lstSicoob_240 = new List<Especifico_Sicoob_240>();
        private static readonly List<Especifico_Caixa_240> lstCaixa_240 = new List<Especifico_Caixa_240>();

        /// <summary>
        /// FirstOrDefault returns null for an unknown database instead of throwing. Contains on the
        /// string array is an exact, case-sensitive comparison against the upper-cased name, which
        /// is why every Bases value is written in capitals.
        /// </summary>
        public static Especifico_Sicoob_240 Sicoob_240(ConexaoSqlClient objConexao) { string sBase = _Nome_Base(objConexao); return lstSicoob_240.FirstOrDefault(x => x.Bases.Contains(sBase)); }
        /// <summary>
        /// Same lookup over the Caixa list, which is kept apart from the Sicoob one. MELVATIA has
        /// an entry in each list, and each bank's lookup finds its own.
        /// </summary>
        public static Especifico_Caixa_240 Caixa_240(ConexaoSqlClient objConexao) { string sBase = _Nome_Base(objConexao); return lstCaixa_240.FirstOrDefault(x => x.Bases.Contains(sBase)); }
        /// <summary>
        /// ToUpper uses the current culture. A server database name of "gartebex" becomes
        /// "GARTEBEX" and matches the second Sicoob entry.
        /// </summary>
        private static string _Nome_Base(ConexaoSqlClient objConexao) { return objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper(); }

        /// <summary>
        /// Runs once, before the first use of any static member, so both lists are complete when
        /// Sicoob_240 or Caixa_240 first reads them.
        /// </summary>
        static clsCNAB_Especificos()
        {
            #region lstSicoob_240

            // Sets interest, a waived fine, message lines and boleto texts, but no
            // Remessa_Protesto. The protest wording here exists only as printed text.
            lstSicoob_240.Add(new Especifico_Sicoob_240 //SICOOB
            {
                Bases = new[] { "LANVORO_CALTARIX" },
                Origem = "Alteração Renterel de 25/08/2021 (juros a partir do vencimento + 1); protesto retirado a pedido do Teobaldo em 13/08/2021",
                Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                {
                    // Valor_Por_dia makes Juros_Mora a money amount per day, not a rate. It is
                    // computed from the title value already on segment P, so Valor_Titulo must be
                    // filled before this delegate runs.
                    objSeg_P.Juros_Mora_Codigo = SICOOB.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    // Interest starts the day after the original due date: a title due on the 10th
                    // accrues from the 11th.
                    objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                    // 0.16 % of the title per day: a 500.00 title gives 0.16 * 500 / 100 = 0.80
                    // per day.
                    objSeg_P.Juros_Mora = 0.16m * objSeg_P.Valor_Titulo / 100; //JUROS
                },
                Remessa_Multa = (objSeg_R, objTitulo) => //MULTA
                {
                    objSeg_R.Multa_Codigo = SICOOB.clsTipos_Enum.eCodigo_Multa.Isento;
                    // With Isento, the date is MinValue and the value is zero.
                    objSeg_R.Multa_Data = DateTime.MinValue;
                    objSeg_R.Multa_Valor = 0;
                },
                Remessa_Mensagens = (objSeg_S, objSeg_P) => //MENSAGEM
                {
                    // Fixed texts that do not depend on the title. They repeat the boleto lines
                    // below.
                    objSeg_S.Informacao_5 = "Não conceder desconto.";
                    objSeg_S.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                    objSeg_S.Informacao_7 = "Protesto no 5º dia após vencimento.";
                },
                Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                {
                    // Both parameters are ignored. The constructor order is Corpo, Mora, Multa.
                    var res = new Mensagens_Boleto("Não conceder desconto.",
                                                   "Após Venc. mora de 0,16 % ao dia.",
                                                   "Protesto no 5º dia após vencimento.");
                    return res;
                },
            });

            // The only Sicoob entry that sets Remessa_Protesto. It leaves Remessa_Multa null.
            lstSicoob_240.Add(new Especifico_Sicoob_240 //SICOOB
            {
                Bases = new[] { "GARTEBEX" },
                Origem = "Protesto em 10 dias corridos a pedido da Silvana em 02/05/2023",
                Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                {
                    objSeg_P.Juros_Mora_Codigo = SICOOB.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                    // 0.033 % per day: a 1,000.00 title gives 0.33 per day.
                    objSeg_P.Juros_Mora = 0.033m * objSeg_P.Valor_Titulo / 100; //JUROS
                },
                Remessa_Protesto = objSeg_P => //PROTESTO
                {
                    // Protest is counted in calendar days with a ten-day term. Both values come
                    // from the SICOOB alias's enum types.
                    objSeg_P.Codigo_Protesto = SICOOB.clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Corridos;
                    objSeg_P.Prazo_Protesto = SICOOB.clsTipos_Enum.ePrazo_Protesto.Dez_Dias;
                },
                Remessa_Mensagens = (objSeg_S, objSeg_P) => //MENSAGEM
                {
                    // dValor_Multa holds the daily mora amount at 0.033 %, and dValor_Juro holds
                    // the 2 % amount printed after MULTA. For a 1,000.00 title they are 0.33 and
                    // 20.00.
                    decimal dValor_Multa = objSeg_P.Valor_Titulo * 0.033m / 100;
                    decimal dValor_Juro = objSeg_P.Valor_Titulo * 2 / 100;

                    objSeg_S.Informacao_5 = "NÃO CONCEDER DESCONTO.";
                    // ToString("n2") follows the current culture, so the thousands and decimal
                    // separators in the printed amount depend on the running thread's culture.
                    objSeg_S.Informacao_6 = "APOS O VENC. COBRAR MORA DE R$ " + dValor_Multa.ToString("n2") + "  AO DIA";
                    // The date here is segment P's Data_Vencimento, while the boleto line below
                    // uses the original due date passed in.
                    objSeg_S.Informacao_7 = "Protesto no 10º dia após venc. " + objSeg_P.Data_Vencimento.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Juro.ToString("n2");
                },
                Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                {
                    // Same figures as the remittance, but computed from the issue value passed in
                    // rather than from segment P.
                    decimal dValor_Multa = dValor_Emissao * 0.033m / 100;
                    decimal dValor_Juro = dValor_Emissao * 2 / 100;

                    var res = new Mensagens_Boleto("NÃO CONCEDER DESCONTO.",
                                                   "APOS O VENCIMENTO COBRAR MORA DE R$ " + dValor_Multa.ToString("n2") + "  AO DIA",
                                                   "APOS " + dVencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Juro.ToString("n2"));

                    return res;
                },
            });

            lstSicoob_240.Add(new Especifico_Sicoob_240 //SICOOB
            {
                Bases = new[] { "MELVATIA" },
                Origem = "Remessa e boleto do conector",
                Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                {
                    objSeg_P.Juros_Mora_Codigo = SICOOB.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                    // 0.1 % per day: a 2,000.00 title gives 2.00 per day.
                    objSeg_P.Juros_Mora = 0.1m * objSeg_P.Valor_Titulo / 100; //JUROS
                },
                Remessa_Multa = (objSeg_R, objTitulo) => //MULTA
                {
                    objSeg_R.Multa_Codigo = SICOOB.clsTipos_Enum.eCodigo_Multa.Isento;
                    objSeg_R.Multa_Data = DateTime.MinValue;
                    objSeg_R.Multa_Valor = 3;
                },
                Remessa_Mensagens = (objSeg_S, objSeg_P) => //MENSAGEM
                {
                    // For a 2,000.00 title, the first line quotes 2.00 per day and the second
                    // quotes 6.00.
                    decimal dValor_Multa = objSeg_P.Valor_Titulo * 0.1m / 100;
                    decimal dValor_Juro = objSeg_P.Valor_Titulo * 0.3m / 100;

                    objSeg_S.Informacao_5 = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + dValor_Multa.ToString("n2") + "  AO DIA";
                    objSeg_S.Informacao_6 = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + dValor_Juro.ToString("n2");
                    // Set to the empty string, so the seventh information line of segment S
                    // carries no text for this base.
                    objSeg_S.Informacao_7 = "";
                },
                Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                {
                    decimal dValor_Multa = dValor_Emissao * 0.1m / 100;
                    decimal dValor_Juro = dValor_Emissao * 0.3m / 100;

                    // Corpo is empty here, and the two amounts go to Mora and Multa.
                    var res = new Mensagens_Boleto("",
                                                   "APOS O VENCIMENTO COBRAR JUROS DE R$ " + dValor_Multa.ToString("n2") + "  AO DIA",
                                                   "APOS O VENCIMENTO COBRAR MULTA DE R$ " + dValor_Juro.ToString("n2"));

                    return res;
                },
            });

            lstSicoob_240.Add(new Especifico_Sicoob_240 //SICOOB
            {
                Bases = new[] { "IXVEDEX" },
                Origem = "Alteração Renterel de 25/08/2021 (juros a partir do vencimento + 1)",
                Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                {
                    objSeg_P.Juros_Mora_Codigo = SICOOB.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                    // 0.2 % per day: a 250.00 title gives 0.50 per day.
                    objSeg_P.Juros_Mora = 0.2m * objSeg_P.Valor_Titulo / 100; //JUROS
                },
                Remessa_Multa = (objSeg_R, objTitulo) =>
                {
                    objSeg_R.Multa_Codigo = SICOOB.clsTipos_Enum.eCodigo_Multa.Isento;
                    objSeg_R.Multa_Data = DateTime.MinValue;
                    objSeg_R.Multa_Valor = 0;
                },
                Remessa_Mensagens = (objSeg_S, objSeg_P) => //MENSAGEM
                {
                  // Fixed texts, identical to the boleto lines below.
                  objSeg_S.Informacao_5 = "Não conceder desconto.";
                  objSeg_S.Informacao_6 = "Após Venc. mora de 0,2 % ao dia.";
                  objSeg_S.Informacao_7 = "Sujeito a protesto após 5 dias do vencimento";
                },
                Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                                   {
                                       var res = new Mensagens_Boleto("Não conceder desconto.",
                                                                      "Após Venc. mora de 0,2 % ao dia.",
                                                                      "Sujeito a protesto após 5 dias do vencimento");
                                       return res;
                                   },
            });

            // Uses the same rates and boleto texts as GARTEBEX, and its segment S lines differ
            // only in wording. It sets neither Remessa_Protesto nor Remessa_Multa.
            lstSicoob_240.Add(new Especifico_Sicoob_240 //SICOOB
            {
                Bases = new[] { "DORSAVAN" },
                Origem = "Remessa e boleto do conector",
                Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                {
                    objSeg_P.Juros_Mora_Codigo = SICOOB.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                    objSeg_P.Juros_Mora = 0.033m * objSeg_P.Valor_Titulo / 100; //JUROS
                },
                Remessa_Mensagens = (objSeg_S, objSeg_P) => //MENSAGEM
                {
                    decimal dValor_Multa = objSeg_P.Valor_Titulo * 0.033m / 100;
                    decimal dValor_Juro = objSeg_P.Valor_Titulo * 2 / 100;

                    objSeg_S.Informacao_5 = "NÃO CONCEDER DESCONTO.";
                    objSeg_S.Informacao_6 = "APOS O VENCIMENTO COBRAR MORA DE R$ " + dValor_Multa.ToString("n2") + "  AO DIA";
                    // Like GARTEBEX, the remittance text uses segment P's due date, while the
                    // boleto text uses the original due date parameter.
                    objSeg_S.Informacao_7 = "APOS " + objSeg_P.Data_Vencimento.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Juro.ToString("n2");
                },
                Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                {
                    decimal dValor_Multa = dValor_Emissao * 0.033m / 100;
                    decimal dValor_Juro = dValor_Emissao * 2 / 100;

                    var res = new Mensagens_Boleto("NÃO CONCEDER DESCONTO.",
                                                   "APOS O VENCIMENTO COBRAR MORA DE R$ " + dValor_Multa.ToString("n2") + "  AO DIA",
                                                   "APOS " + dVencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Juro.ToString("n2"));
                    return res;
                },
            });

            lstSicoob_240.Add(new Especifico_Sicoob_240 //SICOOB
            {
                Bases = new[] { "RENNERIO" },
                Origem = "Remessa e boleto do conector",
                Leiaute_081 = true,
                Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                {
                    objSeg_P.Juros_Mora_Codigo = SICOOB.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                    // 0.2 % per day: 0.40 on a 200.00 title.
                    objSeg_P.Juros_Mora = 0.2m * objSeg_P.Valor_Titulo / 100; //JUROS
                },
                Remessa_Multa = (objSeg_R, objTitulo) => //MULTA
                {
                    // Percentual makes Multa_Valor a percentage (3 %) rather than a money amount,
                    // charged from the day after the original due date. Juros_Mora, by contrast,
                    // stays a per-day amount.
                    objSeg_R.Multa_Codigo = SICOOB.clsTipos_Enum.eCodigo_Multa.Percentual;
                    objSeg_R.Multa_Data = objTitulo.Vencimento_Original.AddDays(1);
                    objSeg_R.Multa_Valor = 3;
                },
                Remessa_Mensagens = (objSeg_S, objSeg_P) => //MENSAGEM
                {
                    objSeg_S.Informacao_5 = "MULTA DE 3% POR ATRASO NO PAGAMENTO";
                    objSeg_S.Informacao_6 = "JUROS DE 3% AO MÊS";
                    objSeg_S.Informacao_7 = "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO";
                },
                Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                {
                    var res = new Mensagens_Boleto("MULTA DE 3% POR ATRASO NO PAGAMENTO",
                                                   "JUROS DE 3% AO MÊS",
                                                   "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO");
                    return res;
                },
            });

            // One entry serves two databases, and either upper-cased name matches it.
            lstSicoob_240.Add(new Especifico_Sicoob_240 //SICOOB
            {
                Bases = new[] { "TELNEREL", "MIVEVIO" },
                Origem = "Remessa e boleto do conector",
                Leiaute_081 = true,
                Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                {
                    objSeg_P.Juros_Mora_Codigo = SICOOB.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                    objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                    // 0.25 % per day: a 400.00 title gives 1.00 per day.
                    objSeg_P.Juros_Mora = 0.25m * objSeg_P.Valor_Titulo / 100; //JUROS
                },
                Remessa_Multa = (objSeg_R, objTitulo) => //MULTA
                {
                    objSeg_R.Multa_Codigo = SICOOB.clsTipos_Enum.eCodigo_Multa.Percentual;
                    objSeg_R.Multa_Data = objTitulo.Vencimento_Original.AddDays(1);
                    // With the Percentual code, 5 means a 5 % fine starting the day after the
                    // original due date.
                    objSeg_R.Multa_Valor = 5;
                },
                Remessa_Mensagens = (objSeg_S, objSeg_P) => //MENSAGEM
                {
                    objSeg_S.Informacao_5 = "APÓS O VENCIMENTO COBRAR JUROS DE 0,25% POR DIA DE ATRASO";
                    objSeg_S.Informacao_6 = "APÓS O VENCIMENTO COBRAR MULTA DE 5%";
                    objSeg_S.Informacao_7 = "SUJEITO A PROTESTO";
                },
                Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                {
                    // The boleto order differs from segment S: the protest notice goes to Corpo,
                    // the interest text to Mora and the fine text to Multa.
                    var res = new Mensagens_Boleto("SUJEITO A PROTESTO",
                                                   "APÓS O VENCIMENTO COBRAR JUROS DE 0,25% POR DIA DE ATRASO",
                                                   "APÓS O VENCIMENTO COBRAR MULTA DE 5%");
                    return res;
                },
            });

            #endregion

            #region lstCaixa_240

            // Caixa entries pass only segment S to Remessa_Mensagens, so their texts cannot quote
            // the title value. This entry sets no Boleto_Mensagens, so that field stays null.
            lstCaixa_240.Add(new Especifico_Caixa_240 //CAIXA
                             {
                                 Bases = new[] { "FENBEVO" },
                                 Origem = "Remessa do conector",
                                 Remessa_Juros = (objSeg_P, objTitulo) => //JUROS
                                                 {
                                                     // The enum comes from the CAIXA alias's own type, so
                                                     // each bank's entries must use codes from their own
                                                     // alias.
                                                     objSeg_P.Juros_Mora_Codigo = CAIXA.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                                                     objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1); //VENCIMENTO + 1
                                                     // 0.16 % of the title per day, computed from the
                                                     // Valor_Titulo already on segment P.
                                                     objSeg_P.Juros_Mora = 0.16m * objSeg_P.Valor_Titulo / 100; //JUROS
                                                 },
                                 Remessa_Protesto = objSeg_P => //PROTESTO
                                                    {
                                                        // Same calendar-day, ten-day protest as the GARTEBEX
                                                        // Sicoob entry, but using the Caixa enums.
                                                        objSeg_P.Codigo_Protesto = CAIXA.clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Corridos;
                                                        objSeg_P.Prazo_Protesto = CAIXA.clsTipos_Enum.ePrazo_Protesto.Dez_Dias;
                                                    },

                                 Remessa_Mensagens = objSeg_S =>
                                                     {
                                                         objSeg_S.Informacao_5 = "Não conceder desconto.";
                                                         objSeg_S.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                                                         objSeg_S.Informacao_7 = "Protesto no 10º dia Corridos após vencimento.";
                                                     }
                             });

            lstCaixa_240.Add(new Especifico_Caixa_240 //CAIXA
                             {
                                 Bases = new[] { "MELMERIA" },
                                 Origem = "Remessa e boleto do conector",
                                 Remessa_Juros = (objSeg_P, objTitulo) =>
                                                 {
                                                     objSeg_P.Juros_Mora_Codigo = CAIXA.clsTipos_Enum.eCodigo_Juros_Mora.Valor_Por_dia;
                                                     // Here interest starts on the current due date
                                                     // itself, not on the day after the original one.
                                                     objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Atual;
                                                     // 0.9 % per day: a 100.00 title gives 0.90 per day.
                                                     objSeg_P.Juros_Mora = 0.9m * objSeg_P.Valor_Titulo / 100; //JUROS
                                                 },
                                 Remessa_Mensagens = objSeg_S =>
                                                     {
                                                         objSeg_S.Informacao_5 = "Não receber após 30 dias do vencimento.";
                                                         objSeg_S.Informacao_6 = "Juros de 0,90% ao dia de atraso ";
                                                         // The 2 % fine appears only in this text.
                                                         // Especifico_Caixa_240 has no fine delegate, so no
                                                         // Caixa entry can set segment R.
                                                         objSeg_S.Informacao_7 = "Multa de 2% sobre o valor do título ";
                                                     },
                                 Boleto_Mensagens = () =>
                                                    {
                                                        // Caixa's Boleto_Mensagens takes no arguments, so
                                                        // its three lines are always the same strings.
                                                        return new Mensagens_Boleto("Não receber após 30 dias do vencimento.",
                                                                                    "Juros de 0,90% ao dia de atraso ",
                                                                                    "Multa de 2% sobre o valor do título ");
                                                    }
                             });

            // One entry shared by two databases. A lookup with either name through Caixa_240
            // returns it.
            lstCaixa_240.Add(new Especifico_Caixa_240 //CAIXA
                             {
                                 Bases = new[] { "OBNEMEX", "MELVATIA" },
                                 Origem = "Remessa e boleto do conector",
                                 Remessa_Juros = (objSeg_P, objTitulo) =>
                                                 {
                                                     // Isento with a zero amount means no interest is
                                                     // charged. The date is still filled, with the
                                                     // current due date.
                                                     objSeg_P.Juros_Mora_Codigo = CAIXA.clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                                                     objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Atual;
                                                     objSeg_P.Juros_Mora = 0m;
                                                 },
                                 Remessa_Mensagens = objSeg_S =>
                                                     {
                                                         objSeg_S.Informacao_5 = "Não conceder desconto.";
                                                         objSeg_S.Informacao_6 = "Após vencimento aplicar multa de 2,00%.";
                                                         objSeg_S.Informacao_7 = "Sujeito a protesto.";
                                                     },
                                 Boleto_Mensagens = () =>
                                                    {
                                                        return new Mensagens_Boleto("Não conceder desconto.",
                                                                                    "Após vencimento aplicar multa de 2,00%.",
                                                                                    "Sujeito a protesto.");
                                                    }
                             });

            #endregion
        }

        /// <summary>
        /// Three text lines returned by the Boleto_Mensagens delegates of both bank entry types.
        /// </summary>
        public class Mensagens_Boleto
        {
            /// <summary>
            /// Holds a general notice in most entries; it is empty for the MELVATIA Sicoob entry.
            /// </summary>
            public string Corpo;
            public string Mora;        //BOLETOS_INFORMACOES.CJ1
            public string Multa;       //BOLETOS_INFORMACOES.CJ2

            public Mensagens_Boleto(string sCorpo, string sMora, string sMulta)
            {
                // Fields are stored as given, with no trimming or null check; an empty string
                // stays empty.
                this.Corpo = sCorpo;
                this.Mora = sMora;
                this.Multa = sMulta;
            }
        }

        public class Especifico_Sicoob_240
        {
            /// <summary>
            /// Upper-case database names this entry applies to, matched exactly by Contains in the
            /// lookup methods.
            /// </summary>
            public string[] Bases;
            public string Origem;
            /// <summary>
            /// Defaults to false. Only RENNERIO and the TELNEREL/MIVEVIO entry set it.
            /// </summary>
            public bool Leiaute_081;
            /// <summary>
            /// Fills the interest fields of segment P. It reads Valor_Titulo from that segment and
            /// a due date from the title.
            /// </summary>
            public Action<SICOOB.clsRegistro_Detalhe_Seg_P, clsTitulo_Receber> Remessa_Juros;
            /// <summary>
            /// Set only by the GARTEBEX entry and null in all other Sicoob entries.
            /// </summary>
            public Action<SICOOB.clsRegistro_Detalhe_Seg_P> Remessa_Protesto;
            /// <summary>
            /// Fills the fine fields of segment R. It is null in the GARTEBEX and DORSAVAN entries.
            /// </summary>
            public Action<SICOOB.clsRegistro_Detalhe_Seg_R, clsTitulo_Receber> Remessa_Multa;
            /// <summary>
            /// Writes Informacao_5 to Informacao_7 of segment S. Segment P is passed so the text
            /// can quote its Valor_Titulo and Data_Vencimento.
            /// </summary>
            public Action<SICOOB.clsRegistro_Detalhe_Seg_S, SICOOB.clsRegistro_Detalhe_Seg_P> Remessa_Mensagens;
            /// <summary>
            /// Gets the issue value and the original due date. The GARTEBEX and DORSAVAN texts use
            /// them for amounts and the date.
            /// </summary>
            public Func<decimal, DateTime, Mensagens_Boleto> Boleto_Mensagens;
        }

        public class Especifico_Caixa_240
        {
            public string[] Bases;
            public string Origem;
            /// <summary>
            /// Fills the interest fields of the Caixa segment P. The MELMERIA and OBNEMEX/MELVATIA
            /// entries date interest from Vencimento_Atual, and FENBEVO dates it from the original
            /// due date plus one.
            /// </summary>
            public Action<CAIXA.clsRegistro_Detalhe_Seg_P, clsTitulo_Receber> Remessa_Juros;
            /// <summary>
            /// Set only by the FENBEVO entry.
            /// </summary>
            public Action<CAIXA.clsRegistro_Detalhe_Seg_P> Remessa_Protesto;
            /// <summary>
            /// Receives only segment S, so every Caixa text is a fixed string.
            /// </summary>
            public Action<CAIXA.clsRegistro_Detalhe_Seg_S> Remessa_Mensagens;
            /// <summary>
            /// Takes no arguments and is null in the FENBEVO entry.
            /// </summary>
            public Func<Mensagens_Boleto> Boleto_Mensagens;
        }
    }
}
