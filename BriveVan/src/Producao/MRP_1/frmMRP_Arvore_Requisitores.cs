// Written from its caller (uscMRP_Detalhes_Demandas.cs, the button of a demand row): the tree of who required an MRP
// demand. The demand is loaded through clsMRP_Demanda.Carregar (sp_clsMRP_Demanda_Carregar_ID); each node shows a
// demand (origin, product, quantity) and under it its immediate requester, as clsMRP_Demanda names them: a sales
// order item, a production order item, a service order item, a forecast demand, or another MRP demand, which is then
// followed in the same way up to the first requester.
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan.Producao.MRP_1
{
    public class frmMRP_Arvore_Requisitores : XtraForm
    {
        private readonly clsMRP_Demanda myDemanda;
        private readonly TreeList treeList_Requisitores = new TreeList { Dock = DockStyle.Fill };

        public frmMRP_Arvore_Requisitores(clsMRP_Demanda objDemanda)
        {
            myDemanda = objDemanda;
            Text = "MRP - Árvore de Requisitores";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 420);
            treeList_Requisitores.Columns.AddVisible("Requisitor").Caption = "Requisitor";
            treeList_Requisitores.OptionsBehavior.Editable = false;
            Controls.Add(treeList_Requisitores);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, () => { DialogResult = DialogResult.OK; Close(); }, true);
            Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsMRP_Demanda objDemanda = new clsMRP_Demanda(Util.Sessao.Sessao_Atual, objConexao) { ID = myDemanda.ID };
                TreeListNode objPai = null;
                // The chain of MRP demands ends at the first requester that is no MRP demand.
                while (objDemanda != null && objDemanda.Carregar())
                {
                    objPai = treeList_Requisitores.AppendNode(new object[] { "Demanda MRP " + objDemanda.ID + " (" + objDemanda.Origem + "): " + Produto(objDemanda.Produto) + " - " + objDemanda.Demanda.ToString("N3") }, objPai);
                    if (objDemanda.Requisitor_Imediato_Pedido_Venda_Item != null)
                        treeList_Requisitores.AppendNode(new object[] { "Pedido de venda " + objDemanda.Requisitor_Imediato_Pedido_Venda_Item.Pedido_Venda?.Numero + ": " + Produto(objDemanda.Requisitor_Imediato_Pedido_Venda_Item.Produto) }, objPai);
                    if (objDemanda.Requisitor_Imediato_Ordem_Producao_item != null)
                        treeList_Requisitores.AppendNode(new object[] { "Item de ordem de produção " + objDemanda.Requisitor_Imediato_Ordem_Producao_item.ID + ": " + Produto(objDemanda.Requisitor_Imediato_Ordem_Producao_item.Produto) }, objPai);
                    if (objDemanda.Requisitor_Imediato_Ordem_Servico_Item != null)
                        treeList_Requisitores.AppendNode(new object[] { "Item de ordem de serviço" }, objPai);
                    if (objDemanda.Requisitor_Imediato_Demanda_Prevista != null)
                        treeList_Requisitores.AppendNode(new object[] { "Demanda prevista " + objDemanda.Requisitor_Imediato_Demanda_Prevista.ID + ": " + Produto(objDemanda.Requisitor_Imediato_Demanda_Prevista.Produto) }, objPai);
                    objDemanda = objDemanda.Requisitor_Imediato_MRP_Demanda;
                }
                treeList_Requisitores.ExpandAll();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        private static string Produto(clsProduto objProduto)
        {
            return objProduto == null ? string.Empty : objProduto.Codigo.Trim() + " - " + objProduto.Descricao;
        }
    }
}
