/*
 * Dialog for picking, from a list loaded for one supplier, the purchase order whose data will be
 * copied. The supplier is stored first, then the embedded list control is created, filled with it
 * and docked into the designer's main container. The save action closes with OK only once a row is
 * selected, and the selection stays on the public control field.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;


namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class frmPedido_Compra_Copiar : XtraForm
    {
        public uscPedido_Compra_Copiar CALTARIX_UserControl_Copiar;
        private clsFornecedor myFornecedor;
        public frmPedido_Compra_Copiar(clsFornecedor fornecedor)
        {
            // Must be set before Inicializar_Componentes runs, because that method passes it to
            // Carregar.
            myFornecedor = fornecedor;
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // Salvar is passed in as the callback for the save configuration.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, this.Salvar, false);

            CALTARIX_UserControl_Copiar = new uscPedido_Compra_Copiar();
            CALTARIX_UserControl_Copiar.Dock = DockStyle.Fill;
            CALTARIX_UserControl_Copiar.Carregar(myFornecedor);
            this.xtraUserControl_Main.Controls.Add(CALTARIX_UserControl_Copiar);
        }
        private void Salvar()
        {
            // Without a selection the dialog stays open and no DialogResult is set.
            if (CALTARIX_UserControl_Copiar.Registro_Selecionado == null)
            {
                Util.Mensagem.Exibir_Aviso("Seleciona na lista o pedido de compra de origem para cópia dos dados.");
                return;
            }
            
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
