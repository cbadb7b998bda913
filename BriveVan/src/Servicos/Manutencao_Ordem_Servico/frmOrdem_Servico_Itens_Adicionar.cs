/*
 * Modal dialog for picking an item to add to a service order. The customer, movement type and
 * warranty flag passed to the constructor go into the hosted uscOrdem_Servico_Itens_Adicionar. The
 * buttons read the item from that control into Item and close with a DialogResult that tells the
 * caller which choice was made: add and close (OK), add and start another (Retry), or cancel.
 */
namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    using CALTARIX;
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Servicos.Ordem_Servico;
    using BriveVan.Objetos;
    using System.Windows.Forms;

    public partial class frmOrdem_Servico_Itens_Adicionar : DevExpress.XtraEditors.XtraForm
    {
        private clsCliente myCliente;
        private clsTipo_Movimento myMovimento_Remessa;
        private uscOrdem_Servico_Itens_Adicionar myUscOrdem_Servico_Itens_Adicionar;
        private bool myGarantia = false;

        /// <summary>
        /// Read by the caller after the dialog closes; when the result is OK or Retry it is never
        /// null.
        /// </summary>
        public clsOrdem_Servico_Item Item { get; private set; }

        #region Construtor

        /// <summary>
        /// Construtor da classe frmOrdem_Servico_Itens_Adicionar
        /// </summary>
        /// <param name="cliente">Cliente.</param>
        public frmOrdem_Servico_Itens_Adicionar(clsCliente cliente, clsTipo_Movimento movimento, bool garantia)
        {
            // These are stored before Inicializar_Componentes runs, because it passes them to the
            // user control's constructor; moving them later would hand the control default values.
            myCliente = cliente;
            myMovimento_Remessa = movimento;
            myGarantia = garantia;

            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Adicionar_Novo.Click += (s, e) =>
                {
                    Item = myUscOrdem_Servico_Itens_Adicionar.Pegar_Item();
                    // A null from Pegar_Item leaves the dialog open with no result set.
                    if (Item != null)
                    {
                        DialogResult = DialogResult.Retry;
                        Close();
                    }
                };

            simpleButton_Adicionar_Fechar.Click += (s, e) =>
                {
                    Item = myUscOrdem_Servico_Itens_Adicionar.Pegar_Item();
                    if (Item != null)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                };

            simpleButton_Fechar.Click += (s, e) =>
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                };
        }
        #endregion

        #region Inicializar componentes

        /// <summary>
        /// Inicializa os componentes e controles necessários
        /// para que o módulo seja exibido corretamente
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);

            #region uscOrdem_Servico_Itens_Adicionar

            myUscOrdem_Servico_Itens_Adicionar = new uscOrdem_Servico_Itens_Adicionar(myCliente, myMovimento_Remessa, myGarantia);
            myUscOrdem_Servico_Itens_Adicionar.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscOrdem_Servico_Itens_Adicionar);
            #endregion
        }

        #endregion

        /// <summary>
        /// Loading an existing item hides "Adicionar e Novo", so in that case the dialog can only
        /// return OK or Cancel, never Retry.
        /// </summary>
        public void Carregar(Negocios.Servicos.Ordem_Servico.Ordem_Servico_Item item)
        {
            myUscOrdem_Servico_Itens_Adicionar.Carregar(item);

            simpleButton_Adicionar_Novo.Visible = false;
        }
    }
}
