/*
 * Dialog for choosing an origin and a destination from the same five fixed entries. Salvar is
 * wired to the OK button. It copies each combo's EditValue as a string into BD_Origem and
 * BD_Destino, sets DialogResult to OK and closes the form. Until Salvar runs, both properties stay
 * empty strings, so callers should read them only after an OK result.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Duplicacao_Cadastros
{
	public partial class frmManutencao_AZ_Cadastros_GR_Avulso_Novo : XtraForm
    {
        public string BD_Origem { get; set; } = string.Empty;
        public string BD_Destino { get; set; } = string.Empty;

        // Construtor
        public frmManutencao_AZ_Cadastros_GR_Avulso_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        // Inicializar
        private void Inicializar_Componentes()
        {
            // Makes the OK button call Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            
            //  BD_Origem
            comboBoxEdit_BD_Origem.Properties.BeginUpdate();
            comboBoxEdit_BD_Origem.CALTARIX_Adicionar_Item("1", "AZ");
            comboBoxEdit_BD_Origem.CALTARIX_Adicionar_Item("2", "AZ_Chile");
            comboBoxEdit_BD_Origem.CALTARIX_Adicionar_Item("3", "AZ_Colombia");
            comboBoxEdit_BD_Origem.CALTARIX_Adicionar_Item("4", "AZ_Mexico");
            comboBoxEdit_BD_Origem.CALTARIX_Adicionar_Item("5", "AZ_Peru");
            comboBoxEdit_BD_Origem.Properties.EndUpdate();
            // Both combos start on the first entry, so origin and destination begin equal unless
            // the user changes one.
            comboBoxEdit_BD_Origem.SelectedIndex = 0;

            //  BD_Destino
            comboBoxEdit_BD_Destino.Properties.BeginUpdate();
            comboBoxEdit_BD_Destino.CALTARIX_Adicionar_Item("1", "AZ");
            comboBoxEdit_BD_Destino.CALTARIX_Adicionar_Item("2", "AZ_Chile");
            comboBoxEdit_BD_Destino.CALTARIX_Adicionar_Item("3", "AZ_Colombia");
            comboBoxEdit_BD_Destino.CALTARIX_Adicionar_Item("4", "AZ_Mexico");
            comboBoxEdit_BD_Destino.CALTARIX_Adicionar_Item("5", "AZ_Peru");
            comboBoxEdit_BD_Destino.Properties.EndUpdate();
            comboBoxEdit_BD_Destino.SelectedIndex = 0;
        }

        private void Salvar()
        {
            // The editors hide their text box, so the value can only come from an item added
            // above.
            BD_Origem = comboBoxEdit_BD_Origem.EditValue.ToString();
            BD_Destino = comboBoxEdit_BD_Destino.EditValue.ToString();
            // Set before Close so a caller using ShowDialog sees OK.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
