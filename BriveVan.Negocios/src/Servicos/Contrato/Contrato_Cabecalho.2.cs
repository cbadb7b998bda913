/*
 * Holds one contract header for a screen and raises PropertyChanged when the contract object is
 * replaced or reloaded. Novo creates an empty contract, while Carregar builds a new contract from
 * the given one's ID, loads it and its customer, then detaches it from the connection.
 */
using System;
using CALTARIX;
using System.Runtime.CompilerServices;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Cabecalho : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region Eventos

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion Eventos

        #region Atributos

        private clsContrato myContrato;

        #endregion Atributos

        #region Propriedades

        public clsContrato Contrato
        {
            get { return myContrato; }
            // Raises PropertyChanged under the name "Contrato", filled in by CallerMemberName.
            private set { myContrato = value; NotifyPropertyChanged(); }
        }

        #endregion Propriedades

        #region Construtores

        public Contrato_Cabecalho(clsSessao objSessao) : base(objSessao)
        {

        }

        public Contrato_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Contrato_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion Construtores

        #region Funções e rotinas
        
        public void Novo()
        {
            // Uses the global current session, not the session passed to the constructor.
            Contrato = new clsContrato(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        public void Carregar(clsContrato objContrato)
        {
            // Writes the field directly and notifies only once at the end, after loading finishes.
            myContrato = new clsContrato(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // Only the ID is taken from the argument; the argument itself is not changed, and
            // every other value comes from the database load.
            myContrato.ID = objContrato.ID;
            myContrato.Carregar();
            var customer = myContrato.Cliente; // carrega o virtual...
            myContrato.Conexao = null; // limpa a conexão do contrato
            NotifyPropertyChanged(nameof(Contrato));
        }
        
        #endregion Funções e rotinas
    }
}
