/*
 * Applies user edits to imported card-expense lines and maintains the mapping tables by expense
 * type and by card user. Atribuir writes one value to many lines in a single transaction, counts
 * the lines the procedure does not report as ignored and logs one event. Each mapping write builds
 * its procedure and hands it to _Gravar_Depara. That helper runs it, runs the fill procedure with
 * no notice and logs, all in one transaction. Reads go through _Listar on a new connection. Every
 * public method returns the exception rather than throwing it.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using Eventos = BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Integracao.Despesa_Cartao
{
    /// <summary>
    /// Mapeamentos (de-para) e atribuição em massa da despesa de cartão.
    /// </summary>
    public static class Despesa_Cartao_Mapeamento
    {
        public const String cntCampo_Depara_Fornecedor = "F";
        public const String cntCampo_Depara_Plano = "P";
        public const String cntCampo_Depara_Funcionario = "E";
        public const String cntCampo_Depara_Centro_Custo = "C";

        /// <summary>
        /// Fields that Atribuir can set on a line.
        /// </summary>
        public enum eCampo { Fornecedor, Plano_Contas, Centro_Custo, Conta_Corrente }

        /// <summary>
        /// Maps a field to its code. Conta_Corrente falls to the default "B", and the Funcionario
        /// code is never produced here.
        /// </summary>
        private static String _Letra(eCampo campo)
        {
            switch (campo)
            {
                case eCampo.Fornecedor: return cntCampo_Depara_Fornecedor;
                case eCampo.Plano_Contas: return cntCampo_Depara_Plano;
                case eCampo.Centro_Custo: return cntCampo_Depara_Centro_Custo;
                default: return "B";
            }
        }

        #region Atribuir

        /// <summary>
        /// Grava o mesmo valor nas linhas marcadas. As linhas que a procedure ignora não entram
        /// na contagem.
        /// </summary>
        public static Exception Atribuir(List<Int32> listLinhas, eCampo campo, String sValor,
            Int32 iConta, String sFonte, out Int32 iAtribuidas)
        {
            // Set before the check so the out value is defined even on the early return.
            iAtribuidas = 0;
            // A null or empty list returns the informative message without opening a connection.
            if (listLinhas == null || listLinhas.Count == 0)
                return new MensagemInformativa_Exception("Marque ou selecione uma linha.");
            ConexaoSqlClient objConexao = null;
            Boolean bTransacao = false;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                bTransacao = true;
                // One procedure call per line ID, all in one transaction, so a failure on any line
                // undoes every line.
                foreach (Int32 iLinha in listLinhas)
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Alterar_Linha");
                    objSP.Adicionar_Parametro("@idca_id", SqlDbType.Int, iLinha);
                    objSP.Adicionar_Parametro("@campo", SqlDbType.Char, _Letra(campo));
                    // For Conta_Corrente the account ID is sent and the text value is DBNull; for
                    // other fields it is the reverse. For example, Fornecedor with value "123" and
                    // account 7 sends @valor "123" and @conta DBNull.
                    objSP.Adicionar_Parametro("@valor", SqlDbType.VarChar,
                        campo == eCampo.Conta_Corrente ? (Object)DBNull.Value : sValor);
                    objSP.Adicionar_Parametro("@conta", SqlDbType.Int,
                        campo == eCampo.Conta_Corrente ? (Object)iConta : DBNull.Value);
                    objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    // The procedure reports each line in column Ignorada; with 5 lines and 2
                    // ignored, iAtribuidas ends at 3.
                    if (!Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["Ignorada"]))
                        iAtribuidas++;
                    objSP.Retorno_DataSet.Dispose();
                }
                clsCALTARIX_Evento_Params_Full objEvt = new clsCALTARIX_Evento_Params_Full();
                objEvt.Fonte = sFonte;
                // One line gives "Linha" plus its ID, and several give the mass-assignment label.
                // The key is always the first ID in the list.
                objEvt.Documento = listLinhas.Count > 1 ? "Atribuição em massa" : String.Format("Linha {0}", listLinhas[0]);
                objEvt.Info_Chave = listLinhas[0].ToString();
                // The observation shows the count actually assigned, but lists every ID passed in,
                // ignored ones included.
                objEvt.Info_Observacoes = String.Format("{0}: {1} em {2} linha(s). IDs: {3}",
                    campo, campo == eCampo.Conta_Corrente ? iConta.ToString() : sValor,
                    iAtribuidas, String.Join(",", listLinhas));
                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Financeiro_Despesa_Cartao_Atribuida, objEvt);
                objConexao.Transacao_Commit(false);
                bTransacao = false;
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                { if (bTransacao) objConexao.Transacao_Rollback(); }
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Repreenche as linhas pendentes pelos mapeamentos, sem aviso.
        /// </summary>
        private static void _Preencher(ConexaoSqlClient objConexao)
        {
            // Passes @aviso as false, so the refill runs with no notice.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Preencher");
            objSP.Adicionar_Parametro("@aviso", SqlDbType.Bit, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }
        #endregion

        #region Mapeamentos

        /// <summary>
        /// iTabela picks which table of the result to return; both callers use the first. The
        /// DataSet is not disposed, because its table is handed out.
        /// </summary>
        private static Exception _Listar(String sProcedure, Int32 iTabela, out DataTable dt)
        {
            dt = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure(sProcedure);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                dt = objSP.Retorno_DataSet.Tables[iTabela];
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        public static Exception Pegar_Depara_Tipos(out DataTable dt)
        {
            return _Listar("sp_frmDespesa_Cartao_Depara_Tipos", 0, out dt);
        }

        public static Exception Pegar_Depara_Usuarios(out DataTable dt)
        {
            return _Listar("sp_frmDespesa_Cartao_Depara_Usuarios", 0, out dt);
        }

        /// <summary>
        /// Runs a procedure the caller has built and then refills the lines. sChave and
        /// sObservacoes are used only for the logged event.
        /// </summary>
        private static Exception _Gravar_Depara(Stored_Procedure objSP, String sChave, String sObservacoes, String sFonte)
        {
            ConexaoSqlClient objConexao = null;
            Boolean bTransacao = false;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                bTransacao = true;
                objConexao.Executar_Stored_Procedure(objSP);
                // The refill runs inside the same transaction, so lines are updated from the
                // changed mapping before commit, or rolled back with it.
                _Preencher(objConexao);
                clsCALTARIX_Evento_Params_Full objEvt = new clsCALTARIX_Evento_Params_Full();
                objEvt.Fonte = sFonte;
                // The document field holds at most 30 characters; a 45-character key keeps its
                // first 30 there, while Info_Chave keeps the full text.
                objEvt.Documento = sChave.Length > 30 ? sChave.Substring(0, 30) : sChave;
                objEvt.Info_Chave = sChave;
                objEvt.Info_Observacoes = sObservacoes;
                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Financeiro_Despesa_Cartao_Depara_Alterado, objEvt);
                objConexao.Transacao_Commit(false);
                bTransacao = false;
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                { if (bTransacao) objConexao.Transacao_Rollback(); }
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        public static Exception Gravar_Depara_Tipo(Int32 iFonte_ID, String sTipo_Despesa,
            String sCentro_Custo_ID, String sCampo, String sValor, String sFonte)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Depara_Tipo_Gravar");
            objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iFonte_ID);
            objSP.Adicionar_Parametro("@tipo_despesa", SqlDbType.VarChar, sTipo_Despesa);
            // A blank cost-center ID is sent as DBNull; any other text goes into an Int parameter
            // as it is.
            objSP.Adicionar_Parametro("@acco_fkey", SqlDbType.Int, !String.IsNullOrWhiteSpace(sCentro_Custo_ID) ? (Object)sCentro_Custo_ID : DBNull.Value);
            objSP.Adicionar_Parametro("@campo", SqlDbType.Char, sCampo);
            // A blank value goes to the procedure as DBNull, but the logged observation still
            // shows the field code and the raw text.
            objSP.Adicionar_Parametro("@valor", SqlDbType.VarChar, !String.IsNullOrWhiteSpace(sValor) ? (Object)sValor : DBNull.Value);
            return _Gravar_Depara(objSP, sTipo_Despesa, sCampo + ": " + sValor, sFonte);
        }

        public static Exception Excluir_Depara_Tipo(Int32 iDepara_ID, String sTipo_Despesa, String sFonte)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Depara_Tipo_Excluir");
            objSP.Adicionar_Parametro("@idct_id", SqlDbType.Int, iDepara_ID);
            // The expense type is only the event key; the procedure receives just the mapping ID.
            return _Gravar_Depara(objSP, sTipo_Despesa, String.Format("Excluída a linha {0}", iDepara_ID), sFonte);
        }

        public static Exception Gravar_Depara_Usuario(Int32 iFonte_ID, String sUsuario, String sCampo, String sValor, String sFonte)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Depara_Usuario_Gravar");
            objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iFonte_ID);
            objSP.Adicionar_Parametro("@usuario", SqlDbType.VarChar, sUsuario);
            objSP.Adicionar_Parametro("@campo", SqlDbType.Char, sCampo);
            objSP.Adicionar_Parametro("@valor", SqlDbType.VarChar, !String.IsNullOrWhiteSpace(sValor) ? (Object)sValor : DBNull.Value);
            // For user mappings the event key is the card user name.
            return _Gravar_Depara(objSP, sUsuario, sCampo + ": " + sValor, sFonte);
        }

        #endregion
    }
}
