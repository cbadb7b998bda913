/*
 * Builds the lines of an Itaú CNAB 400 remittance. The file starts with a header, then writes a
 * detail record for each title, followed by an optional fine record and an optional e-mail record,
 * and ends with a trailer. Account parameters are read once per file through the base Parametro
 * helper, and every title shares them. Campo.Num and Campo.Alfa always return exactly the width
 * asked for, so every record comes out 400 characters wide. The running counter iSeq numbers the
 * records in the order they are written.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Gerador de remessa CNAB 400 do Itaú (341).
    ///
    /// Parâmetros CNAB da conta:
    ///  - itau_400_CodigoCarteira: código da carteira (1 caractere)
    ///  - itau_400_NumeroCarteira: número da carteira
    ///  - itau_400_Aceite: aceite
    ///  - itau_400_PrimInstrucaoCobranca: primeira instrução de cobrança
    ///  - itau_400_SegInstrucaoCobranca: segunda instrução; 93 leva a
    ///    mensagem de 30 posições e 94 a de 40
    ///  - itau_400_JurosPorDiaAtraso: % ao dia de juros de mora
    ///  - itau_400_Perc_Multa: % de multa (vazio ou zero sem registro de multa)
    ///  - itau_400_Msg_Boleto_30_Pos: 30 caracteres pra instrução 93
    ///  - itau_400_Msg_Boleto_40_Pos: 40 caracteres pra instrução 94
    ///  - itau_400_PrazoProtesto: prazo de protesto
    ///  - itau_400_PrintBoletoLocal: S manda o nosso número do título
    ///  - itau_400_EnvioPorEmail: S manda o e-mail do sacado no registro
    ///    tipo 5, logo depois do registro do título
    ///
    /// Com cessão (Cessao_Nome preenchido), o cabeçalho leva o nome da cessão
    /// e, fora das instruções 93 e 94, o registro do título leva o nome da
    /// empresa.
    /// </summary>
    public class Gerador_Itau_400 : Gerador_Layout_400
    {
        public override string Banco_Codigo { get { return "341"; } }

        protected override string Nome_Banco { get { return "Itaú (CNAB 400)"; } }

        /// <summary>
        /// Only these two names go through the base numeric check in Validar. A blank value passes
        /// that check and becomes zero here.
        /// </summary>
        protected override string[] Parametros_Numero
        {
            get { return new string[] { "itau_400_JurosPorDiaAtraso", "itau_400_Perc_Multa" }; }
        }

        protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
        {

            List<string> myArquivo = new List<string>();
            // Campo.Data gives an empty string for DateTime.MinValue, and Campo.Num later pads
            // that to 000000.
            string sData = Campo.Data(objContexto.Data_Geracao);

            // Cessao_Nome was already trimmed when loaded, so whitespace alone does not turn
            // cessão on.
            bool bCDB = (objEmpresa.Cessao_Nome != string.Empty);

            string sInstrucaoCobranca = Parametro(objContexto, "itau_400_SegInstrucaoCobranca");
            // Campo.Numero turns blank or unparseable text into 0. Zero interest writes 13 zeros,
            // and a zero fine skips the fine record.
            decimal dJurosPorDia = Campo.Numero(Parametro(objContexto, "itau_400_JurosPorDiaAtraso"));
            decimal dMulta       = Campo.Numero(Parametro(objContexto, "itau_400_Perc_Multa"));
            // Only S or s turns these on; any other text, blank included, counts as no.
            bool bPrintBoletoLocal = (Parametro(objContexto, "itau_400_PrintBoletoLocal").ToUpper() == "S");
            bool bEnvioEmail       = (Parametro(objContexto, "itau_400_EnvioPorEmail").ToUpper() == "S");

            // The header always takes sequence 000001. The DV goes through Campo.Num, so an empty
            // DV is written as 0.
            myArquivo.Add("01" + Campo.Alfa("REMESSA", 7) + "01" + Campo.Alfa("COBRANCA", 15) + Campo.Num(objEmpresa.Agencia, 4) + "00" + Campo.Num(objEmpresa.Conta, 5) + Campo.Num(objEmpresa.Conta_DV, 1) + Campo.Alfa(string.Empty, 8) + Campo.Alfa(bCDB ? objEmpresa.Cessao_Nome : objEmpresa.Nome, 30) + "341" + Campo.Alfa("BANCO ITAU SA", 15) + Campo.Num(sData, 6) + Campo.Alfa(string.Empty, 294) + "000001");

            // Starts at 2 because the header took 1. Each later record takes iSeq++, which leaves
            // the trailer the next free number.
            int iSeq = 2;

            foreach (Gerador_Layout_400.Titulo myTitulo in listTitulos)
            {
                //Registro Detalhe
                StringBuilder myLinha = new StringBuilder();

                myLinha.Append("1");
                myLinha.Append("02");
                // The cessão CNPJ replaces the company's when present. Campo.Num drops dots,
                // slashes, backslashes and hyphens and keeps the rightmost 14 characters.
                myLinha.Append(Campo.Num(objEmpresa.Cessao_CNPJ != string.Empty ? objEmpresa.Cessao_CNPJ : objEmpresa.CNPJ, 14));
                myLinha.Append(Campo.Num(objEmpresa.Agencia, 4));
                myLinha.Append("00");
                myLinha.Append(Campo.Num(objEmpresa.Conta, 5));
                myLinha.Append(Campo.Num(objEmpresa.Conta_DV, 1));
                myLinha.Append(Campo.Alfa(string.Empty, 4));
                myLinha.Append("0000");
                myLinha.Append(Campo.Alfa(myTitulo.Pkey, 25));
                // Without local printing this field is all zeros. With it, a number longer than 8
                // characters keeps its last 8.
                myLinha.Append(bPrintBoletoLocal ? Campo.Num(myTitulo.Nosso_Numero, 8) : Campo.Num("0", 8));
                myLinha.Append(Campo.Num("0", 13));
                myLinha.Append(Campo.Num(Parametro(objContexto, "itau_400_NumeroCarteira"), 3));
                myLinha.Append(Campo.Alfa(string.Empty, 21));
                myLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_CodigoCarteira"), 1));
                myLinha.Append("01");
                // Direita keeps the last 10 characters, while Campo.Alfa on its own would keep the
                // first 10.
                myLinha.Append(Campo.Alfa(Direita(myTitulo.Documento, 10), 10));
                myLinha.Append(Campo.Num(myTitulo.Vencimento, 6));
                // The value is written in cents, with midpoints rounded away from zero: 123.455
                // becomes 12346, padded to 13 digits.
                myLinha.Append(Campo.Num(Campo.Centavos(myTitulo.Valor), 13));
                myLinha.Append("341");
                myLinha.Append(Campo.Num("0", 5));
                myLinha.Append("01");
                myLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_Aceite"), 1));
                myLinha.Append(Campo.Num(myTitulo.Emissao, 6));
                myLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_PrimInstrucaoCobranca"), 2));
                myLinha.Append(Campo.Alfa(sInstrucaoCobranca, 2));
                // Daily interest is the value times the percentage over 100, rounded to cents with
                // banker's rounding. For 250.00 at 0.05 that gives 0.125, which rounds to 0.12 and
                // is written as 12.
                myLinha.Append(Campo.Num(Campo.Centavos(Campo.Arredondar(myTitulo.Valor * dJurosPorDia / 100, true)), 13));
                myLinha.Append(Campo.Num(myTitulo.Vencimento, 6));
                myLinha.Append(Campo.Num("0", 13));
                myLinha.Append(Campo.Num("0", 13));
                myLinha.Append(Campo.Num("0", 13));
                myLinha.Append(Campo.Num(myTitulo.Tipo_Inscricao, 2));
                myLinha.Append(Campo.Num(myTitulo.Inscricao, 14));
                // No accent stripping happens here; Campo.Alfa only trims, pads and cuts.
                myLinha.Append(Campo.Alfa(myTitulo.Nome, 30));
                myLinha.Append(Campo.Alfa(string.Empty, 10));
                // Endereco already holds street,number. An empty complement leaves a trailing
                // space, which Campo.Alfa trims.
                myLinha.Append(Campo.Alfa(myTitulo.Endereco + " " + myTitulo.Complemento, 40));
                myLinha.Append(Campo.Alfa(myTitulo.Bairro, 12));
                myLinha.Append(Campo.Num(myTitulo.CEP, 8));
                myLinha.Append(Campo.Alfa(myTitulo.Cidade, 15));
                myLinha.Append(Campo.Alfa(myTitulo.UF, 2));
                // Each of the three branches fills exactly 40 positions: 30+4+6, 40, or 30+4+6.
                if (sInstrucaoCobranca == "93")
                {
                    myLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_Msg_Boleto_30_Pos").ToUpper(), 30));
                    myLinha.Append(Campo.Alfa(string.Empty, 4));
                    myLinha.Append(Campo.Num("0", 6));
                }
                else if (sInstrucaoCobranca == "94")
                {
                    myLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_Msg_Boleto_40_Pos").ToUpper(), 40));
                }
                else
                {
                    myLinha.Append(Campo.Alfa(bCDB ? objEmpresa.Nome : string.Empty, 30));
                    myLinha.Append(Campo.Alfa(string.Empty, 4));
                    myLinha.Append(Campo.Num("0", 6));
                }
                // A blank protest term is written as 00.
                myLinha.Append(Campo.Num(Parametro(objContexto, "itau_400_PrazoProtesto"), 2));
                myLinha.Append(" ");
                myLinha.Append(Campo.Num(iSeq++, 6));

                myArquivo.Add(myLinha.ToString());

                //Registro da multa
                if (dMulta > 0)
                {
                    // The date ddMMyy becomes ddMM20yy, so 150324 turns into 15032024, and
                    // Vencimento must hold six characters for both Substring calls. A 2.5
                    // percentage is written as 250. This record takes the sequence number right
                    // after its detail.
                    myArquivo.Add("22" + Campo.Num(myTitulo.Vencimento.Substring(0, 4) + "20" + myTitulo.Vencimento.Substring(4, 2), 8) + Campo.Num(Campo.Centavos(Campo.Arredondar(dMulta, false)), 13) + Campo.Alfa(string.Empty, 371) + Campo.Num(iSeq++, 6));
                }

                // Registro do e-mail do sacado (tipo 5)
                if (bEnvioEmail && myTitulo.Email != string.Empty)
                {
                    // Written only when e-mail sending is on and the trimmed address is non-empty.
                    // The address format is not checked, and anything past 120 characters is cut.
                    myArquivo.Add("5" + Campo.Alfa(myTitulo.Email, 120) + "0000000000000000" + Campo.Alfa(string.Empty, 40) + Campo.Alfa(string.Empty, 12) + Campo.Alfa(string.Empty, 8) + Campo.Alfa(string.Empty, 15) + Campo.Alfa(string.Empty, 2) + Campo.Alfa(string.Empty, 180) + Campo.Num(iSeq++, 6));
                }
            }

            //Registro do Trailler
            myArquivo.Add("9" + Campo.Alfa(string.Empty, 393) + Campo.Num(iSeq, 6));

            // The trailer used iSeq without incrementing it. With no titles, the file holds only
            // header 000001 and trailer 000002.
            return myArquivo;
        }

        /// <summary>Últimos caracteres do texto, no máximo o tamanho pedido.</summary>
        internal static string Direita(string sTexto, int iTamanho)
        {
            // Null becomes empty, and text up to iTamanho comes back unchanged. Longer text keeps
            // its tail, so "ABCDEFGHIJKL" with 10 gives "CDEFGHIJKL".
            sTexto = sTexto ?? string.Empty;

            if (sTexto.Length <= iTamanho) return sTexto;

            return sTexto.Substring(sTexto.Length - iTamanho);
        }
    }
}
