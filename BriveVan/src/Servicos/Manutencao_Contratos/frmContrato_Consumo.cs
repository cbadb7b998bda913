/*
 * Hosts a consumption-record editor in a DevExpress dialog. The constructor builds the designer
 * layout, then docks a uscContrato_Consumo into its panel and hands Salvar to the confirmation
 * setup extension. Novo starts a new record and Carregar shows an existing one, and both delegate
 * to the user control. A successful save stores the new consumption ID in ID_Criado and ends the
 * dialog with OK; a failure goes to the shared error handler and the dialog stays open.
 */
using BriveVan.Objetos;
using BriveVan.Negocios;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
namespace BriveVan.Servicos.Manutencao_Contratos
{
    public class frmContrato_Consumo : DevExpress.XtraEditors.XtraForm
    {
        //  PROPRIEDADES / VARIAVEIS  ******
        #region ********  PROPRIEDADES / VARIAVEIS  ********
        private uscContrato_Consumo myUscContrato_Consumo;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        //****
        public string ID_Criado { get; private set; }
        #endregion

        //  CONSTRUTOR / CONTROLES *********
        #region ********  CONSTRUTOR / CONTROLES ********
        public frmContrato_Consumo()
        {
            // Must run first, because xtraUserControl_Main only exists after this call and
            // Inicializar_Componentes adds the editor to it.
            this.InitializeComponent();
            //****
            this.Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Salvar, false);
            //****
            this.myUscContrato_Consumo = new uscContrato_Consumo();
            this.myUscContrato_Consumo.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(this.myUscContrato_Consumo);
        }
        #endregion

        //  METODOS ******
        #region  ********   METODOS   ********
        public Exception Novo(clsContrato contrato)
        {
            // Errors come back as a returned Exception rather than being thrown, so callers must
            // check the result for null.
            return this.myUscContrato_Consumo.Novo(contrato);
        }
        public void Carregar(clsContrato_Vigencia_Consumo contrato_vigencia_consumo)
        {
            bool ok;
            this.myUscContrato_Consumo.Carregar(contrato_vigencia_consumo, out ok);
            // When the control reports a successful load, the confirmation button is hidden, so
            // the loaded record has no visible save action on this form.
            if (ok)
            {
                //****
                this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;
            }
        }

        private void Salvar()
        {
            string id_consumo;
            Exception erro = this.myUscContrato_Consumo.Salvar(out id_consumo);
            if (erro == null)
            {
                // Set before closing so a caller reading ID_Criado after the dialog returns sees
                // the new ID; it stays null unless a save succeeds.
                this.ID_Criado = id_consumo;
                //------------------------------
                this.Close();
                DialogResult = DialogResult.OK;
            }
            else
            {
                Util.Erros.Processar_Erro(erro);
            }
        }
        #endregion

        //  DESIGNER ******
        #region  ********   DESIGNER   ********
        protected override void Dispose(bool disposing)
        {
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
            this.xtraUserControl_Main.Size = new System.Drawing.Size(846, 484);
            this.xtraUserControl_Main.TabIndex = 0;
            //
            // frmContrato_Consumo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 484);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Name = "frmContrato_Consumo";
            this.Text = "Registro de Consumo";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
