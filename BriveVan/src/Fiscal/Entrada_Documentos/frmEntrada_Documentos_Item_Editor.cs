/*
 * Hosts an item editor control in a dialog for entering or changing one line of an incoming
 * document. The constructor prepares the control with the branch and issuer data, using a
 * connection that is closed afterwards. Each confirm button asks the control for a line through
 * Pegar_Linha and closes with Retry or OK. Calling Carregar before showing turns the dialog into
 * an edit of that line.
 */
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public partial class frmEntrada_Documentos_Item_Editor : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades

        public Entrada_Documentos_Item_Linha Linha { get; private set; }

        /// <summary>
        /// Null until Carregar runs; handed to Pegar_Linha on every confirm.
        /// </summary>
        private Entrada_Documentos_Item_Linha myLinha_Alterada;

        private uscEntrada_Documentos_Item_Editor myUscEditor = new uscEntrada_Documentos_Item_Editor();

        #endregion

        #region Inicialização

        public frmEntrada_Documentos_Item_Editor(string sFilial,
                                                 BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento.eEmitente Emitente_Tipo,
                                                 string sEmitente_Pkey)
        {
            InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);

            myUscEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscEditor);

            // The connection is needed only while Preparar runs and is closed even if Preparar
            // throws.
            CALTARIX.ConexaoSqlClient conBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                myUscEditor.Preparar(sFilial, Emitente_Tipo, sEmitente_Pkey, conBD);
            }
            finally
            {
                if (conBD.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conBD.Fechar();
                }
            }

            // Focus is set on Shown, once the form and the control are visible.
            Shown += delegate
            {
                myUscEditor.Focus();
            };

            simpleButton_Adicionar_Novo.Click += delegate
            {
                // Retry lets the caller tell the add-and-new button apart from OK.
                Confirmar(System.Windows.Forms.DialogResult.Retry);
            };
            simpleButton_Adicionar_Fechar.Click += delegate
            {
                Confirmar(System.Windows.Forms.DialogResult.OK);
            };
            simpleButton_Fechar.Click += delegate
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            };
        }

        #endregion

        #region Operações

        private void Confirmar(System.Windows.Forms.DialogResult eResultado)
        {
            this.Linha = myUscEditor.Pegar_Linha(myLinha_Alterada);
            // A null line leaves the dialog open with no DialogResult set.
            if (this.Linha == null) return;

            this.DialogResult = eResultado;
            this.Close();
        }

        public void Carregar(Entrada_Documentos_Item_Linha objLinha)
        {
            myLinha_Alterada = objLinha;
            myUscEditor.Carregar(objLinha);

            // In edit mode only a single confirm button is offered.
            simpleButton_Adicionar_Novo.Visible = false;
            simpleButton_Adicionar_Fechar.Text = "&Confirmar";
        }

        #endregion
    }
}
