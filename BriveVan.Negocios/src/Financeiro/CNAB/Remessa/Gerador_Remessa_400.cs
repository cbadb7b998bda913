/*
 * Writes the line lists for Bradesco, Banco do Brasil and Santander 400-column remittance files
 * from a Contexto_Remessa, the company record and a title list. Each Montar_Linhas emits a header,
 * one detail record per title and a closing record. BB and Santander may add an extra record after
 * a detail. A running counter numbers the lines, and the trailer reuses it. Field values come from
 * the title, the company and bank-prefixed parameters read through Parametro, fitted to fixed
 * widths by the Campo helpers. BB also overrides Validar to refuse a multi-valued collection-type
 * parameter before running the base check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using CALTARIX.Bancario;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    public class Gerador_Bradesco_400 : Gerador_Layout_400
    {
        public override string Banco_Codigo => "237";

        protected override string Nome_Banco => "Bradesco (CNAB 400)";

        /// <summary>
        /// Names of the Bradesco parameters this generator hands to the base class as numeric.
        /// </summary>
        protected override string[] Parametros_Numero => new[]
        {
                "bdc_400_PercDiasAtraso",
                "bdc_400_PercentualMulta"
            };

        protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
        {
            var listLinhas = new List<string>();
            string sDataHoje = Campo.Data(objContexto.Data_Geracao);

            // ToUpper makes "s" and "S" both switch on local printing. Any other value, including
            // a missing parameter, leaves it off.
            bool bBoletoLocal = Parametro(objContexto, "bdc_400_PrintBoletoLocal").ToUpper() == "S";
            string sPercMulta = Parametro(objContexto, "bdc_400_PercentualMulta");
            decimal vPercDiasAtraso = Campo.Numero(Parametro(objContexto, "bdc_400_PercDiasAtraso"));

            listLinhas.Add
            (
                "01" +
                Campo.Alfa("REMESSA", 7) +
                "01" +
                Campo.Alfa("COBRANCA", 15) +
                Campo.Num(Parametro(objContexto, "bcd_400_codempresa"), 20) +
                Campo.Alfa(objEmpresa.Nome, 30) +
                "237" +
                Campo.Alfa("BRADESCO", 15) +
                Campo.Num(sDataHoje, 6) +
                Campo.Alfa(string.Empty, 8) +
                "MX" +
                Campo.Num(Gerador_Itau_400.Direita(objContexto.Sequencial_Arquivo.ToString(CultureInfo.InvariantCulture), 7), 7) +
                Campo.Alfa(string.Empty, 277) +
                "000001"
            );

            // The header holds number 1. The detail step increments before writing, so the first
            // title gets 2.
            int iSequencial = 1;

            foreach (var item in listTitulos)
            {
                var objBoleto = new StringBuilder();

                objBoleto.Append("1");
                objBoleto.Append(Campo.Num("0", 5) + "0" + Campo.Num("0", 5) + Campo.Num("0", 7) + "0");
                objBoleto.Append(Campo.Alfa(Parametro(objContexto, "bdc_400_idempresa"), 17));
                objBoleto.Append(Campo.Alfa(item.Pkey, 25));
                objBoleto.Append("000");

                // A fine percentage that reads as zero gives five zero digits. Any other value
                // gives "2" followed by the percentage in four digits.
                objBoleto.Append(Campo.Numero(sPercMulta) == 0 ? Campo.Num("0", 5) : "2" + Campo.Num(sPercMulta, 4));

                // With local printing the title's own Nosso_Numero fills 12 characters. Otherwise
                // the 12 characters are zeros.
                objBoleto.Append(bBoletoLocal ? Campo.Alfa(item.Nosso_Numero, 12) : Campo.Num("0", 11) + "0");

                objBoleto.Append(Campo.Num("0", 10));
                // The flag after the zero block follows the local-printing choice: "2" when local,
                // "1" otherwise.
                objBoleto.Append(bBoletoLocal ? "2" : "1");

                objBoleto.Append("N");
                objBoleto.Append(Campo.Alfa(string.Empty, 10));
                objBoleto.Append(" ");
                objBoleto.Append("0");
                objBoleto.Append(Campo.Alfa(string.Empty, 2));
                objBoleto.Append("01");
                objBoleto.Append(Campo.Alfa(Gerador_Itau_400.Direita(item.Documento, 10), 10));
                objBoleto.Append(Campo.Num(item.Vencimento, 6));
                objBoleto.Append(Campo.Num(Campo.Centavos(item.Valor), 13));
                objBoleto.Append("000" + Campo.Num("0", 5));
                objBoleto.Append("01");
                objBoleto.Append("N");
                objBoleto.Append(Campo.Num(sDataHoje, 6));

                objBoleto.Append(Campo.Num(Parametro(objContexto, "bdc_400_priInstrucao"), 2));
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bdc_400_segInstrucao"), 2));

                // Late-payment charge is the value times the percentage over 100. For example,
                // 250.00 at 2 gives 5.00, which is rounded and turned into cents.
                objBoleto.Append(Campo.Num(Campo.Centavos(Campo.Arredondar((item.Valor * vPercDiasAtraso) / 100)), 13));
                objBoleto.Append(Campo.Num("0", 6) + Campo.Num("0", 13) + Campo.Num("0", 13) + Campo.Num("0", 13));
                objBoleto.Append(Campo.Num(item.Tipo_Inscricao, 2));
                // For Tipo_Inscricao "1" the 14-digit field is "000", then the first 9 characters
                // of Inscricao, then what Direita takes for 2. Any other type writes Inscricao
                // straight into 14 digits.
                if (item.Tipo_Inscricao == "1")
                {
                    objBoleto.Append(Campo.Num("000" + Esquerda(item.Inscricao, 9) + Gerador_Itau_400.Direita(item.Inscricao, 2), 14));
                }
                else
                {
                    objBoleto.Append(Campo.Num(item.Inscricao, 14));
                }

                objBoleto.Append(Campo.Alfa(item.Nome, 40));

                // Joins address parts into one 40-character field. "Rua A", complement "10",
                // "Centro", "Lins" and "SP" give "Rua A 10-Centro-Lins/SP".
                string sEndereco = Campo.Aparar(item.Endereco);
                if (item.Complemento != string.Empty)
                {
                    sEndereco += " " + item.Complemento;
                }

                sEndereco += "-" + item.Bairro + "-" + item.Cidade + "/" + item.UF;

                objBoleto.Append(Campo.Alfa(sEndereco, 40));
                objBoleto.Append(Campo.Alfa(string.Empty, 12));
                // The CEP is split into its first 5 and last 3 characters, each written as its own
                // numeric field.
                objBoleto.Append(Campo.Num(Esquerda(item.CEP, 5), 5) + Campo.Num(Gerador_Itau_400.Direita(item.CEP, 3), 3));

                objBoleto.Append(Campo.Alfa(Parametro(objContexto, "bdc_400_msgboleto"), 60));

                // Pre-increment: the first title gets 2, the second 3, and so on.
                objBoleto.Append(Campo.Num(iSequencial += 1, 6));

                listLinhas.Add(objBoleto.ToString());
            }

            // The trailer number is the title count plus 2, counting the header and itself. Three
            // titles give details 2 to 4 and trailer 5.
            listLinhas.Add("9" + Campo.Alfa(string.Empty, 393) + Campo.Num(listTitulos.Count + 2, 6));

            return listLinhas;
        }

        /// <summary>
        /// Returns the first iTamanho characters. Shorter text comes back unchanged, and null
        /// becomes empty. Esquerda("12345678901", 9) gives "123456789".
        /// </summary>
        private static string Esquerda(string sTexto, int iTamanho)
        {
            sTexto = sTexto?.ToString() ?? string.Empty;

            if (sTexto.Length <= iTamanho)
            {
                return sTexto;
            }

            return sTexto.Substring(0, iTamanho);
        }
    }

    public class Gerador_BB_400 : Gerador_Layout_400
    {
        public override string Banco_Codigo => "001";

        protected override string Nome_Banco => "Banco do Brasil (CNAB 400)";

        protected override string[] Parametros_Numero =>
            new[]
            {
                "bb_400_JurosMora",
                "bb_400_PercentualMulta"
            }
        ;

        /// <summary>
        /// Returns, rather than throws, an informative exception when bb_400_TipoCobranca contains
        /// "|". Otherwise the result of the base validation is used.
        /// </summary>
        public override Exception Validar(Contexto_Remessa objContexto)
        {
            if (Parametro(objContexto, "bb_400_TipoCobranca").Contains("|"))
            {
                return new MensagemInformativa_Exception(
                                    "O parâmetro de CNAB Tipo de Cobrança (bb_400_TipoCobranca) tem mais de um valor: " + Parametro(objContexto, "bb_400_TipoCobranca") + ". Deixe só o que vale para esta conta em Parâmetros CNAB, na Manutenção de Contas Bancárias."
                                );
            }

            return base.Validar(objContexto);
        }

        protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
        {
            var listLinhas = new List<string>();

            string sDataHoje = Campo.Data(objContexto.Data_Geracao);
            string sNumConvenio = Parametro(objContexto, "bb_400_NumConvenio");
            string sParametroCarteira = Parametro(objContexto, "bb_400_DisplayCarteira");
            // Unlike Bradesco, there is no ToUpper here, so only an uppercase "S" turns local
            // printing on.
            bool bBoletoLocal = Parametro(objContexto, "bb_400_PrintBoletoLocal") == "S";
            decimal vJurosMora = Campo.Numero(Parametro(objContexto, "bb_400_JurosMora"));
            decimal vPercMulta = Campo.Numero(Parametro(objContexto, "bb_400_PercentualMulta"));

            listLinhas.Add
            (
                "01" +
                Campo.Alfa("REMESSA", 7) +
                "01" +
                Campo.Alfa("COBRANCA", 8) +
                Campo.Alfa(string.Empty, 7) +
                Campo.Num(objEmpresa.Agencia, 4) +
                Campo.Alfa(objEmpresa.Agencia_DV, 1) +
                Campo.Num(objEmpresa.Conta, 8) +
                Campo.Alfa(objEmpresa.Conta_DV, 1) +
                Campo.Num("0", 6) + Campo.Alfa(Campo.Sem_Acentos(objEmpresa.Nome), 30) +
                Campo.Alfa("001BANCO DO BRASIL", 18) +
                Campo.Num(sDataHoje, 6) +
                Campo.Num("0", 7) +
                Campo.Alfa(string.Empty, 22) +
                Campo.Num(sNumConvenio, 7) +
                Campo.Alfa(string.Empty, 258) + "000001"
            );

            int iSequencial = 2;

            foreach (var item in listTitulos)
            {
                var objBoleto = new StringBuilder();
                objBoleto.Append("7");
                objBoleto.Append("02");
                objBoleto.Append(Campo.Num(objEmpresa.CNPJ, 14));
                objBoleto.Append(Campo.Num(objEmpresa.Agencia, 4) + Campo.Alfa(objEmpresa.Agencia_DV, 1));
                objBoleto.Append(Campo.Num(objEmpresa.Conta, 8) + Campo.Alfa(objEmpresa.Conta_DV, 1));
                objBoleto.Append(Campo.Num(sNumConvenio, 7));
                objBoleto.Append(Campo.Alfa(item.Pkey, 25));

                // Nosso_Numero is sent only when printing locally and the carteira is not 11, 31
                // or 51. Every other case writes 17 zeros.
                if (sParametroCarteira != "11" && sParametroCarteira != "31" && sParametroCarteira != "51" && bBoletoLocal != false)
                {
                    objBoleto.Append(Campo.Alfa(item.Nosso_Numero, 17));
                }
                else
                {
                    objBoleto.Append(Campo.Num("0", 17));
                }
                objBoleto.Append("0000");
                objBoleto.Append(Campo.Alfa(string.Empty, 3) + " " + Campo.Alfa(string.Empty, 3));

                objBoleto.Append(Campo.Num(Parametro(objContexto, "bb_400_VariacaoCarteira"), 3));
                objBoleto.Append("0");
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bb_400_NumBordero"), 6));
                objBoleto.Append(Campo.Alfa(Parametro(objContexto, "bb_400_TipoCobranca"), 5));
                objBoleto.Append(Campo.Num(sParametroCarteira, 2));
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplayComando"), 2));

                objBoleto.Append(Campo.Alfa(Gerador_Itau_400.Direita(item.Documento, 10), 10));
                objBoleto.Append(Campo.Num(item.Vencimento, 6));
                objBoleto.Append(Campo.Num(Campo.Centavos(item.Valor), 13));
                objBoleto.Append("0010000 ");
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplayEspTitulo"), 2));
                objBoleto.Append(Campo.Alfa(Parametro(objContexto, "bb_400_aceite"), 1));
                objBoleto.Append(Campo.Num(item.Emissao, 6));
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplayPriInstCod"), 2));
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplaySegInstCod"), 2));

                // Interest field: value times bb_400_JurosMora over 100, rounded and in cents. For
                // example, 1,000.00 at 0.5 gives 5.00.
                objBoleto.Append(Campo.Num(Campo.Centavos(Campo.Arredondar((item.Valor * vJurosMora) / 100)), 13));
                objBoleto.Append(Campo.Num("0", 6) + Campo.Num("0", 13) + Campo.Num("0", 13) + Campo.Num("0", 13));

                // Any inscription type other than "1" is sent as "02".
                objBoleto.Append(item.Tipo_Inscricao == "1" ? "01" : "02");
                objBoleto.Append(Campo.Num(item.Inscricao, 14));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Nome), 37));
                objBoleto.Append(Campo.Alfa(string.Empty, 3));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Endereco), 40));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Bairro), 12));
                objBoleto.Append(Campo.Num(item.CEP, 8));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Cidade), 15));
                objBoleto.Append(Campo.Alfa(item.UF, 2));

                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(Parametro(objContexto, "bb_400_Obs")), 40));

                objBoleto.Append(Campo.Num(Parametro(objContexto, "bb_400_DiasProtesto"), 2) + " ");
                objBoleto.Append(Campo.Num(iSequencial++, 6));
                
                listLinhas.Add(objBoleto.ToString());

                // When the fine percentage is above zero, each detail is followed by a "5992"
                // record. That record is dated the day after the due date, carries the rounded
                // percentage in 12 digits and takes the next line number.
                if (vPercMulta > 0)
                {
                    listLinhas.Add
                    (
                        "5992" +
                        Campo.Num(Campo.Data(item.Vencimento_Data.AddDays(1)), 6) +
                        Campo.Num(Campo.Centavos(Campo.Arredondar(vPercMulta)), 12) +
                        "090" + Campo.Alfa(string.Empty, 369) +
                        Campo.Num(iSequencial++, 6)
                    );
                }
            }
            
            listLinhas.Add("9" + Campo.Alfa(string.Empty, 393) + Campo.Num(iSequencial, 6));

            return listLinhas;
        }
    }
    
    public class Gerador_Santander_400 : Gerador_Layout_400
    {
        public override string Banco_Codigo => "033";

        protected override string Nome_Banco => "Santander (CNAB 400)";

        protected override string[] Parametros_Numero =>
            new[]
            {
                "bnp_400_VlrJurosPerPorDia",
                "bnp_400_PercentualMultaAtraso"
            };

        protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
        {
            var listLinhas = new List<string>();

            string sDataHoje = Campo.Data(objContexto.Data_Geracao);
            string sCodTransmissao = Parametro(objContexto, "bnp_400_CodTransmissao");

            // An empty bnp_400_Complemento falls back to "I49". The same code appears in each
            // detail line and each message line.
            string sInstrucaoC1 = Parametro(objContexto, "bnp_400_Complemento") == string.Empty ? "I49" : Parametro(objContexto, "bnp_400_Complemento");
            string sPercentualMultaAtraso = Parametro(objContexto, "bnp_400_PercentualMultaAtraso");
            bool bIsBoletoLocal = Parametro(objContexto, "bnp_400_PrintBoletoLocal").ToUpper() == "S";
            decimal VlrJurosPerPorDia = Campo.Numero(Parametro(objContexto, "bnp_400_VlrJurosPerPorDia"));

            // Empty messages are dropped before indexing. If only the local-printing message is
            // set, it moves into slot 01 and slot 02 stays blank.
            var listInstrucao = new[] {
                Parametro(objContexto, "bnp_400_Msg_Boleto_Juros"),
                Parametro(objContexto, "bnp_400_Msg_Boleto_Local"),
            }.Where(x => x != string.Empty).ToList();

            listLinhas.Add
            (
                 "01REMESSA01" + Campo.Alfa("COBRANCA", 15) +
                Campo.Num(sCodTransmissao, 20) + Campo.Alfa(objEmpresa.Nome, 30) + "033" + Campo.Alfa("SANTANDER", 15) + Campo.Num(sDataHoje, 6) + Campo.Num("0", 16) + Campo.Alfa(string.Empty, 275) + "000000001"
            );

            int iSequencial = 2;
            // Summed over all titles for the trailer's total-value field.
            decimal vTotalValor = 0;

            foreach (var item in listTitulos)
            {
                vTotalValor += item.Valor;

                var objBoleto = new StringBuilder();
                objBoleto.Append("1");
                objBoleto.Append("02");
                objBoleto.Append(Campo.Num(objEmpresa.CNPJ, 14));
                objBoleto.Append(Campo.Num(sCodTransmissao, 20));
                objBoleto.Append(Campo.Alfa(item.Pkey, 25));
                // With local printing, what Direita yields for 8 from Nosso_Numero goes into 8
                // digits. Otherwise 8 zeros are written.
                objBoleto.Append(bIsBoletoLocal ? Campo.Num(Gerador_Itau_400.Direita(item.Nosso_Numero, 8), 8) : Campo.Num("0", 8));
                objBoleto.Append(Campo.Num("0", 6) + " ");
                // The fine flag is "4" when the percentage is above zero and "0" otherwise. The
                // four-digit percentage that follows is written in both cases.
                objBoleto.Append(Campo.Numero(sPercentualMultaAtraso) > 0 ? "4" : "0");
                objBoleto.Append(Campo.Num(sPercentualMultaAtraso, 4));
                objBoleto.Append("00" + Campo.Num("0", 13) + Campo.Alfa(string.Empty, 4) + Campo.Num("0", 6));
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bnp_400_CodCarteira"), 1));
                objBoleto.Append("01");
                objBoleto.Append(Campo.Alfa(Gerador_Itau_400.Direita(item.Documento, 10), 10));
                objBoleto.Append(Campo.Num(item.Vencimento, 6));
                objBoleto.Append(Campo.Num(Campo.Centavos(item.Valor), 13));
                objBoleto.Append("033" + Campo.Num("0", 5));
                objBoleto.Append(Campo.Alfa(Parametro(objContexto, "bnp_400_EspTitulo"), 2));
                objBoleto.Append("N");
                objBoleto.Append(Campo.Num(sDataHoje, 6));

                objBoleto.Append(Campo.Num(Parametro(objContexto, "bnp_400_PriInstCobr"), 2));
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bnp_400_SegInstCobr"), 2));

                // Daily interest is the value times bnp_400_VlrJurosPerPorDia over 100, rounded
                // and then in cents.
                objBoleto.Append(Campo.Num(Campo.Centavos(Campo.Arredondar(item.Valor * VlrJurosPerPorDia / 100)), 13));
                objBoleto.Append(Campo.Num("0", 6) + Campo.Num("0", 13) + Campo.Num("0", 13) + Campo.Num("0", 13));
                objBoleto.Append(Campo.Num(item.Tipo_Inscricao, 2));
                objBoleto.Append(Campo.Num(item.Inscricao, 14));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Nome), 40));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Endereco), 40));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Bairro), 12));
                objBoleto.Append(Campo.Num(item.CEP, 8));
                objBoleto.Append(Campo.Alfa(Campo.Sem_Acentos(item.Cidade), 15));
                objBoleto.Append(Campo.Alfa(item.UF, 2));
                objBoleto.Append(Campo.Alfa(string.Empty, 30) + " ");
                objBoleto.Append(sInstrucaoC1);
                objBoleto.Append(Campo.Alfa(string.Empty, 6));
                objBoleto.Append(Campo.Num(Parametro(objContexto, "bnp_400_ProtestarDiasCorridos"), 2));
                objBoleto.Append(" ");
                objBoleto.Append(Campo.Num(iSequencial++, 6));
                
                listLinhas.Add(objBoleto.ToString());

                // A type "2" message record follows a detail only when at least one message
                // survived filtering. It uses the next line number, and its third slot is always
                // blank.
                if (listInstrucao.Count > 0)
                {
                    listLinhas.Add
                    (
                        "2" +
                        Campo.Alfa(string.Empty, 16) +
                        Campo.Num(sCodTransmissao, 20) +
                        Campo.Alfa(string.Empty, 10) +
                        "01" + Campo.Alfa(Campo.Sem_Acentos(listInstrucao[0]), 50) +
                        ("02" + Campo.Alfa(Campo.Sem_Acentos(listInstrucao.Count >= 2 ? listInstrucao[1] : string.Empty), 50)) +
                        "03" + Campo.Alfa(string.Empty, 50) +
                        Campo.Alfa(string.Empty, 179) + sInstrucaoC1 +
                        Campo.Alfa(string.Empty, 9) + Campo.Num(iSequencial++, 6)
                    );
                }
            }
            
            // The same counter value, one past the last record, fills both the count field and the
            // line-number field. The total value is in cents.
            listLinhas.Add("9" + Campo.Num(iSequencial, 6) + Campo.Num(Campo.Centavos(vTotalValor), 13) + Campo.Num("0", 374) + Campo.Num(iSequencial, 6));

            return listLinhas;
        }
    }
}
