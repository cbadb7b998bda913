/*
 * Manages two kinds of child records of an editable own-issued invoice: parties allowed to access
 * its XML, identified by CPF or CNPJ, and referenced documents grouped by eGrupo. Each public
 * method first checks through _Conferir_Edicao that the invoice may still change, then builds a
 * stored procedure call keyed by the invoice header ID and passes it to _Gravar. _Gravar opens a
 * connection from the logged-on user's connection string and runs the call. Validation and
 * database failures come back as returned Exception values: null means success.
 */
using BriveVan.Global;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    public static class Nota_Fiscal_Propria_Referencias
    {
        public enum eGrupo { NFref, gPagAntecipado };

        public static Exception Acesso_XML_Adicionar(Nota_Fiscal_Propria objNota, string sDocumento, string sNome = "")
        {
            Exception objException = _Conferir_Edicao(objNota);
            if (objException != null)
                return objException;

            // Strips formatting so the digit count picks the check, e.g. a formatted CPF reduces
            // to 11 digits and a CNPJ to 14; null becomes empty and falls to the final error
            // branch.
            string sNumero = CALTARIX.Extensions.ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(sDocumento ?? string.Empty);

            if (sNumero.Length == 14)
            {
                if (!sNumero.CALTARIX_Eh_CNPJ_Valido())
                    return new MensagemInformativa_Exception("O CNPJ informado é inválido.");
            }
            else if (sNumero.Length == 11)
            {
                if (!sNumero.CALTARIX_Eh_CPF_Valido())
                    return new MensagemInformativa_Exception("O CPF informado é inválido.");
            }
            else
            {
                return new MensagemInformativa_Exception("Informe um CPF (11 dígitos) ou um CNPJ (14 caracteres).");
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Acesso_XML_Adicionar");
            objStored.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID);
            objStored.Adicionar_Parametro("@cnpj_cpf", SqlDbType.VarChar, sNumero);
            // A null name is stored as an empty string, and whitespace is trimmed.
            objStored.Adicionar_Parametro("@nome", SqlDbType.VarChar, (sNome ?? string.Empty).Trim());

            // Reads the result set so a rejection reported by the procedure in its Problema column
            // reaches the caller.
            return _Gravar(objStored);
        }

        public static Exception Acesso_XML_Remover(Nota_Fiscal_Propria objNota, int iFdoax_ID)
        {
            Exception objException = _Conferir_Edicao(objNota);
            if (objException != null)
                return objException;

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Acesso_XML_Remover");
            objStored.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID);
            objStored.Adicionar_Parametro("@fdoax_id", SqlDbType.Int, iFdoax_ID);

            // No result set is read here, so only an exception from the call reports failure.
            return _Gravar(objStored, false);
        }

        public static Exception Referenciada_Adicionar(Nota_Fiscal_Propria objNota, eGrupo eGrupo_Referencia, int? iRef_Fiou_ID, int? iRef_Fiin_ID, string sChave)
        {
            Exception objException = _Conferir_Edicao(objNota);
            if (objException != null)
                return objException;

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Referenciada_Adicionar");
            objStored.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID);
            objStored.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, _Tipo(eGrupo_Referencia));
            objStored.Adicionar_Parametro("@ref_fiou_id", SqlDbType.Int, iRef_Fiou_ID.HasValue ? (object)iRef_Fiou_ID.Value : DBNull.Value);
            objStored.Adicionar_Parametro("@ref_fiin_id", SqlDbType.Int, iRef_Fiin_ID.HasValue ? (object)iRef_Fiin_ID.Value : DBNull.Value);
            // The key is sent only when neither internal ID is given, reduced to digits; when an
            // ID exists it is sent as NULL even if sChave has text.
            objStored.Adicionar_Parametro("@chave", SqlDbType.VarChar, (iRef_Fiou_ID.HasValue || iRef_Fiin_ID.HasValue) ? DBNull.Value : (object)CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numeros(sChave ?? string.Empty));

            return _Gravar(objStored);
        }

        public static Exception Referenciadas_Limpar(Nota_Fiscal_Propria objNota, eGrupo eGrupo_Referencia)
        {
            Exception objException = _Conferir_Edicao(objNota);
            if (objException != null)
                return objException;

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Referenciadas_Limpar");
            objStored.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID);
            objStored.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, _Tipo(eGrupo_Referencia));

            return _Gravar(objStored, false);
        }


        /// <summary>
        /// NFref gives "NFREF"; every other value gives "GPAGANTECIPADO".
        /// </summary>
        private static string _Tipo(eGrupo eGrupo_Referencia) { return eGrupo_Referencia == eGrupo.NFref ? "NFREF" : "GPAGANTECIPADO"; }

        private static Exception _Conferir_Edicao(Nota_Fiscal_Propria objNota)
        {
            // A null note is rejected like a locked one, so callers never reach the header ID
            // access with null.
            if (objNota == null || !objNota.Permite_Editar)
                return new MensagemInformativa_Exception("Esta nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.");

            return null;
        }

        private static Exception _Gravar(CALTARIX.Stored_Procedure objSP, bool bLer_Problema = true)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                if (bLer_Problema)
                {
                    // Only the first row of the first table is inspected; an empty table or a
                    // blank Problema counts as success.
                    objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    DataTable objTabela = objSP.Retorno_DataSet.Tables[0];
                    string sProblema = objTabela.Rows.Count > 0 ? objTabela.Rows[0]["Problema"].ToString().Trim() : string.Empty;

                    if (sProblema != string.Empty)
                        return new MensagemInformativa_Exception(sProblema);
                }
                else
                {
                    objConexao.Executar_Stored_Procedure(objSP);
                }

                return null;
            }
            catch (Exception objException)
            {
                // Any failure, including a connection or missing-table error, is returned instead
                // of thrown.
                return objException;
            }
            finally
            {
                // Closes only an open connection, so a constructor failure leaving objConexao null
                // is skipped.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

    }
}
