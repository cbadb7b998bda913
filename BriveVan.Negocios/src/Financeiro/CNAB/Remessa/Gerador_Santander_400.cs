using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Bancario;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Generator for the Santander 400-column remittance; builds a header, one detail per slip with
    /// an optional message record, and a trailer holding the total.
    /// </summary>
    public class Gerador_Santander_400 : Gerador_Layout_400
    {
        public override string Banco_Codigo { get { return "033"; } }

        protected override string Nome_Banco { get { return "Santander (CNAB 400)"; } }

        /// <summary>
        /// Juros per day and late fine percentage are the parameters the base class treats as
        /// numbers.
        /// </summary>
        protected override string[] Parametros_Numero { get { return new string[] { "bnp_400_VlrJurosPerPorDia", "bnp_400_PercentualMultaAtraso" }; } }

        protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
        {
            List<string> arrayRetorno = new List<string>();
            string dataGeracao = Campo.Data(objContexto.Data_Geracao);
            string codigoTransmissao = Parametro(objContexto, "bnp_400_CodTransmissao");
            // When no complement is configured the default I49 is used; it is written in every
            // detail and message record.
            string complemento = Parametro(objContexto, "bnp_400_Complemento") == string.Empty ? "I49" : Parametro(objContexto, "bnp_400_Complemento");

            string percentualMultaAtraso = Parametro(objContexto, "bnp_400_PercentualMultaAtraso");
            // The print flag is compared in uppercase, so "s" and "S" both turn local printing on.
            bool imprimirBoletoLocal = Parametro(objContexto, "bnp_400_PrintBoletoLocal").ToUpper() == "S";
            decimal jurosPerPorDia = Campo.Numero(Parametro(objContexto, "bnp_400_VlrJurosPerPorDia"));

            // Empty messages are dropped, so the remaining ones shift forward into the first and
            // second message slots.
            List<string> mensagensBoleto = new string[] { Parametro(objContexto, "bnp_400_Msg_Boleto_Juros"), Parametro(objContexto, "bnp_400_Msg_Boleto_Local") }
                .Where(x => x != string.Empty).ToList();

            /* 000 a 000 - Identificação de registro - 0 - X(001)
              001 a 002 - Código do arquivo - 1 - 9(002)
              003 a 009 - Texto identificador - REMESSA - X(007)
              010 a 025 - Texto complementar - COBRANCA - X(016)
              026 a 045 - Código transmissão band/agencia/conta emp - 9(020)
              046 a 075 - Nome da empresa - X(030)
              076 a 078 - Código de banco - 033 - 9(003)
              079 a 093 - Nome do banco - X(015)
              094 a 099 - Data da gravação - 9(006)
              100 a 115 - Zeros - 9(016)
              116 a 390 - Brancos - X(275)
              391 a 400 - Num seqüencial registro 1 */
            arrayRetorno.Add(
            "01REMESSA01" +
            Campo.Alfa("COBRANCA", 15) +
            Campo.Num(codigoTransmissao, 20) +
            Campo.Alfa(objEmpresa.Nome, 30) +
            "033" +
            Campo.Alfa("SANTANDER", 15) + 
            Campo.Num(dataGeracao, 6) +
            Campo.Num("0", 16) +
            Campo.Alfa(string.Empty, 275) +
            "000000001"
            );

            /* Registro de transação - 1:
              * Tipo de inscrição da empresa, CNPJ, código de transmissão, uso da empresa, nosso número,
              * multa de atraso, carteira, ocorrência, número do título, vencimento, valor, banco,
              * espécie, aceite, data de emissão, instruções, juros diários, dados do sacado,
              * complemento, dias de protesto e número seqüencial do registro. */
            int numeroRegistro = 2;
            // Sum of all slip values, sent in cents in the trailer.
            decimal totalValores = 0;
            foreach (var titu in listTitulos)
            {
                totalValores += titu.Valor; // Adiciona ao total

                System.Text.StringBuilder linha = new System.Text.StringBuilder();
                linha.Append("1");
                linha.Append("02");
                linha.Append(Campo.Num(objEmpresa.CNPJ, 14));
                // The transmission code is padded to 20 digits, as in the header.
                linha.Append(Campo.Num(codigoTransmissao, 20));
                linha.Append(Campo.Alfa(titu.Pkey, 25));
                // With local printing on, only the last 8 characters of our number are kept;
                // otherwise 8 zeros are sent.
                linha.Append(imprimirBoletoLocal ? Campo.Num(Gerador_Itau_400.Direita(titu.Nosso_Numero, 8), 8) : Campo.Num("0", 8));
                linha.Append(Campo.Num("0", 6) + " ");
                // Fine code is 4 when the percentage is above zero, else 0; the raw percentage
                // text then fills 4 digits.
                linha.Append(Campo.Numero(percentualMultaAtraso) > 0 ? "4" : "0");
                linha.Append(Campo.Num(percentualMultaAtraso, 4));
                linha.Append("00" + Campo.Num("0", 13) + Campo.Alfa(string.Empty, 4) + Campo.Num("0", 6));
                linha.Append(Campo.Num(Parametro(objContexto, "bnp_400_CodCarteira"), 1));
                linha.Append("01"); // Ocorrência (Remessa)
                linha.Append(Campo.Alfa(Gerador_Itau_400.Direita(titu.Documento, 10), 10));
                linha.Append(Campo.Num(titu.Vencimento, 6));
                linha.Append(Campo.Num(Campo.Centavos(titu.Valor), 13));
                linha.Append("033" + Campo.Num("0", 5));
                linha.Append(Campo.Alfa(Parametro(objContexto, "bnp_400_EspTitulo"), 2));
                linha.Append("N"); // Aceite
                // Issue date here is the generation date, not the slip's own issue date.
                linha.Append(Campo.Num(dataGeracao, 6));
                linha.Append(Campo.Num(Parametro(objContexto, "bnp_400_PriInstCobr"), 2));
                linha.Append(Campo.Num(Parametro(objContexto, "bnp_400_SegInstCobr"), 2));
                // Daily interest is the value times the percentage over 100, rounded and sent in
                // cents; for example 500.00 at 0.1 gives 0.50, written as 50.
                linha.Append(Campo.Num(Campo.Centavos(Campo.Arredondar(titu.Valor * jurosPerPorDia / 100m)), 13));
                linha.Append(Campo.Num("0", 6) +
                    Campo.Num("0", 13) +
                    Campo.Num("0", 13) +
                    Campo.Num("0", 13));
                // Registration type is written as given, padded to two digits.
                linha.Append(Campo.Num(titu.Tipo_Inscricao, 2));
                linha.Append(Campo.Num(titu.Inscricao, 14));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Nome), 40));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Endereco), 40));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Bairro), 12));
                linha.Append(Campo.Num(titu.CEP, 8));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Cidade), 15));
                linha.Append(Campo.Alfa(titu.UF, 2));
                linha.Append(Campo.Alfa(string.Empty, 30) + " ");
                linha.Append(complemento);
                linha.Append(Campo.Alfa(string.Empty, 6));
                linha.Append(Campo.Num(Parametro(objContexto, "bnp_400_ProtestarDiasCorridos"), 2));
                linha.Append(" ");
                // The post-increment consumes one sequence number per detail line.
                linha.Append(Campo.Num(numeroRegistro++, 6));
                arrayRetorno.Add(linha.ToString());

                // Mensagens do boleto
                if (mensagensBoleto.Count > 0)
                    /* Registro de mensagens - 2:
                     * Brancos, código de transmissão, até três mensagens de 50 posições
                     * (a terceira em branco), complemento e número seqüencial do registro. */
                    arrayRetorno.Add(
                    "2" +
                    Campo.Alfa(string.Empty, 16) +
                    Campo.Num(codigoTransmissao, 20) + 
                    Campo.Alfa(string.Empty, 10) + 
                    "01" +
                    Campo.Alfa(Campo.Sem_Acentos(mensagensBoleto[0]), 50) +
                    "02" +
                    Campo.Alfa(Campo.Sem_Acentos(mensagensBoleto.Count >= 2 ? mensagensBoleto[1] : string.Empty), 50) +
                    "03" +
                    Campo.Alfa(string.Empty, 50) +
                    Campo.Alfa(string.Empty, 179) +
                    complemento + 
                    Campo.Alfa(string.Empty, 9) + 
                    Campo.Num(numeroRegistro++, 6)
                    );
            }

            /* 000 a 000 - Identificação de registro - 9 - X(001)
              001 a 006 - Num seqüencial registro - 9(006)
              007 a 019 - Val tot dos títulos - 9(013)
              020 a 393 - Zeros - 9(374)
              394 a 400 - Num seqüencial registro - 9(006) */
            arrayRetorno.Add("9" + Campo.Num(numeroRegistro, 6) + Campo.Num(Campo.Centavos(totalValores), 13) + Campo.Num("0", 374) + Campo.Num(numeroRegistro, 6));

            return arrayRetorno;
        }
    }
}
