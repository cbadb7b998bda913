using System.Reflection;
using BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The registers (Cadastros): the destinations list of a sales-order item position
    /// (uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda, docked by frmPosicao_Item_Pedido_Venda_Destinos) keeps each
    /// destination once, whatever the case of its key, and removes it by key in any case.
    /// </summary>
    public class G18Tests
    {
        static clsPosicao_Item_Pedido_Venda Posicao(string sID, string sNome)
        {
            return new clsPosicao_Item_Pedido_Venda((clsSessao)null) { ID = sID, Nome = sNome };
        }

        [Fact]
        public void Destinos_guardam_cada_posicao_uma_vez_e_removem_pela_chave_em_qualquer_caixa()
        {
            using (var usc = new uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda())
            {
                usc.Adicionar(Posicao("ab1", "Separado"));
                usc.Adicionar(Posicao("AB1", "Repetido"));
                usc.Adicionar(Posicao("c2", "Faturado"));

                Assert.Equal(2, usc.Itens.Count);
                Assert.Equal("Separado", usc.Itens[0].Nome);

                typeof(uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda)
                    .GetMethod("Remover", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(usc, new object[] { "C2" });

                Assert.Single(usc.Itens);
                Assert.Equal("ab1", usc.Itens[0].ID);
            }
        }
    }
}
