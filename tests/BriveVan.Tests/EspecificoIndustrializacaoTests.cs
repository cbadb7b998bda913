using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_001;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F016135.C016135_001;
using BriveVan._Especifico.IXTEREL.Industrializacao;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The customer screens' rules that run without the server: the planned unit cost of an industrialisation
    /// process (items sent plus services, a service weighed on the scale costing weight x price per kg) and the
    /// supplier price-sheet layouts picked by their code.
    /// </summary>
    public class EspecificoIndustrializacaoTests
    {
        [Fact]
        public void Industrializacao_Custo_Unitario_Previsto_Soma_Itens_E_Servicos_Com_Custo_Da_Balanca()
        {
            var objProcesso = new clsIndustrializacao(new clsSessao(new clsUsuario()));
            objProcesso.Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado { Quantidade = 3, Custo_Unitario = 50 });
            objProcesso.Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado { Quantidade = 2, Custo_Unitario = 25 });
            // weighed: 10 kg at 5.00 costs 50.00, whatever unit cost was typed before the weight
            var objPesado = new clsIndustrializacao_Servico { Quantidade = 1, Custo_Unitario = 999, Peso = 10, Preco_Kg = 5 };
            objProcesso.Servicos.Add(objPesado);
            objProcesso.Servicos.Add(new clsIndustrializacao_Servico { Quantidade = 1, Custo_Unitario = 30 });

            Assert.True(objPesado.Custo_Calculado);
            Assert.Equal(200m, objProcesso.Custo_Enviado);
            Assert.Equal(80m, objProcesso.Custo_Servicos);
            objProcesso.Quantidade_Prevista = 6;
            Assert.Equal(46.6667m, objProcesso.Custo_Unitario_Previsto);
            objProcesso.Quantidade_Prevista = 0;
            Assert.Equal(0m, objProcesso.Custo_Unitario_Previsto);

            // weight back to zero: the typed cost stands again
            objPesado.Peso = 0;
            Assert.False(objPesado.Custo_Calculado);
            Assert.Equal(1029m, objProcesso.Custo_Servicos);
        }

        [Fact]
        public void Esquema_Escolhido_Pelo_Codigo_Sem_Completar_Zeros()
        {
            Assert.IsType<clsEsquema_C000966_001>(clsEsquema_Fabrica.Criar(" 000966_001 "));
            Assert.IsType<clsEsquema_C016135_001>(clsEsquema_Fabrica.Criar("016135_001"));
            Assert.Null(clsEsquema_Fabrica.Criar("966_001"));
            Assert.Null(clsEsquema_Fabrica.Criar(null));
        }
    }
}
