/*
 * Holds the participants of one budget. Carregar fills the list through a stored procedure keyed
 * by the budget Pkey, reading that Pkey by ID first when it is missing. Adicionar and Remover
 * change memory only. Salvar replaces the stored set entirely, deleting every participant of the
 * budget and inserting each one in the current list, so no per-participant change tracking is
 * needed. Carregar and Salvar return the caught exception, or null on success, instead of
 * throwing.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Participantes : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public clsOrcamento Orcamento { get; set; }
        /// <summary>
        /// Lista com os participantes cadastrados
        /// </summary>
        public List<Orcamento_Participante> Participantes
        {
            get { return myParticipantes; }
            private set
            {
                myParticipantes = value;
                NotifyPropertyChanged();
            }
        }
        private List<Orcamento_Participante> myParticipantes = new List<Orcamento_Participante>();

        public Orcamento_Participantes(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Participantes(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Participantes(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public Exception Carregar(clsOrcamento objOrcamento)
        {
            try
            {
                myParticipantes = new List<Orcamento_Participante>();
                Orcamento = objOrcamento;

                // The procedure needs the GUID Pkey, so a budget known only by ID has it looked up
                // first; a Pkey that is not a GUID makes Guid.Parse throw, and that exception is
                // returned.
                if (Orcamento.Pkey.IsNullOrWhiteSpace())
                {
                    clsOrcamento objOrcamento_Tmp = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao) { ID = Orcamento.ID };
                    objOrcamento_Tmp.Carregar_Atributo(objOrcamento_Tmp, "Pkey");
                    Orcamento.Pkey = objOrcamento_Tmp.Pkey;
                }

                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Orcamento_Participantes_Carregar");
                SP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrcamento.Pkey), false);

                myConexao.Carregar_Stored_Procedure(SP);
                foreach (System.Data.DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    Orcamento_Participante objOrcamento_Participante = new Orcamento_Participante(GlobalUtil.Sessao.Sessao_Atual);
                    objOrcamento_Participante.Carregar(dr);
                    myParticipantes.Add(objOrcamento_Participante);
                }
                NotifyPropertyChanged("Participantes");
                return null;
            }
            catch (Exception objException) { return objException; }
        }

        /// <summary>
        /// Adiciona um participante ao orçamento
        /// </summary>
        public void Adicionar(clsOrcamento_Participante objParticipante)
        {
            // The new wrapper has empty display texts until the participants are reloaded.
            Orcamento_Participante objParticipante_Novo = new Orcamento_Participante(GlobalUtil.Sessao.Sessao_Atual);
            objParticipante_Novo.Carregar(objParticipante);

            myParticipantes.Add(objParticipante_Novo);
            NotifyPropertyChanged("Participantes");
        }

        public void Remover(Orcamento_Participante item)
        {
            // Nothing is deleted here; the participant disappears from the database at the next
            // Salvar, because it is not inserted again.
            myParticipantes.Remove(item);
            NotifyPropertyChanged("Participantes");
        }

        public Exception Salvar()
        {
            try
            {
                // Orcamento must already be set, since its Pkey selects the rows to delete. Every
                // participant, including loaded ones, is inserted again with this object's
                // connection and budget; if an insert fails, the exception is returned and later
                // participants are not inserted.
                clsOrcamento_Participante.Excluir_Por_Orcamento(myConexao, Orcamento.Pkey);
                foreach (Orcamento_Participante objParticipanteAtual in myParticipantes)
                {
                    clsOrcamento_Participante objParticipanteBanco = objParticipanteAtual.Item;
                    objParticipanteBanco.Conexao = myConexao;
                    objParticipanteBanco.Orcamento = Orcamento;
                    objParticipanteBanco.Inserir();
                }

                return null;
            }
            catch (Exception objExcecao) { return objExcecao; }
        }
    }
}
