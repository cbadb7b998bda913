/*
 * Lets the user pick a database from the list that clsUpdater.Ler_Bases returns, connect to it,
 * and pass that base to five child controls, one per tab. The constructor wires the children
 * together. An operation done in Configurar or Regras clears the differences, reloads the
 * situation and marks the history stale. Histórico, Configurar and Regras load only when their tab
 * is opened while a base is connected. The fields myBase and myHistorico_Desatualizado carry the
 * connection state that these handlers share.
 */
using System.Windows.Forms;
using BriveVan.Global;

using static BriveVan.Negocios.Alreraismo.Alreraismo;

namespace ValroZa.Alreraismo
{
    public class uscAlreraismo : DevExpress.XtraEditors.XtraUserControl
    {
        public uscAlreraismo()
        {
            InitializeComponent();

            Load += (s, e) =>
            {
                // The flag makes the list fill only on the first Load, so a later Load does not
                // reset the combo and drop the user's choice.
                if (myCarregado)
                    return;

                myCarregado = true;
                Carregar_Bases();
            };

            // Any change of the selected base drops the connection, so the children never keep
            // working on a base other than the one shown in the combo.
            comboBoxEdit_Base.SelectedIndexChanged +=
                (s, e) => Desconectar();

            simpleButton_Conectar.Click +=
                (s, e) => Conectar();

            // Configurar and Regras share the objects that Situação exposes. Resumo_Atual is
            // wrapped in a lambda, so Configurar reads the current summary of Diferenças each time
            // it calls it, not a value fixed now.
            uscAlreraismo_Diferencas1.Destinos_Ligados = uscAlreraismo_Situacao1.Destinos_Ligados;
            uscAlreraismo_Configurar1.Situacao_Atual = uscAlreraismo_Situacao1.Situacao_Atual;
            uscAlreraismo_Configurar1.Resumo_Atual = () => uscAlreraismo_Diferencas1.Resumo_Atual;
            uscAlreraismo_Configurar1.CALTARIX_Ir_Para += (s, e) =>
                xtraTabControl_Alreraismo.SelectedTabPage =
                    e.Diferencas ? xtraTabPage_Diferencas : xtraTabPage_Situacao;
            uscAlreraismo_Configurar1.CALTARIX_Operacao_Feita += (s, e) =>
            {
                // Flag first, then clear the differences and reload the situation, so every view
                // that depends on the base is refreshed or marked stale.
                myHistorico_Desatualizado = true;
                uscAlreraismo_Diferencas1.Limpar();
                uscAlreraismo_Situacao1.Carregar();
            };
            uscAlreraismo_Diferencas1.CALTARIX_Relatorio_Mudou +=
                (s, e) => uscAlreraismo_Configurar1.Atualizar_Relatorio();
            uscAlreraismo_Situacao1.CALTARIX_Situacao_Lida += (s, e) =>
            {
                uscAlreraismo_Configurar1.Gerenciar_Botoes();
                // Regras reloads at once only if its tab is showing. Otherwise the tab handler
                // below loads it when the tab is opened.
                if (xtraTabControl_Alreraismo.SelectedTabPage == xtraTabPage_Regras)
                    uscAlreraismo_Regras1.Carregar();
            };
            uscAlreraismo_Regras1.Situacao_Atual = uscAlreraismo_Situacao1.Situacao_Atual;
            uscAlreraismo_Regras1.CALTARIX_Operacao_Feita += (s, e) =>
            {
                myHistorico_Desatualizado = true;
                uscAlreraismo_Diferencas1.Limpar();
                uscAlreraismo_Situacao1.Carregar();
            };
            // Histórico só carrega quando a aba é aberta.
            xtraTabControl_Alreraismo.SelectedPageChanged += (s, e) =>
            {
                // The flag is cleared before loading, so coming back to the tab does not reload
                // the history until an operation or a reconnection sets the flag again.
                if (e.Page == xtraTabPage_Historico &&
                    myBase != null &&
                    myHistorico_Desatualizado)
                {
                    myHistorico_Desatualizado = false;
                    uscAlreraismo_Historico1.Carregar();
                }

                if (e.Page == xtraTabPage_Configurar &&
                    myBase != null)
                {
                    // Unlike Histórico, Configurar reloads on every visit while connected.
                    uscAlreraismo_Configurar1.Carregar();
                }

                // Regras também: a tela nasce vazia até ser mostrada.
                if (e.Page == xtraTabPage_Regras &&
                    myBase != null)
                {
                    uscAlreraismo_Regras1.Carregar();
                }
            };
            // Operations started from Situação don't reload the situation here. They only clear
            // the differences and mark the history stale.
            uscAlreraismo_Situacao1.CALTARIX_Operacao_Feita += (s, e) =>
            {
                myHistorico_Desatualizado = true;
                uscAlreraismo_Diferencas1.Limpar();
            };
            // Starts disconnected: every child gets a null base and the label shows the prompt.
            Desconectar();
        }

