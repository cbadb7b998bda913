/*
 * Builds the lines of a Bradesco CNAB 400 remittance file: one header, one detail record for each
 * receivable, and a trailer. Montar_Linhas reads settings from the context through Parametro, and
 * reads the date and percentages once before the loop. It then writes each receivable's fields in
 * a fixed order into a StringBuilder. Esquerda and Gerador_Itau_400.Direita cut the left or right
 * part of a value before it is padded.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
   // CNAB 400 do Bradesco.
   public class Gerador_Bradesco_400 : Gerador_Layout_400
   {
      public override string Banco_Codigo => "237";
      protected override string Nome_Banco => "Bradesco (CNAB 400)";
      /// <summary>
      /// These are the two parameters this class reads as numbers: the interest percentage and the
      /// fine percentage.
      /// </summary>
      protected override string[] Parametros_Numero => new string[] { "bdc_400_PercDiasAtraso", "bdc_400_PercentualMulta" };

      //======================================================
      protected override List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos)
      {
         // Lines are kept in file order, with the header first and the trailer last.
         List<string> listLinhas = new List<string>();

         // The date is formatted once and reused in the header and in every detail record.
         string sData = Campo.Data(objContexto.Data_Geracao);
         // The value is compared after ToUpper, so "s" and "S" both turn local printing on, and
         // any other value turns it off.
         bool bPrintBoletoLocal = (Parametro(objContexto, "bdc_400_PrintBoletoLocal").ToUpper() == "S");
         string sPercentualMulta = Parametro(objContexto, "bdc_400_PercentualMulta");
         // For a value of 100.00 and a parameter of 2, the interest field later gets 100 × 2 / 100
         // = 2.00, written as 200 cents.
         decimal dJurosPercentual = Campo.Numero(Parametro(objContexto, "bdc_400_PercDiasAtraso"));

         // The header's own sequence number is fixed at 000001, and the file sequential keeps only
         // its rightmost 7 characters.
         listLinhas.Add(
            "01REMESSA01COBRANCA       " + Campo.Num(Parametro(objContexto, "bcd_400_codempresa"), 20) + Campo.Alfa(objEmpresa.Nome, 30) +
            "237BRADESCO       " + Campo.Num(sData, 6) + Campo.Alfa(string.Empty, 8) + "MX" + Campo.Num(Gerador_Itau_400.Direita(objContexto.Sequencial_Arquivo.ToString(System.Globalization.CultureInfo.InvariantCulture), 7), 7) +
            Campo.Alfa(string.Empty, 277) + "000001" );

         // Starts at 1 because ++iSequencia assigns 2 to the first detail record.
         int iSequencia = 1;
         // Each receivable produces exactly one detail record.
         foreach (Titulo objItem in listTitulos)
         {
            // Registro 1 - Transação.
            System.Text.StringBuilder objLinha = new System.Text.StringBuilder();
            objLinha.Append("1");
            objLinha.Append(Campo.Num("0", 5) + "0" + Campo.Num("0", 5) + Campo.Num("0", 7) + "0");
            objLinha.Append(Campo.Alfa(Parametro(objContexto, "bdc_400_idempresa"), 17));
            objLinha.Append(Campo.Alfa(objItem.Pkey, 25));
            objLinha.Append("000");
            // A nonzero fine writes code "2" and then the value with separators removed in 4
            // digits, so "2,00" gives "20200".
            objLinha.Append(Campo.Numero(sPercentualMulta) == 0 ? Campo.Num("0", 5) : "2" + Campo.Num(sPercentualMulta, 4));
            // Both branches fill 12 positions.
            objLinha.Append(bPrintBoletoLocal ? Campo.Alfa(objItem.Nosso_Numero, 12) : Campo.Num("0", 11) + "0");
            objLinha.Append(Campo.Num("0", 10));
            // This flag follows the local-printing setting: "2" when it is on and "1" when it is
            // off.
            objLinha.Append(bPrintBoletoLocal ? "2" : "1");
            objLinha.Append("N");
            objLinha.Append(Campo.Alfa(string.Empty, 10));
            objLinha.Append(" ");
            objLinha.Append("0");
            objLinha.Append(Campo.Alfa(string.Empty, 2));
            objLinha.Append("01");
            // Only the rightmost 10 characters of Documento are kept.
            objLinha.Append(Campo.Alfa(Gerador_Itau_400.Direita(objItem.Documento, 10), 10));
            objLinha.Append(Campo.Num(objItem.Vencimento, 6));
            // The value is written in cents, so 150.25 becomes 15025 before padding to 13.
            objLinha.Append(Campo.Num(Campo.Centavos(objItem.Valor), 13));
            objLinha.Append("000" + Campo.Num("0", 5));
            objLinha.Append("01");
            objLinha.Append("N");
            objLinha.Append(Campo.Num(sData, 6));
            objLinha.Append(Campo.Num(Parametro(objContexto, "bdc_400_priInstrucao"), 2));
            objLinha.Append(Campo.Num(Parametro(objContexto, "bdc_400_segInstrucao"), 2));
            // Unlike Itaú, Bradesco rounds interest half away from zero.
            objLinha.Append(Campo.Num(Campo.Centavos(Campo.Arredondar(objItem.Valor * dJurosPercentual / 100, false)), 13));
            objLinha.Append(Campo.Num("0", 6) + Campo.Num("0", 13) + Campo.Num("0", 13) + Campo.Num("0", 13));
            objLinha.Append(Campo.Num(objItem.Tipo_Inscricao, 2));
            // For type "1", the code joins "000", the first 9 characters and the last 2. For
            // example, "12345678909" gives "00012345678909", which fills 14. Any other type is
            // written as it is.
            if (objItem.Tipo_Inscricao == "1")
               objLinha.Append(Campo.Num("000" + Esquerda(objItem.Inscricao, 9) + Gerador_Itau_400.Direita(objItem.Inscricao, 2), 14));
            else
               objLinha.Append(Campo.Num(objItem.Inscricao, 14));
            objLinha.Append(Campo.Alfa(objItem.Nome, 40));
            // The address is trimmed first, and Complemento is appended after a space only when it
            // is not an empty string.
            string sEndereco = Campo.Aparar(objItem.Endereco);
            if (objItem.Complemento != string.Empty)
               sEndereco += " " + objItem.Complemento;
            // The hyphens and slash are always added, so empty parts still leave "-" and "/"
            // behind before the cut to 40.
            sEndereco += "-" + objItem.Bairro + "-" + objItem.Cidade + "/" + objItem.UF;
            objLinha.Append(Campo.Alfa(sEndereco, 40));
            objLinha.Append(Campo.Alfa(string.Empty, 12));
            // CEP: os 5 primeiros e, depois, os 3 últimos dígitos.
            objLinha.Append(Campo.Num(Esquerda(objItem.CEP, 5), 5) + Campo.Num(Gerador_Itau_400.Direita(objItem.CEP, 3), 3));
            // Every detail record carries the same message parameter.
            objLinha.Append(Campo.Alfa(Parametro(objContexto, "bdc_400_msgboleto"), 60));
            // Pre-increment makes the first detail 2 and the next 3, following the header's 1.
            objLinha.Append(Campo.Num(++iSequencia, 6));

            listLinhas.Add(objLinha.ToString());
         }

         // Count + 2 equals the header, the details and the trailer, which matches the sequence
         // only because each receivable writes exactly one record.
         listLinhas.Add("9" + Campo.Alfa(string.Empty, 393) + Campo.Num(listTitulos.Count + 2, 6));

         // The list holds the header, then the details in the order of listTitulos, then the
         // trailer.
         return listLinhas;
      }

      //======================================================
      private static string Esquerda(string sTexto, int iTamanho)
      {
         // Null is treated as empty so that Length and Substring can run.
         sTexto = sTexto ?? string.Empty;

         // Shorter text is returned unchanged. For example, Esquerda("12345-678", 5) gives
         // "12345".
         return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;
      }
   }
}
