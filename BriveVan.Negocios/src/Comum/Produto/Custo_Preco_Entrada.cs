/*
 * Builds a preview of how a new entry cost changes a product's sale prices across up to ten fixed
 * price lists. Previa reads the active lists from configuration parameters and loads the stored
 * data of every informed product in one stored-procedure call. It then fills each
 * Custo_Preco_Entrada_Item with its current cost, balance, and per-list markup and price, and
 * computes a proposed price from the item's new cost through Calcular_Preco. The rounding mode is
 * read once per preview, and items with no matching product end with an empty price list.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;
using System.Text;

namespace BriveVan.Negocios.Comum.Produto
{
    public static class Custo_Preco_Entrada
    {
        /// <summary>
        /// Prices are rounded to this many decimal places before any integer ceiling is applied, so
        /// 13.49996 becomes 13.5000.
        /// </summary>
        public const int cntDecimais_Preco = 4;

        /// <summary>
        /// The mode is stored as an integer in a configuration parameter, and Pegar_Arredondamento
        /// maps any number not listed here to Nenhum.
        /// </summary>
        public enum eArredondamento
        {
            Nenhum = 0,
            Para_Cima_Inteiro = 1
        }

        /// <summary>Listas de preço ativas, na ordem fixa de 1 a 10.</summary>
        public static List<Lista> Listas_Ativas(ConexaoSqlClient objConexao)
        {
            List<Lista> listListas = new List<Lista>();
            // Each of the ten list numbers is checked in order, so the result is sorted by Numero
            // and holds between zero and ten entries.
            for (int iNumero = 1; iNumero <= 10; iNumero++)
            {
                // A list is skipped only when its inactive parameter, once trimmed, is exactly
                // "1". The key uses a two-digit number, so list 3 reads LISTA_PRECO_03_INATIVO.
                if (clsParametro.Pegar(objConexao, $"LISTA_PRECO_{iNumero:00}_INATIVO", string.Empty).Valor.Trim() == "1")
                    continue;
                // The name key uses the number without padding, so list 3 reads PRICE_3_NAME. A
                // blank name falls back to "Lista 3".
                string sNome = clsParametro.Pegar(objConexao, $"PRICE_{iNumero}_NAME", string.Empty).Valor.Trim();
                listListas.Add(new Lista { Numero = iNumero, Nome = sNome == string.Empty ? $"Lista {iNumero}" : sNome });
            }
            return listListas;
        }

        /// <summary>
        /// Numero and Nome can only be set inside this assembly, so callers receive lists exactly
        /// as Listas_Ativas built them.
        /// </summary>
        public class Lista
        {
            public int Numero { get; internal set; }

            public string Nome { get; internal set; } = string.Empty;
        }

        public static eArredondamento Pegar_Arredondamento(ConexaoSqlClient objConexao, string sParametro)
        {
            int iModo;
            // Falls back to Nenhum when the text is not an integer or is not a defined member. For
            // example, "abc" and "2" both give Nenhum, while "1" gives Para_Cima_Inteiro.
            if (!int.TryParse(clsParametro.Pegar(objConexao, sParametro, "0").Valor.Trim(), out iModo) || !Enum.IsDefined(typeof(eArredondamento), iModo))
                return eArredondamento.Nenhum;
            return (eArredondamento)iModo;
        }

        /// <summary>Preço = custo × (1 + Mark-up / 100), aplicando o arredondamento configurado.</summary>
        public static decimal Calcular_Preco(decimal dCusto, decimal dMark_Up, eArredondamento Arredondamento)
        {
            // Worked example: a cost of 10 with a markup of 35 gives 10 × 1.35 = 13.5, and with
            // Para_Cima_Inteiro the result is 14. A markup of 0 returns the cost itself, still
            // rounded.
            return Arredondar_Preco(dCusto * (1 + dMark_Up / 100), Arredondamento);
        }

        /// <summary>Arredonda o preço a 4 casas e, se configurado, para cima no inteiro.</summary>
        public static decimal Arredondar_Preco(decimal dPreco, eArredondamento Arredondamento)
        {
            // Rounding to four places happens first, so the ceiling acts on the rounded value:
            // 12.00001 becomes 12.0000 and stays 12 instead of rising to 13.
            dPreco = Math.Round(dPreco, cntDecimais_Preco);
            if (Arredondamento == eArredondamento.Para_Cima_Inteiro)
                dPreco = Math.Ceiling(dPreco);
            return dPreco;
        }

        /// <summary>
        /// Maps a list number to the matching markup property of the product. Any number outside 1
        /// to 10 throws ArgumentOutOfRangeException instead of returning a value.
        /// </summary>
        public static decimal Mark_Up(clsProduto objProduto, int iLista)
        {
            switch (iLista)
            {
                case 1: return objProduto.Mark_Up_Lista_01;
                case 2: return objProduto.Mark_Up_Lista_02;
                case 3: return objProduto.Mark_Up_Lista_03;
                case 4: return objProduto.Mark_Up_Lista_04;
                case 5: return objProduto.Mark_Up_Lista_05;
                case 6: return objProduto.Mark_Up_Lista_06;
                case 7: return objProduto.Mark_Up_Lista_07;
                case 8: return objProduto.Mark_Up_Lista_08;
                case 9: return objProduto.Mark_Up_Lista_09;
                case 10: return objProduto.Mark_Up_Lista_10;
                default: throw new ArgumentOutOfRangeException(nameof(iLista), "A lista de preço fixa vai de 1 a 10.");
            }
        }

        /// <summary>
        /// Monta a prévia: os dados do cadastro de cada item e os preços atuais e propostos por lista,
        /// em uma ida ao banco.
        /// </summary>
        /// <param name="listItens">Itens informados, com o custo novo preenchido.</param>
        /// <param name="listListas">Listas de preço ativas.</param>
        public static Exception Previa(List<Custo_Preco_Entrada_Item> listItens, out List<Lista> listListas, ConexaoSqlClient? objConexao = null)
        {
            // Assigned before the try so the out parameter holds an empty list even when loading
            // the lists fails.
            listListas = new List<Lista>();
            // Tracks whether this method opened the connection, so the finally block closes only a
            // connection it owns and leaves a caller's connection open.
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Lists are loaded before the empty check, so a call with no items still hands the
                // active lists back to the caller.
                listListas = Listas_Ativas(objConexao);

                if (listItens.Count == 0)
                    return null;

                // Read once here and reused for every item and every list below.
                eArredondamento Arredondamento = Pegar_Arredondamento(objConexao, "ERP_PRECO_ARREDONDAMENTO_ENTRADA");

                StringBuilder sbProdutos = new StringBuilder();
                // Keys are trimmed, blanks are dropped and duplicates are removed ignoring case.
                // Each key is then XML-escaped inside its own p element, so " abc " and "ABC"
                // produce one element and a character such as < cannot break the XML parameter.
                foreach (string sPkey in listItens.Select(i => (i.Produto_Pkey ?? string.Empty).Trim()).Where(p => p != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase))
                    sbProdutos.Append("<p>").Append(SecurityElement.Escape(sPkey)).Append("</p>");

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Custo_Preco_Entrada_Produtos");
                procComando.Adicionar_Parametro("@Produtos", SqlDbType.Xml, sbProdutos.ToString(), false);
                objConexao.Carregar_Stored_Procedure(procComando);

                // Indexed by trimmed key, ignoring case, to match the lookup below. If two rows
                // share a key, the later row wins.
                Dictionary<string, DataRow> dicProdutos = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow dtRow in procComando.Retorno_DataSet.Tables[0].Rows)
                    dicProdutos[dtRow["prod_pkey"].ToString().Trim()] = dtRow;

                foreach (Custo_Preco_Entrada_Item item in listItens)
                {
                    // Cleared on every call so that running the preview again replaces the prices
                    // instead of appending to them.
                    item.Precos.Clear();

                    // An item without a matching product keeps an empty price list and its earlier
                    // Produto_Codigo, Produto_Descricao, Custo_Atual and Saldo values.
                    if (!dicProdutos.TryGetValue((item.Produto_Pkey ?? string.Empty).Trim(), out DataRow? dtRow))
                        continue;

                    item.Produto_Codigo = dtRow["prod_bar__code"].ToString();
                    item.Produto_Descricao = dtRow["prod_desc"].ToString();
                    item.Custo_Atual = Convert.ToDecimal(dtRow["prod_buy__pric"]);
                    item.Saldo = Convert.ToDecimal(dtRow["Saldo"]);

                    // Only active lists get an entry. Column names use the two-digit number, so
                    // list 3 reads Mark_Up_03 and Preco_03.
                    foreach (Lista lista in listListas)
                    {
                        decimal dMarkUp = Convert.ToDecimal(dtRow[$"Mark_Up_{lista.Numero:00}"]);
                        // The proposed price is based on the item's new cost, not its current one,
                        // while the current price is copied from the row.
                        item.Precos.Add(new Custo_Preco_Entrada_Preco
                        {
                            Lista = lista.Numero,
                            Mark_Up = dMarkUp,
                            Preco_Atual = Convert.ToDecimal(dtRow[$"Preco_{lista.Numero:00}"]),
                            Preco_Novo = Calcular_Preco(item.Custo_Novo, dMarkUp, Arredondamento)
                        });
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                // Failures are returned rather than thrown, so a null result means the preview
                // finished.
                return ex;
            }
            finally
            {
                if (bFechar_Conexao)
                    objConexao?.Fechar();
            }
        }
    }

    /// <summary>Um item em estudo de custo de entrada e preço de venda.</summary>
    public class Custo_Preco_Entrada_Item
    {
        public string Chave { get; set; } = string.Empty;

        public decimal Quantidade { get; set; }

        /// <summary>Custo novo, a propor.</summary>
        public decimal Custo_Novo { get; set; }

        public string Produto_Pkey { get; set; } = string.Empty;

        public string Produto_Codigo { get; set; } = string.Empty;

        public string Produto_Descricao { get; set; } = string.Empty;

        /// <summary>Custo de compra atual do cadastro.</summary>
        public decimal Custo_Atual { get; internal set; }

        /// <summary>
        /// Custo_Atual and Saldo have internal setters and are filled by Previa from the product
        /// row.
        /// </summary>
        public decimal Saldo { get; internal set; }

        /// <summary>Diferença entre o custo novo e o atual (negativa: reduziu o custo).</summary>
        public decimal Diferenca => Custo_Novo - Custo_Atual;

        /// <summary>Diferença percentual entre o custo novo e o atual.</summary>
        public decimal Diferenca_Percentual => Custo_Atual == 0 ? 0 : Math.Round((Custo_Novo / Custo_Atual - 1) * 100, 2);

        public bool Atualizar_Custo { get; set; }

        public bool Atualizar_Preco { get; set; }

        /// <summary>
        /// This get-only list is filled by Previa with one entry per active price list, in list
        /// order, and is cleared at the start of each preview.
        /// </summary>
        public List<Custo_Preco_Entrada_Preco> Precos { get; } = new List<Custo_Preco_Entrada_Preco>();
    }

    /// <summary>Preço atual e sugerido de um produto em uma das listas fixas.</summary>
    public class Custo_Preco_Entrada_Preco
    {
        /// <summary>
        /// Setters are internal, so only code in this assembly, such as Previa, fills these values.
        /// Lista holds the fixed list number, from 1 to 10.
        /// </summary>
        public int Lista { get; internal set; }

        public decimal Mark_Up { get; internal set; }

        public decimal Preco_Atual { get; internal set; }

        public decimal Preco_Novo { get; internal set; }
    }
}
