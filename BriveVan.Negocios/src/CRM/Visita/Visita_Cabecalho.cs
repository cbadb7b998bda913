/*
 * Loads the visit shown as a visit header, using the connection supplied through the base class.
 * Carregar always replaces the held visit with a new instance on that connection, and loads it
 * only when the given visit has an ID.
 */
using System.ComponentModel;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.CRM.Visita
{
    public class Visita_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Variáveis privadas

        private clsVisita myVisita;

        #endregion

        #region Propriedades

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public clsVisita Visita
        {
            get
            {
                return myVisita;
            }
            private set
            {
                myVisita = value;
                NotifyPropertyChanged("Visita");
            }
        }

        #endregion

        #region Construtores

        public Visita_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }

        public Visita_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Visita_Cabecalho(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        public void Carregar(clsVisita objVisita)
        {
            // Replaced even when the ID is blank, which leaves an empty, unloaded visit. The field
            // is written directly, so no "Visita" notification fires.
            this.myVisita = new clsVisita(GlobalUtil.Sessao.Sessao_Atual, myConexao);

            if (!objVisita.ID.IsNullOrWhiteSpace())
            {
                this.myVisita.ID = objVisita.ID;
                this.myVisita.Carregar();

                // Reads Cliente and discards it so the getter runs now, while this connection is
                // still open; Visita.Carregar closes the connection right after this method
                // returns.
                _ = this.myVisita.Cliente;
            }
        }

        #endregion
    }
}
