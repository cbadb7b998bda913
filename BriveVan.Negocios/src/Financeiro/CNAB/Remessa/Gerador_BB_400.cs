using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CALTARIX.Bancario;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Generator for the Banco do Brasil 400-column remittance; builds a header, one detail line
    /// per slip plus an optional fine line, and a trailer.
    /// </summary>
    public class Gerador_BB_400 : Gerador_Layout_400
    {
        public override string Banco_Codigo { get { return "001"; } }

        protected override string Nome_Banco { get { return "Banco do Brasil (CNAB 400)"; } }

        /// <summary>
        /// These two parameters are the ones the base class treats as numbers; both feed decimal
        /// calculations in Montar_Linhas.
        /// </summary>
        protected override string[] Parametros_Numero { get { return new string[] { "bb_400_JurosMora", "bb_400_PercentualMulta" }; } }

        public override Exception Validar(Contexto_Remessa objContexto)
        {
            // A pipe in the collection type means several values were saved for the account; the
            // remittance is refused with an informative message before the base checks run.
            if (Parametro(objContexto, "bb_400_TipoCobranca").Contains("|"))
                return new MensagemInformativa_Exception("O parâmetro de CNAB Tipo de Cobrança (bb_400_TipoCobranca) tem mais de um valor: "
                    + Parametro(objContexto, "bb_400_TipoCobranca") + ". Deixe só o que vale para esta conta em Parâmetros CNAB, na Manutenção de Contas Bancárias.");

            // Only when the collection type holds a single value do the shared checks of the base
            // class decide.
            return base.Validar(objContexto);
        }
        
        /// <summary>
        /// Returns header, details and trailer in file order; an empty slip list still yields a
        /// header and a trailer with sequence 000002.
        /// </summary>
        protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
        {
            List<string> arrayRetorno = new List<string>();
            string dataGeracao = Campo.Data(objContexto.Data_Geracao);
            string codigoTransmissao = Parametro(objContexto, "bb_400_NumConvenio");
            string carteiraDisplay = Parametro(objContexto, "bb_400_DisplayCarteira");
            // Only an exact uppercase "S" turns local slip printing on; any other value, including
            // empty, leaves it off.
            bool imprimirBoletoFinanceira = Parametro(objContexto, "bb_400_PrintBoletoLocal") == "S";

            // Both percentages come from text parameters; juros is applied per slip below and
            // multa only gates and fills the second record.
            decimal percentualJuros = Campo.Numero(Parametro(objContexto, "bb_400_JurosMora"));
            decimal percentualMulta = Campo.Numero(Parametro(objContexto, "bb_400_PercentualMulta"));

            /* 000 a 001 - Identificação do registro - 0 - X(001)
              002 a 002 - Código de remessa 1 - X(001)
              003 a 009 - Literal de remessa - REMESSA X(007)
              010 a 011 - Código de serviço -- 01 - X(002)
              012 a 019 - Literal serviço -- COBRANCA X(008)
              020 a 026 - Espaço em branco -- Brancos X(007)
              027 a 030 - Prefixo -- Num completar zeros
              031 a 031 - D.V. - Agência
              032 a 039 - Número conta corrente - Num completar zeros
              040 a 040 - D.V. conta correte - Num completar zeros
              041 a 046 - Zeros - Num completar zeros
              047 a 076 - Nome da empresa - Alfa completar brancos
              077 a 094 - 001BANCO DO BRASIL - Alfa
              095 a 100 - Data da gravação
              101 a 107 - Zeros - Num completar zeros
              108 a 129 - Espaços em branco - Alfa completar brancos
              130 a 136 - N° sequencial do convênio
              137 a 394 - Espaços em branco - Alfa completar brancos
              395 a 400 - Número seqüencial - Núm 000001 */
            arrayRetorno.Add(
            "01" +
            Campo.Alfa("REMESSA", 7) +
            "01" +
            Campo.Alfa("COBRANCA", 8) +
            Campo.Alfa(string.Empty, 7) +
            Campo.Num(objEmpresa.Agencia, 4) +
            Campo.Alfa(objEmpresa.Agencia_DV, 1) +
            Campo.Num(objEmpresa.Conta, 8) +
            Campo.Alfa(objEmpresa.Conta_DV, 1) +
            Campo.Num("0", 6) +
            Campo.Alfa(Campo.Sem_Acentos(objEmpresa.Nome), 30) +
            Campo.Alfa("001BANCO DO BRASIL", 18) +
            Campo.Num(dataGeracao, 6) +
            Campo.Num("0", 7) +
            Campo.Alfa(string.Empty, 22) +
            Campo.Num(codigoTransmissao, 7) +
            Campo.Alfa(string.Empty, 258) +
            "000001"
            );

            /* 000 a 000 - Identificação do registro opcional - 0 - X(001) brancos
              001 a 001 - Identificação do registro transação - 7 - X(001)
              002 a 027 - Uso da empresa - X(025)
              028 a 044 - Nosso número - 9(017)
              045 a 051 - Zeros - filler 9(007)
              052 a 074 - Zeros - 9(023)
              075 a 107 - Espaços em branco - Alfa completar brancos
              108 a 114 - Zeros - 9(007)
              115 a 117 - Variação da cobrança - 9(003)
              118 a 118 - Zeros - 9(001)
              119 a 119 - Número do bordero - Num completar zeros
              120 a 126 - Tipo da cobrança - 9(007)
              127 a 128 - Nr carteira - 9(002)
              129 a 130 - Comando - 9(002)
              131 a 140 - Número do titulo - X(010)
              141 a 146 - Data vencimento - 9(006)
              147 a 159 - Valor titulo - 9(013)
              160 a 162 - Zeros - 9(003)
              163 a 170 - Zeros - 9(008)
              171 a 172 - Espécie do titulo - 9(002)
              173 a 173 - Aceite - X(001)
              174 a 179 - Data emissão - 9(006)
              180 a 181 - Instruções 1 - 9(002)
              182 a 183 - Instruções 2 - 9(002)
              184 a 196 - Vlr juros mora - 9(013)
              197 a 202 - Zeros - 9(006)
              203 a 215 - Zeros - 9(013)
              216 a 228 - Zeros - 9(013)
              229 a 231 - Zeros - 9(013)
              232 a 233 - Identificação do Sacado - 9(002)
              234 a 247 - 9(014) - CPF ou CNPF do sacado
              248 a 287 - Nome do sacado - X(040)
              288 a 290 - 3 espaços em branco - X(003)
              291 a 330 - Endereço completo do sacado - X(040)
              331 a 342 - Bairro do sacado - X(012)
              343 a 350 - CEP do sacado - 9(008)
              351 a 365 - Cidade do sacado - X(015)
              366 a 367 - Estado do sacado - X(002)
              368 a 407 - Observações - X(001)
              408 a 419 - Zeros - 9(012)
              420 a 420 - Espaço em branco - X(001)
              421 a 426 - Seq do reg detalhe - 9(006) */
            int numeroRegistro = 2;
            // Each slip takes one sequence number for its detail line and one more when a fine
            // line follows, so numbering stays continuous across both kinds.
            foreach (var titu in listTitulos)
            {
                // Primeira linha de registro
                StringBuilder linha = new StringBuilder();
                // The detail record type is 7, the Banco do Brasil detail code, and the header
                // above starts its own count at 000001.
                linha.Append("7");
                linha.Append("02");
                // Company CNPJ, padded with zeros to 14 digits, identifies the payee on every
                // detail line.
                linha.Append(Campo.Num(objEmpresa.CNPJ, 14));
                linha.Append(Campo.Num(objEmpresa.Agencia, 4) + Campo.Alfa(objEmpresa.Agencia_DV, 1));
                linha.Append(Campo.Num(objEmpresa.Conta, 8) + Campo.Alfa(objEmpresa.Conta_DV, 1)); // Conta do Banco do Brasil
                linha.Append(Campo.Num(codigoTransmissao, 7)); // Código de transmissão
                linha.Append(Campo.Alfa(titu.Pkey, 25));
                // Our number is sent only when local printing is on and the wallet is not 11, 31
                // or 51; otherwise 17 zeros are sent.
                if ((carteiraDisplay != "11" && carteiraDisplay != "31" && carteiraDisplay != "51") && imprimirBoletoFinanceira)
                    linha.Append(Campo.Alfa(titu.Nosso_Numero, 17));
                else
                    linha.Append(Campo.Num("0", 17));
                linha.Append("0000");
                // Seven blank positions written as three spaces, one space and three spaces.
                linha.Append(Campo.Alfa(string.Empty, 3) + " " + Campo.Alfa(string.Empty, 3));
                linha.Append(Campo.Num(Parametro(objContexto, "bb_400_VariacaoCarteira"), 3));
                linha.Append("0");
                linha.Append(Campo.Num(Parametro(objContexto, "bb_400_NumBordero"), 6));
                linha.Append(Campo.Alfa(Parametro(objContexto, "bb_400_TipoCobranca"), 5));
                linha.Append(Campo.Num(carteiraDisplay, 2));
                linha.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplayComando"), 2));
                // The document number is cut to its last 10 characters with the Itaú generator's
                // helper before padding, so longer numbers keep their rightmost part.
                linha.Append(Campo.Alfa(Gerador_Itau_400.Direita(titu.Documento, 10), 10));
                linha.Append(Campo.Num(titu.Vencimento, 6));
                // The amount goes out in cents; for example 123.45 becomes 12345 padded to
                // 0000000012345.
                linha.Append(Campo.Num(Campo.Centavos(titu.Valor), 13));
                // Fixed literal filler of seven digits and a space placed between the amount and
                // the slip type.
                linha.Append("0010000 ");
                linha.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplayEspTitulo"), 2));
                linha.Append(Campo.Alfa(Parametro(objContexto, "bb_400_aceite"), 1));
                linha.Append(Campo.Num(titu.Emissao, 6));
                linha.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplayPriInstCod"), 2));
                linha.Append(Campo.Num(Parametro(objContexto, "bb_400_DisplaySegInstCod"), 2));
                // Daily interest is the slip value times the percentage over 100, rounded and then
                // sent in cents; for example 1000.00 at 0.033 gives 0.33, written as 33.
                linha.Append(Campo.Num(Campo.Centavos(Campo.Arredondar(titu.Valor * percentualJuros / 100)), 13));
                linha.Append(Campo.Num("0", 6) +
                    Campo.Num("0", 13) +
                    Campo.Num("0", 13) +
                    Campo.Num("0", 13));
                // A registration type of "1" is sent as 01; any other value, including empty, is
                // sent as 02.
                linha.Append(titu.Tipo_Inscricao == "1" ? "01" : "02");
                linha.Append(Campo.Num(titu.Inscricao, 14));
                // The payer name field is 37 wide here, followed by three blanks.
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Nome), 37));
                linha.Append(Campo.Alfa(string.Empty, 3));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Endereco), 40));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Bairro), 12));
                linha.Append(Campo.Num(titu.CEP, 8));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(titu.Cidade), 15));
                linha.Append(Campo.Alfa(titu.UF, 2));
                linha.Append(Campo.Alfa(Campo.Sem_Acentos(Parametro(objContexto, "bb_400_Obs")), 40));
                // Protest days are written in two digits after the 40-column remark.
                linha.Append(Campo.Num(Parametro(objContexto, "bb_400_DiasProtesto"), 2));
                linha.Append(" ");
                // The post-increment writes the current number and advances it for the next
                // record.
                linha.Append(Campo.Num(numeroRegistro++, 6));
                arrayRetorno.Add(linha.ToString());

                // Segunda linha de registro
                if (percentualMulta > 0)
                    arrayRetorno.Add(
                    "5992" + Campo.Num(Campo.Data(titu.Vencimento_Data.AddDays(1)), 6) + 
                    Campo.Num(Campo.Centavos(Campo.Arredondar(percentualMulta)), 12) + "090" +
                    Campo.Alfa(string.Empty, 369) +
                    Campo.Num(numeroRegistro++, 6)
                    );
            }

            /* 000 a 000 - Identificação de registro - 9 - X(001) 9
             * 001 a 393 - Brancos - X(393)
             * 394 a 400 - Número seqüencial - 9(006) crescente */
            arrayRetorno.Add("9" + Campo.Alfa(string.Empty, 393) + Campo.Num(numeroRegistro, 6));

            // The trailer carries the next unused sequence number, which equals the count of all
            // lines written.
            return arrayRetorno;
        }
    }
}
