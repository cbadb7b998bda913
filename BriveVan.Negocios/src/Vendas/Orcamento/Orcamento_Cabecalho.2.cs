/*
 * Holds the budget header being edited and prepares it as a new budget, as a copy of the current
 * one, or loaded from the database through the shared connection.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private clsOrcamento myOrcamento;

        public clsOrcamento Orcamento
        {
            get { return myOrcamento; }
            set { myOrcamento = value; this.NotifyPropertyChanged(); }
        }

        #region ClsBaseConexao

        public Orcamento_Cabecalho(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Funções

        /// <summary>
        /// Assigns the field directly, so no PropertyChanged is raised for Orcamento.
        /// </summary>
        public void Novo()
        {
            myOrcamento = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        /// <summary>
        /// Turns the current budget into an unsaved copy: the ID becomes Int32.MinValue, the same
        /// marker Carregar treats as no record, the key and number are emptied, and the issue date
        /// is the server's current date from a short-lived connection.
        /// </summary>
        public void Duplicar()
        {
            myOrcamento.ID = Int32.MinValue;
            myOrcamento.Pkey = string.Empty;
            myOrcamento.Numero = string.Empty;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            myOrcamento.Data_Emissao = objConexao.Pegar_Data_Servidor();
            objConexao.Fechar();

        }

        public void Carregar(clsOrcamento objOrcamento)
        {
            // Always starts from a fresh object; a budget whose ID is Int32.MinValue is left empty
            // instead of being loaded.
            this.myOrcamento = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            if (objOrcamento.ID != Int32.MinValue)
            {
                this.myOrcamento.ID = objOrcamento.ID;
                this.myOrcamento.Carregar();
                // Each related property is read and the value discarded so that its getter runs
                // now, while this instance's connection is in use.
                _ = this.myOrcamento.Cliente;
                _ = this.myOrcamento.Vendedor_1;
                _ = this.myOrcamento.Vendedor_2;
                _ = this.myOrcamento.Vendedor_3;
                _ = this.myOrcamento.Vendedor_4;
                _ = this.myOrcamento.Condicao_Pagamento;
            }
        }

        #endregion
    }
}
