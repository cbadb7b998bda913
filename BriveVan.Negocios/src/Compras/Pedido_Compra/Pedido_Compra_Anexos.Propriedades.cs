/*
 * Holds the list of attachments loaded for a purchase order and raises PropertyChanged when the
 * list is replaced through the Anexos property. Only this class can set Anexos. Carregar assigns
 * the myAnexos field directly, so that load raises no notification. The constructors pass the
 * session, and a connection string or a connection, to the base class.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Anexos : ClasseBaseConexao, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private List<clsPedido_Compra_Anexo> myAnexos;
    public List<clsPedido_Compra_Anexo> Anexos
    {
      get => myAnexos;
      private set
      {
        myAnexos = value;
        NotifyPropertyChanged();
      }
    }

    public Pedido_Compra_Anexos(clsSessao objSessao) : base(objSessao)
    {
    }

    public Pedido_Compra_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Pedido_Compra_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
  }
}
