/*
 * Builds the internal e-mail sent for a purchase order and attaches files to it. Carregar must
 * succeed first: it reads three parameters naming an e-mail account, a template and a fill query,
 * and loads each of them. Gerar_Email runs the query for one order and resolves the template
 * against the first row. Upload_Anexo copies files into the account's attachment repository and
 * records each one, with transactions on both connections that are opened, committed and rolled
 * back side by side. Expected failures come back as returned Exception values, and null means
 * success.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using BriveVan.Global;
using CALTARIX.Std.Extensions;
using System.Data;
using CALTARIX.IO;
using System.IO;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedido_Compra_Email_Interno : ClasseBaseConexao
    {
        #region "   Constructors"

        public Pedido_Compra_Email_Interno(clsSessao objSessao) : base(objSessao) { }

        public Pedido_Compra_Email_Interno(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Pedido_Compra_Email_Interno(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "   Properties"

        #region "       Email_Conta"

        /// <summary>
        /// Only Carregar sets this. Its Repositorio_Anexos supplies the upload target for
        /// Upload_Anexo.
        /// </summary>
        public clsEmail_Conta Email_Conta { get; private set; }

        #endregion

        #endregion

        #region "   Attributes"

        /// <summary>
        /// Both this and myQuery stay null until Carregar loads them, and Gerar_Email depends on
        /// both.
        /// </summary>
        private clsEmail_Template myTemplate = null;

        private clsConsulta_SQL myQuery = null;

        #endregion

        #region "   Public"

        #region "       Carregado"

        /// <summary>
        /// Becomes true only when Carregar passes every check. Nothing in this class sets it back
        /// to false.
        /// </summary>
        public Boolean Carregado { get; private set; } = false;

        #endregion

        #region "       Carregar"

        public Exception Carregar()
        {
            // Each parameter falls back to an empty string. A blank value in any of the three
            // makes Carregar return the configuration error without loading anything.
            String sEmail_Conta_ID = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_PC_CONTA", "").Valor;
            String sTemplate_ID = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_PC_TEMPLATE", "").Valor;
            String sQuery_ID = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_PC_SQL_QRY", "").Valor;

            if (!sEmail_Conta_ID.IsNullOrWhiteSpace() && !sTemplate_ID.IsNullOrWhiteSpace() && !sQuery_ID.IsNullOrWhiteSpace())
            {
                // Loads the template, the query and the account in that order and stops at the
                // first one that fails, returning an error that names its ID. When a step fails,
                // the objects loaded before it are kept but Carregado stays false.
                this.myTemplate = new clsEmail_Template(this.mySessao, this.myConexao);
                this.myTemplate.ID = sTemplate_ID;
                if (this.myTemplate.Carregar())
                {
                    this.myQuery = new clsConsulta_SQL(this.mySessao, this.myConexao);
                    this.myQuery.ID = sQuery_ID;
                    if (this.myQuery.Carregar())
                    {
                        this.Email_Conta = new clsEmail_Conta(this.mySessao, this.myConexao);
                        this.Email_Conta.ID = sEmail_Conta_ID;
                        if (this.Email_Conta.Carregar())
                        {
                            // An account without an attachment repository is rejected, because
                            // Upload_Anexo builds its target path and its connection from that
                            // repository.
                            if (this.Email_Conta.Repositorio_Anexos != null)
                            {
                                this.Carregado = true;
                                return null;
                            }
                            else
                            {
                                return new Exception(string.Format(cntErro_Conta_Email_Repositorio_Anexo, sEmail_Conta_ID));
                            }
                        }
                        else
                        {
                            return new Exception(string.Format(cntErro_Conta_Email, sEmail_Conta_ID));
                        }
                    }
                    else
                    {
                        return new Exception(string.Format(cntErro_Query, sQuery_ID));
                    }
                }
                else
                {
                    return new Exception(string.Format(cntErro_Template, sTemplate_ID));
                }
            }
            else
            {
                return new Exception(cntErro_Parametros);
            }
        }

        #endregion

        #region "       Gerar_Email"

        public Exception Gerar_Email(clsPedido_Compra objPedido, out clsEmail objEmail)
        {
            // Created before the try, so whenever an error is returned the out value is a blank
            // e-mail rather than null.
            objEmail = new clsEmail(this.mySessao, this.myConexao);
            try
            {
                // Only the first space-separated word of the stored query text is used, as the
                // procedure name: 'proc_x @ID' runs proc_x with @ID set to the order ID. Before
                // Carregar succeeds, myQuery is null, and the resulting exception is caught and
                // returned.
                Stored_Procedure sp = new Stored_Procedure(this.myQuery.Transact_SQL.Split(' ')[0]);
                sp.Adicionar_Parametro("@ID", SqlDbType.Int, objPedido.ID);
                this.myConexao.Carregar_Stored_Procedure(sp);

                // An order with no row is an error, and the message quotes both the order ID and
                // the query text.
                if (!(sp.Retorno_DataSet.Tables[0].Rows.Count > 0))
                {
                    return new Exception(string.Format(cntErro_Query_Sem_Retorno, objPedido.ID, this.myQuery.Transact_SQL));
                }

                // The template is pointed at this class's connection before resolving, and only
                // the first row feeds it.
                this.myTemplate.Conexao = this.myConexao;
                objEmail = this.myTemplate.Resolver_Template(sp.Retorno_DataSet.Tables[0].Rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region "       Upload_Anexo"

        public Exception Upload_Anexo(clsEmail objEmail, List<String> listArquivos_Origem)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // The repository connection is fetched before any transaction starts, so a failure
                // here needs no rollback.
                objConexao = Repositorio.Pegar_Conexao_Por_ID(this.myConexao, this.Email_Conta.Repositorio_Anexos.ID);
            }
            catch (Exception ex)
            {
                return ex;
            }

            try
            {
                Exception err = null;

                // Transactions are opened on both the repository connection and this class's
                // connection, so the file copies and the attachment records are committed or
                // rolled back together.
                objConexao.Transacao_Begin();
                this.myConexao.Transacao_Begin();

                foreach (var sArquivo in listArquivos_Origem)
                {
                    // Every file goes to the same folder: the repository's full unit, then
                    // ANEXOS\EMAIL, the account ID and the e-mail ID. This means objEmail must
                    // already have its ID.
                    String sArquivo_Destino = this.Email_Conta.Repositorio_Anexos.Unidade_Completa + "ANEXOS\\EMAIL\\" + this.Email_Conta.ID + "\\" + objEmail.ID + "\\";
                    err = Repositorio.Upload_Arquivo(objConexao, sArquivo, sArquivo_Destino);
                    if (err == null)
                    {
                        clsEmail_Anexo objEmailAnexo = new clsEmail_Anexo(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                        objEmailAnexo.Email = objEmail;
                        // The name and extension are split with Path: C:\docs\quote.pdf gives
                        // quote and .pdf.
                        objEmailAnexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(sArquivo);
                        objEmailAnexo.Arquivo_Extensao = Path.GetExtension(sArquivo);
                        objEmailAnexo.Arquivo_Caminho = sArquivo_Destino;
                        objEmailAnexo.Inserir();
                    }
                    else
                    {
                        // The first failed upload ends the loop, and both transactions are then
                        // rolled back below.
                        break;
                    }
                }

                // An empty file list leaves err null, so both transactions are committed with
                // nothing in them.
                if (err == null)
                {
                    objConexao.Transacao_Commit(false);
                    this.myConexao.Transacao_Commit(false);
                }
                else
                {
                    objConexao.Transacao_Rollback();
                    this.myConexao.Transacao_Rollback();
                }

                return err;
            }
            catch (Exception ex)
            {
                // Each rollback is tried on its own and its errors are ignored, so the caught
                // exception is the one that gets returned.
                try { objConexao.Transacao_Rollback(); } catch { }
                try { this.myConexao.Transacao_Rollback(); } catch { }
                return ex;
            }
        }

        #endregion

        #endregion

        #region "   Private"

        private const String cntErro_Template = "Não foi possível carregar o Template de Email ID: {0}";
        private const String cntErro_Query = "Não foi possível carregar a Query de Preenchimento de Template. Procedure ID: {0}";
        private const String cntErro_Conta_Email = "Não foi possível carregar a Conta de Email ID: {0}";
        private const String cntErro_Conta_Email_Repositorio_Anexo = "A Conta de Email ID: {0} não possui um repositório de anexos vinculado a ela.";
        /// <summary>
        /// Returned whenever any of the three configuration parameters is blank.
        /// </summary>
        private const String cntErro_Parametros = "Este recurso não está configurado. Para utilizá-lo é necessário que o recurso de Repositório de Arquivos esteja ativo no servidor e os parâmetros de Conta de Email, Template de Email e Query de Preenchimento estejam corretamente configurados.";
        private const String cntErro_Query_Sem_Retorno = "A query de preenchimento do template de e-mail não retornou nenhum registro. (Pedido ID: {0} | Query: {1})";

        #endregion

    }
}
