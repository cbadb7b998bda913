/*
 * A modal form that hosts a user control loaded with the supplier given to the constructor, and
 * closes with an OK result only after the user has selected a record in it. The constructor stores
 * the supplier first, then builds the designer panel, then creates, loads and adds the control to
 * that panel. The form's save button runs Salvar, which checks the control's selection.
 */
using CALTARIX.Winforms;
using CALTARIX.Winforms.Extensoes;
using CALTARIX.Winforms.Geral;
using BriveVan.CustomCode;
using BriveVan.Componentes.Geral;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;


namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Dialog that lists a supplier's earlier purchase orders. The caller reads
    /// CALTARIX_UserControl_Copiar.Registro_Selecionado after an OK result.
    /// </summary>
    public class frmPedido_Compra_Copiar : XtraForm
    {
        public uscPedido_Compra_Copiar CALTARIX_UserControl_Copiar;
        private clsFornecedor myFornecedor;
        private IContainer components = null;
        private XtraUserControl xtraUserControl_Main;
        public frmPedido_Compra_Copiar(clsFornecedor fornecedor)
        {
            myFornecedor = fornecedor;
            InitializeComponent();
            // Must run after InitializeComponent, because it adds the control to
            // xtraUserControl_Main, which is null until then.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            //'-- Botoes: Salvar / Fechar
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            //'-- Layout do usercontrol
            this.CALTARIX_UserControl_Copiar = new uscPedido_Compra_Copiar();
            this.CALTARIX_UserControl_Copiar.Dock = DockStyle.Fill;
            // Uses the supplier stored in the constructor.
            this.CALTARIX_UserControl_Copiar.Carregar(myFornecedor);
            this.xtraUserControl_Main.Controls.Add(this.CALTARIX_UserControl_Copiar);
        }

        private void Salvar()
        {
            // No selection keeps the form open with a warning and leaves DialogResult unchanged.
            if (this.CALTARIX_UserControl_Copiar.Registro_Selecionado == null)
            {
                Util.Mensagem.Exibir_Aviso("Seleciona na lista o pedido de compra de origem para cópia dos dados.");
            }
            else
            {
                //'-- Retorno OK
                DialogResult = DialogResult.OK;
                // DialogResult is set first, so ShowDialog returns OK to the caller.
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal does work
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        private void InitializeComponent()
        {
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(867, 406);
            this.xtraUserControl_Main.TabIndex = 0;
            // 
            // frmPedido_Compra_Copiar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 406);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Name = "frmPedido_Compra_Copiar";
            this.Text = "Copiar dados de preenchimento de outro pedido de compra";
            this.ResumeLayout(false);

        }
    }
}
