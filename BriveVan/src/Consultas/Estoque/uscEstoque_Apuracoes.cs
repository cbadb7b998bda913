// Written from its caller: frmConsultas names it ("E10.1 - Listagem de Origem de Lotes, Corridas ou Números de Série"); no part
// holds it. Its grid and data come from clsUscEstoque_Apuracoes_Origem_Lotes_10_1, which takes no filter.
namespace BriveVan.Consultas.Estoque
{
    public class uscEstoque_Apuracoes : uscConsulta_Apuracoes
    {
        private readonly clsUscEstoque_Apuracoes_Origem_Lotes_10_1 objOrigem_Lotes;

        public uscEstoque_Apuracoes() : base(false)
        {
            objOrigem_Lotes = new clsUscEstoque_Apuracoes_Origem_Lotes_10_1(gridControl_Consulta);
        }

        public override void Atualizar_Grid()
        {
            objOrigem_Lotes.Processar();
        }
    }
}
