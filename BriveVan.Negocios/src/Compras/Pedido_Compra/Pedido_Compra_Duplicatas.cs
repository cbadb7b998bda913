/*
 * Holds the installment rows of one purchase order together with the order they belong to. Both
 * lists start empty at construction, so Salvar and Excluir can run before any Carregar. Itens
 * raises PropertyChanged when replaced through its setter. NotifyPropertyChanged is public, so
 * outside code can raise the event too.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Duplicatas : ClasseBaseConexao, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public clsPedido_Compra Pedido_Compra { get; set; }

    /// <summary>
    /// Rows removed by Excluir. They are deleted from the database only by Salvar, and Duplicar
    /// clears this list.
    /// </summary>
    private List<Pedido_Compra_Duplicata> myItens_Excluidos = new List<Pedido_Compra_Duplicata>();

    private List<Pedido_Compra_Duplicata> myItens = new List<Pedido_Compra_Duplicata>();
    public List<Pedido_Compra_Duplicata> Itens 
    { 
      get => myItens;
      private set
      {
        myItens = value;
        NotifyPropertyChanged();
      }
    }

    public Pedido_Compra_Duplicatas(clsSessao objSessao) : base(objSessao)
    {
    }

    public Pedido_Compra_Duplicatas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Pedido_Compra_Duplicatas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
  }
}