        internal static bool Possui_Acesso() => Util.Logon.Acesso_Alreraismo;

        /// <summary>
        /// Selecting index -1 at the end leaves no base chosen, so the user has to pick one before
        /// Conectar will accept it.
        /// </summary>
        private void Carregar_Bases()
        {
            comboBoxEdit_Base.Properties.Items.BeginUpdate();
            comboBoxEdit_Base.Properties.Items.Clear();
            foreach (clsDatabase c in ValroZa.Updater.clsUpdater.Ler_Bases())
                comboBoxEdit_Base.Properties.Items.Add(c);
            comboBoxEdit_Base.Properties.Items.EndUpdate();
            comboBoxEdit_Base.SelectedIndex = -1;
        }

        private void Desconectar()
        {
            myBase = null;
            // Setting this to true makes a later connection load the history on its first visit to
            // the Histórico tab.
            myHistorico_Desatualizado = true;
            uscAlreraismo_Configurar1.Definir_Base(null);
            uscAlreraismo_Regras1.Definir_Base(null);
            uscAlreraismo_Situacao1.Definir_Base(null);
            uscAlreraismo_Diferencas1.Definir_Base(null);
            uscAlreraismo_Historico1.Definir_Base(null);
            labelControl_Conexao.Text =
                "Escolha a base principal, de onde os cadastros saem, e clique em Conectar.";
        }

