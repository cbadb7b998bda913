/*
 * Turns rows from two staging tables into titles: eligible Dratevan_Pagar rows become payable
 * titles and eligible Dratevan_Receber rows become receivable titles. After each title is saved,
 * its Pkey is written back to the staging row, which keeps that row out of later runs. Both grids
 * show the whole table from a SELECT *, and they reload on every tab change and after a successful
 * import. Users can edit only usuario_codigo, and each edit is saved to the table at once, which
 * is what makes a row eligible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.Dratevan
{
    /// <summary>
    /// Form for importing staging payables (Dratevan_Pagar) and receivables (Dratevan_Receber) as
    /// titles. It has one tab per side, each with its own cash-flow suffix box and Import button.
    /// </summary>
    public class frmImportador : XtraForm
    {
        #region "Construtor"

        public frmImportador()
        {
            InitializeComponent();

            // This is attached before Inicializar_Componentes does the first load. Any tab switch
            // re-queries both staging tables, not only the visible one.
            xtraTabControl1.SelectedPageChanged += delegate { Atualizar_Grid(); };
            // ShowingEditor limits editing to usuario_codigo, and CellValueChanged saves that edit
            // immediately.
            gridView_Pagar.ShowingEditor += GridView_Pagar_ShowingEditor;
            gridView_Pagar.CellValueChanged += GridView_Pagar_CellValueChanged;
            gridView_Receber.ShowingEditor += GridView_Receber_ShowingEditor;
            gridView_Receber.CellValueChanged += GridView_Receber_CellValueChanged;
            simpleButton_Importar_Pagar.Click += SimpleButton_Importar_Pagar_Click;
            simpleButton_Importar_Receber.Click += SimpleButton_Importar_Receber_Click;

            // This must run after InitializeComponent, because it styles the grid views created
            // there and then loads the data.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Imports each eligible Dratevan_Receber row as a receivable title, using the suffix typed
        /// in the Receber tab for the cash-flow account.
        /// </summary>
        private void SimpleButton_Importar_Receber_Click(object sender, EventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A row is eligible when tore_pkey is null or empty and usuario_codigo is not.
                // Rows imported earlier fail the first test, so running the import again does not
                // duplicate them.
                const string strSQL = "SELECT * FROM Dratevan_Receber WHERE ISNULL(tore_pkey, '')  = '' AND ISNULL(usuario_codigo, '') <> '' ";
                DataSet objDataSet = objConexao.Carregar_DataSet(strSQL);

                foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                {
                    // Each row gets its own transaction, committed at the end of its iteration
                    // before the next begins. If a later row throws, rows committed earlier keep
                    // their tore_pkey, and the next run picks up only the remaining ones.
                    objConexao.Transacao_Begin();
                    // The title receives the same connection as the write-back below, so both run
                    // where the transaction was begun.
                    clsTitulo_Receber objTitulo = new clsTitulo_Receber(Util.Sessao.Sessao_Atual, objConexao);
                    objTitulo.Auditado = true;
                    // The account ID is "01001" followed by the text box contents, read again for
                    // each row. With the default "0254" it becomes "010010254". An empty box gives
                    // just "01001".
                    objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = "01001" + textEdit_Fluxo_Receber.Text };
                    objTitulo.Data_Emissao = Convert.ToDateTime(objDataRow["emissao"]);
                    objTitulo.Descricao = objDataRow["documento"].ToString();
                    // Descricao and Documento both take the staging documento column.
                    objTitulo.Documento = objDataRow["documento"].ToString();
                    objTitulo.Filial = new clsFilial { ID = "001" };
                    // The client ID is "01" followed by usuario_codigo after Preencher_Zeros(6).
                    objTitulo.Cliente = new clsCliente { ID = "01" + objDataRow["usuario_codigo"].ToString().Preencher_Zeros(6) };
                    // Each staging row maps to exactly one title with Numero_Parcela 1.
                    objTitulo.Numero_Parcela = 1;
                    objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro { ID = "010001" };
                    objTitulo.Valor_Emissao = Convert.ToDecimal(objDataRow["valor"]);
                    objTitulo.Vencimento_Atual = Convert.ToDateTime(objDataRow["vencimento"]);
                    objTitulo.Acerto_Financeiro = null;
                    // Salvar must come before the write-back, because objTitulo.Pkey is read only
                    // after it.
                    objTitulo.Salvar();

                    SQLEdit objCommand = new SQLEdit();
                    // This UPDATE finds the staging row by its id column. The Pkey stored here is
                    // what excludes the row from the eligibility query on the next run.
                    objCommand.Edit("Dratevan_Receber", string.Format("WHERE id = {0}", objDataRow["id"]));
                    objCommand.Fd("tore_pkey", objTitulo.Pkey);
                    objCommand.CreateSQL();
                    objConexao.Executar_Sql(objCommand.SQL);

                    objConexao.Transacao_Commit(false);
                }

                // The grid refresh runs only when every row succeeds. On an exception the catch
                // rolls back the open transaction, closes the connection and calls Descansar.
                Util.Trabalho.Descansar();
                Atualizar_Grid();
                Util.Mensagem.Exibir_Informacao("Registros importados");
            }
            catch (Exception exc)
            {
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc);
            }
        }

        /// <summary>
        /// Follows the same flow as the receivable import, but over Dratevan_Pagar and topa_pkey.
        /// It builds supplier titles, and each one carries a cost-centre split.
        /// </summary>
        private void SimpleButton_Importar_Pagar_Click(object sender, EventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A row is eligible when topa_pkey is null or empty and usuario_codigo is filled.
                // Already imported rows are skipped.
                const string strSQL = "SELECT * FROM Dratevan_Pagar WHERE ISNULL(topa_pkey, '')  = '' AND ISNULL(usuario_codigo, '') <> ''";
                DataSet objDataSet = objConexao.Carregar_DataSet(strSQL);

                foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                {
                    objConexao.Transacao_Begin();
                    clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
                    objTitulo.Auditado = true;

                    // Each payable title gets a one-entry split: centre "01001001" takes
                    // Percentual_Rateio 100. That centre object is constructed here with its name
                    // and type set directly.
                    clsCentro_Custo_Receita_Rateio objCentro_Custo_Receita_Rateio = new clsCentro_Custo_Receita_Rateio();
                    objCentro_Custo_Receita_Rateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao) { ID = "01001001", Nome = "NÃO DEFINIDO", Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Centro_de_Custo };
                    objCentro_Custo_Receita_Rateio.Percentual_Rateio = 100;
                    List<clsCentro_Custo_Receita_Rateio> lstCentro_Custo_Receita_Rateios = new List<clsCentro_Custo_Receita_Rateio>();
                    lstCentro_Custo_Receita_Rateios.Add(objCentro_Custo_Receita_Rateio);
                    objTitulo.Centros_Custo_Rateio = lstCentro_Custo_Receita_Rateios;

                    // The rule matches the receivable side but reads the Pagar tab's box. The
                    // default "0253" gives "010010253".
                    objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = "01001" + textEdit_Fluxo_Pagar.Text };
                    objTitulo.Data_Emissao = Convert.ToDateTime(objDataRow["emissao"]);
                    objTitulo.Descricao = objDataRow["documento"].ToString();
                    objTitulo.Documento = objDataRow["documento"].ToString();
                    objTitulo.Filial = new clsFilial { ID = "001" };
                    // The supplier ID has the same form as the client ID on the receivable side:
                    // "01" plus usuario_codigo after Preencher_Zeros(6).
                    objTitulo.Fornecedor = new clsFornecedor { ID = "01" + objDataRow["usuario_codigo"].ToString().Preencher_Zeros(6) };
                    objTitulo.Numero_Parcela = 1;
                    objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro { ID = "010001" };
                    objTitulo.Valor_Emissao = Convert.ToDecimal(objDataRow["valor"]);
                    objTitulo.Vencimento_Atual = Convert.ToDateTime(objDataRow["vencimento"]);
                    // Unlike the receivable import, Acerto_Financeiro is not assigned before
                    // saving.
                    objTitulo.Salvar();

                    SQLEdit objCommand = new SQLEdit();
                    objCommand.Edit("Dratevan_Pagar", string.Format("WHERE id = {0}", objDataRow["id"]));
                    objCommand.Fd("topa_pkey", objTitulo.Pkey);
                    objCommand.CreateSQL();
                    objConexao.Executar_Sql(objCommand.SQL);

                    objConexao.Transacao_Commit(false);
                }

                Util.Trabalho.Descansar();
                Atualizar_Grid();
                Util.Mensagem.Exibir_Informacao("Registros importados");
            }
            catch (Exception exc)
            {
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc);
            }
        }

        /// <summary>
        /// Each edit of usuario_codigo is written straight to Dratevan_Pagar by row id, so the
        /// value is already in the table when the import reads it. e.Value.ToString() assumes the
        /// new value is not null.
        /// </summary>
        private void GridView_Pagar_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "usuario_codigo")
            {
                // Each edit uses its own short-lived connection with no transaction, closed right
                // after the single UPDATE.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                SQLEdit objCommand = new SQLEdit();
                // The row's id comes from the grid's id column at e.RowHandle. The SELECT * used
                // to bind the grid is what supplies that column.
                objCommand.Edit("Dratevan_Pagar", string.Format("WHERE id = {0}", gridView_Pagar.GetRowCellValue(e.RowHandle, "id")));
                objCommand.Fd("usuario_codigo", e.Value.ToString());
                objCommand.CreateSQL();
                objConexao.Executar_Sql(objCommand.SQL);
                objConexao.Fechar();
                objConexao = null;
            }
        }

        /// <summary>
        /// This writes the edited usuario_codigo for the receivable row straight to
        /// Dratevan_Receber by its id.
        /// </summary>
        private void GridView_Receber_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "usuario_codigo")
            {
                // Like the payables handler, this opens a separate connection per edit and closes
                // it after the UPDATE.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                SQLEdit objCommand = new SQLEdit();
                objCommand.Edit("Dratevan_Receber", string.Format("WHERE id = {0}", gridView_Receber.GetRowCellValue(e.RowHandle, "id")));
                objCommand.Fd("usuario_codigo", e.Value.ToString());
                objCommand.CreateSQL();
                objConexao.Executar_Sql(objCommand.SQL);
                objConexao.Fechar();
                objConexao = null;
            }
        }

        /// <summary>
        /// Cancels the in-place editor for every column whose field name is not in lstColunas, so
        /// usuario_codigo is the only editable value.
        /// </summary>
        private void GridView_Receber_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView objGrid = (GridView)sender;
            List<string> lstColunas = new List<string> { "usuario_codigo" };
            e.Cancel = !lstColunas.Contains(objGrid.FocusedColumn.FieldName);
        }

        /// <summary>
        /// Applies the same single-column edit rule to the payables grid.
        /// </summary>
        private void GridView_Pagar_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView objGrid = (GridView)sender;
            List<string> lstColunas = new List<string> { "usuario_codigo" };
            e.Cancel = !lstColunas.Contains(objGrid.FocusedColumn.FieldName);

        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Both grids share one attribute set, applied through ExtGridView.CALTARIX_Ajustar_UI
        /// before the first data load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Pagar, objGridView_Atributos);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Receber, objGridView_Atributos);
            Atualizar_Grid();
        }

        /// <summary>
        /// Reloads both tables over one connection opened and closed here. It runs at startup, on
        /// tab switch and after a successful import. Because it calls Iniciar and Descansar itself,
        /// the import handlers call Descansar before calling it.
        /// </summary>
        private void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Atualizar_Grid_Pagar(objConexao);
            Atualizar_Grid_Receber(objConexao);
            objConexao.Fechar();
            objConexao = null;

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Binds a fresh DataTable holding every Dratevan_Pagar row, imported ones included, and
        /// replaces the previous data source.
        /// </summary>
        private void Atualizar_Grid_Pagar(ConexaoSqlClient objConexao)
        {
            const string strSQL = "SELECT * FROM Dratevan_Pagar";
            DataSet objDataSet = objConexao.Carregar_DataSet(strSQL);
            gridControl_Pagar.DataSource = objDataSet.Tables[0];
        }

        /// <summary>
        /// Binds a fresh DataTable with all Dratevan_Receber rows, so imported rows stay visible
        /// with their tore_pkey filled.
        /// </summary>
        private void Atualizar_Grid_Receber(ConexaoSqlClient objConexao)
        {
            const string strSQL = "SELECT * FROM Dratevan_Receber";
            DataSet objDataSet = objConexao.Carregar_DataSet(strSQL);
            gridControl_Receber.DataSource = objDataSet.Tables[0];
        }

        #endregion

        #region "Designer generated"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Pagar = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pagar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Fluxo_Pagar = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Importar_Pagar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Receber = new DevExpress.XtraGrid.GridControl();
            this.gridView_Receber = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Fluxo_Receber = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Importar_Receber = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pagar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pagar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Pagar.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Receber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Receber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Receber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1192, 601);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl_Pagar);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1186, 573);
            this.xtraTabPage1.Text = "Pagar";
            // 
            // gridControl_Pagar
            // 
            this.gridControl_Pagar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Pagar.Location = new System.Drawing.Point(0, 50);
            this.gridControl_Pagar.MainView = this.gridView_Pagar;
            this.gridControl_Pagar.Name = "gridControl_Pagar";
            this.gridControl_Pagar.Size = new System.Drawing.Size(1186, 523);
            this.gridControl_Pagar.TabIndex = 0;
            this.gridControl_Pagar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pagar});
            // 
            // gridView_Pagar
            // 
            this.gridView_Pagar.GridControl = this.gridControl_Pagar;
            this.gridView_Pagar.Name = "gridView_Pagar";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.textEdit_Fluxo_Pagar);
            this.panelControl1.Controls.Add(this.simpleButton_Importar_Pagar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1186, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(134, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Conta Fluxo";
            // 
            // textEdit_Fluxo_Pagar
            // 
            this.textEdit_Fluxo_Pagar.EditValue = "0253";
            this.textEdit_Fluxo_Pagar.Location = new System.Drawing.Point(134, 24);
            this.textEdit_Fluxo_Pagar.Name = "textEdit_Fluxo_Pagar";
            this.textEdit_Fluxo_Pagar.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Fluxo_Pagar.TabIndex = 1;
            // 
            // simpleButton_Importar_Pagar
            // 
            this.simpleButton_Importar_Pagar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Importar_Pagar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Importar_Pagar.Name = "simpleButton_Importar_Pagar";
            this.simpleButton_Importar_Pagar.Size = new System.Drawing.Size(125, 46);
            this.simpleButton_Importar_Pagar.TabIndex = 0;
            this.simpleButton_Importar_Pagar.Text = "Importar";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl_Receber);
            this.xtraTabPage2.Controls.Add(this.panelControl2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1186, 573);
            this.xtraTabPage2.Text = "Receber";
            // 
            // gridControl_Receber
            // 
            this.gridControl_Receber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Receber.Location = new System.Drawing.Point(0, 50);
            this.gridControl_Receber.MainView = this.gridView_Receber;
            this.gridControl_Receber.Name = "gridControl_Receber";
            this.gridControl_Receber.Size = new System.Drawing.Size(1186, 523);
            this.gridControl_Receber.TabIndex = 0;
            this.gridControl_Receber.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Receber});
            // 
            // gridView_Receber
            // 
            this.gridView_Receber.GridControl = this.gridControl_Receber;
            this.gridView_Receber.Name = "gridView_Receber";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.textEdit_Fluxo_Receber);
            this.panelControl2.Controls.Add(this.simpleButton_Importar_Receber);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1186, 50);
            this.panelControl2.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(133, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(58, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Conta Fluxo";
            // 
            // textEdit_Fluxo_Receber
            // 
            this.textEdit_Fluxo_Receber.EditValue = "0254";
            this.textEdit_Fluxo_Receber.Location = new System.Drawing.Point(133, 25);
            this.textEdit_Fluxo_Receber.Name = "textEdit_Fluxo_Receber";
            this.textEdit_Fluxo_Receber.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Fluxo_Receber.TabIndex = 4;
            // 
            // simpleButton_Importar_Receber
            // 
            this.simpleButton_Importar_Receber.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Importar_Receber.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Importar_Receber.Name = "simpleButton_Importar_Receber";
            this.simpleButton_Importar_Receber.Size = new System.Drawing.Size(125, 46);
            this.simpleButton_Importar_Receber.TabIndex = 3;
            this.simpleButton_Importar_Receber.Text = "Importar";
            // 
            // frmImportador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 601);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "frmImportador";
            this.Text = "Importador Contas a Pagar / Receber";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pagar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pagar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Pagar.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Receber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Receber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fluxo_Receber.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Changing its selected page triggers Atualizar_Grid.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl_Pagar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pagar;
        private DevExpress.XtraGrid.GridControl gridControl_Receber;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Receber;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_Pagar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Its text is appended to "01001" for every payable title's cash-flow account. The
        /// designer default is "0253".
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Fluxo_Pagar;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Its text is appended to "01001" for every receivable title's cash-flow account. The
        /// designer default is "0254".
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Fluxo_Receber;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_Receber;

        #endregion
    }

}
