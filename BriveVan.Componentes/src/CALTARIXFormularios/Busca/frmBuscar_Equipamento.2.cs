using System;
using System.Windows.Forms;
using CALTARIX.Resources;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIXLib;
using CALTARIX.Winforms.Componentes;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>
    /// Esse formulário tem o objetivo de capturar qualquer campo padrão
    /// de busca de equipamento para retornar a referência do objeto
    /// clsEQUIPAMENTO para o formulário chamador.
    /// </summary>
    public partial class frmBuscar_Equipamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Construtor do formulário frmBuscar_Equipamento
        /// </summary>
        public frmBuscar_Equipamento()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because it loads data into the lookup control that
            // the designer creates.
            Inicializar_Componentes();
        }
        /// <summary>
        /// Essa variável referencia a informação do equipamento selecionado
        /// no filtro de equipamentos.
        /// </summary>
        public clsEquipamento CALTARIX_Equipamento
        {
            // The value is read from the lookup control and not cached, so it reflects the current
            // selection at any time.
            get
            {
                return caltarixFiltro_Equipamento_searchLookUpEdit.Equipamento;
            }
            set
            {
                caltarixFiltro_Equipamento_searchLookUpEdit.Equipamento = value;
            }
        }

        private string myInstrucoes = string.Empty;
        /// <summary>
        /// Indica os textos de instruções que serão exibidos para o usuário
        /// tratando-se das informações que ele precisa preencher
        /// </summary>
        public string CALTARIX_Instrucoes
        {
            set
            {
                // The value is trimmed before use, so a null value throws here.
                evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim();

                // An empty or blank text hides the whole instructions row, rather than showing an
                // empty panel.
                if (value.Trim() == string.Empty)
                {
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
        }

        /// <summary>
        /// Para permitir que o formulário chamador mostre a opção Todos
        /// </summary>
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

        /// <summary>
        /// Para tornar obrigatório o preenchimento do equipamento
        /// </summary>
        public bool CALTARIX_Preenchimento_Obrigatorio { get; set; } = false;

        /// <summary>
        /// Essa propriedade permite que o formulário exiba ao usuário
        /// uma mensagem de confirmação ao clicar no botão OK.
        /// </summary>
        public bool CALTARIX_Exibir_Mensagem_Confirmacao { get; set; } = false;

        /// <summary>
        /// Sets the save button to call Salvar and fills the equipment lookup from the logged-on
        /// connection.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // The connection is used only to fill the lookup and is closed right after, so the
            // open dialog holds no connection.
            CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            caltarixFiltro_Equipamento_searchLookUpEdit.CALTARIX_Carregar(myCon);
            myCon.Fechar();
        }

        private void Salvar()
        {
            // When the "all" option is allowed, a null equipment can mean that option, so the
            // mandatory check is skipped.
            if (caltarixFiltro_Equipamento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos == false)
            {
                // Blocks the close and keeps the dialog open so the user can choose an equipment.
                if ((this.CALTARIX_Preenchimento_Obrigatorio == true) && (this.CALTARIX_Equipamento == null))
                {
                    GlobalUtil.Mensagem.Exibir_Aviso(Idioma.CALTARIXFiltro_Preenchimento_Obrigatorio);
                    return;
                }
            }
           
            // Answering No leaves DialogResult unset, so the Close below ends the dialog without
            // OK and the caller should treat it as cancelled.
            if (CALTARIX_Exibir_Mensagem_Confirmacao == true)
            {
                var retorno = GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma as informações preenchidas?");
                if (retorno == GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            // Close runs on both paths, so the dialog always closes once the mandatory check
            // passes.
            this.Close();
        }
    }
}
