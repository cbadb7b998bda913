using DevExpress.XtraGrid.Columns;
using BriveVan.Negocios.Gerador_Produto;

namespace BriveVan.Utilitario.Gerador_Produto
{
    /// <summary>
    /// Editor of a related-product attribute in the product generator wizard: the products the generator allows at this
    /// step, with unit and physical stock; chosen and confirmed as in the list editor.
    /// </summary>
    public class uscGerador_Produto_Atributo_Produto : uscGerador_Produto_Atributo_Listagem
    {
        public uscGerador_Produto_Atributo_Produto(Negocios.Gerador_Produto.Gerador gerador) : base(gerador)
        {
        }

        protected override GridColumn[] Criar_Colunas()
        {
            return new GridColumn[]
            {
                new GridColumn { FieldName = nameof(Gerador_Atributo.ValorAtributo.GridCol_Codigo), Caption = "Código", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = nameof(Gerador_Atributo.ValorAtributo.GridCol_Descricao), Caption = "Descrição", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = nameof(Gerador_Atributo.ValorAtributo.GridCol_UN), Caption = "UN", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = nameof(Gerador_Atributo.ValorAtributo.GridCol_Saldo_Fisico), Caption = "Saldo Físico", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = nameof(Gerador_Atributo.ValorAtributo.GridCol_Observacoes), Caption = "Observações", Visible = true, VisibleIndex = 4 }
            };
        }
    }
}
