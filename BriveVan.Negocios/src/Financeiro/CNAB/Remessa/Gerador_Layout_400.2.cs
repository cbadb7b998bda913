/*
 * Base for CNAB 400 generators that assemble the file in this layer. Validar checks that filled
 * numeric parameters parse as numbers. Montar loads the company and bank account through a stored
 * procedure, converts each selected title into a Titulo with its fields already trimmed and
 * formatted, and joins the lines from the subclass's Montar_Linhas. Subclasses supply the bank
 * code, display name, numeric parameter names and the line building.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
   // Classe base dos geradores de CNAB 400 montados na própria camada de negócios (Itaú, Bradesco e similares).
   public abstract class Gerador_Layout_400 : IGerador_Remessa
   {
      public abstract string Banco_Codigo { get; }
      public string Tipo_CNAB => "400";

      protected abstract string Nome_Banco { get; }
      protected abstract string[] Parametros_Numero { get; }

      protected abstract List<string> Montar_Linhas(Contexto_Remessa objContexto, Empresa objEmpresa, List<Titulo> listTitulos);

      //======================================================
      public virtual Exception Validar(Contexto_Remessa objContexto)
      {
         // Only parameters that are filled but fail Campo.Numero_Valido are listed; empty ones
         // pass, so a subclass must cope with a missing value itself.
         List<string> laparar = Parametros_Numero.Where(x => string.IsNullOrWhiteSpace(objContexto.Parametro(x)) == false
                                                          && Campo.Numero_Valido( objContexto.Parametro(x) ) == false ).ToList();

         // The error is returned, not thrown, leaving the caller to decide how to report it.
         if (laparar.Count > 0)
            return new MensagemInformativa_Exception(
               "Os parâmetros de CNAB da conta têm valor que não é número para a remessa do " + Nome_Banco + ": "
               + string.Join(", ", laparar) + ". Corrija-os em Parâmetros CNAB, na Manutenção de Contas Bancárias." );

         return null;
      }

      //======================================================
      public string Montar(Contexto_Remessa objContexto)
      {
         Empresa objEmpresa = Empresa.Carregar(objContexto);
         List<Titulo> listTitulos = objContexto.Titulos.Select(x => new Titulo(x)).ToList();

         // Lines are joined with CRLF, and no line break follows the last line.
         return string.Join("\r\n", Montar_Linhas(objContexto, objEmpresa, listTitulos));
      }

      //======================================================
      protected static string Parametro(Contexto_Remessa objContexto, string sNome)
      {
         // Trims spaces from both ends of every parameter value, so comparisons such as == "S" in
         // subclasses ignore padding.
         return Campo.Aparar(objContexto.Parametro(sNome));
      }

      //======================================================
      // Dados da empresa que o arquivo leva nos registros 0 e 1.
      protected class Empresa
      {
         public string Nome { get; private set; } = string.Empty;
         public string CNPJ { get; private set; } = string.Empty;
         public string Cessao_Nome { get; private set; } = string.Empty;
         public string Cessao_CNPJ { get; private set; } = string.Empty;
         public string Agencia { get; private set; } = string.Empty;
         public string Agencia_DV { get; private set; } = string.Empty;
         public string Conta { get; private set; } = string.Empty;
         public string Conta_DV { get; private set; } = string.Empty;

         /// <summary>
         /// Reads the first row the procedure returns for the account. With no rows every field
         /// stays empty, so the file goes out without company data and without cessão.
         /// </summary>
         public static Empresa Carregar(Contexto_Remessa objContexto)
         {
            CALTARIX.Stored_Procedure obj = new CALTARIX.Stored_Procedure("sp_Negocios_Remessa_Cobranca_Conta_Empresa");
            obj.Adicionar_Parametro("@bacc_pkey", System.Data.SqlDbType.Char, objContexto.Conta.Pkey, false);
            objContexto.Conexao.Carregar_Stored_Procedure(obj);

            Empresa objRetorno = new Empresa();
            if (obj.Retorno_DataSet.Tables[0].Rows.Count == 0)
               return objRetorno;

            System.Data.DataRow row = obj.Retorno_DataSet.Tables[0].Rows[0];
            objRetorno.Nome = row["Empresa_Nome"].ToString();
            objRetorno.CNPJ = row["Empresa_CNPJ"].ToString();
            objRetorno.Cessao_Nome = Campo.Aparar(row["Cessao_Nome"].ToString());
            objRetorno.Cessao_CNPJ = Campo.Aparar(row["Cessao_CNPJ"].ToString());

            // The account is stored as number and check digit separated by the last hyphen, e.g.
            // "12345-6" gives Conta 12345 and Conta_DV 6. Without a hyphen the whole text is the
            // number and the digit is empty.
            Campo.Separar_DV(Campo.Aparar(row["Conta"].ToString()), out string sValor, out string sDV);
            objRetorno.Conta = sValor;
            objRetorno.Conta_DV = sDV;
            // The agency is split the same way but is not trimmed first; Campo.Num trims it when
            // the field is written.
            Campo.Separar_DV(row["Agencia"].ToString(), out string sAgencia, out string sAgenciaDV);
            objRetorno.Agencia = sAgencia;
            objRetorno.Agencia_DV = sAgenciaDV;

            return objRetorno;
         }
      }

      //======================================================
      // Dados do título que o arquivo leva no registro 1.
      protected class Titulo
      {
         public string Pkey { get; private set; }
         public string Documento { get; private set; }
         public decimal Valor { get; private set; }
         public string Vencimento { get; private set; }
         public DateTime Vencimento_Data { get; private set; }
         public string Emissao { get; private set; }
         public string Tipo_Inscricao { get; private set; }
         public string Inscricao { get; private set; }
         public string Nome { get; private set; }
         public string Endereco { get; private set; }
         public string Complemento { get; private set; }
         public string Bairro { get; private set; }
         public string CEP { get; private set; }
         public string Cidade { get; private set; }
         public string UF { get; private set; }
         public string Nosso_Numero { get; private set; }
         public string Email { get; private set; }

         /// <summary>
         /// Copies one selected title, converting dates to ddMMyy text, where an empty date becomes
         /// an empty string, and trimming the address fields.
         /// </summary>
         public Titulo(Titulo_Remessa item)
         {
            Pkey = item.Pkey;
            Documento = item.GridCol_Documento;
            Valor = item.GridCol_Valor;
            Vencimento_Data = item.GridCol_Vencimento;
            Vencimento = Campo.Data(item.GridCol_Vencimento);
            Emissao = Campo.Data(item.Emissao);
            // The inscription type is 2 for a company client and 1 otherwise.
            Tipo_Inscricao = item.Cliente_Pessoa_Juridica ? "2" : "1";
            // Dots and slashes are removed here; a hyphen in the CPF or CNPJ is removed later by
            // Campo.Num.
            Inscricao = (item.Cliente_CPF_CNPJ ?? string.Empty).Replace(".", string.Empty).Replace("/", string.Empty).Replace("\\", string.Empty);
            Nome = item.GridCol_Cliente;
            // Street and number are joined with a comma, e.g. "Rua A" and "10" give "Rua A,10"; an
            // empty number leaves a trailing comma.
            Endereco = Campo.Aparar(item.Cobranca_Endereco) +","+ Campo.Aparar(item.Cobranca_Numero);
            Complemento = Campo.Aparar(item.Cobranca_Complemento);
            Bairro = Campo.Aparar(item.Cobranca_Bairro);
            CEP = Campo.Aparar(item.Cobranca_CEP).Replace("-", string.Empty);
            Cidade = Campo.Aparar(item.Cobranca_Cidade);
            UF = Campo.Aparar(item.Cobranca_UF);
            Nosso_Numero = Campo.Aparar(item.GridCol_Nosso_Numero);
            Email = Campo.Aparar(item.Cobranca_Email);
         }
      }
   }
}
