/*
 * Wraps one clsApontamento record with its session and connection, and deletes it with an audit
 * event. One constructor reloads the record by ID from a given instance; the other starts from an
 * empty one. Excluir refuses an unloaded record, then logs the event and deletes inside a
 * transaction that it opens only when none is active. After a successful delete it drops the
 * record, so OP becomes null.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Producao.Apontamento
{
    public class Apontamento : ClasseBaseConexao
    {
        private clsApontamento myApontamento;

        public clsApontamento OP { get => myApontamento; }

        public Apontamento(clsSessao objSessao, ConexaoSqlClient objConexao, clsApontamento Apontamento) : base(objSessao, objConexao)
        {
            // Only the ID is taken from the argument; all other fields come from Carregar, so
            // unsaved changes on the passed object are ignored.
            myApontamento = new clsApontamento(mySessao, myConexao)
            {
                ID = Apontamento.ID

            };
            myApontamento.Carregar();
        }
        public Apontamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            myApontamento = new clsApontamento(mySessao, myConexao);
        }

        public Exception Excluir(string sLog_Fonte = "")
        {
            if (myApontamento == null || !myApontamento.Carregado)
            {
                return new Exception("Nao é possível excluir. Apontamento inválido ou inexistente.");
            }
            // Records that this method opened the transaction, so it commits or rolls back only
            // its own and leaves a caller's transaction for the caller to finish.
            bool bLocal = false;
            try
            {
                if (!myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Begin();
                    bLocal = true;
                }

                // Log.
                string sChave = string.Empty;
                // int.MinValue means no production order. The key then falls back to the
                // programming's order number, then to the internal service order document, and
                // otherwise stays empty.
                if (myApontamento.Ordem_Producao_ID != int.MinValue) sChave = myApontamento.Ordem_Producao.Numero;
                else if (!myApontamento.Ordem_Producao_Programacao_ID.IsNullOrWhiteSpace()) sChave = myApontamento.Ordem_Producao_Programacao.Ordem_Producao.Numero;
                else if (!myApontamento.OS_Interna_ID.IsNullOrWhiteSpace()) sChave = myApontamento.OS_Interna.Documento;

                // The event is written before the delete and on the same connection, so when the
                // transaction is local a failing delete rolls the event back too.
                GlobalUtil.Seguranca.Registrar_Evento(
                    myConexao,
                    eEventos.Apontamento_Excluir,
                    sLog_Fonte,
                    sChave,
                    myApontamento.ID,
                    string.Empty,
                    (List<clsRestricoes_Item>)null,
                    new KeyValuePair<string, string>("Sequ", myApontamento.Sequencia_Rota.ToString()),
                    new KeyValuePair<string, string>("Data", myApontamento.Data_Apotamento.ToString()),
                    new KeyValuePair<string, string>("Atividade", myApontamento.Operacao_Fabril != null ? myApontamento.Operacao_Fabril.Nome : ""),
                    new KeyValuePair<string, string>("Operador", myApontamento.Operador != null ? myApontamento.Operador.Apelido : "")
                    );

                myApontamento.Excluir();

                if (bLocal) myConexao.Transacao_Commit(false);

                // Clearing the field makes OP return null, and a repeated Excluir returns the
                // invalid-record exception instead of deleting twice.
                myApontamento = null;
                return null;
            }
            catch
            {
                if (bLocal) myConexao.Transacao_Rollback();
                throw;
            }
        }



    }
}
