// Written from its caller (frmRota_Fabricacao, "Importar"): the dialog that picks the product whose manufacturing
// profile is imported into the route (ID = the product key handed to sp_frmRota_Fabricacao_Importar_Rota), the
// profile group ("<TODOS>" for every group; any other text is sent as it is) and whether the alternative machines
// are imported too; no part holds it.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Producao
{
    public class frmRota_Fabricacao_Importar : XtraForm
    {
        private readonly CALTARIXFiltro_Produto_Persistencia_Single filtro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single();
        private readonly ComboBoxEdit comboBoxEdit_Grupo = new ComboBoxEdit();
        private readonly CheckEdit checkEdit_Alternativas = new CheckEdit { Text = "Importar também as máquinas alternativas" };

        public string ID { get; private set; } = string.Empty;
        public string Grupo => string.IsNullOrWhiteSpace(comboBoxEdit_Grupo.Text) ? "<TODOS>" : comboBoxEdit_Grupo.Text.Trim();
        public bool Importar_Rotas_Alternativas => checkEdit_Alternativas.Checked;

        public frmRota_Fabricacao_Importar()
        {
            Text = "Importar Rota do Perfil do Produto";
            Width = 560;
            Height = 200;
            StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(campos, "Produto", filtro_Produto);
            Adicionar_Campo(campos, "Grupo", comboBoxEdit_Grupo);
            Adicionar_Campo(campos, string.Empty, checkEdit_Alternativas);
            comboBoxEdit_Grupo.Properties.Items.Add("<TODOS>");
            comboBoxEdit_Grupo.SelectedIndex = 0;
            Controls.Add(campos);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
        }

        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle)
        {
            int iLinha = campos.RowCount++;
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            campos.Controls.Add(controle, 1, iLinha);
        }

        /// <summary>A product must be chosen; then the dialog closes with OK.</summary>
        private void Confirmar()
        {
            ID = filtro_Produto.CALTARIX_Produto?.Pkey ?? string.Empty;
            if (string.IsNullOrWhiteSpace(ID))
            {
                Util.Mensagem.Exibir_Aviso("Informe o produto.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
