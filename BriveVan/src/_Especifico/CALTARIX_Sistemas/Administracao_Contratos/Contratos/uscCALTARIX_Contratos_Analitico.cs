/*
 * Shows contract events from a stored procedure in a read-only grid and lets the user open one
 * event or adjust several at once. The host calls Criar_Ribbon to add the ribbon groups and
 * Carregar to fill the grid; until Criar_Ribbon runs, the mass adjustment button is never managed.
 * Loading runs the procedure on a worker thread, binds the first table, and keeps a busy flag in
 * the grid's progress panel so overlapping reloads are dropped. Selection, focus and filter
 * changes re-enable or disable the button, and both dialogs reload the grid when they return OK.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos
{
    /// <summary>
    /// User control that lists contract events in a grid and hosts the mass price adjustment and
    /// the single-event editor. ToolboxItem(false) keeps it out of the designer toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscCALTARIX_Contratos_Analitico : UserControl
    {
        /// <summary>
        /// Holds the ribbon of the page passed to Criar_Ribbon, and stays null until then.
        /// Gerenciar_Ribbon searches it for the adjustment button.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set after the first Carregar so that Inicializar_Componentes runs only once.
        /// </summary>
        private bool myCarregado;

        
        /// <summary>
        /// The busy state lives in the grid's progress panel, not in a field. Atualizar_Grid reads
        /// it to drop a reload requested while one is still running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set { if (value) 
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                  else 
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel(); }
        }

        /// <summary>
        /// These handlers are wired before any ribbon exists. Gerenciar_Ribbon calls that they
        /// trigger early return at its null check.
        /// </summary>
        public uscCALTARIX_Contratos_Analitico()
        {
            InitializeComponent();

            // Abrir_Evento uses the focused row, not the cell under the pointer, and ignores
            // negative handles.
            gridView_Sintetico.DoubleClick += (s, e) => { Abrir_Evento(); };
            // The mass adjustment button depends on the selected keys, so it is re-evaluated
            // whenever focus, selection or filter changes.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Links the options bar to this grid view and hides its Editar and Processar buttons, then
        /// applies the grid look.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Editavel False keeps cells read-only, so changes go only through the dialogs.
            // Checkbox selection provides the multi-row selection that Reajustar reads through
            // GetSelectedRows.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() { Editavel = DefaultBoolean.False, Quebrar_Linha_Header = DefaultBoolean.True, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DefaultBoolean.True, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Linhas_Horizontais = DefaultBoolean.True, Exibir_Linhas_Verticais = DefaultBoolean.False, Exibir_Linhas_Zebradas = DefaultBoolean.True, Exibir_Rodape = DefaultBoolean.True, Exibir_Painel_Agrupamento = DefaultBoolean.False, Exibir_Checkbox_Selecao = true, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = true, Permitir_Filtrar_Coluna = true });

            // Sets the button against the rows present before any reload.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The first call sets up the options bar and the grid look; every call, including the
        /// first, reloads the data.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            // Atualizar_Grid returns here at its first await, so myCarregado becomes true while
            // the load may still be running.
            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// This is async void, so callers cannot await it. A call made while a load runs returns at
        /// once and is not queued.
        /// </summary>
        private async void Atualizar_Grid()
        {
            if (CALTARIX_Trabalhando)
                return;

            // The same object is filled on the worker thread and read back on the UI thread after
            // the await.
            var objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Contratos_Analitico_Atualizar_Grid");
            // The flag is raised before the await, so a second call made meanwhile stops at the
            // check above. Example: two quick Carregar calls run the procedure once.
            CALTARIX_Trabalhando = true;
            try
            {
                // The stored procedure runs off the UI thread. Its error comes back as a value so
                // it is reported on the UI thread.
                Exception erro = await Task.Run(() => Carregar_Stored_Procedure(objSP));
                // A failure in the procedure or the connection arrives here, not in the catch
                // below.
                if (erro != null)
                {
                    CALTARIX_Trabalhando = false;
                    BriveVan.Util.Erros.Processar_Erro(erro);
                    return;
                }

                // Only the first table of the result set is bound.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception erro)
            {
                // Catches failures on the UI thread after the await, such as a result that has no
                // table to bind.
                CALTARIX_Trabalhando = false;
                BriveVan.Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                // The finally block also runs after the early return on error, so the button state
                // always matches the grid. The busy flag is cleared last.
                Gerenciar_Ribbon();

                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Returns null on success or the caught exception, and never throws. The connection is
        /// closed only if it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            // Declared outside the try so the finally block can see it. It stays null if the
            // constructor throws, and Fechar is then skipped.
            CALTARIX.ConexaoSqlClient conSQL = null;
            try
            {
                conSQL = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
                conSQL.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                if (conSQL != null && conSQL.Estado_Conexao == ConnectionState.Open)
                    conSQL.Fechar();
            }
        }

        /// <summary>
        /// Does nothing until Criar_Ribbon has stored the ribbon. Any failure, such as the button
        /// not being found, is ignored.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;

            try
            {
                // The name must match the one given in Criar_Ribbon.
                var botao = (BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Reajuste_Massa");
                // Example: zero cctev_id keys disable the button, and two keys enable it.
                botao.Enabled = gridView_Sintetico.CALTARIX_Pegar_Chaves("cctev_id").Count > 0;
            }
            catch { }
        }

        /// <summary>
        /// Adds a Reajuste group and a Fechar group to the given page and stores that page's ribbon
        /// for Gerenciar_Ribbon.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            var g = objRibbonPage.CALTARIX_Criar_Grupo("Reajuste", "ribbonPageGroup_Reajuste");
            g.Tag = "##";
            var b = (DevExpress.XtraBars.BarButtonItem)g.CALTARIX_Criar_Botao("Reajuste em Massa", "barButtonItem_Reajuste_Massa", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, true, false);
            b.ItemClick += (s, e) => Reajustar();

            g = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            g.Tag = "##";
            b = (DevExpress.XtraBars.BarButtonItem)g.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the form that hosts this control.
            b.ItemClick += (e, s) => this.ParentForm.Close();

            // Sets the new button's state at once instead of waiting for the next grid event.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The count uses the cctev_id keys, while the names come from the selected rows, or the
        /// focused row when none is selected. Names are de-duplicated and sorted. Example: 3 keys
        /// with events B, A, B give "3 evento(s) de contrato selecionado(s): A, B."
        /// </summary>
        private void Reajustar()
        {
            // Returns without a message when there are no keys, which matches the disabled button.
            var chaves_ce = gridView_Sintetico.CALTARIX_Pegar_Chaves("cctev_id");
            if (chaves_ce.Count == 0)
                return;

            // Monta string com os eventos selecionados
            var eventos = new List<string>();
            // With checkbox selection off for every row, the single focused row stands in for the
            // name list.
            var selecionadas = gridView_Sintetico.GetSelectedRows();
            if (selecionadas.Length == 0)
                selecionadas = new int[] { gridView_Sintetico.FocusedRowHandle };

            foreach (int lin in selecionadas)
                eventos.Add(Convert.ToString(gridView_Sintetico.GetRowCellValue(lin, "Evento")));

            var nomes_eventos = string.Join(", ", eventos.Distinct().OrderBy(x => x));
            var descricao = $"{chaves_ce.Count} evento(s) de contrato selecionado(s): {nomes_eventos}.";

            // The keys and the text go to the dialog, which does the adjustment itself.
            var frm = new frmCALTARIX_Reajuste_Massa(chaves_ce, descricao);
            // The grid is reloaded only when the dialog confirms.
            if (frm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        private void Abrir_Evento()
        {
            // Negative handles are not data rows.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // conts_id goes to the constructor and cctev_id to ID. Both are read from the focused
            // row by field name before the editor loads.
            var frm = new frmCALTARIX_Contrato_Evento(Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("conts_id")));
            frm.ID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("cctev_id"));
            try
            {
                // This is a separate busy indicator from the grid's progress panel used by
                // Atualizar_Grid.
                Trabalho.Iniciar(true);
                // False means the event no longer exists. The user is warned and the list is
                // reloaded so the stale row goes away.
                if (!frm.Carregar())
                {
                    Trabalho.Descansar();
                    Mensagem.Exibir_Aviso("O evento do contrato não foi localizado. A lista vai ser atualizada.");
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception erro)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(erro);
                return;
            }
            finally
            {
                // The busy indicator is ended on every path before the editor is shown.
                Trabalho.Descansar();
            }

            // Reached only when Carregar returned true. The grid is reloaded only if the editor
            // confirms.
            if (frm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base class dispose the
        /// child controls.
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
        /// The options panel docks to the top at 36 pixels, and the grid fills the rest. Adding the
        /// grid before the panel makes the panel take its strip first. The ten columns bind to
        /// fields of the procedure's first table. The code also reads cctev_id, conts_id and Evento
        /// by name, so that table must supply them. Quantidade uses n3, Valor Vigente uses n2,
        /// Valor Desde uses MM/yyyy, and the Cliente footer shows the row count.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Fechamento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Texto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Cliente, gridColumn_Contrato, gridColumn_Fechamento, gridColumn_Evento, gridColumn_Texto, gridColumn_Natureza, gridColumn_Unidade, gridColumn_Quantidade, gridColumn_Valor, gridColumn_Valor_Inicio });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Cliente
            // 
            gridColumn_Cliente.Caption = "Cliente";
            gridColumn_Cliente.FieldName = "Cliente";
            gridColumn_Cliente.Name = "gridColumn_Cliente";
            gridColumn_Cliente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Cliente", "{0} Registros encontrados") });
            gridColumn_Cliente.Visible = true;
            gridColumn_Cliente.VisibleIndex = 0;
            gridColumn_Cliente.Width = 220;
            // 
            // gridColumn_Contrato
            // 
            gridColumn_Contrato.Caption = "Contrato";
            gridColumn_Contrato.FieldName = "conts_numero";
            gridColumn_Contrato.Name = "gridColumn_Contrato";
            gridColumn_Contrato.OptionsColumn.FixedWidth = true;
            gridColumn_Contrato.Visible = true;
            gridColumn_Contrato.VisibleIndex = 1;
            gridColumn_Contrato.Width = 80;
            // 
            // gridColumn_Fechamento
            // 
            gridColumn_Fechamento.Caption = "Auditoria";
            gridColumn_Fechamento.FieldName = "Fechamento";
            gridColumn_Fechamento.Name = "gridColumn_Fechamento";
            gridColumn_Fechamento.OptionsColumn.FixedWidth = true;
            gridColumn_Fechamento.Visible = true;
            gridColumn_Fechamento.VisibleIndex = 2;
            gridColumn_Fechamento.Width = 80;
            // 
            // gridColumn_Evento
            // 
            gridColumn_Evento.Caption = "Evento";
            gridColumn_Evento.FieldName = "Evento";
            gridColumn_Evento.Name = "gridColumn_Evento";
            gridColumn_Evento.Visible = true;
            gridColumn_Evento.VisibleIndex = 3;
            gridColumn_Evento.Width = 180;
            // 
            // gridColumn_Texto
            // 
            gridColumn_Texto.Caption = "Texto na Fatura";
            gridColumn_Texto.FieldName = "Texto";
            gridColumn_Texto.Name = "gridColumn_Texto";
            gridColumn_Texto.Visible = true;
            gridColumn_Texto.VisibleIndex = 4;
            gridColumn_Texto.Width = 240;
            // 
            // gridColumn_Natureza
            // 
            gridColumn_Natureza.Caption = "Natureza";
            gridColumn_Natureza.FieldName = "Natureza";
            gridColumn_Natureza.Name = "gridColumn_Natureza";
            gridColumn_Natureza.OptionsColumn.FixedWidth = true;
            gridColumn_Natureza.Visible = true;
            gridColumn_Natureza.VisibleIndex = 5;
            gridColumn_Natureza.Width = 100;
            // 
            // gridColumn_Unidade
            // 
            gridColumn_Unidade.Caption = "Unidade";
            gridColumn_Unidade.FieldName = "Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.VisibleIndex = 6;
            gridColumn_Unidade.Width = 70;
            // 
            // gridColumn_Quantidade
            // 
            gridColumn_Quantidade.Caption = "Quantidade";
            gridColumn_Quantidade.FieldName = "cctev_quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.OptionsColumn.FixedWidth = true;
            gridColumn_Quantidade.DisplayFormat.FormatString = "n3";
            gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 7;
            gridColumn_Quantidade.Width = 80;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.Caption = "Valor Vigente";
            gridColumn_Valor.FieldName = "Valor_Vigente";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.DisplayFormat.FormatString = "n2";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 8;
            gridColumn_Valor.Width = 90;
            // 
            // gridColumn_Valor_Inicio
            // 
            gridColumn_Valor_Inicio.Caption = "Valor Desde";
            gridColumn_Valor_Inicio.FieldName = "Valor_Inicio";
            gridColumn_Valor_Inicio.Name = "gridColumn_Valor_Inicio";
            gridColumn_Valor_Inicio.OptionsColumn.FixedWidth = true;
            gridColumn_Valor_Inicio.DisplayFormat.FormatString = "MM/yyyy";
            gridColumn_Valor_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Valor_Inicio.Visible = true;
            gridColumn_Valor_Inicio.VisibleIndex = 9;
            gridColumn_Valor_Inicio.Width = 80;
            // 
            // uscCALTARIX_Contratos_Analitico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscCALTARIX_Contratos_Analitico";
            Size = new System.Drawing.Size(1050, 488);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// Besides showing data, this control holds the busy state through its progress panel.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        /// <summary>
        /// Source of the cctev_id keys, selected rows and focused row used by the ribbon and both
        /// dialogs.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato;
        /// <summary>
        /// Bound to the Fechamento field but captioned Auditoria.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fechamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Evento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Texto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Natureza;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Inicio;
    }
}
