/*
 * Checks a note before a correction letter and returns a letter count. Cleans the correction text
 * and bounds its length, and withdraws a pending cancellation request in the database only. The
 * two database methods each open their own connection from the logon connection string and close
 * it in finally if it is open. Both read a single "Problema" column: empty text means success, and
 * any other text is returned as a MensagemInformativa_Exception. Errors are returned, never
 * thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    // Carta de Correção Eletrônica (CCe) e estorno da solicitação de cancelamento
    public static class Nota_Fiscal_Propria_Eventos_NFe
    {
        /// <summary>
        /// Inclusive bounds, checked by Preparar_Texto_CCe after cleanup, so texts of exactly 15 or
        /// exactly 1000 characters both pass.
        /// </summary>
        public const int cntCCe_Minimo = 15;
        public const int cntCCe_Maximo = 1000;

        public static Exception Conferir_CCe(clsNota_Fiscal_Propria objNota, out int iCartas)
        {
            iCartas = 0;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_CCe_Conferir");
                SP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID, false);
                objConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                DataRow loDR = SP.Retorno_DataSet.Tables[0].Rows[0];
                // iCartas is filled before the problem text is checked, so the count reaches the
                // caller even when a problem is reported.
                iCartas = Convert.ToInt32(loDR["Cartas"]);

                string lsProblema = loDR["Problema"].ToString().Trim();

                return lsProblema == string.Empty ? null : new MensagemInformativa_Exception(lsProblema);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        // O que segue pro evento: memo de uma linha so (sem CR/LF), minimo 15 e maximo 1000,
        // só caracteres válidos (CALTARIX_Remover_Caracter_Especial)
        public static Exception Preparar_Texto_CCe(string sTexto, out string sLimpo)
        {
            // "\r\n" is replaced first so that a Windows line break becomes one space, not two:
            // "ab\r\ncd" turns into "ab cd". The lengths checked below are measured after special
            // characters are removed.
            sLimpo = (sTexto ?? string.Empty)
                .Replace("\r\n", " ")
                .Replace("\n", " ")
                .Replace("\r", " ")
                .CALTARIX_Remover_Caracter_Especial() ?? string.Empty;

            // sLimpo stays set even when a length check fails, so the caller can show the cleaned
            // text.
            if (sLimpo.Length < cntCCe_Minimo)
            {
                return new MensagemInformativa_Exception(string.Format("A correção precisa ter no mínimo {0} caracteres.", cntCCe_Minimo));
            }

            if (sLimpo.Length > cntCCe_Maximo)
            {
                return new MensagemInformativa_Exception(string.Format("A correção passou de {0} caracteres ({1}). Encurte o texto.", cntCCe_Maximo, sLimpo.Length));
            }

            return null;
        }

        // Retira (só na base) a solicitação de cancelamento da nota, sem transmitir
        public static Exception Estornar_Solicitacao_Cancelamento(clsNota_Fiscal_Propria objNota)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Solicitado_Estornar");
                SP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID, false);
                objConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // With no row returned, the indexing throws and that exception is returned instead
                // of a message.
                string lsProblema = SP.Retorno_DataSet.Tables[0].Rows[0]["Problema"].ToString().Trim();

                return lsProblema == string.Empty ? null : new MensagemInformativa_Exception(lsProblema);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
