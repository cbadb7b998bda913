/*
 * Builds a six-column table and fills it from the product's bill of materials when the product has
 * a key for one. It then binds the table to the inherited list grid.
 */
using System.Data;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Ficha técnica" consultation of the product register: the items of the product's bill of materials
    /// (clsProduto.Prod_Prmo_Fkey, read through clsProduto_Ficha_Tecnica). Read only.
    /// </summary>
    public class uscCad_Produto_Ficha_Tecnica : uscCad_Produto_Lista
    {
        public override void Carregar()
        {
            DataTable dtItens = new DataTable("Itens");
            dtItens.Columns.Add("Ordem", typeof(int));
            dtItens.Columns.Add("Produto", typeof(string));
            dtItens.Columns.Add("Quantidade", typeof(decimal));
            dtItens.Columns.Add("Comprimento", typeof(decimal));
            dtItens.Columns.Add("Largura", typeof(decimal));
            dtItens.Columns.Add("Observacoes", typeof(string));
            // A blank or whitespace key skips the database and binds the empty table, so the grid
            // still shows its columns.
            if (!string.IsNullOrWhiteSpace(myProduto.Prod_Prmo_Fkey))
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    clsProduto_Ficha_Tecnica objFicha = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao) { ID = myProduto.Prod_Prmo_Fkey };
                    // When Carregar finds no record the table stays empty. Rows follow the order
                    // of Itens, and the Produto column holds the item's Produto_ID.
                    if (objFicha.Carregar())
                        foreach (clsProduto_Ficha_Tecnica_Item objItem in objFicha.Itens)
                            dtItens.Rows.Add(objItem.Ordem, objItem.Produto_ID, objItem.Quantidade, objItem.Comprimento, objItem.Largura, objItem.Observacoes);
                }
                finally
                {
                    // The connection is closed even when loading throws.
                    objConexao.Fechar();
                }
            }
            gridControl_Lista.DataSource = dtItens;
        }
    }
}
