/*
 * User control that pairs a combo box with a search button, which is hidden at design time and
 * gets its icon on Load. Limpar resets the selection according to Permitir_Opcao_Todos, which is a
 * designer-visible flag that defaults to true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes {
    public partial class EVRANOFiltro_Combo : UserControl {
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("EVRANO")]
        public bool Permitir_Opcao_Todos {
            get {
                return myPermitir_Opcao_Todos;
            }
            set {
                myPermitir_Opcao_Todos = value;
            }
        }
        private bool
            myPermitir_Opcao_Todos = true;


        public EVRANOFiltro_Combo() {
            InitializeComponent();
        }

        private void EVRANOFiltro_Combo_Load(object sender, EventArgs e) {
            Inicializar_Componentes();
        }

        public void Limpar() {
            if (myPermitir_Opcao_Todos)
                this.comboBoxEdit_Filtro.SelectedIndex = 0;
            else
                this.comboBoxEdit_Filtro.SelectedIndex = -1;
        }

        private void Inicializar_Componentes() {
            this.simpleButton_Procurar.Image = CALTARIX.Resources.Icones_16.Buscar;
        }
    }
}
