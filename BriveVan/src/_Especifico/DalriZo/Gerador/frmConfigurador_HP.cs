/*
 * Swaps reusable user-control panels into the form's content container when accordion items are
 * clicked. Each panel is created once as a field and reused, so its state survives switching
 * between items. The constructor wires each item's Click to Carregar_Painel with its panel, except
 * the test item, which calls Util_Gerador.Novo instead. Carregar_Painel clears the container, runs
 * a panel's Carregar where needed, then docks and adds the panel.
 */
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public partial class frmConfigurador_HP : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        #region Forms/Controles
        /// <summary>
        /// Field initializers run before the constructor body, so every panel exists before any
        /// Click handler can fire; Controls.Clear only detaches a panel, so clicking an item again
        /// shows the same instance.
        /// </summary>
        uscHP_Lista_Preco_Cliente myLista_Preco_Cliente = new uscHP_Lista_Preco_Cliente();
        uscConfigurador_HP_Fechamentos myLista_Fechamentos = new uscConfigurador_HP_Fechamentos();

        //Configuradores do Produto -------------
        uscConfigurador_HP_Alreraizada myConfigurador_HP_Alreraizada = new uscConfigurador_HP_Alreraizada();
        /// <summary>
        /// None of these configurator panels has a branch in Carregar_Painel, so they are docked
        /// and shown without any Carregar call.
        /// </summary>
        uscConfigurador_HP_Transmissao myConfigurador_HP_Transmissao = new uscConfigurador_HP_Transmissao();
        uscConfigurador_HP_Transporte myConfigurador_HP_Transporte = new uscConfigurador_HP_Transporte();
        uscConfigurador_HP_Alreraizada_OE myConfigurador_HP_Alreraizada_OE = new uscConfigurador_HP_Alreraizada_OE();
        uscConfigurador_HP_Redonda myConfigurador_HP_Redonda = new uscConfigurador_HP_Redonda();
        uscConfigurador_HP_Conjugada myConfigurador_HP_Conjugada = new uscConfigurador_HP_Conjugada();

        //Acessórios----------------
        uscConfigurador_HP_Taliscas_Guias myConfigurador_HP_Taliscas_Guias = new uscConfigurador_HP_Taliscas_Guias();

        //Outros----
        uscGerador_HP_Listagem myUscGerador_HP_Listagem = new uscGerador_HP_Listagem();

        #endregion

        public frmConfigurador_HP()
        {
            InitializeComponent();
            // Inicializar_Componentes has an empty body, so this call does nothing.
            Inicializar_Componentes();

            // The test item leaves the shown panel unchanged; it only calls Util_Gerador.Novo with
            // null.
            accordionControlElement_Testar.Click += (s, e) =>
            {
                Util_Gerador.Novo(null);
            };
            accordionControlElement_Preco.Click += (s, e) =>
            {
                Carregar_Painel(myLista_Preco_Cliente);
            };
            accordionControlElement_Fechamentos.Click += (s, e) =>
            {
                Carregar_Painel(myLista_Fechamentos);
            };

            accordionControlElement_Config_Alreraizada.Click += (s, e) =>
            {
                Carregar_Painel(myConfigurador_HP_Alreraizada);
            };
            accordionControlElement_Config_Transmissao.Click += (s, e) =>
            {
                Carregar_Painel(myConfigurador_HP_Transmissao);
            };
            accordionControlElement_Config_Transporte.Click += (s, e) =>
            {
                Carregar_Painel(myConfigurador_HP_Transporte);
            };
            accordionControlElement_Config_Alreraizada_OE.Click += (s, e) =>
            {
                Carregar_Painel(myConfigurador_HP_Alreraizada_OE);
            };
            accordionControlElement_Config_Redonda.Click += (s, e) =>
            {
                Carregar_Painel(myConfigurador_HP_Redonda);
            };
            accordionControlElement_Config_Conjugada.Click += (s, e) =>
            {
                Carregar_Painel(myConfigurador_HP_Conjugada);
            };

            accordionControlElement_Taliscas.Click += (s, e) =>
            {
                Carregar_Painel(myConfigurador_HP_Taliscas_Guias);
            };

            accordionControlElement_Listagem.Click += (s, e) =>
            {
                Carregar_Painel(myUscGerador_HP_Listagem);
            };
        }

        private void Inicializar_Componentes()
        {

        }

        /// <summary>
        /// Replaces whatever panel is shown with the given control, running the control's
        /// first-load step where one exists.
        /// </summary>
        private void Carregar_Painel(UserControl control)
        {
            // Paired with CALTARIX_Trabalho_Descansar at the end; every path through the type
            // checks reaches that call.
            fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
            fluentDesignFormContainer.Controls.Clear();

            // Tag doubles as a loaded flag: null means Carregar has not run yet. The first click
            // on the price list calls Carregar and sets Tag to an empty string, so a second click
            // skips straight to showing it.
            if (control is uscHP_Lista_Preco_Cliente)
            {
                if (myLista_Preco_Cliente.Tag == null)
                {
                    myLista_Preco_Cliente.Carregar();
                    myLista_Preco_Cliente.Tag = string.Empty;
                }
            }
            else if (control is uscConfigurador_HP_Fechamentos)
            {
                if (myLista_Fechamentos.Tag == null)
                {
                    myLista_Fechamentos.Carregar();
                    myLista_Fechamentos.Tag = string.Empty;
                }
            }
            else if (control is uscConfigurador_HP_Taliscas_Guias)
            {
                if (myConfigurador_HP_Taliscas_Guias.Tag == null)
                {
                    myConfigurador_HP_Taliscas_Guias.Carregar();
                    myConfigurador_HP_Taliscas_Guias.Tag = string.Empty;
                }
            }
            else if (control is uscGerador_HP_Listagem)
            {
                // Unlike the guarded panels, the listing has no Tag check, so Carregar runs on
                // every click.
                myUscGerador_HP_Listagem.Carregar();
            }

            // Fill docking is set before the add so the panel takes the container's whole client
            // area.
            control.Dock = DockStyle.Fill;
            fluentDesignFormContainer.Controls.Add(control);
            fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
        }
    }
}
