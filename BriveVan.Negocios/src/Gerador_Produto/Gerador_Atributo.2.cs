/*
 * Loads and validates the selectable values of one product-generator attribute, using
 * session-scoped flow-interception data and rule tables held in the database. Carregar_Valores
 * first commits the current fills for the session and runs the interception procedure. It then
 * builds Valores according to the attribute's value type. List and product types take
 * session-forced values first, else values named by attribute rules whose conditions match the
 * fills, else the full catalogue minus banned values. Forced numeric types accept only a single
 * forced number. Validar_Valor_Numerico checks a typed number against the attribute's limits, the
 * interception procedure's events and the matching forced numbers, and every rule is tested
 * against the fills by Condicoes_Atendidas.
 */
#region Referências

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos.Gerador;
using BriveVan.Objetos;

using Gerador;

#endregion

namespace BriveVan.Negocios.Gerador_Produto
{
    public class Gerador_Atributo : ClasseBaseNegocios
    {
        private clsGerador_Produto_Atributo myAtributo;
        /// <summary>
        /// Null until Carregar_Valores runs; each call replaces it with a fresh list, so Valores
        /// returns null before the first load.
        /// </summary>
        private List<ValorAtributo> myValores;

        public clsGerador_Produto_Atributo Item { get { return myAtributo; } }
        public List<ValorAtributo> Valores { get { return myValores; } }

        /// <summary>
        /// Keeps the attribute reference as given; Carregar_Valores must be called before Valores
        /// holds anything.
        /// </summary>
        public Gerador_Atributo(clsGerador_Produto_Atributo atributo, string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
            myAtributo = atributo;
        }

        public void Carregar_Valores(List<clsPreenchimento> preenchimento)
        {
            // Runs first on its own connection and commits, so the fills for this session are
            // already written before the interception procedure below runs with the same
            // @sessa_id.
            Preencher_Dados_Interceptacao_Fluxo(preenchimento);

            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(myString_Conexao);

                // Executed rather than loaded, so no result set is read here; it runs before the
                // type dispatch, whose session-keyed interception reads come after it on the same
                // connection.
                Stored_Procedure objStored_Procedure = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_POKA_YOKE");
                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                objStored_Procedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myAtributo.Gerador_Produto_ID, false);
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
                conexao.Executar_Stored_Procedure(objStored_Procedure);

                // Created before the dispatch so the helpers can append to it; an attribute type
                // other than the three below leaves it empty rather than null.
                myValores = new List<ValorAtributo>();

                if (myAtributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.TipoLista)
                {
                    _Carregar_Valores_Lista(conexao, preenchimento);
                }
                else if (myAtributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto)
                {
                    _Carregar_Valores_Produto(conexao, preenchimento);
                }
                else if (myAtributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.NumericoForcado)
                {
                    _Carregar_Valor_Numerico_Forcado(conexao, preenchimento);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes only a connection that is open; if the constructor failed, conexao is
                // still null and nothing is closed.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();
            }
        }

