/*
 * Finds bills of materials in which a product is among its own components and lets the user delete
 * a line that closes such a cycle. Carregar runs the first analysis; Analisar runs the detection
 * on a worker thread with its own connection and binds the cycles to the upper grid and the
 * closing items to the lower one. The removal button checks the focused lower-grid row and
 * permission, recomputes the impact, asks for confirmation, deletes, then calls Analisar again.
 * Both paths share one busy flag, the progress panel on the cycles grid, and refuse to start while
 * it is set.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Estrutura;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Keeps the control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscFicha_Tecnica_Recursividade : UserControl
    {
        #region Eventos Privados
        /// <summary>
        /// Set from the page passed to Criar_Ribbon, as that page's own ribbon.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        #endregion
        #region Membros Privados
        /// <summary>
        /// Stays false until the first Carregar call and never goes back. Until then the check box
        /// does not trigger Analisar.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Cached result of the DRTV_FT_ALTERAR_ESTRUTURA check. Once true, it stays true for the
        /// life of this control instance.
        /// </summary>
        private bool myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = false;
        /// <summary>
        /// Holds the removal button created in Criar_Ribbon, and stays null until that call.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem myBotao_Remover;
        #endregion
        #region Propriedades Privadas
        /// <summary>
        /// The busy state is the progress panel on the cycles grid itself, not a separate field.
        /// Setting it true shows the panel, and reading it reports whether the panel is active.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Ciclos.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                {
                    gridControl_Ciclos.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Ciclos.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }
        #endregion
        #region Inicializações
        /// <summary>
        /// The designer code must run first, since it creates the check box whose event is wired
        /// next.
        /// </summary>
        public uscFicha_Tecnica_Recursividade()
        {
            InitializeComponent();

            // Toggling the scope reanalyses only after Carregar, so changes before the screen is
            // loaded do not start an analysis.
            checkEdit_Considerar_Offline.CheckedChanged += (s, e) =>
            {
                if (myCarregado)
                {
                    Analisar();
                };
            };
        }
        /// <summary>
        /// The first call runs the initial analysis; later calls do nothing.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                myCarregado = true;

                Analisar();
            };
        }
        /// <summary>
        /// Adds three groups to the given page (Análise, Correção and Fechar), tags each with "##"
        /// and wires their buttons to this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo1 = ((DevExpress.XtraBars.Ribbon.RibbonPage)objRibbonPage).CALTARIX_Criar_Grupo("Análise", "ribbonPageGroup_Recursividade_Analise");
            objGrupo1.Tag = "##";

            objGrupo1.CALTARIX_Criar_Botao("Analisar", "barButtonItem_Recursividade_Analisar", CALTARIX.Resources.Icones_16.Buscar, CALTARIX.Resources.Icones_32.Buscar).ItemClick += ObjBotao_Analisar_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo2 = ((DevExpress.XtraBars.Ribbon.RibbonPage)objRibbonPage).CALTARIX_Criar_Grupo("Correção", "ribbonPageGroup_Recursividade_Correcao");
            objGrupo2.Tag = "##";

            // The button is kept in a field as well as wired, unlike the analysis and close
            // buttons.
            myBotao_Remover = objGrupo2.CALTARIX_Criar_Botao("Remover Componente", "barButtonItem_Recursividade_Remover", CALTARIX.Resources.Icones_16.Excluir, CALTARIX.Resources.Icones_32.Excluir);
            myBotao_Remover.ItemClick += ObjBotao_Remover_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo3 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Recursividade_Fechar");
            objGrupo3.Tag = "##";

            // Closes the form that hosts this control, not only the control.
            objGrupo3.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { ParentForm.Close(); };
        }

        /// <summary>
        /// A click during an analysis or a removal does nothing, because Analisar checks the busy
        /// flag itself.
        /// </summary>
        private void ObjBotao_Analisar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Analisar();
        }

        /// <summary>
        /// Runs its checks from cheapest to costliest: busy flag, focused row, row type, off-line
        /// structure, permission, and then a database impact query. Each check before the
        /// connection is opened returns without touching the database. The later returns leave the
        /// connection for the finally block to close.
        /// </summary>
        private void ObjBotao_Remover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CALTARIX_Trabalhando) return;

            // A negative handle means no data row is focused.
            if (gridView_Itens.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione na lista de baixo o item de ficha técnica que deve ser removido.");
                return;
            };

            // If the focused row is not a Estrutura_Recursividade_Item, the method returns without
            // a message.
            Estrutura_Recursividade_Item objItem = gridView_Itens.GetFocusedRow() as Estrutura_Recursividade_Item;
            if (objItem == null) return;

            // An off-line structure has no parent product key, so it cannot be removed from this
            // screen.
            if (objItem.Pai_Prod_Pkey.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("Este item pertence a uma ficha técnica OFF-LINE, que não está vinculada a um produto. A correção precisa ser feita pela tela de Ficha Técnica.");
                return;
            };

            // The permission is checked only after the selection has passed the cheaper checks.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica()) return;

            // Declared before try so that finally can close it on every exit path, including the
            // early returns after the impact query.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The impact is recomputed from the database right before removing, so the counts
                // reflect the current structure, not the one seen by the last analysis.
                Estrutura_Recursividade_Impacto objImpacto = new Estrutura_Recursividade(Util.Sessao.Sessao_Atual, objConexao).Pegar_Impacto_Remocao(objItem.Pai_Prmo_Pkey, objItem.Prmi_Prod_Fkey);

                if (objImpacto.Linhas_Componente == 0)
                {
                    //Foi removido por outra sessão depois dessa análise. Não tenta remover de novo.
                    Util.Mensagem.Exibir_Aviso("Este item não existe mais na ficha técnica. A análise está desatualizada; rode Analisar novamente.");
                    return;
                };

                // Any Process_Flow reference blocks the removal entirely; nothing is deleted here
                // in that case.
                if (objImpacto.Linhas_Process_Flow > 0)
                {
                    Util.Mensagem.Exibir_Aviso("Não é possível remover este item por aqui: existem " + objImpacto.Linhas_Process_Flow.ToString("N0") + " registro(s) de fluxo de processo (Process_Flow) apontando para ele. Trate essas referências antes.");
                    return;
                };

                // The first message names the component and the structure that will lose it, using
                // the code and description from the grid row, e.g. "Remover o componente [A] -
                // ..." followed by "da ficha técnica de [B] - ...?".
                StringBuilder sbAviso = new StringBuilder();
                sbAviso.AppendLine("Remover o componente [" + objItem.Filho_Codigo + "] - " + objItem.Filho_Descricao);
                sbAviso.AppendLine("da ficha técnica de [" + objItem.Pai_Codigo + "] - " + objItem.Pai_Descricao + "?");

                // The removal takes every line of this component in the structure. For example,
                // with 3 occurrences all 3 are deleted, so the user is told before confirming.
                if (objImpacto.Linhas_Componente > 1)
                {
                    sbAviso.AppendLine();
                    sbAviso.AppendLine("ATENÇÃO: esse componente aparece " + objImpacto.Linhas_Componente.ToString("N0") + " vezes nessa ficha técnica, e TODAS as ocorrências serão removidas.");
                };

                sbAviso.AppendLine();
                sbAviso.AppendLine("A remoção é definitiva e não tem desfazer.");

                // Any answer other than Yes cancels with nothing deleted, and the finally block
                // still closes the connection.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sbAviso.ToString()) != System.Windows.Forms.DialogResult.Yes) return;

                // This asks for a second confirmation, because deleting the last line removes the
                // whole structure and repoints off-line structures.
                if (objImpacto.Remove_Ficha_Tecnica_Inteira)
                {
                    StringBuilder sbConfirma = new StringBuilder();
                    sbConfirma.AppendLine("Esta é a única linha da ficha técnica de [" + objItem.Pai_Codigo + "] - " + objItem.Pai_Descricao + ".");
                    sbConfirma.AppendLine();
                    sbConfirma.AppendLine("Removendo-a, o produto fica SEM ficha técnica: a estrutura é desvinculada e apagada, e qualquer ficha off-line que apontava para ela passa a apontar para o terminador off-line.");
                    sbConfirma.AppendLine();
                    sbConfirma.AppendLine("Confirma mesmo assim?");

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sbConfirma.ToString()) != System.Windows.Forms.DialogResult.Yes) return;
                };

                // Set only after the confirmations, so the panel appears just for the deletion
                // itself.
                CALTARIX_Trabalhando = true;

                // Excluir_Item_Ficha_Tecnica reports failure as a returned exception. It is
                // rethrown below so the catch block handles it the same way as other errors.
                Exception objError = Estrutura.Excluir_Item_Ficha_Tecnica(objConexao, objItem.Prmi_Prod_Fkey, objItem.Pai_Prod_Pkey, objItem.Pai_Prmo_Pkey, "Correção de recursividade na ficha técnica");

                // The busy flag must be off before Analisar, which would otherwise return
                // immediately. The catch block also clears it when an earlier step fails.
                CALTARIX_Trabalhando = false;

                // Rethrowing here skips the close and the reanalysis below. The finally block then
                // closes the connection, which is still open.
                if (objError != null) throw objError;

                // The connection is closed and nulled before reanalysing, so the finally does not
                // close it again. Analisar opens its own connection.
                objConexao.Fechar();
                objConexao = null;

                // Analisar is async void, so this handler returns as soon as the analysis has
                // started on its worker thread. A failure there is reported by Analisar, not by
                // this catch.
                Analisar();
            }
            catch (Exception ex)
            {
                // Clears the panel for errors thrown after it was set, such as the rethrown
                // deletion error. When an earlier step fails, the flag is already false.
                CALTARIX_Trabalhando = false;

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // After a successful run the connection is already null, so this only closes it on
                // early returns and errors.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                };
            };
        }
        #endregion
        #region Métodos Privados
        /// <summary>
        /// Returns whether the current user may change structures. It asks clsRestricoes.Validar
        /// with the single Permissao_Para_Edicao rule DRTV_FT_ALTERAR_ESTRUTURA.
        /// </summary>
        private bool _Verificar_Direitos_Alteracao_Ficha_Tecnica()
        {
            // Only a granted permission is cached. After a denial, Validar runs again on every
            // attempt.
            if (!myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada)
            {
                string strDescricao = "Correção de recursividade na Tela de Ficha Técnica - Análise de Recursividade";

                BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
                objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_ALTERAR_ESTRUTURA");

                // The third argument names the caller, e.g.
                // "BriveVan.Producao.Ficha_Tecnica.uscFicha_Tecnica_Recursividade._Verificar_Direitos_Alteracao_Ficha_Tecnica()",
                // and strDescricao describes the action. Both are passed after two empty strings.
                myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", strDescricao);
            };
            return myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada;
        }
        /// <summary>
        /// Async void, so callers continue at the first await. Exceptions from Detectar are caught
        /// on the worker and handled here rather than reaching the caller.
        /// </summary>
        private async void Analisar()
        {
            // A second analysis is refused while one is running (or while a removal is running),
            // since both share the same busy flag.
            if (CALTARIX_Trabalhando) return;

            CALTARIX_Trabalhando = true;

            // This text is replaced on each exit path below: failure, no cycles, or cycles found.
            labelControl_Resumo.Text = "Analisando a árvore de materiais...";

            // The scope is read from the check box before Task.Run because the worker thread must
            // not touch controls.
            Estrutura_Recursividade.eEscopo eEscopo = checkEdit_Considerar_Offline.Checked
            ? Estrutura_Recursividade.eEscopo.Ficha_Tecnica_Online_e_Offline
            : Estrutura_Recursividade.eEscopo.Ficha_Tecnica_Online;

            //A análise roda fora da thread de interface e usa uma conexão própria, fechada ao final.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Captured by the worker lambda. It is written there and read only after the await,
            // once the task has finished.
            Estrutura_Recursividade_Resultado objResultado = null;

            // The worker only fills objResultado and returns any exception instead of throwing it.
            // Code after the await resumes on the UI thread, so the grids and label are updated
            // there. The task's finally closes the connection whether Detectar succeeds or fails.
            Exception objError = await Task.Run(() =>
            {
                try
                {
                    Estrutura_Recursividade objEstrutura = new Estrutura_Recursividade(Util.Sessao.Sessao_Atual, objConexao);

                    // Detectar searches within the chosen scope and returns the cycles, the
                    // closing items and Existe_Recursividade together.
                    objResultado = objEstrutura.Detectar(eEscopo);

                    // A null result from the task signals success to the code after the await.
                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    };
                };
            });

            // The busy flag is cleared before error handling so a failed analysis does not leave
            // the screen locked.
            CALTARIX_Trabalhando = false;

            if (objError != null)
            {
                labelControl_Resumo.Text = "Não foi possível concluir a análise.";
                // Both grids are emptied on failure so that rows from an earlier analysis cannot
                // be selected for removal.
                gridControl_Ciclos.DataSource = null;
                gridControl_Itens.DataSource = null;
                Util.Erros.Processar_Erro(objError);

                return;
            };

            // Binding replaces whatever the previous analysis showed in both grids.
            gridControl_Ciclos.DataSource = objResultado.Ciclos;
            gridControl_Itens.DataSource = objResultado.Itens;

            // With no cycles the grids are still bound to the returned lists, so they show this
            // run's rows rather than the previous run's. Otherwise the label reports the cycle
            // count formatted with N0; e.g. 1234 shows as 1,234 or 1.234, depending on the current
            // culture.
            if (!objResultado.Existe_Recursividade)
            {
                labelControl_Resumo.Text = "Nenhuma recursividade encontrada nas fichas técnicas.";
                return;
            };

            // The count shown is the number of cycle rows returned by the analysis.
            labelControl_Resumo.Text = string.Format("{0} ficha(s) técnica(s) com recursividade. A lista de baixo traz os itens de ficha técnica que fecham os ciclos: é o que precisa ser corrigido para a árvore voltar a ser percorrível.", objResultado.Ciclos.Count.ToString("N0"));
        }
        #endregion
        #region Métodos Gerados pelo designer
        /// <summary>
        /// Designer container. Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Considerar_Offline;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        /// <summary>
        /// Upper grid, with one row per cycle, bound to Ciclos in Analisar. It also carries the
        /// busy progress panel.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Ciclos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Ciclos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ciclo_Tamanho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ciclo_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ciclo_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ciclo_Trilha;
        /// <summary>
        /// Lower grid, holding the component lines that close the cycles, bound to Itens. Its
        /// focused row is what the removal button acts on.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Pai_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Pai_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Filho_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Filho_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Data_Alteracao;

        /// <summary>
        /// Disposes the designer container only when called with disposing true, not from the
        /// finalizer, then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a 58-pixel top panel holding the scope check box and the wrapping summary
        /// label. Below it is a split container stacked top to bottom, with the splitter 240 pixels
        /// down. Both grid views are read-only and hide the group panel. Each column's FieldName
        /// must match a property of the bound row objects, such as Tamanho, Trilha, Pai_Codigo or
        /// Data_Alteracao, or the column stays empty. Quantidade shows four decimals, and
        /// Data_Alteracao shows day, month, year, hours and minutes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            checkEdit_Considerar_Offline = new DevExpress.XtraEditors.CheckEdit();
            splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            gridControl_Ciclos = new DevExpress.XtraGrid.GridControl();
            gridView_Ciclos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Ciclo_Tamanho = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Ciclo_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Ciclo_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Ciclo_Trilha = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Item_Pai_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item_Pai_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item_Filho_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item_Filho_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Item_Data_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)panelControl_Topo).BeginInit();
            panelControl_Topo.SuspendLayout();
            ((ISupportInitialize)checkEdit_Considerar_Offline.Properties).BeginInit();
            ((ISupportInitialize)splitContainerControl_Principal).BeginInit();
            splitContainerControl_Principal.SuspendLayout();
            ((ISupportInitialize)gridControl_Ciclos).BeginInit();
            ((ISupportInitialize)gridView_Ciclos).BeginInit();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Topo
            // 
            panelControl_Topo.Controls.Add(labelControl_Resumo);
            panelControl_Topo.Controls.Add(checkEdit_Considerar_Offline);
            panelControl_Topo.Dock = DockStyle.Top;
            panelControl_Topo.Location = new Point(0, 0);
            panelControl_Topo.Name = "panelControl_Topo";
            panelControl_Topo.Size = new Size(1000, 58);
            panelControl_Topo.TabIndex = 0;
            // 
            // labelControl_Resumo
            // 
            labelControl_Resumo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Resumo.Location = new Point(10, 32);
            labelControl_Resumo.Name = "labelControl_Resumo";
            labelControl_Resumo.Size = new Size(978, 18);
            labelControl_Resumo.TabIndex = 1;
            labelControl_Resumo.Text = "Use \"Analisar\" para rastrear fichas técnicas em que um produto é componente de si mesmo.";
            // 
            // checkEdit_Considerar_Offline
            // 
            checkEdit_Considerar_Offline.Location = new Point(10, 8);
            checkEdit_Considerar_Offline.Name = "checkEdit_Considerar_Offline";
            checkEdit_Considerar_Offline.Properties.Caption = "Considerar também as fichas técnicas OFF-LINE dos itens (mesma regra que a explosão do MRP percorre).";
            checkEdit_Considerar_Offline.Size = new Size(978, 20);
            checkEdit_Considerar_Offline.TabIndex = 0;
            // 
            // splitContainerControl_Principal
            // 
            splitContainerControl_Principal.Dock = DockStyle.Fill;
            splitContainerControl_Principal.Horizontal = false;
            splitContainerControl_Principal.Location = new Point(0, 58);
            splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            // 
            // splitContainerControl_Principal.Panel1
            // 
            splitContainerControl_Principal.Panel1.Controls.Add(gridControl_Ciclos);
            splitContainerControl_Principal.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Principal.Panel2
            // 
            splitContainerControl_Principal.Panel2.Controls.Add(gridControl_Itens);
            splitContainerControl_Principal.Panel2.Text = "Panel2";
            splitContainerControl_Principal.Size = new Size(1000, 542);
            splitContainerControl_Principal.SplitterPosition = 240;
            splitContainerControl_Principal.TabIndex = 1;
            splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // gridControl_Ciclos
            // 
            gridControl_Ciclos.Dock = DockStyle.Fill;
            gridControl_Ciclos.Location = new Point(0, 0);
            gridControl_Ciclos.MainView = gridView_Ciclos;
            gridControl_Ciclos.Name = "gridControl_Ciclos";
            gridControl_Ciclos.Size = new Size(1000, 240);
            gridControl_Ciclos.TabIndex = 0;
            gridControl_Ciclos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Ciclos });
            // 
            // gridView_Ciclos
            // 
            gridView_Ciclos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Ciclo_Tamanho, gridColumn_Ciclo_Codigo, gridColumn_Ciclo_Descricao, gridColumn_Ciclo_Trilha });
            gridView_Ciclos.GridControl = gridControl_Ciclos;
            gridView_Ciclos.Name = "gridView_Ciclos";
            gridView_Ciclos.OptionsBehavior.Editable = false;
            gridView_Ciclos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Ciclo_Tamanho
            // 
            gridColumn_Ciclo_Tamanho.Caption = "Tamanho";
            gridColumn_Ciclo_Tamanho.FieldName = "Tamanho";
            gridColumn_Ciclo_Tamanho.Name = "gridColumn_Ciclo_Tamanho";
            gridColumn_Ciclo_Tamanho.ToolTip = "Quantas montagens participam do ciclo. 1 = o produto é componente direto de si mesmo.";
            gridColumn_Ciclo_Tamanho.Visible = true;
            gridColumn_Ciclo_Tamanho.VisibleIndex = 0;
            gridColumn_Ciclo_Tamanho.Width = 70;
            // 
            // gridColumn_Ciclo_Codigo
            // 
            gridColumn_Ciclo_Codigo.Caption = "Código";
            gridColumn_Ciclo_Codigo.FieldName = "Codigo";
            gridColumn_Ciclo_Codigo.Name = "gridColumn_Ciclo_Codigo";
            gridColumn_Ciclo_Codigo.Visible = true;
            gridColumn_Ciclo_Codigo.VisibleIndex = 1;
            gridColumn_Ciclo_Codigo.Width = 120;
            // 
            // gridColumn_Ciclo_Descricao
            // 
            gridColumn_Ciclo_Descricao.Caption = "Descrição";
            gridColumn_Ciclo_Descricao.FieldName = "Descricao";
            gridColumn_Ciclo_Descricao.Name = "gridColumn_Ciclo_Descricao";
            gridColumn_Ciclo_Descricao.Visible = true;
            gridColumn_Ciclo_Descricao.VisibleIndex = 2;
            gridColumn_Ciclo_Descricao.Width = 280;
            // 
            // gridColumn_Ciclo_Trilha
            // 
            gridColumn_Ciclo_Trilha.Caption = "Caminho do ciclo";
            gridColumn_Ciclo_Trilha.FieldName = "Trilha";
            gridColumn_Ciclo_Trilha.Name = "gridColumn_Ciclo_Trilha";
            gridColumn_Ciclo_Trilha.Visible = true;
            gridColumn_Ciclo_Trilha.VisibleIndex = 3;
            gridColumn_Ciclo_Trilha.Width = 520;
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Dock = DockStyle.Fill;
            gridControl_Itens.Location = new Point(0, 0);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(1000, 292);
            gridControl_Itens.TabIndex = 0;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Item_Pai_Codigo, gridColumn_Item_Pai_Descricao, gridColumn_Item_Filho_Codigo, gridColumn_Item_Filho_Descricao, gridColumn_Item_Quantidade, gridColumn_Item_Data_Alteracao });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsBehavior.Editable = false;
            gridView_Itens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Item_Pai_Codigo
            // 
            gridColumn_Item_Pai_Codigo.Caption = "Pai - Código";
            gridColumn_Item_Pai_Codigo.FieldName = "Pai_Codigo";
            gridColumn_Item_Pai_Codigo.Name = "gridColumn_Item_Pai_Codigo";
            gridColumn_Item_Pai_Codigo.Visible = true;
            gridColumn_Item_Pai_Codigo.VisibleIndex = 0;
            gridColumn_Item_Pai_Codigo.Width = 120;
            // 
            // gridColumn_Item_Pai_Descricao
            // 
            gridColumn_Item_Pai_Descricao.Caption = "Pai - Descrição";
            gridColumn_Item_Pai_Descricao.FieldName = "Pai_Descricao";
            gridColumn_Item_Pai_Descricao.Name = "gridColumn_Item_Pai_Descricao";
            gridColumn_Item_Pai_Descricao.Visible = true;
            gridColumn_Item_Pai_Descricao.VisibleIndex = 1;
            gridColumn_Item_Pai_Descricao.Width = 260;
            // 
            // gridColumn_Item_Filho_Codigo
            // 
            gridColumn_Item_Filho_Codigo.Caption = "Componente - Código";
            gridColumn_Item_Filho_Codigo.FieldName = "Filho_Codigo";
            gridColumn_Item_Filho_Codigo.Name = "gridColumn_Item_Filho_Codigo";
            gridColumn_Item_Filho_Codigo.Visible = true;
            gridColumn_Item_Filho_Codigo.VisibleIndex = 2;
            gridColumn_Item_Filho_Codigo.Width = 120;
            // 
            // gridColumn_Item_Filho_Descricao
            // 
            gridColumn_Item_Filho_Descricao.Caption = "Componente - Descrição";
            gridColumn_Item_Filho_Descricao.FieldName = "Filho_Descricao";
            gridColumn_Item_Filho_Descricao.Name = "gridColumn_Item_Filho_Descricao";
            gridColumn_Item_Filho_Descricao.Visible = true;
            gridColumn_Item_Filho_Descricao.VisibleIndex = 3;
            gridColumn_Item_Filho_Descricao.Width = 260;
            // 
            // gridColumn_Item_Quantidade
            // 
            gridColumn_Item_Quantidade.Caption = "Quantidade";
            gridColumn_Item_Quantidade.DisplayFormat.FormatString = "n4";
            gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Item_Quantidade.FieldName = "Quantidade";
            gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            gridColumn_Item_Quantidade.Visible = true;
            gridColumn_Item_Quantidade.VisibleIndex = 4;
            gridColumn_Item_Quantidade.Width = 90;
            // 
            // gridColumn_Item_Data_Alteracao
            // 
            gridColumn_Item_Data_Alteracao.Caption = "Alterado em";
            gridColumn_Item_Data_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Item_Data_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Item_Data_Alteracao.FieldName = "Data_Alteracao";
            gridColumn_Item_Data_Alteracao.Name = "gridColumn_Item_Data_Alteracao";
            gridColumn_Item_Data_Alteracao.Visible = true;
            gridColumn_Item_Data_Alteracao.VisibleIndex = 5;
            gridColumn_Item_Data_Alteracao.Width = 130;
            // 
            // uscFicha_Tecnica_Recursividade
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainerControl_Principal);
            Controls.Add(panelControl_Topo);
            Name = "uscFicha_Tecnica_Recursividade";
            Size = new Size(1000, 600);
            ((ISupportInitialize)panelControl_Topo).EndInit();
            panelControl_Topo.ResumeLayout(false);
            ((ISupportInitialize)checkEdit_Considerar_Offline.Properties).EndInit();
            ((ISupportInitialize)splitContainerControl_Principal).EndInit();
            splitContainerControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Ciclos).EndInit();
            ((ISupportInitialize)gridView_Ciclos).EndInit();
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
