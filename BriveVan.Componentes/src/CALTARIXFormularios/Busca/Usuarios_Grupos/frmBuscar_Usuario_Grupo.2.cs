using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos
{
    /// <summary>
    /// Essa é a classe principal do busca para os usuários e grupos.
    /// Tem como objetivo encapsular o funcionamento de consulta a usuários e grupos
    /// e deixando as seleções disponíveis na propriedade CALTARIX_Usuarios_Grupos que retornará
    /// uma lista de clsUsrGrpSelecionado_EventArgs.
    /// </summary>
    public partial class frmBuscar_Usuario_Grupo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The grid is created here and added to the form at run time, not by the designer.
        /// </summary>
        uscListagem_Usuarios_Grupos_Grid myUscListagem_Usuarios_Grupos_Grid = new uscListagem_Usuarios_Grupos_Grid();

        /// <summary>
        /// Construtor do formulário frmBuscar_Usuario_Grupo.
        /// </summary>
        public frmBuscar_Usuario_Grupo()
        {
            InitializeComponent();

            // The handler is attached before the grid is added, so a double click on a row
            // confirms the selection the same way as the Selecionar button.
            myUscListagem_Usuarios_Grupos_Grid.CALTARIX_Duplo_Clique += MyUscManutencao_Usuarios_Grupos_Grid_CALTARIX_Duplo_Clique;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Lista de usuários e grupos disponíveis para serem
        /// selecionados pelo formulário chamador.
        /// </summary>
        public List<clsUsrGrpSelecionado_EventArgs> CALTARIX_Usuarios_Grupos { get; private set; } = null;

        /// <summary>
        /// Método que é chamado pelo evento de duplo clique em uma linha do grid.
        /// </summary>
        private void MyUscManutencao_Usuarios_Grupos_Grid_CALTARIX_Duplo_Clique(object sender, clsUsrGrpSelecionado_EventArgs e)
        {
            Salvar();
        }

        /// <summary>
        /// Adiciona o objeto de interface para os usuários e grupos e
        /// configura o botão de seleção exibido na caixa superior.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Added at run time after InitializeComponent, so the grid is placed by its own layout
            // settings, not by the designer.
            Controls.Add(myUscListagem_Usuarios_Grupos_Grid);


            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Extensoes.ExtXtraForm.eTP_Conf.Selecionar, Salvar, false);
        }

        /// <summary>
        /// Método chamado pelo formulário chamador para solicitar a atualização do grid
        /// das informações de usuários e grupos.
        /// </summary>
        public void Carregar(bool bExibir_Inativos,
            uscListagem_Usuarios_Grupos_Grid.eTipoBusca TipoBusca = uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Ambos)
        {
            // Must be called by the caller before showing the dialog; nothing in the constructor
            // fills the grid.
            myUscListagem_Usuarios_Grupos_Grid.Atualizar_Grid(bExibir_Inativos, TipoBusca);
        }

        /// <summary>
        /// Método chamado pelo formulário chamador para habilitar
        /// a caixa de seleção nas linhas do grid.
        /// </summary>
        public void CALTARIX_Habilitar_CheckBox_Selecao()
        {
            myUscListagem_Usuarios_Grupos_Grid.CALTARIX_Habilitar_CheckBox_Selecao();
        }

        /// <summary>
        /// Método que encapsula o funcionamento do clique no botão Selecionar na caixa superior
        /// ou do duplo clique em uma linha de informação do grid, monta a lista de selecionados
        /// para o formulário chamador.
        /// </summary>
        private void Salvar()
        {
            // Takes whatever the grid reports as selected at this moment, which may be empty.
            CALTARIX_Usuarios_Grupos = myUscListagem_Usuarios_Grupos_Grid.Pegar_Selecionados();

            // Setting DialogResult on a modal form closes it, so no explicit Close call is needed.
            this.DialogResult = DialogResult.OK;
        }

    }
}