        /// <summary>
        /// Fills myValores in three tiers, and each tier is tried only while the list is still
        /// empty: session interception IN rows, then attribute IN rules whose conditions hold, then
        /// every product value minus banned IDs. For example, if the session has no IN rows and one
        /// IN rule names gratv_id 7 but the procedure returns no row for 7, the list stays empty
        /// and the third tier lists the catalogue.
        /// </summary>
        private void _Carregar_Valores_Produto(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            // Caso tenha valores Forçados na Interceptação de Fluxo (PokaYoke IN)
            DataSet ds = Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In(objConexao);
            // Session rows carry the forced ID under ifgpkin_gratv_id instead of gratv_id, while
            // the other product columns have the same names that the later tiers read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ValorAtributo item = new ValorAtributo
                    {
                        GridCol_Codigo = row["prod_bar__code"].ToString(),
                        GridCol_Descricao = row["prod_desc"].ToString(),
                        GridCol_UN = row["prod_unit"].ToString(),
                        GridCol_Saldo_Fisico = Convert.ToDecimal(row["Saldo_Total"]),
                        GridCol_Observacoes = row["gratv_observacoes"].ToString(),
                        GridCol_Prod_Pkey = row["prod_pkey"].ToString(),
                        GridCol_Gratv_ID = Convert.ToInt32(row["ifgpkin_gratv_id"])
                    };
                    myValores.Add(item);
                }
            }

            // Values already loaded from the session suppress the attribute IN rules entirely;
            // they are consulted only when the session tier added nothing.
            if (myValores.Count == 0)
            {
                // Caso tenha valores Forçados no Atributo (PokaYoke IN)
                List<string> gratv_ids = Pegar_Lista_Valores_PokaYoke_In(objConexao, preenchimento);

                if (gratv_ids.Count > 0)
                {
                    foreach (string gratv_id in gratv_ids)
                    {
                        // One call per allowed ID, filtered by @ESPECIFICO_gratv_id; only the
                        // first returned row is used, and an ID that returns no row is skipped
                        // without notice.
                        Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Produto");
                        objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
                        objStored_Procedure.Adicionar_Parametro("@ESPECIFICO_gratv_id", SqlDbType.Int, gratv_id, false);
                        objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                        if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow row = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                            ValorAtributo item = new ValorAtributo
                            {
                                GridCol_Codigo = row["prod_bar__code"].ToString(),
                                GridCol_Descricao = row["prod_desc"].ToString(),
                                GridCol_UN = row["prod_unit"].ToString(),
                                GridCol_Saldo_Fisico = Convert.ToDecimal(row["Saldo_Total"]),
                                GridCol_Observacoes = row["gratv_observacoes"].ToString(),
                                GridCol_Prod_Pkey = row["prod_pkey"].ToString(),
                                GridCol_Gratv_ID = Convert.ToInt32(row["gratv_id"])
                            };
                            myValores.Add(item);
                        }
                    }
                }
            }

            // Runs when neither IN tier produced a value, including when IN IDs existed but none
            // of them returned a row.
            if (myValores.Count == 0)
            {
                List<string> gratv_ids = new List<string>();

                // Caso tenha valores Forçados na Interceptação de Fluxo (PokaYoke OUT), obtem a lista de valores "banidos"
                gratv_ids = Interceptacao_Fluxo_Pegar_Valores_PokaYoke_Out(objConexao);

                // Caso tenha valores Forçados no Atributo (PokaYoke OUT), obtem a lista de valores "banidos"
                if (gratv_ids.Count == 0)
                {
                    // Session OUT bans take precedence. Attribute OUT rules are consulted only
                    // when the session banned nothing, so the two ban lists are never merged.
                    gratv_ids = Pegar_Lista_Valores_PokaYoke_Out(objConexao, preenchimento);
                }

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Produto");
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                foreach (DataRow row in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // IDs are compared as text, so the banned list and row["gratv_id"].ToString()
                    // must be formatted alike; e.g. banned {"3"} drops the row whose gratv_id is 3
                    // and keeps the row with 4.
                    if (!gratv_ids.Contains(row["gratv_id"].ToString()))
                    {
                        ValorAtributo item = new ValorAtributo
                        {
                            GridCol_Codigo = row["prod_bar__code"].ToString(),
                            GridCol_Descricao = row["prod_desc"].ToString(),
                            GridCol_UN = row["prod_unit"].ToString(),
                            GridCol_Saldo_Fisico = Convert.ToDecimal(row["Saldo_Total"]),
                            GridCol_Observacoes = row["gratv_observacoes"].ToString(),
                            GridCol_Prod_Pkey = row["prod_pkey"].ToString(),
                            GridCol_Gratv_ID = Convert.ToInt32(row["gratv_id"])
                        };
                        myValores.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Same three-tier precedence as _Carregar_Valores_Produto, but it uses the list-value
        /// procedure and fills only the observations, literal value and ID columns, so the product
        /// columns keep their empty-string defaults.
        /// </summary>
        private void _Carregar_Valores_Lista(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            // Caso tenha valores Forçados na Interceptação de Fluxo (PokaYoke IN)
            DataSet ds = Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In(objConexao);
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ValorAtributo item = new ValorAtributo
                    {
                        GridCol_Observacoes = row["gratv_observacoes"].ToString(),
                        GridCol_Lista_Valor_Literal = row["gratv_valor_literal"].ToString(),
                        GridCol_Gratv_ID = Convert.ToInt32(row["ifgpkin_gratv_id"])
                    };
                    myValores.Add(item);
                }
            }

            if (myValores.Count == 0)
            {
                // Caso tenha valores Forçados no Atributo (PokaYoke IN)
                List<string> gratv_ids = Pegar_Lista_Valores_PokaYoke_In(objConexao, preenchimento);

                if (gratv_ids.Count > 0)
                {
                    foreach (string gratv_id in gratv_ids)
                    {
                        // Each allowed ID is queried on its own, only the first returned row is
                        // kept, and an ID with no row adds nothing.
                        Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Lista");
                        objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
                        objStored_Procedure.Adicionar_Parametro("@ESPECIFICO_gratv_id", SqlDbType.Int, gratv_id, false);
                        objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                        if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow row = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                            ValorAtributo item = new ValorAtributo
                            {
                                GridCol_Observacoes = row["gratv_observacoes"].ToString(),
                                GridCol_Lista_Valor_Literal = row["gratv_valor_literal"].ToString(),
                                GridCol_Gratv_ID = Convert.ToInt32(row["gratv_id"])
                            };
                            myValores.Add(item);
                        }
                    }
                }
            }

            // Falls back to the whole list when no IN tier produced a value.
            if (myValores.Count == 0)
            {
                List<string> gratv_ids = new List<string>();

                // Caso tenha valores Forçados na Interceptação de Fluxo (PokaYoke OUT), obtem a lista de valores "banidos"
                gratv_ids = Interceptacao_Fluxo_Pegar_Valores_PokaYoke_Out(objConexao);

                // Caso tenha valores Forçados no Atributo (PokaYoke OUT), obtem a lista de valores "banidos"
                if (gratv_ids.Count == 0)
                {
                    // As for products, attribute OUT rules apply only when the session supplied no
                    // banned IDs.
                    gratv_ids = Pegar_Lista_Valores_PokaYoke_Out(objConexao, preenchimento);
                }

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Lista");
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                foreach (DataRow row in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Text comparison of IDs, as in the product tier.
                    if (!gratv_ids.Contains(row["gratv_id"].ToString()))
                    {
                        ValorAtributo item = new ValorAtributo
                        {
                            GridCol_Observacoes = row["gratv_observacoes"].ToString(),
                            GridCol_Lista_Valor_Literal = row["gratv_valor_literal"].ToString(),
                            GridCol_Gratv_ID = Convert.ToInt32(row["gratv_id"])
                        };
                        myValores.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Yields at most one value, because a forced number is accepted only when exactly one
        /// candidate exists. With two session rows, or two distinct matching attribute rules such
        /// as 10 and 12, nothing is added and myValores stays empty, exactly as if no number were
        /// forced.
        /// </summary>
        private void _Carregar_Valor_Numerico_Forcado(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            // Caso tenha valores Forçados na Interceptação de Fluxo (PokaYoke IN)
            DataSet ds = Interceptacao_Fluxo_Pegar_Numeros_PokaYoke_In(objConexao);
            if (ds.Tables[0].Rows.Count == 1)
            {
                ValorAtributo item = new ValorAtributo
                {
                    Valor_Numerico_Forcado = Convert.ToDecimal(ds.Tables[0].Rows[0]["ifgpkin_valor_numerico"])
                };
                myValores.Add(item);
            }

            // Attribute rules are consulted only if the session tier added nothing; equal numbers
            // from several rules count once, because Pegar_Numeros_PokaYoke_In removes duplicates.
            if (myValores.Count == 0)
            {
                // Caso tenha valores Forçados no Atributo (PokaYoke IN)
                List<decimal> numeros = Pegar_Numeros_PokaYoke_In(objConexao, preenchimento);

                if (numeros.Count == 1)
                {
                    ValorAtributo item = new ValorAtributo
                    {
                        Valor_Numerico_Forcado = numeros[0]
                    };
                    myValores.Add(item);
                }
            }
        }

        /// <summary>
        /// Keyed by session only; the whole DataSet is returned, and callers read Tables[0]
        /// expecting ifgpkin_gratv_id plus the value columns of the attribute's type.
        /// </summary>
        private DataSet Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Interceptacao_Fluxo_Pegar_Valores_PokaYoke_In");
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }

        /// <summary>
        /// Returns the session's banned IDs as text so they can be compared with gratv_id text; an
        /// empty result lets callers fall back to attribute OUT rules.
        /// </summary>
        private List<string> Interceptacao_Fluxo_Pegar_Valores_PokaYoke_Out(ConexaoSqlClient objConexao)
        {
            List<string> gratv_ids = new List<string>();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Interceptacao_Fluxo_Pegar_Valores_PokaYoke_Out");
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            foreach (DataRow row in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                gratv_ids.Add(row["ifgpkou_gratv_id"].ToString());
            }

            return gratv_ids;
        }

        /// <summary>
        /// Numeric counterpart of the session value lookup; the caller reads ifgpkin_valor_numerico
        /// from the first row only when exactly one row comes back.
        /// </summary>
        private DataSet Interceptacao_Fluxo_Pegar_Numeros_PokaYoke_In(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Interceptacao_Fluxo_Pegar_Numeros_PokaYoke_In");
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }

        /// <summary>
        /// Collects the DEVE_USAR_gratv_id of every IN rule of this attribute whose conditions hold
        /// for the current fills, each ID once, in first-seen order. Both the product and the list
        /// tiers use this method.
        /// </summary>
        private List<string> Pegar_Lista_Valores_PokaYoke_In(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            List<string> gratv_ids = new List<string>();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Lista_PokaYoke_In");
            objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Verifica as Condições de cada POKA YOKE IN vs Preenchimentos Atuais
                foreach (DataRow row in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Despite its name, this holds whether the rule's conditions are met, as
                    // returned by Condicoes_Atendidas.
                    bool bExigir_Todas_Condicoes = false;

                    Stored_Procedure objStored_Procedure_Cond = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Lista_PokaYoke_In_Cond");
                    objStored_Procedure_Cond.Adicionar_Parametro("@grpki_id", SqlDbType.Int, row["grpki_id"].ToString(), false);
                    objConexao.Carregar_Stored_Procedure(objStored_Procedure_Cond);

                    // The rule's EXIGIR_TODAS_CONDICOES flag selects all-conditions matching
                    // (true) or any-condition matching (false).
                    bExigir_Todas_Condicoes = Condicoes_Atendidas(objStored_Procedure_Cond.Retorno_DataSet.Tables[0], Convert.ToBoolean(row["EXIGIR_TODAS_CONDICOES"]), preenchimento);

                    if (bExigir_Todas_Condicoes)
                    {
                        if (!gratv_ids.Contains(row["DEVE_USAR_gratv_id"].ToString())) gratv_ids.Add(row["DEVE_USAR_gratv_id"].ToString());
                    }
                }
            }

            return gratv_ids;
        }

        /// <summary>
        /// Counterpart of Pegar_Lista_Valores_PokaYoke_In for OUT rules: it returns each distinct
        /// NAO_PODE_USAR_gratv_id whose rule's conditions hold, and callers exclude those IDs from
        /// the full list.
        /// </summary>
        private List<string> Pegar_Lista_Valores_PokaYoke_Out(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            List<string> gratv_ids = new List<string>();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Lista_PokaYoke_Out");
            objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            foreach (DataRow row in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                Stored_Procedure objStored_Procedure_cond = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Valores_Lista_PokaYoke_Out_Cond");
                objStored_Procedure_cond.Adicionar_Parametro("@grpko_id", SqlDbType.Int, row["grpko_id"].ToString(), false);
                objConexao.Carregar_Stored_Procedure(objStored_Procedure_cond);

                // Holds the match result of the rule's conditions, not the flag itself.
                bool bExigir_Todas_Condicoes = Condicoes_Atendidas(objStored_Procedure_cond.Retorno_DataSet.Tables[0], Convert.ToBoolean(row["EXIGIR_TODAS_CONDICOES"]), preenchimento);

                if (bExigir_Todas_Condicoes)
                {
                    if (!gratv_ids.Contains(row["NAO_PODE_USAR_gratv_id"].ToString())) gratv_ids.Add(row["NAO_PODE_USAR_gratv_id"].ToString());
                }
            }

            return gratv_ids;
        }

        /// <summary>
        /// Decides whether a rule's conditions hold for the current fills. A condition row is met
        /// when some fill has attribute ID SE_ATRIBUTO_gratr_id and a non-null value whose ID text
        /// equals VALOR_FOR_gratv_id. Example: conditions (attr 5 = value 9, attr 6 = value 2) with
        /// fills 5→9 and 6→3 give false when all are required and true when any suffices.
        /// </summary>
        private static bool Condicoes_Atendidas(DataTable dtCondicoes, bool bExigir_Todas, List<clsPreenchimento> preenchimento)
        {
            // A rule with no condition rows never applies, whichever matching mode it uses.
            if (dtCondicoes.Rows.Count == 0) return false;

            // Verifica as Condições de cada POKA YOKE IN vs Preenchimentos Atuais
            foreach (DataRow row_cond in dtCondicoes.Rows)
            {
                bool bCondicao_Atendida = false;

                foreach (clsPreenchimento preench_item in preenchimento)
                {
                    if (preench_item.Atributo.ID == Convert.ToInt32(row_cond["SE_ATRIBUTO_gratr_id"]))
                    {
                        // A fill with a null value cannot meet a condition; several fills for the
                        // same attribute are all tried until one matches.
                        if (preench_item.Valor_Atributo != null && preench_item.Valor_Atributo.ID == row_cond["VALOR_FOR_gratv_id"].ToString())
                        {
                            bCondicao_Atendida = true;
                            break;
                        }
                    }
                }

                // In all-conditions mode the first unmet condition ends the check with false; in
                // any-condition mode the first met one ends it with true.
                if (bExigir_Todas)
                {
                    if (!bCondicao_Atendida) return false;
                }
                else
                {
                    if (bCondicao_Atendida) return true;
                }
            }

            // Reached only when no early return fired: every condition was met in all-conditions
            // mode (true), or none was met in any-condition mode (false).
            return bExigir_Todas;
        }

        /// <summary>
        /// Public, and takes an already open connection from the caller. It returns each distinct
        /// DEVE_USAR_grpkni_valor_numerico of the attribute's numeric IN rules whose conditions
        /// hold. Decimal equality ignores scale, so 2.0 and 2 count as one number.
        /// </summary>
        public List<decimal> Pegar_Numeros_PokaYoke_In(ConexaoSqlClient objConexao, List<clsPreenchimento> preenchimento)
        {
            List<decimal> numeros = new List<decimal>();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Numeros_PokaYoke_In");
            objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Verifica as Condições de cada POKA YOKE IN vs Preenchimentos Atuais
                foreach (DataRow row in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    bool bExigir_Todas_Condicoes = false;

                    Stored_Procedure objStored_Procedure_Cond = new Stored_Procedure("sp_Negocios_Gerador_Atributo_Carregar_Numeros_PokaYoke_In_Cond");
                    objStored_Procedure_Cond.Adicionar_Parametro("@grpkni_id", SqlDbType.Int, row["grpkni_id"].ToString(), false);
                    objConexao.Carregar_Stored_Procedure(objStored_Procedure_Cond);

                    // Same all-or-any choice as the list rules; the variable holds the match
                    // result.
                    bExigir_Todas_Condicoes = Condicoes_Atendidas(objStored_Procedure_Cond.Retorno_DataSet.Tables[0], Convert.ToBoolean(row["EXIGIR_TODAS_CONDICOES"]), preenchimento);

                    if (bExigir_Todas_Condicoes)
                    {
                        if (!numeros.Contains(Convert.ToDecimal(row["DEVE_USAR_grpkni_valor_numerico"]))) numeros.Add(Convert.ToDecimal(row["DEVE_USAR_grpkni_valor_numerico"]));
                    }
                }
            }

            return numeros;
        }

        /// <summary>
        /// Checks a typed number in a fixed order: attribute minimum, maximum, the interception
        /// procedure's events, then the numeric IN list. It stops at the first stage that yields an
        /// event. Every path returns null, so the outcome is carried only in Eventos, where an
        /// empty list means the value passed.
        /// </summary>
        public Exception Validar_Valor_Numerico(decimal valor_numerico, List<clsPreenchimento> preenchimento, out List<clsInterceptacao_Fluxo_Eventos> Eventos)
        {
            // Assigned first so the out parameter is set even when a check returns early.
            Eventos = new List<clsInterceptacao_Fluxo_Eventos>();

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // Validação da CLASSE Atributo
                if (myAtributo.Valor_Minimo != -1)
                {
                    // A limit of -1 disables the bound. The comparison is strict, so e.g.
                    // Valor_Minimo 5 rejects 4.9 but accepts 5.
                    if (valor_numerico < myAtributo.Valor_Minimo)
                    {
                        Eventos.Add(new clsInterceptacao_Fluxo_Eventos
                        {
                            Tipo_Int = (int)clsInterceptacao_Fluxo_Eventos.eTipo.Pergunta,
                            Descricao = $"O valor informado é menor que o valor mínimo permitido de {myAtributo.Valor_Minimo}."
                        });
                        
                        return null;
                    }
                }

                // Checked only after the minimum passes, so one value raises at most one limit
                // event; -1 again means unbounded.
                if (myAtributo.Valor_Maximo != -1)
                {
                    if (valor_numerico > myAtributo.Valor_Maximo)
                    {
                        Eventos.Add(new clsInterceptacao_Fluxo_Eventos
                        {
                            Tipo_Int = (int)clsInterceptacao_Fluxo_Eventos.eTipo.Pergunta,
                            Descricao = $"O valor informado é maior que o valor máximo permitido de {myAtributo.Valor_Maximo}."
                        });
                        
                        return null;
                    }
                }

                // Validação do PokaYoke
                // Gera TAG
                Guid iflx_tag = Guid.NewGuid();

                // Aplica PokaYoke
                Stored_Procedure cmdStored_Procedure = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_VALORES_POKA_YOKE");
                cmdStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                // The same fresh Guid is passed here and to Pegar_Retornos below, which ties the
                // events read back to this execution.
                cmdStored_Procedure.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, iflx_tag, false);
                cmdStored_Procedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myAtributo.Gerador_Produto_ID, false);
                cmdStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myAtributo.ID, false);
                cmdStored_Procedure.Adicionar_Parametro("@valor_informado", SqlDbType.Decimal, valor_numerico, false);

                objConexao.Executar_Stored_Procedure(cmdStored_Procedure);

                // Replaces the empty list set earlier; any returned event ends validation before
                // the IN list is checked.
                Eventos = clsInterceptacao_Fluxo_Eventos.Pegar_Retornos(objConexao, iflx_tag);
                if (Eventos.Count > 0) return null;

                // Valida PokaYoke IN
                List<decimal> numeros = this.Pegar_Numeros_PokaYoke_In(objConexao, preenchimento);

                // An empty list means no rule restricts the value, so any number within the limits
                // passes.
                if (numeros.Count > 0)
                {
                    if (!numeros.Contains(valor_numerico))
                    {
                        // Invariant formatting keeps a decimal point whatever the current culture
                        // is; e.g. 1.5m and 2m give "1.5, 2".
                        string numeros_str = string.Join(", ", numeros.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)));

                        Eventos.Add(new clsInterceptacao_Fluxo_Eventos
                        {
                            Tipo_Int = (int)clsInterceptacao_Fluxo_Eventos.eTipo.Pergunta,
                            Descricao = "O valor informado não está na lista de valores permitidos.\r\nValores Permitidos: " + numeros_str
                        });
                        
                        return null;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after every early return too, so each of those paths closes the connection.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            return null;
        }

        /// <summary>
        /// Stages the current fills for this session in one transaction. It clears earlier session
        /// data, inserts one header row with the generator ID and its formula code and description,
        /// then inserts one row per fill with attribute ID, value type, value ID and number. A
        /// failure rolls all of it back, so the session's staged data is replaced only as a whole.
        /// </summary>
        private void Preencher_Dados_Interceptacao_Fluxo(List<clsPreenchimento> preenchimento)
        {
            // An empty fill list returns before the reset, which leaves any rows stored earlier
            // for this session in place.
            if (preenchimento.Count == 0) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // The reset and all inserts share this transaction, so readers never see the old
                // rows removed without the new ones written.
                objConexao.Transacao_Begin();

                // Remove os dados anteriores para esta Sessão
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Negocios_Gerador_Resetar_Interceptacao_Fluxo");
                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                objConexao.Executar_Stored_Procedure(objStored_Procedure);

                // Guarda a primeira parte da Interceptação de Fluxo (Gerador Tabela)
                SQLEdit objSQLEdit_Inserir_Interceptacao = new SQLEdit();
                objSQLEdit_Inserir_Interceptacao.AddNew("Interceptacao_Fluxo_Gerador_Produto", SQLEdit.eType.Inserir);

                objSQLEdit_Inserir_Interceptacao.Fd("ifgrpr_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.INT);
                objSQLEdit_Inserir_Interceptacao.Fd("ifgrpr_gerad_id", Item.Gerador_Produto_ID, SQLEdit.eSQLEdit_DataType.INT);
                objSQLEdit_Inserir_Interceptacao.Fd("ifgrpr_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.DataHora);
                objSQLEdit_Inserir_Interceptacao.Fd("ifgrpr_formula_codigo", myAtributo.Gerador_Produto.Formula_Codigo, SQLEdit.eSQLEdit_DataType.TextoSQL);
                objSQLEdit_Inserir_Interceptacao.Fd("ifgrpr_formula_codigo_res", string.Empty, SQLEdit.eSQLEdit_DataType.TextoSQL);
                objSQLEdit_Inserir_Interceptacao.Fd("ifgrpr_formula_descricao", myAtributo.Gerador_Produto.Formula_Descricao, SQLEdit.eSQLEdit_DataType.TextoSQL);
                objSQLEdit_Inserir_Interceptacao.Fd("ifgrpr_formula_descricao_res", string.Empty, SQLEdit.eSQLEdit_DataType.TextoSQL);
                objSQLEdit_Inserir_Interceptacao.CreateSQL();

                objConexao.Executar_Sql(objSQLEdit_Inserir_Interceptacao.SQL);

                // Guarda a segunda parte da Interceptação de Fluxo (Gerador Atributo)
                foreach (clsPreenchimento preench_item in preenchimento)
                {
                    SQLEdit objSQLEdit_Inserir_Interceptacao_Atributo = new SQLEdit();
                    objSQLEdit_Inserir_Interceptacao_Atributo.AddNew("Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores", SQLEdit.eType.Inserir);

                    objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_gratr_id", preench_item.Atributo.ID, SQLEdit.eSQLEdit_DataType.INT);
                    objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.DataHora);
                    // The value-type enum is stored as its integer.
                    objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_tipo_valor", Convert.ToInt16(preench_item.Atributo.Tipo_Valor), SQLEdit.eSQLEdit_DataType.INT);

                    // A missing or blank value ID is written as NULL rather than as an empty
                    // string.
                    if (preench_item.Valor_Atributo != null && !preench_item.Valor_Atributo.ID.IsNullOrWhiteSpace())
                        objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_gratv_id", preench_item.Valor_Atributo.ID, SQLEdit.eSQLEdit_DataType.INT);
                    else
                        objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.DataHora);

                    // A Valor_Numerico of -1 marks an absent number and is written as NULL.
                    if (preench_item.Valor_Atributo != null && preench_item.Valor_Atributo.Valor_Numerico != -1)
                        objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_valor_numerico", preench_item.Valor_Atributo.Valor_Numerico, SQLEdit.eSQLEdit_DataType.INT);
                    else
                        objSQLEdit_Inserir_Interceptacao_Atributo.Fd("ifgpav_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.DataHora);

                    objSQLEdit_Inserir_Interceptacao_Atributo.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit_Inserir_Interceptacao_Atributo.SQL);
                }

                objConexao.Transacao_Commit(false);
            }
            catch
            {
                // Rolls back only while the transaction is still open, so a failure before
                // Transacao_Begin or after the commit does not attempt a rollback.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        #region Classe ValorAtributo

        /// <summary>
        /// One row of the value grid. Product values fill the product columns, list values fill the
        /// literal column, forced numbers set only Valor_Numerico_Forcado, and every other property
        /// keeps its default.
        /// </summary>
        public class ValorAtributo
        {
            public string GridCol_Codigo { get; set; } = string.Empty;
            public string GridCol_Descricao { get; set; } = string.Empty;
            public string GridCol_UN { get; set; } = string.Empty;
            public decimal GridCol_Saldo_Fisico { get; set; }
            public string GridCol_Prod_Pkey { get; set; } = string.Empty;
            public string GridCol_Observacoes { get; set; } = string.Empty;
            public string GridCol_Lista_Valor_Literal { get; set; } = string.Empty;
            /// <summary>
            /// int.MinValue marks that no value ID was set, as in forced-number entries.
            /// </summary>
            public int GridCol_Gratv_ID { get; set; } = int.MinValue;
            /// <summary>
            /// -1 means no forced number, and list and product rows keep it at -1.
            /// </summary>
            public decimal Valor_Numerico_Forcado { get; set; } = -1;
        }

        #endregion
    }
}
