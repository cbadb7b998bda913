/*
 * Shows card-expense mappings in two tabbed grids, one keyed by expense type and cost centre and
 * one keyed by user. The constructor styles both grids, cancels every in-place editor, wires the
 * cell-click and button handlers, and then loads data through Atualizar. A click on a mapped
 * column opens a picker. A returned choice is sent to Gravar as a delegate that runs one write and
 * then reloads both grids through Atualizar. The data calls return an Exception or null, and a
 * non-null result is shown while the grids keep what they last loaded.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Integracao.Despesa_Cartao;

namespace BriveVan.Integracoes.Despesa_Cartao
{
    /// <summary>
    /// Tela do de-para das despesas de cartão. O usuário clica na célula e
    /// escolhe o fornecedor, o plano de contas, o centro de custo ou o
    /// funcionário. A escolha grava na hora e vale para as linhas que ainda
    /// estão vazias.
    /// </summary>
    public class frmDespesa_Cartao_Depara : XtraForm
    {
        /// <summary>
        /// These names must match the FieldName of the grid columns. The click handlers compare
        /// e.Column.FieldName with them, and a click on any other column does nothing.
        /// </summary>
        private const string cntColuna_Fornecedor = "Fornecedor";
        private const string cntColuna_Plano = "Plano_Contas";
        private const string cntColuna_Funcionario = "Funcionario";
        private const string cntColuna_Centro_Custo = "Centro_Custo";

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LabelControl labelControl_Instrucoes;
        private GridControl gridControl_Tipos;
        private GridView gridView_Tipos;
        private GridControl gridControl_Usuarios;
        private GridView gridView_Usuarios;
        private SimpleButton simpleButton_Excluir_Tipo;
        private SimpleButton simpleButton_Limpar_Usuario;
        private GridColumn gridColumn_Tipo_Despesa;
        private GridColumn gridColumn_Centro_Custo_T;
        private GridColumn gridColumn_Fornecedor;
        private GridColumn gridColumn_Plano;
        private GridColumn gridColumn_Linhas_T;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Linhas_U;
        private GridColumn gridColumn_Funcionario;
        private GridColumn gridColumn_Origem_Funcionario;
        private GridColumn gridColumn_Centro_Custo_U;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Instrucoes;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup_Tipos;
        private LayoutControlGroup layoutControlGroup_Usuarios;
        private LayoutControlItem layoutControlItem_Tipos;
        private LayoutControlItem layoutControlItem_Usuarios;
        private LayoutControlItem layoutControlItem_Excluir_Tipo;
        private LayoutControlItem layoutControlItem_Limpar_Usuario;
        private EmptySpaceItem emptySpaceItem_Tipos;
        private EmptySpaceItem emptySpaceItem_Usuarios;

        public frmDespesa_Cartao_Depara()
        {
            InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

            this.Ajustar_Grid(this.gridView_Tipos);
            this.Ajustar_Grid(this.gridView_Usuarios);

            // The editable field names are the same constants the click handlers test, so renaming
            // a column's FieldName means changing it here, in the constants and in
            // InitializeComponent together.
            this.gridView_Tipos.CALTARIX_Definir_Campos_Editaveis(cntColuna_Fornecedor, cntColuna_Plano);
            this.gridView_Usuarios.CALTARIX_Definir_Campos_Editaveis(cntColuna_Funcionario, cntColuna_Centro_Custo);

            // Cells never open an in-place editor. A value changes only through the picker opened
            // on RowCellClick, and the choice is saved through Gravar.
            this.gridView_Tipos.ShowingEditor += (s, e) => e.Cancel = true;
            // Same rule for the users grid: edits come only from the picker on click.
            this.gridView_Usuarios.ShowingEditor += (s, e) => e.Cancel = true;

            // Handlers are attached before Atualizar runs at the end of the constructor, so the
            // grids are clickable as soon as rows arrive.
            this.gridView_Tipos.RowCellClick += GridView_Tipos_RowCellClick;
            this.gridView_Usuarios.RowCellClick += GridView_Usuarios_RowCellClick;

            this.simpleButton_Excluir_Tipo.Click += SimpleButton_Excluir_Tipo_Click;
            this.simpleButton_Limpar_Usuario.Click += SimpleButton_Limpar_Usuario_Click;

            this.labelControl_Instrucoes.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao);

            // Data loads inside the constructor, so a load error is shown before the form is
            // displayed.
            this.Atualizar();
        }

        /// <summary>
        /// Applies one shared set of view settings to a grid. Editavel is True here, but the
        /// ShowingEditor handlers cancel every editor, so cell values still change only through the
        /// pickers.
        /// </summary>
        private void Ajustar_Grid(GridView objGridView)
        {
            objGridView.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
        }

        /// <summary>
        /// Loads both grids. Any error leaves both data sources as they were, so the screen never
        /// mixes a new types table with an old users table.
        /// </summary>
        private void Atualizar()
        {
            // Both tables start null and reach the grids only if every load call returned null.
            DataTable oTipos = null;
            DataTable oUsuarios = null;

            Exception? erro = null;

            try
            {
                // Descansar runs in the finally block, so the busy state ends even when a load
                // throws. Returned errors are handled after that.
                Util.Trabalho.Iniciar(true);

                // The call fills oTipos through its out parameter and returns the error instead of
                // setting the table.
                erro = Despesa_Cartao_Mapeamento.Pegar_Depara_Tipos(out oTipos);

                // Users are loaded only when types loaded without error.
                if (erro == null)
                    erro = Despesa_Cartao_Mapeamento.Pegar_Depara_Usuarios(out oUsuarios);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (erro is not null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // Besides the visible columns bound by FieldName, the handlers read Fonte_ID,
            // Centro_Custo_ID and idct_id from these rows by name, although no grid column shows
            // them.
            this.gridControl_Tipos.DataSource = oTipos;
            this.gridControl_Usuarios.DataSource = oUsuarios;
        }

        /// <summary>
        /// Runs one write while busy. After a success it reloads both grids, so rows filled by the
        /// write appear. After an error it shows the error and keeps the current rows.
        /// </summary>
        private void Gravar(Func<Exception?> Gravacao)
        {
            // Gravacao is called exactly once. If it throws instead of returning an error, the
            // finally block still ends the busy state, but the exception leaves Gravar and no
            // reload happens.
            Exception? erro = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                erro = Gravacao();
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (erro is not null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // The reload starts its own busy cycle, because the write's cycle has already ended in
            // the finally block.
            this.Atualizar();
        }

        private void GridView_Tipos_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Negative handles are not data rows (group rows, for example), so there is no row to
            // read the keys from.
            if (e.RowHandle < 0)
                return;

            // Each branch below either assigns both sCampo and escolha or returns, so both are set
            // when the write lambda captures them.
            string sCampo;
            UtilDespesa_Cartao.Escolha escolha;

            if (e.Column.FieldName == cntColuna_Fornecedor)
            {
                // The letter is the field code passed to Gravar_Depara_Tipo: F for the supplier
                // column and P for the chart-of-accounts column.
                sCampo = "F";

                // A false result means the picker closed without a choice, and the handler returns
                // before reading the row.
                if (!UtilDespesa_Cartao.Selecionar(Despesa_Cartao_Mapeamento.eCampo.Fornecedor, out escolha))
                    return;
            }
            else if (e.Column.FieldName == cntColuna_Plano)
            {
                sCampo = "P";

                if (!UtilDespesa_Cartao.Selecionar(Despesa_Cartao_Mapeamento.eCampo.Plano_Contas, out escolha))
                    return;
            }
            else
                return;

            // The row's key is read only after the picker returns a choice. Closing the picker
            // with no choice writes nothing.
            int iFonte = Convert.ToInt32(this.gridView_Tipos.GetRowCellValue(e.RowHandle, "Fonte_ID"));
            // The type and the cost-centre ID are passed as text. A DBNull cell turns into an
            // empty string through ToString.
            string sTipo = this.gridView_Tipos.GetRowCellValue(e.RowHandle, "Tipo_Despesa").ToString();
            string sCentro = this.gridView_Tipos.GetRowCellValue(e.RowHandle, "Centro_Custo_ID").ToString();

            // The type mapping is keyed by source, expense type and cost-centre ID. The field
            // letter picks which of the two values is written.
            this.Gravar(() => Despesa_Cartao_Mapeamento.Gravar_Depara_Tipo(iFonte, sTipo, sCentro, sCampo, escolha.ID, this.Name));
        }

        /// <summary>
        /// Works like the types handler, but the employee column uses its own picker,
        /// Selecionar_Funcionario, and the key has no cost centre.
        /// </summary>
        private void GridView_Usuarios_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            string sCampo;
            UtilDespesa_Cartao.Escolha escolha;

            if (e.Column.FieldName == cntColuna_Funcionario)
            {
                // E marks the employee field and C the cost-centre field. The clear button writes
                // these same two letters.
                sCampo = "E";

                if (!UtilDespesa_Cartao.Selecionar_Funcionario(out escolha))
                    return;
            }
            else if (e.Column.FieldName == cntColuna_Centro_Custo)
            {
                sCampo = "C";

                if (!UtilDespesa_Cartao.Selecionar(Despesa_Cartao_Mapeamento.eCampo.Centro_Custo, out escolha))
                    return;
            }
            else
                return;

            int iFonte = Convert.ToInt32(this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "Fonte_ID"));
            // The user name is both the visible cell text and part of the mapping key, so the
            // written value must match it exactly.
            string sUsuario = this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "Usuario").ToString();

            // The user mapping is keyed by source and user name only.
            this.Gravar(() => Despesa_Cartao_Mapeamento.Gravar_Depara_Usuario(iFonte, sUsuario, sCampo, escolha.ID, this.Name));
        }

        private void SimpleButton_Excluir_Tipo_Click(object sender, EventArgs e)
        {
            // An empty ID means the row has no saved mapping yet, so there is nothing to delete.
            // The same happens when no row has focus.
            object? oID = this.gridView_Tipos.GetFocusedRowCellValue("idct_id");

            if (oID is null || oID == DBNull.Value)
            {
                Util.Mensagem.Exibir_Aviso("Selecione uma linha que já tenha de-para.");
                return;
            }

            // The type text is used in the confirmation message and is also passed to
            // Excluir_Depara_Tipo along with the ID.
            string sTipo = this.gridView_Tipos.GetFocusedRowCellValue("Tipo_Despesa").ToString();

            // Only a Yes answer continues. No, or closing the dialog, leaves the mapping
            // untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Excluir o de-para de " + sTipo + " neste centro de custo? As linhas já preenchidas continuam como estão.") != System.Windows.Forms.DialogResult.Yes)
                return;

            // The ID is converted only after the user confirms, so cancelling reads nothing more.
            int iID = Convert.ToInt32(oID);

            this.Gravar(() => Despesa_Cartao_Mapeamento.Excluir_Depara_Tipo(iID, sTipo, this.Name));
        }

        private void SimpleButton_Limpar_Usuario_Click(object sender, EventArgs e)
        {
            // No focused row means there is no user to clear.
            if (this.gridView_Usuarios.FocusedRowHandle < 0)
                return;

            // Read only after the focus check, so a negative handle never reaches
            // GetFocusedRowCellValue here.
            string sUsuario = this.gridView_Usuarios.GetFocusedRowCellValue("Usuario").ToString();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Limpar o funcionário e o centro de custo de " + sUsuario + "? As linhas já preenchidas não mudam.") != System.Windows.Forms.DialogResult.Yes)
                return;

            // Example of the chained write below: if the E write returns null and the C write
            // returns an error, Gravar shows that error and skips the reload, even though the
            // employee was already cleared.
            int iFonte = Convert.ToInt32(this.gridView_Usuarios.GetFocusedRowCellValue("Fonte_ID"));

            // The centre is written only when the employee write returns null. If the first write
            // returns an error, the second is skipped, so the employee may stay set while the
            // centre was never touched, and that error goes to Gravar.
            this.Gravar(() => Despesa_Cartao_Mapeamento.Gravar_Depara_Usuario(iFonte, sUsuario, "E", string.Empty, this.Name) ?? Despesa_Cartao_Mapeamento.Gravar_Depara_Usuario(iFonte, sUsuario, "C", string.Empty, this.Name));
        }

        /// <summary>
        /// Follows the standard designer dispose pattern. Child components are disposed only on
        /// explicit disposal, never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an instruction label above a tab group with two pages. Each page holds a grid
        /// and, on a bottom row, one button beside an empty space item. Both grids share the same
        /// Location, and so do both buttons, because they sit on different tab pages.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.labelControl_Instrucoes = new LabelControl();
            this.gridControl_Tipos = new GridControl();
            this.gridView_Tipos = new GridView();
            this.gridColumn_Tipo_Despesa = new GridColumn();
            this.gridColumn_Centro_Custo_T = new GridColumn();
            this.gridColumn_Fornecedor = new GridColumn();
            this.gridColumn_Plano = new GridColumn();
            this.gridColumn_Linhas_T = new GridColumn();
            this.gridControl_Usuarios = new GridControl();
            this.gridView_Usuarios = new GridView();
            this.gridColumn_Usuario = new GridColumn();
            this.gridColumn_Linhas_U = new GridColumn();
            this.gridColumn_Funcionario = new GridColumn();
            this.gridColumn_Origem_Funcionario = new GridColumn();
            this.gridColumn_Centro_Custo_U = new GridColumn();
            this.simpleButton_Excluir_Tipo = new SimpleButton();
            this.simpleButton_Limpar_Usuario = new SimpleButton();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_Instrucoes = new LayoutControlItem();
            this.tabbedControlGroup1 = new TabbedControlGroup();
            this.layoutControlGroup_Tipos = new LayoutControlGroup();
            this.layoutControlItem_Tipos = new LayoutControlItem();
            this.layoutControlItem_Excluir_Tipo = new LayoutControlItem();
            this.emptySpaceItem_Tipos = new EmptySpaceItem();
            this.layoutControlGroup_Usuarios = new LayoutControlGroup();
            this.layoutControlItem_Usuarios = new LayoutControlItem();
            this.layoutControlItem_Limpar_Usuario = new LayoutControlItem();
            this.emptySpaceItem_Usuarios = new EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Excluir_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Usuarios)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Instrucoes);
            this.layoutControl1.Controls.Add(this.gridControl_Tipos);
            this.layoutControl1.Controls.Add(this.gridControl_Usuarios);
            this.layoutControl1.Controls.Add(this.simpleButton_Excluir_Tipo);
            this.layoutControl1.Controls.Add(this.simpleButton_Limpar_Usuario);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(1180, 640);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Instrucoes
            // 
            this.labelControl_Instrucoes.Location = new Point(12, 12);
            this.labelControl_Instrucoes.Name = "labelControl_Instrucoes";
            this.labelControl_Instrucoes.Size = new Size(778, 13);
            this.labelControl_Instrucoes.StyleController = this.layoutControl1;
            this.labelControl_Instrucoes.TabIndex = 4;
            this.labelControl_Instrucoes.Text = "Clique na célula destacada para escolher. A escolha grava na hora e vale para as linhas ainda vazias e para as próximas cargas. Linha que já tem valor não muda.";
            // 
            // gridControl_Tipos
            // 
            this.gridControl_Tipos.Location = new Point(15, 55);
            this.gridControl_Tipos.MainView = this.gridView_Tipos;
            this.gridControl_Tipos.Name = "gridControl_Tipos";
            this.gridControl_Tipos.Size = new Size(1150, 544);
            this.gridControl_Tipos.TabIndex = 5;
            this.gridControl_Tipos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tipos});
            // 
            // gridView_Tipos
            // 
            this.gridView_Tipos.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Tipo_Despesa,
            this.gridColumn_Centro_Custo_T,
            this.gridColumn_Fornecedor,
            this.gridColumn_Plano,
            this.gridColumn_Linhas_T});
            this.gridView_Tipos.GridControl = this.gridControl_Tipos;
            this.gridView_Tipos.Name = "gridView_Tipos";
            // 
            // gridColumn_Tipo_Despesa
            // 
            this.gridColumn_Tipo_Despesa.Caption = "Tipo de Despesa";
            this.gridColumn_Tipo_Despesa.FieldName = "Tipo_Despesa";
            this.gridColumn_Tipo_Despesa.Name = "gridColumn_Tipo_Despesa";
            this.gridColumn_Tipo_Despesa.Visible = true;
            this.gridColumn_Tipo_Despesa.VisibleIndex = 0;
            this.gridColumn_Tipo_Despesa.Width = 200;
            // 
            // gridColumn_Centro_Custo_T
            // 
            this.gridColumn_Centro_Custo_T.Caption = "Centro de Custo";
            this.gridColumn_Centro_Custo_T.FieldName = "Centro_Custo";
            this.gridColumn_Centro_Custo_T.Name = "gridColumn_Centro_Custo_T";
            this.gridColumn_Centro_Custo_T.Visible = true;
            this.gridColumn_Centro_Custo_T.VisibleIndex = 1;
            this.gridColumn_Centro_Custo_T.Width = 200;
            // 
            // gridColumn_Fornecedor
            // 
            this.gridColumn_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Fornecedor.FieldName = "Fornecedor";
            this.gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            this.gridColumn_Fornecedor.Visible = true;
            this.gridColumn_Fornecedor.VisibleIndex = 2;
            this.gridColumn_Fornecedor.Width = 220;
            // 
            // gridColumn_Plano
            // 
            this.gridColumn_Plano.Caption = "Plano de Contas";
            this.gridColumn_Plano.FieldName = "Plano_Contas";
            this.gridColumn_Plano.Name = "gridColumn_Plano";
            this.gridColumn_Plano.Visible = true;
            this.gridColumn_Plano.VisibleIndex = 3;
            this.gridColumn_Plano.Width = 220;
            // 
            // gridColumn_Linhas_T
            // 
            this.gridColumn_Linhas_T.Caption = "Linhas";
            this.gridColumn_Linhas_T.FieldName = "Linhas";
            this.gridColumn_Linhas_T.Name = "gridColumn_Linhas_T";
            this.gridColumn_Linhas_T.Visible = true;
            this.gridColumn_Linhas_T.VisibleIndex = 4;
            this.gridColumn_Linhas_T.Width = 60;
            // 
            // gridControl_Usuarios
            // 
            this.gridControl_Usuarios.Location = new Point(15, 55);
            this.gridControl_Usuarios.MainView = this.gridView_Usuarios;
            this.gridControl_Usuarios.Name = "gridControl_Usuarios";
            this.gridControl_Usuarios.Size = new Size(1150, 544);
            this.gridControl_Usuarios.TabIndex = 6;
            this.gridControl_Usuarios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Usuarios});
            // 
            // gridView_Usuarios
            // 
            this.gridView_Usuarios.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Usuario,
            this.gridColumn_Linhas_U,
            this.gridColumn_Funcionario,
            this.gridColumn_Origem_Funcionario,
            this.gridColumn_Centro_Custo_U});
            this.gridView_Usuarios.GridControl = this.gridControl_Usuarios;
            this.gridView_Usuarios.Name = "gridView_Usuarios";
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 0;
            this.gridColumn_Usuario.Width = 240;
            // 
            // gridColumn_Linhas_U
            // 
            this.gridColumn_Linhas_U.Caption = "Linhas";
            this.gridColumn_Linhas_U.FieldName = "Linhas";
            this.gridColumn_Linhas_U.Name = "gridColumn_Linhas_U";
            this.gridColumn_Linhas_U.Visible = true;
            this.gridColumn_Linhas_U.VisibleIndex = 1;
            this.gridColumn_Linhas_U.Width = 60;
            // 
            // gridColumn_Funcionario
            // 
            this.gridColumn_Funcionario.Caption = "Funcionário";
            this.gridColumn_Funcionario.FieldName = "Funcionario";
            this.gridColumn_Funcionario.Name = "gridColumn_Funcionario";
            this.gridColumn_Funcionario.Visible = true;
            this.gridColumn_Funcionario.VisibleIndex = 2;
            this.gridColumn_Funcionario.Width = 240;
            // 
            // gridColumn_Origem_Funcionario
            // 
            this.gridColumn_Origem_Funcionario.Caption = "Origem do Funcionário";
            this.gridColumn_Origem_Funcionario.FieldName = "Origem_Funcionario";
            this.gridColumn_Origem_Funcionario.Name = "gridColumn_Origem_Funcionario";
            this.gridColumn_Origem_Funcionario.Visible = true;
            this.gridColumn_Origem_Funcionario.VisibleIndex = 3;
            this.gridColumn_Origem_Funcionario.Width = 110;
            // 
            // gridColumn_Centro_Custo_U
            // 
            this.gridColumn_Centro_Custo_U.Caption = "Centro de Custo";
            this.gridColumn_Centro_Custo_U.FieldName = "Centro_Custo";
            this.gridColumn_Centro_Custo_U.Name = "gridColumn_Centro_Custo_U";
            this.gridColumn_Centro_Custo_U.Visible = true;
            this.gridColumn_Centro_Custo_U.VisibleIndex = 4;
            this.gridColumn_Centro_Custo_U.Width = 240;
            // 
            // simpleButton_Excluir_Tipo
            // 
            this.simpleButton_Excluir_Tipo.Location = new Point(15, 603);
            this.simpleButton_Excluir_Tipo.Name = "simpleButton_Excluir_Tipo";
            this.simpleButton_Excluir_Tipo.Size = new Size(163, 22);
            this.simpleButton_Excluir_Tipo.StyleController = this.layoutControl1;
            this.simpleButton_Excluir_Tipo.TabIndex = 7;
            this.simpleButton_Excluir_Tipo.Text = "Excluir Linha do De-Para";
            // 
            // simpleButton_Limpar_Usuario
            // 
            this.simpleButton_Limpar_Usuario.Location = new Point(15, 603);
            this.simpleButton_Limpar_Usuario.Name = "simpleButton_Limpar_Usuario";
            this.simpleButton_Limpar_Usuario.Size = new Size(163, 22);
            this.simpleButton_Limpar_Usuario.StyleController = this.layoutControl1;
            this.simpleButton_Limpar_Usuario.TabIndex = 8;
            this.simpleButton_Limpar_Usuario.Text = "Limpar De-Para do Usuário";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Instrucoes,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new Size(1180, 640);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucoes
            // 
            this.layoutControlItem_Instrucoes.Control = this.labelControl_Instrucoes;
            this.layoutControlItem_Instrucoes.Location = new Point(0, 0);
            this.layoutControlItem_Instrucoes.Name = "layoutControlItem_Instrucoes";
            this.layoutControlItem_Instrucoes.Size = new Size(1160, 17);
            this.layoutControlItem_Instrucoes.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new Point(0, 17);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Tipos;
            this.tabbedControlGroup1.Size = new Size(1160, 603);
            this.tabbedControlGroup1.TabPages.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup_Tipos,
            this.layoutControlGroup_Usuarios});
            // 
            // layoutControlGroup_Tipos
            // 
            this.layoutControlGroup_Tipos.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Tipos,
            this.layoutControlItem_Excluir_Tipo,
            this.emptySpaceItem_Tipos});
            this.layoutControlGroup_Tipos.Location = new Point(0, 0);
            this.layoutControlGroup_Tipos.Name = "layoutControlGroup_Tipos";
            this.layoutControlGroup_Tipos.Size = new Size(1154, 574);
            this.layoutControlGroup_Tipos.Text = "Por Tipo de Despesa";
            // 
            // layoutControlItem_Tipos
            // 
            this.layoutControlItem_Tipos.Control = this.gridControl_Tipos;
            this.layoutControlItem_Tipos.Location = new Point(0, 0);
            this.layoutControlItem_Tipos.Name = "layoutControlItem_Tipos";
            this.layoutControlItem_Tipos.Size = new Size(1154, 548);
            this.layoutControlItem_Tipos.TextVisible = false;
            // 
            // layoutControlItem_Excluir_Tipo
            // 
            this.layoutControlItem_Excluir_Tipo.Control = this.simpleButton_Excluir_Tipo;
            this.layoutControlItem_Excluir_Tipo.Location = new Point(0, 548);
            this.layoutControlItem_Excluir_Tipo.Name = "layoutControlItem_Excluir_Tipo";
            this.layoutControlItem_Excluir_Tipo.Size = new Size(167, 26);
            this.layoutControlItem_Excluir_Tipo.TextVisible = false;
            // 
            // emptySpaceItem_Tipos
            // 
            this.emptySpaceItem_Tipos.Location = new Point(167, 548);
            this.emptySpaceItem_Tipos.Name = "emptySpaceItem_Tipos";
            this.emptySpaceItem_Tipos.Size = new Size(987, 26);
            // 
            // layoutControlGroup_Usuarios
            // 
            this.layoutControlGroup_Usuarios.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Usuarios,
            this.layoutControlItem_Limpar_Usuario,
            this.emptySpaceItem_Usuarios});
            this.layoutControlGroup_Usuarios.Location = new Point(0, 0);
            this.layoutControlGroup_Usuarios.Name = "layoutControlGroup_Usuarios";
            this.layoutControlGroup_Usuarios.Size = new Size(1154, 574);
            this.layoutControlGroup_Usuarios.Text = "Por Usuário";
            // 
            // layoutControlItem_Usuarios
            // 
            this.layoutControlItem_Usuarios.Control = this.gridControl_Usuarios;
            this.layoutControlItem_Usuarios.Location = new Point(0, 0);
            this.layoutControlItem_Usuarios.Name = "layoutControlItem_Usuarios";
            this.layoutControlItem_Usuarios.Size = new Size(1154, 548);
            this.layoutControlItem_Usuarios.TextVisible = false;
            // 
            // layoutControlItem_Limpar_Usuario
            // 
            this.layoutControlItem_Limpar_Usuario.Control = this.simpleButton_Limpar_Usuario;
            this.layoutControlItem_Limpar_Usuario.Location = new Point(0, 548);
            this.layoutControlItem_Limpar_Usuario.Name = "layoutControlItem_Limpar_Usuario";
            this.layoutControlItem_Limpar_Usuario.Size = new Size(167, 26);
            this.layoutControlItem_Limpar_Usuario.TextVisible = false;
            // 
            // emptySpaceItem_Usuarios
            // 
            this.emptySpaceItem_Usuarios.Location = new Point(167, 548);
            this.emptySpaceItem_Usuarios.Name = "emptySpaceItem_Usuarios";
            this.emptySpaceItem_Usuarios.Size = new Size(987, 26);
            // 
            // frmDespesa_Cartao_Depara
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(1180, 640);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmDespesa_Cartao_Depara";
            this.Text = "De-Para das Despesas de Cartão";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Excluir_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Usuarios)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
