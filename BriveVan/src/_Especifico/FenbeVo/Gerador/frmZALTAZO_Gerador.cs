/*
 * Runs a two-step wizard that builds a product. It starts on a uscZALTAZO_Gerador_Inicio step,
 * moves on when that step raises CALTARIX_Proximo, and finishes on the items step, whose DoProximo
 * result becomes CALTARIX_Produto_Gerado before the form closes with OK. Both steps share one
 * Info_Produto instance. Carregar is a second entry point: it loads one product's generator and
 * profile row into that shared instance and opens straight on the items step. Carregar_UserControl
 * is the single place that swaps the visible step and syncs the bottom buttons with it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
    public  partial class frmZALTAZO_Gerador : XtraForm
    {
        /// <summary>
        /// Holds the start step instance so Anterior can return to it. It stays null until Próximo
        /// is pressed on the start step.
        /// </summary>
        System.Windows.Forms.UserControl myControlAnterior  = null;
        System.Windows.Forms.UserControl myControlAtual = null;

        /// <summary>
        /// Set only when the items step's DoProximo returns a non-null product; callers read it
        /// after the form closes with DialogResult.OK.
        /// </summary>
        public Objetos.clsProduto CALTARIX_Produto_Gerado { get;set; } = null;

        /// <summary>
        /// Passed by reference to every step, so values filled in by Carregar or by the start step
        /// reach the items step.
        /// </summary>
        Info_Produto myInfo_Produto = new Info_Produto();

        public frmZALTAZO_Gerador()
        {
            InitializeComponent();

            Inicializar_Componentes();

            this.simpleButton_Cancelar.Click += (s, e) => { this.Close(); };

            this.simpleButton_Anterior.Click += (s, e) =>
            {
                // Going back reloads the kept start step, not the items step, and
                // Carregar_UserControl clears the panel, so the items step instance and its data
                // are dropped; hence the confirmation.
                if (this.myControlAtual is uscZALTAZO_Gerador_Itens)
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Atenção! Se você voltar, os dados da tela atual serão perdidos. Confirma?") == DialogResult.No)
                        return;
                }
                this.Carregar_UserControl(this.myControlAnterior);
            };

            this.simpleButton_Proximo.Click += (s, e) =>
            {
                if (this.myControlAtual is uscZALTAZO_Gerador_Inicio)
                {
                    // Record the step on screen before DoProximo, because DoProximo raises
                    // CALTARIX_Proximo, which swaps in the next step. Anterior then returns to
                    // this same start instance with its entered data. Controls[0] is the start
                    // step because Carregar_UserControl keeps a single child in the panel.
                    this.myControlAnterior = this.xtraUserControl_Main.Controls[0] as System.Windows.Forms.UserControl;
                    (this.myControlAtual as uscZALTAZO_Gerador_Inicio).DoProximo();
                    return;
                }
                if (this.myControlAtual is uscZALTAZO_Gerador_Itens)
                {
                    // A null return leaves the form open on the same step, which lets the items
                    // step refuse to finish.
                    this.CALTARIX_Produto_Gerado = (this.myControlAtual as uscZALTAZO_Gerador_Itens).DoProximo();
                    if (this.CALTARIX_Produto_Gerado != null)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            };
        }

        //carregar os componentes
        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(this, false);
            uscZALTAZO_Gerador_Inicio ctrl = new uscZALTAZO_Gerador_Inicio();
            ctrl.Info_Produto = this.myInfo_Produto;
            // The event args carry the next step to show; this handler is the only route from the
            // start step to the items step in the constructor path.
            ctrl.CALTARIX_Proximo += (s, e)=> { this.Carregar_UserControl(e.Proximo_Control);};
            this.Carregar_UserControl(ctrl);
        }

        private void Carregar_UserControl(System.Windows.Forms.UserControl control)
        {
            // Assigned before the type checks so the Próximo and Anterior handlers dispatch on the
            // step now shown.
            this.myControlAtual = control;

            // Controls of any other type leave the button visibility and caption as they were.
            if (control is uscZALTAZO_Gerador_Inicio)
            {
                uscZALTAZO_Gerador_Inicio ctrl = control as uscZALTAZO_Gerador_Inicio;
                this.simpleButton_Anterior.Visible = ctrl.Botao_Anterior_Visivel;
                this.simpleButton_Proximo.Text     = ctrl.Botao_Proximo_Caption;
            }
            else if (control is uscZALTAZO_Gerador_Itens)
            {
                uscZALTAZO_Gerador_Itens ctrl = control as uscZALTAZO_Gerador_Itens;
                this.simpleButton_Anterior.Visible = ctrl.Botao_Anterior_Visivel;
                this.simpleButton_Proximo.Text     = ctrl.Botao_Proximo_Caption;
            }

            control.Dock = DockStyle.Fill;
            // Clearing before adding keeps exactly one child in the panel, which the Próximo
            // handler relies on when it reads Controls[0].
            this.xtraUserControl_Main.Controls.Clear();
            this.xtraUserControl_Main.Controls.Add(control);
        }

        public void Carregar(string sProd_Pkey)
        {
            ConexaoSqlClient myCon = new ConexaoSqlClient(Logon.String_Conexao);

            // Single quotes in the key are doubled so the value stays inside the SQL string
            // literal.
            string sql = "SELECT * FROM FenbeVo_Gerador_Produto " +
                                 "INNER JOIN FenbeVo_Gerador_Perfil ON crgerador_crpgpf_id = crpgpf_id " +
                                 $"WHERE crgerador_prod_fkey = '{sProd_Pkey?.Replace("'", "''")}'";

            DataSet dsResult = myCon.Carregar_DataSet(sql);
            // When zero rows or more than one row match, the form stays on the start step and only
            // the connection is closed.
            if (dsResult.Tables[0].Rows.Count == 1)
            {
                DataRow drAux = dsResult.Tables[0].Rows[0];


                myInfo_Produto.Crpgpf_ID = drAux["crgerador_crpgpf_id"].ToString();

                // Convert.ToDecimal throws on a database NULL, so a missing measurement or rate
                // stops the load here.
                myInfo_Produto.Chapa_1_Comprimento = Convert.ToDecimal(drAux["crgerador_chapa01_comprimento"]);
                myInfo_Produto.Chapa_1_Altura      = Convert.ToDecimal(drAux["crgerador_chapa01_altura"]);

                myInfo_Produto.Chapa_2_Comprimento = Convert.ToDecimal(drAux["crgerador_chapa02_comprimento"]);
                myInfo_Produto.Chapa_2_Altura      = Convert.ToDecimal(drAux["crgerador_chapa02_altura"]);

                myInfo_Produto.Perfil_Nome         = drAux["crpgpf_nome"].ToString();
                myInfo_Produto.Perfil_fact_fkey    = dsResult.Tables[0].Rows[0]["crpgpf_fact_fkey"].ToString();
                myInfo_Produto.Perfil_fal3_fkey    = dsResult.Tables[0].Rows[0]["crpgpf_fal3_fkey"].ToString();
                myInfo_Produto.Perfil_NCM               = dsResult.Tables[0].Rows[0]["crpgpf_ncm"].ToString();
                myInfo_Produto.Perfil_CST_origem        = dsResult.Tables[0].Rows[0]["crpgpf_cst_origem"].ToString();
                myInfo_Produto.Perfil_CST_ICMS          = dsResult.Tables[0].Rows[0]["crpgpf_cst_icms"].ToString();
                myInfo_Produto.Perfil_CST_IPI           = dsResult.Tables[0].Rows[0]["crpgpf_cst_ipi"].ToString();
                myInfo_Produto.Perfil_CST_PIS           = dsResult.Tables[0].Rows[0]["crpgpf_cst_pis"].ToString();
                myInfo_Produto.Perfil_CST_COFINS        = dsResult.Tables[0].Rows[0]["crpgpf_cst_cofins"].ToString();
                myInfo_Produto.Perfil_CSOSN             = dsResult.Tables[0].Rows[0]["crpgpf_csosn"].ToString();

                myInfo_Produto.Perfil_Aliquota_ICMS     = Convert.ToDecimal(dsResult.Tables[0].Rows[0]["crpgpf_aliquota_icms"]);
                myInfo_Produto.Perfil_Aliquota_IPI      = Convert.ToDecimal(dsResult.Tables[0].Rows[0]["crpgpf_aliquota_ipi"]);
                myInfo_Produto.Perfil_Aliquota_PIS      = Convert.ToDecimal(dsResult.Tables[0].Rows[0]["crpgpf_aliquota_pis"]);
                myInfo_Produto.Perfil_Aliquota_COFINS   = Convert.ToDecimal(dsResult.Tables[0].Rows[0]["crpgpf_aliquota_cofins"]);




                // The product is loaded over the same open connection before it is handed to the
                // items step.
                Objetos.clsProduto myProd = new Objetos.clsProduto(Sessao.Sessao_Atual, myCon);
                myProd.Pkey = sProd_Pkey;
                myProd.Carregar();

                uscZALTAZO_Gerador_Itens ctrl    = new uscZALTAZO_Gerador_Itens();
                ctrl.Info_Produto            = this.myInfo_Produto;
                // There is no start step on this path, so going back is hidden.
                ctrl.Botao_Anterior_Visivel  = false;
                ctrl.Carregar(myProd);
                // Cleared after the items step has loaded the product, so the product keeps no
                // reference to the connection closed below.
                myProd.Conexao               = null;
                this.Carregar_UserControl(ctrl);
            }

            myCon.Fechar();
        }
    }
}
