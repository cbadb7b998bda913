/*
 * Maintains an ordered list of rules that tie production operations to material criteria, which
 * match by product code or by a description prefix. Each rule carries header flags, its operations
 * and, unless it takes the remainder, its criteria. Every data method runs stored procedures on
 * the caller's connection, or opens one of its own and closes it in finally. Salvar first calls
 * Validar, then calls Pegar_Regra_da_Operacao for each operation so that an operation sits in at
 * most one rule, and only then writes the header, operations and deduplicated criteria in one
 * transaction. Messages meant for the user come back as returned exceptions, and unexpected
 * failures are rethrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Producao.Atribuicao_MP
{
    public static class Regras_Atribuicao_MP
    {
        // Tipos de critério de material
        public const string cntCriterio_Codigo = "C";    // código do produto
        public const string cntCriterio_Descricao = "D"; // descrição do produto: começa com

        #region Atualizar_Grid

        /// <summary>
        /// Returns the procedure's first table unchanged; Pegar_Avisos reads its GridCol_Ativa,
        /// GridCol_Materiais, GridCol_Ordem and GridCol_Descricao columns.
        /// </summary>
        public static Exception Atualizar_Grid(out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            dados = null;
            bool bConnection_Open = false;

            try
            {
                // Without a caller connection, one is created and bConnection_Open marks it as
                // owned, so finally closes only that one. A caller's connection stays open for
                // further calls, which Salvar relies on when it passes its connection to
                // Pegar_Regra_da_Operacao.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConnection_Open = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(sp);
                dados = sp.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConnection_Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion Atualizar_Grid

        #region Carregar

        // Regra completa: cabeçalho, operações e critérios.
        public static Exception Carregar(int iRegra_ID, out Regra regra, ConexaoSqlClient objConexao = null)
        {
            // The procedure returns three tables in a fixed order, header, operations and
            // criteria, and the indexes 0, 1 and 2 below depend on that order.
            regra = null;
            bool bConnection_Open = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConnection_Open = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Carregar_Regra");
                sp.Adicionar_Parametro("@rarm_id", SqlDbType.Int, iRegra_ID, false);
                objConexao.Carregar_Stored_Procedure(sp);
                DataTableCollection tables = sp.Retorno_DataSet.Tables;

                // A missing rule is reported as a returned message with regra left null, not as a
                // thrown error.
                if (tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("A regra não foi encontrada. Ela pode ter sido excluída por outro usuário.");
                }

                DataRow cabecalho = tables[0].Rows[0];
                regra = new Regra()
                {
                    ID = Convert.ToInt32(cabecalho["rarm_id"]),
                    Ordem = Convert.ToInt32(cabecalho["rarm_ordem"]),
                    Descricao = cabecalho["rarm_descricao"].ToString(),
                    Exige_Tipo_OP = Convert.ToBoolean(cabecalho["rarm_exige_tipo_op"]),
                    Restante = Convert.ToBoolean(cabecalho["rarm_restante"]),
                    Ativa = Convert.ToBoolean(cabecalho["rarm_ativa"])
                };

                // Rows are appended to the lists Regra creates itself, so the result holds
                // everything Salvar needs to write the rule back.
                foreach (DataRow dr in tables[1].Rows)
                {
                    regra.Operacoes.Add(new Operacao()
                    {
                        GridCol_Oper_ID = Convert.ToInt32(dr["oper_id"]),
                        GridCol_Classificacao = dr["oper_classification"].ToString(),
                        GridCol_Descricao = dr["oper_desc"].ToString()
                    });
                }

                foreach (DataRow dr in tables[2].Rows)
                {
                    regra.Criterios.Add(new Criterio()
                    {
                        GridCol_Tipo = dr["rarmc_tipo"].ToString(),
                        GridCol_Valor = dr["rarmc_valor"].ToString()
                    });
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConnection_Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion Carregar

        #region Pegar_Regra_da_Operacao

        // iRegra_ID_Ignorar: a própria regra sendo editada; não conta como concorrente.
        // Pode ser int.MinValue (regra nova).
        //
        // sRegra: "{ordem} ({descrição})" da regra que já tem a operação, ou string.Empty se
        // nenhuma.
        public static Exception Pegar_Regra_da_Operacao(int iOper_ID, int iRegra_ID_Ignorar, out string sRegra, ConexaoSqlClient objConexao = null)
        {
            // An empty string means no other rule holds the operation, and Salvar tests exactly
            // that.
            sRegra = string.Empty;
            bool bConnection_Open = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConnection_Open = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Pegar_Regra_da_Operacao");
                sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, iOper_ID, false);
                // Int32.MinValue, an unsaved rule, is sent as NULL so that no rule is excluded
                // from the search.
                sp.Adicionar_Parametro("@rarm_id_ignorar", SqlDbType.Int, iRegra_ID_Ignorar == Int32.MinValue ? DBNull.Value : (Object)iRegra_ID_Ignorar, false);
                objConexao.Carregar_Stored_Procedure(sp);

                // Only the first row is used; for example, ordem 3 and descrição Corte give "3
                // (Corte)".
                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];
                    sRegra = String.Format("{0} ({1})", dr["rarm_ordem"], dr["rarm_descricao"]);
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConnection_Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion Pegar_Regra_da_Operacao

        #region Validar

        /// <summary>
        /// Checks run in order and the first failure is returned as an informational exception;
        /// null means the rule may be saved.
        /// </summary>
        public static Exception Validar(Regra regra)
        {
            if (regra.Descricao.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Informe a descrição da regra.");
            }

            // Length is measured after Trim, matching the value Salvar sends; for example, 100
            // characters plus 3 trailing spaces passes.
            if (regra.Descricao.Trim().Length > 100)
            {
                return new MensagemInformativa_Exception(String.Format("A descrição tem {0} caracteres. Reduza para até 100.", regra.Descricao.Trim().Length));
            }

            if (regra.Operacoes.Count == 0)
            {
                return new MensagemInformativa_Exception("A regra não tem operação. Adicione ao menos uma operação.");
            }

            // Regra com restante marcada não precisa de critério.
            if (!regra.Restante)
            {
                // Criteria with a blank value do not count, so a rule holding only blank criteria
                // fails here; Salvar also skips those blank rows.
                if (regra.Criterios.Count(c => !c.GridCol_Valor.IsNullOrWhiteSpace()) == 0)
                {
                    return new MensagemInformativa_Exception("A regra não tem critério de material. Adicione um critério ou marque que ela recebe o restante.");
                }

                // The tipo check covers every criterion, blank-valued ones included.
                if (regra.Criterios.FirstOrDefault(c => c.GridCol_Tipo != cntCriterio_Codigo && c.GridCol_Tipo != cntCriterio_Descricao) != null)
                {
                    return new MensagemInformativa_Exception(String.Format("Há critério sem tipo. Escolha {0} ou {1}.", "código do produto", "descrição começa com"));
                }

                // A null value counts as empty here, so only a non-null value can be reported as
                // too long.
                Criterio longo = regra.Criterios.FirstOrDefault(c => (c.GridCol_Valor ?? String.Empty).Trim().Length > 60);
                if (longo != null)
                {
                    return new MensagemInformativa_Exception(String.Format("O critério {0} tem mais de 60 caracteres. Reduza para até 60.", longo.GridCol_Valor.Trim()));
                }
            }

            return null;
        }

        #endregion Validar

        #region Salvar

        // Grava cabeçalho, operações e critérios.
        public static Exception Salvar(Regra regra, ConexaoSqlClient objConexao = null)
        {
            // Validação roda fora da transação: se falhar, nada precisa desfazer.
            Exception ex = Validar(regra);
            if (ex != null)
            {
                return ex;
            }

            bool bConnection_Open = false;
            bool bTransacao = false;
            int iID_Original = regra.ID;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConnection_Open = true;
                }

                // Só pode haver uma regra por operação.
                foreach (Operacao o in regra.Operacoes)
                {
                    string sRegra;
                    // Passing regra.ID keeps the rule from conflicting with itself. The first
                    // conflict stops the save before any write and names both the operation and
                    // the rule that holds it.
                    ex = Pegar_Regra_da_Operacao(o.GridCol_Oper_ID, regra.ID, out sRegra, objConexao);
                    if (ex != null)
                    {
                        return ex;
                    }

                    if (!sRegra.IsNullOrWhiteSpace())
                    {
                        return new MensagemInformativa_Exception("A operação " + o.GridCol_Descricao + " já está na regra " + sRegra + ". Remova de lá antes de incluir aqui.");
                    }
                }

                // From here on, all writes share one transaction, so the header, operations and
                // criteria are committed together or not at all.
                objConexao.Transacao_Begin();
                bTransacao = true;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Salvar");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // An unsaved rule sends NULL, and the key comes back through @chave.
                sp.Adicionar_Parametro("@rarm_id", SqlDbType.Int, regra.ID == Int32.MinValue ? DBNull.Value : (Object)regra.ID, false);
                sp.Adicionar_Parametro("@rarm_descricao", SqlDbType.VarChar, regra.Descricao.Trim(), false);
                sp.Adicionar_Parametro("@rarm_exige_tipo_op", SqlDbType.Bit, regra.Exige_Tipo_OP, false);
                sp.Adicionar_Parametro("@rarm_restante", SqlDbType.Bit, regra.Restante, false);
                sp.Adicionar_Parametro("@rarm_ativa", SqlDbType.Bit, regra.Ativa, false);
                sp.Adicionar_Parametro("@rarm_cuse_fkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
                objConexao.Executar_Stored_Procedure(sp);

                // Assigned before the child inserts so they link to this rule, and so the caller
                // sees the new ID.
                regra.ID = Convert.ToInt32(sp.Retorno_Valor);

                foreach (Operacao o in regra.Operacoes)
                {
                    sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Inserir_Operacao");
                    sp.Adicionar_Parametro("@rarmo_rarm_id", SqlDbType.Int, regra.ID, false);
                    sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, o.GridCol_Oper_ID, false);
                    objConexao.Executar_Stored_Procedure(sp);
                }

                // Critério vazio não é gravado. Duplicidade é mesmo tipo e mesmo valor
                // (sem diferenciar maiúsculas): só o primeiro de cada par é enviado.
                if (!regra.Restante)
                {
                    // Example: (D," aço "), (D,"AÇO") and (C,"aço") give two groups. The first
                    // pair is sent once as "aço" with tipo D, and (C,"aço") is sent separately
                    // because its tipo differs.
                    foreach (Criterio c in regra.Criterios.Where(c => !c.GridCol_Valor.IsNullOrWhiteSpace())
                                                          .GroupBy(c => new { c.GridCol_Tipo, Valor = c.GridCol_Valor.Trim().ToUpper() })
                                                          .Select(g => g.First()))
                    {
                        sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Inserir_Criterio");
                        sp.Adicionar_Parametro("@rarmc_rarm_id", SqlDbType.Int, regra.ID, false);
                        sp.Adicionar_Parametro("@rarmc_tipo", SqlDbType.Char, c.GridCol_Tipo, false);
                        sp.Adicionar_Parametro("@rarmc_valor", SqlDbType.VarChar, c.GridCol_Valor.Trim(), false);
                        objConexao.Executar_Stored_Procedure(sp);
                    }
                }

                objConexao.Transacao_Commit(false);
                // Cleared right after commit so the catch block neither rolls back nor restores
                // the ID once the data is committed.
                bTransacao = false;

                return null;
            }
            catch
            {
                // Rollback is attempted only when this call began the transaction and the
                // connection is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                // The ID is restored even when rollback could not run, since nothing from this
                // save was committed.
                if (bTransacao)
                {
                    regra.ID = iID_Original;
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConnection_Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion Salvar

        #region Excluir

        /// <summary>
        /// A single procedure call with no transaction of its own; the ID is sent as is.
        /// </summary>
        public static Exception Excluir(int iRegra_ID, ConexaoSqlClient objConexao = null)
        {
            bool bConnection_Open = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConnection_Open = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Excluir");
                sp.Adicionar_Parametro("@rarm_id", SqlDbType.Int, iRegra_ID, false);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConnection_Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion Excluir

        #region Mover

        public static Exception Mover(int iRegra_ID, int iDirecao, ConexaoSqlClient objConexao = null)
        {
            bool bConnection_Open = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConnection_Open = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Mover");
                sp.Adicionar_Parametro("@rarm_id", SqlDbType.Int, iRegra_ID, false);
                sp.Adicionar_Parametro("@direcao", SqlDbType.Int, iDirecao, false);
                objConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConnection_Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion Mover

        #region Pegar_Avisos

        // Avisa quando uma regra ativa que recebe o restante não é a última ativa.
        public static List<String> Pegar_Avisos(DataTable dados)
        {
            // A null table yields an empty list.
            List<String> avisos = new List<String>();
            if (dados == null)
            {
                return avisos;
            }

            // Active rows keep the table order. The loop stops before the last active row, because
            // a remainder rule in last place is expected. Example: active rules 1 (remainder), 2
            // and 3 warn about rule 1, while a remainder rule at 3 gives no warning.
            List<DataRow> ativas = dados.Rows.Cast<DataRow>().Where(dr => Convert.ToBoolean(dr["GridCol_Ativa"])).ToList();
            for (int i = 0; i < ativas.Count - 1; i++)
            {
                // A remainder rule is recognised by the text of GridCol_Materiais, not by a flag
                // column, so that text must start exactly this way.
                if (ativas[i]["GridCol_Materiais"].ToString().StartsWith("Todo o pendente"))
                {
                    avisos.Add(String.Format("A regra {0} ({1}) recebe o restante, mas há regras ativas depois dela. Elas só vão receber o que sobrar, e em geral não sobra nada.", ativas[i]["GridCol_Ordem"], ativas[i]["GridCol_Descricao"]));
                }
            }

            return avisos;
        }

        #endregion Pegar_Avisos

        #region Classes

        public class Regra
        {
            /// <summary>
            /// Int32.MinValue marks an unsaved rule, and Salvar and Pegar_Regra_da_Operacao send it
            /// as NULL.
            /// </summary>
            public int ID { get; set; } = Int32.MinValue;
            public int Ordem { get; set; }
            public string Descricao { get; set; } = String.Empty;
            public bool Exige_Tipo_OP { get; set; }
            public bool Restante { get; set; }
            /// <summary>
            /// New rules start active.
            /// </summary>
            public bool Ativa { get; set; } = true;
            /// <summary>
            /// Get-only lists are created once per Regra; Carregar and the UI add to them instead
            /// of replacing them.
            /// </summary>
            public BindingList<Operacao> Operacoes { get; } = new BindingList<Operacao>();
            public BindingList<Criterio> Criterios { get; } = new BindingList<Criterio>();
        }

        public class Operacao
        {
            public int GridCol_Oper_ID { get; set; }
            public string GridCol_Classificacao { get; set; } = String.Empty;
            public string GridCol_Descricao { get; set; } = String.Empty;
        }

        public class Criterio
        {
            /// <summary>
            /// New criteria default to the description prefix type, so a row the user leaves
            /// untyped still passes the tipo check in Validar.
            /// </summary>
            public string GridCol_Tipo { get; set; } = cntCriterio_Descricao;
            public string GridCol_Valor { get; set; } = String.Empty;
        }

        #endregion Classes
    }
}
