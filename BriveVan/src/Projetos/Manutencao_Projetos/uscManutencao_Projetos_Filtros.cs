using System;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    /// <summary>
    /// Written from its callers (uscManutencao_Projetos_Sintetico): the filter of the projects' list. The date kind and
    /// period, name, number, project type and status (the lookups uscProjeto_Geral and the status register use) and
    /// customer that the list sends to its procedure; Limpar clears them all.
    /// </summary>
    public class uscManutencao_Projetos_Filtros : XtraUserControl
    {
        /// <summary>The project dates the period applies to, in the order the list shows them.</summary>
        public enum eTipo_Periodo : int { Inicio = 0, Aprovacao = 1, Conclusao = 2 }

        private RadioGroup radioGroup_Tipo_Periodo = new RadioGroup { Name = "radioGroup_Tipo_Periodo", Dock = DockStyle.Top, Height = 30 };
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Data = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo { Name = "caltarixPeriodo_Data", Dock = DockStyle.Top };
        private TextEdit textEdit_Nome = new TextEdit { Name = "textEdit_Nome", Dock = DockStyle.Top };
        private TextEdit textEdit_ID = new TextEdit { Name = "textEdit_ID", Dock = DockStyle.Top };
        private ComboBoxEdit comboBoxEdit_Tipo_Projeto = new ComboBoxEdit { Name = "comboBoxEdit_Tipo_Projeto", Dock = DockStyle.Top };
        private ComboBoxEdit comboBoxEdit_Status_Projeto = new ComboBoxEdit { Name = "comboBoxEdit_Status_Projeto", Dock = DockStyle.Top };
        private CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente = new CALTARIXFiltro_Cliente_Persistencia_Single { Name = "caltarixFiltro_Cliente", Dock = DockStyle.Top };
        /// <summary>
        /// Makes OnLoad fill the lookups only once, even if the control is loaded again.
        /// </summary>
        private bool myCarregado = false;

        public bool Data_Preenchida => caltarixPeriodo_Data.CALTARIX_Data_Preenchida;

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, and Math.Max turns that into 0 (Inicio).
        /// The cast works because the radio items are added in enum order, so each index equals its
        /// enum value.
        /// </summary>
        public eTipo_Periodo Tipo_Periodo => (eTipo_Periodo)Math.Max(0, radioGroup_Tipo_Periodo.SelectedIndex);

        public DateTime Data_Inicial => caltarixPeriodo_Data.CALTARIX_Data_Inicial;

        public DateTime Data_Final => caltarixPeriodo_Data.CALTARIX_Data_Final;

        /// <summary>
        /// Nome is returned exactly as typed. ID is trimmed, so " 12 " becomes "12", and an empty
        /// box gives an empty string.
        /// </summary>
        public string Nome => textEdit_Nome.Text;

        public string ID => textEdit_ID.Text.Trim();

        /// <summary>Null when "&lt;TODOS&gt;" (index 0) or nothing is chosen.</summary>
        public clsTipo_Projeto Tipo_Projeto => comboBoxEdit_Tipo_Projeto.SelectedIndex > 0
            ? new clsTipo_Projeto(Util.Sessao.Sessao_Atual) { ID = comboBoxEdit_Tipo_Projeto.CALTARIX_Pegar_Item().Chave } : null;

        /// <summary>Null when "&lt;TODOS&gt;" (index 0) or nothing is chosen.</summary>
        public clsStatus_Projeto Status_Projeto => comboBoxEdit_Status_Projeto.SelectedIndex > 0
            ? new clsStatus_Projeto(Util.Sessao.Sessao_Atual) { ID = comboBoxEdit_Status_Projeto.CALTARIX_Pegar_Item().Chave } : null;

        public clsCliente Cliente => caltarixFiltro_Cliente.CALTARIX_Cliente;

        public uscManutencao_Projetos_Filtros()
        {
            // The items are added in enum order 0 to 2. For example, "Conclusão" is index 2, which
            // casts back to eTipo_Periodo.Conclusao.
            radioGroup_Tipo_Periodo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eTipo_Periodo.Inicio, "Início"));
            radioGroup_Tipo_Periodo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eTipo_Periodo.Aprovacao, "Aprovação"));
            radioGroup_Tipo_Periodo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eTipo_Periodo.Conclusao, "Conclusão"));
            radioGroup_Tipo_Periodo.SelectedIndex = 0;
            textEdit_ID.Properties.Mask.EditMask = "d";
            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                caltarixFiltro_Cliente, new LabelControl { Text = "Cliente", Dock = DockStyle.Top },
                comboBoxEdit_Status_Projeto, new LabelControl { Text = "Status", Dock = DockStyle.Top },
                comboBoxEdit_Tipo_Projeto, new LabelControl { Text = "Tipo de projeto", Dock = DockStyle.Top },
                textEdit_ID, new LabelControl { Text = "Número", Dock = DockStyle.Top },
                textEdit_Nome, new LabelControl { Text = "Assunto", Dock = DockStyle.Top },
                caltarixPeriodo_Data, radioGroup_Tipo_Periodo, new LabelControl { Text = "Período", Dock = DockStyle.Top } });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipping in design mode keeps the designer from opening connections. myCarregado is
            // set before the try, so a failed load is not tried again.
            if (myCarregado || DesignMode) return;
            myCarregado = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                comboBoxEdit_Tipo_Projeto.CALTARIX_Carregar_Tipo_Projeto(objConexao, true, "<TODOS>");
                comboBoxEdit_Status_Projeto.CALTARIX_Carregar_Status_Projeto(objConexao, true, "<TODOS>");
                comboBoxEdit_Tipo_Projeto.SelectedIndex = 0;
                comboBoxEdit_Status_Projeto.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Only an open connection is closed.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        public void Limpar()
        {
            // The period returns to Início, as after construction.
            radioGroup_Tipo_Periodo.SelectedIndex = 0;
            caltarixPeriodo_Data.Limpar_Data_Inicial();
            caltarixPeriodo_Data.Limpar_Data_Final();
            textEdit_Nome.Text = string.Empty;
            textEdit_ID.Text = string.Empty;
            // Before OnLoad has filled the lookups, or after a failed load, the lists are empty.
            // These guards keep index 0 from being set on an empty list.
            if (comboBoxEdit_Tipo_Projeto.Properties.Items.Count > 0) comboBoxEdit_Tipo_Projeto.SelectedIndex = 0;
            if (comboBoxEdit_Status_Projeto.Properties.Items.Count > 0) comboBoxEdit_Status_Projeto.SelectedIndex = 0;
            // The customer filter clears itself, so Cliente then returns whatever that control
            // gives when empty.
            caltarixFiltro_Cliente.CALTARIX_Limpar();
        }
    }
}
