/*
 * Builds a three-tab window (Geral, NF-e / NFC-e and Itens) and keeps its tabs in step with four
 * choices made on the Geral tab. Each change event from the Geral control reaches one of the
 * form's handlers, which reloads the chosen branch, series or movement type by ID on a short-lived
 * connection. The recipient is reloaded as a customer or supplier wrapped in clsDestinatario. Each
 * handler writes the result back to the Geral control, forwards it to the other tabs that take it,
 * and then recomputes which tabs are visible from the whole saved state. The Close button ends the
 * dialog with OK or Cancel depending on myAlterou.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Channels;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// Holds the branch, fiscal series, movement type and recipient as reloaded from the database,
    /// and passes each to the Geral, NF-e and Itens tabs whenever the Geral tab reports a change.
    /// </summary>
    public class frmNF_Propria_Inclusao : XtraForm
    {
        /// <summary>
        /// Set to a new object before Carregar runs, so after a failed load it still holds that
        /// object with only ID copied, and that object is what the tabs receive.
        /// </summary>
        private BriveVan.Objetos.clsFilial myFilial;
        private BriveVan.Objetos.clsSerie_Fiscal mySerie;
        private BriveVan.Objetos.clsTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// Null, or a wrapper holding exactly one of a customer or a supplier as built in
        /// OnDestinatarioMudou.
        /// </summary>
        private clsDestinatario myDestinatario;
        /// <summary>
        /// Only this tab raises change events; the NF-e and Itens controls only receive values from
        /// the form.
        /// </summary>
        private uscNF_Propria_Inclusao_Geral myUscNota_Fiscal_Propria_Geral;
        private uscNF_Propria_Inclusao_NFe myUscNota_Fiscal_Propria_Inclusao_NFe;
        private uscNF_Propria_Inclusao_Itens myUscNota_Fiscal_Propria_Inclusao_Itens;

        /// <summary>
        /// Created by InitializeComponent inside the components container and disposed with it; the
        /// handlers create their own separate error processors instead of using this one.
        /// </summary>
        private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;

        public frmNF_Propria_Inclusao()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because it adds the tab controls to panels
            // that the designer code creates.
            Inicializar_Componentes();

            simpleButton_Fechar.Click += (s, e) =>
            {
                // The dialog returns OK only when myAlterou is set, so the caller can tell whether
                // anything was changed before the window closed.
                if (myAlterou)
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                else
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

            // 1) Geral
            myUscNota_Fiscal_Propria_Geral = new uscNF_Propria_Inclusao_Geral();

            // Os eventos de mudança são tratados abaixo
            myUscNota_Fiscal_Propria_Geral.CALTARIX_FilialMudou += (s, e) => OnFilialMudou(e.Filial);
            myUscNota_Fiscal_Propria_Geral.CALTARIX_SerieMudou += (s, e) => OnSerieMudou(e.Serie);
            myUscNota_Fiscal_Propria_Geral.CALTARIX_TipoMovimentoMudou += (s, e) => OnTipoMovimentoMudou(e.Tipo_Movimento);
            // The recipient event carries both a customer and a supplier, and OnDestinatarioMudou
            // decides which one is used.
            myUscNota_Fiscal_Propria_Geral.CALTARIX_DestinatarioMudou += (s, e) => OnDestinatarioMudou(e.Cliente, e.Fornecedor);

            // Fill docking makes each tab control take the full panel that the layout item sizes.
            myUscNota_Fiscal_Propria_Geral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Aba_Geral.Controls.Add(myUscNota_Fiscal_Propria_Geral);

            // 2) NF-e
            myUscNota_Fiscal_Propria_Inclusao_NFe = new uscNF_Propria_Inclusao_NFe();
            myUscNota_Fiscal_Propria_Inclusao_NFe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Aba_NFe.Controls.Add(myUscNota_Fiscal_Propria_Inclusao_NFe);

            // 3) Itens
            myUscNota_Fiscal_Propria_Inclusao_Itens = new uscNF_Propria_Inclusao_Itens();
            myUscNota_Fiscal_Propria_Inclusao_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Aba_Itens.Controls.Add(myUscNota_Fiscal_Propria_Inclusao_Itens);

            // Raising these once at startup runs the same reload, propagation and tab-visibility
            // logic as a user change. The recipient is not raised here, so the NF-e and Itens tabs
            // stay hidden until one is chosen.
            myUscNota_Fiscal_Propria_Geral.OnFilialMudou();
            // Each of these calls ends in Ajustar_Indicadores_Visuais, so visibility is recomputed
            // three times with partial state; only the final result is kept.
            myUscNota_Fiscal_Propria_Geral.OnSerieMudou();
            myUscNota_Fiscal_Propria_Geral.OnTipoMovimentoMudou();
        }

        /// <summary>
        /// A null branch or a blank ID clears the branch. Otherwise the branch is reloaded by ID
        /// into a new object, so the tabs get the database state rather than the instance carried
        /// by the event.
        /// </summary>
        private void OnFilialMudou(BriveVan.Objetos.clsFilial filial)
        {
            // The null test comes first, so ID is never read from a null branch.
            if (filial == null || filial.ID.IsNullOrWhiteSpace())
            {
                this.myFilial = null;
            }
            else
            {
                // Declared outside the try so the finally block can reach it even when the
                // constructor throws.
                CALTARIX.ConexaoSqlClient myCon = null;
                try
                {
                    myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    myFilial = new BriveVan.Objetos.clsFilial(Util.Sessao.Sessao_Atual, myCon);
                    // Only the ID is taken from the event's object; the other values come from
                    // Carregar on the new instance.
                    myFilial.ID = filial.ID;
                    myFilial.Carregar();
                }
                catch (Exception erro)
                {
                    BriveVan.Componentes.CALTARIXErro.caltarixErro oCpdlErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                    // The error is reported here and not rethrown, so the propagation and tab
                    // visibility below still run after a failed load.
                    oCpdlErro.CALTARIX_Processar_Erro(erro, this);
                }
                finally
                {
                    // The connection is closed only if it is still open, so a constructor that
                    // failed before opening it does not cause a second failure here.
                    if (myCon != null && myCon.Estado_Conexao == System.Data.ConnectionState.Open)
                        myCon.Fechar();
                    // This detaches the closed connection from the object that this form and the
                    // tabs keep holding.
                    if (myFilial != null)
                        myFilial.Conexao = null;
                }
            }

            // Atualiza referência compartilhada
            myUscNota_Fiscal_Propria_Geral.Filial = this.myFilial;

            // Propaga para as abas
            myUscNota_Fiscal_Propria_Inclusao_NFe.OnFilialMudou(myFilial);
            // NF-e, Itens and the Geral control all get the same instance, so a change made to it
            // through one tab is seen by the others.
            myUscNota_Fiscal_Propria_Inclusao_Itens.OnFilialMudou(myFilial);
            // This runs last, after every tab has the new value, whether the load succeeded or
            // failed.
            Ajustar_Indicadores_Visuais();
        }

        /// <summary>
        /// This follows the same rules as OnFilialMudou: a null series or blank ID clears it, and
        /// otherwise it is reloaded by ID.
        /// </summary>
        private void OnSerieMudou(BriveVan.Objetos.clsSerie_Fiscal serie)
        {
            // A series with a blank ID clears mySerie, which hides both the NF-e and Itens tabs.
            if (serie == null || serie.ID.IsNullOrWhiteSpace())
            {
                this.mySerie = null;
            }
            else
            {
                CALTARIX.ConexaoSqlClient myCon = null;
                try
                {
                    myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    mySerie = new BriveVan.Objetos.clsSerie_Fiscal(Util.Sessao.Sessao_Atual, myCon);
                    mySerie.ID = serie.ID;
                    // Modelo_ID, which the visibility check reads, is available only after this
                    // load.
                    mySerie.Carregar();
                    var modelo = mySerie.Modelo;
                }
                catch (Exception erro)
                {
                    BriveVan.Componentes.CALTARIXErro.caltarixErro oCpdlErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                    oCpdlErro.CALTARIX_Processar_Erro(erro, this);
                }
                finally
                {
                    // This follows the same close and detach rules as the branch handler.
                    if (myCon != null && myCon.Estado_Conexao == System.Data.ConnectionState.Open)
                        myCon.Fechar();
                    if (mySerie != null)
                        mySerie.Conexao = null;
                }
            }

            // Atualiza referência compartilhada
            myUscNota_Fiscal_Propria_Geral.Serie_Fiscal = this.mySerie;

            // Propaga para as abas
            myUscNota_Fiscal_Propria_Inclusao_NFe.OnSerieMudou(mySerie);
            // Both tabs get the series, because the NF-e tab and the item rules both depend on it.
            myUscNota_Fiscal_Propria_Inclusao_Itens.OnSerieMudou(mySerie);
            Ajustar_Indicadores_Visuais();
        }

        /// <summary>
        /// The empty check uses Pkey, but the reload copies ID.
        /// </summary>
        private void OnTipoMovimentoMudou(BriveVan.Objetos.clsTipo_Movimento movimento)
        {
            // A movement type with a non-blank Pkey but a blank ID still goes to the reload
            // branch.
            if (movimento == null || movimento.Pkey.IsNullOrWhiteSpace())
            {
                this.myTipo_Movimento = null;
            }
            else
            {
                CALTARIX.ConexaoSqlClient myCon = null;
                try
                {
                    myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    myTipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(Util.Sessao.Sessao_Atual, myCon);
                    // Only ID is carried over, so the Pkey that passed the check above is not
                    // copied directly.
                    myTipo_Movimento.ID = movimento.ID;
                    myTipo_Movimento.Carregar();
                }
                catch (Exception erro)
                {
                    BriveVan.Componentes.CALTARIXErro.caltarixErro oCpdlErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                    oCpdlErro.CALTARIX_Processar_Erro(erro, this);
                }
                finally
                {
                    // This follows the same close and detach rules as the branch handler.
                    if (myCon != null && myCon.Estado_Conexao == System.Data.ConnectionState.Open)
                        myCon.Fechar();
                    if (this.myTipo_Movimento != null)
                        this.myTipo_Movimento.Conexao = null;
                }
            }

            // Atualiza referência compartilhada
            myUscNota_Fiscal_Propria_Geral.Tipo_Movimento = this.myTipo_Movimento;

            // Propaga para as abas
            myUscNota_Fiscal_Propria_Inclusao_Itens.OnTipoMovimentoMudou(myTipo_Movimento);
            // Only the Itens tab receives the movement type, but NF-e visibility still depends on
            // it through the check below.
            Ajustar_Indicadores_Visuais();
        }

        /// <summary>
        /// When both a customer and a supplier are passed, the customer wins. When both are null,
        /// the recipient is cleared.
        /// </summary>
        private void OnDestinatarioMudou(BriveVan.Objetos.clsCliente cliente, BriveVan.Objetos.clsFornecedor fornecedor)
        {
            // Atualiza referência compartilhada
            try
            {
                if (cliente != null)
                {
                    // clsDestinatario has no catch, so a load failure is reported here and the
                    // recipient is cleared.
                    myDestinatario = new clsDestinatario(cliente);
                }
                else if (fornecedor != null)
                {
                    // Reached only when no customer was passed, so a supplier is used only on its
                    // own.
                    myDestinatario = new clsDestinatario(fornecedor);
                }
                else
                {
                    // With both null, the Itens tab is hidden below.
                    myDestinatario = null;
                }
            }
            catch (Exception erro)
            {
                // Clearing here means a failed load hides the NF-e and Itens tabs instead of
                // keeping the previous recipient.
                myDestinatario = null;
                BriveVan.Componentes.CALTARIXErro.caltarixErro oCpdlErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                oCpdlErro.CALTARIX_Processar_Erro(erro, this);
            }

            // The Geral control receives the wrapper even when it is null.
            myUscNota_Fiscal_Propria_Geral.Destinatario = myDestinatario;

            // Propaga para as abas
            myUscNota_Fiscal_Propria_Inclusao_Itens.OnDestinatarioMudou(myDestinatario);
            // The NF-e tab is not notified of the recipient, but its visibility is still
            // recomputed here.
            Ajustar_Indicadores_Visuais();
        }

        /// <summary>
        /// This must run after every change, because tab visibility depends on the whole state and
        /// not only on the value that changed.
        /// </summary>
        private void Ajustar_Indicadores_Visuais()
        {
            
            // Limita aba NF-e
            if (mySerie == null || (mySerie.Modelo_ID != "55" && mySerie.Modelo_ID != "65"))
            {
                // The model check uses exact string equality. For example, Modelo_ID "55" shows
                // the tab here, while any other value, or a missing series, hides it.
                this.layoutControlGroup_NFe.Visibility = LayoutVisibility.Never;
            }
            else
                this.layoutControlGroup_NFe.Visibility = LayoutVisibility.Always;

            // This block must come after the model check. Whenever the series, movement type or
            // recipient is missing, it hides the NF-e tab as well, overriding the "55"/"65"
            // result. The Itens tab appears only when all three are present.
            if (mySerie == null || myTipo_Movimento == null || myDestinatario == null || (myDestinatario.Cliente == null && myDestinatario.Fornecedor == null))
            {
                // Example: series model "65" with a movement type but no recipient gives Never for
                // both tabs. Adding a recipient makes both Always. With model "55" and no movement
                // type, both are Never.
                this.layoutControlGroup_NFe.Visibility = LayoutVisibility.Never;
                this.layoutControlGroup_Itens.Visibility = LayoutVisibility.Never;
            }
            else
                this.layoutControlGroup_Itens.Visibility = LayoutVisibility.Always;

        }
        #region Designer Generated Code

        private DevExpress.XtraEditors.PanelControl panelControl_Rodape;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Aba_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl_Aba_Geral;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Hidden or shown only by Ajustar_Indicadores_Visuais; the Itens group below works the
        /// same way.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_NFe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PanelControl panelControl_Aba_NFe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts false; the close handler maps it to OK when true and Cancel when false.
        /// </summary>
        private bool myAlterou = false;

        /// <summary>
        /// Disposing the form also disposes its child controls through WinForms, which includes the
        /// tab controls added to the panels; the components container holds caltarixErro.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Save button starts disabled, and the tab pages are added in the order Geral, NF-e,
        /// Itens, with Geral selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNF_Propria_Inclusao));
            this.panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Aba_Itens = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Aba_NFe = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Aba_Geral = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_NFe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).BeginInit();
            this.panelControl_Rodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aba_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aba_NFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aba_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Rodape
            // 
            this.panelControl_Rodape.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Rodape.Location = new System.Drawing.Point(0, 548);
            this.panelControl_Rodape.Name = "panelControl_Rodape";
            this.panelControl_Rodape.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Rodape.Size = new System.Drawing.Size(1040, 50);
            this.panelControl_Rodape.TabIndex = 6;
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Enabled = false;
            this.simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar.ImageOptions.SvgImage")));
            this.simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
            this.simpleButton_Salvar.Location = new System.Drawing.Point(805, 3);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(923, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.panelControl_Aba_Itens);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Aba_NFe);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Aba_Geral);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(475, 341, 650, 400);
            this.layoutControl_Principal.Root = this.layoutControlGroup4;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1040, 548);
            this.layoutControl_Principal.TabIndex = 9;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // panelControl_Aba_Itens
            // 
            this.panelControl_Aba_Itens.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Aba_Itens.Location = new System.Drawing.Point(7, 37);
            this.panelControl_Aba_Itens.Name = "panelControl_Aba_Itens";
            this.panelControl_Aba_Itens.Size = new System.Drawing.Size(1026, 504);
            this.panelControl_Aba_Itens.TabIndex = 6;
            // 
            // panelControl_Aba_NFe
            // 
            this.panelControl_Aba_NFe.Location = new System.Drawing.Point(7, 37);
            this.panelControl_Aba_NFe.Name = "panelControl_Aba_NFe";
            this.panelControl_Aba_NFe.Size = new System.Drawing.Size(1026, 504);
            this.panelControl_Aba_NFe.TabIndex = 7;
            // 
            // panelControl_Aba_Geral
            // 
            this.panelControl_Aba_Geral.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Aba_Geral.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Aba_Geral.Name = "panelControl_Aba_Geral";
            this.panelControl_Aba_Geral.Size = new System.Drawing.Size(1030, 508);
            this.panelControl_Aba_Geral.TabIndex = 5;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup2});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(1040, 548);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // tabbedControlGroup2
            // 
            this.tabbedControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup2.Name = "tabbedControlGroup1";
            this.tabbedControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.tabbedControlGroup2.SelectedTabPage = this.layoutControlGroup5;
            this.tabbedControlGroup2.Size = new System.Drawing.Size(1040, 548);
            this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup5,
            this.layoutControlGroup_NFe,
            this.layoutControlGroup_Itens});
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup5.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup5.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup1";
            this.layoutControlGroup5.Size = new System.Drawing.Size(1030, 508);
            this.layoutControlGroup5.Text = "Geral";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl_Aba_Geral;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem2";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(1030, 508);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_NFe
            // 
            this.layoutControlGroup_NFe.CaptionImageOptions.SvgImage = global::BriveVan.Properties.Resources.icons8_nota_fiscal_electrónica_20;
            this.layoutControlGroup_NFe.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_NFe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_NFe.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_NFe.Name = "layoutControlGroup_NFe";
            this.layoutControlGroup_NFe.Size = new System.Drawing.Size(1030, 508);
            this.layoutControlGroup_NFe.Text = "NF-e / NFC-e";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl_Aba_NFe;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1030, 508);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Itens
            // 
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup7.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1030, 508);
            this.layoutControlGroup_Itens.Text = "Itens";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Aba_Itens;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem3";
            this.layoutControlItem4.Size = new System.Drawing.Size(1030, 508);
            this.layoutControlItem4.TextVisible = false;
            // 
            // frmNF_Propria_Inclusao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 598);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.panelControl_Rodape);
            this.Name = "frmNF_Propria_Inclusao";
            this.Text = "Inclusão Manual de Nota Fiscal Própria";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).EndInit();
            this.panelControl_Rodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aba_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aba_NFe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Aba_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Classe Destinatario

        /// <summary>
        /// Classe interna para unificar Cliente e Fornecedor como destinatário
        /// </summary>
        public class clsDestinatario
        {
            /// <summary>
            /// The private setters mean only the constructors assign these, and each constructor
            /// leaves the other one null.
            /// </summary>
            public BriveVan.Objetos.clsCliente Cliente { get; private set; }
            public BriveVan.Objetos.clsFornecedor Fornecedor { get; private set; }

            /// <summary>
            /// These flags are derived on every read, so they follow the properties and are not
            /// stored.
            /// </summary>
            public bool Eh_Cliente => Cliente != null;
            public bool Eh_Fornecedor => Fornecedor != null;
            /// <summary>
            /// Returns false when the recipient is neither a customer nor a supplier.
            /// </summary>
            public bool Pessoa_Juridica
            {
                get
                {
                    // The customer is checked first, so a wrapper holding both would report the
                    // customer's person type.
                    if (Eh_Cliente)
                        return Cliente.Tipo_Pessoa == BriveVan.Objetos.clsCliente.eTipo_Pessoa.Pessoa_Juridica;
                    else if (Eh_Fornecedor)
                        return Fornecedor.Tipo_Pessoa == BriveVan.Objetos.clsFornecedor.eTipo_Pessoa.Pessoa_Juridica;
                    // This is also the result for the parameterless constructor, which sets
                    // neither property.
                    return false;
                }
            }

            // Construtor sem parâmetros
            public clsDestinatario()
            {
                // This builds an empty recipient, which Ajustar_Indicadores_Visuais treats the
                // same as no recipient.
                this.Cliente = null;
                this.Fornecedor = null;
            }

            /// <summary>
            /// Loads a fresh customer by the given ID on its own connection. Unlike the form's
            /// handlers, it leaves Conexao set on the loaded object after the connection is closed.
            /// </summary>
            public clsDestinatario(BriveVan.Objetos.clsCliente cliente)
            {
                // With no catch, a failed connection or load throws out of the constructor, so the
                // caller receives no object. OnDestinatarioMudou catches this and reports it.
                this.Fornecedor = null;
                CALTARIX.ConexaoSqlClient myCon = null;
                try
                {
                    myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    Cliente = new BriveVan.Objetos.clsCliente(Util.Sessao.Sessao_Atual, myCon);
                    // Reads ID from the argument, so the caller must pass a non-null customer;
                    // OnDestinatarioMudou checks for this before calling.
                    Cliente.ID = cliente.ID;
                    Cliente.Carregar();
                }
                finally
                {
                    // Only an open connection is closed; the loaded customer keeps its reference
                    // to this closed connection.
                    if (myCon != null && myCon.Estado_Conexao == System.Data.ConnectionState.Open)
                        myCon.Fechar();
                }
            }

            /// <summary>
            /// This mirrors the customer constructor for a supplier, with Cliente left null.
            /// </summary>
            public clsDestinatario(BriveVan.Objetos.clsFornecedor fornecedor)
            {
                // Same contract as the customer constructor: the argument must be non-null, and
                // any load failure propagates to the caller.
                this.Cliente = null;
                CALTARIX.ConexaoSqlClient myCon = null;
                try
                {
                    myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    Fornecedor = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, myCon);
                    Fornecedor.ID = fornecedor.ID;
                    // The supplier is loaded by ID into a new instance, so the wrapper never holds
                    // the object that came with the event.
                    Fornecedor.Carregar();
                }
                finally
                {
                    if (myCon != null && myCon.Estado_Conexao == System.Data.ConnectionState.Open)
                        myCon.Fechar();
                }
            }
        }

        #endregion
    }
}
