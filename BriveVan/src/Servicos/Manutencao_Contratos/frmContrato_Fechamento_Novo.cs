/*
 * Hosts a uscContrato_Fechamento_Novo in a dialog for creating a closing record for a contract.
 * Construction lays out the designer panel, docks the user control in it and hands Salvar to the
 * confirmation setup extension. Carregar passes the contract straight to the control. A successful
 * save exposes the saved clsContrato_Vigencia_Fechamento through Fechamento_Gerado and ends the
 * dialog with OK; otherwise the error goes to Util.Erros.Processar_Erro and the form stays open.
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
    public class frmContrato_Fechamento_Novo : DevExpress.XtraEditors.XtraForm
    {
        //  PROPRIEDADES / VARIAVEIS  ******
        #region ********  PROPRIEDADES / VARIAVEIS  ********
        private uscContrato_Fechamento_Novo myUscContrato_Fechamento_Novo;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        //****
        public clsContrato_Vigencia_Fechamento Fechamento_Gerado { get; private set; }
        #endregion

        //  CONSTRUTOR / CONTROLES *********
        #region ********  CONSTRUTOR / CONTROLES ********
        public frmContrato_Fechamento_Novo()
        {
            this.InitializeComponent();
            //****
            this.Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Salvar, false);
            //****
            this.myUscContrato_Fechamento_Novo = new uscContrato_Fechamento_Novo();
            this.myUscContrato_Fechamento_Novo.Dock = DockStyle.Fill;
            // The panel is created in InitializeComponent, which is why the constructor calls that
            // method before this one.
            xtraUserControl_Main.Controls.Add(this.myUscContrato_Fechamento_Novo);
        }
        #endregion

        //  METODOS ******
        #region  ********   METODOS   ********
        public void Carregar(clsContrato contrato)
        {
            this.myUscContrato_Fechamento_Novo.Carregar(contrato);
        }

        private void Salvar()
        {
            clsContrato_Vigencia_Fechamento vigencia_fechamento_salvo;
            Exception erro = this.myUscContrato_Fechamento_Novo.Salvar(out vigencia_fechamento_salvo);
            if (erro == null)
            {
                // Set before Close so Fechamento_Gerado holds the saved object when the dialog
                // returns; it stays null if the user leaves without a successful save.
                this.Fechamento_Gerado = vigencia_fechamento_salvo;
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
            // Only the designer container is released here; the docked user control sits in the
            // panel's Controls collection and is disposed along with the form's control tree by
            // base.Dispose.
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
            // frmContrato_Fechamento_Novo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 484);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Name = "frmContrato_Fechamento_Novo";
            this.Text = "Novo Fechamento";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
