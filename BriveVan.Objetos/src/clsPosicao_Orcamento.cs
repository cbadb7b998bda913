/*
 * Reads quote stage definitions through stored procedures and copies one result row into a stage
 * object. Carregar looks up the current ID on the instance connection, while Pegar_Padrao maps a
 * situation to its text and builds a new stage on the caller's connection. Both pass the first
 * returned row to _Carregar_Campos, which sets every property and marks the object loaded.
 * Carregar_Todos does not build objects and returns the raw result set instead.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Quote stage. Its flags, required fields and user group are read from the database and only
    /// Carregar fills them.
    /// </summary>
    public class clsPosicao_Orcamento : ClasseBase
    {
        /// <summary>
        /// Each value maps to the fixed text sent by Pegar_Padrao. Any value outside the first
        /// three is treated as Revisado.
        /// </summary>
        public enum eSituacao
        {
            Aberto,
            Parcial,
            Fechado,
            Revisado
        }

        /// <summary>
        /// Callers set this before Carregar; it is sent as VarChar and replaced by bupo_pkey once a
        /// row is read.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Empresa_ID { get; private set; } = string.Empty;

        public string Codigo { get; private set; } = string.Empty;

        /// <summary>
        /// Stays 0 both before loading and when the color column is NULL.
        /// </summary>
        public int Cor { get; private set; } = 0;

        public bool Situacao_Aberto { get; private set; } = false;

        public bool Situacao_Parcial { get; private set; } = false;

        /// <summary>
        /// Unlike the other situation flags, this one and Posicao_Final_Bloqueada have public
        /// setters, so changes made by callers are not persisted: Salvar does nothing.
        /// </summary>
        public bool Posicao_Orcamento_Fechado { get; set; } = false;

        public bool Situacao_Revisado { get; private set; } = false;

        public bool Inativo { get; private set; } = false;

        public bool Bloquear_Uso_Manual { get; private set; } = false;

        public bool Posicao_Final_Bloqueada { get; set; } = false;

        public string Grupo_Usuarios_ID { get; private set; } = string.Empty;

        public bool Exige_Proxima_Acao { get; private set;  } = false;

        public int Proxima_Acao_Dias { get; private set; } = 0;

        public bool Exige_Observacao { get; private set; } = false;

        public bool Exige_Email { get; private set; } = false;

        public bool Exige_Telefone { get; private set; } = false;

        public bool Exige_Concorrente { get; private set; } = false;

        public bool Exige_Motivo_Perda { get; private set; } = false;

        public bool Exige_Senha { get; private set; } = false;

        
        /// <summary>
        /// The three constructors differ only in how the base class gets its connection: from the
        /// session, from a connection string, or from an existing ConexaoSqlClient.
        /// </summary>
        public clsPosicao_Orcamento(clsSessao objSessao) : base(objSessao) { }
        public clsPosicao_Orcamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPosicao_Orcamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
        }

        /// <summary>
        /// Returns true when a row was found. When no row matches, it returns false and leaves
        /// every property as it was.
        /// </summary>
        public bool Carregar()
        {
            // A null, empty or whitespace ID fails here, before any database call.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objProcedure = new Stored_Procedure("sp_clsPosicao_Orcamento_Carregar_ID");
            objProcedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                // Any failure of the call is rethrown as the exception built by
                // Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read, even if the procedure returns more than one.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet.Tables[0].Rows[0]);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The data set can be disposed here because _Carregar_Campos has already copied every
            // value into properties.
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataRow dr)
        {
            // The flag is set before the columns are read, so a conversion error partway through
            // leaves it true with only some properties updated.
            myCarregado = true;
                 
            ID = dr["bupo_pkey"].ToString();
            Nome = dr["bupo_desc"].ToString();

            // Trim removes padding that fixed-width character columns may add.
            Empresa_ID = dr["bupo_ente"].ToString().Trim();
            Codigo = dr["bupo_code"].ToString().Trim();
            // NULL is checked only for the color; the Convert.ToBoolean and Convert.ToInt32 calls
            // below throw InvalidCastException on a NULL column.
            Cor = dr["bupo_color"] == DBNull.Value ? 0 : Convert.ToInt32(dr["bupo_color"]);
            Situacao_Aberto = Convert.ToBoolean(dr["bupo_sebu_aberto"]);
            Situacao_Parcial = Convert.ToBoolean(dr["bupo_sebu_parcial"]);
            Posicao_Orcamento_Fechado = Convert.ToBoolean(dr["bupo_sebu_fechado"]);
            Situacao_Revisado = Convert.ToBoolean(dr["bupo_sebu_revisado"]);
            Inativo = Convert.ToBoolean(dr["bupo_inativo"]);
            Bloquear_Uso_Manual = Convert.ToBoolean(dr["bupo_bloquear_uso_manual"]);
            Posicao_Final_Bloqueada = Convert.ToBoolean(dr["bupo_posicao_final_bloqueada"]);
            // No Trim is applied here, unlike the company and code columns.
            Grupo_Usuarios_ID = dr["bupo_cgrp_fkey"].ToString();

            Exige_Proxima_Acao = Convert.ToBoolean(dr["bupo_exige_proxima_acao"]);
            Proxima_Acao_Dias = Convert.ToInt32(dr["bupo_proxima_acao_dias"]);

            Exige_Observacao = Convert.ToBoolean(dr["bupo_exige_observacao"]);
            Exige_Email = Convert.ToBoolean(dr["bupo_exige_email"]);
            Exige_Telefone = Convert.ToBoolean(dr["bupo_exige_telefone"]);
            // The competitor and loss reason flags come from columns named with "perda", not from
            // names matching the properties.
            Exige_Concorrente = Convert.ToBoolean(dr["bupo_exige_perda_concorrente"]);
            Exige_Motivo_Perda = Convert.ToBoolean(dr["bupo_exige_perda_motivo"]);
            Exige_Senha = Convert.ToBoolean(dr["bupo_exige_senha"]);
        }

        /// <summary>
        /// Returns the default stage for the given situation, or null when none is configured. The
        /// object is built with a null session, so members that use the session will fail on it.
        /// </summary>
        public static clsPosicao_Orcamento Pegar_Padrao(ConexaoSqlClient objConexao, eSituacao situacao)
        {
            String sSituacao;

            // For example, eSituacao.Parcial sends "PARCIAL" and eSituacao.Revisado falls to the
            // default branch, sending "REVISADO".
            switch (situacao)
            {
                case eSituacao.Aberto:
                    sSituacao = "ABERTO";
                    break;
                case eSituacao.Parcial:
                    sSituacao = "PARCIAL";
                    break;
                case eSituacao.Fechado:
                    sSituacao = "FECHADO";
                    break;
                default:
                    sSituacao = "REVISADO";
                    break;
            }

            var objProcedure = new Stored_Procedure("sp_clsPosicao_Orcamento_Pegar_Padrao");
            objProcedure.Adicionar_Parametro("@situacao", SqlDbType.VarChar, sSituacao);

            try
            {
                objConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Stays null when the procedure returns no rows, which is what callers receive in that
            // case.
            clsPosicao_Orcamento objRetorno = null;
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The new object uses the caller's connection, because a static method has no
                // instance connection of its own.
                objRetorno = new clsPosicao_Orcamento(null, objConexao);
                objRetorno._Carregar_Campos(objProcedure.Retorno_DataSet.Tables[0].Rows[0]);
            }

            // The data set is disposed on both paths, after any row has been copied into
            // objRetorno.
            objProcedure.Retorno_DataSet.Dispose();

            return objRetorno;
        }

        /// <summary>
        /// The caller owns and disposes the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var objProcedure = new Stored_Procedure("sp_clsPosicao_Orcamento_Carregar_Todos");
            // This call uses the overload without a return type and has no try/catch, so errors
            // reach the caller without passing through Erros.Traduzir_Erro.
            objConexao.Carregar_Stored_Procedure(objProcedure);
            return objProcedure.Retorno_DataSet;
        }
    }
}
