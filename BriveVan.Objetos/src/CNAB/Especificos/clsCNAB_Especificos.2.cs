/*
 * Holds per-database customisations for CNAB 240 remittance files and printed payment slips for
 * two banks, Sicoob and Caixa. A static constructor builds one list per bank. Each entry names the
 * database names it applies to and carries delegates that write interest, protest, fine and
 * free-text fields into detail segments P, R and S, plus a delegate that builds the three slip
 * messages. Sicoob_240 and Caixa_240 upper-case the connection's database name and return the
 * first entry that lists it, or null when no entry does. Entries are shared static objects, so
 * every lookup for the same database returns the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using static BriveVan.Objetos.CNAB.Especificos.clsCNAB_Especificos;

namespace BriveVan.Objetos.CNAB.Especificos
{
    public static class clsCNAB_Especificos
    {
        /// <summary>
        /// Filled only in the static constructor. Lookup takes the first entry whose Bases contains
        /// the name, so if two entries list the same name, the earlier one wins.
        /// </summary>
        private static readonly List<Especifico_Sicoob_240> lstSicoob_240;
        /// <summary>
        /// Same rules as the Sicoob list, but the entries hold Caixa segment types and a slip
        /// delegate that takes no arguments.
        /// </summary>
        private static readonly List<Especifico_Caixa_240> lstCaixa_240;

        /// <summary>
        /// Returns null when no Sicoob entry lists the current database, so the caller has to test
        /// the result before reading any delegate.
        /// </summary>
        public static Especifico_Sicoob_240 Sicoob_240(ConexaoSqlClient objConexao)
        {
            string sBase = _Nome_Base(objConexao);

            // Contains here is an exact, case-sensitive match against each string in Bases. That
            // is why every name is stored in upper case, and why one entry can serve several
            // databases, such as "NTCOMP" and "NTC".
            return lstSicoob_240.FirstOrDefault(x => x.Bases.Contains(sBase));
        }

        /// <summary>
        /// Works the same way as Sicoob_240 over the Caixa list. A database listed only for Sicoob,
        /// such as "HBA", gets null here.
        /// </summary>
        public static Especifico_Caixa_240 Caixa_240(ConexaoSqlClient objConexao)
        {
            string sBase = _Nome_Base(objConexao);

            return lstCaixa_240.FirstOrDefault(x => x.Bases.Contains(sBase));
        }

        private static string _Nome_Base(ConexaoSqlClient objConexao)
        {
            // Upper-casing the server's database name lets a name stored in any case match the
            // upper-case strings in Bases. ToUpper without arguments uses the current culture's
            // casing rules.
            return objConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper();
        }

        /// <summary>
        /// Runs once, before the class is first used. An exception thrown while building either
        /// list would make every later call on the class fail with a TypeInitializationException.
        /// </summary>
        static clsCNAB_Especificos()
        {
            //-------------------------------------------------------- Sicoob

            lstSicoob_240 = new List<Especifico_Sicoob_240>
            {
                new Especifico_Sicoob_240
                {
                    // Origem is descriptive text; nothing in this file reads it. Delegates an
                    // entry leaves out (here Remessa_Protesto) stay null.
                    Bases = new string[] { "LANVORO_CALTARIX" },
                    Origem = "Alteração Sicrano de 25/08/2021 (juros a partir do vencimento + 1); protesto retirado a pedido do Fulano em 13/08/2021",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        // The code selects the monthly-rate type, yet Juros_Mora below is given as
                        // a currency amount computed from the title value.
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                        // Interest starts the day after the original due date: a title originally
                        // due on the 10th starts accruing on the 11th.
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // 0.16% of the title value. For a 1000.00 title, 0.16 × 1000 / 100 = 1.60.
                        objSeg_P.Juros_Mora = 0.16M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Multa = (objSeg_R, objTitulo) =>
                    {
                        // A "no fine" code, with DateTime.MinValue and zero filling the date and
                        // value fields.
                        objSeg_R.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Multa.Sem_Multa;
                        objSeg_R.Multa_Data = DateTime.MinValue;
                        objSeg_R.Multa_Valor = 0;
                    },
                    Remessa_Mensagens = (objSeg_S, objSeg_P) =>
                    {
                        objSeg_S.Informacao_5 = "Não conceder desconto.";
                        objSeg_S.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                        objSeg_S.Informacao_7 = "Protesto no 5º dia após vencimento.";
                    },
                    Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                    {
                        // Both parameters are ignored here. The three strings go to the
                        // Mensagens_Boleto constructor by position.
                        string sMora_SacadorAvalista = "Não conceder desconto.";
                        string sMulta_SacadorAvaista = "Após Venc. mora de 0,16 % ao dia.";
                        string sCorpoDoBoleto = "Protesto no 5º dia após vencimento.";

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
                new Especifico_Sicoob_240
                {
                    Bases = new string[] { "HBA" },
                    Origem = "Protesto em 10 dias corridos a pedido da Beltrana em 02/05/2023",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;  //-- 0,033% = 1% ao mês
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // For a 1000.00 title, 0.033 × 1000 / 100 = 0.33.
                        objSeg_P.Juros_Mora = 0.033M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Protesto = (objSeg_P) =>
                    {
                        // Of the Sicoob entries, only this one sets Remessa_Protesto: protest
                        // after 10 calendar days.
                        objSeg_P.Codigo_Protesto = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Corridos;
                        objSeg_P.Prazo_Protesto = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.ePrazo_Protesto.Prazo_10_Dias;
                    },
                    Remessa_Mensagens = (objSeg_S, objSeg_P) =>
                    {
                        // Amounts come from the P segment passed in, so that segment must already
                        // carry Valor_Titulo. For 1000.00, interest is 0.33 and the 2% fine is
                        // 20.00.
                        decimal dValor_Juros = objSeg_P.Valor_Titulo * 0.033M / 100;
                        decimal dValor_Multa = objSeg_P.Valor_Titulo * 2 / 100;

                        objSeg_S.Informacao_5 = "NÃO CONCEDER DESCONTO.";
                        objSeg_S.Informacao_6 = "APOS O VENC. COBRAR MORA DE R$ " + dValor_Juros.ToString("n2") + "  AO DIA";
                        // The date shown is the P segment's Data_Vencimento, while Remessa_Juros
                        // counts from the title's Vencimento_Original. "n2" and the date pattern
                        // are formatted with the current culture's separators.
                        objSeg_S.Informacao_7 = "Protesto no 10º dia após venc. " + objSeg_P.Data_Vencimento.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Multa.ToString("n2");
                    },
                    Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                    {
                        // Same arithmetic as the remittance messages, but based on the issue value
                        // and original due date passed in by the slip caller.
                        decimal dValor_Juros = dValor_Emissao * 0.033M / 100;
                        decimal dValor_Multa = dValor_Emissao * 2 / 100;
                        string sMora_SacadorAvalista = "NÃO CONCEDER DESCONTO.";
                        string sMulta_SacadorAvaista = "APOS O VENCIMENTO COBRAR MORA DE R$ " + dValor_Juros.ToString("n2") + "  AO DIA";
                        string sCorpoDoBoleto = "APOS " + dVencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Multa.ToString("n2");

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
                new Especifico_Sicoob_240
                {
                    Bases = new string[] { "ICC" },
                    Origem = "Remessa e boleto do conector",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;  //-- 0,1 = 3% ao mês
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // 0.1% of the title value: a 1000.00 title gives 1.00.
                        objSeg_P.Juros_Mora = 0.1M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Multa = (objSeg_R, objTitulo) =>
                    {
                        // The code is set to no fine, yet Multa_Valor is set to 3 in this entry.
                        objSeg_R.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Multa.Sem_Multa;
                        objSeg_R.Multa_Data = DateTime.MinValue;
                        objSeg_R.Multa_Valor = 3M;
                    },
                    Remessa_Mensagens = (objSeg_S, objSeg_P) =>
                    {
                        // For 1000.00, interest is 1.00 and the 3% fine is 30.00.
                        decimal dValor_Juros = objSeg_P.Valor_Titulo * 0.10M / 100;
                        decimal dValor_Multa = objSeg_P.Valor_Titulo * 3 / 100;

                        objSeg_S.Informacao_5 = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + dValor_Juros.ToString("n2") + "  AO DIA";
                        objSeg_S.Informacao_6 = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + dValor_Multa.ToString("n2");
                        objSeg_S.Informacao_7 = "";
                    },
                    Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                    {
                        decimal dValor_Juros = dValor_Emissao * 0.10M / 100;
                        decimal dValor_Multa = dValor_Emissao * 3 / 100;
                        // The first slip message is empty for this database. The interest and fine
                        // texts fill the second and third arguments.
                        string sMora_SacadorAvalista = "";
                        string sMulta_SacadorAvaista = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + dValor_Juros.ToString("n2") + "  AO DIA";
                        string sCorpoDoBoleto = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + dValor_Multa.ToString("n2");

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
                new Especifico_Sicoob_240
                {
                    Bases = new string[] { "GUARD_LUX" },
                    Origem = "Alteração Sicrano de 25/08/2021 (juros a partir do vencimento + 1)",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // 0.2% of the title value: a 1000.00 title gives 2.00.
                        objSeg_P.Juros_Mora = 0.2M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Multa = (objSeg_R, objTitulo) =>
                    {
                        objSeg_R.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Multa.Sem_Multa;
                        objSeg_R.Multa_Data = DateTime.MinValue;
                        objSeg_R.Multa_Valor = 0;
                    },
                    Remessa_Mensagens = (objSeg_S, objSeg_P) =>
                    {
                        objSeg_S.Informacao_5 = "Não conceder desconto.";
                        objSeg_S.Informacao_6 = "Após Venc. mora de 0,2 % ao dia.";
                        // No Remessa_Protesto is set for this entry, so the protest wording here
                        // is text only and sets no protest field.
                        objSeg_S.Informacao_7 = "Sujeito a protesto após 5 dias do vencimento";
                    },
                    Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                    {
                        string sMora_SacadorAvalista = "Não conceder desconto.";
                        string sMulta_SacadorAvaista = "Após Venc. mora de 0,2 % ao dia.";
                        string sCorpoDoBoleto = "Sujeito a protesto após 5 dias do vencimento";

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
                new Especifico_Sicoob_240
                {
                    Bases = new string[] { "GRANSAFE" },
                    Origem = "Remessa e boleto do conector",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;  //-- 0,033% = 1% ao mês
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // Same rate and start date as the HBA entry; for 1000.00 this gives 0.33.
                        objSeg_P.Juros_Mora = 0.033M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Mensagens = (objSeg_S, objSeg_P) =>
                    {
                        decimal dValor_Juros = objSeg_P.Valor_Titulo * 0.033M / 100;
                        decimal dValor_Multa = objSeg_P.Valor_Titulo * 2 / 100;

                        objSeg_S.Informacao_5 = "NÃO CONCEDER DESCONTO.";
                        objSeg_S.Informacao_6 = "APOS O VENCIMENTO COBRAR MORA DE R$ " + dValor_Juros.ToString("n2") + "  AO DIA";
                        // Same layout as the HBA message but without the 10-day protest wording
                        // and with no Remessa_Protesto delegate.
                        objSeg_S.Informacao_7 = "APOS " + objSeg_P.Data_Vencimento.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Multa.ToString("n2");
                    },
                    Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                    {
                        decimal dValor_Juros = dValor_Emissao * 0.033M / 100;
                        decimal dValor_Multa = dValor_Emissao * 2 / 100;
                        string sMora_SacadorAvalista = "NÃO CONCEDER DESCONTO.";
                        string sMulta_SacadorAvaista = "APOS O VENCIMENTO COBRAR MORA DE R$ " + dValor_Juros.ToString("n2") + "  AO DIA";
                        string sCorpoDoBoleto = "APOS " + dVencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + dValor_Multa.ToString("n2");

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
                new Especifico_Sicoob_240
                {
                    Bases = new string[] { "CLIENTE_081" },
                    Origem = "Remessa e boleto do conector",
                    Leiaute_081 = true,
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        // This entry also sets Leiaute_081 to true.
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // 0.2% per day of the title value: a 1000.00 title gives 2.00.
                        objSeg_P.Juros_Mora = 0.2M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Multa = (objSeg_R, objTitulo) =>
                    {
                        // A fixed fine code with value 3, starting the day after the original due
                        // date, as interest does.
                        objSeg_R.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Multa.Fixo;
                        objSeg_R.Multa_Data = objTitulo.Vencimento_Original.AddDays(1);
                        objSeg_R.Multa_Valor = 3M;
                    },
                    Remessa_Mensagens = (objSeg_S, objSeg_P) =>
                    {
                        // These texts are fixed and not derived from the numbers set in
                        // Remessa_Juros or Remessa_Multa.
                        objSeg_S.Informacao_5 = "MULTA DE 3% POR ATRASO NO PAGAMENTO";
                        objSeg_S.Informacao_6 = "JUROS DE 3% AO MÊS";
                        objSeg_S.Informacao_7 = "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO";
                    },
                    Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                    {
                        string sMora_SacadorAvalista = "MULTA DE 3% POR ATRASO NO PAGAMENTO";
                        string sMulta_SacadorAvaista = "JUROS DE 3% AO MÊS";
                        string sCorpoDoBoleto = "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO";

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
                new Especifico_Sicoob_240
                {
                    Bases = new string[] { "NTCOMP", "NTC" },
                    Origem = "Remessa e boleto do conector",
                    Leiaute_081 = true,
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // 0.25% of the title value: a 1000.00 title gives 2.50.
                        objSeg_P.Juros_Mora = 0.25M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Multa = (objSeg_R, objTitulo) =>
                    {
                        objSeg_R.Multa_Codigo = CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsTipos_Enum.eCodigo_Multa.Fixo;
                        objSeg_R.Multa_Data = objTitulo.Vencimento_Original.AddDays(1);
                        // A fixed fine code with value 5, starting the day after the original due
                        // date.
                        objSeg_R.Multa_Valor = 5M;
                    },
                    Remessa_Mensagens = (objSeg_S, objSeg_P) =>
                    {
                        objSeg_S.Informacao_5 = "APÓS O VENCIMENTO COBRAR JUROS DE 0,25% POR DIA DE ATRASO";
                        objSeg_S.Informacao_6 = "APÓS O VENCIMENTO COBRAR MULTA DE 5%";
                        objSeg_S.Informacao_7 = "SUJEITO A PROTESTO";
                    },
                    Boleto_Mensagens = (dValor_Emissao, dVencimento_Original) =>
                    {
                        // The slip messages reuse the remittance texts in a different order: the
                        // protest text comes first.
                        string sMora_SacadorAvalista = "SUJEITO A PROTESTO";
                        string sMulta_SacadorAvaista = "APÓS O VENCIMENTO COBRAR JUROS DE 0,25% POR DIA DE ATRASO";
                        string sCorpoDoBoleto = "APÓS O VENCIMENTO COBRAR MULTA DE 5%";

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
             };

             //-------------------------------------------------------- Caixa

            lstCaixa_240 = new List<Especifico_Caixa_240>
            {
                new Especifico_Caixa_240
                {
                    // Caixa entries use the CAIXA C240 segment and enum types, and their
                    // Remessa_Mensagens receives only segment S. This entry sets no
                    // Boleto_Mensagens, so that field stays null.
                    Bases = new string[] { "FENBEVO" },
                    Origem = "Remessa do conector",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Original.AddDays(1);
                        // 0.16% of the title value: a 1000.00 title gives 1.60.
                        objSeg_P.Juros_Mora = 0.16M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Protesto = (objSeg_P) =>
                    {
                        // Protest after 10 calendar days, using the Caixa enum values rather than
                        // the Sicoob ones.
                        objSeg_P.Codigo_Protesto = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Protesto.Protestar_Dias_Corridos;
                        objSeg_P.Prazo_Protesto = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.ePrazo_Protesto.Prazo_10_Dias;
                    },
                    Remessa_Mensagens = (objSeg_S) =>
                    {
                        objSeg_S.Informacao_5 = "Não conceder desconto.";
                        objSeg_S.Informacao_6 = "Após Venc. mora de 0,16 % ao dia.";
                        objSeg_S.Informacao_7 = "Protesto no 10º dia Corridos após vencimento.";
                    }
                },
                new Especifico_Caixa_240
                {
                    Bases = new string[] { "TECHCOLLOR" },
                    Origem = "Remessa e boleto do conector",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
                        // Unlike the other entries, interest here starts on the current due date
                        // (Vencimento_Atual), not the day after the original one.
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Atual;
                        // 0.9% of the title value: a 1000.00 title gives 9.00.
                        objSeg_P.Juros_Mora = 0.9M * objSeg_P.Valor_Titulo / 100;
                    },
                    Remessa_Mensagens = (objSeg_S) =>
                    {
                        objSeg_S.Informacao_5 = "Não receber após 30 dias do vencimento.";
                        objSeg_S.Informacao_6 = "Juros de 0,90% ao dia de atraso ";
                        objSeg_S.Informacao_7 = "Multa de 2% sobre o valor do título ";
                    },
                    Boleto_Mensagens = () =>
                    {
                        // Caixa slip delegates take no arguments, so these texts cannot include
                        // computed amounts or dates.
                        string sMora_SacadorAvalista = "Não receber após 30 dias do vencimento.";
                        string sMulta_SacadorAvaista = "Juros de 0,90% ao dia de atraso ";
                        string sCorpoDoBoleto = "Multa de 2% sobre o valor do título ";

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                },
                new Especifico_Caixa_240
                {
                    Bases = new string[] { "VERSATI", "JARBRAS" },
                    Origem = "Remessa e boleto do conector",
                    Remessa_Juros = (objSeg_P, objTitulo) =>
                    {
                        // Exempt code with a zero amount. The date is still filled with the
                        // current due date.
                        objSeg_P.Juros_Mora_Codigo = CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum.eCodigo_Juros_Mora.Isento;
                        objSeg_P.Juros_Data_Mora = objTitulo.Vencimento_Atual;
                        objSeg_P.Juros_Mora = 0;
                    },
                    Remessa_Mensagens = (objSeg_S) =>
                    {
                        // The 2% fine appears only as text; this entry sets no fine delegate.
                        objSeg_S.Informacao_5 = "Não conceder desconto.";
                        objSeg_S.Informacao_6 = "Após vencimento aplicar multa de 2,00%.";
                        objSeg_S.Informacao_7 = "Sujeito a protesto.";
                    },
                    Boleto_Mensagens = () =>
                    {
                        string sMora_SacadorAvalista = "Não conceder desconto.";
                        string sMulta_SacadorAvaista = "Após vencimento aplicar multa de 2,00%.";
                        string sCorpoDoBoleto = "Sujeito a protesto.";

                        return new Mensagens_Boleto(sMora_SacadorAvalista, sMulta_SacadorAvaista, sCorpoDoBoleto);
                    }
                }
            };
        }

        /// <summary>
        /// Holds the three slip messages produced by a Boleto_Mensagens delegate.
        /// </summary>
        public class Mensagens_Boleto
        {
            public string Corpo;
            public string Mora;
            public string Multa;

            /// <summary>
            /// Assigns by position: the first argument goes to Corpo, the second to Mora and the
            /// third to Multa.
            /// </summary>
            public Mensagens_Boleto(string sCorpo, string sMora, string sMulta)
            {
                Corpo = sCorpo;
                Mora = sMora;
                Multa = sMulta;
            }
        }

        /// <summary>
        /// One Sicoob rule set. The delegate fields are public and optional, and any left out of
        /// the initializer are null.
        /// </summary>
        public class Especifico_Sicoob_240
        {
            /// <summary>
            /// Upper-case database names this entry applies to; matched exactly by Sicoob_240.
            /// </summary>
            public string[] Bases;
            public string Origem;
            /// <summary>
            /// Set to true only in the CLIENTE_081 and NTCOMP/NTC entries; nothing in this file
            /// reads it.
            /// </summary>
            public bool Leiaute_081;

            /// <summary>
            /// Fills the interest code, start date and amount in segment P, using the title for its
            /// due date.
            /// </summary>
            public Action<CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRegistro_Detalhe_Seg_P, clsTitulo_Receber> Remessa_Juros;
            /// <summary>
            /// Fills the protest code and term in segment P; set only in the HBA entry.
            /// </summary>
            public Action<CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRegistro_Detalhe_Seg_P> Remessa_Protesto;
            /// <summary>
            /// Fills the fine code, date and value in segment R.
            /// </summary>
            public Action<CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRegistro_Detalhe_Seg_R, clsTitulo_Receber> Remessa_Multa;
            public Action<CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRegistro_Detalhe_Seg_S, CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsRegistro_Detalhe_Seg_P> Remessa_Mensagens;
            /// <summary>
            /// Receives the issue value and the original due date, and returns the slip messages.
            /// </summary>
            public Func<decimal, DateTime, Mensagens_Boleto> Boleto_Mensagens;
        }

        /// <summary>
        /// One Caixa rule set. Unlike the Sicoob type, it has no fine delegate and no Leiaute_081
        /// flag.
        /// </summary>
        public class Especifico_Caixa_240
        {
            public string[] Bases;
            public string Origem;

            /// <summary>
            /// Fills the interest fields of a Caixa segment P from the title.
            /// </summary>
            public Action<CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_P, clsTitulo_Receber> Remessa_Juros;
            /// <summary>
            /// Set only in the FENBEVO entry.
            /// </summary>
            public Action<CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_P> Remessa_Protesto;
            /// <summary>
            /// Gets only segment S, so its texts cannot use values from segment P.
            /// </summary>
            public Action<CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsRegistro_Detalhe_Seg_S> Remessa_Mensagens;
            /// <summary>
            /// Parameterless; null in the FENBEVO entry.
            /// </summary>
            public Func<Mensagens_Boleto> Boleto_Mensagens;
        }
    }
}
