/*
 * Lets a user type a production order number, look up its routes and preview, route by route, what
 * the material assignment engine would produce, with results shown in a grid. Buscar fetches the
 * route table through Motor_Atribuicao_MP.Pegar_Rotas_OP and binds it to the upper grid. Each
 * change of focused route calls Simular, which passes that row's pror_pkey and prom_pkey to
 * Motor_Atribuicao_MP.Simular and binds the returned list to the lower grid. The
 * myCarregando_Rotas flag is the only state the two methods share. Errors from either engine call,
 * returned or thrown, go to Util.Erros.Processar_Erro.
 */
#region UsingDirectives
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Atribuicao_MP;

#endregion

namespace BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP
{
    /// <summary>
    /// Simulador do motor de atribuição de matéria-prima: dado um OP, monta
    /// as rotas e mostra, sem gravar nada, qual MP cada regra de atribuição
    /// escolheria e o que se consumiria.
    /// </summary>
    public class frmRegras_Atribuicao_MP_Simular : XtraForm
    {
        #region Variáveis
        /// <summary>
        /// Guard set by Buscar while rebinding the routes grid.
        /// </summary>
        private bool myCarregando_Rotas = false;
        #endregion

        #region Construtor
        /// <summary>
        /// The designer call must stay first: Inicializar_Componentes subscribes to events on
        /// controls that InitializeComponent creates, and those fields are null before it runs.
        /// </summary>
        public frmRegras_Atribuicao_MP_Simular()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }
        #endregion

        #region Métodos Privados
        #region Inicializar Componentes
        /// <summary>
        /// Todos os componentes.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The lambda only closes the form, so this button leaves without touching any data.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, () => this.Close(), true);

            #region GridViews
            // One settings object configures both grids; both are editable and show the grouping
            // panel and footer.
            ExtGridView.GridView_Atributos myGridView_Atributos_Padrao = new ExtGridView.GridView_Atributos()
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

            // This call must stay above the two assignments below, since they change the shared
            // object for the second grid only.
            gridView_Rotas.CALTARIX_Ajustar_UI(myGridView_Atributos_Padrao);

            // The same attribute object is reused for the second grid, so only these two settings
            // differ: the simulation grid has no auto-filter row but allows per-column filtering.
            myGridView_Atributos_Padrao.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            myGridView_Atributos_Padrao.Permitir_Filtrar_Coluna = true;

            gridView_Simulacao.CALTARIX_Ajustar_UI(myGridView_Atributos_Padrao);
            #endregion

            // The button and the Enter key below reach the same Buscar, so validation and error
            // handling live in one place.
            simpleButton_Buscar.Click += (s, e) => Buscar();

            // Every key press raises this handler, but only Return acts on it.
            textEdit_OP.KeyDown += (s, e) =>
            {
                // Enter in the order field does the same as the search button.
                if (e.KeyCode == Keys.Return) Buscar();
            };

