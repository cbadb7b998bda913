/*
 * Shows the matter-prima assignment rules in a ribbon form with a DevExpress grid, where the user
 * can create, edit, delete and reorder rules or open the simulation and legacy comparison dialogs.
 * Ribbon buttons and a grid double-click call the action methods; each one that changes data calls
 * the Regras_Atribuicao_MP business class under the busy state, then calls Atualizar_Grid.
 * Atualizar_Grid reloads the table, refocuses a rule by its ID and passes the table to
 * Exibir_Avisos, which shows warnings only when their joined text differs from myUltimo_Aviso.
 * int.MinValue is the shared "no rule" value between Regra_Selecionada, the actions and
 * Atualizar_Grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Atribuicao_MP;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;

namespace BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP
{
    public class frmRegras_Atribuicao_MP : RibbonForm
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        /// <summary>
        /// The designer gives this page no groups; Criar_Ribbon adds the Regras, Ordem and Conferir
        /// groups at runtime.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

        private DevExpress.XtraGrid.GridControl gridControl_Regras;
        /// <summary>
        /// The only view of gridControl_Regras; all row handles, focus and cell reads in this form
        /// go through it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Regras;
        /// <summary>
        /// Each column's FieldName must match a column name in the DataTable returned by the
        /// business layer, or the column shows empty.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Condicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Operacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Materiais;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_Ativa;

        /// <summary>
        /// Starts empty, so Exibir_Avisos treats a first load with no warnings as unchanged and
        /// stays silent.
        /// </summary>
        string myUltimo_Aviso = String.Empty;

        //  CONSTRUTOR

        public frmRegras_Atribuicao_MP()
        {
            // Must run first, because Inicializar_Componentes uses the ribbon page and grid view
            // that it creates.
            InitializeComponent();
            Inicializar_Componentes();
            // The grid loads on Shown rather than in the constructor, so the form is already on
            // screen when the query runs. int.MinValue means no rule to refocus.
            this.Shown += (s, e) => Atualizar_Grid(int.MinValue);
        }

        //  INICIALIZAÇÃO

        private void Inicializar_Componentes()
        {
            Criar_Ribbon();

            // gridControl_Regras: UI base (auto-filtro, indicador de registros).
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            // The attribute object is applied to the view in one call, so the sort loop below has
            // to come after it.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Regras, myAtributos);
            // This runs after CALTARIX_Ajustar_UI, so it overrides whatever sort setting that call
            // applied to the columns.
            foreach (GridColumn mColuna in gridView_Regras.Columns)
            {
                mColuna.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            }

            // A double-click follows the same path as the Detalhes button, including the warning
            // when no data row is focused.
            gridView_Regras.DoubleClick += (s, e) => Detalhar();
        }

        //  RIBBON

        private void Criar_Ribbon()
        {
            var pgaRegras = ExtRibbonPage.CALTARIX_Criar_Grupo(ribbonPage_Principal, "Regras", "ribbonPageGroup_Regras");

            // The three standard buttons only route to the action methods; the selection and
            // confirmation checks live in those methods.
            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(pgaRegras).ItemClick += (s, e) => Novo();
            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(pgaRegras).ItemClick += (s, e) => Detalhar();
            ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(pgaRegras).ItemClick += (s, e) => Excluir();

            // Grupo Ordem: subir/descer a regra na lista
            var pgaOrdem = ExtRibbonPage.CALTARIX_Criar_Grupo(ribbonPage_Principal, "Ordem", "ribbonPageGroup_Ordem");
            // Mover(-1) moves the rule up the order and Mover(+1) moves it down.
            ExtRibbonPageGroup.CALTARIX_Criar_Botao(pgaOrdem, "Subir", "barButtonItem_Subir",
                CALTARIX.Resources.Icones_16.Seta_Cima_5, CALTARIX.Resources.Icones_32.Seta_Cima_5).ItemClick += (s, e) => Mover(-1);
            ExtRibbonPageGroup.CALTARIX_Criar_Botao(pgaOrdem, "Descer", "barButtonItem_Descer",
                CALTARIX.Resources.Icones_16.Seta_Baixo_5, CALTARIX.Resources.Icones_32.Seta_Baixo_5).ItemClick += (s, e) => Mover(+1);

            // Grupo Conferir
            var pgaConferir = ExtRibbonPage.CALTARIX_Criar_Grupo(ribbonPage_Principal, "Conferir", "ribbonPageGroup_Conferir");
            // Shown modally with this form as owner; the using block disposes the dialog once it
            // closes.
            ExtRibbonPageGroup.CALTARIX_Criar_Botao(pgaConferir, "Simular numa OP", "barButtonItem_Simular",
                CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar).ItemClick += (s, e) =>
                {
                    using (var frm = new BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP.frmRegras_Atribuicao_MP_Simular())
                    {
                        // The grid is not refreshed after this dialog closes.
                        frm.ShowDialog(this);
                    }
                };
            // As with the simulation dialog, nothing here reloads or refocuses the grid after it
            // closes.
            ExtRibbonPageGroup.CALTARIX_Criar_Botao(pgaConferir, "Comparação com o legado", "barButtonItem_Comparacao",
                CALTARIX.Resources.Icones_16.Buscar, CALTARIX.Resources.Icones_32.Buscar).ItemClick += (s, e) =>
                {
                    using (var frm = new BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP.frmRegras_Atribuicao_MP_Comparacao())
                    {
                        frm.ShowDialog(this);
                    }
                };
        }

        //  DADOS / AÇÕES

        private void Atualizar_Grid(int iRegra_ID_Selecao)
        {
            Exception myErro = null;
            DataTable myTabela_Regras = null;
            // The busy state starts before the business call, and the finally block below ends it
            // on every path.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // The table comes back through the out parameter, and any failure comes back as
                // the return value rather than by throwing.
                myErro = Negocios.Producao.Atribuicao_MP.Regras_Atribuicao_MP.Atualizar_Grid(out myTabela_Regras);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                // This is in finally so the busy state always ends, even when the business call
                // throws instead of returning an error.
                this.CALTARIX_Trabalho_Descansar();
            }

            // A returned error and a thrown one are handled the same way. On error the grid keeps
            // its previous data and the warnings are not re-checked.
            if (myErro != null)
            {
                // The grid keeps its previous DataSource, so the user still sees the last loaded
                // rules.
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // Assigning a new table resets the view, which is why the wanted rule has to be found
            // again below.
            gridControl_Regras.DataSource = myTabela_Regras;

            //
            // Reposiciona na regra recém-criada/detalhada (em vez de voltar pro 1º registro da ordenação).
            //
            if (iRegra_ID_Selecao != int.MinValue)
            {
                // Handles run in the current sort and filter order. For example, if rule 17 sits
                // third after sorting by Descrição, handle 2 matches and gets focus. A rule hidden
                // by the auto-filter is not found, and focus stays where the grid put it.
                for (int i = 0; i < gridView_Regras.RowCount; i++)
                {
                    if (Convert.ToInt32(gridView_Regras.GetRowCellValue(i, "rarm_id")) == iRegra_ID_Selecao)
                    {
                        gridView_Regras.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Warnings are worked out from the whole loaded table, not only from the rows the
            // filter leaves visible.
            Exibir_Avisos(myTabela_Regras);
        }

        private void Exibir_Avisos(DataTable dados)
        {
            // The business layer builds the list of warning texts, one entry per warning.
            var myAvisos = Negocios.Producao.Atribuicao_MP.Regras_Atribuicao_MP.Pegar_Avisos(dados);
            // Warnings are separated by a blank line. For example, warnings "A" and "B" become
            // "A", two newlines, then "B". The comparison below is on this joined text, so the
            // same warnings in a different order count as a change.
            String myTexto = String.Join(Environment.NewLine + Environment.NewLine, myAvisos);

            //
            // Só re-exibe se o conjunto de avisos mudou (evita spam a cada refresh do grid).
            //
            if (myTexto == myUltimo_Aviso) return;
            // Storing the text before the count check matters: when the warnings clear, the empty
            // text is remembered, so the same warnings coming back later are shown again. Because
            // the field starts empty, a first load with no warnings shows nothing.
            myUltimo_Aviso = myTexto;

            // An empty list still reaches this point after clearing the stored text, but nothing
            // is shown.
            if (myAvisos.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso(myTexto);
            }
        }

        /// <summary>
        /// Returns the rarm_id of the focused row, or int.MinValue when there is no usable data
        /// row.
        /// </summary>
        private int Regra_Selecionada()
        {
            // A negative handle means no data row is focused, for example a group row while
            // grouping is on. Every caller treats the int.MinValue result as "nothing selected".
            if (gridView_Regras.FocusedRowHandle < 0) return int.MinValue;

            var myValor = gridView_Regras.GetFocusedRowCellValue("rarm_id");
            // An empty or DBNull ID also counts as no selection, so Convert.ToInt32 below only
            // gets a real value.
            if (myValor == null || myValor == DBNull.Value) return int.MinValue;

            return Convert.ToInt32(myValor);
        }

        /// <summary>
        /// The editor opens without an ID or Carregar, so it starts blank and holds the new rule's
        /// ID after OK.
        /// </summary>
        private void Novo()
        {
            using (var frm = new BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP.frmRegra_Atribuicao_MP())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Refocuses on whatever ID the dialog holds after OK. On cancel the grid is
                    // left as it was.
                    Atualizar_Grid(frm.ID);
                }
            }
        }

        private void Detalhar()
        {
            int iRegra_ID = Regra_Selecionada();
            if (iRegra_ID == int.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Selecione uma regra da lista primeiro!", this);
                return;
            }

            // A new editor instance is created for each call and disposed by the using block after
            // it closes.
            using (var frm = new BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP.frmRegra_Atribuicao_MP())
            {
                // ID must be set before Carregar so the dialog loads the chosen rule. The grid
                // refreshes only on OK.
                frm.ID = iRegra_ID;
                frm.Carregar();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    Atualizar_Grid(frm.ID);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation using the focused row's description, then deletes the rule through
        /// the business layer.
        /// </summary>
        private void Excluir()
        {
            int iRegra_ID = Regra_Selecionada();
            if (iRegra_ID == int.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Selecione uma regra da lista primeiro!", this);
                return;
            }

            // The question text takes the GridCol_Descricao value of the focused row. For a rule
            // described as "Chapas", it reads "Confirma a exclusão da regra Chapas?".
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    String.Format("Confirma a exclusão da regra {0}?", gridView_Regras.GetFocusedRowCellValue("GridCol_Descricao"))) == DialogResult.No)
            {
                return;
            }

            Exception myErro = null;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // The ID was read before the question, so the rule deleted is the one that was
                // focused when the action began.
                myErro = Negocios.Producao.Atribuicao_MP.Regras_Atribuicao_MP.Excluir(iRegra_ID);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // The deleted rule no longer exists, so there is nothing to refocus.
            Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// Calls the business layer to change the rule's place in the order, then reloads with the
        /// same rule focused.
        /// </summary>
        private void Mover(int iDirecao)
        {
            int iRegra_ID = Regra_Selecionada();
            if (iRegra_ID == int.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Selecione uma regra da lista primeiro!", this);
                return;
            }

            Exception myErro = null;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // The direction is passed unchanged, so its meaning in the stored order is decided
                // by the business layer.
                myErro = Negocios.Producao.Atribuicao_MP.Regras_Atribuicao_MP.Mover(iRegra_ID, iDirecao);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            // On error the grid is not reloaded, so the order shown stays as it was before the
            // click.
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // Refocusing the moved rule lets repeated Subir/Descer clicks keep moving the same
            // rule.
            Atualizar_Grid(iRegra_ID);
        }

        //  DESIGNER

        protected override void Dispose(bool disposing)
        {
            // Only disposing calls release components; finalizer calls skip straight to the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon, status bar, grid and its six columns. The BeginInit/EndInit pairs
        /// hold back initialization until all properties are set. The grid is added to Controls
        /// before the status bar and ribbon, so WinForms docks those two first and the Fill grid
        /// takes the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.gridControl_Regras = new DevExpress.XtraGrid.GridControl();
            this.gridView_Regras = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Regra_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra_Condicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra_Operacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra_Materiais = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra_Ativa = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Regras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Regras)).BeginInit();
            this.SuspendLayout();
            //
            // ribbon_Principal
            //
            this.ribbon_Principal.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
        this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1100, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            //
            // ribbonPage_Principal
            //
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            //
            // ribbonStatusBar
            //
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 569);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1100, 31);
            //
            // gridControl_Regras
            //
            this.gridControl_Regras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Regras.Location = new System.Drawing.Point(0, 143);
            this.gridControl_Regras.MainView = this.gridView_Regras;
            this.gridControl_Regras.Name = "gridControl_Regras";
            this.gridControl_Regras.Size = new System.Drawing.Size(1100, 426);
            this.gridControl_Regras.TabIndex = 0;
            this.gridControl_Regras.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView_Regras});
            //
            // gridView_Regras
            //
            this.gridView_Regras.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gridColumn_Regra_Ordem,
        this.gridColumn_Regra_Descricao,
        this.gridColumn_Regra_Condicao,
        this.gridColumn_Regra_Operacoes,
        this.gridColumn_Regra_Materiais,
        this.gridColumn_Regra_Ativa});
            this.gridView_Regras.GridControl = this.gridControl_Regras;
            this.gridView_Regras.Name = "gridView_Regras";
            //
            // gridColumn_Regra_Ordem
            //
            this.gridColumn_Regra_Ordem.Caption = "Ordem";
            this.gridColumn_Regra_Ordem.FieldName = "GridCol_Ordem";
            this.gridColumn_Regra_Ordem.Name = "gridColumn_Regra_Ordem";
            this.gridColumn_Regra_Ordem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Regra_Ordem.Visible = true;
            this.gridColumn_Regra_Ordem.VisibleIndex = 0;
            this.gridColumn_Regra_Ordem.Width = 60;
            //
            // gridColumn_Regra_Descricao
            //
            this.gridColumn_Regra_Descricao.Caption = "Descrição";
            this.gridColumn_Regra_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Regra_Descricao.Name = "gridColumn_Regra_Descricao";
            this.gridColumn_Regra_Descricao.Visible = true;
            this.gridColumn_Regra_Descricao.VisibleIndex = 1;
            this.gridColumn_Regra_Descricao.Width = 260;
            //
            // gridColumn_Regra_Condicao
            //
            this.gridColumn_Regra_Condicao.Caption = "Condição da OP";
            this.gridColumn_Regra_Condicao.FieldName = "GridCol_Condicao";
            this.gridColumn_Regra_Condicao.Name = "gridColumn_Regra_Condicao";
            this.gridColumn_Regra_Condicao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Regra_Condicao.Visible = true;
            this.gridColumn_Regra_Condicao.VisibleIndex = 2;
            this.gridColumn_Regra_Condicao.Width = 110;
            //
            // gridColumn_Regra_Operacoes
            //
            this.gridColumn_Regra_Operacoes.Caption = "Operações";
            this.gridColumn_Regra_Operacoes.FieldName = "GridCol_Operacoes";
            this.gridColumn_Regra_Operacoes.Name = "gridColumn_Regra_Operacoes";
            this.gridColumn_Regra_Operacoes.Visible = true;
            this.gridColumn_Regra_Operacoes.VisibleIndex = 3;
            this.gridColumn_Regra_Operacoes.Width = 300;
            //
            // gridColumn_Regra_Materiais
            //
            this.gridColumn_Regra_Materiais.Caption = "Materiais";
            this.gridColumn_Regra_Materiais.FieldName = "GridCol_Materiais";
            this.gridColumn_Regra_Materiais.Name = "gridColumn_Regra_Materiais";
            this.gridColumn_Regra_Materiais.Visible = true;
            this.gridColumn_Regra_Materiais.VisibleIndex = 4;
            this.gridColumn_Regra_Materiais.Width = 300;
            //
            // gridColumn_Regra_Ativa
            //
            this.gridColumn_Regra_Ativa.Caption = "Ativa";
            this.gridColumn_Regra_Ativa.FieldName = "GridCol_Ativa";
            this.gridColumn_Regra_Ativa.Name = "gridColumn_Regra_Ativa";
            this.gridColumn_Regra_Ativa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Regra_Ativa.Visible = true;
            this.gridColumn_Regra_Ativa.VisibleIndex = 5;
            this.gridColumn_Regra_Ativa.Width = 60;
            //
            // frmRegras_Atribuicao_MP
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.gridControl_Regras);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmRegras_Atribuicao_MP";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Regras de Atribuição de Matéria-Prima na Rota";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Regras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Regras)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
