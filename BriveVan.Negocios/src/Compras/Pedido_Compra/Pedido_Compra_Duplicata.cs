/*
 * Represents one installment row of a purchase order: days, percentage and payment type, plus a
 * CRUD state that tells Pedido_Compra_Duplicatas.Salvar whether to insert, update or skip it. The
 * grid columns have private setters and change only through the Carregar and Duplicar methods.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Duplicata : ClasseBaseConexao, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public enum eCRUD_Situacao
    {
      Indefinido = 0,
      Carregado = 1,
      Alterado = 2,
      Excluido = 3,
      Inserido = 4
    }

    private bool myCarregando;
    private eCRUD_Situacao myCRUD_Situacao = eCRUD_Situacao.Indefinido;
    public eCRUD_Situacao CRUD_Situacao
    {
      get => myCRUD_Situacao;
      set
      {
        // Once a row is Inserido, its state can no longer change. For example, a row added with
        // Inserido and later set to Alterado stays Inserido and is inserted, not updated.
        if (myCRUD_Situacao != eCRUD_Situacao.Inserido)
        {
          myCRUD_Situacao = value;
          NotifyPropertyChanged();
        }
      }
    }

    private clsPedido_Compra_Duplicata myDuplicata;
    public clsPedido_Compra_Duplicata Item { get => myDuplicata; private set { myDuplicata = value; NotifyPropertyChanged(); } }

    /// <summary>
    /// int.MinValue here marks a row that has no database record.
    /// </summary>
    public int GridCol_ID { get; private set; }
    public int GridCol_Dias { get; private set;}
    public decimal GridCol_Percentual { get; private set; }
    public string GridCol_Acpa_Pkey { get; private set; }
    public string GridCol_Tipo_Pagamento { get; private set; }

    public Pedido_Compra_Duplicata(clsSessao objSessao) : base(objSessao)
    {
    }

    public Pedido_Compra_Duplicata(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Pedido_Compra_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
  }
}
