/*
 * Keeps the contract shown in a header and notifies bound listeners through INotifyPropertyChanged
 * when it is replaced. Novo swaps in an empty contract through the property setter. Carregar
 * builds a fresh instance from another contract's ID, loads it, and detaches its connection before
 * announcing the change.
 */
using System;

using System.ComponentModel;
using System.Runtime.CompilerServices;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the Contrato setter raises the
        /// event for "Contrato".
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Atributos

        private clsContrato myContrato;
        public clsContrato Contrato { get { return this.myContrato; } private set { this.myContrato = value; this.NotifyPropertyChanged(); } }

        #endregion

        #region Construtor

        public Contrato_Cabecalho(clsSessao objSessao) : base(objSessao) { }
        public Contrato_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Contrato_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Sets the property, so PropertyChanged is raised for Contrato. The session comes
        /// from GlobalUtil, not from the constructor argument.
        /// </summary>
        public void Novo()
        {
            this.Contrato = new clsContrato(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
        }

        public void Carregar(clsContrato objContrato)
        {
            // Only the ID is taken from the argument; all other values come from Carregar on the
            // new instance, which uses this object's connection.
            this.myContrato = new clsContrato(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myContrato.ID = objContrato.ID;
            this.myContrato.Carregar();
            _ = this.myContrato.Cliente;
            // Cliente is read above while the connection is still assigned. The field was written
            // directly, bypassing the setter, so the change is announced explicitly.
            this.myContrato.Conexao = null;
            this.NotifyPropertyChanged(nameof(Contrato));
        }
        #endregion
    }
}
