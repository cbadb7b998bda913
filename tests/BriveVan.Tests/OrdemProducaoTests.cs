/*
 * Tests the production screens' panels directly, without their host forms, using in-memory objects
 * built with a null session. A panel is created, given a ribbon page or an object, and its
 * controls or private handlers are then driven, found by name through Controles or reflection. The
 * checks read the result back from the order object, the ribbon's buttons, the grid view or the
 * details panel.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_OP.Ordem_Producao;
using BriveVan.Producao.Picking;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The production order's quality tab (frmOrdem_Producao saves the order object, not the tab): an edit on an
    /// editable tab reaches the order, a read-only tab leaves the order as loaded.
    /// </summary>
    public class OrdemProducaoTests
    {
        static T Controle<T>(Control objPai, string sNome) where T : Control
        {
            // The search goes through all nested children, and Single fails if the name is missing
            // or if more than one control of type T has it.
            return objPai.Controls.Find(sNome, true).OfType<T>().Single();
        }

        [Fact]
        public void Qualidade_Grava_Na_Ordem_Apenas_Quando_Editavel()
        {
            // The order starts as "Visual" with no inspection required, so each change below can
            // be told apart from the loaded values.
            var objOrdem = new Negocios.Producao.OP.Ordem_Producao(new clsOrdem_Producao((clsSessao)null) { Tipo_Inspecao = "Visual", Requer_Inspecao = false });

            var uscEditavel = new uscOrdem_Producao_Qualidade(true);
            uscEditavel.Carregar(objOrdem);
            Assert.Equal("Visual", Controle<TextEdit>(uscEditavel, "textEdit_Tipo_Inspecao").Text);

            Controle<TextEdit>(uscEditavel, "textEdit_Tipo_Inspecao").EditValue = "Dimensional";
            Controle<CheckEdit>(uscEditavel, "checkEdit_Requer_Inspecao").Checked = true;
            // No write-back method is called: the editable tab pushes each edit into the order as
            // the editor changes.
            Assert.Equal("Dimensional", objOrdem.Cabecalho.Ordem_Producao.Tipo_Inspecao);
            Assert.True(objOrdem.Cabecalho.Ordem_Producao.Requer_Inspecao);

            var uscConsulta = new uscOrdem_Producao_Qualidade(false);
            uscConsulta.Carregar(objOrdem);
            // The read-only tab is loaded with the same order, which already holds "Dimensional",
            // so an edit that reached the order would change that value.
            Controle<TextEdit>(uscConsulta, "textEdit_Tipo_Inspecao").EditValue = "Outra";
            Assert.Equal("Dimensional", objOrdem.Cabecalho.Ordem_Producao.Tipo_Inspecao);
        }

        [Fact]
        public void Picking_com_codigo_grande_demais_mostra_a_mensagem_de_identificacao_invalida()
        {
            using (var frm = new frmOP_Picking())
            {
                frm.Show();
                Controle<TextEdit>(frm, "textEdit_Identificacao").Text = "OP 12345678901";
                // The private KeyDown handler is invoked by reflection with a null sender and
                // Enter, as if the user had pressed Enter in the field.
                typeof(frmOP_Picking).GetMethod("TextEdit_Identificacao_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { null, new KeyEventArgs(Keys.Enter) });

                // After the code is refused, the message panel is the only child of the details
                // panel.
                Assert.IsType<uscPicking_Mensagem>(Controle<PanelControl>(frm, "panelControl_Detalhes").Controls.Cast<Control>().Single());
            }
        }

        [Fact]
        public void Estruturas_analitico_habilita_detalhes_e_exclusao_da_linha_selecionada()
        {
            using (var objRibbon = new RibbonControl())
            using (var usc = new BriveVan.Producao.Ficha_Tecnica.uscManutencao_Fichas_Tecnicas_Analitico())
            {
                var objPagina = new RibbonPage("Principal");
                objRibbon.Pages.Add(objPagina);
                // The page is added to a ribbon first so that the buttons created by Criar_Ribbon
                // can be found afterwards by name through that ribbon.
                usc.Criar_Ribbon(objPagina);

                var dtEstruturas = new DataTable();
                dtEstruturas.Columns.Add("Pai_prod_pkey");
                // Only the parent-product key column is needed for the selected row to enable the
                // buttons.
                dtEstruturas.Rows.Add("P1");
                ((GridControl)usc.GetType().GetField("gridControl_Consulta", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(usc)).DataSource = dtEstruturas;
                ((GridView)usc.GetType().GetField("bandedGridView_Consulta", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(usc)).SelectRow(0);

                Assert.True(objRibbon.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Pai").Enabled);
                Assert.True(objRibbon.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled);
            }
        }

        [Fact]
        public void Arvore_de_produto_inativo_sem_estrutura_conta_um_inativo()
        {
            // A loaded, inactive product with no ficha técnica: the tree is its root alone.
            var objProduto = new clsProduto((clsSessao)null) { Ativo = false };
            // The private flag on ClasseBase marks the product as already loaded, so the tree
            // treats it as loaded without going to the database.
            typeof(ClasseBase).GetField("myCarregado", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(objProduto, true);

            // Route counting is turned off, so building the tree needs nothing beyond the product
            // itself.
            var objArvore = new BriveVan.Producao.Ficha_Tecnica.clsFicha_Tecnica_TreeList { Carregar_Qtde_Rotas = false };
            objArvore.Carregar_TreeList(objProduto);

            // The inactive root counts as the one inactive item.
            Assert.Equal(1, objArvore.Quantidade_Itens_Inativos);
        }

        [Fact]
        public void Itens_do_codigo_inteligente_simplificado_trocam_a_edicao_sem_erro()
        {
            // The simplified panel (as the preset link screen holds it) has no "Gerar Grade Parcial" sub-menu; the position
            // selector turns editing off and on through Habilitar_Edicao.
            using (var usc = new BriveVan.Producao.Codigo_Inteligente.uscCodigo_Inteligente_Itens(BriveVan.Producao.Codigo_Inteligente.uscCodigo_Inteligente_Itens.eModo_Uso.Simplificado))
            {
                var objHabilitar = typeof(BriveVan.Producao.Codigo_Inteligente.uscCodigo_Inteligente_Itens).GetMethod("Habilitar_Edicao", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // The private Habilitar_Edicao is called with false; the test passes only if this
                // runs without throwing and leaves the view read-only.
                objHabilitar.Invoke(usc, new object[] { false });

                var objView = (DevExpress.XtraGrid.Views.Grid.GridView)Controle<DevExpress.XtraGrid.GridControl>(usc, "gridControl_Itens").MainView;
                Assert.False(objView.OptionsBehavior.Editable);
            }
        }
    }
}
