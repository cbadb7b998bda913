/*
 * Shows the rows of Certificados_Obs_Padroes_Venda in a grid and lets the user add a text or
 * rewrite one through a memo dialog. The host is expected to call Criar_Ribbon first and then
 * Carregar, because every grid load ends by recomputing button states in the ribbon stored by
 * Criar_Ribbon. Carregar sets up the grid once and then reloads the whole result set from a stored
 * procedure. Novo and Detalhes build one SQL statement with SQLEdit, run it on a new connection,
 * and reload the whole grid so that server-side values appear.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using BriveVan.Componentes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;

namespace BriveVan.Qualidade.Certificados
{
    /// <summary>
    /// USC (User Control) de Manutenção de Observações Padrão do Certificado de Venda.
    ///
    /// Gerencia o cadastro de textos de observações padrão (tabela
    /// Certificados_Obs_Padroes_Venda). Cada observação tem um ID, texto
    /// de descrição e dados de criação/alteração (sessão + data).
    ///
    /// Interface
    /// ---------
    ///   • Cabeçalho com o CALTARIXOpcoesGridView (colunas, expandir, exportar, imprimir).
    ///   • GridControl + GridView (gridView_Sintetico) com colunas ID, Descrição,
    ///     Data Criação, Criado Por, Data Alteração e Alterado Por.
    ///   • CALTARIXFormularios (caltarixFormularios) usado para a janela MemoEdit de
    ///     edição do texto.
    ///
    /// Carga
    /// -----
    ///   No primeiro Carregar() configura o grid; em todas as chamadas executa
    ///   sp_uscManutencao_Certificados_Observacoes_Atualizar_Grid e preenche o grid.
    ///
    /// Operações
    /// ---------
    ///   • Novo — janela MemoEdit vazia → INSERT com ID =
    ///     (SELECT ISNULL(MAX(copvd_id),0)+1), datas de criação/alteração = GETDATE()
    ///     e sessões de criação/alteração = sessão atual.
    ///   • Detalhes (ribbon / DoubleClick na linha) — exibe o texto atual na
    ///     janela MemoEdit. Se confirmado, faz UPDATE de copvd_descricao,
    ///     copvd_data_alteracao = GETDATE() e copvd_alteracao_sessa_id = sessão atual.
    ///   • Fechar — fecha o formulário pai.
    /// </summary>
    public class uscManutencao_Certificados_Observacoes : XtraUserControl
    {
        #region Campos

        /// <summary>
        /// Set only by Criar_Ribbon and read by Gerenciar_Ribbon to find the Novo and Detalhes
        /// buttons by name.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true only after the first Atualizar_Grid returns. If that first load throws, the
        /// next Carregar runs Inicializar_Componentes again.
        /// </summary>
        private bool myCarregado = false;

        #endregion
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// InitializeComponent leaves it with no controlled view; Inicializar_Componentes binds it
        /// to gridView_Sintetico on the first Carregar.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Used only for the memo dialog in Novo and Detalhes. It is created with the components
        /// container, so Dispose releases it.
        /// </summary>
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;

        #region Construtor

        // Monta a USC e liga os handlers do grid (DoubleClick abre Detalhes;
        // mudança de linha/seleção atualiza o ribbon).
        public uscManutencao_Certificados_Observacoes()
        {
            // Must run before the handler lines below, because the grid view does not exist until
            // InitializeComponent creates it.
            InitializeComponent();

            // Registrando eventos
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Both events are handled because a multi-row selection can change the number of
            // selected keys without moving focus. Focus can also move without changing the
            // selection.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
        }
        #endregion

        #region Inicializacao

        // Liga o CALTARIXOpcoesGridView ao grid principal (colunas, expandir,
        // exportar, imprimir; desmarcar/editar/marcar/processar/recolher desabilitados) e
        // aplica os atributos de UI do grid.
        private void Inicializar_Componentes()
        {
            // The controlled view is set here rather than in the designer, so the options bar acts
            // on this grid only after the first Carregar.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // Configuração completa da UI via pacote de ajustes
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            // The attribute bundle is applied once, guarded by myCarregado; later reloads only
            // replace the DataSource.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);
        }

        #region Rotina de carregamento

        // Inicializa UI na 1ª vez e atualiza o grid.
        public void Carregar()
        {
            // Initialization is skipped after the first successful load, so repeated Carregar
            // calls only re-query and rebind.
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }
        #endregion

        #endregion


        #region Rotinas

        // Executa sp_uscManutencao_Certificados_Observacoes_Atualizar_Grid e
        // popula o grid (ID, descrição, data/usuário de criação, data/usuário de alteração).
        private void Atualizar_Grid()
        {
            // Paired with Util.Trabalho.Descansar at the end of the method, around the query and
            // rebinding.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Certificados_Observacoes_Atualizar_Grid");
            objCon.Carregar_Stored_Procedure(objSP);

            // Binds the first result set directly. Its column names must match the grid FieldNames
            // (copvd_id, copvd_descricao, copvd_data_criacao, Cuse_Criacao, copvd_data_alteracao,
            // Cuse_Alteracao). Detalhes also reads copvd_id and copvd_descricao from it.
            gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            objCon.Fechar();
            objCon = null;
            // A new DataSource can change the focused and selected rows, so button states are
            // recomputed after every load.
            Gerenciar_Ribbon();

            Util.Trabalho.Descansar();
        }

        // Novo sempre habilitado; Detalhes habilitado somente com exatamente uma linha selecionada.
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Buscando a linha selecionada
                List<string> lstIDs_PedFatura = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "copvd_id");
                ((BarItem)BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Novo")).Enabled = true;
                ((BarItem)BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes")).Enabled = lstIDs_PedFatura.Count == 1;
            }
            catch { }
        }

        #region Ribbon


        // Registra 2 grupos: "Principal" (Novo, Detalhes) e "Fechar" (Fechar).
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept for Gerenciar_Ribbon, which can run on any later grid event or reload.
            myRibbonControl = objRibbonPage.Ribbon;

            // Criando o grupo principal
            RibbonPageGroup objRibbonPageGroup_1 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_1.Tag = "##";

            // Criando os itens
            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Novo = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_1, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo, null, true);
            // The button name given just above is the key Gerenciar_Ribbon uses to find and enable
            // this button.
            objBarButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Detalhes = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_1, "Detalhes", "barButtonItem_Detalhes", eIcones_ImageIndex_16_32.Detalhar, eIcones_ImageIndex_16_32.Detalhar, null, true);
            // Same handler as the grid DoubleClick, which passes null event args; the handler
            // never reads them.
            objBarButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            // Criando o grupo Fechar
            RibbonPageGroup objRibbonPageGroup_2 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_2.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_2, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true);
            objBarButtonItem_Fechar.ItemClick += (e, s) =>
            {
                // Closes the whole hosting form, not just this control, so the host's own closing
                // logic runs.
                this.ParentForm.Close();
            };
        }

        // Detalhes — abre a janela MemoEdit com o texto atual da linha focada.
        // Em caso de confirmação, grava o novo texto com data e sessão de alteração.
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Negative handles mean there is no focused data row, as with an empty grid or a
            // focused group row when grouping is active.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // A DBNull cell converts to an empty string here, and the TryParse below then returns
            // without opening the dialog.
            string ID = gridView_Sintetico.GetFocusedRowCellValue("copvd_id").ToString();
            string Descricao = gridView_Sintetico.GetFocusedRowCellValue("copvd_descricao").ToString();

            long lngID;
            // The WHERE clause is built from the parsed long, so only digits go into it. For
            // example, "12" becomes "WHERE copvd_id = 12", formatted with the invariant culture.
            if (!long.TryParse(ID, out lngID)) return;

            // Editando Observacao
            if (caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Observação Padrão", "", true, ref Descricao))
            {
                // Reached only when the dialog returns true; by then Descricao, passed by ref,
                // holds the edited text.
                SQLEdit objSQLEdit = new SQLEdit();
                objSQLEdit.Edit("Certificados_Obs_Padroes_Venda", "WHERE copvd_id = " + lngID.ToString(System.Globalization.CultureInfo.InvariantCulture), SQLEdit.eType.AlteraSimples);
                objSQLEdit.Fd("copvd_descricao", Descricao, SQLEdit.eSQLEdit_DataType.String);
                // Funcao_SQLServer emits GETDATE() as an SQL expression, so the timestamp is the
                // server's clock, not a quoted string or the client's time.
                objSQLEdit.Fd("copvd_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao_SQLServer, 0, false);
                objSQLEdit.Fd("copvd_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int);
                // Builds objSQLEdit.SQL from the Edit and Fd calls above. It must run after every
                // field is added and before SQL is read.
                objSQLEdit.CreateSQL();

                ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objCon.Executar_Sql(objSQLEdit.SQL);
                objCon.Fechar();

                // A full reload is the only way the new alteration date and user name reach the
                // grid, because nothing updates the row locally.
                Atualizar_Grid();
            }
        }

        // Novo — janela MemoEdit inicia vazia; ID é gerado por MAX+1 e as
        // colunas de criação/alteração são preenchidas com a sessão atual + GETDATE().
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty string makes the dialog open blank for a new text.
            string Descricao = "";

            // Novo Observacao
            if (caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Observação Padrão", "", true, ref Descricao))
            {
                SQLEdit objSQLEdit = new SQLEdit();
                objSQLEdit.AddNew("Certificados_Obs_Padroes_Venda", SQLEdit.eType.AlteraSimples);
                // The ID is computed inside the INSERT on the server. With an empty table ISNULL
                // gives 0, so the first row gets 1; with a current maximum of 7 the new row gets
                // 8.
                objSQLEdit.Fd("copvd_id", "(SELECT ISNULL(MAX(copvd_id),0)+1 FROM Certificados_Obs_Padroes_Venda)", SQLEdit.eSQLEdit_DataType.Funcao_SQLServer, 0, false);
                objSQLEdit.Fd("copvd_descricao", Descricao, SQLEdit.eSQLEdit_DataType.String);
                objSQLEdit.Fd("copvd_data_criacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao_SQLServer, 0, false);
                objSQLEdit.Fd("copvd_criacao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int);
                // At insertion the alteration date and session equal the creation ones, so the
                // Data Alteração and Alterado Por columns are filled from the start.
                objSQLEdit.Fd("copvd_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao_SQLServer, 0, false);
                objSQLEdit.Fd("copvd_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int);
                objSQLEdit.CreateSQL();

                ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objCon.Executar_Sql(objSQLEdit.SQL);
                objCon.Fechar();

                // Reloading shows the new row with its server-assigned ID and dates. Button states
                // are also recomputed for whatever row ends up focused.
                Atualizar_Grid();
            }
        }
        #endregion

        #endregion

        #region Designer


        /// Limpa os componentes usados.
        protected override void Dispose(bool disposing)
        {
            // components owns caltarixFormularios, which was created with this container in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so base cleanup of the control always
            // happens.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the six grid columns bound by FieldName to the stored procedure's columns and
        /// formats both date columns as dd/MM/yyyy. It docks the options panel to the top and the
        /// grid to fill. The grid is added to Controls before the panel, so WinForms docks the
        /// panel first and the grid takes only the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(979, 502);
            this.gridControl_Sintetico.TabIndex = 8;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "copvd_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "copvd_descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 414;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Data Criacao";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "copvd_data_criacao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Criado Por:";
            this.gridColumn4.FieldName = "Cuse_Criacao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 160;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Data Alteração";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "copvd_data_alteracao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Alterado Por:";
            this.gridColumn6.FieldName = "Cuse_Alteracao";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 160;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(979, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 7;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(610, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscManutencao_Certificados_Observacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Certificados_Observacoes";
            this.Size = new System.Drawing.Size(979, 538);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
