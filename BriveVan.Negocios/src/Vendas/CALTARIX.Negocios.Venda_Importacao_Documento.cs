/*
 * Finds an invoice the company issued itself, either by access key or by series and number,
 * through one stored procedure. The result is a Documento with a summary line and its items.
 * Montar_Linhas then turns the items marked for import into Venda_Importacao.Linha rows for the
 * same sales grid that the spreadsheet import fills. Input is checked before the database is
 * touched. Cases the operator can fix come back as MensagemInformativa_Exception. Montar_Linhas
 * does no product lookup, because each invoice item already carries its product id and code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.Vendas
{
   /*
      Localização de documento (nota fiscal própria) como fonte de itens para o encarte de vendas,
      localizada pela chave de acesso ou por série e número.
   */

   public static class Venda_Importacao_Documento
   {
      /// <summary>
      /// Key of the single entry in Origens; the paired value is the display text.
      /// </summary>
      public const string cntOrigem_Nota_Propria = "NOTA_PROPRIA";

      /// <summary>
      /// Builds a new list on each call, holding one pair.
      /// </summary>
      public static List<KeyValuePair<String, String>> Origens()
      {
         return new List<KeyValuePair<string, string>>
         {
            new KeyValuePair<String, String>(cntOrigem_Nota_Propria, "Nota Fiscal Própria"),
         };
      }

      /*
         Localiza a nota fiscal própria pela chave de acesso, OU pela série + número
         (a chave tem prioridade — se vier as duas, vale só a chave).

         Em caso de erro de conexão/banco, retorna exceção. Nota não encontrada retorna
         MensagemInformativa_Exception (texto para o operador).
      */
      public static Exception Localizar_Nota_Propria(String sSerie, String sNumero, String sChave,
         out Documento documento, ConexaoSqlClient objConexao = null)
      {
         // Set first so every early return leaves documento null.
         documento = null;

         Boolean bAbriu_Conexao = false;

         try
         {
            // Keeps only digits, so separators typed into the key are dropped; if anything remains
            // it must be exactly 44 digits.
            sChave = new String((sChave ?? string.Empty).Where(Char.IsDigit).ToArray());
            sSerie = (sSerie ?? string.Empty).Trim();
            sNumero = (sNumero ?? string.Empty).Trim();

            if (sChave != string.Empty && sChave.Length != 44)
            {
               return new MensagemInformativa_Exception("A chave de acesso informada não tem 44 números.");
            }

            // Without a key, both series and number are required.
            if (sChave == string.Empty && (sSerie == string.Empty || sNumero == string.Empty))
            {
               return new MensagemInformativa_Exception("Informe a série e o número da nota fiscal, ou a chave de acesso.");
            }

            // A connection opened here is closed in finally; a connection passed in by the caller
            // is left open.
            if (objConexao == null)
            {
               objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
               bAbriu_Conexao = true;
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Venda_Importacao_Nota_Propria");

            // When a key is given, series and number go as DBNull so the search is by key only.
            // When searching by series and number, @chave goes as empty text.
            objStored.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, sChave == string.Empty ? (object)sSerie : DBNull.Value);
            objStored.Adicionar_Parametro("@numero", SqlDbType.VarChar, sChave == string.Empty ? (object)sNumero : DBNull.Value);
            objStored.Adicionar_Parametro("@chave", SqlDbType.VarChar, sChave);

            objConexao.Carregar_Stored_Procedure(objStored);

            DataSet tsRetorno = objStored.Retorno_DataSet;

            // Two result sets are expected, header first and items second; fewer than two, or no
            // header row, counts as not found.
            if (tsRetorno == null || tsRetorno.Tables.Count < 2 || tsRetorno.Tables[0].Rows.Count == 0)
            {
               return new MensagemInformativa_Exception("A nota fiscal não foi encontrada nas notas próprias. Confira os dados digitados.");
            }

            if (tsRetorno.Tables[1].Rows.Count == 0)
            {
               return new MensagemInformativa_Exception("A nota fiscal encontrada não tem itens.");
            }

            DataRow oCabecalho = tsRetorno.Tables[0].Rows[0];
            // The emission date is optional and the phrase is left out when it is null; the status
            // is appended in lower case only when it is not blank.
            String sEmissao = oCabecalho["Emissao"] == DBNull.Value ? string.Empty : $", emitida em {Convert.ToDateTime(oCabecalho["Emissao"]):dd/MM/yyyy}";
            String sSituacao = oCabecalho["Situacao"].ToString().Trim();

            documento = new Documento
            {
               Descricao = "Nota própria " + oCabecalho["Numero"].ToString().Trim() + " (série " + oCabecalho["Serie"].ToString().Trim() + "), " +
                           $"{oCabecalho["Destinatario"].ToString().Trim()}{sEmissao}, total {Convert.ToDecimal(oCabecalho["Total"]):N2}" +
                           (sSituacao == string.Empty ? "." : ", " + sSituacao.ToLower() + "."),
            };

            foreach (DataRow oRegistro in tsRetorno.Tables[1].Rows)
            {
               // Items start with Importar true, so all of them are included until a caller
               // unmarks some.
               documento.Itens.Add(new Item
               {
                  Sequencia = Convert.ToInt32(oRegistro["Sequencia"]),
                  Produto_ID = oRegistro["Produto_ID"].ToString().Trim(),
                  Codigo = oRegistro["Codigo"].ToString().Trim(),
                  Descricao = oRegistro["Descricao"].ToString().Trim(),
                  Unidade = oRegistro["Unidade"].ToString().Trim(),
                  Quantidade = Convert.ToDecimal(oRegistro["Quantidade"]),
                  Unitario = Convert.ToDecimal(oRegistro["Unitario"]),
               });
            }

            return null;
         }
         catch (Exception ex)
         {
            // Reset so a partly built Documento never reaches the caller.
            documento = null;

            return ex;
         }
         finally
         {
            // Closes only a connection this call opened, and only if it is still open.
            if (bAbriu_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
            {
               objConexao.Fechar();
            }
         }
      }

      /*
         Transforma itens do doc em linhas prontas para a grade do encarte de vendas.

         Só entram os itens marcados em Importar e com quantidade maior que zero; a quantidade
         passa pelo arredondamento e o unitário da nota vem como ponto de partida.
      */
      public static List<Venda_Importacao.Linha> Montar_Linhas(IEnumerable<Item> itens, ConexaoSqlClient objConexao = null)
      {
         // Rounding rules are loaded once and used for every item.
         Venda_Arredondamento objArredondamento = Venda_Arredondamento.Carregar(objConexao);

         // A null list gives an empty result. Fator stays 1 because invoice quantities are used as
         // they are, and Erro stays empty, so every returned line is Ok. Linha_Planilha holds the
         // invoice sequence.
         return (itens ?? Enumerable.Empty<Item>())
            .Where(oItem => oItem.Importar && oItem.Quantidade > 0)
            .Select(oItem => new Venda_Importacao.Linha
            {
               Linha_Planilha = oItem.Sequencia,
               Codigo_Planilha = oItem.Codigo,
               Produto_ID = oItem.Produto_ID,
               Produto_Codigo = oItem.Codigo,
               Descricao = oItem.Descricao,
               Quantidade = objArredondamento.Quantidade(oItem.Quantidade),
               Unitario = oItem.Unitario,
            })
            .ToList();
      }

      /*
         Uma linha de nota fiscal; "Importar" liga/desliga a linha na importação.
      */
      public class Item
      {
         public Boolean Importar { get; set; } = true;
         public Int32 Sequencia { get; set; }
         public String Produto_ID { get; set; } = string.Empty;
         public String Codigo { get; set; } = string.Empty;
         public String Descricao { get; set; } = string.Empty;
         public String Unidade { get; set; } = string.Empty;
         public Decimal Quantidade { get; set; }
         public Decimal Unitario { get; set; }
         /// <summary>
         /// Computed on each read, rounded to 2 places away from zero: 3 × 1.005 = 3.015 gives
         /// 3.02.
         /// </summary>
         public Decimal Total => Math.Round(this.Quantidade * this.Unitario, 2, MidpointRounding.AwayFromZero);
      }

      public class Documento
      {
         /// <summary>
         /// Only code in this assembly sets the description. The Itens list reference is fixed, but
         /// its contents can be changed, for example by toggling Importar.
         /// </summary>
         public String Descricao { get; internal set; } = string.Empty;
         public List<Item> Itens { get; } = new List<Item>();
      }
   }
}
