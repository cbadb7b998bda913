/*
 * Holds the header record of one purchase requisition and reloads it from the database by ID over
 * this object's connection. Carregar builds a fresh clsRequisicao_Compra on myConexao instead of
 * reusing the caller's object, so the argument is only read for its ID. The connection stays open
 * after loading, and Requisicao_Compra closes it once the load has finished.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using EVRANO;

using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    public class Requisicao_Compra_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Filled by Carregar through the field, so Carregar itself raises no PropertyChanged.
        /// Requisicao_Compra announces the loaded header afterwards through its own property.
        /// </summary>
        private clsRequisicao_Compra myRequisicao;

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged

        public clsRequisicao_Compra Requisicao
        {
            get { return myRequisicao; }
            private set
            {
                myRequisicao = value;
                NotifyPropertyChanged();
            }
        }

        #region Construtores
        public Requisicao_Compra_Cabecalho(clsSessao objSessao) : base(objSessao) { }
        public Requisicao_Compra_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Requisicao_Compra_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        /// <summary>
        /// Pega da base de dados apenas os cadastros.
        /// </summary>
        public void Carregar(clsRequisicao_Compra objRequisicao)
        {
            // Only the ID is copied from the argument. All other values come from the database
            // through Carregar on this object's connection.
            this.myRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            this.myRequisicao.ID = objRequisicao.ID;
            this.myRequisicao.Carregar();
            clsProduto teste = this.myRequisicao.Produto;
        }
    }
}