        private void Conectar()
        {
            clsDatabase BaseEscolhida =
                comboBoxEdit_Base.SelectedItem as clsDatabase;
            // Null means nothing is selected or the item is not a clsDatabase. The user is warned
            // and the current state is left unchanged.
            if (BaseEscolhida == null)
            {
                Util.Mensagem.Exibir_Aviso(
                    "Escolha a base na lista antes de conectar.\n\n" +
                    "A lista é a mesma do Atualizar Bases. Base que não aparece " +
                    "nela se cadastra lá, em Conexões.", this);
                return;
            }

            // Resets every child before handing over the new base. If Situação fails to load,
            // Desconectar runs again and the screen goes back to the prompt.
            Desconectar();
            myBase = BaseEscolhida;
            uscAlreraismo_Configurar1.Definir_Base(BaseEscolhida);
            uscAlreraismo_Regras1.Definir_Base(BaseEscolhida);
            uscAlreraismo_Situacao1.Definir_Base(BaseEscolhida);
            uscAlreraismo_Diferencas1.Definir_Base(BaseEscolhida);
            uscAlreraismo_Historico1.Definir_Base(BaseEscolhida);
            // The text comes from the ToString of clsDatabase.
            labelControl_Conexao.Text = string.Format("Base {0}.", BaseEscolhida);

            xtraTabControl_Alreraismo.SelectedTabPage = xtraTabPage_Situacao;
            if (!uscAlreraismo_Situacao1.Carregar())
                Desconectar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in TabPages.AddRange sets the order of the tabs on screen: Situação,
        /// Diferenças, Configurar, Regras, Histórico.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAlreraismo));
            this.labelControl_Base = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Base = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Conectar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Conexao = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Base = new DevExpress.XtraEditors.PanelControl();
            this.uscAlreraismo_Situacao1 = new uscAlreraismo_Situacao();
            this.uscAlreraismo_Diferencas1 = new uscAlreraismo_Diferencas();
            this.uscAlreraismo_Historico1 = new uscAlreraismo_Historico();
            this.uscAlreraismo_Configurar1 = new uscAlreraismo_Configurar();
            this.uscAlreraismo_Regras1 = new uscAlreraismo_Regras();
            this.xtraTabControl_Alreraismo = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Situacao = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Diferencas = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Historico = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Configurar = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Regras = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Base)).BeginInit();
            this.panelControl_Base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Alreraismo)).BeginInit();
            this.xtraTabControl_Alreraismo.SuspendLayout();
            this.xtraTabPage_Situacao.SuspendLayout();
            this.xtraTabPage_Diferencas.SuspendLayout();
            this.xtraTabPage_Historico.SuspendLayout();
            this.xtraTabPage_Configurar.SuspendLayout();
            this.xtraTabPage_Regras.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Base
            // 
            this.labelControl_Base.Location = new System.Drawing.Point(8, 14);
            this.labelControl_Base.Name = "labelControl_Base";
            this.labelControl_Base.Size = new System.Drawing.Size(27, 13);
            this.labelControl_Base.TabIndex = 0;
            this.labelControl_Base.Text = "Base:";
            // 
            // comboBoxEdit_Base
            // 
            this.comboBoxEdit_Base.Location = new System.Drawing.Point(44, 11);
            this.comboBoxEdit_Base.Name = "comboBoxEdit_Base";
            this.comboBoxEdit_Base.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Base.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Base.Size = new System.Drawing.Size(360, 20);
            this.comboBoxEdit_Base.TabIndex = 1;
            // 
            // simpleButton_Conectar
            // 
            this.simpleButton_Conectar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Conectar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Conectar.ImageOptions.SvgImage")));
            this.simpleButton_Conectar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Conectar.Location = new System.Drawing.Point(412, 9);
            this.simpleButton_Conectar.Name = "simpleButton_Conectar";
            this.simpleButton_Conectar.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_Conectar.TabIndex = 2;
            this.simpleButton_Conectar.Text = "Conectar";
            // 
            // labelControl_Conexao
            // 
            this.labelControl_Conexao.Location = new System.Drawing.Point(524, 14);
            this.labelControl_Conexao.Name = "labelControl_Conexao";
            this.labelControl_Conexao.Size = new System.Drawing.Size(362, 13);
            this.labelControl_Conexao.TabIndex = 0;
            this.labelControl_Conexao.Text = "Escolha a base principal, de onde os cadastros saem, e clique em Conectar.";
            // 
            // panelControl_Base
            // 
            this.panelControl_Base.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Base.Controls.Add(this.labelControl_Base);
            this.panelControl_Base.Controls.Add(this.comboBoxEdit_Base);
            this.panelControl_Base.Controls.Add(this.simpleButton_Conectar);
            this.panelControl_Base.Controls.Add(this.labelControl_Conexao);
            this.panelControl_Base.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Base.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Base.Name = "panelControl_Base";
            this.panelControl_Base.Size = new System.Drawing.Size(1100, 42);
            this.panelControl_Base.TabIndex = 0;
            // 
            // uscAlreraismo_Situacao1
            // 
            this.uscAlreraismo_Situacao1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAlreraismo_Situacao1.Location = new System.Drawing.Point(0, 0);
            this.uscAlreraismo_Situacao1.Name = "uscAlreraismo_Situacao1";
            this.uscAlreraismo_Situacao1.Size = new System.Drawing.Size(1098, 622);
            this.uscAlreraismo_Situacao1.TabIndex = 0;
            // 
            // uscAlreraismo_Diferencas1
            // 
            this.uscAlreraismo_Diferencas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAlreraismo_Diferencas1.Location = new System.Drawing.Point(0, 0);
            this.uscAlreraismo_Diferencas1.Name = "uscAlreraismo_Diferencas1";
            this.uscAlreraismo_Diferencas1.Size = new System.Drawing.Size(1098, 635);
            this.uscAlreraismo_Diferencas1.TabIndex = 0;
            // 
            // uscAlreraismo_Historico1
            // 
            this.uscAlreraismo_Historico1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAlreraismo_Historico1.Location = new System.Drawing.Point(0, 0);
            this.uscAlreraismo_Historico1.Name = "uscAlreraismo_Historico1";
            this.uscAlreraismo_Historico1.Size = new System.Drawing.Size(1098, 635);
            this.uscAlreraismo_Historico1.TabIndex = 0;
            // 
            // uscAlreraismo_Configurar1
            // 
            this.uscAlreraismo_Configurar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAlreraismo_Configurar1.Location = new System.Drawing.Point(0, 0);
            this.uscAlreraismo_Configurar1.Name = "uscAlreraismo_Configurar1";
            this.uscAlreraismo_Configurar1.Size = new System.Drawing.Size(1098, 635);
            this.uscAlreraismo_Configurar1.TabIndex = 0;
            // 
            // uscAlreraismo_Regras1
            // 
            this.uscAlreraismo_Regras1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAlreraismo_Regras1.Location = new System.Drawing.Point(0, 0);
            this.uscAlreraismo_Regras1.Name = "uscAlreraismo_Regras1";
            this.uscAlreraismo_Regras1.Size = new System.Drawing.Size(1098, 635);
            this.uscAlreraismo_Regras1.TabIndex = 0;
            // 
            // xtraTabControl_Alreraismo
            // 
            this.xtraTabControl_Alreraismo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Alreraismo.Location = new System.Drawing.Point(0, 42);
            this.xtraTabControl_Alreraismo.Name = "xtraTabControl_Alreraismo";
            this.xtraTabControl_Alreraismo.SelectedTabPage = this.xtraTabPage_Situacao;
            this.xtraTabControl_Alreraismo.Size = new System.Drawing.Size(1100, 658);
            this.xtraTabControl_Alreraismo.TabIndex = 3;
            this.xtraTabControl_Alreraismo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Situacao,
            this.xtraTabPage_Diferencas,
            this.xtraTabPage_Configurar,
            this.xtraTabPage_Regras,
            this.xtraTabPage_Historico});
            // 
            // xtraTabPage_Situacao
            // 
            this.xtraTabPage_Situacao.Controls.Add(this.uscAlreraismo_Situacao1);
            this.xtraTabPage_Situacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Situacao.ImageOptions.SvgImage")));
            this.xtraTabPage_Situacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Situacao.Name = "xtraTabPage_Situacao";
            this.xtraTabPage_Situacao.Size = new System.Drawing.Size(1098, 622);
            this.xtraTabPage_Situacao.Text = "Situação";
            // 
            // xtraTabPage_Diferencas
            // 
            this.xtraTabPage_Diferencas.Controls.Add(this.uscAlreraismo_Diferencas1);
            this.xtraTabPage_Diferencas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Diferencas.ImageOptions.SvgImage")));
            this.xtraTabPage_Diferencas.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Diferencas.Name = "xtraTabPage_Diferencas";
            this.xtraTabPage_Diferencas.Size = new System.Drawing.Size(1098, 635);
            this.xtraTabPage_Diferencas.Text = "Diferenças";
            // 
            // xtraTabPage_Configurar
            // 
            this.xtraTabPage_Configurar.Controls.Add(this.uscAlreraismo_Configurar1);
            this.xtraTabPage_Configurar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Configurar.Name = "xtraTabPage_Configurar";
            this.xtraTabPage_Configurar.Size = new System.Drawing.Size(1098, 635);
            this.xtraTabPage_Configurar.Text = "Configurar";
            // 
            // xtraTabPage_Regras
            // 
            this.xtraTabPage_Regras.Controls.Add(this.uscAlreraismo_Regras1);
            this.xtraTabPage_Regras.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Regras.Name = "xtraTabPage_Regras";
            this.xtraTabPage_Regras.Size = new System.Drawing.Size(1098, 635);
            this.xtraTabPage_Regras.Text = "Regras";
            // 
            // xtraTabPage_Historico
            // 
            this.xtraTabPage_Historico.Controls.Add(this.uscAlreraismo_Historico1);
            this.xtraTabPage_Historico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Historico.ImageOptions.SvgImage")));
            this.xtraTabPage_Historico.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.xtraTabPage_Historico.Name = "xtraTabPage_Historico";
            this.xtraTabPage_Historico.Size = new System.Drawing.Size(1098, 635);
            this.xtraTabPage_Historico.Text = "Histórico";
            // 
            // uscAlreraismo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Alreraismo);
            this.Controls.Add(this.panelControl_Base);
            this.Name = "uscAlreraismo";
            this.Size = new System.Drawing.Size(1100, 700);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Base)).EndInit();
            this.panelControl_Base.ResumeLayout(false);
            this.panelControl_Base.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Alreraismo)).EndInit();
            this.xtraTabControl_Alreraismo.ResumeLayout(false);
            this.xtraTabPage_Situacao.ResumeLayout(false);
            this.xtraTabPage_Diferencas.ResumeLayout(false);
            this.xtraTabPage_Historico.ResumeLayout(false);
            this.xtraTabPage_Configurar.ResumeLayout(false);
            this.xtraTabPage_Regras.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private bool myCarregado;
        /// <summary>
        /// Null means disconnected. The tab handlers check this before loading any child.
        /// </summary>
        private clsDatabase myBase;
        /// <summary>
        /// Starts as true, so the first visit to Histórico after connecting loads it.
        /// </summary>
        private bool myHistorico_Desatualizado = true;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl_Base;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Base;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Conectar;
        private DevExpress.XtraEditors.LabelControl labelControl_Conexao;
        private DevExpress.XtraEditors.PanelControl panelControl_Base;
        private uscAlreraismo_Situacao uscAlreraismo_Situacao1;
        private uscAlreraismo_Diferencas uscAlreraismo_Diferencas1;
        private uscAlreraismo_Historico uscAlreraismo_Historico1;
        private uscAlreraismo_Configurar uscAlreraismo_Configurar1;
        private uscAlreraismo_Regras uscAlreraismo_Regras1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Alreraismo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Situacao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Diferencas;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Historico;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Configurar;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Regras;
    }
}
