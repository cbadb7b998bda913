using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
    /// <summary>
    /// First step of frmZALTAZO_Gerador (written from its caller; it stands in no part): the profile
    /// (FenbeVo_Gerador_Perfil) and the two sheet sizes in metres. DoProximo fills Info_Produto with
    /// them and hands the items step on through CALTARIX_Proximo. The code and description patterns
    /// are read from crpgpf_padrao_codigo / crpgpf_padrao_descricao, named as the form reads the
    /// profile's other columns (Perfil_X from crpgpf_x).
    /// </summary>
    public class uscZALTAZO_Gerador_Inicio : XtraUserControl
    {
        public event EventHandler<ProximoEventArgs> CALTARIX_Proximo;

        public Info_Produto Info_Produto { get; set; }
        public bool Botao_Anterior_Visivel { get; set; } = false;
        public string Botao_Proximo_Caption { get; set; } = "Próximo";

        private LookUpEdit lookUpEdit_Perfil;
        private TextEdit textEdit_Chapa_1_Comprimento;
        private TextEdit textEdit_Chapa_1_Altura;
        private TextEdit textEdit_Chapa_2_Comprimento;
        private TextEdit textEdit_Chapa_2_Altura;

        public uscZALTAZO_Gerador_Inicio()
        {
            InitializeComponent();

            foreach (TextEdit t in new[] { textEdit_Chapa_1_Comprimento, textEdit_Chapa_1_Altura, textEdit_Chapa_2_Comprimento, textEdit_Chapa_2_Altura })
                t.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.000");

            // The profiles are read when the step is first shown, not when the form is built.
            this.Load += (s, e) => Carregar_Perfis();
        }

        private void Carregar_Perfis()
        {
            uscZALTAZO_Gerador_Itens.Carregar_Lista(this, lookUpEdit_Perfil, "SELECT * FROM FenbeVo_Gerador_Perfil ORDER BY crpgpf_nome", "crpgpf_nome", "crpgpf_id");
        }

        /// <summary>
        /// Stays on this step while no profile is chosen.
        /// </summary>
        public void DoProximo()
        {
            DataRowView drvPerfil = lookUpEdit_Perfil.GetSelectedDataRow() as DataRowView;
            if (drvPerfil == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o perfil.", this);
                return;
            }

            DataRow dr = drvPerfil.Row;
            Info_Produto.Crpgpf_ID = dr["crpgpf_id"].ToString();
            Info_Produto.Perfil_Nome = dr["crpgpf_nome"].ToString();
            Info_Produto.Perfil_Padrao_Codigo = dr["crpgpf_padrao_codigo"].ToString();
            Info_Produto.Perfil_Padrao_Descricao = dr["crpgpf_padrao_descricao"].ToString();
            Info_Produto.Perfil_fact_fkey = dr["crpgpf_fact_fkey"].ToString();
            Info_Produto.Perfil_fal3_fkey = dr["crpgpf_fal3_fkey"].ToString();
            Info_Produto.Perfil_NCM = dr["crpgpf_ncm"].ToString();
            Info_Produto.Perfil_CST_origem = dr["crpgpf_cst_origem"].ToString();
            Info_Produto.Perfil_CST_ICMS = dr["crpgpf_cst_icms"].ToString();
            Info_Produto.Perfil_CST_IPI = dr["crpgpf_cst_ipi"].ToString();
            Info_Produto.Perfil_CST_PIS = dr["crpgpf_cst_pis"].ToString();
            Info_Produto.Perfil_CST_COFINS = dr["crpgpf_cst_cofins"].ToString();
            Info_Produto.Perfil_CSOSN = dr["crpgpf_csosn"].ToString();
            Info_Produto.Perfil_Aliquota_ICMS = Convert.ToDecimal(dr["crpgpf_aliquota_icms"]);
            Info_Produto.Perfil_Aliquota_IPI = Convert.ToDecimal(dr["crpgpf_aliquota_ipi"]);
            Info_Produto.Perfil_Aliquota_PIS = Convert.ToDecimal(dr["crpgpf_aliquota_pis"]);
            Info_Produto.Perfil_Aliquota_COFINS = Convert.ToDecimal(dr["crpgpf_aliquota_cofins"]);

            Info_Produto.Chapa_1_Comprimento = textEdit_Chapa_1_Comprimento.CALTARIX_ToDecimal();
            Info_Produto.Chapa_1_Altura = textEdit_Chapa_1_Altura.CALTARIX_ToDecimal();
            Info_Produto.Chapa_2_Comprimento = textEdit_Chapa_2_Comprimento.CALTARIX_ToDecimal();
            Info_Produto.Chapa_2_Altura = textEdit_Chapa_2_Altura.CALTARIX_ToDecimal();

            // Going back drops the items step (frmZALTAZO_Gerador), so its lines start again.
            Info_Produto.Itens.Clear();

            uscZALTAZO_Gerador_Itens ctrl = new uscZALTAZO_Gerador_Itens();
            ctrl.Info_Produto = this.Info_Produto;
            CALTARIX_Proximo?.Invoke(this, new ProximoEventArgs() { Proximo_Control = ctrl });
        }

        private void InitializeComponent()
        {
            lookUpEdit_Perfil = new LookUpEdit() { Name = "lookUpEdit_Perfil", Dock = DockStyle.Top };
            textEdit_Chapa_1_Comprimento = new TextEdit() { Name = "textEdit_Chapa_1_Comprimento", Dock = DockStyle.Top };
            textEdit_Chapa_1_Altura = new TextEdit() { Name = "textEdit_Chapa_1_Altura", Dock = DockStyle.Top };
            textEdit_Chapa_2_Comprimento = new TextEdit() { Name = "textEdit_Chapa_2_Comprimento", Dock = DockStyle.Top };
            textEdit_Chapa_2_Altura = new TextEdit() { Name = "textEdit_Chapa_2_Altura", Dock = DockStyle.Top };
            SuspendLayout();

            // Docked to the top in reverse order: the first pair added last shows first.
            Control[] campos =
            {
                new LabelControl() { Text = "Perfil:", Dock = DockStyle.Top }, lookUpEdit_Perfil,
                new LabelControl() { Text = "Chapa 1 - Comprimento (m):", Dock = DockStyle.Top }, textEdit_Chapa_1_Comprimento,
                new LabelControl() { Text = "Chapa 1 - Altura (m):", Dock = DockStyle.Top }, textEdit_Chapa_1_Altura,
                new LabelControl() { Text = "Chapa 2 - Comprimento (m):", Dock = DockStyle.Top }, textEdit_Chapa_2_Comprimento,
                new LabelControl() { Text = "Chapa 2 - Altura (m):", Dock = DockStyle.Top }, textEdit_Chapa_2_Altura,
            };
            for (int i = campos.Length - 1; i >= 0; i--)
                Controls.Add(campos[i]);

            Padding = new Padding(10);
            Name = "uscZALTAZO_Gerador_Inicio";
            ResumeLayout(false);
        }
    }
}
