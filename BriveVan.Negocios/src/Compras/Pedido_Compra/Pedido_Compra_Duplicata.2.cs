/*
 * Fills one installment row's grid columns either from a database row or from an existing
 * installment object. myCarregando is true only while the columns are being filled. Each overload
 * sets the row's state to Carregado. The state setter ignores that change for a row already marked
 * Inserido.
 */
using System;
using System.Data;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Duplicata : ClasseBaseConexao
  {
    public void Carregar(DataRow dr)
    {
      this.myCarregando = true;
      this.myDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
      this.CRUD_Situacao = eCRUD_Situacao.Carregado;
      // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so buytp_id, buytp_dias and
      // buytp_perc must be non-null in the result.
      this.GridCol_ID = Convert.ToInt32(dr["buytp_id"]);
      this.GridCol_Dias = Convert.ToInt32(dr["buytp_dias"]);
      this.GridCol_Percentual = Convert.ToDecimal(dr["buytp_perc"]);
      this.GridCol_Acpa_Pkey = dr["buytp_acpa_fkey"].ToString();
      this.GridCol_Tipo_Pagamento = dr["acpa_nome"].ToString();
      this.myCarregando = false;
    }

    public void Carregar(clsPedido_Compra_Duplicata Item)
    {
      this.myCarregando = true;
      this.myDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
      this.myDuplicata = Item;
      this.CRUD_Situacao = eCRUD_Situacao.Carregado;
      this.GridCol_ID = Item.ID;
      this.GridCol_Dias = Item.Dias;
      this.GridCol_Percentual = Item.Percentual;
      this.GridCol_Acpa_Pkey = Item.Tipo_Pagamento_ID;
      // Item.Tipo_Pagamento must be non-null here, or this line throws.
      this.GridCol_Tipo_Pagamento = Item.Tipo_Pagamento.Nome;
      this.myCarregando = false;
    }
  }
}
