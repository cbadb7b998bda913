/*
 * Writes the Itaú CNAB 400 remittance as a list of fixed-width lines: a header, then for each
 * title a transaction record 1, an optional fine record 2 and an optional e-mail record 5, then a
 * trailer 9. Options come from the account's CNAB parameters and are read once before the loop.
 * Company and title data come from the objects prepared by Gerador_Layout_400. A single counter
 * numbers every line after the header, so the trailer's sequence equals the total number of lines
 * in the file.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
   // CNAB 400 do Itaú.
   public class Gerador_Itau_400 : Gerador_Layout_400
   {
      public override string Banco_Codigo => "341";
      protected override string Nome_Banco => "Itaú (CNAB 400)";
      protected override string[] Parametros_Numero => new string[] { "itau_400_JurosPorDiaAtraso", "itau_400_Perc_Multa" };

      //======================================================
      protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
      {
         List<string> listLinhas = new List<string>();

         // A filled cessão name switches the file to the assignee. Its name goes in the header,
         // and the company's own name goes in the message area of record 1 when no message
         // instruction applies.
         bool bMultiEmpresa = (objEmpresa.Cessao_Nome != string.Empty);
         string sInstrucao = Parametro(objContexto, "itau_400_SegInstrucaoCobranca");
         // Campo.Numero accepts both "0,033" and "0.033". An empty or non-numeric parameter gives
         // zero, which means zero interest here and no record 2 for the fine.
         decimal dJurosPercentual = Campo.Numero(Parametro(objContexto, "itau_400_JurosPorDiaAtraso"));
         decimal dMultaPercentual = Campo.Numero(Parametro(objContexto, "itau_400_Perc_Multa"));
         // Mesma regra do Bradesco: não carrega o número gerado pelo arquivo nos campos de nosso número quando a conta não imprime o boleto.
         bool bPrintBoletoLocal = (Parametro(objContexto, "itau_400_PrintBoletoLocal").ToUpper() == "S");
         // Com envio por e-mail o registro 5 do título leva o e-mail do sacado. Título sem e-mail fica sem o registro.
         bool bEnvioEmail = (Parametro(objContexto, "itau_400_EnvioPorEmail").ToUpper() == "S");

         // The header's sequence is fixed at 000001, which is why the counter below starts at 2.
         listLinhas.Add(
            "01REMESSA01COBRANCA       " + Campo.Num(objEmpresa.Agencia, 4) + "00" + Campo.Num(objEmpresa.Conta, 5) + Campo.Num(objEmpresa.Conta_DV, 1) +
            Campo.Alfa(string.Empty, 8) + Campo.Alfa(bMultiEmpresa ? objEmpresa.Cessao_Nome : objEmpresa.Nome, 30) +
            "341BANCO ITAU SA  " + Campo.Num(Campo.Data(objContexto.Data_Geracao), 6) + Campo.Alfa(string.Empty, 294) + "000001" );

         int iSequencia = 2;
         foreach (Titulo objItem in listTitulos)
         {
            // Registro 1 - Transação.
            System.Text.StringBuilder objLinha = new System.Text.StringBuilder();
            objLinha.Append( "1" );
            objLinha.Append( "02" );
            // The assignee's CNPJ is used whenever it is filled, whether or not a cessão name is
            // set.
            objLinha.Append(Campo.Num(objEmpresa.Cessao_CNPJ != string.Empty ? objEmpresa.Cessao_CNPJ : objEmpresa.CNPJ, 14));
            objLinha.Append(Campo.Num(objEmpresa.Agencia, 4));
            objLinha.Append("00");
            objLinha.Append(Campo.Num(objEmpresa.Conta, 5));
            objLinha.Append(Campo.Num(objEmpresa.Conta_DV, 1));
            objLinha.Append(Campo.Alfa(string.Empty, 4));
            objLinha.Append("0000");
            objLinha.Append(Campo.Alfa(objItem.Pkey, 25));
            objLinha.Append(bPrintBoletoLocal ? Campo.Num(objItem.Nosso_Numero, 8) : Campo.Num("0", 8));
            objLinha.Append(Campo.Num("0", 13));
            objLinha.Append(Campo.Num(Parametro(objContexto, "itau_400_NumeroCarteira"), 3));
            objLinha.Append(Campo.Alfa(string.Empty, 21));
            objLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_CodigoCarteira"), 1));
            objLinha.Append("01");
            // Direita keeps the last ten characters of the document number, so a longer number
            // loses its leading characters rather than its end.
            objLinha.Append(Campo.Alfa(Direita(objItem.Documento, 10), 10));
            objLinha.Append(Campo.Num(objItem.Vencimento, 6));
            objLinha.Append(Campo.Num(Campo.Centavos(objItem.Valor), 13));
            objLinha.Append("341");
            objLinha.Append(Campo.Num("0", 5));
            objLinha.Append("01");
            objLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_Aceite"), 1));
            objLinha.Append(Campo.Num(objItem.Emissao, 6));
            objLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_PrimInstrucaoCobranca"), 2));
            objLinha.Append(Campo.Alfa(sInstrucao, 2));
            // Daily interest in currency is value times percentage over 100, rounded half to even
            // and then written in cents. For 1000,00 at 0,033% this gives 0,33, written as
            // 0000000000033.
            objLinha.Append( Campo.Num( Campo.Centavos( Campo.Arredondar( objItem.Valor * dJurosPercentual / 100, true ) ), 13 ) );
            objLinha.Append( Campo.Num( objItem.Vencimento, 6 ) );
            objLinha.Append(Campo.Num("0", 13));
            objLinha.Append(Campo.Num("0", 13));
            objLinha.Append(Campo.Num("0", 13));
            objLinha.Append(Campo.Num(objItem.Tipo_Inscricao, 2));
            objLinha.Append(Campo.Num(objItem.Inscricao, 14));
            objLinha.Append(Campo.Alfa(objItem.Nome, 30));
            objLinha.Append(Campo.Alfa(string.Empty, 10));
            objLinha.Append(Campo.Alfa(objItem.Endereco + " " + objItem.Complemento, 40));
            objLinha.Append(Campo.Alfa(objItem.Bairro, 12));
            objLinha.Append(Campo.Num(objItem.CEP, 8));
            objLinha.Append(Campo.Alfa(objItem.Cidade, 15));
            objLinha.Append(Campo.Alfa(objItem.UF, 2));
            // Instrução 93: mensagem de 30 posições; instrução 94: mensagem de 40 posições.
            if (sInstrucao == "93")
               objLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_Msg_Boleto_30_Pos").ToUpper(), 30) + Campo.Alfa(string.Empty, 4) + Campo.Num("0", 6));
            else if (sInstrucao == "94")
               objLinha.Append(Campo.Alfa(Parametro(objContexto, "itau_400_Msg_Boleto_40_Pos").ToUpper(), 40));
            else
               objLinha.Append(Campo.Alfa(bMultiEmpresa ? objEmpresa.Nome : string.Empty, 30) + Campo.Alfa(string.Empty, 4) + Campo.Num("0", 6));
            objLinha.Append(Campo.Num(Parametro(objContexto, "itau_400_PrazoProtesto"), 2));
            objLinha.Append(" ");
            // The counter advances after every line written, including records 2 and 5, so
            // sequences stay consecutive across the whole file.
            objLinha.Append(Campo.Num(iSequencia, 6));
            iSequencia++;
            listLinhas.Add(objLinha.ToString());

            // Registro 2 - Multa, emitido quando há multa.
            if ( dMultaPercentual > 0 )
            {
               // The ddMMyy due date is widened to ddMMyyyy by inserting "20" after day and month.
               // The fine percentage is rounded half up and written in hundredths, so 2% becomes
               // 0000000000200.
               listLinhas.Add(
                  "22" + Campo.Num( objItem.Vencimento.Substring( 0, 4 ) + "20" + objItem.Vencimento.Substring( 4, 2 ), 8 ) +
                  Campo.Num( Campo.Centavos( Campo.Arredondar( dMultaPercentual, false ) ), 13 ) +
                  Campo.Alfa( string.Empty, 371 ) + Campo.Num( iSequencia, 6 ) );
               iSequencia++;
            }

            // Registro 5 - E-mail do sacado.
            if ( bEnvioEmail && objItem.Email != string.Empty )
            {
               // Only the e-mail carries data; the other fields go as blanks or zeros so the
               // record keeps its fixed widths.
               listLinhas.Add(
                  "5" + Campo.Alfa( objItem.Email, 120 ) + "0000000000000000" + Campo.Alfa( string.Empty, 40 ) + Campo.Alfa( string.Empty, 12 ) +
                  Campo.Alfa( string.Empty, 8 ) + Campo.Alfa( string.Empty, 15 ) + Campo.Alfa( string.Empty, 2 ) + Campo.Alfa( string.Empty, 180 ) + Campo.Num( iSequencia, 6 ) );
               iSequencia++;
            }
         }

         // Registro 9 - Trailer.
         listLinhas.Add("9" + Campo.Alfa(string.Empty, 393) + Campo.Num(iSequencia, 6));

         return listLinhas;
      }

      //======================================================
      internal static string Direita(string sTexto, int iTamanho)
      {
         // Returns the last iTamanho characters, or the whole text when it fits, and null becomes
         // empty. For example, 13 characters with a size of 10 drop the first three.
         sTexto = sTexto ?? string.Empty;

         return sTexto.Length > iTamanho ? sTexto.Substring(sTexto.Length - iTamanho) : sTexto;
      }
   }
}
