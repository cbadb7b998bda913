// Written from its caller (uscFicha_Tecnica_Estrutura.cs, "Gravar peso no cadastro"): the options of writing the
// weights summed from a composite's children into the product register. The caller shows the chosen item
// (CALTARIX_Item_Selecionado) and, after OK, reads which weights to write (net, gross), whether the composites below
// the item are included, and whether weights already filled are overwritten.
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Ficha_Tecnica
{
    public class frmFicha_Tecnica_Gravar_Peso_Opcoes : XtraForm
    {
        private readonly LabelControl labelControl_Item_Selecionado = new LabelControl();
        private readonly CheckEdit checkEdit_Gravar_Peso_Liquido = new CheckEdit { Checked = true };
        private readonly CheckEdit checkEdit_Gravar_Peso_Bruto = new CheckEdit { Checked = true };
        private readonly CheckEdit checkEdit_Incluir_Compostos_Abaixo = new CheckEdit();
        private readonly CheckEdit checkEdit_Sobrescrever = new CheckEdit();

        public string CALTARIX_Item_Selecionado { get => labelControl_Item_Selecionado.Text; set => labelControl_Item_Selecionado.Text = value; }
        public bool CALTARIX_Gravar_Peso_Liquido => checkEdit_Gravar_Peso_Liquido.Checked;
        public bool CALTARIX_Gravar_Peso_Bruto => checkEdit_Gravar_Peso_Bruto.Checked;
        public bool CALTARIX_Incluir_Compostos_Abaixo => checkEdit_Incluir_Compostos_Abaixo.Checked;
        public bool CALTARIX_Sobrescrever => checkEdit_Sobrescrever.Checked;

        public frmFicha_Tecnica_Gravar_Peso_Opcoes()
        {
            Text = "Gravar Peso no Cadastro - Opções";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 160);
            labelControl_Item_Selecionado.Location = new Point(12, 12);
            Controls.Add(labelControl_Item_Selecionado);
            int iTopo = 38;
            foreach (var (objCheck, sTexto) in new (CheckEdit, string)[] {
                (checkEdit_Gravar_Peso_Liquido, "Gravar peso líquido"),
                (checkEdit_Gravar_Peso_Bruto, "Gravar peso bruto"),
                (checkEdit_Incluir_Compostos_Abaixo, "Incluir os itens compostos abaixo do selecionado"),
                (checkEdit_Sobrescrever, "Sobrescrever pesos já preenchidos no cadastro") })
            {
                objCheck.Text = sTexto;
                objCheck.Location = new Point(12, iTopo);
                objCheck.Width = 390;
                Controls.Add(objCheck);
                iTopo += 26;
            }
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, () => { DialogResult = DialogResult.OK; Close(); }, false);
        }
    }
}
