// Written from its callers (uscFicha_Tecnica_Estrutura.cs, uscFicha_Tecnica_Estrutura.2.cs): the options of the
// recursive replacement-cost update of a structure. Each option is a check box; the caller sets whether it is ticked
// (_Selecionado) and whether the user may change it (_Disponivel), and after OK reads the ticks into
// Negocios.Producao.Estrutura.Atualizar_Custo_Recursivo_Params. Cancel closes with DialogResult.Cancel.
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// All state lives in the five check boxes, and each pair of properties reads and writes one
    /// box's Checked and Enabled. Values set before the dialog opens are its starting ticks, and
    /// reads after it closes return what the user left. A box made unavailable keeps whatever tick
    /// the caller set, since the setter still changes Checked.
    /// </summary>
    public class frmAtualizar_Custo_Estrutura_Opcoes : XtraForm
    {
        private readonly CheckEdit checkEdit_Atualizar_Itens_Compostos_Finais = new CheckEdit();
        private readonly CheckEdit checkEdit_Atualizar_Preco_Venda = new CheckEdit();
        private readonly CheckEdit checkEdit_Ignorar_Servicos = new CheckEdit();
        private readonly CheckEdit checkEdit_Ignorar_Produto_Descartavel = new CheckEdit();
        private readonly CheckEdit checkEdit_Nao_Atualizar_Custo_Reposicao_Zerado = new CheckEdit();

        public bool CALTARIX_Atualizar_Itens_Compostos_Finais_Selecionado { get => checkEdit_Atualizar_Itens_Compostos_Finais.Checked; set => checkEdit_Atualizar_Itens_Compostos_Finais.Checked = value; }
        public bool CALTARIX_Atualizar_Itens_Compostos_Finais_Disponivel { get => checkEdit_Atualizar_Itens_Compostos_Finais.Enabled; set => checkEdit_Atualizar_Itens_Compostos_Finais.Enabled = value; }
        public bool CALTARIX_Atualizar_Preco_Venda_Selecionado { get => checkEdit_Atualizar_Preco_Venda.Checked; set => checkEdit_Atualizar_Preco_Venda.Checked = value; }
        public bool CALTARIX_Atualizar_Preco_Venda_Disponivel { get => checkEdit_Atualizar_Preco_Venda.Enabled; set => checkEdit_Atualizar_Preco_Venda.Enabled = value; }
        public bool CALTARIX_Ignorar_Servicos_Selecionado { get => checkEdit_Ignorar_Servicos.Checked; set => checkEdit_Ignorar_Servicos.Checked = value; }
        public bool CALTARIX_Ignorar_Servicos_Disponivel { get => checkEdit_Ignorar_Servicos.Enabled; set => checkEdit_Ignorar_Servicos.Enabled = value; }
        public bool CALTARIX_Ignorar_Produto_Descartavel_Selecionado { get => checkEdit_Ignorar_Produto_Descartavel.Checked; set => checkEdit_Ignorar_Produto_Descartavel.Checked = value; }
        public bool CALTARIX_Ignorar_Produto_Descartavel_Disponivel { get => checkEdit_Ignorar_Produto_Descartavel.Enabled; set => checkEdit_Ignorar_Produto_Descartavel.Enabled = value; }
        public bool CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Selecionado { get => checkEdit_Nao_Atualizar_Custo_Reposicao_Zerado.Checked; set => checkEdit_Nao_Atualizar_Custo_Reposicao_Zerado.Checked = value; }
        public bool CALTARIX_Nao_Atualizar_Custo_Reposicao_Zerado_Disponivel { get => checkEdit_Nao_Atualizar_Custo_Reposicao_Zerado.Enabled; set => checkEdit_Nao_Atualizar_Custo_Reposicao_Zerado.Enabled = value; }

        /// <summary>
        /// Everything is built here in code, so a new option means a new CheckEdit field, a
        /// property pair and an entry in the tuple array below.
        /// </summary>
        public frmAtualizar_Custo_Estrutura_Opcoes()
        {
            Text = "Atualizar Custo da Estrutura - Opções";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(380, 160);
            int iTopo = 12;
            // The array's order is the top-to-bottom order on screen. iTopo starts at 12 and grows
            // by 26, placing the rows at 12, 38, 64, 90 and 116. A sixth option would start at
            // 142, so ClientSize, fixed at 160 high under a FixedDialog border, would need
            // enlarging.
            foreach (var (objCheck, sTexto) in new (CheckEdit, string)[] {
                (checkEdit_Atualizar_Itens_Compostos_Finais, "Atualizar itens compostos finais"),
                (checkEdit_Atualizar_Preco_Venda, "Atualizar preço de venda"),
                (checkEdit_Ignorar_Servicos, "Ignorar serviços"),
                (checkEdit_Ignorar_Produto_Descartavel, "Ignorar produtos descartáveis"),
                (checkEdit_Nao_Atualizar_Custo_Reposicao_Zerado, "Não atualizar custo de reposição zerado") })
            {
                objCheck.Text = sTexto;
                objCheck.Location = new Point(12, iTopo);
                // A width of 350 from left 12 ends at 362, inside the 380-pixel client width.
                objCheck.Width = 350;
                Controls.Add(objCheck);
                iTopo += 26;
            }
            // This OK action is where DialogResult.OK is set, so callers should read the
            // _Selecionado properties only when ShowDialog returns OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, () => { DialogResult = DialogResult.OK; Close(); }, false);
        }
    }
}
