/*
 * Shows a dialog for assigning a route. It hosts a route-selection user control and a checkbox,
 * and exposes their values to the caller through properties. The constructor builds the controls,
 * then turns off two options in the hosted control, preselects the default one and docks the
 * control inside the container. The save action closes the dialog with OK unless the custom option
 * has no routes, so callers should read the properties only after an OK result.
 */
#region Diretivas
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;
#endregion

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public class frmOP_Atribuir_Rota : XtraForm
    {
        #region Propriedades

        /// <summary>
        /// Reads and writes the checkbox directly, so a caller can preset it before showing the
        /// dialog.
        /// </summary>
        public bool Excluir_Rota { get => checkEdit_Excluir.Checked; set => checkEdit_Excluir.Checked = value; }
        public List<uscOP_Atribuir_Rota.Ficha> Rota { get => myUscOP_Atribuir_Rota.Rota; }
        public uscOP_Atribuir_Rota.eSelecao Opcao_Selecionada { get => myUscOP_Atribuir_Rota.Opcao_Selecionada; }


        #endregion

        /// <summary>
        /// Created when the field is initialised, so it exists before the designer runs; it is
        /// added to the container only in Inicializar_Componentes.
        /// </summary>
        private uscOP_Atribuir_Rota myUscOP_Atribuir_Rota = new uscOP_Atribuir_Rota();


        public frmOP_Atribuir_Rota()
        {
            InitializeComponent();
            // Has to run after InitializeComponent, because xtraUserControl1 is null until the
            // designer creates it.
            Inicializar_Componentes();
        }

        #region Métodos CALTARIX

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, () => Salvar(), false);

            myUscOP_Atribuir_Rota.Desabilitar_Opcao(uscOP_Atribuir_Rota.eSelecao.Nao_Atribuir);
            myUscOP_Atribuir_Rota.Desabilitar_Opcao(uscOP_Atribuir_Rota.eSelecao.Custom);
            myUscOP_Atribuir_Rota.Selecionar_Opcao(uscOP_Atribuir_Rota.eSelecao.Padrao);

            myUscOP_Atribuir_Rota.Dock = DockStyle.Fill;
            xtraUserControl1.Controls.Add(myUscOP_Atribuir_Rota);
        }


        private void Salvar()
        {
            // Blocks saving when the custom option is chosen with an empty route list, and leaves
            // the dialog open.
            if (myUscOP_Atribuir_Rota.Opcao_Selecionada == uscOP_Atribuir_Rota.eSelecao.Custom && myUscOP_Atribuir_Rota.Rota.Count == 0)
            {

                Mensagem.Exibir_Aviso("Nenhuma rota customizada foi definida.");
                return;
            }
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Designer

        private IContainer components = null;

        private XtraUserControl xtraUserControl1;
        private CheckEdit checkEdit_Excluir;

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
            this.xtraUserControl1 = new XtraUserControl();
            this.checkEdit_Excluir = new CheckEdit();
            ((ISupportInitialize)(this.checkEdit_Excluir.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl1
            // 
            this.xtraUserControl1.Dock = DockStyle.Fill;
            this.xtraUserControl1.Location = new Point(0, 20);
            this.xtraUserControl1.Name = "xtraUserControl1";
            this.xtraUserControl1.Size = new Size(843, 386);
            this.xtraUserControl1.TabIndex = 0;
            // 
            // checkEdit_Excluir
            // 
            this.checkEdit_Excluir.Dock = DockStyle.Top;
            this.checkEdit_Excluir.Location = new Point(0, 0);
            this.checkEdit_Excluir.Name = "checkEdit_Excluir";
            this.checkEdit_Excluir.Properties.Caption = "Excluir eventual rota já existente antes de atribuir a nova rota";
            this.checkEdit_Excluir.Size = new Size(843, 20);
            this.checkEdit_Excluir.TabIndex = 1;
            // 
            // frmOP_Atribuir_Rota
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(843, 406);
            this.Controls.Add(this.xtraUserControl1);
            this.Controls.Add(this.checkEdit_Excluir);
            this.Name = "frmOP_Atribuir_Rota";
            this.Text = "Atribuição de Rota - Ficha Circulante";
            ((ISupportInitialize)(this.checkEdit_Excluir.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
