/*
 * Lists requests for trusted machines in a read-only grid and lets an approver approve, deny or
 * revoke the focused request from a ribbon. Atualizar fills the grid from
 * clsMaquina_Segura.Listar, filtered by the history toggle and the optional emergency id, then
 * restores focus by cmseg_id. Each decision method asks the user to confirm and passes a
 * bool-returning call to Decidir, which reloads the list and refocuses the same id.
 * Gerenciar_Ribbon runs after every focus change and every reload, so the buttons always follow
 * the focused row's cmseg_situacao. The constructor loads no data, so Definir_Emergencia has to
 * come before the first Atualizar for that first read to be filtered.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Util;

namespace ValroZa.Administracao
{
    /// <summary>
    /// Screen where approvers decide on technicians' requests for trusted machines. Row states come
    /// from cmseg_situacao: "S" means awaiting a decision and "A" means approved. Every decision
    /// re-reads the list afterwards.
    /// </summary>
    public class uscAdministracao_Maquinas_Seguras : XtraUserControl
    {
        #region Construção

        /// <summary>
        /// InitializeComponent creates the ribbon items. The constructor subscribes their click and
        /// check events.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Maquinas;
        private BarButtonItem barButtonItem_Aprovar;
        private BarButtonItem barButtonItem_Negar;
        private BarButtonItem barButtonItem_Revogar;
        private BarButtonItem barButtonItem_Atualizar;
        private BarCheckItem barCheckItem_Historico;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Maquinas;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Decisao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Revogar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
        private GridControl gridControl_Maquinas;
        private GridView gridView_Maquinas;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Tecnico;
        private GridColumn gridColumn_Estacao;
        private GridColumn gridColumn_Usuario_Windows;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Processador;
        private GridColumn gridColumn_Memoria;
        private GridColumn gridColumn_Discos;
        private GridColumn gridColumn_Pedido;
        private GridColumn gridColumn_Decidido_Por;
        private GridColumn gridColumn_Decisao;
        private GridColumn gridColumn_Ultimo_Uso;
        private GridColumn gridColumn_Expira;
        private GridColumn gridColumn_Revogado_Por;
        private GridColumn gridColumn_Revogacao;
        private GridColumn gridColumn_Motivo;

        /// <summary>Id da solicitação de emergência que abriu a tela. Nulo na aba normal.</summary>
        private int? myPedido_Emergencia;

        /// <summary>
        /// Nothing in this class assigns components, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the grid setup and the event subscriptions
        /// below use the controls it creates.
        /// </summary>
        public uscAdministracao_Maquinas_Seguras()
        {
            InitializeComponent();

            // Makes the grid read-only, with the auto filter row and the search panel on. Those
            // filters can hide rows that Atualizar later tries to refocus.
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };

            // Applies the attributes above to gridView_Maquinas through the shared grid extension.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Maquinas, myAtributos);

            // Moving focus to another row re-checks which decision buttons apply, because each
            // button depends on the focused row's situation.
            gridView_Maquinas.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            barButtonItem_Aprovar.ItemClick += (s, e) => Aprovar();
            barButtonItem_Negar.ItemClick += (s, e) => Negar();
            barButtonItem_Revogar.ItemClick += (s, e) => Revogar();
            // A null id keeps the currently focused request after the reload.
            barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar(null);
            // Toggling history reloads at once. Negated and revoked rows appear only while it is
            // checked.
            barCheckItem_Historico.CheckedChanged += (s, e) => Atualizar(null);

            // The grid has no rows yet, so this first call disables Aprovar, Negar and Revogar
            // until data is loaded.
            Gerenciar_Ribbon();
        }

        /// <summary>Abre focada em uma solicitação de emergência: esconde negar, revogar e o histórico.</summary>
        internal void Definir_Emergencia(int iPedido)
        {
            // The id is passed to Listar on every reload, so this mode keeps its filter when
            // refreshed. Only Aprovar and Atualizar remain visible. Gerenciar_Ribbon still sets
            // Enabled on the hidden buttons, which has no visible effect.
            myPedido_Emergencia = iPedido;
            // Hidden items cannot be clicked, so in emergency mode only approval can be recorded.
            barButtonItem_Negar.Visibility = BarItemVisibility.Never;
            barButtonItem_Revogar.Visibility = BarItemVisibility.Never;
            barCheckItem_Historico.Visibility = BarItemVisibility.Never;
        }

        #endregion

        #region Dados

        /// <summary>Recarrega a lista e, se <paramref name="iFoco"/> for dado, posiciona no pedido desse id.</summary>
        internal void Atualizar(int? iFoco)
        {
            // Read the focused id before replacing the DataSource. Rebinding resets focus, so a
            // plain refresh would otherwise jump to the first row.
            if (iFoco == null) iFoco = Focado();

            // This is paired with CALTARIX_Trabalho_Descansar in the finally block, so the busy
            // state ends even when Listar throws.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // If Listar throws, the assignment never happens and the grid keeps its previous
                // rows.
                gridControl_Maquinas.DataSource = ValroZa.Sessao.clsMaquina_Segura.Listar(barCheckItem_Historico.Checked, myPedido_Emergencia);

                if (iFoco != null)
                {
                    // A linear scan over visible row handles. It stops at the first row whose
                    // cmseg_id matches.
                    for (int i = 0; i < gridView_Maquinas.RowCount; i++)
                    {
                        // This compares visible row handles only. If the auto filter or search
                        // panel hides the wanted row, focus stays wherever the rebind left it.
                        if (Convert.ToInt32(gridView_Maquinas.GetRowCellValue(i, "cmseg_id")) == iFoco.Value)
                        {
                            gridView_Maquinas.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to the message. Nothing is rethrown, so a reload
                // that fails cannot abort the decision that started it.
                Mensagem.Exibir_Erro("Não foi possível ler as máquinas seguras. " + ex.Message, this);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            // This runs outside the try, so it also runs after a read error. The buttons then
            // match whatever the grid now shows.
            Gerenciar_Ribbon();
        }

        /// <summary>Id do pedido focado na grade, ou nulo quando a tela está vazia.</summary>
        private int? Focado()
        {
            // Returns null when the grid is empty, so a reload on an empty screen skips the
            // refocus loop.
            DataRow row = gridView_Maquinas.GetFocusedDataRow();
            // cmseg_id is assumed never to be DBNull. Convert.ToInt32 would throw on it.
            return row == null ? (int?)null : Convert.ToInt32(row["cmseg_id"]);
        }

        /// <summary>Aprovar e Negar só valem para o que ainda aguarda; Revogar vale para o que aguarda ou já foi aprovado.</summary>
        private void Gerenciar_Ribbon()
        {
            DataRow row = gridView_Maquinas.GetFocusedDataRow();
            // A DBNull situation becomes the empty string, which, like a missing row, disables
            // every decision button.
            string sSituacao = row == null ? string.Empty : row["cmseg_situacao"].ToString();

            // With no focused row the situation is the empty string, so all three buttons stay
            // disabled.
            barButtonItem_Aprovar.Enabled = sSituacao == "S";
            barButtonItem_Negar.Enabled = sSituacao == "S";
            // A pending request can be cancelled here as well as approved or denied. An approved
            // one can only be revoked.
            barButtonItem_Revogar.Enabled = sSituacao == "S" || sSituacao == "A";
        }

        /// <summary>
        /// Builds the four-line summary that the approve and deny prompts show. The row must
        /// contain the Tecnico, cmseg_estacao, cmseg_usuario_windows and cmseg_descricao columns.
        /// </summary>
        private static string Descrever(DataRow row)
        {
            return string.Format("Técnico: {0}\nEstação: {1}\nUsuário do Windows: {2}\nMáquina: {3}",
                row["Tecnico"], row["cmseg_estacao"], row["cmseg_usuario_windows"], row["cmseg_descricao"]);
        }

        private void Aprovar()
        {
            DataRow        row = gridView_Maquinas.GetFocusedDataRow();
            // This guard repeats the button's enabled state, in case the method runs while no row
            // is focused.
            if (row == null) return;

            // The 30 goes into the {1} placeholder and matches the 30 minutes in the Aprovar
            // button hint.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Aprovar esta máquina segura?\n\n{0}\n\n" +
                "Na próxima abertura do BrinoBex nela, o bloqueio por inatividade do técnico passa a {1} minutos. " +
                "Aprove só a estação de trabalho do técnico, nunca servidor ou máquina de cliente.",
                Descrever(row), 30), this) != DialogResult.Yes) return;

            // The id is read from the row captured before the confirmation dialog, so a refresh
            // during the dialog cannot change which request is decided.
            Decidir(() => ValroZa.Sessao.clsMaquina_Segura.Aprovar(Convert.ToInt32(row["cmseg_id"])), Convert.ToInt32(row["cmseg_id"]));
        }

        private void Negar()
        {
            DataRow        row = gridView_Maquinas.GetFocusedDataRow();
            if (row == null) return;

            // Denial asks for a reason only through this confirmation, unlike revocation, which
            // requires a reason.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Negar este pedido de máquina segura?\n\n" + Descrever(row), this) != DialogResult.Yes) return;

            Decidir(() => ValroZa.Sessao.clsMaquina_Segura.Negar(Convert.ToInt32(row["cmseg_id"])), Convert.ToInt32(row["cmseg_id"]));
        }

        private void Revogar()
        {
            DataRow        row = gridView_Maquinas.GetFocusedDataRow();
            if (row == null) return;

            //Própria máquina do admin já aprovada: revogar tira dela a Administração
            if (Convert.ToBoolean(row["Proprio"]) && row["cmseg_situacao"].ToString() == "A")
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Esta é a sua própria máquina segura ({0}).\n\n" +
                    "Revogada, a Administração e as funções restritas somem dela na próxima abertura do BrinoBex. " +
                    "Para voltar, faça um pedido novo no login (Solicitar Máquina Segura): com o pedido aguardando, " +
                    "a Administração aparece só com ele, para você mesmo aprovar.\n\nRevogar mesmo assim?", row["cmseg_estacao"]), this) != DialogResult.Yes) return;
            }

            // The prompt names the station and technician so the admin can see which machine is
            // being revoked before giving the reason.
            string sMotivo = XtraInputBox.Show(string.Format("Motivo para revogar a máquina segura {0} de {1}:", row["cmseg_estacao"], row["Tecnico"]),
                "Revogar Máquina Segura", string.Empty);

            // Cancel and blank input both abort, so a revocation is never saved without a reason.
            if (string.IsNullOrWhiteSpace(sMotivo)) return;

            // The reason passed on is exactly the trimmed-or-not text the user typed.
            // Whitespace-only input never gets here.
            Decidir(() => ValroZa.Sessao.clsMaquina_Segura.Revogar(Convert.ToInt32(row["cmseg_id"]), sMotivo), Convert.ToInt32(row["cmseg_id"]));
        }

        /// <summary>
        /// objAcao returns true when the decision was saved and false when the request's state had
        /// already changed. iID is the request to refocus afterwards.
        /// </summary>
        private void Decidir(Func<bool> objAcao, int iID)
        {
            bool bOk;
            try
            {
                bOk = objAcao();
            }
            catch (Exception ex)
            {
                Mensagem.Exibir_Erro("Não foi possível gravar a decisão. " + ex.Message, this);
                // After an exception the list is not reloaded. The row keeps its old state, and
                // the user can try again.
                return;
            }

            //bOk falso: outro admin decidiu antes (ou foi cancelada). Avisa e relê a lista, que agora mostra isso
            if (!bOk) Mensagem.Exibir_Aviso("A situação deste pedido mudou desde a última leitura. A lista foi atualizada: confira e decida de novo, se ainda for preciso.", this);

            // Reload and refocus the same request, even when it is now hidden by the history
            // filter.
            Atualizar(iID);
        }

        #endregion

        #region Código gerado pelo Editor Visual

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finalizer,
        /// then lets the base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a ribbon page with three groups (decision, revoke, list) and a grid with sixteen
        /// columns. The two format rules colour the Situacao column by its text values SOLICITADA
        /// and APROVADA. Button enablement reads the separate single-letter cmseg_situacao field
        /// instead, so changing one does not change the other.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule            gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule            gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAdministracao_Maquinas_Seguras));
            this.ribbonControl_Maquinas = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Aprovar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Negar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Revogar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Historico = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage_Maquinas = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Decisao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Revogar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Maquinas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Maquinas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario_Windows = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Processador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Memoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Discos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Decidido_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Decisao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Uso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Expira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Revogado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Revogacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Maquinas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Maquinas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Maquinas)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Maquinas
            // 
            this.ribbonControl_Maquinas.AllowMinimizeRibbon = false;
            this.ribbonControl_Maquinas.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Maquinas.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Maquinas.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Maquinas.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Maquinas.ExpandCollapseItem,
            this.barButtonItem_Aprovar,
            this.barButtonItem_Negar,
            this.barButtonItem_Revogar,
            this.barButtonItem_Atualizar,
            this.barCheckItem_Historico});
            this.ribbonControl_Maquinas.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Maquinas.MaxItemId = 6;
            this.ribbonControl_Maquinas.Name = "ribbonControl_Maquinas";
            this.ribbonControl_Maquinas.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Maquinas});
            this.ribbonControl_Maquinas.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
            this.ribbonControl_Maquinas.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Maquinas.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Maquinas.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Maquinas.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Maquinas.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Maquinas.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Maquinas.ShowQatLocationSelector = false;
            this.ribbonControl_Maquinas.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Maquinas.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Maquinas.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Maquinas.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Aprovar
            // 
            this.barButtonItem_Aprovar.Caption = "Aprovar";
            this.barButtonItem_Aprovar.Hint = "Aprova o pedido focado: a máquina passa a bloquear em 30 minutos para o técnico dono. Nunca aprove máquina de cliente";
            this.barButtonItem_Aprovar.Id = 1;
            this.barButtonItem_Aprovar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Aprovar.ImageOptions.SvgImage")));
            this.barButtonItem_Aprovar.Name = "barButtonItem_Aprovar";
            // 
            // barButtonItem_Negar
            // 
            this.barButtonItem_Negar.Caption = "Negar";
            this.barButtonItem_Negar.Hint = "Nega o pedido focado: a máquina continua com o bloqueio de 2 minutos";
            this.barButtonItem_Negar.Id = 2;
            this.barButtonItem_Negar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Negar.ImageOptions.SvgImage")));
            this.barButtonItem_Negar.Name = "barButtonItem_Negar";
            // 
            // barButtonItem_Revogar
            // 
            this.barButtonItem_Revogar.Caption = "Revogar";
            this.barButtonItem_Revogar.Hint = "Cancela o pedido ou a aprovação focada, com o motivo. Vale a partir da próxima abertura do BrinoBex naquela máquina";
            this.barButtonItem_Revogar.Id = 3;
            this.barButtonItem_Revogar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Revogar.ImageOptions.SvgImage")));
            this.barButtonItem_Revogar.Name = "barButtonItem_Revogar";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Relê as máquinas seguras";
            this.barButtonItem_Atualizar.Id = 4;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barCheckItem_Historico
            // 
            this.barCheckItem_Historico.Caption = "Mostrar Histórico";
            this.barCheckItem_Historico.Hint = "Mostra também os pedidos negados e as máquinas revogadas";
            this.barCheckItem_Historico.Id = 5;
            this.barCheckItem_Historico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Historico.ImageOptions.SvgImage")));
            this.barCheckItem_Historico.Name = "barCheckItem_Historico";
            // 
            // ribbonPage_Maquinas
            // 
            this.ribbonPage_Maquinas.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Decisao,
            this.ribbonPageGroup_Revogar,
            this.ribbonPageGroup_Lista});
            this.ribbonPage_Maquinas.Name = "ribbonPage_Maquinas";
            this.ribbonPage_Maquinas.Text = "Principal";
            // 
            // ribbonPageGroup_Decisao
            // 
            this.ribbonPageGroup_Decisao.ItemLinks.Add(this.barButtonItem_Aprovar);
            this.ribbonPageGroup_Decisao.ItemLinks.Add(this.barButtonItem_Negar);
            this.ribbonPageGroup_Decisao.Name = "ribbonPageGroup_Decisao";
            this.ribbonPageGroup_Decisao.Text = "Decisao";
            // 
            // ribbonPageGroup_Revogar
            // 
            this.ribbonPageGroup_Revogar.ItemLinks.Add(this.barButtonItem_Revogar);
            this.ribbonPageGroup_Revogar.Name = "ribbonPageGroup_Revogar";
            this.ribbonPageGroup_Revogar.Text = "Revogar";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barCheckItem_Historico);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // gridControl_Maquinas
            // 
            this.gridControl_Maquinas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Maquinas.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Maquinas.MainView = this.gridView_Maquinas;
            this.gridControl_Maquinas.Name = "gridControl_Maquinas";
            this.gridControl_Maquinas.Size = new System.Drawing.Size(1100, 543);
            this.gridControl_Maquinas.TabIndex = 0;
            this.gridControl_Maquinas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Maquinas});
            // 
            // gridView_Maquinas
            // 
            this.gridView_Maquinas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Tecnico,
            this.gridColumn_Estacao,
            this.gridColumn_Usuario_Windows,
            this.gridColumn_Descricao,
            this.gridColumn_Processador,
            this.gridColumn_Memoria,
            this.gridColumn_Discos,
            this.gridColumn_Pedido,
            this.gridColumn_Decidido_Por,
            this.gridColumn_Decisao,
            this.gridColumn_Ultimo_Uso,
            this.gridColumn_Expira,
            this.gridColumn_Revogado_Por,
            this.gridColumn_Revogacao,
            this.gridColumn_Motivo});
            gridFormatRule1.Column = this.gridColumn_Situacao;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule1.Name = "Format_Solicitada";
            formatConditionRuleExpression1.Expression = "[Situacao] = \'SOLICITADA\'";
            formatConditionRuleExpression1.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Situacao;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule2.Name = "Format_Aprovada";
            formatConditionRuleExpression2.Expression = "[Situacao] = \'APROVADA\'";
            formatConditionRuleExpression2.PredefinedName = "Green Fill, Green Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gridView_Maquinas.FormatRules.Add(gridFormatRule1);
            this.gridView_Maquinas.FormatRules.Add(gridFormatRule2);
            this.gridView_Maquinas.GridControl = this.gridControl_Maquinas;
            this.gridView_Maquinas.Name = "gridView_Maquinas";
            this.gridView_Maquinas.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 0;
            this.gridColumn_Situacao.Width = 90;
            // 
            // gridColumn_Tecnico
            // 
            this.gridColumn_Tecnico.Caption = "Técnico";
            this.gridColumn_Tecnico.FieldName = "Tecnico";
            this.gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            this.gridColumn_Tecnico.Visible = true;
            this.gridColumn_Tecnico.VisibleIndex = 1;
            this.gridColumn_Tecnico.Width = 100;
            // 
            // gridColumn_Estacao
            // 
            this.gridColumn_Estacao.Caption = "Estação";
            this.gridColumn_Estacao.FieldName = "cmseg_estacao";
            this.gridColumn_Estacao.Name = "gridColumn_Estacao";
            this.gridColumn_Estacao.Visible = true;
            this.gridColumn_Estacao.VisibleIndex = 2;
            this.gridColumn_Estacao.Width = 110;
            // 
            // gridColumn_Usuario_Windows
            // 
            this.gridColumn_Usuario_Windows.Caption = "Usuário do Windows";
            this.gridColumn_Usuario_Windows.FieldName = "cmseg_usuario_windows";
            this.gridColumn_Usuario_Windows.Name = "gridColumn_Usuario_Windows";
            this.gridColumn_Usuario_Windows.Visible = true;
            this.gridColumn_Usuario_Windows.VisibleIndex = 3;
            this.gridColumn_Usuario_Windows.Width = 140;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Máquina";
            this.gridColumn_Descricao.FieldName = "cmseg_descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 4;
            this.gridColumn_Descricao.Width = 220;
            // 
            // gridColumn_Processador
            // 
            this.gridColumn_Processador.Caption = "Processador";
            this.gridColumn_Processador.FieldName = "cmseg_processador";
            this.gridColumn_Processador.Name = "gridColumn_Processador";
            this.gridColumn_Processador.OptionsColumn.FixedWidth = true;
            this.gridColumn_Processador.Visible = true;
            this.gridColumn_Processador.VisibleIndex = 5;
            this.gridColumn_Processador.Width = 180;
            // 
            // gridColumn_Memoria
            // 
            this.gridColumn_Memoria.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Memoria.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Memoria.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Memoria.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Memoria.Caption = "Memória (GB)";
            this.gridColumn_Memoria.FieldName = "cmseg_memoria_gb";
            this.gridColumn_Memoria.Name = "gridColumn_Memoria";
            this.gridColumn_Memoria.OptionsColumn.FixedWidth = true;
            this.gridColumn_Memoria.Visible = true;
            this.gridColumn_Memoria.VisibleIndex = 6;
            this.gridColumn_Memoria.Width = 70;
            // 
            // gridColumn_Discos
            // 
            this.gridColumn_Discos.Caption = "Discos";
            this.gridColumn_Discos.FieldName = "cmseg_discos";
            this.gridColumn_Discos.Name = "gridColumn_Discos";
            this.gridColumn_Discos.Visible = true;
            this.gridColumn_Discos.VisibleIndex = 7;
            this.gridColumn_Discos.Width = 250;
            // 
            // gridColumn_Pedido
            // 
            this.gridColumn_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.Caption = "Pedido em";
            this.gridColumn_Pedido.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Pedido.FieldName = "cmseg_solicitacao_data";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido.Visible = true;
            this.gridColumn_Pedido.VisibleIndex = 8;
            this.gridColumn_Pedido.Width = 105;
            // 
            // gridColumn_Decidido_Por
            // 
            this.gridColumn_Decidido_Por.Caption = "Decidido por";
            this.gridColumn_Decidido_Por.FieldName = "Decidido_Por";
            this.gridColumn_Decidido_Por.Name = "gridColumn_Decidido_Por";
            this.gridColumn_Decidido_Por.Visible = true;
            this.gridColumn_Decidido_Por.VisibleIndex = 9;
            this.gridColumn_Decidido_Por.Width = 90;
            // 
            // gridColumn_Decisao
            // 
            this.gridColumn_Decisao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Decisao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Decisao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Decisao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Decisao.Caption = "Decisão em";
            this.gridColumn_Decisao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Decisao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Decisao.FieldName = "cmseg_decisao_data";
            this.gridColumn_Decisao.Name = "gridColumn_Decisao";
            this.gridColumn_Decisao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Decisao.Visible = true;
            this.gridColumn_Decisao.VisibleIndex = 10;
            this.gridColumn_Decisao.Width = 105;
            // 
            // gridColumn_Ultimo_Uso
            // 
            this.gridColumn_Ultimo_Uso.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Uso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Uso.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Uso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Uso.Caption = "Último Uso";
            this.gridColumn_Ultimo_Uso.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Ultimo_Uso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Uso.FieldName = "cmseg_ultimo_uso";
            this.gridColumn_Ultimo_Uso.Name = "gridColumn_Ultimo_Uso";
            this.gridColumn_Ultimo_Uso.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_Uso.Visible = true;
            this.gridColumn_Ultimo_Uso.VisibleIndex = 11;
            this.gridColumn_Ultimo_Uso.Width = 105;
            // 
            // gridColumn_Expira
            // 
            this.gridColumn_Expira.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Expira.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Expira.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Expira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Expira.Caption = "Expira em";
            this.gridColumn_Expira.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Expira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Expira.FieldName = "Expira";
            this.gridColumn_Expira.Name = "gridColumn_Expira";
            this.gridColumn_Expira.OptionsColumn.FixedWidth = true;
            this.gridColumn_Expira.Visible = true;
            this.gridColumn_Expira.VisibleIndex = 12;
            this.gridColumn_Expira.Width = 80;
            // 
            // gridColumn_Revogado_Por
            // 
            this.gridColumn_Revogado_Por.Caption = "Revogado por";
            this.gridColumn_Revogado_Por.FieldName = "Revogado_Por";
            this.gridColumn_Revogado_Por.Name = "gridColumn_Revogado_Por";
            this.gridColumn_Revogado_Por.Visible = true;
            this.gridColumn_Revogado_Por.VisibleIndex = 13;
            this.gridColumn_Revogado_Por.Width = 90;
            // 
            // gridColumn_Revogacao
            // 
            this.gridColumn_Revogacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Revogacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Revogacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Revogacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Revogacao.Caption = "Revogação em";
            this.gridColumn_Revogacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Revogacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Revogacao.FieldName = "cmseg_revogacao_data";
            this.gridColumn_Revogacao.Name = "gridColumn_Revogacao";
            this.gridColumn_Revogacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Revogacao.Visible = true;
            this.gridColumn_Revogacao.VisibleIndex = 14;
            this.gridColumn_Revogacao.Width = 105;
            // 
            // gridColumn_Motivo
            // 
            this.gridColumn_Motivo.Caption = "Motivo da Revogação";
            this.gridColumn_Motivo.FieldName = "cmseg_revogacao_motivo";
            this.gridColumn_Motivo.Name = "gridColumn_Motivo";
            this.gridColumn_Motivo.Visible = true;
            this.gridColumn_Motivo.VisibleIndex = 15;
            this.gridColumn_Motivo.Width = 250;
            // 
            // uscAdministracao_Maquinas_Seguras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Maquinas);
            this.Controls.Add(this.ribbonControl_Maquinas);
            this.Name = "uscAdministracao_Maquinas_Seguras";
            this.Size = new System.Drawing.Size(1100, 600);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Maquinas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Maquinas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Maquinas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
