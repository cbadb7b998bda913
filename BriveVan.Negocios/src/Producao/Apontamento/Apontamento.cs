/*
 * Deletes one apontamento record and writes an audit event for it, both through the session and
 * connection given to the constructor. The first constructor takes only the ID from the object
 * passed in and loads a fresh copy by that ID. The second constructor leaves the record unloaded.
 * Excluir checks that the record is loaded, opens a transaction only when none is active, logs the
 * event, deletes the record, then commits its own transaction and drops the reference.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;

namespace BriveVan.Negocios.Producao.Apontamento
{
    public class Apontamento : ClasseBaseConexao
    {
        private clsApontamento myApontamento;
        /// <summary>
        /// Exposes the wrapped record; after a successful Excluir it returns null.
        /// </summary>
        public clsApontamento OP { get { return myApontamento; } }

        /// <summary>
        /// Other values set on the Apontamento argument are not carried over, because the record is
        /// reloaded from its ID.
        /// </summary>
        public Apontamento(clsSessao objSessao, ConexaoSqlClient objConexao, clsApontamento Apontamento) : base(objSessao, objConexao)
        {
            this.myApontamento = new clsApontamento(this.mySessao, this.myConexao);
            this.myApontamento.ID = Apontamento.ID;
            this.myApontamento.Carregar();
        }

        /// <summary>
        /// Until the record is loaded, Excluir on an object built this way returns the
        /// invalid-record exception.
        /// </summary>
        public Apontamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            this.myApontamento = new clsApontamento(this.mySessao, this.myConexao);
        }

        /// <summary>
        /// An invalid record comes back as a returned exception, and null means success; failures
        /// during the delete are rethrown after any rollback this call owns.
        /// </summary>
        public System.Exception Excluir(string sLog_Fonte = "")
        {
            // valida existencia do valor a ser excluido
            if (myApontamento == null || !myApontamento.Carregado)
            {
                return new System.Exception("Nao é possível excluir. Apontamento inválido ou inexistente.");
            }

            // True only when this call began the transaction, so commit and rollback never touch a
            // caller's transaction.
            bool bTransacao = false;

            try
            {
                if (!myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;
                }

                // Log
                string sAux = string.Empty;
                // The log reference is taken from the first link present: the production order,
                // then the order reached through the schedule entry, then the internal work order
                // document, otherwise empty. Ordem_Producao_ID uses Int32.MinValue as unset, while
                // the other two IDs are strings tested for blank.
                if (myApontamento.Ordem_Producao_ID != System.Int32.MinValue)
                {
                    sAux = myApontamento.Ordem_Producao.Numero;
                }
                else if (!myApontamento.Ordem_Producao_Programacao_ID.IsNullOrWhiteSpace())
                {
                    sAux = myApontamento.Ordem_Producao_Programacao.Ordem_Producao.Numero;
                }
                else if (!myApontamento.OS_Interna_ID.IsNullOrWhiteSpace())
                {
                    sAux = myApontamento.OS_Interna.Documento;
                }
                // The event is written before the delete so the record's values can still be read,
                // and it goes through the same connection inside the open transaction.
                GlobalUtil.Seguranca.Registrar_Evento(this.myConexao, BriveVan.Objetos.Eventos.eEventos.Apontamento_Excluir, sLog_Fonte, sAux, myApontamento.ID, string.Empty, (System.Collections.Generic.List<clsRestricoes_Item>)null,
                    new System.Collections.Generic.KeyValuePair<string, string>("Sequ", myApontamento.Sequencia_Rota.ToString()),
                    new System.Collections.Generic.KeyValuePair<string, string>("Data", myApontamento.Data_Apotamento.ToString()),
                    new System.Collections.Generic.KeyValuePair<string, string>("Atividade", myApontamento.Operacao_Fabril != null ? myApontamento.Operacao_Fabril.Nome : ""),
                    new System.Collections.Generic.KeyValuePair<string, string>("Operador", myApontamento.Operador != null ? myApontamento.Operador.Apelido : ""));

                myApontamento.Excluir();

                if (bTransacao)
                {
                    myConexao.Transacao_Commit(false);
                }

                // Clearing the reference makes a repeated Excluir return the invalid-record
                // exception instead of deleting twice.
                myApontamento = null;

                return null;
            }
            catch
            {
                if (bTransacao)
                {
                    myConexao.Transacao_Rollback();
                }

                throw;
            }
        }
    }
}
