/*
 * Builds the Daycoval CNAB 400 remittance by handing the selected receivables to
 * clsCnab_Daycoval_400. Outside conferência mode, it then throws when any selected title's key is
 * absent from the generated text, so a file that is missing titles is never returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB.DAYCOVAL.C400;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
   public class Gerador_Daycoval_400 : Gerador_Classe_Conector
   {
      public override string Banco_Codigo => "707";
      public override string Tipo_CNAB => "400";
      protected override string Nome_Banco => "Daycoval (CNAB 400)";
      protected override string[] Parametros_Obrigatorios => new string[] { "Day_400_CodTransmissao", "Day_400_CodEmissaoBoleto" };
      protected override string[] Parametros_Numericos => new string[0];

      //======================================================
      protected override string Montar_Classe( Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos )
      {
         clsCnab_Daycoval_400 clsTipo = new clsCnab_Daycoval_400();
         string sTexto = clsTipo.Montar_Arquivo_Remessa( objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta );

         // A conferência mostra a remessa sem se deter.
         // O título cuja chave não aparece no arquivo ficou fora da remessa.
         if (!objContexto.Conferencia) {
            // A title counts as missing when its trimmed Pkey occurs nowhere in the file text,
            // found with an ordinal substring search. The list holds each such title's document
            // column for the message.
            List<string> fora = objContexto.Titulos
               .Where(x => sTexto.IndexOf(x.Pkey.Trim(), StringComparison.Ordinal) < 0)
               .Select(x => x.GridCol_Documento)
               .ToList();
            // The error is thrown rather than returned, so the generated text is discarded and the
            // caller gets the message instead.
            if (fora.Count > 0) throw new MensagemInformativa_Exception(
               "A remessa do Daycoval com o Itaú como correspondente não aceita título de nota que não seja NF-e ou CF-e. "+
               "Ficaram fora: "+ string.Join( ", ", fora ) +". Desmarque-os e gere de novo. Nada foi gravado." );
         }

         return sTexto;
      }
   }
}
