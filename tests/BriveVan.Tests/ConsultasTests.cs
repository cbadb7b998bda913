using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Consultas;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The query centre (frmConsultas): its tree lists the query panels it names, and choosing a node creates the panel its
    /// node holds and shows it, with the node's code in the host panel's Tag. The cost-centre filter's split dialog
    /// (frmCentros_Custo_Receita_Rateio) saves only a split that closes 100%.
    /// </summary>
    public class ConsultasTests
    {
        static T Campo<T>(object objeto, string sNome)
        {
            return (T)objeto.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        static IEnumerable<TreeListNode> Folhas(IEnumerable<TreeListNode> nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                if (n.HasChildren)
                    foreach (TreeListNode f in Folhas(n.Nodes)) yield return f;
                else
                    yield return n;
            }
        }

        [Fact]
        public void Arvore_cria_cada_painel_que_seus_nos_guardam()
        {
            using (var frm = new frmConsultas())
            {
                frm.Show();
                TreeList tree = Campo<TreeList>(frm, "treeList_Consultas");
                List<TreeListNode> folhas = Folhas(tree.Nodes).ToList();

                Assert.Equal(8, tree.Nodes.Count);
                Assert.Equal(19, folhas.Count);
                foreach (TreeListNode no in folhas)
                {
                    Type tipo = no.Tag as Type;
                    Assert.NotNull(tipo);
                    // As the click does: the node's type, created with no arguments, is the panel shown.
                    using (var painel = (UserControl)Activator.CreateInstance(tipo))
                    {
                        PropertyInfo grid = tipo.GetProperty("GridView_Consulta");
                        Assert.NotNull(grid);
                        Assert.NotNull(tipo.GetMethod("Atualizar_Grid", Type.EmptyTypes));
                        if (tipo != typeof(BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes))
                            Assert.IsType<GridView>(grid.GetValue(painel));
                    }
                }
            }
        }

        [Fact]
        public void Clicar_um_no_mostra_seu_painel_com_o_codigo_do_texto()
        {
            using (var frm = new frmConsultas())
            {
                frm.Show();
                TreeList tree = Campo<TreeList>(frm, "treeList_Consultas");
                PanelControl panel = Campo<PanelControl>(frm, "panelControl_Consulta");
                MethodInfo clicar = typeof(frmConsultas).GetMethod("treeList_Consultas_Click", BindingFlags.Instance | BindingFlags.NonPublic);

                // A header has no panel: clicking it leaves the panel empty.
                tree.FocusedNode = tree.Nodes[0];
                clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                Assert.Empty(panel.Controls);

                // The finance panel has no grid view, so it is placed without merging the ribbon; its text has no hyphen, so no code.
                TreeListNode financeiro = Folhas(tree.Nodes).Single(n => (Type)n.Tag == typeof(BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes));
                tree.FocusedNode = financeiro;
                clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                Assert.IsType<BriveVan.Consultas.Financeiro.uscFinanceiro_Apuracoes>(Assert.Single(panel.Controls.Cast<Control>()));
                Assert.Equal(string.Empty, panel.Tag);
            }
        }

        [Fact]
        public void Rateio_de_centros_de_custo_que_nao_fecha_100_nao_salva()
        {
            List<string> mensagens = new List<string>();
            // The program's warning box is closed as it appears; its text is kept.
            Timer fechar = new Timer { Interval = 200 };
            fechar.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
                {
                    mensagens.Add(aberto.Text);
                    aberto.Close();
                }
            };

            // The split the cost-centre filter (uscRatear_Centro_Custo_ComboBoxEdit) hands the dialog: 60% + 39.6%.
            using (var frm = new BriveVan._Componentes.frmCentros_Custo_Receita_Rateio())
            {
                foreach (var (sID, dPercentual) in new[] { ("A", 60m), ("B", 39.6m) })
                    frm.Centros_Custo_Rateio.Add(new BriveVan.Objetos.clsCentro_Custo_Receita_Rateio { Centro_Custo_Receita = new BriveVan.Objetos.clsCentro_Custo_Receita(null) { ID = sID }, Percentual_Rateio = dPercentual });
                frm.Show();
                Application.DoEvents();

                fechar.Start();
                typeof(BriveVan._Componentes.frmCentros_Custo_Receita_Rateio).GetMethod("simpleButton_Salvar_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                fechar.Stop();

                Assert.Single(mensagens);
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            }
        }
    }
}
