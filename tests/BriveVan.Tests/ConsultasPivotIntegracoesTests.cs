/*
 * Drives two WinForms screens and one integration class through private members reached by
 * reflection. Campo reads a private instance field by name; GetField returns null for a wrong
 * name, so a renamed field surfaces as a NullReferenceException. The pivot test shows the form,
 * focuses tree nodes and calls the click handler directly. The batch test calls the private
 * builder and reads the XML it stores in a field. The import test answers the message box with a
 * timer while the click handler blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BriveVan.Consultas._PivotGrid;
using BriveVan.Integracoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The query centre's pivot-table twin (frmConsultas_PivotGrid): its Load builds the tree of query panels, and a click on a
    /// node creates the panel the node holds and places it, through the form's own click handler. Integracoes' product batch
    /// for the outside fiscal server (clsIntegra_Produto): the layout of the batch XML it sends.
    /// </summary>
    public class ConsultasPivotIntegracoesTests
    {
        static T Campo<T>(object objeto, string sNome)
        {
            return (T)objeto.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        [Fact]
        public void Arvore_pivot_cria_e_mostra_cada_painel_que_seus_nos_guardam()
        {
            using (var frm = new frmConsultas_PivotGrid())
            {
                frm.Show();
                TreeList tree = Campo<TreeList>(frm, "treeList_Consultas");
                PanelControl panel = Campo<PanelControl>(frm, "panelControl_Consulta");
                MethodInfo clicar = typeof(frmConsultas_PivotGrid).GetMethod("treeList_Consultas_Click", BindingFlags.Instance | BindingFlags.NonPublic);

                // Leaves are only the second level, the children of each header. The test expects
                // four headers with six leaves in all, each tagged with a different panel Type.
                List<TreeListNode> folhas = tree.Nodes.Cast<TreeListNode>().SelectMany(n => n.Nodes.Cast<TreeListNode>()).ToList();
                Assert.Equal(4, tree.Nodes.Count);
                Assert.Equal(6, folhas.Count);
                Assert.Equal(6, folhas.Select(n => n.Tag as Type).Distinct().Count());

                // A header holds no panel: nothing is placed.
                tree.FocusedNode = tree.Nodes[0];
                // The handler takes no node argument, so the node is chosen by setting FocusedNode
                // before each call.
                clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                Assert.Empty(panel.Controls);

                foreach (TreeListNode no in folhas)
                {
                    tree.FocusedNode = no;
                    clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                    // Exactly one control must remain after each click. The previous leaf's panel
                    // must be gone, and the new one must be of the leaf's Tag type and fill the
                    // host.
                    Control painel = Assert.Single(panel.Controls.Cast<Control>());
                    Assert.IsType(no.Tag as Type, painel);
                    Assert.Equal(DockStyle.Fill, painel.Dock);

                    // Clicking the panel that is already shown keeps it (same instance).
                    clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                    Assert.Same(painel, Assert.Single(panel.Controls.Cast<Control>()));
                }
            }
        }

        [Fact]
        public void Lote_de_produtos_numera_itens_e_parte_o_NCM()
        {
            // Every product gets the same NCM, unit and SPED type, so only the code, description
            // and ANP code differ between the two items.
            clsProduto Produto(string sCodigo, string sDescricao, clsCodigo_ANP objANP)
            {
                return new clsProduto(null)
                {
                    Codigo = sCodigo,
                    Apelido = "Apelido",
                    Descricao = sDescricao,
                    NCM = "12345678",
                    Unidade_Medida = new clsUnidade_Medida(null) { ID = "UN" },
                    SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(null) { ID = "04" },
                    Codigo_ANP = objANP
                };
            }
            var produtos = new List<clsProduto>
            {
                Produto(" P1 ", "Parafuso", null),
                Produto("P2", new string('D', 150), new clsCodigo_ANP(null) { ID = "320101001" })
            };
            var integra = new clsIntegra_Produto(new clsCentralizador(), produtos);

            typeof(clsIntegra_Produto).GetMethod("_Monta_Xml_Entrada_Parametros", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(integra, null);
            // The builder returns nothing the test uses; its output is read from this private
            // string field.
            string sXml = (string)typeof(clsIntegra_Produto).GetField("myDadosBasicosLoteProdutoFormatoXML", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(integra);

            XElement lote = XDocument.Parse(sXml).Root;
            Assert.Equal("InclusaoProdutoLote", lote.Name.LocalName);
            List<XElement> itens = lote.Elements("DadosBasicos").ToList();
            // Items are numbered by list position, padded to three digits: the first becomes 001.
            Assert.Equal(new[] { "001", "002" }, itens.Select(i => (string)i.Attribute("nItem")));
            Assert.Equal(new[] { "P1", "P2" }, itens.Select(i => (string)i.Element("Produto")));
            Assert.Equal(new[] { "P1", "P2" }, itens.Select(i => (string)i.Element("ProdutoRegistroSped")));
            // NCM 12345678 is split in halves: Capitulo 1234 and Item 5678.
            Assert.All(itens, i => Assert.Equal("1234", (string)i.Element("Capitulo")));
            Assert.All(itens, i => Assert.Equal("5678", (string)i.Element("Item")));
            Assert.All(itens, i => Assert.Equal("UN", (string)i.Element("UnidadeComercial")));
            // A product with an ANP code is fuel.
            Assert.Equal(new[] { "N", "S" }, itens.Select(i => (string)i.Element("flagCombustivel")));
            // The description is cut to the fiscal width (29) and to the register's (120).
            Assert.Equal(29, ((string)itens[1].Element("DescricaoFiscal")).Length);
            Assert.Equal(120, ((string)itens[1].Element("Descricao")).Length);
            // The short first description is under 29 characters and stays whole.
            Assert.Equal("Parafuso", (string)itens[0].Element("DescricaoFiscal"));
        }

        [Fact]
        public void Importar_outros_sem_tipo_de_arquivo_avisa_e_nao_cai()
        {
            List<string> mensagens = new List<string>();
            // The program's message box is answered (closed) as it appears; its text is kept.
            Timer fechar = new Timer { Interval = 200 };
            fechar.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only forms whose type name contains MessageBox are closed; the test's own
                    // form stays open.
                    if (!aberto.GetType().FullName.Contains("MessageBox"))
                        continue;
                    FieldInfo texto = aberto.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // When the form type has no msgbox_text field, the window caption is kept
                    // instead.
                    mensagens.Add(texto != null ? (string)texto.GetValue(aberto) : aberto.Text);
                    aberto.Close();
                }
            };

            using (var frm = new frmImportacao_Cadastral())
            {
                frm.Show();
                Application.DoEvents();

                // "Importar" of the other-sources tab, clicked before a file type is chosen.
                fechar.Start();
                // Both sender and event args are null. Invoke wraps any exception from the handler
                // in TargetInvocationException, which would fail the test.
                typeof(frmImportacao_Cadastral).GetMethod("barButtonItem_Importar_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, null });
                fechar.Stop();

                // Exactly one message means the warning is shown once and no error box follows it.
                Assert.Single(mensagens);
            }
        }
    }
}
