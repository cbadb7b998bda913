/*
 * Shows a modal dialog for picking one equipment from a search lookup. At construction the lookup
 * is filled once through a new SQL connection, which is closed right after. CALTARIX_Equipamento
 * reads and writes the lookup directly, so a value set before the dialog is shown goes straight
 * into it. Salvar, run by the Salvar button, may refuse an empty pick, may ask for confirmation,
 * and then closes the form.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    public partial class frmBuscar_Equipamento : XtraForm
    {
        public clsEquipamento CALTARIX_Equipamento
        {
            get { return caltarixFiltro_Equipamento_searchLookUpEdit.Equipamento; }
            set { caltarixFiltro_Equipamento_searchLookUpEdit.Equipamento = value; }
        }

        public string CALTARIX_Instrucoes
        {
            set
            {
                // A null value throws here. Text that trims to empty hides the message item, so
                // the form shows only the lookup; for example, "  " becomes "" and sets Never.
                evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim();
                if (value.Trim() == string.Empty) layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                else layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        private string myInstrucoes = string.Empty;

        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return caltarixFiltro_Equipamento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos;
            }

            set
            {
                caltarixFiltro_Equipamento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        public bool CALTARIX_Preenchimento_Obrigatorio { get; set; }
        public bool CALTARIX_Exibir_Mensagem_Confirmacao { get; set; } = false;

        public frmBuscar_Equipamento()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, () => { Salvar(); });
            // The connection serves only this one load, so the lookup's list is read once per form
            // instance.
            var local_Conexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
            caltarixFiltro_Equipamento_searchLookUpEdit.CALTARIX_Carregar(local_Conexao);
            local_Conexao.Fechar();
        }

        private void Salvar()
        {
            // The required check applies only when CALTARIX_Permitir_Opcao_Todos is off; with it
            // on, a null equipment still returns OK.
            if (caltarixFiltro_Equipamento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos == false && CALTARIX_Preenchimento_Obrigatorio)
                if (caltarixFiltro_Equipamento_searchLookUpEdit.Equipamento == null) 
                {
                    Global.GlobalUtil.Mensagem.Exibir_Aviso(Idiomas.Idioma.CALTARIXFiltro_Preenchimento_Obrigatorio);
                    return;
                }

            if (CALTARIX_Exibir_Mensagem_Confirmacao)
            {
                // Any answer other than Yes leaves DialogResult unset, yet Close below still runs,
                // so the form closes without an OK result.
                if (Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma as informações preenchidas?") == Global.GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            } else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            this.Close();
        }
    }
}
