/*
 * Generates the Sofisa 444 remittance by delegating the file to clsCnab_Sofisa_444, while
 * reporting CNAB type "400" under bank code 637. The Validar override adds checks that depend on
 * the codes chosen in the account's parameters. The base class's validation runs first and its
 * error is returned as is. Only after it passes are the conditional parameters checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB.SOFISA.C444;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
   public class Gerador_Sofisa_444 : Gerador_Classe_Conector
   {
      public override string Banco_Codigo => "637";
      public override string Tipo_CNAB => "400";
      protected override string Nome_Banco => "Sofisa (CNAB 444)";
      protected override string[] Parametros_Obrigatorios => new string[] { "sofisa_444_CodigoEmpresa" };
      protected override string[] Parametros_Numericos => new string[] { "sofisa_444_Carteira", "sofisa_444_MultaCodigo", "sofisa_444_CodigoProtesto" };
      protected override string[] Parametros_Decimais  => new string[] { "sofisa_444_JurosMoraPercentual" };

      //======================================================
      public override Exception Validar( Contexto_Remessa objContexto )
      {
         Exception objErro = base.Validar( objContexto );
         if (objErro != null)
            return objErro;

         List<string> lnaoPreenchidos = new List<string>();

         int iValor;
         decimal dValor;
         string sMultaCodigo = Gerador_Classe_Conector._Parametro( objContexto, "sofisa_444_MultaCodigo" );
         // Fine codes 1 and 2 require both a fine percentage that parses as a decimal and a whole
         // number of fine days; any other code skips these checks.
         if (sMultaCodigo == "1" || sMultaCodigo == "2")
         {
            // decimal.TryParse here uses the current thread culture, unlike Campo.Numero, which
            // parses with the invariant culture.
            if (decimal.TryParse(Gerador_Classe_Conector._Parametro(objContexto, "sofisa_444_MultaPercentual"), out dValor) == false)
               lnaoPreenchidos.Add("sofisa_444_MultaPercentual");
            if (int.TryParse( Gerador_Classe_Conector._Parametro( objContexto, "sofisa_444_MultaDias" ), out iValor ) == false)
               lnaoPreenchidos.Add("sofisa_444_MultaDias");
         }
         string sCodigoProtesto = Gerador_Classe_Conector._Parametro( objContexto, "sofisa_444_CodigoProtesto" );
         // Protest codes 1 and 2 require the number of protest days as an integer.
         if (sCodigoProtesto == "1" || sCodigoProtesto == "2")
         {
            if (int.TryParse( Gerador_Classe_Conector._Parametro( objContexto, "sofisa_444_DiasProtesto" ), out iValor ) == false)
               lnaoPreenchidos.Add("sofisa_444_DiasProtesto");
         }

         // All missing names are gathered first, so a single message lists every gap.
         if (lnaoPreenchidos.Count > 0)
            return new MensagemInformativa_Exception(
               "Os parâmetros de CNAB da conta estão incompletos para a remessa do " + Nome_Banco + ": "
               + string.Join(", ", lnaoPreenchidos) + ". Preencha-os em Parâmetros CNAB, na Manutenção de Contas Bancárias." );

         return null;
      }

      //======================================================
      protected override string Montar_Classe(Contexto_Remessa objContexto, List<clsTitulo_Receber> listTitulos)
      {
         // The generated text is returned unchanged, with no check for titles left out of the
         // file.
         clsCnab_Sofisa_444 clsTipo = new clsCnab_Sofisa_444();
         string sTexto = clsTipo.Montar_Arquivo_Remessa(objContexto.Conexao, string.Empty, listTitulos, objContexto.Conta);

         return sTexto;
      }
   }
}
