/*
 * Loads the header of one purchase requisition by reading it again by ID on this object's own
 * connection, and exposes it as Requisicao. Closing that connection is left to the caller, as
 * Requisicao_Compra does after calling Carregar.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    public class Requisicao_Compra_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private clsRequisicao_Compra myRequisicao = null;
        public clsRequisicao_Compra Requisicao { get => myRequisicao;
                                                 private set 
                                                 { 
                                                   myRequisicao = value; 
                                                   NotifyPropertyChanged(); 
                                                 }
                                               }

        public Requisicao_Compra_Cabecalho(clsSessao objSessao) : base(objSessao)
        {

        }

        public Requisicao_Compra_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Requisicao_Compra_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Writes the field, not the property, so no PropertyChanged is raised here. Only the
        /// argument's ID is used, and a failed load throws.
        /// </summary>
        public void Carregar(clsRequisicao_Compra objRequisicao)
        {

          myRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, myConexao);
          myRequisicao.ID = objRequisicao.ID;

          myRequisicao.Carregar();

          var Produto = myRequisicao.Produto;

        }

    }
}
