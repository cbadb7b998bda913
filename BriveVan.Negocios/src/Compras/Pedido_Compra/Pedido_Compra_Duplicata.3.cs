/*
 * Marks the row as new by setting state Inserido and ID int.MinValue, so Salvar inserts it and
 * never deletes it.
 */
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Duplicata : ClasseBaseConexao
  {
    public void Duplicar()
    {
      this.myCarregando = true;
      this.CRUD_Situacao = eCRUD_Situacao.Inserido;
      this.GridCol_ID = int.MinValue;
      this.myCarregando = false;
    }
  }
}
