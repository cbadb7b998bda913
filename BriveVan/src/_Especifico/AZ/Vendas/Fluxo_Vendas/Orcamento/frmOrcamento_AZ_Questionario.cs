/*
 * Shows a modal questionnaire for a budget session, loaded through Orcamento_AZ_Questionario, and
 * returns whether it was saved. The first tab holds the header marks (requirements, documents,
 * inspection, contracting). The second tab has an item grid beside a panel of six text answers for
 * the focused item. The panel is bound to myItem_Atual by hand: every switch, copy, paste, close
 * or save first writes the panel back into that item. Unsaved changes are found by comparing a
 * text snapshot of the whole questionnaire taken at open with one taken at close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pre_Cotacao;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Orcamento;

using myObjOriginal = BriveVan.Negocios.Vendas.Orcamento.Orcamento_AZ_Questionario;
using myObjQuestionario = BriveVan.Negocios.Vendas.Orcamento.Orcamento_AZ_Questionario.Questionario;
using myObjItem = BriveVan.Negocios.Vendas.Orcamento.Orcamento_AZ_Questionario.Item;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    public class frmOrcamento_AZ_Questionario : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filled by the static loader before the form is built; every read and write of answers
        /// goes through this object.
        /// </summary>
        private myObjQuestionario myQuestionario;
        private bool myEditavel;
        /// <summary>
        /// The item whose answers the panel is showing; Guardar_Item_Atual writes the panel into
        /// it, so it must change only after that write.
        /// </summary>
        private myObjItem myItem_Atual = null;
        /// <summary>
        /// Holds a reference to the source item, not a copy, so a later paste uses its answers as
        /// they are at paste time.
        /// </summary>
        private myObjItem myItem_Copiado = null;
        /// <summary>
        /// Set only after a successful save; Exibir returns it, and the closing handler skips the
        /// unsaved-changes prompt when it is true.
        /// </summary>
        private bool myGravou = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Proposta;
        private uscCRM_Pre_Cotacao_API uscCRM_Pre_Cotacao_API_Proposta;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraEditors.PanelControl panelControl_Itens_API;
        private uscCRM_Pre_Cotacao_Itens_API uscCRM_Pre_Cotacao_Itens_API_Item;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colar;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Questionario;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Proposta;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Proposta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens_API;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Colar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes_Item;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

        // Mapeamento das opções dos comboboxes até o ID do banco.
        private static readonly Dictionary<string, int> cntINSPECAO =
            new Dictionary<string, int> { { "NAO", 36 }, { "A", 33 }, { "B", 34 }, { "C", 35 } };
        /// <summary>
        /// Both maps are searched by key when reading the screen and by value when filling it, so
        /// each value must be unique for the reverse lookup to be unambiguous.
        /// </summary>
        private static readonly Dictionary<string, int> cntCONTRATA =
            new Dictionary<string, int> { { "CLIENTE", 37 }, { "AZ", 38 } };

        /// <summary>
        /// Carrega o questionário, exibe a tela e devolve true se ele foi gravado.
        /// </summary>
        /// <param name="sSebu_Pkey">Pkey da sessão de orçamento (Sebu_Pkey).</param>
        /// <param name="bEditavel">True para permitir edição; false para somente consulta.</param>
        /// <returns>true caso o questionário tenha sido gravado pelo usuário.</returns>
        public static bool Exibir(IWin32Window owner, string sSebu_Pkey, bool bEditavel)
        {
            Util.Trabalho.Iniciar(true);
            // Load failures come back as a returned exception rather than a throw, with the busy
            // indicator already stopped.
            Exception erro = BriveVan.Negocios.Vendas.Orcamento.Orcamento_AZ_Questionario.Carregar(sSebu_Pkey, out myObjQuestionario questionario);
            Util.Trabalho.Descansar();
            if (erro != null)
            {
                // Informative exceptions show only their message; any other error goes to the
                // error handler; both cases return false without opening the form.
                if (erro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                    Util.Mensagem.Exibir_Informacao(erro.Message);
                else
                    Util.Erros.Processar_Erro(erro, null);

                return false;
            }

            // The form is disposed when the using block ends, so myGravou is read while it still
            // exists.
            using (var frm = new frmOrcamento_AZ_Questionario(questionario, bEditavel))
            {
                frm.ShowDialog(owner);
                return frm.myGravou;
            }
        }

        //Ao abrir a tela, guarda a foto do estado inicial.
        private string myFoto = string.Empty;

        /// <summary>
        /// The fields are set before InitializeComponent and Inicializar_Componentes because the
        /// latter reads myQuestionario straight away.
        /// </summary>
        private frmOrcamento_AZ_Questionario(myObjQuestionario questionario, bool bEditavel)
        {
            myQuestionario = questionario;
            myEditavel = bEditavel;

            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            this.Text = "Questionário de Requisitos - Orçamento " + myQuestionario.Numero;

            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            { Editavel = DevExpress.Utils.DefaultBoolean.False, Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False, Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False, Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False });
            // Sorting is turned off, so rows keep the order of the Itens list.
            gridView_Itens.OptionsCustomization.AllowSort = false;
            gridView_Itens.OptionsView.ColumnAutoWidth = false;

            Mostrar_Cabecalho();

            gridControl_Itens.DataSource = myQuestionario.Itens;
            // The handler is attached after the data source is set, and Trocar_Item is then called
            // once by hand to show the first focused row; on that first call myItem_Atual is null,
            // so nothing is written back.
            gridView_Itens.FocusedRowChanged += (s, e) => Trocar_Item();
            Trocar_Item();

            simpleButton_Colar.Enabled = false; // só habilita após Copiar. 
            simpleButton_Copiar.Click += (s, e) => Copiar();
            simpleButton_Colar.Click += (s, e) => Colar();

            // Salvar also returns early when the form is not editable, so hiding the button is not
            // the only guard.
            simpleButton_Salvar_Fechar.Visible = myEditavel;
            simpleButton_Salvar_Fechar.Click += (s, e) => Salvar();
            simpleButton_Fechar.Click += (s, e) => this.Close();

            // The panel is flushed before the snapshot is taken, so text typed but not yet written
            // into an item still counts as a change. Any answer other than Yes cancels the close.
            this.FormClosing += (s, e) =>
            {
                if (myGravou || !myEditavel)
                    return;

                Guardar_Item_Atual();
                if (Foto() == myFoto)
                    return;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("O questionário tem respostas não salvas. Deseja fechar mesmo assim?")
                    != DialogResult.Yes)
                    e.Cancel = true;
            };

            //Se for somente consulta, desabilita os componentes visuais. 

            if (!myEditavel)
            {
                uscCRM_Pre_Cotacao_API_Proposta.Enabled = false;
                uscCRM_Pre_Cotacao_Itens_API_Item.Enabled = false;
                simpleButton_Copiar.Enabled = false;
            }

            // Taken last, once the header and first item are on screen. The opening snapshot goes
            // through the same Pegar_Cabecalho read as the one taken at close, so both are built
            // the same way.
            myFoto = Foto();
        }

        // Preenche o cabeçalho da proposta a partir do questionário carregado.
        private void Mostrar_Cabecalho()
        {
            // Each fixed requirement ID becomes a bool at the same index; an ID missing from
            // Marcacoes counts as false. For example, with IDs {a, b} and only b=true stored, the
            // result is [false, true].
            uscCRM_Pre_Cotacao_API_Proposta.Requisitos = myObjOriginal.cntREQUISITOS
                .Select(r => { bool b; return myQuestionario.Marcacoes.TryGetValue(r, out b) && b; })
                .ToArray();
            uscCRM_Pre_Cotacao_API_Proposta.Documentos = myObjOriginal.cntDOCUMENTOS
                .Select(r => { bool b; return myQuestionario.Marcacoes.TryGetValue(r, out b) && b; })
                .ToArray();
            // When no value matches, including a null Inspecao, FirstOrDefault returns a default
            // pair whose Key is null; for example, 34 maps back to "B".
            uscCRM_Pre_Cotacao_API_Proposta.Inspecao = cntINSPECAO
                .FirstOrDefault(o => o.Value == myQuestionario.Inspecao).Key;
            uscCRM_Pre_Cotacao_API_Proposta.Contratacao = cntCONTRATA
                .FirstOrDefault(o => o.Value == myQuestionario.Contrata).Key;
        }

        // Lê o cabeçalho da proposta e grava as marcações no questionário.
        private void Pegar_Cabecalho()
        {
            // These arrays are read by index in parallel with cntREQUISITOS and cntDOCUMENTOS, so
            // they need at least as many entries.
            bool[] requisitos = uscCRM_Pre_Cotacao_API_Proposta.Requisitos,
                   documentos = uscCRM_Pre_Cotacao_API_Proposta.Documentos;
            for (int i = 0; i < myObjOriginal.cntREQUISITOS.Length; i++)
                Marcar(myObjOriginal.cntREQUISITOS[i], requisitos[i]);
            for (int i = 0; i < myObjOriginal.cntDOCUMENTOS.Length; i++)
                Marcar(myObjOriginal.cntDOCUMENTOS[i], documentos[i]);

            // Null or unknown combobox text stores null; known text stores its mapped ID.
            this.myQuestionario.Inspecao = uscCRM_Pre_Cotacao_API_Proposta.Inspecao != null
                && cntINSPECAO.TryGetValue(this.uscCRM_Pre_Cotacao_API_Proposta.Inspecao, out int iInspecao) ? (int?)iInspecao : (int?)null;
            this.myQuestionario.Contrata = uscCRM_Pre_Cotacao_API_Proposta.Contratacao != null
                && cntCONTRATA.TryGetValue(this.uscCRM_Pre_Cotacao_API_Proposta.Contratacao, out int iContrata) ? (int?)iContrata : (int?)null;
        }

        // Só grava uma resposta desmarcada se ela já existia no questionário.
        private void Marcar(int iResposta, bool bMarcado)
        {
            // An unchecked answer that was never stored stays absent, while one that was loaded
            // and is now unchecked is kept as false rather than removed.
            if (bMarcado || myQuestionario.Marcacoes.ContainsKey(iResposta))
                myQuestionario.Marcacoes[iResposta] = bMarcado;
        }

        // Ao trocar de item na grade, grava a edição atual.
        private void Trocar_Item()
        {
            // Must run before myItem_Atual changes; otherwise the edits on the panel would be lost
            // or written into the newly focused item.
            Guardar_Item_Atual();

            myItem_Atual = gridView_Itens.GetFocusedRow() as myObjItem;
            Mostrar_Textos(myItem_Atual, false);
        }

        // Mostra no quadro as respostas salvas do item; com bSo_Respondidos, só as respondidas.
        private void Mostrar_Textos(myObjItem item, bool bSo_Respondidos)
        {
            // Returns null both when there is no item and when the item has no answer for that ID,
            // so both cases are treated as unanswered.
            Func<int, string> textoOuNulo = r =>
                   item != null && item.Textos.TryGetValue(r, out string s) ? s : null;

            var quadro = uscCRM_Pre_Cotacao_Itens_API_Item;
            // With bSo_Respondidos false, every field is overwritten and missing answers become
            // empty. With true, only fields the item answered are replaced, and the rest keep the
            // text already on the panel.
            if (!bSo_Respondidos || textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[0]) != null)
                quadro.Fluido = textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[0]) ?? string.Empty; //Se o valor da esquerda de ?? for nulo, o texto substituto recebe string.empty.
            if (!bSo_Respondidos || textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[1]) != null)
                quadro.Concentracao = textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[1]) ?? string.Empty;
            if (!bSo_Respondidos || textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[2]) != null)
                quadro.Estado = textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[2]) ?? string.Empty;
            if (!bSo_Respondidos || textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[3]) != null)
                quadro.Vazao_Maxima = textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[3]) ?? string.Empty;
            if (!bSo_Respondidos || textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[4]) != null)
                quadro.Temperatura_Maxima = textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[4]) ?? string.Empty;
            if (!bSo_Respondidos || textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[5]) != null)
                quadro.Pressao_Maxima = textoOuNulo(myObjOriginal.cntTEXTOS_ITEM[5]) ?? string.Empty;

            // The panel is locked in read-only mode and when no row is focused, such as an empty
            // item list.
            uscCRM_Pre_Cotacao_Itens_API_Item.Enabled = myEditavel && item != null;
        }

        // Lê o quadro e guarda no item atual. 
        private void Guardar_Item_Atual()
        {
            if (myItem_Atual == null)
                return;

            var quadro = uscCRM_Pre_Cotacao_Itens_API_Item;
            // The order must match cntTEXTOS_ITEM, as in Mostrar_Textos: Fluido at index 0 through
            // Pressao_Maxima at index 5.
            var valores = new[] { quadro.Fluido, quadro.Concentracao, quadro.Estado,
                quadro.Vazao_Maxima, quadro.Temperatura_Maxima, quadro.Pressao_Maxima };
            for (int i = 0; i < myObjOriginal.cntTEXTOS_ITEM.Length; i++)
            {
                // A null value is treated as empty, and values are trimmed. For example, "  " on a
                // field never answered is skipped, while clearing a field that was answered before
                // stores "".
                string sValor = (valores[i] ?? string.Empty).Trim();
                //Não salva se o campo estiver vazio e não tiver sido respondido antes. 
                if (sValor != string.Empty || myItem_Atual.Textos.ContainsKey(myObjOriginal.cntTEXTOS_ITEM[i]))
                    myItem_Atual.Textos[myObjOriginal.cntTEXTOS_ITEM[i]] = sValor;
            }
        }


        // Guarda o item em foco na grade como origem para colar.
        private void Copiar()
        {
            // Flushing first makes the source item include edits still on the panel.
            Guardar_Item_Atual();
            if (myItem_Atual == null)
                return;

            myItem_Copiado = myItem_Atual;
            simpleButton_Colar.Text = string.Format("Colar do Item {0}", myItem_Copiado.Ordem);
            // In read-only mode Copiar is already disabled, so this only re-enables paste for
            // editable forms.
            simpleButton_Colar.Enabled = myEditavel;
        }

        // Cola as respostas do item copiado no item atual, sobrepondo o que está no quadro.
        private void Colar()
        {
            // Does nothing when nothing was copied, no row is focused, or the source and target
            // are the same item.
            if (myItem_Copiado == null || myItem_Atual == null || myItem_Copiado == myItem_Atual)
                return;

            // Store, overlay, store: the target's typed edits are kept, and the source's answers
            // replace only the fields the source answered. For example, a target with Fluido "x"
            // and a source with only Estado "y" ends with Fluido "x" and Estado "y".
            Guardar_Item_Atual();
            Mostrar_Textos(myItem_Copiado, true);
            Guardar_Item_Atual();
        }

        // Monta um retrato das respostas do questionário para detectar alterações.
        private string Foto()
        {
            // Also writes the on-screen header into myQuestionario, so the snapshot reflects the
            // screen at the cost of changing the object.
            Pegar_Cabecalho();

            // Sorting by key keeps the string independent of dictionary order. A null Inspecao or
            // Contrata formats as empty, giving text such as "1=True|2=False|I34|C|".
            string cabecalho = string.Join("|", myQuestionario.Marcacoes.OrderBy(m => m.Key)
                .Select(m => string.Format("{0}={1}", m.Key, m.Value)))
                + string.Format("|I{0}|C{1}|", myQuestionario.Inspecao, myQuestionario.Contrata);

            // Items follow list order, and each item's answers are sorted by key and prefixed with
            // its Sebi_Pkey, so equal answers on different items stay distinct.
            string itens = string.Join("|", myQuestionario.Itens.SelectMany(i =>
                i.Textos.OrderBy(t => t.Key).Select(t => string.Format("{0}:{1}={2}", i.Sebi_Pkey, t.Key, t.Value))));

            return cabecalho + itens;
        }

        // Grava o questionário e fecha a tela.
        private void Salvar()
        {
            if (!myEditavel)
                return;

            try
            {
                // Both the panel and the header are flushed into myQuestionario before sending it,
                // because neither is copied there continuously.
                Guardar_Item_Atual();
                Pegar_Cabecalho();

                Util.Trabalho.Iniciar(true);
                Exception erro = BriveVan.Negocios.Vendas.Orcamento.Orcamento_AZ_Questionario.Salvar(myQuestionario);
                Util.Trabalho.Descansar();
                if (erro != null)
                {
                    if (erro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        Util.Mensagem.Exibir_Informacao(erro.Message);
                    else
                        Util.Erros.Processar_Erro(erro, null);

                    // On a failed save the form stays open, so the user can retry or close;
                    // myGravou stays false.
                    return;
                }

                myGravou = true;
                // myGravou is set before Close so the closing handler does not prompt.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Stops the busy indicator if something throws between Iniciar and Descansar.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs: the first holds the header control; the second holds the item grid on
        /// the left and the answer panel with Copiar/Colar on the right. Below them, a bottom panel
        /// holds the save and close buttons. The FieldName values on the grid columns must match
        /// the item property names.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Proposta = new DevExpress.XtraEditors.PanelControl();
            this.uscCRM_Pre_Cotacao_API_Proposta = new uscCRM_Pre_Cotacao_API();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Itens_API = new DevExpress.XtraEditors.PanelControl();
            this.uscCRM_Pre_Cotacao_Itens_API_Item = new uscCRM_Pre_Cotacao_Itens_API();
            this.simpleButton_Copiar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Colar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup_Questionario = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Proposta = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Proposta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens_API = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Colar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes_Item = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Itens = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Salvar_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Proposta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens_API)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Questionario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Proposta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proposta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens_API)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Colar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.panelControl_Proposta.SuspendLayout();
            this.panelControl_Itens_API.SuspendLayout();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.panelControl_Proposta);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Itens_API);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Copiar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Colar);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 513);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // panelControl_Proposta
            // 
            this.panelControl_Proposta.Controls.Add(this.uscCRM_Pre_Cotacao_API_Proposta);
            this.panelControl_Proposta.Location = new System.Drawing.Point(12, 42);
            this.panelControl_Proposta.Name = "panelControl_Proposta";
            this.panelControl_Proposta.Size = new System.Drawing.Size(876, 459);
            this.panelControl_Proposta.TabIndex = 4;
            // 
            // uscCRM_Pre_Cotacao_API_Proposta
            // 
            this.uscCRM_Pre_Cotacao_API_Proposta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscCRM_Pre_Cotacao_API_Proposta.Location = new System.Drawing.Point(2, 2);
            this.uscCRM_Pre_Cotacao_API_Proposta.Name = "uscCRM_Pre_Cotacao_API_Proposta";
            this.uscCRM_Pre_Cotacao_API_Proposta.Size = new System.Drawing.Size(872, 455);
            this.uscCRM_Pre_Cotacao_API_Proposta.TabIndex = 0;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(12, 42);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(496, 459);
            this.gridControl_Itens.TabIndex = 5;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Ordem,
            this.gridColumn_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Unidade,
            this.gridColumn_Quantidade});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.Caption = "IT";
            this.gridColumn_Ordem.FieldName = "Ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 0;
            this.gridColumn_Ordem.Width = 40;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Produto";
            this.gridColumn_Produto.FieldName = "Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 2;
            this.gridColumn_Produto.Width = 230;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 3;
            this.gridColumn_Unidade.Width = 40;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Qtde";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 4;
            this.gridColumn_Quantidade.Width = 70;
            // 
            // panelControl_Itens_API
            // 
            this.panelControl_Itens_API.Controls.Add(this.uscCRM_Pre_Cotacao_Itens_API_Item);
            this.panelControl_Itens_API.Location = new System.Drawing.Point(512, 42);
            this.panelControl_Itens_API.Name = "panelControl_Itens_API";
            this.panelControl_Itens_API.Size = new System.Drawing.Size(376, 256);
            this.panelControl_Itens_API.TabIndex = 6;
            // 
            // uscCRM_Pre_Cotacao_Itens_API_Item
            // 
            this.uscCRM_Pre_Cotacao_Itens_API_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscCRM_Pre_Cotacao_Itens_API_Item.Location = new System.Drawing.Point(2, 2);
            this.uscCRM_Pre_Cotacao_Itens_API_Item.Name = "uscCRM_Pre_Cotacao_Itens_API_Item";
            this.uscCRM_Pre_Cotacao_Itens_API_Item.Size = new System.Drawing.Size(372, 252);
            this.uscCRM_Pre_Cotacao_Itens_API_Item.TabIndex = 0;
            // 
            // simpleButton_Copiar
            // 
            this.simpleButton_Copiar.Location = new System.Drawing.Point(512, 302);
            this.simpleButton_Copiar.Name = "simpleButton_Copiar";
            this.simpleButton_Copiar.Size = new System.Drawing.Size(116, 30);
            this.simpleButton_Copiar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Copiar.TabIndex = 7;
            this.simpleButton_Copiar.Text = "Copiar";
            // 
            // simpleButton_Colar
            // 
            this.simpleButton_Colar.Location = new System.Drawing.Point(632, 302);
            this.simpleButton_Colar.Name = "simpleButton_Colar";
            this.simpleButton_Colar.Size = new System.Drawing.Size(156, 30);
            this.simpleButton_Colar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Colar.TabIndex = 8;
            this.simpleButton_Colar.Text = "Colar do Item";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup_Questionario});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(900, 513);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup_Questionario
            // 
            this.tabbedControlGroup_Questionario.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup_Questionario.Name = "tabbedControlGroup_Questionario";
            this.tabbedControlGroup_Questionario.SelectedTabPage = this.layoutControlGroup_Proposta;
            this.tabbedControlGroup_Questionario.Size = new System.Drawing.Size(900, 513);
            this.tabbedControlGroup_Questionario.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Proposta,
            this.layoutControlGroup_Itens});
            // 
            // layoutControlGroup_Proposta
            // 
            this.layoutControlGroup_Proposta.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Proposta});
            this.layoutControlGroup_Proposta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Proposta.Name = "layoutControlGroup_Proposta";
            this.layoutControlGroup_Proposta.Size = new System.Drawing.Size(880, 463);
            this.layoutControlGroup_Proposta.Text = "Escopo da Proposta";
            // 
            // layoutControlGroup_Itens
            // 
            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Grade,
            this.layoutControlItem_Itens_API,
            this.layoutControlItem_Copiar,
            this.layoutControlItem_Colar,
            this.emptySpaceItem_Botoes_Item,
            this.emptySpaceItem_Itens});
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(880, 463);
            this.layoutControlGroup_Itens.Text = "Escopo dos Itens";
            // 
            // layoutControlItem_Proposta
            // 
            this.layoutControlItem_Proposta.Control = this.panelControl_Proposta;
            this.layoutControlItem_Proposta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Proposta.Name = "layoutControlItem_Proposta";
            this.layoutControlItem_Proposta.Size = new System.Drawing.Size(880, 463);
            this.layoutControlItem_Proposta.TextVisible = false;
            // 
            // layoutControlItem_Grade
            // 
            this.layoutControlItem_Grade.Control = this.gridControl_Itens;
            this.layoutControlItem_Grade.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Grade.Name = "layoutControlItem_Grade";
            this.layoutControlItem_Grade.Size = new System.Drawing.Size(500, 463);
            this.layoutControlItem_Grade.TextVisible = false;
            // 
            // layoutControlItem_Itens_API
            // 
            this.layoutControlItem_Itens_API.Control = this.panelControl_Itens_API;
            this.layoutControlItem_Itens_API.Location = new System.Drawing.Point(500, 0);
            this.layoutControlItem_Itens_API.Name = "layoutControlItem_Itens_API";
            this.layoutControlItem_Itens_API.Size = new System.Drawing.Size(380, 260);
            this.layoutControlItem_Itens_API.TextVisible = false;
            // 
            // layoutControlItem_Copiar
            // 
            this.layoutControlItem_Copiar.Control = this.simpleButton_Copiar;
            this.layoutControlItem_Copiar.Location = new System.Drawing.Point(500, 260);
            this.layoutControlItem_Copiar.Name = "layoutControlItem_Copiar";
            this.layoutControlItem_Copiar.Size = new System.Drawing.Size(120, 34);
            this.layoutControlItem_Copiar.TextVisible = false;
            // 
            // layoutControlItem_Colar
            // 
            this.layoutControlItem_Colar.Control = this.simpleButton_Colar;
            this.layoutControlItem_Colar.Location = new System.Drawing.Point(620, 260);
            this.layoutControlItem_Colar.Name = "layoutControlItem_Colar";
            this.layoutControlItem_Colar.Size = new System.Drawing.Size(160, 34);
            this.layoutControlItem_Colar.TextVisible = false;
            // 
            // emptySpaceItem_Botoes_Item
            // 
            this.emptySpaceItem_Botoes_Item.Location = new System.Drawing.Point(780, 260);
            this.emptySpaceItem_Botoes_Item.Name = "emptySpaceItem_Botoes_Item";
            this.emptySpaceItem_Botoes_Item.Size = new System.Drawing.Size(100, 34);
            // 
            // emptySpaceItem_Itens
            // 
            this.emptySpaceItem_Itens.Location = new System.Drawing.Point(500, 294);
            this.emptySpaceItem_Itens.Name = "emptySpaceItem_Itens";
            this.emptySpaceItem_Itens.Size = new System.Drawing.Size(380, 169);
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Fechar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 513);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(900, 47);
            this.panelControl_Botoes.TabIndex = 1;
            // 
            // simpleButton_Salvar_Fechar
            // 
            this.simpleButton_Salvar_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar_Fechar.Location = new System.Drawing.Point(664, 3);
            this.simpleButton_Salvar_Fechar.Name = "simpleButton_Salvar_Fechar";
            this.simpleButton_Salvar_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Salvar_Fechar.TabIndex = 0;
            this.simpleButton_Salvar_Fechar.Text = "Salvar e Fechar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(784, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Fechar.TabIndex = 1;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // frmOrcamento_AZ_Questionario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmOrcamento_AZ_Questionario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Questionário de Requisitos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Proposta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens_API)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Questionario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Proposta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proposta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens_API)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Colar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.panelControl_Proposta.ResumeLayout(false);
            this.panelControl_Itens_API.ResumeLayout(false);
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
