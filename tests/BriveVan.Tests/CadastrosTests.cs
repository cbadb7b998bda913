using System.Reflection;
using System;
using System.Linq;
using System.Runtime.Serialization;
using BriveVan.Cadastros.Compras.Manutencao_Fornecedores;
using BriveVan.Cadastros.Vendas.Manutencao_Clientes;
using BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The registers (Cadastros): the destinations list of a sales-order item position
    /// (uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda, docked by frmPosicao_Item_Pedido_Venda_Destinos) keeps each
    /// destination once, whatever the case of its key, and removes it by key in any case. The customers' shared filter
    /// (uscManutencao_Clientes_Filtro) always sends its two parameters and tells the views whether one narrows the list, which
    /// is what makes them ask before loading every customer. The supplier's fixed data (uscCad_Fornecedor_Fixo) asks for the
    /// IE of a company only.
    /// </summary>
    public class CadastrosTests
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

        [Fact]
        public void Filtro_de_clientes_envia_sempre_os_parametros_e_so_vazio_pede_confirmacao()
        {
            using (var usc = new uscManutencao_Clientes_Filtro())
            {
                var objSP = usc.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Clientes_Movimento_Atualizar_Grid", out bool bFiltro);

                Assert.False(bFiltro);
                Assert.Equal(new[] { "@Cust_Pkey_IN", "@Cliente_Sell_Pkey_IN" }, objSP.Parametros.Select(p => p.Nome_Parametro).ToArray());
                Assert.All(objSP.Parametros, p => Assert.Equal(DBNull.Value, p.Valor));

                var objClientes = (CALTARIXFiltro_Cliente_Persistencia_Multi)typeof(uscManutencao_Clientes_Filtro)
                    .GetField("caltarixFiltro_Clientes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(usc);
                objClientes.CALTARIX_Adicionar_Valor("000042", "42", "Cliente de teste");

                objSP = usc.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Clientes_Movimento_Atualizar_Grid", out bFiltro);

                Assert.True(bFiltro);
                Assert.Contains("000042", Convert.ToString(objSP.Parametros.Single(p => p.Nome_Parametro == "@Cust_Pkey_IN").Valor));
                Assert.Equal(DBNull.Value, objSP.Parametros.Single(p => p.Nome_Parametro == "@Cliente_Sell_Pkey_IN").Valor);
            }
        }

        static object Campo(object objDono, string sNome)
        {
            return objDono.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objDono);
        }

        [Fact]
        public void Fornecedor_pede_IE_so_de_pessoa_juridica()
        {
            // The constructor ends in the combos' and parameters' connection, which has no server here: it runs on an
            // uninitialised panel up to that connection, and by then the designer's controls and the handlers are in place.
            var usc = (uscCad_Fornecedor_Fixo)FormatterServices.GetUninitializedObject(typeof(uscCad_Fornecedor_Fixo));
            Assert.ThrowsAny<Exception>(() => typeof(uscCad_Fornecedor_Fixo).GetConstructor(Type.EmptyTypes).Invoke(usc, null));
            using (usc)
            {
                typeof(uscCad_Fornecedor_Fixo).GetField("myTipo_Fornecedor", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(usc, new clsTipo_Fornecedor((clsSessao)null) { Obrigatorio_Ie_Rg = true });
                var objValidacao = (BriveVan.Componentes.CALTARIXValidacao)Campo(usc, "caltarixValidacao");
                var objPessoa = (DevExpress.XtraEditors.RadioGroup)Campo(usc, "radioGroup_Pessoa");
                var objIE = (System.Windows.Forms.Control)Campo(usc, "textEdit_IE");

                objPessoa.EditValue = "JURIDICA";
                Assert.NotNull(objValidacao.CALTARIX_Pegar_Controle_Validado(objIE));

                objPessoa.EditValue = "FISICA";
                Assert.Null(objValidacao.CALTARIX_Pegar_Controle_Validado(objIE));
            }
        }
    }
}
