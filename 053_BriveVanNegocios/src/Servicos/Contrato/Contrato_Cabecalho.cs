/*
 * Holds the contract record behind a contract's header and raises PropertyChanged when it changes.
 * The record is either a blank one from Novo or one read from the database by Carregar.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private clsContrato myContrato;
        public clsContrato Contrato
        {
            get { return myContrato; }
            private set
            {
                myContrato = value;
                NotifyPropertyChanged();
            }
        }

        public Contrato_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Contrato_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Contrato_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }

        public void Novo()
        {
            Contrato = new clsContrato(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        /// <summary>
        /// Loads into a new object that carries only the source's ID, using this object's
        /// connection, then detaches the connection from the loaded contract. The notification is
        /// raised by hand because the field is set directly.
        /// </summary>
        public void Carregar(clsContrato objContrato)
        {
            myContrato = new clsContrato(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myContrato.ID = objContrato.ID;
            myContrato.Carregar();

            var Cliente = myContrato.Cliente;

            myContrato.Conexao = null;
            NotifyPropertyChanged(nameof(Contrato));
        }
    }
}
