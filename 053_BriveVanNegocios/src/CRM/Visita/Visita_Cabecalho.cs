/*
 * Loads the header record of one visit through the connection inherited from ClasseBaseConexao.
 * Visita calls Carregar and then closes that connection itself.
 */
using EVRANO;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.CRM.Visita
{
    public class Visita_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        private clsVisita myVisita;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public clsVisita Visita
        {
            get { return myVisita; }
            private set { myVisita = value; NotifyPropertyChanged(); }
        }

        public Visita_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }

        public Visita_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Visita_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Always replaces the held visit with a new record. When the given ID is null or
        /// whitespace, that record stays unloaded instead of failing. The field is set directly, so
        /// no PropertyChanged is raised.
        /// </summary>
        public void Carregar(clsVisita objVisita)
        {
            myVisita = new clsVisita(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            if (!objVisita.ID.IsNullOrWhiteSpace())
            {
                myVisita.ID = objVisita.ID;
                myVisita.Carregar();
                // The value is discarded; the read matters only for what the Cliente getter does,
                // and it runs while myConexao is still open.
                var x = myVisita.Cliente;
            }
        }
    }
}
