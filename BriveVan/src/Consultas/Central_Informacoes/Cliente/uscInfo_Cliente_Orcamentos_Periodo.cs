/*
 * Lists one customer's quotes in a grid, filtered by a date range and an optional branch, and lets
 * the operator open the focused quote in a detail form. The customer is fixed when the control is
 * built. The period and branch live in three fields that CALTARIX_Aplicar_Contexto writes and
 * CALTARIX_Atualizar reads. CALTARIX_Atualizar runs one stored procedure and binds its first table
 * to the grid. The info button reads the hidden quote key of the focused row, loads a frmInfo_ORC
 * with it and shows that form modally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions.Std;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas.Central_Informacoes.Cliente;
using BriveVan.Objetos;
using CALTARIX.Dominio.Std;
using BriveVan.Consultas.Central_Informacoes.Orcamento;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    /// <summary>
    /// Quotes of one customer within a period and branch. The host first calls CALTARIX_Aplicar_Contexto
    /// and then CALTARIX_Atualizar to reload the grid.
    /// </summary>
    public class uscInfo_Cliente_Orcamentos_Periodo : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        private clsCliente myCliente;

        /// <summary>
        /// Both flags are true, so the host form supplies a period and a branch through
        /// CALTARIX_Aplicar_Contexto.
        /// </summary>
        public bool CALTARIX_Usa_Periodo { get { return true; } }
        public bool CALTARIX_Usa_Filial { get { return true; } }
        
        /// <summary>
        /// Data inicial da consulta.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        
        /// <summary>
        /// Data final da consulta.
        /// </summary>
        private DateTime myData_Final = DateTime.MinValue;

        /// <summary>
        /// Filial selecionada para a consulta
        /// </summary>
        private clsFilial myFilial = null;




        /// <summary>
        /// No query runs here, so the grid stays empty until the host asks for a refresh.
        /// </summary>
        public uscInfo_Cliente_Orcamentos_Periodo(clsCliente cliente)
        {
            // The customer is stored before InitializeComponent runs, and it is read only when
            // CALTARIX_Atualizar runs.
            myCliente = cliente;

            InitializeComponent();

            // Must run after InitializeComponent, because it configures controls created there.
            Inicializar_Componentes();

            // Botão de informações do orçamento
            simpleButton_Info_Orcamento.Click += (s, e) =>
            {
                // A negative handle means no data row has focus: the grid is empty or a group or
                // filter row is focused, so there is no quote to open.
                if (gridView_Consulta.FocusedRowHandle < 0) return;

                // The busy indicator is turned off again before the modal dialog opens, so it
                // covers only the loading of the quote. If loading throws, the indicator is turned
                // off and the error is shown.
                Util.Trabalho.Iniciar();

                // Declared outside the try so ShowDialog can use it afterwards. The catch always
                // returns, so frm is assigned whenever the code reaches ShowDialog.
                frmInfo_ORC frm;
                try
                {
                    // The quote is identified by the hidden sebu_id column of the focused row.
                    // Convert.ToInt32 throws if that cell is DBNull.
                    clsOrcamento myORC = new clsOrcamento()
                    {
                        ID = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue(gridColumn_sebu_id.FieldName))
                    };

                    frm = new frmInfo_ORC();
                    // Any exception thrown while the form loads the quote goes to the catch, so a
                    // form that failed to load is never shown.
                    frm.Carregar(myORC);
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    // Leaving here skips ShowDialog for the failed quote, and the grid keeps its
                    // current rows and focus.
                    return;
                }

                Util.Trabalho.Descansar();

                // Blocks until the form closes. Nothing here reloads the grid afterwards, so any
                // change only appears after the next CALTARIX_Atualizar.
                frm.ShowDialog();
            };

        }

        /// <summary>
        /// Applies runtime settings over the designer defaults: grid appearance through the
        /// CALTARIX_Ajustar_UI extension, then the toolbar's target view and its visible buttons.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ajusta aparencia do grid de visualização.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                // Ações do operdor sobre o grid.
                Editavel = DevExpress.Utils.DefaultBoolean.True,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,

                // Customização do grid de gestão
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            // Editavel is set to True, so cells can be edited in place, but nothing here writes
            // changes back to the database.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, atributos);

            // Configura as opções desse grid:
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            // Only the columns, export and print buttons are shown, which matches this read-only
            // listing.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            // The designer already sets these flags to false, but it leaves the controlled view
            // null, so the toolbar is tied to the grid only after this method runs.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }


        /// <summary>
        /// Aplica os filtros escolhidos pelo usuário.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            // Only stores the values and does not reload anything, and nothing checks that the
            // start date is not after the end date. A null branch is kept as null and later sent
            // as DBNull.
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        /// <summary>
        /// Ajusta todos os componentes desse User Control de acordo com as opções selecionadas no formulário de filtro
        /// </summary>
        public void CALTARIX_Atualizar()
        {
            // Marks the grid as busy. The finally block always ends this state, whether the load
            // succeeds or fails.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            // Declared outside the try so the finally block can close it after any failure.
            ConexaoSqlClient myConexao = null;

            try
            {
                // Uses the connection string of the current logon session, so the query runs with
                // that session's database access.
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Carrega os dados de Orçamentos de acordo com os filtros aplicados
                Stored_Procedure rotina = new Stored_Procedure("sp_uscInfo_Cliente_Orcamentos_Periodo_Atualiza_Grid");
                // The customer key is passed as Char, so the procedure receives it as text,
                // whatever type myCliente.ID has.
                rotina.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, myCliente.ID);
                // The dates are whatever CALTARIX_Aplicar_Contexto last stored. Before the first call
                // both are DateTime.MinValue, which lies below the lowest value SQL Server's
                // datetime type accepts.
                rotina.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial);
                // The values go to the procedure unchanged: whether Data_Final includes the whole
                // last day depends on the procedure and on the time part the host sends.
                rotina.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final);
                // With no branch chosen, DBNull is sent, so the filter is left to the procedure
                // and the current branch selection is not applied.
                rotina.Adicionar_Parametro("@site", SqlDbType.Char, myFilial == null ? (object)DBNull.Value : myFilial.ID);
                // Runs the procedure and fills rotina.Retorno_DataSet. If no result set comes
                // back, the Tables[0] access below throws, and the catch reports it.
                myConexao.Carregar_Stored_Procedure(rotina);

                // Only the first result set is bound, and it replaces the whole grid source. Field
                // names in the designer columns must match its column names, or those columns stay
                // empty.
                gridControl_Consulta.DataSource = rotina.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // The busy state is ended before the error is shown, so the message is not hidden
                // behind the loading indicator. The finally block ends it a second time.
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                // Because the DataSource assignment was skipped, the grid keeps showing the rows
                // from the previous successful refresh.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only when it is open, so a failure while creating it,
                // or one that left it closed, does not cause a second error here.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                // Runs on both paths, which keeps the busy state from staying on after an error.
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Orcamento;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        /// <summary>
        /// Each column binds by FieldName to a column of the procedure's result, and those names
        /// differ from the control names. For example, gridColumn_Emissao reads sebu_regi_date and
        /// gridColumn_Dias_Converter reads Dias_Para_Converter.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Orcamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Posicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Classificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Orcado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias_Converter;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Revisoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pedidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Validade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        /// <summary>
        /// The info button finds the quote key through this column's FieldName, so if the field
        /// name changes here or in the procedure's output, opening quotes stops working.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_sebu_id;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With disposing true, the designer container and the components it holds are released
        /// before the base control disposes its child controls.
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
        /// Builds the panel, button, toolbar, grid and columns. Texts, sizes, layout and the
        /// summary type of each totalled column come from the resource file, so the totals shown
        /// are decided there. BeginInit/EndInit and Suspend/ResumeLayout make the property changes
        /// apply as one batch instead of re-laying out after each one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Orcamentos_Periodo));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Info_Orcamento = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Orcamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Posicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Orcado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Converter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Revisoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Pedidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Validade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_sebu_id = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Opcoes.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Orcamento);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            resources.ApplyResources(this.panelControl_Opcoes, "panelControl_Opcoes");
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Name = "labelControl2";
            // 
            // simpleButton_Info_Orcamento
            // 
            this.simpleButton_Info_Orcamento.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Orcamento.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.simpleButton_Info_Orcamento, "simpleButton_Info_Orcamento");
            this.simpleButton_Info_Orcamento.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Orcamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Orcamento.ImageOptions.SvgImage")));
            this.simpleButton_Info_Orcamento.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Orcamento.Name = "simpleButton_Info_Orcamento";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            resources.ApplyResources(this.caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            // 
            // gridControl_Consulta
            // 
            resources.ApplyResources(this.gridControl_Consulta, "gridControl_Consulta");
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Orcamento,
            this.gridColumn_Emissao,
            this.gridColumn_Vendedor,
            this.gridColumn_Posicao,
            this.gridColumn_Classificacao,
            this.gridColumn_Valor_Orcado,
            this.gridColumn_Situacao,
            this.gridColumn_Pedido,
            this.gridColumn_Valor_Pedido,
            this.gridColumn_Dias_Converter,
            this.gridColumn_Revisoes,
            this.gridColumn_Qtde_Pedidos,
            this.gridColumn_Dias_Emissao,
            this.gridColumn_Validade,
            this.gridColumn_Contato,
            this.gridColumn_Filial,
            this.gridColumn_sebu_id});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn_Orcamento
            // 
            resources.ApplyResources(this.gridColumn_Orcamento, "gridColumn_Orcamento");
            this.gridColumn_Orcamento.FieldName = "Orcamento";
            this.gridColumn_Orcamento.Name = "gridColumn_Orcamento";
            this.gridColumn_Orcamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Orcamento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Orcamento.Summary"))), resources.GetString("gridColumn_Orcamento.Summary1"), resources.GetString("gridColumn_Orcamento.Summary2"))});
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Emissao, "gridColumn_Emissao");
            this.gridColumn_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "sebu_regi_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Vendedor
            // 
            resources.ApplyResources(this.gridColumn_Vendedor, "gridColumn_Vendedor");
            this.gridColumn_Vendedor.FieldName = "Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            this.gridColumn_Vendedor.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Posicao
            // 
            resources.ApplyResources(this.gridColumn_Posicao, "gridColumn_Posicao");
            this.gridColumn_Posicao.FieldName = "Posicao";
            this.gridColumn_Posicao.Name = "gridColumn_Posicao";
            this.gridColumn_Posicao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Classificacao
            // 
            resources.ApplyResources(this.gridColumn_Classificacao, "gridColumn_Classificacao");
            this.gridColumn_Classificacao.FieldName = "Classificacao";
            this.gridColumn_Classificacao.Name = "gridColumn_Classificacao";
            this.gridColumn_Classificacao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Valor_Orcado
            // 
            this.gridColumn_Valor_Orcado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Orcado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Orcado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Orcado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor_Orcado, "gridColumn_Valor_Orcado");
            this.gridColumn_Valor_Orcado.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Orcado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Orcado.FieldName = "Valor_Orcado";
            this.gridColumn_Valor_Orcado.Name = "gridColumn_Valor_Orcado";
            this.gridColumn_Valor_Orcado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Orcado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Valor_Orcado.Summary"))), resources.GetString("gridColumn_Valor_Orcado.Summary1"), resources.GetString("gridColumn_Valor_Orcado.Summary2"))});
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Situacao, "gridColumn_Situacao");
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Pedido
            // 
            resources.ApplyResources(this.gridColumn_Pedido, "gridColumn_Pedido");
            this.gridColumn_Pedido.FieldName = "Pedido";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Valor_Pedido
            // 
            this.gridColumn_Valor_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor_Pedido, "gridColumn_Valor_Pedido");
            this.gridColumn_Valor_Pedido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Pedido.FieldName = "Valor_Pedido";
            this.gridColumn_Valor_Pedido.Name = "gridColumn_Valor_Pedido";
            this.gridColumn_Valor_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Valor_Pedido.Summary"))), resources.GetString("gridColumn_Valor_Pedido.Summary1"), resources.GetString("gridColumn_Valor_Pedido.Summary2"))});
            // 
            // gridColumn_Dias_Converter
            // 
            this.gridColumn_Dias_Converter.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Converter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Converter.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Converter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Dias_Converter, "gridColumn_Dias_Converter");
            this.gridColumn_Dias_Converter.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Converter.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Converter.FieldName = "Dias_Para_Converter";
            this.gridColumn_Dias_Converter.Name = "gridColumn_Dias_Converter";
            this.gridColumn_Dias_Converter.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Converter.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Dias_Converter.Summary"))), resources.GetString("gridColumn_Dias_Converter.Summary1"), resources.GetString("gridColumn_Dias_Converter.Summary2"))});
            // 
            // gridColumn_Revisoes
            // 
            this.gridColumn_Revisoes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Revisoes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Revisoes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Revisoes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Revisoes, "gridColumn_Revisoes");
            this.gridColumn_Revisoes.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Revisoes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Revisoes.FieldName = "Revisoes";
            this.gridColumn_Revisoes.Name = "gridColumn_Revisoes";
            this.gridColumn_Revisoes.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Qtde_Pedidos
            // 
            this.gridColumn_Qtde_Pedidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pedidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Pedidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pedidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Qtde_Pedidos, "gridColumn_Qtde_Pedidos");
            this.gridColumn_Qtde_Pedidos.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Pedidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Pedidos.FieldName = "Qtde_Pedidos";
            this.gridColumn_Qtde_Pedidos.Name = "gridColumn_Qtde_Pedidos";
            this.gridColumn_Qtde_Pedidos.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Dias_Emissao
            // 
            this.gridColumn_Dias_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Dias_Emissao, "gridColumn_Dias_Emissao");
            this.gridColumn_Dias_Emissao.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Emissao.FieldName = "Dias_Desde_Emissao";
            this.gridColumn_Dias_Emissao.Name = "gridColumn_Dias_Emissao";
            this.gridColumn_Dias_Emissao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Validade
            // 
            resources.ApplyResources(this.gridColumn_Validade, "gridColumn_Validade");
            this.gridColumn_Validade.FieldName = "Validade";
            this.gridColumn_Validade.Name = "gridColumn_Validade";
            this.gridColumn_Validade.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Contato
            // 
            resources.ApplyResources(this.gridColumn_Contato, "gridColumn_Contato");
            this.gridColumn_Contato.FieldName = "Contato";
            this.gridColumn_Contato.Name = "gridColumn_Contato";
            this.gridColumn_Contato.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Filial
            // 
            resources.ApplyResources(this.gridColumn_Filial, "gridColumn_Filial");
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_sebu_id
            // 
            resources.ApplyResources(this.gridColumn_sebu_id, "gridColumn_sebu_id");
            this.gridColumn_sebu_id.FieldName = "sebu_id";
            this.gridColumn_sebu_id.Name = "gridColumn_sebu_id";
            // 
            // uscInfo_Cliente_Orcamentos_Periodo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Cliente_Orcamentos_Periodo";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
