/*
 * Hosts two user controls, an image grid and an indexing panel, inside a fluent form whose
 * hamburger menu swaps between them. The constructor wires the menu clicks and Shown, then sets up
 * the screen, reads the base folder from a branch parameter (falling back to a fixed path) and
 * hands it to the grid. The grid's data is loaded only in Shown, after that path is set. Once the
 * form returns OK, a caller reads the chosen image through the exposed property.
 */
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Navegador_Imagens
{
    /// <summary>
    /// Navegador desenvolvido especificamente para um fornecedor
    /// <para></para>
    /// Veja doc: > 4-qualidade_4919
    /// </summary>
    public partial class frmNavegador_Imagens : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Passes through the grid's current selection. Read it after the dialog ends with OK.
        /// </summary>
        public string CALTARIX_Imagem_Selecionada { get => myNavegador_Imagens_Grid.CALTARIX_Imagem_Selecionada; }

        /// <summary>
        /// Default base folder. It is used only when the branch parameter is empty or whitespace.
        /// </summary>
        private string sCaminho_Base = @"Z:\CATÁLOGOS\POR FORNECEDOR\";
        /// <summary>
        /// Both panels are created once with the form and reused. Menu clicks only re-parent them.
        /// </summary>
        private uscNavegador_Imagens_Grid myNavegador_Imagens_Grid            = new uscNavegador_Imagens_Grid();
        private uscNavegador_Imagens_Config myNavegador_Imagens_Config        = new uscNavegador_Imagens_Config();
      
        public frmNavegador_Imagens()
        {
            InitializeComponent();

            this.accordionControlElement_Grid.Click   += AccordionControlElement_Click;
            this.accordionControlElement_Config.Click += AccordionControlElement_Click;
            this.Shown                               += FrmNavegador_Imagens_Shown;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Loading waits until the form is visible, so the grid already has the base path the
        /// constructor set.
        /// </summary>
        private void FrmNavegador_Imagens_Shown(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            myNavegador_Imagens_Grid.Carregar();

            Util.Trabalho.Descansar();
        }

        private void AccordionControlElement_Click(object sender, EventArgs e)
        {
            // Each menu element carries its panel in Tag, set in Inicializar_Componentes. Clearing
            // the container first keeps a single panel shown.
            var ace = sender as DevExpress.XtraBars.Navigation.AccordionControlElement;

            this.fluentDesignFormContainer_Container.Controls.Clear();
            this.fluentDesignFormContainer_Container.Controls.Add((Control)ace.Tag);
        }

        private void Inicializar_Componentes()
        {
            Util.Trabalho.Iniciar(true);

            Util.Guidelines.Ajustar_UI_Tela_Alreraa(
                this,
                Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                Util.Guidelines.eTipo_Acao_Confirmacao.Selecionar,
                Util.Guidelines.eTipo_Acao_Desistencia.Fechar,
                actionConfirmacao: () =>
                {
                    // On a modal form, setting DialogResult closes it.
                    this.DialogResult = DialogResult.OK;
                },
                actionDesistencia: () =>
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            );

            this.WindowState = FormWindowState.Maximized;
            this.ControlBox = true;
            this.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_48.Objeto.GetHicon());

            this.accordionControl_Menu.AllowItemSelection = true;
            this.myNavegador_Imagens_Grid.Dock            = DockStyle.Fill;
            this.myNavegador_Imagens_Config.Dock          = DockStyle.Fill;
          
            var oConexao                 = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var sCaminho_Base_Parametro  = BriveVan.Objetos.clsParametro.Pegar(oConexao, "FENVETOR_BASE_IMAGENS", Util.Logon.Filial_Atual, "").Valor;
            oConexao.Fechar();

            if (!sCaminho_Base_Parametro.IsNullOrWhiteSpace())
                myNavegador_Imagens_Grid.CALTARIX_Caminho_Base = sCaminho_Base_Parametro;
            else
                myNavegador_Imagens_Grid.CALTARIX_Caminho_Base = sCaminho_Base;

            // These Tags must be set before the direct handler call below, which casts Tag to
            // Control.
            this.accordionControlElement_Grid.Tag   = myNavegador_Imagens_Grid;
            this.accordionControlElement_Config.Tag = myNavegador_Imagens_Config;

            accordionControl_Menu.SelectElement(accordionControlElement_Grid);
            // Calling the handler directly places the grid panel in the container at start.
            AccordionControlElement_Click(accordionControlElement_Grid, null);

            Util.Trabalho.Descansar();
        }
    }
}
