/*
 * Deletes one production entry (apontamento) and records a security event for it on the same
 * connection. The entry is either loaded by ID in the constructor or starts empty. Excluir takes
 * part in an open transaction or opens and owns its own.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using CALTARIX.Std.Extensions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using BriveVan.Global;

namespace BriveVan.Negocios.Producao.Apontamento
{
    public class Apontamento : ClasseBaseConexao
    {
        private clsApontamento myApontamento;
        public clsApontamento OP {
            get
            {
                return this.myApontamento;
            }
        }
        /// <summary>
        /// Only the ID of the passed object is used; a fresh instance is reloaded on this class's
        /// session and connection, so the object the caller holds is not changed.
        /// </summary>
        public Apontamento(clsSessao objSessao, ConexaoSqlClient objConexao, clsApontamento Apontamento) : base(objSessao, objConexao) {
            this.myApontamento = new clsApontamento(this.mySessao, this.myConexao);
            this.myApontamento.ID = Apontamento.ID;
            this.myApontamento.Carregar();
        }
        public Apontamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            this.myApontamento = new clsApontamento(this.mySessao, this.myConexao);
        }

        public Exception Excluir(string sLog_Fonte = "")
        {
            // Validation failures are returned as an Exception, while errors during the deletion
            // itself are rethrown below.
            if (this.myApontamento == null || !this.myApontamento.Carregado)
            {
                return new Exception("Nao é possível excluir. Apontamento inválido ou inexistente.");
            }
            else
            {
                bool bTransacao = false;
                try
                {
                    // Joins a transaction the caller already opened; bTransacao records ownership
                    // so only a transaction begun here is committed or rolled back here.
                    if (!this.myConexao.Em_Transacao)
                    {
                        this.myConexao.Transacao_Begin();
                        bTransacao = true;
                    }

                    string sDocumento = string.Empty;
                    // The document reference comes from the first source that is set: the
                    // production order, then the programming's production order, then the internal
                    // service order. It stays empty when none is set.
                    if (this.myApontamento.Ordem_Producao_ID != int.MinValue)
                        sDocumento = this.myApontamento.Ordem_Producao.Numero;
                    else if (!this.myApontamento.Ordem_Producao_Programacao_ID.IsNullOrWhiteSpace())
                        sDocumento = this.myApontamento.Ordem_Producao_Programacao.Ordem_Producao.Numero;
                    else if (!this.myApontamento.OS_Interna_ID.IsNullOrWhiteSpace())
                        sDocumento = this.myApontamento.OS_Interna.Documento;

                    // The event is recorded before deletion, while sequence, date, activity name
                    // and operator nickname can still be read, and inside the same transaction so
                    // a failed delete also discards the log.
                    GlobalUtil.Seguranca.Registrar_Evento(this.myConexao, 
                        eEventos.Apontamento_Excluir, 
                        sLog_Fonte,
                        sDocumento,
                        this.myApontamento.ID,
                        string.Empty,
                        null,
                        new KeyValuePair<string, string>("Sequ", this.myApontamento.Sequencia_Rota.ToString()),
                        new KeyValuePair<string, string>("Data", this.myApontamento.Data_Apotamento.ToString()),
                        new KeyValuePair<string, string>("Atividade", (this.myApontamento.Operacao_Fabril != null ? this.myApontamento.Operacao_Fabril.Nome : "")),
                        new KeyValuePair<string, string>("Operador", (this.myApontamento.Operador != null ? this.myApontamento.Operador.Apelido : ""))
                    );
                    this.myApontamento.Excluir();

                    if (bTransacao)
                        this.myConexao.Transacao_Commit(false);

                    // Clearing the entry makes any later Excluir call on this instance fail the
                    // validity guard instead of deleting twice.
                    this.myApontamento = null;
                    return null;
                }
                catch
                {
                    // A transaction the caller owns is left for the caller to roll back; the
                    // exception always propagates.
                    if (bTransacao)
                        this.myConexao.Transacao_Rollback();
                    throw;
                }
            }
        }
    }
}
