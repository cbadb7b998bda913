/*
 * A dialog that hosts the customer attachments control, docked to fill it. The constructor styles
 * the form and adds the control. Carregar then hands the customer to the control and has it load.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Cadastros.Vendas.Manutencao_Clientes;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// Dialog that shows a customer's attachments; call Carregar with the customer after
    /// construction.
    /// </summary>
    public class frmCad_Cliente_Anexos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created with the form, so each Carregar call sets a new customer on this same control
        /// instance.
        /// </summary>
        uscCad_Cliente_Anexos myAnexos = new uscCad_Cliente_Anexos();

        private System.ComponentModel.IContainer components = null;

        public frmCad_Cliente_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();
            this.CALTARIX_Ajustar_Icone(Icones_SVG.Anexo_1);            

            // Docking is set before the control is added, so it fills the dialog's client area.
            myAnexos.Dock = DockStyle.Fill;
                        
            this.Controls.Add(myAnexos);
        }

        public void Carregar(clsCliente objCliente)
        {
            // This connection is opened and closed around the load but is never passed to the
            // attachments control.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The customer must be assigned before Carregar, which works from it.
            myAnexos.Cliente = objCliente;
            myAnexos.Carregar();                        

            myConexao.Fechar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes the dialog to 900 by 528 and centres it on screen. The attachments control is
        /// added later, in Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 528);
            this.Name = "frmManutencao_Clientes_Anexos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anexos do Cliente";
            this.ResumeLayout(false);
        }

    }
}
