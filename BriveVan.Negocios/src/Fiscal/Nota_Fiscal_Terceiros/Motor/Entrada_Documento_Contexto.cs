/*
 * Loads, through stored procedures, the data an entry document needs before it is processed: the
 * branch's tax regime and PIS/COFINS rates, the issuer's state, one Tipo per distinct
 * movement-type key, and an average cost per product whose cost formula uses @CUSTO_MEDIO.
 * Carregar fills a new context on one connection, and errors are returned rather than thrown.
 * Movement types are loaded before the average-cost loop because that loop reads them back through
 * Pegar_Tipo and Formula_do_Item. Callers use the same two methods afterwards to look up types and
 * choose formulas.
 */
using CALTARIX;
using BriveVan.Negocios.Fiscal;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Contexto
    {
        public string Filial_Regime { get; internal set; } = string.Empty;
        public decimal Filial_Aliquota_PIS { get; internal set; } = 0;
        public decimal Filial_Aliquota_COFINS { get; internal set; } = 0;
        public string Emitente_UF { get; internal set; } = string.Empty;
        /// <summary>
        /// Both maps are keyed by trimmed keys and compared case-insensitively. In Custo_Medio, a
        /// key with a null value means the procedure was run and returned no row, while a missing
        /// key means the product was never queried.
        /// </summary>
        public Dictionary<string, Tipo> Tipos { get; internal set; } = new Dictionary<string, Tipo>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, decimal?> Custo_Medio { get; internal set; } = new Dictionary<string, decimal?>(StringComparer.OrdinalIgnoreCase);

        public class Tipo
        {
            public string Pkey { get; internal set; } = string.Empty;
            public int ID { get; internal set; } = 0;
            public string Codigo { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public string Tipo_ES { get; internal set; } = string.Empty;
            /// <summary>
            /// True only when moty_stat, once trimmed, equals "1".
            /// </summary>
            public bool Inativo { get; internal set; } = false;
            public bool Credita_ICMS { get; internal set; } = false;
            public bool Credita_IPI { get; internal set; } = false;
            public bool Credita_PIS { get; internal set; } = false;
            public bool Credita_COFINS { get; internal set; } = false;
            public bool Gera_Duplicata { get; internal set; } = false;
            public bool Quarentena_Desligada { get; internal set; } = false;
            public bool Exigir_Lote { get; internal set; } = false;
            public bool Movimenta_Estoque { get; internal set; } = false;
            public string Formula { get; internal set; } = string.Empty;
            public string Formula_Importacao { get; internal set; } = string.Empty;
            /// <summary>
            /// True when motcu_revisao_data is not DBNull.
            /// </summary>
            public bool Revisado { get; internal set; } = false;
            public int Atualizar_Custo { get; internal set; } = 0;
            public bool Custo_Marcado { get; internal set; } = false;
            public bool Sugerir_Preco { get; internal set; } = false;
            /// <summary>
            /// For example, Codigo "101" and Descricao "Compra" give "101 - Compra".
            /// </summary>
            public string Nome => Codigo + " - " + Descricao;
        }

        /// <summary>
        /// A null key is treated as empty and the key is trimmed, so " ab " finds "AB". The result
        /// is null for unknown keys and for types whose procedure returned no row.
        /// </summary>
        public Tipo? Pegar_Tipo(string sTipo_Movimento_Pkey)
        {
            return Tipos.TryGetValue((sTipo_Movimento_Pkey ?? string.Empty).Trim(), out var tipo) ? tipo : null;
        }

        /// <summary>
        /// The import formula wins only when bImportacao is true and that formula is not blank;
        /// otherwise Formula is returned, even if it is blank.
        /// </summary>
        public static string Formula_do_Item(Tipo objTipo, bool bImportacao)
        {
            return bImportacao && !string.IsNullOrWhiteSpace(objTipo.Formula_Importacao) ? objTipo.Formula_Importacao : objTipo.Formula;
        }

        /// <summary>
        /// Returns null on success or the caught exception on failure, and objContexto is always
        /// assigned, possibly half filled. A connection passed in is left open for the caller; one
        /// created here is closed in finally.
        /// </summary>
        public static Exception? Carregar(Entrada_Documento objEntrada, out Entrada_Documento_Contexto objContexto, ConexaoSqlClient? objConexao = null)
        {
            objContexto = new Entrada_Documento_Contexto();

            // Set only when the connection is created here, so the finally block closes only that
            // connection.
            bool bManterConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                    bManterConexao = true;
                }

                Stored_Procedure objSP;

                objSP = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Contexto");

                objSP.Adicionar_Parametro("@site_site", SqlDbType.Char, (objEntrada.Filial ?? string.Empty).Trim());
                objSP.Adicionar_Parametro("@Emitente_Cliente", SqlDbType.Bit, objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente);
                objSP.Adicionar_Parametro("@Emitente_Pkey", SqlDbType.Char, (objEntrada.Emitente_Pkey ?? string.Empty).Trim());

                objConexao.Carregar_Stored_Procedure(objSP);

                // With no row, the regime, the rates and the UF keep their empty or zero defaults.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow objRow = objSP.Retorno_DataSet.Tables[0].Rows[0];

                    objContexto.Filial_Regime = objRow["site_cod_reg_trib"].ToString();
                    objContexto.Filial_Aliquota_PIS = Convert.ToDecimal(objRow["site_aliquota_pis"]);
                    objContexto.Filial_Aliquota_COFINS = Convert.ToDecimal(objRow["site_aliquota_cofins"]);
                    objContexto.Emitente_UF = objRow["Emitente_UF"].ToString();
                }

                List<Entrada_Documento_Item> lstItem = objEntrada.Itens ?? new List<Entrada_Documento_Item>();

                // Each distinct non-blank key is queried once: "a1 " and "A1" give a single call,
                // stored under the first spelling seen.
                foreach (string sTipo_Movimento_Pkey in lstItem.Select(i => (i.Tipo_Movimento_Pkey ?? string.Empty).Trim()).Where(t => t != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase).ToList())
                {
                    objSP = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Tipo");

                    objSP.Adicionar_Parametro("@moty_pkey", SqlDbType.Char, sTipo_Movimento_Pkey);

                    objConexao.Carregar_Stored_Procedure(objSP);

                    // A type with no row is skipped silently, so items using it later get null
                    // from Pegar_Tipo.
                    if (objSP.Retorno_DataSet.Tables[0].Rows.Count==0)
                    {
                        continue;
                    }

                    DataRow objRow = objSP.Retorno_DataSet.Tables[0].Rows[0];

                    // Conversions such as Convert.ToInt32 throw on unexpected column values, and
                    // the catch below returns that exception.
                    objContexto.Tipos[sTipo_Movimento_Pkey] = new Tipo() { Pkey = sTipo_Movimento_Pkey, ID = Convert.ToInt32(objRow["moty_id"]), Codigo = objRow["moty_code"].ToString(), Descricao = objRow["moty_desc"].ToString(), Tipo_ES = objRow["moty_tipo"].ToString().Trim(), Inativo = objRow["moty_stat"].ToString().Trim() == "1", Credita_ICMS = Convert.ToBoolean(objRow["moty_calc_icms"]), Credita_IPI = Convert.ToBoolean(objRow["moty_calc_ipi"]), Credita_PIS = Convert.ToBoolean(objRow["moty_calc_pis"]), Credita_COFINS = Convert.ToBoolean(objRow["moty_calc_cofins"]), Gera_Duplicata = Convert.ToBoolean(objRow["moty_gera_dupl"]), Quarentena_Desligada = Convert.ToBoolean(objRow["moty_quarentena_desligada"]), Exigir_Lote = Convert.ToBoolean(objRow["moty_exigir_lote"]), Movimenta_Estoque = Convert.ToBoolean(objRow["moty_movi_esto"]), Formula = objRow["motcu_formula"].ToString(), Formula_Importacao = objRow["motcu_formula_importacao"].ToString(), Revisado = !(objRow["motcu_revisao_data"] == DBNull.Value), Atualizar_Custo = Convert.ToInt32(objRow["motcu_atualizar_custo"]), Custo_Marcado = Convert.ToBoolean(objRow["motcu_custo_marcado"]), Sugerir_Preco = Convert.ToBoolean(objRow["motcu_sugerir_preco"]) };
                }

                // Average costs are only looked up when Almoxarifado_Pkey parses as a Guid;
                // otherwise Custo_Medio stays empty.
                if (Guid.TryParse(objEntrada.Almoxarifado_Pkey, out Guid gAlmoxarifado))
                {
                    foreach (Entrada_Documento_Item objItem in lstItem)
                    {
                        Tipo? objTipo = objContexto.Pegar_Tipo(objItem.Tipo_Movimento_Pkey);

                        string sProduto_Pkey = (objItem.Produto_Pkey ?? string.Empty).Trim();

                        // A product already in Custo_Medio is not queried again. Because this
                        // check comes before the formula test, a product whose first item does not
                        // use average cost can still be queried for a later item.
                        if (objTipo == null || sProduto_Pkey == string.Empty || objContexto.Custo_Medio.ContainsKey(sProduto_Pkey))
                        {
                            continue;
                        }

                        // Tipo_Movimento.Custo_Entrada_Item.CFOP_Importacao, given the item's
                        // CFOP, decides whether the import formula is the one tested.
                        if (!Usa_Custo_Medio(Formula_do_Item(objTipo, Tipo_Movimento.Custo_Entrada_Item.CFOP_Importacao(objItem.CFOP))))
                        {
                            continue;
                        }

                        objSP = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Custo_Medio");

                        objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_Pkey);
                        objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, gAlmoxarifado);
                        // The average cost is asked for the warehouse as of the entry date.
                        objSP.Adicionar_Parametro("@Data", SqlDbType.DateTime, objEntrada.Data_Entrada);

                        objConexao.Carregar_Stored_Procedure(objSP);

                        // The value is stored as null when the procedure returns no row, so the
                        // product is marked as queried.
                        objContexto.Custo_Medio[sProduto_Pkey] = objSP.Retorno_DataSet.Tables[0].Rows.Count == 0 ? null : Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["kard_custo_medio"]);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only if it was opened here and is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bManterConexao)
                {
                    objConexao.Fechar();
                }
            }
        }

        private static bool Usa_Custo_Medio(string sFormula)
        {
            if (string.IsNullOrWhiteSpace(sFormula))
            {
                return false;
            }

            if (Tipo_Movimento.Custo_Formula.Pegar_Tokens_Usados(sFormula, out List<string> lstTokens) != null)
            {
                return false;
            }

            return lstTokens.Contains("@CUSTO_MEDIO", StringComparer.OrdinalIgnoreCase);
        }
    }
}
