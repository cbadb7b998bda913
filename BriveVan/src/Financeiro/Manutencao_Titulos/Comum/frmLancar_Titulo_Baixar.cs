/*
 * Collects the header of a new payable or receivable bill, builds the matching bill object from
 * it, and opens the settlement dialog so the bill is created and settled in one pass. Abrir is the
 * entry point: it checks the rule, builds the form, calls Novo and only then shows the form
 * modally. Novo reads the server date, configures the header and records the nature in myNatureza,
 * which Processar later reads to choose the bill class. Each database step opens its own
 * short-lived connection and brackets the work with Trabalho.Iniciar and Trabalho.Descansar. The
 * key of the settled bill travels back through Titulo_Pkey to Abrir's out parameter.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    /// <summary>
    /// Creates a new payable or receivable bill from the header control, then opens the settlement
    /// dialog for it.
    /// </summary>
    public class frmLancar_Titulo_Baixar : XtraForm
    {
        /// <summary>
        /// Stays Pagar until Novo sets the nature. Processar picks the bill class from this value.
        /// </summary>
        private eNatureza_Titulo myNatureza = eNatureza_Titulo.Pagar;
        /// <summary>
        /// Built in code rather than by the designer. It is configured and reset in Novo, focused
        /// on Shown, and read into the bill object in Processar.
        /// </summary>
        private uscTitulo_Parcelado_Cabecalho uscCabecalho;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cabecalho;

        /// <summary>
        /// Stays empty unless the settlement dialog returns OK.
        /// </summary>
        public string Titulo_Pkey { get; private set; } = string.Empty;

        public frmLancar_Titulo_Baixar()
        {
            // Must run before Inicializar_Componentes, because the header control is added to a
            // panel that InitializeComponent creates.
            InitializeComponent();
            Inicializar_Componentes();

            // Focus is set on Shown because a control cannot take focus before the form is
            // visible.
            this.Shown += (s, e) => { uscCabecalho.Focar(); };
        }

        private void Inicializar_Componentes()
        {
            uscCabecalho = new uscTitulo_Parcelado_Cabecalho() { Dock = DockStyle.Fill };
            this.panelControl_Cabecalho.Controls.Add(uscCabecalho);

            // Binds the form's cancel and confirm buttons to Cancelar and Processar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Des.Cancelar,
                new Action(this.Cancelar),
                ExtXtraForm.eTP_Conf.Processar,
                new Action(this.Processar),
                false);
        }

        /// <summary>
        /// Returns false without showing the dialog if the rule refuses or Novo fails. In those
        /// cases, and on cancel, sTitulo_Pkey is empty.
        /// </summary>
        public static bool Abrir(IWin32Window owner, eNatureza_Titulo Natureza, string sChamador, out string sTitulo_Pkey)
        {
            // Assigned first because an out parameter must be set on every return path, including
            // the two early returns.
            sTitulo_Pkey = string.Empty;
            if (!Diretiva_Titulo_Novo.Permitir(Natureza, sChamador))
            {
                return false;
            }

            // The using block disposes the form, since a form shown with ShowDialog is not
            // disposed when it closes. The key is copied before the block ends.
            using (frmLancar_Titulo_Baixar myFrm = new frmLancar_Titulo_Baixar())
            {
                if (!myFrm.Novo(Natureza))
                {
                    return false;
                }

                // Only Processar sets OK, after the settlement dialog succeeds. Cancelar or
                // closing the window gives Cancel.
                bool bRetorno = myFrm.ShowDialog(owner) == DialogResult.OK;
                sTitulo_Pkey = myFrm.Titulo_Pkey;
                return bRetorno;
            }
        }

        public bool Novo(eNatureza_Titulo Natureza)
        {
            myNatureza = Natureza;

            Exception myErro = null;
            // This default is never used, because any failure to read the server date returns
            // false first.
            DateTime dtServidor = DateTime.Today;

            ConexaoSqlClient myConexao = null;
            try
            {
                Trabalho.Iniciar(true);

                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // Uses the server's date, so the new bill does not depend on the workstation
                // clock.
                dtServidor = myConexao.Pegar_Data_Servidor().Date;
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                // If the constructor threw, myConexao is still null and there is nothing to close.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }

            // The header is configured only after the server date was read. Configurar returns its
            // error instead of throwing it.
            if (myErro == null)
            {
                myErro = uscCabecalho.Configurar(Natureza, true, false);
            }

            // Runs on both paths and before any error is shown, pairing with Trabalho.Iniciar
            // above.
            Trabalho.Descansar();

            if (myErro != null)
            {
                Erros.Processar_Erro(myErro, null);
                return false;
            }

            // Only Receber gets the receivable title, and every other nature gets the payable one.
            this.Text = Natureza == eNatureza_Titulo.Receber ? "Lançar Título a Receber e Baixar" : "Lançar Título a Pagar e Baixar";
            uscCabecalho.Novo(dtServidor);
            return true;
        }

        private void Cancelar()
        {
            // A cancelled form makes Abrir return false and leaves the key empty.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// If the settlement dialog is cancelled, this form stays open so the header can be changed
        /// and resent. Each attempt prepares a new bill object.
        /// </summary>
        private void Processar()
        {
            // Runs once per confirm click, so a failed or cancelled attempt leaves nothing behind
            // for the next one.
            Baixa_Titulo_Individual myBaixa = new Baixa_Titulo_Individual(Sessao.Sessao_Atual);
            Exception myErro = null;
            ConexaoSqlClient myConexao = null;
            try
            {
                Trabalho.Iniciar(true);

                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myBaixa.Conexao = myConexao;

                // Only Pagar builds clsTitulo_Pagar, and every other nature builds
                // clsTitulo_Receber. This mirrors the title choice in Novo.
                if (myNatureza == eNatureza_Titulo.Pagar)
                {
                    clsTitulo_Pagar myTitulo = new clsTitulo_Pagar(Sessao.Sessao_Atual);
                    // Copies the header fields into the bill object before it is prepared.
                    uscCabecalho.Ler(myTitulo);

                    // A returned error takes the same path as a thrown exception: it is shown and
                    // the settlement dialog is not opened.
                    myErro = myBaixa.Preparar_Titulo_Novo(myTitulo);
                }
                else
                {
                    clsTitulo_Receber myTitulo = new clsTitulo_Receber(Sessao.Sessao_Atual);
                    uscCabecalho.Ler(myTitulo);

                    myErro = myBaixa.Preparar_Titulo_Novo(myTitulo);
                }
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                // Runs in finally, so it is paired with Iniciar even when preparation throws, and
                // it runs before any error is shown.
                Trabalho.Descansar();

                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }

                // myBaixa reaches the settlement dialog with no connection attached. This
                // connection serves only the preparation.
                myBaixa.Conexao = null;
            }

            if (myErro != null)
            {
                Erros.Processar_Erro(myErro, null);
                return;
            }

            using (frmBaixa_Titulo_Individual myFrm = new frmBaixa_Titulo_Individual(myBaixa, ""))
            {
                if (myFrm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // The key is read from myBaixa only after the settlement dialog returned OK.
            Titulo_Pkey = myBaixa.Titulo_Pkey;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// A layout control fills the form and holds one borderless panel, which hosts the header
        /// control added in Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cabecalho = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).BeginInit();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.panelControl_Cabecalho);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 252);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            this.panelControl_Cabecalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Cabecalho.Location = new System.Drawing.Point(4, 4);
            this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            this.panelControl_Cabecalho.Size = new System.Drawing.Size(972, 244);
            this.panelControl_Cabecalho.TabIndex = 0;

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cabecalho});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(980, 252);
            this.Root.TextVisible = false;

            this.layoutControlItem_Cabecalho.Control = this.panelControl_Cabecalho;
            this.layoutControlItem_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cabecalho.Name = "layoutControlItem_Cabecalho";
            this.layoutControlItem_Cabecalho.Size = new System.Drawing.Size(976, 248);
            this.layoutControlItem_Cabecalho.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Cabecalho.TextVisible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 252);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmLancar_Titulo_Baixar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lançar Título e Baixar";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
