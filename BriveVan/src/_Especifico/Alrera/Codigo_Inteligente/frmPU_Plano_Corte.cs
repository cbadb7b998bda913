// Written from its caller (uscConfigurador_Estrutura_PU_Tipo_B_Rolo: Carregar(roll product key), then
// ShowDialog): no part holds this window. It shows the cutting plans of the PU roll, listed by the folder's own
// uscFiltro_Alrera_Plano_Corte_searchLookUpEdit (Alrera_Mapa_MP_PU_Rolo_Plano_Corte of that product), and opens
// the folder's plan editor frmPU_Plano_Corte_Novo (which nothing else opens) for a new plan of the roll or for the
// plan chosen, reloading the list after it.
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    public class frmPU_Plano_Corte : XtraForm
    {
        private readonly uscFiltro_Alrera_Plano_Corte_searchLookUpEdit uscFiltro_Plano_Corte = new uscFiltro_Alrera_Plano_Corte_searchLookUpEdit();
        private readonly SimpleButton simpleButton_Novo = new SimpleButton { Text = "Novo", Dock = DockStyle.Left };
        private readonly SimpleButton simpleButton_Editar = new SimpleButton { Text = "Editar", Dock = DockStyle.Left };
        private string myProd_Pkey = string.Empty;

        public frmPU_Plano_Corte()
        {
            this.Text = "Planos de Corte do Rolo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 80);
            uscFiltro_Plano_Corte.Dock = DockStyle.Top;
            PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Bottom, Height = 28 };
            panelControl_Botoes.Controls.Add(simpleButton_Editar);
            panelControl_Botoes.Controls.Add(simpleButton_Novo);
            this.Controls.Add(uscFiltro_Plano_Corte);
            this.Controls.Add(panelControl_Botoes);
            simpleButton_Novo.Click += (s, e) => Abrir_Plano(string.Empty);
            simpleButton_Editar.Click += (s, e) =>
            {
                if (uscFiltro_Plano_Corte.CALTARIX_Plano_Corte_ID > 0)
                    Abrir_Plano(uscFiltro_Plano_Corte.CALTARIX_Plano_Corte_ID.ToString());
            };
        }

        private void Abrir_Plano(string sID)
        {
            using (frmPU_Plano_Corte_Novo frm = new frmPU_Plano_Corte_Novo { ID = sID, Prod_Pkey = myProd_Pkey })
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                    Carregar(myProd_Pkey);
            }
        }

        public void Carregar(string sProd_Pkey)
        {
            myProd_Pkey = sProd_Pkey;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                uscFiltro_Plano_Corte.CALTARIX_Carregar(objConexao, new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual) { Pkey = sProd_Pkey });
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
