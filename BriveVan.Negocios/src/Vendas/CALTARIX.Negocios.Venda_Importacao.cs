/*
 * Turns one spreadsheet row, given as a column-to-text dictionary, into a Linha for the sales
 * grid. Montar_Linha first uses Campo_Codigo to pick the product-code column the layout carries.
 * It then has _Achar_Produto look the product up through a stored procedure, parses quantity, unit
 * price and delivery date with _Ler_Numero and _Ler_Data, and checks the customer order fields.
 * Content problems are collected into Linha.Erro instead of being thrown, so a batch can keep
 * going. The product lookup must come before the quantity step, because the quantity is multiplied
 * by the Fator it fills in (it stays 1 when nothing matched).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.Vendas
{
   // Traduz linhas lidas de uma planilha para itens da grade de vendas: o produto é achado
   // pelo código que veio na planilha e a quantidade é multiplicada pelo fator do produto.

   public static class Venda_Importacao
   {
      public const string cntPrefixo_Layout = "Vendas - Itens";
      /// <summary>
      /// Keys read from the row dictionary through _Valor; a column the layout lacks reads as empty
      /// text, the same as a blank cell.
      /// </summary>
      public const string cntCampo_Quantidade = "Quantidade";
      public const string cntCampo_Unitario = "Unitario";
      public const string cntCampo_Entrega = "Entrega";
      public const string cntCampo_Pedido_Cliente = "Pedido_Cliente";
      public const string cntCampo_Numero_Item_Pedido_Cliente = "Numero_Item_Pedido_Cliente";
      public const string cntCampo_Observacoes = "Observacoes";

      public const string cntCodigo_Nosso = "prod_bar__code";
      public const string cntCodigo_Fabricante = "prod_codigo_fabricante";
      public const string cntCodigo_GTIN = "prod_codigo_gtin";
      public const string cntCodigo_Cliente = "cusp_refe";

      /// <summary>
      /// Campo_Codigo returns the first match in the order of the row's keys, not in the order of
      /// this array.
      /// </summary>
      private static readonly string[] myCampos_Codigo =
      {
         cntCodigo_Nosso,
         cntCodigo_Fabricante,
         cntCodigo_GTIN,
         cntCodigo_Cliente,
      };

      /// <summary>
      /// Length limits checked in Montar_Linha; a longer value stays in Linha and only an error is
      /// added.
      /// </summary>
      private const int cntTamanho_Pedido_Cliente = 60;
      private const int cntTamanho_Numero_Item = 6;

      /// <summary>
      /// Returns the first given column name that is one of the four code columns, or empty when
      /// none is. Example: keys {"Quantidade", "prod_codigo_gtin", "cusp_refe"} give
      /// "prod_codigo_gtin".
      /// </summary>
      public static String Campo_Codigo(IEnumerable<String> campos)
      {
         return campos.FirstOrDefault(myCampos_Codigo.Contains) ?? string.Empty;
      }

      /*
         Traduz o que foi lido da planilha em uma linha para o encarte: acha o produto
         (pelo campo de código usado no layout), aplica o fator do produto à quantidade e
         traz os campos conforme ficaram formatados.

         Sempre retorna a linha; problemas de conteúdo aparecem em Erro. Devolve exceção
         quando o layout não tem a coluna do código ou em erro de conexão/banco.
      */
      public static Exception Montar_Linha(Int32 iLinha, IDictionary<String, String> valores,
         String sCliente_ID, ConexaoSqlClient objConexao, out Linha linha)
      {
         // Created before the try, so the out parameter is set even when an exception is returned;
         // the row number is kept for reporting.
         linha = new Linha {Linha_Planilha = iLinha};

         try
         {
            String sCampo = Campo_Codigo(valores.Keys);

            // A layout without a code column is returned as an exception rather than a row error,
            // since every row of that layout would fail the same way.
            if (sCampo == string.Empty)
            {
               return new MensagemInformativa_Exception("O layout escolhido não tem a coluna do código do produto.");
            }

            linha.Codigo_Planilha = _Valor(valores, sCampo);
            linha.Pedido_Cliente = _Valor(valores, cntCampo_Pedido_Cliente);
            linha.Numero_Item_Pedido_Cliente = _Valor(valores, cntCampo_Numero_Item_Pedido_Cliente);
            linha.Observacoes = _Valor(valores, cntCampo_Observacoes);

            List<String> oErros = new List<String>();

            if (linha.Codigo_Planilha == string.Empty)
            {
               oErros.Add("código em branco");
            }
            else if (sCampo == cntCodigo_Cliente && sCliente_ID.IsNullOrWhiteSpace())
            {
               oErros.Add("informe o cliente do documento antes de importar pelo código do cliente");
            }
            else
            {
               // Adds its own errors to oErros, and on a single match fills the product fields and
               // Fator.
               _Achar_Produto(linha, sCampo, sCliente_ID, objConexao, oErros);
            }

            // quantidade — a planilha traz na medida original; converte com o fator
            Decimal dQuantidade;
            String sQuantidade = _Valor(valores, cntCampo_Quantidade);

            // A blank cell fails the parse here too, so quantity is effectively required; on
            // failure Quantidade stays 0.
            if (!_Ler_Numero(sQuantidade, out dQuantidade) || dQuantidade <= 0)
            {
               oErros.Add("quantidade \"" + sQuantidade + "\" inválida (precisa ser maior que zero)");
            }
            else
            {
               // Example: 3 with Fator 12 gives 36, then Venda_Arredondamento rounds it; the
               // rounding rules are loaded again for every row.
               linha.Quantidade = Venda_Arredondamento.Carregar(objConexao).Quantidade(dQuantidade * linha.Fator);
            }

            // unitário — opcional
            String sUnitario = _Valor(valores, cntCampo_Unitario);

            // A blank unit price leaves Unitario null, which is kept apart from an explicit 0, and
            // 0 is accepted.
            if (sUnitario != string.Empty)
            {
               Decimal dUnitario;

               if (!_Ler_Numero(sUnitario, out dUnitario) || dUnitario < 0)
               {
                  oErros.Add("unitário \"" + sUnitario + "\" inválido");
               }
               else
               {
                  linha.Unitario = dUnitario;
               }
            }

            // entrega
            String sEntrega = _Valor(valores, cntCampo_Entrega);

            if (sEntrega != string.Empty)
            {
               DateTime dEntrega;

               // _Ler_Data also accepts Excel serial numbers; the time part is dropped below.
               if (!_Ler_Data(sEntrega, out dEntrega))
               {
                  oErros.Add("data de entrega \"" + sEntrega + "\" inválida");
               }
               else
               {
                  linha.Entrega = dEntrega.Date;
               }
            }

            // pedido do cliente
            if (linha.Pedido_Cliente.Length > cntTamanho_Pedido_Cliente)
            {
               // The text is not cut; it is flagged here and kept in Linha.
               oErros.Add($"pedido do cliente com mais de {cntTamanho_Pedido_Cliente} caracteres");
            }

            if (linha.Numero_Item_Pedido_Cliente != string.Empty)
            {
               // Optional. When filled it must be at most 6 digit characters: "12a" and "1234567"
               // both fail.
               if (linha.Numero_Item_Pedido_Cliente.Length > cntTamanho_Numero_Item ||
                   !linha.Numero_Item_Pedido_Cliente.All(Char.IsDigit))
               {
                  oErros.Add($"nº do item no pedido do cliente \"{linha.Numero_Item_Pedido_Cliente}\" precisa ter só números, até {cntTamanho_Numero_Item}");
               }
            }

            // Example: ["código em branco", "unitário \"x\" inválido"] becomes "Código em branco,
            // unitário "x" inválido." An empty Erro makes Linha.Ok true.
            linha.Erro = String.Join(", ", oErros);

            if (linha.Erro != string.Empty)
            {
               linha.Erro = Char.ToUpper(linha.Erro[0]).ToString() + linha.Erro.Substring(1) + ".";
            }

            // Null means the row was processed; callers still check linha.Ok for content errors.
            return null;
         }
         catch (Exception ex)
         {
            // Database or conversion failures come back here; linha keeps whatever was filled
            // before the failure.
            return ex;
         }
      }

      /// <summary>
      /// Sends the column name, the code and the trimmed customer id (null becomes empty). Zero or
      /// several matches add an error and leave the product fields and Fator at their defaults;
      /// only exactly one match fills them.
      /// </summary>
      private static void _Achar_Produto(Linha linha, String sCampo, String sCliente_ID,
         ConexaoSqlClient objConexao, List<String> erros)
      {
         Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Venda_Importacao_Produto");

         objStored.Adicionar_Parametro("@campo", SqlDbType.VarChar, sCampo);
         objStored.Adicionar_Parametro("@codigo", SqlDbType.VarChar, linha.Codigo_Planilha);
         objStored.Adicionar_Parametro("@cust_fkey", SqlDbType.VarChar, (sCliente_ID ?? string.Empty).Trim());

         objConexao.Carregar_Stored_Procedure(objStored);

         // A missing result set is treated the same as "not found".
         DataTable tbResultados = objStored.Retorno_DataSet == null || objStored.Retorno_DataSet.Tables.Count == 0
            ? null
            : objStored.Retorno_DataSet.Tables[0];

         if (tbResultados == null || tbResultados.Rows.Count == 0)
         {
            erros.Add("código " + linha.Codigo_Planilha + " não encontrado");

            return;
         }

         // Lists each candidate's code, e.g. "código 123 acha mais de um produto (A1, A2)".
         if (tbResultados.Rows.Count > 1)
         {
            erros.Add("código " + linha.Codigo_Planilha + " acha mais de um produto (" +
               String.Join(", ", tbResultados.Rows.Cast<DataRow>().Select(r => r["codigo"].ToString().Trim())) + ")");

            return;
         }

         DataRow oReg = tbResultados.Rows[0];

         linha.Produto_ID = oReg["prod_pkey"].ToString().Trim();
         linha.Produto_Codigo = oReg["codigo"].ToString().Trim();
         linha.Descricao = oReg["descricao"].ToString().Trim();
         linha.Fator = Convert.ToDecimal(oReg["fator"]);
      }

      private static String _Valor(IDictionary<String, String> valores, String sCampo)
      {
         // A missing key or a null value gives empty; otherwise the value is trimmed. Key matching
         // uses the dictionary's own comparer.
         return valores.TryGetValue(sCampo, out String sValor) && sValor != null ? sValor.Trim() : string.Empty;
      }

      /// <summary>
      /// Falls back to the invariant culture only when the current-culture parse fails outright; a
      /// value the current culture accepts is never re-read.
      /// </summary>
      private static Boolean _Ler_Numero(String sValor, out Decimal dValor)
      {
         // tenta a cultura atual e, se não der, a invariante
         return Decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.CurrentCulture, out dValor) ||
                Decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor);
      }

      private static Boolean _Ler_Data(String sValor, out DateTime dValor)
      {
         // Text dates are tried first with the current culture.
         if (DateTime.TryParse(sValor, CultureInfo.CurrentCulture, DateTimeStyles.None, out dValor))
         {
            return true;
         }

         // célula de data do Excel às vezes vem como número de série
         if (Double.TryParse(sValor, NumberStyles.Number, CultureInfo.CurrentCulture, out Double dSerie) &&
             dSerie >= 1 && dSerie < 2958466)
         {
            // Only values inside the checked range reach FromOADate; anything else falls through
            // to false.
            dValor = DateTime.FromOADate(dSerie);

            return true;
         }

         return false;
      }

      /// <summary>
      /// One imported row. Strings default to empty so callers need no null checks. Unitario and
      /// Entrega are null when the cell was blank or invalid.
      /// </summary>
      public class Linha
      {
         public Int32 Linha_Planilha { get; set; }
         public String Codigo_Planilha { get; set; } = string.Empty;
         public String Produto_ID { get; set; } = string.Empty;
         public String Produto_Codigo { get; set; } = string.Empty;
         public String Descricao { get; set; } = string.Empty;
         public Decimal Quantidade { get; set; }
         public Decimal? Unitario { get; set; }
         /// <summary>
         /// Defaults to 1 so the quantity is unchanged when no product was matched.
         /// </summary>
         public Decimal Fator { get; set; } = 1;
         public DateTime? Entrega { get; set; }
         public String Pedido_Cliente { get; set; } = string.Empty;
         public String Numero_Item_Pedido_Cliente { get; set; } = string.Empty;
         public String Observacoes { get; set; } = string.Empty;
         public String Erro { get; set; } = string.Empty;
         public Boolean Ok => Erro == string.Empty;
      }
   }
}
