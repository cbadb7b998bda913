using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXBarcode;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    /// <summary>
    /// Controle que exibe uma configuração de código de barras usada nos relatórios e etiquetas.
    /// A imagem do código de barras não é exibida. Somente um resumo informativo.
    /// Para abrir a tela, simplesmente clique no botão "Configurar".
    /// Exibe a simbologia e as propriedades de tamanho (píxels).
    /// </summary>
    public partial class CALTARIXBarcode_Setup : XtraUserControl
    {
        private const string cntSem_Codigo_Barras = "Sem código de barras";

        public CALTARIXBarcode_Setup()
        {
            InitializeComponent();

            // Height follows the text editor, so the control stays one line whatever size the
            // designer gives it. The Resize handler enforces this again after every resize.
            this.Height = textEdit_Resumo.Height;
            this.Resize += (s, e) =>
            {
                this.Height = textEdit_Resumo.Height;
            };

            simpleButton_Configurar.Click += (s, e) =>
            {
                Configurar();
            };

            simpleButton_Limpar.Click += (s, e) =>
            {
                // Goes through the property so the summary and the Limpar button refresh.
                CALTARIX_Barcode = null;
            };

            // myBarcode is still null here, so the summary starts as "Sem código de barras".
            Atualizar_Resumo();
        }

        private Barcode_Setup myBarcode;

        /// <summary>
        /// Configuração do código de barras
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Barcode_Setup CALTARIX_Barcode
        {
            get
            {
                return myBarcode;
            }
            set
            {
                myBarcode = value;
                Atualizar_Resumo();
            }
        }

        private void Configurar()
        {
            using (frmBarcode form = new frmBarcode())
            {
                // Lembrar de criar um Clone(), pois ele irá alterar o funcionamento da tela.
                form.Carregar(myBarcode == null ? null : myBarcode.Clonar());
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Set through the property so the summary refreshes. Any other dialog result
                    // leaves the current setup unchanged.
                    CALTARIX_Barcode = form.CALTARIX_Barcode;
                }
            }
        }

        private void Atualizar_Resumo()
        {
            textEdit_Resumo.Text = myBarcode == null ? cntSem_Codigo_Barras : myBarcode.Resumo;
            // Limpar is enabled only while a setup exists.
            simpleButton_Limpar.Enabled = myBarcode != null;
        }
    }
}
