using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// NF-e tab of the invoice inclusion: the environment the branch emits in (read only) and the NF-e purpose
    /// (finNFe list), written into the note's NFe_Gravado.Finalidade.
    /// </summary>
    public class uscNota_Fiscal_Propria_Inclusao_NFe : XtraUserControl
    {
        private TextEdit textEdit_Ambiente = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Ambiente" };
        private ComboBoxEdit comboBoxEdit_Finalidade = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboBoxEdit_Finalidade" };

        public uscNota_Fiscal_Propria_Inclusao_NFe()
        {
            textEdit_Ambiente.Properties.ReadOnly = true;
            textEdit_Ambiente.TabStop = false;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(comboBoxEdit_Finalidade);
            Controls.Add(new Label { Text = "Finalidade", Dock = DockStyle.Top });
            Controls.Add(textEdit_Ambiente);
            Controls.Add(new Label { Text = "Ambiente", Dock = DockStyle.Top });
        }

        /// <summary>Fills the purpose list (on the note's connection).</summary>
        public void Carregar_Listas(Nota_Fiscal_Propria_Inclusao objNota)
        {
            comboBoxEdit_Finalidade.CALTARIX_Carregar_SPED_NFe_finNFe(objNota.Conexao, false, "<NÃO DEFINIDO>");
        }

        public void Carregar(clsNota_Fiscal_Propria objDados, string sAmbiente)
        {
            textEdit_Ambiente.Text = sAmbiente;
            comboBoxEdit_Finalidade.CALTARIX_Posicionar_Item(objDados.NFe_Gravado.Finalidade, -1);
        }

        public void Bloquear(bool bBloquear)
        {
            comboBoxEdit_Finalidade.Properties.ReadOnly = bBloquear;
            comboBoxEdit_Finalidade.TabStop = !bBloquear;
        }

        public void Atualizar_Objeto(clsNota_Fiscal_Propria objDados)
        {
            if (comboBoxEdit_Finalidade.SelectedIndex >= 0)
                objDados.NFe_Gravado.Finalidade = comboBoxEdit_Finalidade.CALTARIX_Pegar_Item().Chave;
        }
    }
}