            // Every change of focused route reruns the simulation; there is no separate button for
            // it.
            gridView_Rotas.FocusedRowChanged += (s, e) => Simular();
        }
        #endregion

        #region Buscar
        /// <summary>
        /// Monta as rotas do OP e dispara a simulação da primeira.
        /// </summary>
        private void Buscar()
        {
            // Blank or whitespace-only input is rejected before any lookup; other text goes to the
            // lookup as typed, untrimmed.
            if (textEdit_OP.Text.IsNullOrWhiteSpace())
            {
                // Nothing else changes on this path: both grids keep what they showed before.
                Util.Mensagem.Exibir_Aviso("Informe o número da OP.");
                return;
            }

            #region Rotas
            // Pegar_Rotas_OP reports failure through its return value; the catch folds thrown
            // exceptions into the same variable so both paths share one error handler.
            Exception myException_Rotas = null;
            // Still null if the call throws, but the error branch returns before the table is
            // read.
            DataTable myDataTable_Rotas = null;

            // This call is paired with the Descansar call in finally, so every start has a
            // matching end.
            gridControl_Rotas.CALTARIX_Trabalho_Iniciar();

            try
            {
                // The engine returns null on success and fills the table through the out
                // parameter.
                myException_Rotas = Motor_Atribuicao_MP.Pegar_Rotas_OP(textEdit_OP.Text, out myDataTable_Rotas);
            }
            catch (Exception E)
            {
                myException_Rotas = E;
            }
            finally
            {
                // Runs even on failure so the grid never stays in its busy state.
                gridControl_Rotas.CALTARIX_Trabalho_Descansar();
            }

            // On error the grids keep their previous contents and the flag is never touched.
            if (myException_Rotas != null)
            {
                // The error handler takes over the display; the grids and the flag are left as
                // they were.
                Util.Erros.Processar_Erro(myException_Rotas);

                return;
            }
            #endregion

            // Assigning the routes DataSource moves focus and raises FocusedRowChanged, which
            // would call Simular on a half-loaded grid; this flag makes Simular return early until
            // the binding is done.
            myCarregando_Rotas = true;

            try
            {
                // The old simulation is cleared first so results from a previous order never sit
                // under the new order's routes.
                gridControl_Simulacao.DataSource = null;
                // For example, an order with three routes binds a three-row table, and focus lands
                // on the first of them.
                gridControl_Rotas.DataSource = myDataTable_Rotas;
            }
            finally
            {
                // Cleared in finally so an exception while binding can't leave Simular disabled
                // for the rest of the form's life.
                myCarregando_Rotas = false;
            }

            // An empty table still replaces the grid above, so the old routes vanish before the
            // warning is shown.
            if (myDataTable_Rotas.Rows.Count == 0)
            {
                // The message shows the trimmed text, while the lookup used it untrimmed: input "
                // 123 " is searched with its spaces but reported as "123".
                Util.Mensagem.Exibir_Aviso("A OP " + textEdit_OP.Text.Trim() + " não foi encontrada ou não tem rota montada.");
                return;
            }

            // Simulation runs explicitly here because it was suppressed during binding; the first
            // route is the focused row after the bind.
            Simular();
        }
        #endregion

        #region Simular
        /// <summary>
        /// Simula a rota focada na grade de cima e exibe o resultado.
        /// </summary>
        private void Simular()
        {
            // True only while Buscar rebinds the routes grid; see Buscar.
            if (myCarregando_Rotas) return;

            // Also null when a group row has focus, since the grouping panel is enabled; that case
            // empties the lower grid too.
            DataRow myRow_Rota = gridView_Rotas.GetFocusedDataRow();

            // No focused row happens when the routes grid is empty, so the lower grid is emptied
            // instead of left stale.
            if (myRow_Rota == null)
            {
                gridControl_Simulacao.DataSource = null;
                return;
            }

            #region Simulação
            Exception myException = null;
            List<Motor_Atribuicao_MP.Linha_Simulacao> myLista = null;

            // This call is paired with Descansar in finally, as in Buscar.
            gridControl_Simulacao.CALTARIX_Trabalho_Iniciar();

            // The out list is assigned by the engine call; a throw leaves it null, and the error
            // branch keeps it from being bound.
            try
            {
                // prom_pkey may be DBNull for a route; it is sent as an empty string, while
                // pror_pkey is always converted directly.
                myException = Motor_Atribuicao_MP.Simular(myRow_Rota["pror_pkey"].ToString(),
                                                          myRow_Rota["prom_pkey"].Equals(DBNull.Value) ? string.Empty : myRow_Rota["prom_pkey"].ToString(),
                                                          out myLista);
            }
            catch (Exception E)
            {
                myException = E;
            }
            finally
            {
                gridControl_Simulacao.CALTARIX_Trabalho_Descansar();
            }

            // On failure the lower grid keeps its previous list, which can belong to the route
            // that had focus before.
            if (myException != null)
            {
                Util.Erros.Processar_Erro(myException);

                return;
            }
            #endregion

            // The list is bound directly, so the GridCol_ field names of the lower grid's columns
            // must match property names of Linha_Simulacao; an unmatched column shows blank cells.
            gridControl_Simulacao.DataSource = myLista;
        }
        #endregion

        #region Dispose
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-control components; the grids are
            // disposed as child controls by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must always run, with either value of disposing, to release the form's
            // own handle and controls.
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Código gerado pelo Designer
        /// <summary>
        /// The search strip is docked to the top, 38 pixels high, and holds the label, the order
        /// field and the button.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Busca;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.TextEdit textEdit_OP;
        private DevExpress.XtraEditors.LabelControl labelControl_OP;

        /// <summary>
        /// Horizontal is false, so the routes grid sits above the simulation grid, with the
        /// splitter 110 pixels from the top.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Rotas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Rotas;
        /// <summary>
        /// These two columns read fields Rota and Etapas, so the table from Pegar_Rotas_OP must
        /// supply them, along with the pror_pkey and prom_pkey fields that Simular reads but no
        /// column shows.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Rota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Rota_Etapas;

        private DevExpress.XtraGrid.GridControl gridControl_Simulacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Simulacao;
        /// <summary>
        /// The fixed-width numeric columns, Atual and Novo, use format N3, so a value of 12.5 shows
        /// with three decimal places, as 12.500 in an invariant culture.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etapa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Novo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Busca = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_OP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_OP = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Rotas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Rotas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Rota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Rota_Etapas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Simulacao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Simulacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etapa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Regra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Novo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).BeginInit();
            this.panelControl_Busca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Rotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Rotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Simulacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Simulacao)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Busca
            // 
            this.panelControl_Busca.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Busca.Controls.Add(this.simpleButton_Buscar);
            this.panelControl_Busca.Controls.Add(this.textEdit_OP);
            this.panelControl_Busca.Controls.Add(this.labelControl_OP);
            this.panelControl_Busca.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Busca.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Busca.Name = "panelControl_Busca";
            this.panelControl_Busca.Size = new System.Drawing.Size(1000, 38);
            this.panelControl_Busca.TabIndex = 0;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Location = new System.Drawing.Point(180, 6);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(90, 26);
            this.simpleButton_Buscar.TabIndex = 2;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // textEdit_OP
            // 
            this.textEdit_OP.Location = new System.Drawing.Point(40, 9);
            this.textEdit_OP.Name = "textEdit_OP";
            this.textEdit_OP.Size = new System.Drawing.Size(130, 20);
            this.textEdit_OP.TabIndex = 1;
            // 
            // labelControl_OP
            // 
            this.labelControl_OP.Location = new System.Drawing.Point(10, 12);
            this.labelControl_OP.Name = "labelControl_OP";
            this.labelControl_OP.Size = new System.Drawing.Size(18, 13);
            this.labelControl_OP.TabIndex = 0;
            this.labelControl_OP.Text = "OP:";
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Horizontal = false;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 38);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            // 
            // splitContainerControl_Principal.Panel1
            // 
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.gridControl_Rotas);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Principal.Panel2
            // 
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.gridControl_Simulacao);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1000, 522);
            this.splitContainerControl_Principal.SplitterPosition = 110;
            this.splitContainerControl_Principal.TabIndex = 1;
            this.splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // gridControl_Rotas
            // 
            this.gridControl_Rotas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Rotas.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Rotas.MainView = this.gridView_Rotas;
            this.gridControl_Rotas.Name = "gridControl_Rotas";
            this.gridControl_Rotas.Size = new System.Drawing.Size(1000, 110);
            this.gridControl_Rotas.TabIndex = 0;
            this.gridControl_Rotas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Rotas});
            // 
            // gridView_Rotas
            // 
            this.gridView_Rotas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Rota,
            this.gridColumn_Rota_Etapas});
            this.gridView_Rotas.GridControl = this.gridControl_Rotas;
            this.gridView_Rotas.Name = "gridView_Rotas";
            // 
            // gridColumn_Rota
            // 
            this.gridColumn_Rota.Caption = "Rota da OP";
            this.gridColumn_Rota.FieldName = "Rota";
            this.gridColumn_Rota.Name = "gridColumn_Rota";
            this.gridColumn_Rota.Visible = true;
            this.gridColumn_Rota.VisibleIndex = 0;
            this.gridColumn_Rota.Width = 500;
            // 
            // gridColumn_Rota_Etapas
            // 
            this.gridColumn_Rota_Etapas.Caption = "Etapas";
            this.gridColumn_Rota_Etapas.FieldName = "Etapas";
            this.gridColumn_Rota_Etapas.Name = "gridColumn_Rota_Etapas";
            this.gridColumn_Rota_Etapas.OptionsColumn.FixedWidth = true;
            this.gridColumn_Rota_Etapas.Visible = true;
            this.gridColumn_Rota_Etapas.VisibleIndex = 1;
            this.gridColumn_Rota_Etapas.Width = 80;
            // 
            // gridControl_Simulacao
            // 
            this.gridControl_Simulacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Simulacao.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Simulacao.MainView = this.gridView_Simulacao;
            this.gridControl_Simulacao.Name = "gridControl_Simulacao";
            this.gridControl_Simulacao.Size = new System.Drawing.Size(1000, 402);
            this.gridControl_Simulacao.TabIndex = 0;
            this.gridControl_Simulacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Simulacao});
            // 
            // gridView_Simulacao
            // 
            this.gridView_Simulacao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Sequencia,
            this.gridColumn_Ordem,
            this.gridColumn_Etapa,
            this.gridColumn_Regra,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Atual,
            this.gridColumn_Novo,
            this.gridColumn_Situacao});
            this.gridView_Simulacao.GridControl = this.gridControl_Simulacao;
            this.gridView_Simulacao.Name = "gridView_Simulacao";
            // 
            // gridColumn_Sequencia
            // 
            this.gridColumn_Sequencia.Caption = "Seq.";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 0;
            this.gridColumn_Sequencia.Width = 45;
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.Caption = "Etapa nº";
            this.gridColumn_Ordem.FieldName = "GridCol_Ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 1;
            this.gridColumn_Ordem.Width = 60;
            // 
            // gridColumn_Etapa
            // 
            this.gridColumn_Etapa.Caption = "Etapa";
            this.gridColumn_Etapa.FieldName = "GridCol_Etapa";
            this.gridColumn_Etapa.Name = "gridColumn_Etapa";
            this.gridColumn_Etapa.Visible = true;
            this.gridColumn_Etapa.VisibleIndex = 2;
            this.gridColumn_Etapa.Width = 170;
            // 
            // gridColumn_Regra
            // 
            this.gridColumn_Regra.Caption = "Regra";
            this.gridColumn_Regra.FieldName = "GridCol_Regra";
            this.gridColumn_Regra.Name = "gridColumn_Regra";
            this.gridColumn_Regra.Visible = true;
            this.gridColumn_Regra.VisibleIndex = 3;
            this.gridColumn_Regra.Width = 140;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 4;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Material";
            this.gridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 5;
            this.gridColumn_Descricao.Width = 220;
            // 
            // gridColumn_Atual
            // 
            this.gridColumn_Atual.Caption = "Atribuído hoje";
            this.gridColumn_Atual.DisplayFormat.FormatString = "N3";
            this.gridColumn_Atual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Atual.FieldName = "GridCol_Atual";
            this.gridColumn_Atual.Name = "gridColumn_Atual";
            this.gridColumn_Atual.OptionsColumn.FixedWidth = true;
            this.gridColumn_Atual.Visible = true;
            this.gridColumn_Atual.VisibleIndex = 6;
            this.gridColumn_Atual.Width = 90;
            // 
            // gridColumn_Novo
            // 
            this.gridColumn_Novo.Caption = "Com as regras";
            this.gridColumn_Novo.DisplayFormat.FormatString = "N3";
            this.gridColumn_Novo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Novo.FieldName = "GridCol_Novo";
            this.gridColumn_Novo.Name = "gridColumn_Novo";
            this.gridColumn_Novo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Novo.Visible = true;
            this.gridColumn_Novo.VisibleIndex = 7;
            this.gridColumn_Novo.Width = 90;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 8;
            this.gridColumn_Situacao.Width = 170;
            // 
            // frmRegras_Atribuicao_MP_Simular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.panelControl_Busca);
            this.Name = "frmRegras_Atribuicao_MP_Simular";
            this.Text = "Simular Regras de Atribuição de Matéria-Prima";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).EndInit();
            this.panelControl_Busca.ResumeLayout(false);
            this.panelControl_Busca.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Rotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Rotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Simulacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Simulacao)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
