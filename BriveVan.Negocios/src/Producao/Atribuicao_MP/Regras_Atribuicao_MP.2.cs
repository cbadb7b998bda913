/*
 * Maintains an ordered list of rules that tie operations to material criteria: product code or
 * description prefix. A rule can instead take the remainder. Every database method uses the
 * connection it is given or opens its own, and in finally closes only a connection it opened.
 * Validation problems come back as a returned MensagemInformativa_Exception, while database errors
 * are rethrown. Salvar runs Validar, checks each operation against other rules through
 * Pegar_Regra_da_Operacao, then writes the header, operations and criteria in one transaction.
 * Pegar_Avisos scans a grid table for active rules placed after a remainder rule.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Producao.Atribuicao_MP
{
    public static class Regras_Atribuicao_MP
    {
        /// <summary>
        /// Criterion type codes. C matches by product code and D by the start of the description,
        /// as the validation message names them.
        /// </summary>
        public const string cntCriterio_Codigo = "C";
        public const string cntCriterio_Descricao = "D";

        public class Regra
        {
            /// <summary>
            /// int.MinValue marks a rule not yet saved; Salvar sends it as DBNull and then stores
            /// the key that the procedure returns.
            /// </summary>
            public int ID { get; set; } = int.MinValue;
            public string Descricao { get; set; } = string.Empty;
            public int Ordem { get; set; }
            public bool Exige_Tipo_OP { get; set; }
            /// <summary>
            /// When true, the rule takes all pending material, so criteria are neither required by
            /// Validar nor inserted by Salvar.
            /// </summary>
            public bool Restante { get; set; }
            public bool Ativa { get; set; } = true;
            /// <summary>
            /// Getter-only lists, so callers change their contents but never replace them.
            /// </summary>
            public BindingList<Operacao> Operacoes { get; } = new BindingList<Operacao>();
            public BindingList<Criterio> Criterios { get; } = new BindingList<Criterio>();
        }

        public class Operacao
        {
            public int GridCol_Oper_ID { get; set; }
            public string GridCol_Classificacao { get; set; } = string.Empty;
            public string GridCol_Descricao { get; set; } = string.Empty;
        }

        public class Criterio
        {
            /// <summary>
            /// A new criterion starts as a description-prefix criterion.
            /// </summary>
            public string GridCol_Tipo { get; set; } = cntCriterio_Descricao;
            public string GridCol_Valor { get; set; } = string.Empty;
        }

        /// <summary>
        /// Returns the first table of the grid procedure in dados and returns null on success.
        /// Failures are rethrown, with dados left null.
        /// </summary>
        public static Exception Atualizar_Grid(out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            dados = null;
            var bLocal = false;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);
                dados = objSP.Retorno_DataSet.Tables[0];
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // bLocal keeps a caller's connection open; only a connection created here is
                // closed.
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Reads three result sets in order: table 0 holds the rule header, table 1 its operations
        /// and table 2 its criteria.
        /// </summary>
        public static Exception Carregar(int iRegra_ID, out Regra regra, ConexaoSqlClient objConexao = null)
        {
            regra = null;
            var bLocal = false;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Carregar_Regra");
                objSP.Adicionar_Parametro("@rarm_id", SqlDbType.Int, iRegra_ID);
                objConexao.Carregar_Stored_Procedure(objSP);

                DataTableCollection objCol = objSP.Retorno_DataSet.Tables;
                // A missing header returns an informative exception with regra still null,
                // covering a rule deleted by someone else meanwhile.
                if (objCol[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("A regra não foi encontrada. Ela pode ter sido excluída por outro usuário.");

                DataRow dr = objCol[0].Rows[0];
                regra = new Regra
                {
                    ID = Convert.ToInt32(dr["rarm_id"]),
                    Ordem = Convert.ToInt32(dr["rarm_ordem"]),
                    Descricao = dr["rarm_descricao"].ToString(),
                    Exige_Tipo_OP = Convert.ToBoolean(dr["rarm_exige_tipo_op"]),
                    Restante = Convert.ToBoolean(dr["rarm_restante"]),
                    Ativa = Convert.ToBoolean(dr["rarm_ativa"])
                };

                foreach (DataRow dro in objCol[1].Rows)
                    regra.Operacoes.Add(new Operacao
                    {
                        GridCol_Oper_ID = Convert.ToInt32(dro["oper_id"]),
                        GridCol_Classificacao = dro["oper_classification"].ToString(),
                        GridCol_Descricao = dro["oper_desc"].ToString()
                    });

                foreach (DataRow drc in objCol[2].Rows)
                    regra.Criterios.Add(new Criterio
                    {
                        GridCol_Tipo = drc["rarmc_tipo"].ToString(),
                        GridCol_Valor = drc["rarmc_valor"].ToString()
                    });

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        // pra validar se uma operacao ja esta em outra regra antes de salvar
        public static Exception Pegar_Regra_da_Operacao(int iOper_ID, int iRegra_ID_Ignorar, out string sRegra, ConexaoSqlClient objConexao = null)
        {
            sRegra = string.Empty;
            var bLocal = false;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Pegar_Regra_da_Operacao");
                objSP.Adicionar_Parametro("@oper_id", SqlDbType.Int, iOper_ID);
                // A new rule (int.MinValue) is sent as DBNull, so no rule is excluded from the
                // search. Otherwise the rule being saved is ignored, so its own operations do not
                // count as conflicts.
                objSP.Adicionar_Parametro("@rarm_id_ignorar", SqlDbType.Int, iRegra_ID_Ignorar == int.MinValue ? DBNull.Value : iRegra_ID_Ignorar);
                objConexao.Carregar_Stored_Procedure(objSP);

                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
                    // Only the first row is reported, as order and description, e.g. "3 (Chapas)".
                    // An empty sRegra means no other rule holds the operation.
                    sRegra = $"{dr["rarm_ordem"]} ({dr["rarm_descricao"]})";
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Checks run in order and the first failure is returned. The description is required and
        /// must be at most 100 characters after trimming, so "  Chapas  " counts 6. At least one
        /// operation is required. A non-remainder rule also needs a filled criterion, a type of C
        /// or D on every criterion, and no trimmed value over 60. Returns null when valid and never
        /// touches the database.
        /// </summary>
        public static Exception Validar(Regra regra)
        {
            if (regra.Descricao.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Informe a descrição da regra.");
            if (regra.Descricao.Trim().Length > 100)
                return new MensagemInformativa_Exception($"A descrição tem {regra.Descricao.Trim().Length} caracteres. Reduza para até 100.");
            if (regra.Operacoes.Count == 0)
                return new MensagemInformativa_Exception("A regra não tem operação. Adicione ao menos uma operação.");

            if (!regra.Restante)
            {
                // a regra precisa ter no minimo um critério preenchido
                if (regra.Criterios.Count(c => !c.GridCol_Valor.IsNullOrWhiteSpace()) == 0)
                    return new MensagemInformativa_Exception("A regra não tem critério de material. Adicione um critério ou marque que ela recebe o restante.");

                // Blank rows are checked too, so a blank row with another type blocks saving even
                // though Salvar would skip it.
                var crit = regra.Criterios.FirstOrDefault(c => c.GridCol_Tipo != cntCriterio_Codigo && c.GridCol_Tipo != cntCriterio_Descricao);
                if (crit is not null)
                    return new MensagemInformativa_Exception("Há critério sem tipo. Escolha código do produto ou descrição começa com.");

                var excedente = regra.Criterios.FirstOrDefault(c => (c.GridCol_Valor ?? string.Empty).Trim().Length > 60);
                if (excedente is not null)
                    return new MensagemInformativa_Exception($"O critério {excedente.GridCol_Valor.Trim()} tem mais de 60 caracteres. Reduza para até 60.");
            }

            return null;
        }

        // salva a regra e recria operacoes e criterios. criterios duplicados (mesmo tipo + valor) sao descartados
        public static Exception Salvar(Regra regra, ConexaoSqlClient objConexao = null)
        {
            // Validation runs before any connection is opened, so an invalid rule costs no
            // database call.
            Exception objException = Validar(regra);
            if (objException is not null) return objException;

            var bLocal = false;
            var bTransacao = false;
            var iID_Original = regra.ID;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                // Conflict checks run on the same connection but before the transaction. The first
                // conflict returns an informative exception and nothing is written.
                foreach (Operacao opr in regra.Operacoes)
                {
                    objException = Pegar_Regra_da_Operacao(opr.GridCol_Oper_ID, regra.ID, out string sOutra, objConexao);
                    if (objException is not null) return objException;

                    if (!sOutra.IsNullOrWhiteSpace())
                        return new MensagemInformativa_Exception($"A operação {opr.GridCol_Descricao} já está na regra {sOutra}. Remova de lá antes de incluir aqui.");
                }

                // Salvar always begins its own transaction here, whether or not the connection was
                // passed in.
                objConexao.Transacao_Begin();
                bTransacao = true;

                var objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Salvar");
                // The return value is the rule's key, new or existing. It is copied into regra.ID
                // so the operation and criterion inserts below point at it.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@rarm_id", SqlDbType.Int, regra.ID == int.MinValue ? DBNull.Value : regra.ID);
                objSP.Adicionar_Parametro("@rarm_descricao", SqlDbType.VarChar, regra.Descricao.Trim());
                objSP.Adicionar_Parametro("@rarm_exige_tipo_op", SqlDbType.Bit, regra.Exige_Tipo_OP);
                objSP.Adicionar_Parametro("@rarm_restante", SqlDbType.Bit, regra.Restante);
                objSP.Adicionar_Parametro("@rarm_ativa", SqlDbType.Bit, regra.Ativa);
                objSP.Adicionar_Parametro("@rarm_cuse_fkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
                objConexao.Executar_Stored_Procedure(objSP);
                regra.ID = Convert.ToInt32(objSP.Retorno_Valor);

                // recria operacoes
                foreach (Operacao opr in regra.Operacoes)
                {
                    objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Inserir_Operacao");
                    objSP.Adicionar_Parametro("@rarmo_rarm_id", SqlDbType.Int, regra.ID);
                    objSP.Adicionar_Parametro("@oper_id", SqlDbType.Int, opr.GridCol_Oper_ID);
                    objConexao.Executar_Stored_Procedure(objSP);
                }

                // recria criterios (descarta vazios e duplicados)
                if (!regra.Restante)
                {
                    // Empty values are dropped. Duplicates are matched on type plus trimmed
                    // upper-case value, and the first one is kept: ("C", " ab1") and ("C", "AB1")
                    // give one insert with "ab1". The type is compared as is.
                    var criterios = regra.Criterios
                        .Where(c => !c.GridCol_Valor.IsNullOrWhiteSpace())
                        .GroupBy(c => (c.GridCol_Tipo, c.GridCol_Valor.Trim().ToUpper()))
                        .Select(g => g.First());

                    foreach (Criterio crit in criterios)
                    {
                        objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Inserir_Criterio");
                        objSP.Adicionar_Parametro("@rarmc_rarm_id", SqlDbType.Int, regra.ID);
                        objSP.Adicionar_Parametro("@rarmc_tipo", SqlDbType.Char, crit.GridCol_Tipo);
                        objSP.Adicionar_Parametro("@rarmc_valor", SqlDbType.VarChar, crit.GridCol_Valor.Trim());
                        objConexao.Executar_Stored_Procedure(objSP);
                    }
                }

                objConexao.Transacao_Commit(false);
                bTransacao = false;
                return null;
            }
            catch
            {
                // Rolls back only a transaction this call started, and only while the connection
                // is still open.
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao)
                    objConexao.Transacao_Rollback();
                // Restores the original ID, so a failed new rule keeps int.MinValue and a retry is
                // sent as new instead of using the rolled-back key.
                if (bTransacao)
                    regra.ID = iID_Original;
                throw;
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Runs the delete procedure for the given ID. Returns null on success and rethrows any
        /// failure.
        /// </summary>
        public static Exception Excluir(int iRegra_ID, ConexaoSqlClient objConexao = null)
        {
            var bLocal = false;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Excluir");
                objSP.Adicionar_Parametro("@rarm_id", SqlDbType.Int, iRegra_ID);
                objConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// iDirecao is passed unchanged to the procedure, which decides how the order changes.
        /// </summary>
        public static Exception Mover(int iRegra_ID, int iDirecao, ConexaoSqlClient objConexao = null)
        {
            var bLocal = false;

            try
            {
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bLocal = true;
                }

                var objSP = new Stored_Procedure("sp_Negocios_Regras_Atribuicao_MP_Mover");
                objSP.Adicionar_Parametro("@rarm_id", SqlDbType.Int, iRegra_ID);
                objSP.Adicionar_Parametro("@direcao", SqlDbType.Int, iDirecao);
                objConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && bLocal)
                    objConexao.Fechar();
            }
        }

        // avisa quando ha regras ativas depois de uma regra ativa que recebe o restante
        public static List<string> Pegar_Avisos(DataTable dados)
        {
            var lst = new List<string>();
            // A null table gives an empty list rather than an error.
            if (dados is null) return lst;

            // Only active rows are kept, in table order, and that order is read as the rule order.
            var ativas = dados.Rows.Cast<DataRow>().Where(dr => Convert.ToBoolean(dr["GridCol_Ativa"])).ToList();
            // The loop stops before the last active rule because nothing follows it. With active
            // rules 1, 2 and 3, a remainder rule 2 gives one warning, while a remainder rule 3
            // gives none.
            for (int i = 0; i < ativas.Count - 1; i++)
            {
                if (ativas[i]["GridCol_Materiais"].ToString().StartsWith("Todo o pendente"))
                    lst.Add($"A regra {ativas[i]["GridCol_Ordem"]} ({ativas[i]["GridCol_Descricao"]}) recebe o restante, mas há regras ativas depois dela. Elas só vão receber o que sobrar, e em geral não sobra nada.");
            }
            return lst;
        }
    }
}
