/*
 * Holds the purchase order whose header is being edited and raises PropertyChanged when Pedido is
 * assigned through its setter. Novo and Carregar write the myPedido field directly, so they raise
 * no notification. The constructors pass the session, and a connection string or a connection, to
 * the base class.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private clsPedido_Compra myPedido;
    public clsPedido_Compra Pedido
    {
      get => myPedido;
      set
      {
        myPedido = value;
        NotifyPropertyChanged();
      }
    }

    public Pedido_Compra_Cabecalho(clsSessao objSessao) : base(objSessao)
    {
    }

    public Pedido_Compra_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Pedido_Compra_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
  }
}
