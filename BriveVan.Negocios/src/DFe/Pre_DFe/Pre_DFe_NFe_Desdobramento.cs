/*
 * Splits one item of an imported pre-NF-e into several items, each tied to a purchase order item,
 * and saves the result in one database transaction. Montar_Novo (first split) or Montar_Ajuste
 * (group already split) builds an instance. Each first checks that the pre-note has not produced
 * an entry note, then sums the group's product and tax fields into myOrigem through
 * _Carregar_Origem, keeping the first tax records loaded as models. Each builds one screen row per
 * order item with _Montar_Linha. Sugerir_Rateio and Recalcular_Impostos spread the summed totals
 * over the rows in proportion to each row's value, and Gravar runs Conferir and then writes the
 * rows, inserting new items first in Novo mode. The object keeps state between calls: the screen
 * edits Itens, and each recalculation refreshes every row's Rateio and the weight check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
   /// <summary>
   /// Leva pedaços de um item de pré-NFe para outro item.
   /// Cada pedaço corresponde a um item do pedido de compra.
   /// O primeiro pedaço é o próprio item do XML. Os outros são novos itens.
   /// </summary>
   public class Pre_DFe_NFe_Desdobramento
   {
      #region Enumerados

      /// <summary>
      /// Chooses how Gravar behaves: Novo inserts new items after the original, and Ajuste rewrites
      /// the items already in the group. The builders set it, and Gravar switches it to Ajuste
      /// after a successful commit.
      /// </summary>
      public enum eModo
      {
         /// <summary> O item do XML ainda não foi desdobrado. </summary>
         Novo,
         /// <summary> O item do XML já foi desdobrado. Tela de ajuste. </summary>
         Ajuste
      }

      #endregion Enumerados

      #region Propriedades

      /// <summary>
      /// Read by Gravar and by _Carregar_Origem. Only the builders and Gravar change it.
      /// </summary>
      public eModo Modo { get; private set; }

      /// <summary> Todos os itens de uma mesma origem vão ter o mesmo número de item do XML. </summary>
      public int nItem_XML { get; private set; }

      /// <summary> A quantidade do XML, usada como base da conferência de peso. </summary>
      public decimal Quantidade_Origem { get; private set; } = 0;

      /// <summary> O valor que precisa ser distribuído entre os itens. </summary>
      public decimal Total_Origem
      {
         // Reads the summed vProd of the whole group from myOrigem, so it is 0 until
         // _Carregar_Origem runs. It stays fixed while the user edits rows.
         get { return _Origem("Prod.vProd"); }
      }

      /// <summary>
      /// Quanto está distribuído na tela, de fato.
      /// O rateio não mexe no valor do produto que está nos itens.
      /// Logo, já está distribuído tudo que o XML tinha.
      /// O que faz diferença aqui é o quanto que o usuário mexeu no Valor.
      /// </summary>
      public decimal Distribuido
      {
         // Example: rows holding 60.00 and 40.00 give 100.00. An empty Itens gives 0.
         get { return Itens.Sum(x => x.GridCol_Valor); }
      }

      /// <summary> Se for menor que zero, deu erro na distribuição. O valor não pode passar do Total_Origem. </summary>
      public decimal A_Distribuir
      {
         // Example: Total_Origem 100.00 and rows summing 98.50 give 1.50 still to place. Conferir
         // rejects any value other than exactly 0, and Recalcular_Impostos hands out rounding
         // leftovers only at 0.
         get { return Total_Origem - Distribuido; }
      }

      public decimal Peso_Total
      {
         // Sums the weight column computed by each row object. Nothing in this class writes
         // GridCol_Peso.
         get { return Itens.Sum(x => x.GridCol_Peso); }
      }

      /// <summary>
      /// Set once, from the first product record loaded, as its code and description joined by " -
      /// ".
      /// </summary>
      public string Descricao_Origem { get; private set; } = string.Empty;

      /// <summary>
      /// Starts as the first product's uCom. It is replaced by the stored XML unit when
      /// _Carregar_Origem finds one.
      /// </summary>
      public string Unidade_Origem { get; private set; } = string.Empty;

      /// <summary>
      /// One entry per screen row, in display order. In Novo mode, index 0 becomes the original XML
      /// item when saved. The last row with nonzero weight absorbs rounding differences, so order
      /// matters.
      /// </summary>
      public List<Pre_DFe_NFe_Desdobramento_Item> Itens { get; private set; } = new List<Pre_DFe_NFe_Desdobramento_Item>();

      /// <summary>
      /// Replaced by every _Conferir_Peso call. Until the first recalculation it holds a default
      /// result.
      /// </summary>
      public Pre_DFe_NFe_Desdobramento_Peso_Resultado Conferencia_Peso { get; private set; } = new Pre_DFe_NFe_Desdobramento_Peso_Resultado();

      #endregion Propriedades

      #region Variáveis Internas

      /// <summary> Folga sobre o preço unitário do pedido ao validar os itens vindos do XML. </summary>
      public const decimal Tolerancia_Unitario = 0.03m;

      /// <summary>
      /// Campos do item que viram a soma da mesma origem nos itens novos.
      /// O último item recebe a diferença do arredondamento.
      /// A decimalização do XML precisa entrar aqui, senão o arredondamento dá
      /// bem mais que um centavo e o ajuste da soma quebra o produto com o unitário.
      /// </summary>
      private static readonly Dictionary<string, int> myCampos = new Dictionary<string, int>
      {
         { "Prod.vProd", 2 },
         { "Prod.vFrete", 2 },
         { "Prod.vSeg", 2 },
         { "Prod.vDesc", 2 },
         { "Prod.vOutro", 2 },

         { "ICMS.vBC", 2 },
         { "ICMS.vICMS", 2 },
         { "ICMS.vBCST", 2 },
         { "ICMS.vICMSST", 2 },
         { "ICMS.vICMSDeson", 2 },
         { "ICMS.vICMSOp", 2 },
         { "ICMS.vICMSDif", 2 },
         { "ICMS.vBCSTRet", 2 },
         { "ICMS.vICMSSTRet", 2 },
         { "ICMS.vCredICMSSN", 2 },

         { "IPI.vBC", 2 },
         { "IPI.vIPI", 2 },
         { "IPI.qUnid", 4 },

         { "PIS.vBC", 2 },
         { "PIS.vPIS", 2 },
         { "PIS.qBCProd", 4 },

         { "COFINS.vBC", 2 },
         { "COFINS.vCOFINS", 2 },
         { "COFINS.qBCProd", 4 },

         { "IBSCBS.vBC", 2 },
         { "IBSCBS.vDifIBSUF", 2 },
         { "IBSCBS.vIBSUF", 2 },
         { "IBSCBS.vDifIBSMun", 2 },
         { "IBSCBS.vIBSMun", 2 },
         { "IBSCBS.vIBS", 2 },
         { "IBSCBS.vDifCBS", 2 },
         { "IBSCBS.vCBS", 2 }
      };

      /// <summary>
      /// Pre-note id, passed to the procedure that opens item numbers.
      /// </summary>
      private string myPdnfe_ID = string.Empty;
      /// <summary>
      /// nItem of the first item in the group. New items get this value plus their row index.
      /// </summary>
      private int myOrigem_nItem = 0;
      /// <summary>
      /// -1 means the original XML quantity is not yet known. _Carregar_Origem fills it at most
      /// once, and Gravar writes origin data only when both this and myOrigem_vUnCom differ from
      /// -1.
      /// </summary>
      private decimal myOrigem_qCom = -1;
      /// <summary>
      /// Unit that goes with myOrigem_qCom. It is also passed to the weight evaluation.
      /// </summary>
      private string myOrigem_uCom = string.Empty;
      /// <summary>
      /// Original XML unit price, using the same -1 convention as myOrigem_qCom. Rows receive it as
      /// Preco_XML when the weight check has an origin.
      /// </summary>
      private decimal myOrigem_vUnCom = -1;
      /// <summary>
      /// Id of the original item. In Novo mode, row 0 is saved onto it.
      /// </summary>
      private string myOrigem_Det_ID = string.Empty;
      /// <summary>
      /// Additional product text of the first loaded item, copied to every new item inserted.
      /// </summary>
      private string myInfAdProd = string.Empty;

      /// <summary>
      /// Totals per myCampos key, summed over the group. A key never added reads as 0 through
      /// _Origem.
      /// </summary>
      private Dictionary<string, decimal> myOrigem = new Dictionary<string, decimal>();

      /// <summary>
      /// First product record loaded. Every saved row copies NCM, CFOP, indTot and the other fiscal
      /// codes from it. If it stays null, _Carregar_Origem throws.
      /// </summary>
      private clsPre_DFe_NFe_Det_Prod myModelo_Prod = null;
      /// <summary>
      /// Like the other tax models below, this is the first record of its kind found in the group.
      /// When it stays null, _Gravar_Item writes no record of that tax for any row.
      /// </summary>
      private clsPre_DFe_NFe_Det_ICMS myModelo_ICMS = null;
      private clsPre_DFe_NFe_Det_IPI myModelo_IPI = null;
      private clsPre_DFe_NFe_Det_PIS myModelo_PIS = null;
      private clsPre_DFe_NFe_Det_COFINS myModelo_COFINS = null;
      private clsPre_DFe_NFe_Det_IBSCBS myModelo_IBSCBS = null;

      #endregion Variáveis Internas

      #region Construtores

      /// <summary>
      /// Private, so instances only come from Montar_Novo or Montar_Ajuste, which load the origin
      /// and build the rows before returning.
      /// </summary>
      private Pre_DFe_NFe_Desdobramento() { }

      #endregion Construtores

      #region Métodos Públicos

      /// <summary>
      /// Todos os itens que vieram do mesmo número de item do XML.
      /// </summary>
      public static List<Pre_DFe_NFe_Validador_Itens> Pegar_Grupo(Pre_DFe_NFe_Validador objValidador, Pre_DFe_NFe_Validador_Itens objItem)
      {
         // The group key is the XML item number, which every piece of a split shares.
         int nItem_XML = objItem.Pre_DFe_NFe_Det.Numero_Item_XML;

         // Sorting by nItem puts the original first, because Gravar numbers new pieces after it
         // (origin nItem + row index). Montar_Ajuste relies on index 0 being the origin.
         return objValidador.Itens.Where(x => x.Pre_DFe_NFe_Det.Numero_Item_XML == nItem_XML).OrderBy(x => x.Pre_DFe_NFe_Det.nItem).ToList();
      }

      public static bool Desdobrado(Pre_DFe_NFe_Validador objValidador, Pre_DFe_NFe_Validador_Itens objItem)
      {
         // A single item means it was never split. Two or more with the same XML number means it
         // was.
         return Pegar_Grupo(objValidador, objItem).Count > 1;
      }

      /// <summary>
      /// Monta a distribuição de um item de XML ainda não desdobrado.
      ///
      /// Cada linha da tela é o item do XML ou um pedaço novo, com a quantidade
      /// que o usuário escolheu e o valor que vai sendo calculado pelo rateio.
      /// </summary>
      public static Exception Montar_Novo(Pre_DFe_NFe_Validador objValidador, Pre_DFe_NFe_Validador_Itens objItem, DataTable dtPedido_Itens, out Pre_DFe_NFe_Desdobramento objDesdobramento)
      {
         // Cleared first so every early return leaves the out value null.
         objDesdobramento = null;

         // Checked before Desdobrado, which reads objItem's properties.
         if (objItem == null)
         {
            return new MensagemInformativa_Exception("Escolha o item da nota que vai ser desdobrado.");
         }

         // A group that is already split must go through Montar_Ajuste instead.
         if (Desdobrado(objValidador, objItem))
         {
            return new MensagemInformativa_Exception($"O item {objItem.Pre_DFe_NFe_Det.Numero_Item_XML} do XML já está desdobrado. Use o mesmo botão para ajustar quantidades e valores.");
         }

         // Rows are only read here. Filtering by quantity happens in the loop below.
         if (dtPedido_Itens == null || dtPedido_Itens.Rows.Count == 0)
         {
            return new MensagemInformativa_Exception("Escolha ao menos um item do pedido de compra.");
         }

         ConexaoSqlClient objConexao = null;

         try
         {
            // Connection opened for the loads below and closed in finally. Gravar opens its own
            // connection.
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Fails once the pre-note already has an entry note, and builds nothing.
            Exception objErroNota = _Conferir_Nota_Gerada(objValidador, objConexao);
            if (objErroNota != null)
            {
               return objErroNota;
            }

            // The origin comes from the chosen item. Its nItem is where the new pieces will be
            // numbered from.
            Pre_DFe_NFe_Desdobramento objDesdobramento_Novo = new Pre_DFe_NFe_Desdobramento
            {
               Modo = eModo.Novo,
               myPdnfe_ID = objValidador.Pre_DFe_NFe.ID,
               myOrigem_Det_ID = objItem.Pre_DFe_NFe_Det.ID,
               myOrigem_nItem = objItem.Pre_DFe_NFe_Det.nItem,
               nItem_XML = objItem.Pre_DFe_NFe_Det.Numero_Item_XML
            };

            // Only the chosen item is loaded, since an unsplit group has just that item.
            objDesdobramento_Novo._Carregar_Origem(new List<string> { objItem.Pre_DFe_NFe_Det.ID }, objConexao);

            foreach (DataRow objLinha in dtPedido_Itens.Rows)
            {
               // Rows with quantity zero or below are skipped rather than rejected.
               decimal dQuantidade = Convert.ToDecimal(objLinha["Quantidade_Recebida"]);
               if (dQuantidade <= 0)
               {
                  continue;
               }

               // The first row that fails aborts the whole build. The out value then stays null.
               Exception objErroLinha = _Montar_Linha(objLinha["buoi_pkey"].ToString(), dQuantidade, objConexao, out var objLinha_Montada);
               if (objErroLinha != null)
               {
                  return objErroLinha;
               }

               objDesdobramento_Novo.Itens.Add(objLinha_Montada);
            }

            // Reached when every row was skipped for quantity.
            if (objDesdobramento_Novo.Itens.Count == 0)
            {
               return new MensagemInformativa_Exception("Escolha ao menos um item do pedido de compra com quantidade.");
            }

            // Fills every row's GridCol_Valor with the suggestion and spreads the taxes, so the
            // screen opens already balanced.
            objDesdobramento_Novo.Sugerir_Rateio();

            // Assigned only after every step succeeded.
            objDesdobramento = objDesdobramento_Novo;

            return null;
         }
         catch (Exception objErro)
         {
            // Exceptions, including the one _Carregar_Origem throws when no product data exists,
            // come back as the return value instead of propagating.
            return objErro;
         }
         finally
         {
            // Closes only an open connection, on success and on failure alike.
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
            {
               objConexao.Fechar();
            }
         }
      }

      /// <summary>
      /// Monta a tela de ajuste de um item que já foi desdobrado.
      /// Os itens do grupo já têm pedido, fiscal e valores vindos da execução anterior.
      /// </summary>
      public static Exception Montar_Ajuste(Pre_DFe_NFe_Validador objValidador, Pre_DFe_NFe_Validador_Itens objItem, out Pre_DFe_NFe_Desdobramento objDesdobramento)
      {
         objDesdobramento = null;

         // Loaded from the validator's in-memory items, sorted by nItem.
         List<Pre_DFe_NFe_Validador_Itens> objGrupo = Pegar_Grupo(objValidador, objItem);

         // Fewer than two items means there is nothing to adjust.
         if (objGrupo.Count < 2)
         {
            return new MensagemInformativa_Exception($"O item {objItem.Pre_DFe_NFe_Det.Numero_Item_XML} do XML ainda não foi desdobrado.");
         }

         // Each row is rebuilt from its order item key, so one item without a link leaves a row
         // that cannot be built.
         if (objGrupo.Any(x => x.Pre_DFe_NFe_Det.Pedido_Compra_Item == null))
         {
            return new MensagemInformativa_Exception($"Algum item que veio do item {objItem.Pre_DFe_NFe_Det.Numero_Item_XML} do XML perdeu o vínculo com o pedido de compra. Vincule de novo ao pedido antes de ajustar o desdobramento.");
         }

         ConexaoSqlClient objConexao = null;

         try
         {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            Exception objErroNota = _Conferir_Nota_Gerada(objValidador, objConexao);
            if (objErroNota != null)
            {
               return objErroNota;
            }

            // The origin is the first item by nItem, which is where the split started.
            Pre_DFe_NFe_Desdobramento objDesdobramento_Mantido = new Pre_DFe_NFe_Desdobramento
            {
               Modo = eModo.Ajuste,
               myPdnfe_ID = objValidador.Pre_DFe_NFe.ID,
               myOrigem_Det_ID = objGrupo[0].Pre_DFe_NFe_Det.ID,
               myOrigem_nItem = objGrupo[0].Pre_DFe_NFe_Det.nItem,
               nItem_XML = objGrupo[0].Pre_DFe_NFe_Det.Numero_Item_XML
            };

            // Every item in the group is loaded, so the totals equal the whole original XML item
            // and not just the first piece.
            objDesdobramento_Mantido._Carregar_Origem(objGrupo.Select(x => x.Pre_DFe_NFe_Det.ID).ToList(), objConexao);

            foreach (Pre_DFe_NFe_Validador_Itens objLinha in objGrupo)
            {
               // Quantity comes from each item's saved qCom, not from the order.
               Exception objErroLinha = _Montar_Linha(objLinha.Pre_DFe_NFe_Det.Pedido_Compra_Item.Pkey, objLinha.Pre_DFe_NFe_Det_Prod.qCom, objConexao, out var objLinha_Montada);
               if (objErroLinha != null)
               {
                  return objErroLinha;
               }

               // Keeping Det_ID makes Gravar rewrite these same items instead of inserting.
               objLinha_Montada.Det_ID = objLinha.Pre_DFe_NFe_Det.ID;
               // The saved vProd replaces any suggestion. Sugerir_Rateio is not called here, so
               // the values kept from the last save stay on screen.
               objLinha_Montada.GridCol_Valor = objLinha.Pre_DFe_NFe_Det_Prod.vProd;

               objDesdobramento_Mantido.Itens.Add(objLinha_Montada);
            }

            // Computes only GridCol_Valor_Sugerido, leaving the saved values in GridCol_Valor
            // untouched.
            objDesdobramento_Mantido._Calcular_Sugestao();
            // Spreads the taxes over the saved values and refreshes the weight check.
            objDesdobramento_Mantido.Recalcular_Impostos();

            objDesdobramento = objDesdobramento_Mantido;

            return null;
         }
         catch (Exception objErro)
         {
            return objErro;
         }
         finally
         {
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
            {
               objConexao.Fechar();
            }
         }
      }

      /// <summary>
      /// Discards any values the user typed: each row's value becomes the suggested one, then every
      /// field is spread again.
      /// </summary>
      public void Sugerir_Rateio()
      {
         _Calcular_Sugestao();

         foreach (Pre_DFe_NFe_Desdobramento_Item objLinha in Itens)
         {
            objLinha.GridCol_Valor = objLinha.GridCol_Valor_Sugerido;
         }

         Recalcular_Impostos();
      }

      /// <summary>
      /// Distribui a mesma origem entre os itens.
      ///
      /// O produto é o valor posto em cada item.
      /// O resto vai em partes proporcionais aos pesos de cada item.
      /// Quando o valor está todo distribuído, a última linha com peso
      /// recebe o que sobrou do arredondamento.
      /// </summary>
      public void Recalcular_Impostos()
      {
         // Weights are the row values, or quantity × order unit price when the XML vProd is zero.
         List<decimal> pesos = _Pesos();
         decimal dSoma_Pesos = pesos.Sum();
         // The remainder is handed out only when the rows sum exactly to the XML value. Otherwise
         // each field's sum can differ from its origin total by rounding.
         bool bDistribuido = A_Distribuir == 0;

         // -1 when every weight is zero. Only a row that receives some product can take the
         // remainder.
         int nIndice_Ultimo = pesos.FindLastIndex(x => x != 0);

         // Each field is rounded to the decimals stored with its key in myCampos.
         foreach (var objItem in myCampos)
         {
            decimal dTotal = _Origem(objItem.Key);
            decimal dSoma = 0;

            for (int n = 0; n < Itens.Count; n++)
            {
               decimal dValor;

               // vProd is not spread. It is whatever value the row holds, typed or suggested.
               if (objItem.Key == "Prod.vProd")
               {
                  dValor = Itens[n].GridCol_Valor;
               }
               else if (dSoma_Pesos == 0)
               {
                  // Zero total weight gives 0 in every row for that field, which avoids dividing
                  // by zero.
                  dValor = 0;
               }
               else
               {
                  // Example: ICMS.vICMS 10.00 with weights 1, 1 and 1 gives 3.33 per row, which
                  // sums to 9.99. Quantity keys such as IPI.qUnid round to 4 places.
                  dValor = Math.Round(dTotal * pesos[n] / dSoma_Pesos, objItem.Value, MidpointRounding.AwayFromZero);
               }

               // Overwrites the value from the previous run, so Rateio always matches the current
               // rows.
               Itens[n].Rateio[objItem.Key] = dValor;
               dSoma += dValor;
            }

            /// Só ganha a diferença quem realmente recebeu produto.
            if (bDistribuido && nIndice_Ultimo >= 0 && objItem.Key != "Prod.vProd")
            {
               // Continuing the example: the last weighted row gets 3.33 + 0.01 = 3.34, bringing
               // the sum back to 10.00. The difference can also be negative.
               Itens[nIndice_Ultimo].Rateio[objItem.Key] += dTotal - dSoma;
            }
         }

         // Refreshed on every spread, since quantities may have changed since the last check.
         _Conferir_Peso();
      }

      private void _Conferir_Peso()
      {
         // One pair per row, in row order: quantity and net unit weight from the order item.
         List<KeyValuePair<decimal, decimal>> objLinhas = Itens.Select(x => new KeyValuePair<decimal, decimal>(x.GridCol_Quantidade, x.Peso_Liquido_Unitario)).ToList();

         // Receives the -1 values unchanged when no origin quantity or price was found.
         Conferencia_Peso = Pre_DFe_NFe_Desdobramento_Peso.Avaliar(myOrigem_qCom, myOrigem_uCom, myOrigem_vUnCom, objLinhas);

         foreach (Pre_DFe_NFe_Desdobramento_Item objLinha in Itens)
         {
            // Every row gets the same by-weight flag from the one evaluation.
            objLinha.Por_Peso = Conferencia_Peso.Por_Peso;

            /// Quando não tem essa conferência, vale o unitário do pedido.
            objLinha.Preco_XML = Conferencia_Peso.Tem_Origem ? myOrigem_vUnCom : 0;
         }
      }

      /// <summary>
      /// Frase mostrada junto da conferência de peso.
      /// Explica se o valor do XML pode ser chamado de preço e por qual conta,
      /// para evitar que o fiscal ache que o imposto foi rateado só por peso.
      /// </summary>
      public string Texto_Conferencia_Peso
      {
         // Builds the message from the latest Conferencia_Peso, so it follows the last
         // recalculation.
         get
         {
            Pre_DFe_NFe_Desdobramento_Peso_Resultado objResultado = Conferencia_Peso;

            // With no origin to compare against, no message is shown.
            if (!objResultado.Tem_Origem)
            {
               return string.Empty;
            }

            // A single row without net weight makes the whole check fall back to per piece.
            if (!objResultado.Todos_Com_Peso)
            {
               return "Algum item do pedido está sem peso líquido unitário. Preço conferido por peça.";
            }

            if (objResultado.Por_Peso)
            {
               // The Count guard keeps an empty list from being indexed. The first row's price is
               // shown only when every row has the same one.
               decimal dPreco_Kg_Pedido = Itens.Count > 0 ? Itens[0].Preco_Kg_Pedido : 0;
               // True only when no row is flagged Fora_Tolerancia. Otherwise the sentence ends
               // with the warning about rows in red.
               bool bPreco_Kg_Igual = Itens.All(x => !x.Fora_Tolerancia);
               // The order price per kg is shown once with four decimals when all rows agree,
               // otherwise as "varia por item".
               string sPreco_Kg_Pedido = Itens.Select(x => x.Preco_Kg_Pedido).Distinct().Count() == 1 ? dPreco_Kg_Pedido.ToString("N4") : "varia por item";

               return $"Compra por peso: {Pre_DFe_NFe_Desdobramento_Peso.Descrever_Pesos(objResultado)}. Preço conferido por kg: XML {objResultado.Preco_XML:N4}, pedido {sPreco_Kg_Pedido}{(bPreco_Kg_Igual ? "." : ". Preço por kg diferente do pedido nos itens em vermelho.")}";
            }

            // The slack is formatted with P0 as a whole percentage, using the current culture's
            // percent format.
            return $"Os pesos do pedido não explicam o XML: {Pre_DFe_NFe_Desdobramento_Peso.Descrever_Pesos(objResultado)}, acima da folga de {0.10m:P0}. Preço conferido por peça.";
         }
      }

      /// <summary>
      /// Valida a distribuição antes de gravar.
      /// </summary>
      public Exception Conferir()
      {
         // Checks run in order, and the first failure is returned. Null means every check passed.
         if (Itens.Count == 0)
         {
            return new MensagemInformativa_Exception("Escolha ao menos um item do pedido de compra.");
         }

         foreach (Pre_DFe_NFe_Desdobramento_Item objLinha in Itens)
         {
            // Quantity must be strictly positive on every row.
            if (objLinha.GridCol_Quantidade <= 0)
            {
               return new MensagemInformativa_Exception($"Informe a quantidade do item {objLinha.GridCol_Codigo} (pedido {objLinha.GridCol_Pedido}).");
            }

            // A row cannot receive more than its order item still has pending.
            if (objLinha.GridCol_Quantidade > objLinha.GridCol_Quantidade_Pendente)
            {
               return new MensagemInformativa_Exception($"A quantidade {objLinha.GridCol_Quantidade:N4} do item {objLinha.GridCol_Codigo} passa da pendente no pedido {objLinha.GridCol_Pedido} ({objLinha.GridCol_Quantidade_Pendente:N4}). Diminua a quantidade.");
            }

            // Negative values are refused even when the rows still sum correctly.
            if (objLinha.GridCol_Valor < 0)
            {
               return new MensagemInformativa_Exception($"O valor do item {objLinha.GridCol_Codigo} está negativo. Corrija o valor.");
            }

            // A zero value is allowed only when the XML item itself has no product value.
            if (objLinha.GridCol_Valor == 0 && Total_Origem > 0)
            {
               return new MensagemInformativa_Exception($"O item {objLinha.GridCol_Codigo} está sem valor. Distribua parte do valor do XML para ele ou tire a quantidade dele no pedido.");
            }
         }

         // Exact comparison: even one cent left over blocks saving. Amounts are formatted as
         // currency in the current culture.
         if (A_Distribuir > 0)
         {
            return new MensagemInformativa_Exception($"Faltam {A_Distribuir:C} para distribuir: o XML tem {Total_Origem:C} e os itens somam {Distribuido:C}. Acrescente a diferença em algum item ou use Refazer sugestão.");
         }

         // The opposite case: the rows add up to more than the XML value.
         if (A_Distribuir < 0)
         {
            return new MensagemInformativa_Exception($"Os itens passam {-A_Distribuir:C} do XML: o XML tem {Total_Origem:C} e os itens somam {Distribuido:C}. Tire a diferença de algum item ou use Refazer sugestão.");
         }

         return null;
      }

      /// <summary>
      /// Confere, distribui e grava na mesma transação.
      /// </summary>
      public Exception Gravar(Pre_DFe_NFe_Validador objValidador)
      {
         // Validates before opening a connection, so invalid rows never reach the database.
         Exception objErro = Conferir();
         if (objErro != null)
         {
            return objErro;
         }

         // Recomputes Rateio from the current rows, since the screen may have changed values after
         // the last recalculation.
         Recalcular_Impostos();

         ConexaoSqlClient objConexao = null;
         // Tracks whether a transaction is open, so the catch only rolls back an uncommitted one.
         bool bTransacao = false;

         try
         {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            /// Deixa a transação de pé aqui fora, porque o desdobramento faz mais de um passo.
            objConexao.Transacao_Begin();
            // Everything from here until the commit runs inside one transaction.
            bTransacao = true;

            // Only a first split inserts items. Ajuste already has a Det_ID on every row.
            if (Modo == eModo.Novo)
            {
               Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pre_DFe_NFe_Desdobramento_Abrir_Espaco");
               objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, myPdnfe_ID);
               objSP.Adicionar_Parametro("@pdnfe_det_nItem", SqlDbType.Int, myOrigem_nItem);
               // Receives the origin nItem and the number of new pieces: 3 rows give 2. The
               // inserts below then use the nItem values right after the origin.
               objSP.Adicionar_Parametro("@deslocamento", SqlDbType.Int, Itens.Count - 1);
               objConexao.Executar_Stored_Procedure(objSP);

               /// O primeiro item continua sendo o item do XML.
               for (int n = 0; n < Itens.Count; n++)
               {
                  // Row 0 keeps the original XML item, so the original record is reused rather
                  // than replaced.
                  if (n == 0)
                  {
                     Itens[n].Det_ID = myOrigem_Det_ID;
                  }
                  else
                  {
                     // Each new piece is created on the same pre-note.
                     clsPre_DFe_NFe_Det objDet = new clsPre_DFe_NFe_Det(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pre_DFe_NFe = objValidador.Pre_DFe_NFe };
                     // Example: origin nItem 5 with three rows gives the new pieces nItem 6 and 7.
                     objDet.nItem = myOrigem_nItem + n;
                     // Sharing the XML item number is what lets Pegar_Grupo find every piece
                     // later.
                     objDet.nItem_XML = nItem_XML;
                     objDet.infAdProd = myInfAdProd;
                     // Inserir assigns the ID that the row stores below.
                     objDet.Inserir();

                     // Det_ID is set here only. The catch clears it if the save fails.
                     Itens[n].Det_ID = objDet.ID;
                  }
               }
            }

            /// Nos dois modos, grava os itens.
            foreach (Pre_DFe_NFe_Desdobramento_Item objLinha in Itens)
            {
               // Clears and rewrites the item with this row's product, links and spread taxes.
               _Gravar_Item(objLinha, objConexao);

               // Writes the same original quantity, unit and unit price on every piece.
               // _Carregar_Origem reads these back through qCom_XML, uCom_XML and vUnCom_XML when
               // Tem_Origem_XML is set.
               if (myOrigem_qCom != -1 && myOrigem_vUnCom != -1)
               {
                  Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pre_DFe_NFe_Desdobramento_Gravar_Origem");
                  objSP.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, objLinha.Det_ID);
                  objSP.Adicionar_Parametro("@pdnfe_det_qCom_xml", SqlDbType.Decimal, myOrigem_qCom);
                  objSP.Adicionar_Parametro("@pdnfe_det_uCom_xml", SqlDbType.VarChar, myOrigem_uCom);
                  objSP.Adicionar_Parametro("@pdnfe_det_vUnCom_xml", SqlDbType.Decimal, myOrigem_vUnCom);
                  objConexao.Executar_Stored_Procedure(objSP);
               }
            }

            // Called on the transaction's connection, before the commit.
            objValidador.Notificar_Alteracao_Customizada(objConexao);

            // After the commit, bTransacao goes false so the catch does not try to roll back saved
            // data.
            objConexao.Transacao_Commit(false);
            bTransacao = false;
            // The split is saved now, so a later call treats it as an adjustment of these items.
            Modo = eModo.Ajuste;

            // Runs after the commit. If it throws, the catch sees no open transaction and Ajuste
            // mode, so the saved Det_IDs are kept and the error is still returned.
            objValidador.Recarregar_Itens(objConexao);

            return null;
         }
         catch (Exception objErroGravar)
         {
            // Rolls back only a transaction this method opened and that is still open. A rollback
            // error is swallowed so the original error is returned.
            if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
            {
               try
               {
                  objConexao.Transacao_Rollback();
               }
               catch { }
            }

            // In Novo mode the Det_IDs came from inserts the rollback undid, so they are cleared.
            // A retry then assigns them again.
            if (Modo == eModo.Novo)
            {
               foreach (Pre_DFe_NFe_Desdobramento_Item objLinha in Itens)
               {
                  objLinha.Det_ID = string.Empty;
               }
            }

            return objErroGravar;
         }
         finally
         {
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
            {
               objConexao.Fechar();
            }
         }
      }

      #endregion Métodos Públicos

      #region Métodos Privados

      private decimal _Origem(string sChave)
      {
         // A field never summed reads as 0 rather than throwing.
         if (!myOrigem.TryGetValue(sChave, out decimal dValor))
         {
            return 0;
         }

         return dValor;
      }

      private void _Somar_Origem(string sChave, decimal dValor)
      {
         // Accumulates: two pieces with vProd 60.00 and 40.00 leave 100.00 under Prod.vProd.
         myOrigem[sChave] = _Origem(sChave) + dValor;
      }

      /// <summary>
      /// Quem define a proporção é o valor de cada item.
      /// Quando o XML está sem valor, pesa a quantidade vezes o unitário do pedido.
      /// </summary>
      private List<decimal> _Pesos()
      {
         // When the XML has value, each row's share of every field follows its share of vProd.
         if (Total_Origem != 0)
         {
            return Itens.Select(x => x.GridCol_Valor).ToList();
         }

         // Example: quantities 10 and 5 at 2.00 and 4.00 both weigh 20, so an XML with zero value
         // still splits its other fields 50/50.
         return Itens.Select(x => x.GridCol_Quantidade * x.GridCol_Unitario_Pedido).ToList();
      }

      /// <summary>
      /// Sugestão inicial: rateio proporcional ao total de cada item do pedido.
      /// </summary>
      private void _Calcular_Sugestao()
      {
         // Example: 10 × 2.00 = 20 and 5 × 4.00 = 20 give equal weights.
         List<decimal> pesos = Itens.Select(x => x.GridCol_Quantidade * x.GridCol_Unitario_Pedido).ToList();

         // When every order price is zero, quantities are used as weights instead.
         if (pesos.Sum() == 0)
         {
            /// Pedido sem preço. Divide pela quantidade mesmo.
            pesos = Itens.Select(x => x.GridCol_Quantidade).ToList();
         }

         decimal dSoma_Pesos = pesos.Sum();
         decimal dSoma_Distribuido = 0;

         for (int n = 0; n < Itens.Count; n++)
         {
            // Example: Total_Origem 100.00 with weights 1, 1 and 1 gives 33.33 each, for 99.99
            // distributed.
            decimal dValor = dSoma_Pesos == 0 ? 0 : Math.Round(Total_Origem * pesos[n] / dSoma_Pesos, 2, MidpointRounding.AwayFromZero);

            Itens[n].GridCol_Valor_Sugerido = dValor;
            dSoma_Distribuido += dValor;
         }

         /// Quem sempre leva o resto é o último item com peso.
         int nIndice_Ultimo = pesos.FindLastIndex(x => x != 0);
         // -1 only when every weight is zero, and then no row gets anything.
         if (nIndice_Ultimo >= 0)
         {
            // Continuing the example: the last row becomes 33.34. Rounding up can also make this
            // adjustment negative.
            Itens[nIndice_Ultimo].GridCol_Valor_Sugerido += Total_Origem - dSoma_Distribuido;
         }
      }

      /// <summary>
      /// Soma os campos de todos os itens de origem no mesmo XML.
      /// Agrupado por número de item no XML, para pegar também o que já foi desdobrado antes.
      /// </summary>
      private void _Carregar_Origem(List<string> listDet_IDs, ConexaoSqlClient objConexao)
      {
         // Reset so that loading again does not add onto earlier totals.
         myOrigem = new Dictionary<string, decimal>();

         // Sum of qCom over the group. It is used only when no origin quantity is found.
         decimal dQuantidade = 0;

         foreach (string sDet_ID in listDet_IDs)
         {
            clsPre_DFe_NFe_Det objDet = new clsPre_DFe_NFe_Det(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sDet_ID };
            // The load result is not checked. The per-tax loads below decide what gets summed.
            objDet.Carregar();

            clsPre_DFe_NFe_Det_Prod objProd = new clsPre_DFe_NFe_Det_Prod(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pre_DFe_NFe_Det = objDet };
            // An item without a product record adds nothing to the product fields or the quantity.
            if (objProd.Carregar())
            {
               // Only the first product found becomes the model and the source of description,
               // unit and additional text.
               if (myModelo_Prod == null)
               {
                  myModelo_Prod = objProd;
                  myInfAdProd = objDet.infAdProd;
                  Descricao_Origem = objProd.cProd + " - " + objProd.xProd;
                  Unidade_Origem = objProd.uCom;
               }

               // Added for every item, including the split pieces in Ajuste mode.
               dQuantidade += objProd.qCom;

               // Filled by the first item in the list that yields an origin: either its stored XML
               // data or, in Novo mode, its own product.
               if (myOrigem_qCom == -1)
               {
                  // An item that was saved by a split carries the original XML quantity, unit and
                  // price.
                  if (objDet.Tem_Origem_XML)
                  {
                     myOrigem_qCom = objDet.qCom_XML;
                     myOrigem_uCom = objDet.uCom_XML;
                     myOrigem_vUnCom = objDet.vUnCom_XML;
                  }
                  else if (Modo == eModo.Novo)
                  {
                     /// Na primeira vez, a origem é o próprio produto do item.
                     myOrigem_qCom = objProd.qCom;
                     myOrigem_uCom = objProd.uCom;
                     myOrigem_vUnCom = objProd.vUnCom;
                  }
               }

               // Product money fields are summed across every item in the group.
               _Somar_Origem("Prod.vProd", objProd.vProd);
               _Somar_Origem("Prod.vFrete", objProd.vFrete);
               _Somar_Origem("Prod.vSeg", objProd.vSeg);
               _Somar_Origem("Prod.vDesc", objProd.vDesc);
               _Somar_Origem("Prod.vOutro", objProd.vOutro);
            }

            // Each tax is loaded for every item. Items without that tax record add nothing, and
            // the first one found becomes the model.
            clsPre_DFe_NFe_Det_ICMS objICMS = new clsPre_DFe_NFe_Det_ICMS(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pre_DFe_NFe_Det = objDet };
            if (objICMS.Carregar())
            {
               if (myModelo_ICMS == null)
               {
                  myModelo_ICMS = objICMS;
               }

               _Somar_Origem("ICMS.vBC", objICMS.vBC);
               _Somar_Origem("ICMS.vICMS", objICMS.vICMS);
               _Somar_Origem("ICMS.vBCST", objICMS.vBCST);
               _Somar_Origem("ICMS.vICMSST", objICMS.vICMSST);
               _Somar_Origem("ICMS.vICMSDeson", objICMS.vICMSDeson);
               _Somar_Origem("ICMS.vICMSOp", objICMS.vICMSOp);
               _Somar_Origem("ICMS.vICMSDif", objICMS.vICMSDif);
               _Somar_Origem("ICMS.vBCSTRet", objICMS.vBCSTRet);
               _Somar_Origem("ICMS.vICMSSTRet", objICMS.vICMSSTRet);
               _Somar_Origem("ICMS.vCredICMSSN", objICMS.vCredICMSSN);
            }

            // Same pattern as ICMS. qUnid is a quantity and rounds to 4 places when spread.
            clsPre_DFe_NFe_Det_IPI objIPI = new clsPre_DFe_NFe_Det_IPI(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pre_DFe_NFe_Det = objDet };
            if (objIPI.Carregar())
            {
               if (myModelo_IPI == null)
               {
                  myModelo_IPI = objIPI;
               }

               _Somar_Origem("IPI.vBC", objIPI.vBC);
               _Somar_Origem("IPI.vIPI", objIPI.vIPI);
               _Somar_Origem("IPI.qUnid", objIPI.qUnid);
            }

            // Same pattern. qBCProd also rounds to 4 places.
            clsPre_DFe_NFe_Det_PIS objPIS = new clsPre_DFe_NFe_Det_PIS(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pre_DFe_NFe_Det = objDet };
            if (objPIS.Carregar())
            {
               if (myModelo_PIS == null)
               {
                  myModelo_PIS = objPIS;
               }

               _Somar_Origem("PIS.vBC", objPIS.vBC);
               _Somar_Origem("PIS.vPIS", objPIS.vPIS);
               _Somar_Origem("PIS.qBCProd", objPIS.qBCProd);
            }

            // Same pattern as PIS.
            clsPre_DFe_NFe_Det_COFINS objCOFINS = new clsPre_DFe_NFe_Det_COFINS(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pre_DFe_NFe_Det = objDet };
            if (objCOFINS.Carregar())
            {
               if (myModelo_COFINS == null)
               {
                  myModelo_COFINS = objCOFINS;
               }

               _Somar_Origem("COFINS.vBC", objCOFINS.vBC);
               _Somar_Origem("COFINS.vCOFINS", objCOFINS.vCOFINS);
               _Somar_Origem("COFINS.qBCProd", objCOFINS.qBCProd);
            }

            // Same pattern, summing the IBS and CBS value fields.
            clsPre_DFe_NFe_Det_IBSCBS objIBSCBS = new clsPre_DFe_NFe_Det_IBSCBS(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pre_DFe_NFe_Det = objDet };
            if (objIBSCBS.Carregar())
            {
               if (myModelo_IBSCBS == null)
               {
                  myModelo_IBSCBS = objIBSCBS;
               }

               _Somar_Origem("IBSCBS.vBC", objIBSCBS.vBC);
               _Somar_Origem("IBSCBS.vDifIBSUF", objIBSCBS.vDifIBSUF);
               _Somar_Origem("IBSCBS.vIBSUF", objIBSCBS.vIBSUF);
               _Somar_Origem("IBSCBS.vDifIBSMun", objIBSCBS.vDifIBSMun);
               _Somar_Origem("IBSCBS.vIBSMun", objIBSCBS.vIBSMun);
               _Somar_Origem("IBSCBS.vIBS", objIBSCBS.vIBS);
               _Somar_Origem("IBSCBS.vDifCBS", objIBSCBS.vDifCBS);
               _Somar_Origem("IBSCBS.vCBS", objIBSCBS.vCBS);
            }
         }

         // Thrown rather than returned. The builders' catch turns it into their return value.
         if (myModelo_Prod == null)
         {
            throw new MensagemInformativa_Exception("O item da nota não tem os dados do produto do XML e não pode ser desdobrado. Reimporte o XML da nota.");
         }

         // With a known origin, the screen shows the original XML quantity and unit.
         if (myOrigem_qCom != -1)
         {
            Quantidade_Origem = myOrigem_qCom;
            Unidade_Origem = myOrigem_uCom;
         }
         else
         {
            // Without one, Novo shows the summed quantity and Ajuste shows 0.
            Quantidade_Origem = Modo == eModo.Novo ? dQuantidade : 0;
         }
      }

      private static Exception _Conferir_Nota_Gerada(Pre_DFe_NFe_Validador objValidador, ConexaoSqlClient objConexao)
      {
         // Loads the pre-note fresh from the database instead of trusting the validator's copy.
         clsPre_DFe_NFe objPreNota = new clsPre_DFe_NFe(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = objValidador.Pre_DFe_NFe.ID };
         objPreNota.Carregar();

         // A linked entry note blocks any further split or adjustment.
         if (objPreNota.Nota_Fiscal_Terceiros != null)
         {
            return new MensagemInformativa_Exception("A pré-nota já gerou a nota de entrada, e os itens não podem mais ser desdobrados.");
         }

         return null;
      }

      /// <summary>
      /// Monta uma linha da tela a partir de um item do pedido de compra.
      /// </summary>
      private static Exception _Montar_Linha(string sBuoi_Pkey, decimal dQuantidade, ConexaoSqlClient objConexao, out Pre_DFe_NFe_Desdobramento_Item objLinha)
      {
         // Null out value on every failure path.
         objLinha = null;

         clsPedido_Compra_Item objBuOI = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = sBuoi_Pkey };

         // Unknown key gives a message showing the key.
         if (!objBuOI.Carregar())
         {
            return new MensagemInformativa_Exception($"Item de pedido de compra não encontrado [{sBuoi_Pkey}].");
         }

         // A row needs a product, since its code, description and unit come from it.
         if (objBuOI.Produto == null)
         {
            return new MensagemInformativa_Exception($"O item {objBuOI.Ordem} do pedido de compra está sem produto.");
         }

         // Missing order header or movement type gives empty strings. _Gravar_Item then skips
         // linking the movement type.
         objLinha = new Pre_DFe_NFe_Desdobramento_Item
         {
            Buoi_Pkey = objBuOI.Pkey,
            Produto_Pkey = objBuOI.Produto.Pkey,
            Tipo_Movimento_Pkey = objBuOI.Pedido_Compra?.Tipo_Movimento?.Pkey ?? string.Empty,

            Pedido_Numero = objBuOI.Pedido_Compra?.Numero?.Trim() ?? string.Empty,
            Pedido_Ordem = objBuOI.Ordem,

            Peso_Liquido_Unitario = objBuOI.Peso_Liquido_Unitario,

            GridCol_Codigo = objBuOI.Produto.Codigo.Trim(),
            GridCol_Descricao = objBuOI.Produto.Descricao.Trim(),
            GridCol_Unidade = objBuOI.Produto.Unidade_Medida?.ID ?? string.Empty,
            GridCol_Quantidade = dQuantidade,
            GridCol_Quantidade_Pendente = objBuOI.Quantidade_Pendente,
            GridCol_Unitario_Pedido = objBuOI.Unitario
         };

         // Success leaves a row with no Det_ID and no value yet. The callers fill those in.
         return null;
      }

      /// <summary>
      /// Grava os valores da tela em um item de pré-NFe.
      /// </summary>
      private void _Gravar_Item(Pre_DFe_NFe_Desdobramento_Item item, ConexaoSqlClient objConexao)
      {
         /// Zera o que estava no item.
         Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Pre_DFe_NFe_Desdobramento_Limpar_Item");
         // Runs for both new and reused items, before every insert below.
         sp.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, item.Det_ID);
         objConexao.Executar_Stored_Procedure(sp);

         clsPre_DFe_NFe_Det objDet = new clsPre_DFe_NFe_Det(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = item.Det_ID };
         // Links the item to the row's order item and product. The movement type is linked only
         // when one exists.
         objDet.Associar_Pedido_Compra_Item(new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = item.Buoi_Pkey });
         objDet.Associar_Produto(new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = item.Produto_Pkey });

         if (!string.IsNullOrWhiteSpace(item.Tipo_Movimento_Pkey))
         {
            objDet.Associar_Tipo_Movimento(new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = item.Tipo_Movimento_Pkey });
         }

         // Unit price computed by the row object. It is used for both the commercial and the
         // taxable unit price.
         decimal dUnitario = item.GridCol_Unitario;

         // Fiscal codes come from the model product, while code, description, unit, quantity and
         // value come from the row. nItemPed is the order line as three digits, e.g. 7 becomes
         // "007".
         new clsPre_DFe_NFe_Det_Prod(GlobalUtil.Sessao.Sessao_Atual, objConexao)
         {
            Pre_DFe_NFe_Det = objDet,
            cProd = item.GridCol_Codigo,
            cEAN = string.Empty,
            xProd = item.GridCol_Descricao,
            NCM = myModelo_Prod.NCM,
            NVE = myModelo_Prod.NVE,
            EXTIPI = myModelo_Prod.EXTIPI,
            CEST = myModelo_Prod.CEST,
            CFOP = myModelo_Prod.CFOP,
            uCom = item.GridCol_Unidade,
            qCom = item.GridCol_Quantidade,
            vUnCom = dUnitario,
            vProd = item.GridCol_Valor,
            cEANTrib = string.Empty,
            uTrib = item.GridCol_Unidade,
            qTrib = item.GridCol_Quantidade,
            vUnTrib = dUnitario,
            vFrete = item.Valor("Prod.vFrete"),
            vSeg = item.Valor("Prod.vSeg"),
            vDesc = item.Valor("Prod.vDesc"),
            vOutro = item.Valor("Prod.vOutro"),
            indTot = myModelo_Prod.indTot,
            xPed = item.Pedido_Numero,
            nItemPed = item.Pedido_Ordem.ToString("000"),
            nFCI = myModelo_Prod.nFCI
         }.Inserir();

         // Codes and rates are copied from the model, and every money field comes from this row's
         // Rateio.
         if (myModelo_ICMS != null)
         {
            new clsPre_DFe_NFe_Det_ICMS(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
               Pre_DFe_NFe_Det = objDet,

               orig = myModelo_ICMS.orig,
               CST = myModelo_ICMS.CST,
               modBC = myModelo_ICMS.modBC,
               vBC = item.Valor("ICMS.vBC"),
               pICMS = myModelo_ICMS.pICMS,
               vICMS = item.Valor("ICMS.vICMS"),

               modBCST = myModelo_ICMS.modBCST,
               pMVAST = myModelo_ICMS.pMVAST,
               pRedBCST = myModelo_ICMS.pRedBCST,
               vBCST = item.Valor("ICMS.vBCST"),
               pICMSST = myModelo_ICMS.pICMSST,
               vICMSST = item.Valor("ICMS.vICMSST"),

               pRedBC = myModelo_ICMS.pRedBC,
               vICMSDeson = item.Valor("ICMS.vICMSDeson"),
               motDesICMS = myModelo_ICMS.motDesICMS,

               vICMSOp = item.Valor("ICMS.vICMSOp"),
               pDif = myModelo_ICMS.pDif,
               vICMSDif = item.Valor("ICMS.vICMSDif"),
               vBCSTRet = item.Valor("ICMS.vBCSTRet"),
               vICMSSTRet = item.Valor("ICMS.vICMSSTRet"),

               CSOSN = myModelo_ICMS.CSOSN,
               pCredSN = myModelo_ICMS.pCredSN,
               vCredICMSSN = item.Valor("ICMS.vCredICMSSN")
            }.Inserir();
         }

         // Same approach: enquadramento and rates from the model, base, quantity and tax from the
         // row.
         if (myModelo_IPI != null)
         {
            new clsPre_DFe_NFe_Det_IPI(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
               Pre_DFe_NFe_Det = objDet,
               clEnq = myModelo_IPI.clEnq,
               CNPJProd = myModelo_IPI.CNPJProd,
               cSelo = myModelo_IPI.cSelo,
               qSelo = myModelo_IPI.qSelo,
               cEnq = myModelo_IPI.cEnq,
               CST = myModelo_IPI.CST,
               vBC = item.Valor("IPI.vBC"),
               pIPI = myModelo_IPI.pIPI,
               qUnid = item.Valor("IPI.qUnid"),
               vUnid = myModelo_IPI.vUnid,
               vIPI = item.Valor("IPI.vIPI")
            }.Inserir();
         }

         // PIS codes and rates come from the model, base, quantity and value from the row.
         if (myModelo_PIS != null)
         {
            new clsPre_DFe_NFe_Det_PIS(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
               Pre_DFe_NFe_Det = objDet,
               CST = myModelo_PIS.CST,
               vBC = item.Valor("PIS.vBC"),
               pPIS = myModelo_PIS.pPIS,
               vPIS = item.Valor("PIS.vPIS"),
               qBCProd = item.Valor("PIS.qBCProd"),
               vAliqProd = myModelo_PIS.vAliqProd
            }.Inserir();
         }

         // Same as PIS, for COFINS.
         if (myModelo_COFINS != null)
         {
            new clsPre_DFe_NFe_Det_COFINS(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
               Pre_DFe_NFe_Det = objDet,
               CST = myModelo_COFINS.CST,
               vBC = item.Valor("COFINS.vBC"),
               pCOFINS = myModelo_COFINS.pCOFINS,
               vCOFINS = item.Valor("COFINS.vCOFINS"),
               qBCProd = item.Valor("COFINS.qBCProd"),
               vAliqProd = myModelo_COFINS.vAliqProd
            }.Inserir();
         }

         // Group, CST, class and rates come from the model. Every base, deferral and tax value
         // comes from the row's Rateio.
         if (myModelo_IBSCBS != null)
         {
            new clsPre_DFe_NFe_Det_IBSCBS(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
               Pre_DFe_NFe_Det = objDet,
               Grupo = myModelo_IBSCBS.Grupo,
               CST = myModelo_IBSCBS.CST,
               cClassTrib = myModelo_IBSCBS.cClassTrib,
               vBC = item.Valor("IBSCBS.vBC"),

               pIBSUF = myModelo_IBSCBS.pIBSUF,
               pAliqEfetIBSUF = myModelo_IBSCBS.pAliqEfetIBSUF,
               vDifIBSUF = item.Valor("IBSCBS.vDifIBSUF"),
               vIBSUF = item.Valor("IBSCBS.vIBSUF"),

               pIBSMun = myModelo_IBSCBS.pIBSMun,
               pAliqEfetIBSMun = myModelo_IBSCBS.pAliqEfetIBSMun,
               vDifIBSMun = item.Valor("IBSCBS.vDifIBSMun"),
               vIBSMun = item.Valor("IBSCBS.vIBSMun"),

               vIBS = item.Valor("IBSCBS.vIBS"),

               pCBS = myModelo_IBSCBS.pCBS,
               pAliqEfetCBS = myModelo_IBSCBS.pAliqEfetCBS,
               vDifCBS = item.Valor("IBSCBS.vDifCBS"),
               vCBS = item.Valor("IBSCBS.vCBS")
            }.Inserir();
         }
      }

      #endregion Métodos Privados
   }
}
