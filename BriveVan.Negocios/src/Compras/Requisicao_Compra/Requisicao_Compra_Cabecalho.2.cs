/*
 * Holds the header data of one purchase requisition, reloaded as a fresh clsRequisicao_Compra
 * through the connection inherited from ClasseBaseConexao. The caller chooses the connection
 * through a constructor, calls Carregar, then reads Requisicao, and closing the connection
 * afterwards is left to the caller.
 */
using System;
using System.ComponentModel;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Bancario;
using BriveVan.Objetos;
using BriveVan.Objetos.Compras.Requisicao_Compra;
using BriveVan.Objetos.Faturamento.Nota_Fiscal;
using BriveVan.Global;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    public class Requisicao_Compra_Cabecalho : ClasseBaseConexao,INotifyPropertyChanged
    {
        private BriveVan.Objetos.clsRequisicao_Compra myRequisicao;

        // https://docs.microsoft.com/pt-br/dotnet/api/system.componentmodel.inotifypropertychanged?view=netframework-4.8&redirectedfrom=MSDN
        public event PropertyChangedEventHandler PropertyChanged;
        // This method is called by the Set accessor of each property.  
        // The CallerMemberName attribute that is applied to the optional propertyName  
        // parameter causes the property name of the caller to be substituted as an argument.  
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public BriveVan.Objetos.clsRequisicao_Compra Requisicao
        {
            get { return myRequisicao; }
            private set
            {
                myRequisicao = value;
                NotifyPropertyChanged();
            }
        }
        public Requisicao_Compra_Cabecalho(clsSessao objSessao) : base(objSessao) { }
        public Requisicao_Compra_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Requisicao_Compra_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Carregar(clsRequisicao_Compra objRequisicao)
        {
            // Only the ID of the given requisition is used. The header always reloads its own copy
            // on this object's connection, so unsaved changes in the caller's instance are not
            // seen.
            myRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myRequisicao.ID = objRequisicao.ID;
            // Carregar writes the field directly, so loading does not raise the PropertyChanged
            // notification of the Requisicao setter.
            myRequisicao.Carregar();
            clsProduto objProduto = myRequisicao.Produto;
        }
    }
}
