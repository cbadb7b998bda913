namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    using CALTARIX;
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using DevExpress.XtraEditors;
    using System;
    using System.Windows.Forms;

    public partial class frmOrdem_Servico : XtraForm
    {
        private uscOrdem_Servico myUscOrdem_Servico;

        #region Construtor

        /// <summary>
        /// Construtor da classe frmOrdem_Servico
        /// </summary>
        public frmOrdem_Servico()
        {
            InitializeComponent();
            // Must run before the handler below is attached, because this is where
            // myUscOrdem_Servico is created.
            Inicializar_Componentes();
            
            #region Eventos

            // The inner control decides how the form ends. Its DialogResult is copied before
            // closing so the caller of ShowDialog receives it.
            myUscOrdem_Servico.CALTARIX_Fechar += (s, e) =>
                {
                    DialogResult = e.DialogResult;
                    Close();
                };

            #endregion
        }

        #endregion

        #region Inicializar componentes

        /// <summary>
        /// Inicializa os componentes e controles necessários
        /// para que o módulo seja exibido corretamente
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region Ícone do formulário

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);

            #endregion

            #region uscOrdem_Servico

            myUscOrdem_Servico = new uscOrdem_Servico();
            myUscOrdem_Servico.Dock = DockStyle.Fill;
            Controls.Add(myUscOrdem_Servico);
            #endregion
        }

        #endregion

        public void Novo()
        {
            myUscOrdem_Servico.Novo();
        }

        /// <summary>
        /// Load errors come back as a value, not an exception. They are shown through caltarixErro
        /// and the form stays open.
        /// </summary>
        public void Carregar(clsOrdem_Servico objOS)
        {
            Exception erro = myUscOrdem_Servico.Carregar(objOS);
            if (erro != null)
            {
                caltarixErro.CALTARIX_Processar_Erro(erro, this);
            }
        }
    }
}
