/*
 * Holds a budget's header as a single clsOrcamento, built on the connection supplied by the base
 * class. Novo gives a blank header, Carregar loads it by ID, and Duplicar turns it into an unsaved
 * copy. The owning Orcamento calls these methods and lends or removes the connection around them.
 */
using EVRANO;
using BriveVan.Objetos;
using BriveVan.Global;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Events
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Novo and Carregar replace this field directly and so raise no PropertyChanged; only the
        /// setter does.
        /// </summary>
        private clsOrcamento myOrcamento;
        public clsOrcamento Orcamento
        {
            get { return myOrcamento; }
            set
            {
                myOrcamento = value;
                NotifyPropertyChanged();
            }
        }

        public Orcamento_Cabecalho(clsSessao objSessao) : base(objSessao) { }

        public Orcamento_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Orcamento_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Novo()
        {
            myOrcamento = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        /// <summary>
        /// Setting the ID to Int32.MinValue and the number to empty makes the owner's Salvar treat
        /// the header as new and give it a fresh number. The issue date is taken from the database
        /// server through a short-lived connection of its own.
        /// </summary>
        public void Duplicar()
        {
            this.Orcamento.ID = Int32.MinValue;
            this.Orcamento.Pkey = String.Empty;
            this.Orcamento.Numero = String.Empty;
            var _myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            myOrcamento.Data_Emissao = _myConexao.Pegar_Data_Servidor();
            _myConexao.Fechar();
        }

        public void Carregar(clsOrcamento objOrcamento)
        {
            myOrcamento = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // With ID Int32.MinValue the header stays blank. Otherwise it is loaded, and its
            // customer, sellers and payment terms are read while the header's connection is still
            // attached.
            if (objOrcamento.ID != Int32.MinValue)
            {
                this.myOrcamento.ID = objOrcamento.ID;
                this.myOrcamento.Carregar();
                clsCliente cliente = this.myOrcamento.Cliente;
                clsVendedor vendedor_1 = this.myOrcamento.Vendedor_1;
                clsVendedor vendedor_2 = this.myOrcamento.Vendedor_2;
                clsVendedor vendedor_3 = this.myOrcamento.Vendedor_3;
                clsVendedor vendedor_4 = this.myOrcamento.Vendedor_4;
                clsCondicao_Pagamento condicao_pagamento = this.myOrcamento.Condicao_Pagamento;
            }
        }
    }
}
