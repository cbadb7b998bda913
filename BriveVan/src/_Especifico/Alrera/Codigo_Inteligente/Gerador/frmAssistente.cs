/*
 * Runs a product-code wizard. Novo first shows a rubber/PU type picker. Picking a type runs
 * Inicializar, which loads that group's attribute rows and builds one generic step per row, each
 * seeded with its slice of an optional tag. Proximo and Anterior move iPasso_Atual through those
 * steps and then a final step, clearing later answers as they go, and
 * Atualizar_Indicadores_Visuais re-enables the buttons afterwards. Próximo on the final step
 * checks permission for special items, saves, fills the CALTARIX_* outputs and closes with OK.
 * Processar_TAG_Borracha drives this same path from a scanned tag, so Novo must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraEditors;
using System.Data;
using System.Diagnostics;
using BriveVan._Util.Seguranca;
using CALTARIX.WSUTIL;
using BriveVan.Componentes.Extensoes;
using System.Text;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    /// <summary>
    /// Product-code wizard. A rubber/PU choice comes first, then one step per attribute row, then a
    /// final step that saves. After DialogResult OK, the CALTARIX_* properties hold what was saved.
    /// </summary>
    public class frmAssistente : XtraForm
    {
        /// <summary>
        /// Null until a type is picked. Each step control and the progress panel get this same list
        /// instance, so a selection made in one step is visible to the others.
        /// </summary>
        private List<UtilStepItem> listItensSelecionados;
        /// <summary>
        /// Keeps MinValue, and the three properties below keep null, unless Salvar succeeds in
        /// SimpleButton_Proximo_Click.
        /// </summary>
        public DateTime CALTARIX_Prazo_Sugerido { get; set; } = DateTime.MinValue;
        public Objetos.clsProduto CALTARIX_Produto_Gerado { get; set; }
        public UtilFichaTecnicaItem CALTARIX_Manta_Gerada { get; set; }
        /// <summary>
        /// This has no access modifier, so it is private: it is filled on a successful save but can
        /// only be read inside this form.
        /// </summary>
        List<UtilFichaTecnicaItem> CALTARIX_Ficha_Tecnica_Gerada { get; set; }
        /// <summary>
        /// Starts at -1, before the first attribute step. It equals listItensSelecionados.Count
        /// while the final step is shown.
        /// </summary>
        private int iPasso_Atual = -1;
        /// <summary>
        /// Set by Inicializar and then passed both to the uscStep_Final constructor and to Salvar.
        /// </summary>
        private UtilGerador.eTipo_Borr_PU myTipoGerador = UtilGerador.eTipo_Borr_PU.Indefinido;
        private uscProgresso_Vertical myProgresso_Vertical = new uscProgresso_Vertical();
        private uscStep_Borracha_PU myStep_Selecao_Borracha_PU;
        /// <summary>
        /// Set by Novo and read only when Próximo is pressed on the final step.
        /// </summary>
        private bool myModo_Silencioso;

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose does not dispose it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private XtraUserControl xtraUserControl_Progresso;
        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Anterior;
        private SimpleButton simpleButton_Proximo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botoes;
        private SimpleButton simpleButton_Cancelar;
        private XtraUserControl xtraUserControl_Step;
        /// <summary>
        /// Hosts xtraUserControl_Step, the area that shows the current step.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public frmAssistente()
        {
            // This must come first, because Inicializar_Componentes adds to
            // xtraUserControl_Progresso, which is created here.
            InitializeComponent();
            Inicializar_Componentes();
            // Closing here leaves DialogResult unset as OK, so the CALTARIX_* outputs keep their
            // defaults.
            simpleButton_Cancelar.Click += (s, e) => Close();
            simpleButton_Proximo.Click += SimpleButton_Proximo_Click;
            simpleButton_Anterior.Click += (s, e) => Anterior();
        }
        /// <summary>
        /// Processar_TAG_Borracha also calls this directly and passes null for e. The handler never
        /// reads sender or e.
        /// </summary>
        private void SimpleButton_Proximo_Click(object sender, EventArgs e)
        {
            // Attribute steps advance through their CALTARIX_Selecionou event, which is wired to
            // Proximo. Only the final step saves here.
            if (xtraUserControl_Step.Controls[0] == null) return;
            else if (xtraUserControl_Step.Controls[0] is uscStep_Generico) (xtraUserControl_Step.Controls[0] as uscStep_Generico).Selecionar();
            else if (xtraUserControl_Step.Controls[0] is uscStep_Final)
            {
                // Silent mode skips this question so Processar_TAG_Borracha can finish without a
                // user.
                if (myModo_Silencioso == false && Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma criação do item conforme os atributos selecionados?", this) == DialogResult.No) return;

                uscStep_Final myStep_Final = xtraUserControl_Step.Controls[0] as uscStep_Final;

                // Special items need the DRTV_ALRERA_GERADOR_EDITAR_ESPECIAL permission. If
                // validation fails, nothing is saved and the form stays open.
                if (myStep_Final.CALTARIX_Eh_Item_Especial)
                {
                    clsRestricoes myRestricoes = new clsRestricoes();

                    myRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_ALRERA_GERADOR_EDITAR_ESPECIAL");

                    // The caller text is the form's full type name followed by
                    // ".SimpleButton_Proximo_Click()".
                    if (myRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "."
                        + MethodBase.GetCurrentMethod().Name + "()", "", null) == false) return;
                }

                // Salvar reports failure as a returned exception. The outputs are published only
                // when it returns null.
                Exception ex = myStep_Final.Salvar(myTipoGerador,
                    out Objetos.clsProduto myProduto,
                    out UtilFichaTecnicaItem myManta,
                    out List<UtilFichaTecnicaItem> myFichaTecnica,
                    out DateTime dPrazo_Sugerido);

                if (ex == null)
                {
                    CALTARIX_Produto_Gerado = myProduto;
                    CALTARIX_Manta_Gerada = myManta;
                    CALTARIX_Ficha_Tecnica_Gerada = myFichaTecnica;
                    CALTARIX_Prazo_Sugerido = dPrazo_Sugerido;

                    // Processar_TAG_Borracha checks this value after calling the handler to decide
                    // whether the item was created.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else Util.Erros.Processar_Erro(ex, null);
            }
        }
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            myProgresso_Vertical.Dock = DockStyle.Fill;
            // The progress panel is added once. After that, Novo only hides or shows the layout
            // item around it.
            xtraUserControl_Progresso.Controls.Add(myProgresso_Vertical);
        }
        /// <summary>
        /// Must run before the form is used, since it creates the type step that
        /// Processar_TAG_Borracha relies on. The progress panel and both buttons stay off until a
        /// type is picked.
        /// </summary>
        public void Novo(bool bModo_Silencioso = false)
        {
            myModo_Silencioso = bModo_Silencioso;
            this.layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleButton_Anterior.Enabled = false;
            this.simpleButton_Proximo.Enabled = false;
            this.myStep_Selecao_Borracha_PU = new uscStep_Borracha_PU();
            this.myStep_Selecao_Borracha_PU.Dock = DockStyle.Fill;
            // The handler is attached to a new picker instance on each call to Novo.
            this.myStep_Selecao_Borracha_PU.CALTARIX_Selecionou += (s, e) =>
            {
                // Inicializar builds listItensSelecionados, which the progress panel and Proximo
                // below read, so it must run first.
                if (e.Tipo == uscStep_Borracha_PU.CALTARIX_SelecionadoEventArgs.eTipo.Borracha) Inicializar(UtilGerador.eTipo_Borr_PU.Borracha, e.TAG);
                else if (e.Tipo == uscStep_Borracha_PU.CALTARIX_SelecionadoEventArgs.eTipo.PU) Inicializar(UtilGerador.eTipo_Borr_PU.PU, e.TAG);
                // If e.Tipo matches neither branch, Inicializar is skipped and this reads whatever
                // list is already stored.
                myProgresso_Vertical.Inicializar(listItensSelecionados);
                this.layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // The first call moves iPasso_Atual from -1 to 0 and shows the first attribute
                // step.
                this.Proximo();
            };

            // Clears whatever was showing, so the picker becomes Controls[0].
            this.xtraUserControl_Step.Controls.Clear();
            this.xtraUserControl_Step.Controls.Add(myStep_Selecao_Borracha_PU);
        }
        /// <summary>
        /// Loads the attributes of the chosen group in scatr_ordem order. Each one takes its next
        /// scatr_tag_tamanho characters off the partial code as its suggestion. When fewer
        /// characters remain, that attribute gets none and the rest stay for later ones. Example:
        /// "AB12X" with sizes 2, 2, 3, 1 gives "AB", "12", "", "X".
        /// </summary>
        private void Inicializar(UtilGerador.eTipo_Borr_PU tipo, string tag)
        {
            myTipoGerador = tipo;

            // The connection is closed as soon as the DataSet is loaded, before the rows are
            // walked.
            CALTARIX.ConexaoSqlClient sql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT * ");
            sb.Append("FROM Alrera_Atributos ");
            // Indefinido adds no WHERE clause, so the rows of every group come back.
            if (tipo == UtilGerador.eTipo_Borr_PU.Borracha) sb.Append("WHERE scatr_grupo = 'CS_Borracha' ");
            else if (tipo == UtilGerador.eTipo_Borr_PU.PU) sb.Append("WHERE scatr_grupo = 'CS_PU' ");
            sb.Append("ORDER BY scatr_ordem ");

            DataSet ds = sql.Carregar_DataSet(sb.ToString());
            sql.Fechar();

            // A new list is built on every call, which drops the earlier selections and step
            // controls.
            listItensSelecionados = new List<UtilStepItem>();

            string xTAG_Selecao = tag;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int iTAG_Tamanho = System.Convert.ToInt32(dr["scatr_tag_tamanho"]);
                UtilStepItem iItem = new UtilStepItem();
                iItem.Tipo = myTipoGerador;
                iItem.Selecionado_scatr_id = dr["scatr_id"].ToString();
                iItem.Selecionado_scatr_nome = dr["scatr_nome"].ToString();
                iItem.Selecionado_scatr_apelido = dr["scatr_apelido"].ToString();
                // Because the test is >=, a size of 0 always passes and gives an empty suggestion
                // without taking any characters.
                if (xTAG_Selecao.Length >= iTAG_Tamanho)
                {
                    iItem.TAG_Sugerida = xTAG_Selecao.Substring(0, iTAG_Tamanho);
                    xTAG_Selecao = xTAG_Selecao.Substring(iTAG_Tamanho);
                }
                else iItem.TAG_Sugerida = string.Empty;

                iItem.Control_Step = new uscStep_Generico();
                iItem.Control_Step.Dock = DockStyle.Fill;
                // Each generic step's selection event calls Proximo. This is how the wizard moves
                // forward after a choice.
                iItem.Control_Step.CALTARIX_Selecionou += MyStep_CALTARIX_Selecionou;

                listItensSelecionados.Add(iItem);
            }
        }
        /// <summary>
        /// Clears answers from the step about to be shown onward before moving, so a step entered
        /// going forward always starts empty. Past the last attribute, a new final step is built
        /// from the current choices.
        /// </summary>
        private void Proximo()
        {
            this.simpleButton_Anterior.Enabled = false;
            this.simpleButton_Proximo.Enabled = false;

            // Only one control is kept in the step area, because every handler inspects only
            // Controls[0].
            this.xtraUserControl_Step.Controls.Clear();

            // This runs before the increment. At step 1 of 4 it clears steps 2 and 3, and then
            // step 2 is shown empty.
            Limpar_Atributos_Futuros();

            iPasso_Atual++;

            // With 3 attributes, indexes 0 to 2 show generic steps and index 3 shows the final
            // step.
            if (iPasso_Atual < listItensSelecionados.Count)
            {
                uscStep_Generico iFrm = listItensSelecionados[iPasso_Atual].Control_Step;
                iFrm.CALTARIX_ListItensSelecionados = listItensSelecionados;
                // Moving forward calls Inicializar. Anterior calls Carregar instead.
                iFrm.Inicializar(iPasso_Atual);
                xtraUserControl_Step.Controls.Add(iFrm);
            }

            else
            {
                // A new final step is built each time the end is reached, so it always reflects
                // the current choices.
                uscStep_Final iFrm = new uscStep_Final(myTipoGerador);
                iFrm.CALTARIX_ListItensSelecionados = listItensSelecionados;
                iFrm.Inicializar();
                iFrm.Dock = DockStyle.Fill;
                xtraUserControl_Step.Controls.Add(iFrm);
            }

            Atualizar_Indicadores_Visuais();
        }
        /// <summary>
        /// Keeps the answer of the step returned to, which is reloaded with Carregar, but clears
        /// every step after it, so those must be picked again.
        /// </summary>
        private void Anterior()
        {
            this.simpleButton_Anterior.Enabled = false;
            this.simpleButton_Proximo.Enabled = false;

            this.xtraUserControl_Step.Controls.Clear();

            // From the final step, where iPasso_Atual equals Count, this returns to the last
            // attribute step. At 0 nothing is loaded and the step area stays empty.
            if (iPasso_Atual > 0)
            {
                iPasso_Atual--;

                // This runs after the decrement, so the step being returned to keeps its answer
                // and only the later steps are cleared.
                Limpar_Atributos_Futuros();

                uscStep_Generico iFrm = listItensSelecionados[iPasso_Atual].Control_Step;
                iFrm.CALTARIX_ListItensSelecionados = listItensSelecionados;
                iFrm.Carregar();
                xtraUserControl_Step.Controls.Add(iFrm);
            }
            Atualizar_Indicadores_Visuais();
        }
        /// <summary>
        /// This is the only place the buttons are enabled; callers disable both first. Próximo
        /// stays available through the final step, where it reads Concluir.
        /// </summary>
        private void Atualizar_Indicadores_Visuais()
        {
            // Anterior stays off at step 0, so the first attribute step cannot go back to the type
            // picker.
            if (iPasso_Atual > 0) simpleButton_Anterior.Enabled = true;
            // Enabled on every attribute step and on the final step.
            if (iPasso_Atual <= listItensSelecionados.Count) simpleButton_Proximo.Enabled = true;
            if (iPasso_Atual == listItensSelecionados.Count) simpleButton_Proximo.Text = "Concluir";
            else simpleButton_Proximo.Text = "Próximo";
            // Tells the progress panel which index is current.
            myProgresso_Vertical.Atualizar_Indicadores(iPasso_Atual);
        }
        private void Limpar_Atributos_Futuros()
        {
            for (int i = iPasso_Atual + 1; i < listItensSelecionados.Count; i++) listItensSelecionados[i].Limpar();
        }
        /// <summary>
        /// Attached to every generic step control in Inicializar.
        /// </summary>
        private void MyStep_CALTARIX_Selecionou(object sender, EventArgs e) => Proximo();
        /// <summary>
        /// Fills the wizard from a partial code with no user input, pumping messages until the
        /// final step appears and then saving. Returns a TIMEOUT exception if that takes over 5000
        /// ms. Expects Novo to have run; with silent mode off, the confirmation question still
        /// appears.
        /// </summary>
        public Exception Processar_TAG_Borracha(string sTAG)
        {
            try
            {
                // The picker raises its selection event, which runs Inicializar with this tag, so
                // each attribute step starts with its suggested slice.
                myStep_Selecao_Borracha_PU.Processar_TAG_Borracha(sTAG);

                Stopwatch sw = new Stopwatch();
                sw.Start();
                while (true)
                {
                    // Lets queued UI events, such as step selections, run between checks.
                    Application.DoEvents();

                    if (xtraUserControl_Step.Controls[0] is uscStep_Final)
                    {
                        // Reuses the button handler, so the confirmation, the permission check and
                        // the save are the same as a click.
                        this.SimpleButton_Proximo_Click(this, null);
                        // DialogResult is not OK when the user answers No, the permission check
                        // fails or Salvar returns an exception.
                        if (DialogResult != DialogResult.OK)
                        {
                            sw.Stop();
                            return new Exception("Item não foi criado.");
                        }
                        break;
                    }
                    else if (sw.ElapsedMilliseconds > 5000)
                    {
                        sw.Stop();
                        // The 5000 ms are counted from just after the tag was handed to the
                        // picker.
                        return new Exception("TIMEOUT");
                    }
                }

                sw.Stop();
                return null;
            }
            catch (Exception ex)
            {
                // Exceptions from any stage, including the save, are returned rather than thrown.
                return ex;
            }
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
        /// The layout puts a 298-pixel progress column on the left and, on the right, the step area
        /// above a 57-pixel button strip.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssistente));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Step = new XtraUserControl();
            this.panelControl_Botoes = new PanelControl();
            this.simpleButton_Cancelar = new SimpleButton();
            this.simpleButton_Anterior = new SimpleButton();
            this.simpleButton_Proximo = new SimpleButton();
            this.xtraUserControl_Progresso = new XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.xtraUserControl_Step);
            this.layoutControl.Controls.Add(this.panelControl_Botoes);
            this.layoutControl.Controls.Add(this.xtraUserControl_Progresso);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(49, 379, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(952, 621);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // xtraUserControl_Step
            // 
            this.xtraUserControl_Step.Location = new System.Drawing.Point(300, 2);
            this.xtraUserControl_Step.Name = "xtraUserControl_Step";
            this.xtraUserControl_Step.Size = new System.Drawing.Size(650, 560);
            this.xtraUserControl_Step.TabIndex = 6;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Anterior);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Proximo);
            this.panelControl_Botoes.Location = new System.Drawing.Point(300, 566);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(650, 53);
            this.panelControl_Botoes.TabIndex = 5;
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(314, 9);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(105, 35);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // simpleButton_Anterior
            // 
            this.simpleButton_Anterior.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.simpleButton_Anterior.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Anterior.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Anterior.ImageOptions.SvgImage")));
            this.simpleButton_Anterior.ImageOptions.SvgImageSize = new System.Drawing.Size(17, 17);
            this.simpleButton_Anterior.Location = new System.Drawing.Point(425, 9);
            this.simpleButton_Anterior.Name = "simpleButton_Anterior";
            this.simpleButton_Anterior.Size = new System.Drawing.Size(105, 35);
            this.simpleButton_Anterior.TabIndex = 0;
            this.simpleButton_Anterior.Text = "Anterior";
            // 
            // simpleButton_Proximo
            // 
            this.simpleButton_Proximo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.simpleButton_Proximo.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            this.simpleButton_Proximo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Proximo.ImageOptions.SvgImage")));
            this.simpleButton_Proximo.ImageOptions.SvgImageSize = new System.Drawing.Size(17, 17);
            this.simpleButton_Proximo.Location = new System.Drawing.Point(536, 9);
            this.simpleButton_Proximo.Name = "simpleButton_Proximo";
            this.simpleButton_Proximo.Size = new System.Drawing.Size(105, 35);
            this.simpleButton_Proximo.TabIndex = 0;
            this.simpleButton_Proximo.Text = "Próximo";
            // 
            // xtraUserControl_Progresso
            // 
            this.xtraUserControl_Progresso.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Progresso.Name = "xtraUserControl_Progresso";
            this.xtraUserControl_Progresso.Size = new System.Drawing.Size(294, 617);
            this.xtraUserControl_Progresso.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Progresso,
            this.layoutControlItem_Botoes,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(952, 621);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.Control = this.xtraUserControl_Progresso;
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Progresso.MaxSize = new System.Drawing.Size(298, 0);
            this.layoutControlItem_Progresso.MinSize = new System.Drawing.Size(298, 5);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(298, 621);
            this.layoutControlItem_Progresso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Progresso.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Progresso.TextVisible = false;
            // 
            // layoutControlItem_Botoes
            // 
            this.layoutControlItem_Botoes.Control = this.panelControl_Botoes;
            this.layoutControlItem_Botoes.Location = new System.Drawing.Point(298, 564);
            this.layoutControlItem_Botoes.MaxSize = new System.Drawing.Size(0, 57);
            this.layoutControlItem_Botoes.MinSize = new System.Drawing.Size(5, 57);
            this.layoutControlItem_Botoes.Name = "layoutControlItem_Botoes";
            this.layoutControlItem_Botoes.Size = new System.Drawing.Size(654, 57);
            this.layoutControlItem_Botoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Botoes.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Step;
            this.layoutControlItem1.Location = new System.Drawing.Point(298, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(654, 564);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmAssistente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 621);
            this.Controls.Add(this.layoutControl);
            this.Name = "frmAssistente";
            this.Text = "Gerador de Código";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
