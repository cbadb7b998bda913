using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Consultas._PivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The query centre's pivot-table twin (frmConsultas_PivotGrid): its Load builds the tree of query panels, and a click on a
    /// node creates the panel the node holds and places it, through the form's own click handler.
    /// </summary>
    public class G21BTests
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

                List<TreeListNode> folhas = tree.Nodes.Cast<TreeListNode>().SelectMany(n => n.Nodes.Cast<TreeListNode>()).ToList();
                Assert.Equal(4, tree.Nodes.Count);
                Assert.Equal(6, folhas.Count);
                Assert.Equal(6, folhas.Select(n => n.Tag as Type).Distinct().Count());

                // A header holds no panel: nothing is placed.
                tree.FocusedNode = tree.Nodes[0];
                clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                Assert.Empty(panel.Controls);

                foreach (TreeListNode no in folhas)
                {
                    tree.FocusedNode = no;
                    clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                    Control painel = Assert.Single(panel.Controls.Cast<Control>());
                    Assert.IsType(no.Tag as Type, painel);
                    Assert.Equal(DockStyle.Fill, painel.Dock);

                    // Clicking the panel that is already shown keeps it (same instance).
                    clicar.Invoke(frm, new object[] { tree, EventArgs.Empty });
                    Assert.Same(painel, Assert.Single(panel.Controls.Cast<Control>()));
                }
            }
        }
    }
}
