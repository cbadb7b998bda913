/*
 * Shows a grid of users and groups and returns the rows the user picks. The grid control is
 * created with the form, added to its controls at construction, and filled only when the caller
 * invokes Carregar. A grid double-click or the Selecionar button both run Salvar, which copies the
 * grid's selection into CALTARIX_Usuarios_Grupos and sets an OK result.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos
{
    public partial class frmBuscar_Usuario_Grupo : XtraForm
    {
        /// <summary>
        /// Stays null until Salvar runs, then holds whatever the grid's Pegar_Selecionados returned
        /// at that moment.
        /// </summary>
        public List<clsUsrGrpSelecionado_EventArgs> CALTARIX_Usuarios_Grupos { get; private set; }

        private uscListagem_Usuarios_Grupos_Grid myUscListagem_Usuarios_Grupos_Grid = new uscListagem_Usuarios_Grupos_Grid();

        public frmBuscar_Usuario_Grupo()
        {
            InitializeComponent();
            myUscListagem_Usuarios_Grupos_Grid.CALTARIX_Duplo_Clique += MyUscManutencao_Usuarios_Grupos_Grid_CALTARIX_Duplo_Clique;
            Inicializar_Componentes();
        }

        /// <summary>
        /// The event args are ignored: Salvar reads the grid's current selection instead of the
        /// double-clicked row alone.
        /// </summary>
        private void MyUscManutencao_Usuarios_Grupos_Grid_CALTARIX_Duplo_Clique(object sender, clsUsrGrpSelecionado_EventArgs e)
        {
            Salvar();
        }

        private void Inicializar_Componentes()
        {
            this.Controls.Add(myUscListagem_Usuarios_Grupos_Grid);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Selecionar, () => { Salvar(); });
        }

        public void Carregar(bool bExibir_Inativos, uscListagem_Usuarios_Grupos_Grid.eTipoBusca TipoBusca = uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Ambos)
        {
            myUscListagem_Usuarios_Grupos_Grid.Atualizar_Grid(bExibir_Inativos, TipoBusca);
        }

        public void CALTARIX_Habilitar_CheckBox_Selecao()
        {
            myUscListagem_Usuarios_Grupos_Grid.CALTARIX_Habilitar_CheckBox_Selecao();
        }

        private void Salvar()
        {
            this.CALTARIX_Usuarios_Grupos = myUscListagem_Usuarios_Grupos_Grid.Pegar_Selecionados();
            // Setting DialogResult closes a form shown with ShowDialog, so the caller can read
            // CALTARIX_Usuarios_Grupos once it returns.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
