/*
 * Shows manufacturer records in a DevExpress grid filled from a stored procedure, with ribbon
 * buttons to add, open and delete records. The host calls Carregar, which configures the grid once
 * and then loads the data, and calls Criar_Ribbon to attach the buttons to its ribbon page. Adding
 * and opening show frmFabricante modally and reload the grid on OK, refocusing the ID the form
 * returns. Deleting goes through clsFabricante and then reloads. Each database action opens and
 * closes its own ConexaoSqlClient and wraps the work between Util.Trabalho.Iniciar and Descansar.
 */
using System;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using CALTARIX;
using CALTARIX.Winforms;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Materiais.Manutencao_Fabricantes
{
    /// <summary>
    /// Keeps this control out of the Visual Studio toolbox; it is created in code by its host.
    /// </summary>
    [global::System.ComponentModel.ToolboxItem(false)]
    public class uscManutencao_Fabricante : UserControl
    {
        /// <summary>
        /// Becomes true after the first Carregar call. Inicializar_Componentes is skipped once it
        /// is true, so the DoubleClick handler is attached only once; attaching it twice would open
        /// the details form twice per double click.
        /// </summary>
        private Boolean myCarregado = false;

        public uscManutencao_Fabricante()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the control's Load event, which InitializeComponent wires, and connects the
        /// filter container's refresh and clear events to this control.
        /// </summary>
        private void uscManutencao_Ferramentas_Load(object sender, EventArgs e)
        {
            //Atualizar funcionalidade dos botoes
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += new EventHandler<EventArgs>(this.UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid);
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += new EventHandler<EventArgs>(this.UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros);
        }

        #region Funcionalidade dos Filtros e Navegacao

        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The refresh button reloads with an empty ID, so no particular row is refocused after the
        /// data is replaced.
        /// </summary>
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            // Atualizar o grid sem nenhuma linha selecionada como parametro...
            this.Atualizar_Grid(String.Empty);
        }

        #endregion

        #region Inicializar componentes

        /// <summary>
        /// Points the options bar at the grid view, since the designer leaves
        /// CALTARIX_GridView_Controlado null. It shows only the columns, expand, export and print
        /// buttons, applies the display attributes, and makes a double click on a row open its
        /// details.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Inicializar opções de grid/view
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Fabricante;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            //Init GridView atributos
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objUI = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            //Atualizar as opções de exibição e de carregamento do grid
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Fabricante, objUI);

            //Adicionar funcionalidade de Detalhes ao clicar duas vezes na linha de grid...
            this.gridView_Fabricante.DoubleClick += this.GridView_Fabricante_DoubleClick;
        }

        /// <summary>
        /// Goes through the same path as the Detalhar button, including the warning when no row is
        /// selected.
        /// </summary>
        private void GridView_Fabricante_DoubleClick(object sender, EventArgs e)
        {
            this.Detalhar();
        }

        #endregion
        
        #region Metodos

        /// <summary>
        /// Utilizado no FormMDI para pedir a execução desta tela...
        /// </summary>
        public void Carregar()
        {
            // Controle para não executar 2 vezes
            if (!myCarregado) this.Inicializar_Componentes();

            // Runs on every call, not just the first, so calling Carregar again on a loaded
            // control simply refreshes the data.
            this.Atualizar_Grid(String.Empty);

            // Atribuir o controle para não repetir...
            myCarregado = true;
        }

        /// <summary>
        /// Runs the stored procedure and binds the first table it returns to the grid. When
        /// sID_Selecao is not blank, it scans the rows for the first one whose "fact_pkey" matches
        /// and focuses it. The finally block closes the connection and releases the wait state even
        /// if the query or the binding throws.
        /// </summary>
        private void Atualizar_Grid(String sID_Selecao)
        {
            // Fazer UI bloqueada
            Util.Trabalho.Iniciar(bExibir_WaitForm: true);

            //> Iniciar conexao
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Everything after the connection is created runs inside this try, so no exception can
            // leave the connection open or the UI blocked.
            try
            {
            //> Iniciar instancia da classe quer controla para fazer a consultado no banco de dados
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Fabricantes_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objSP);

            //> Passar resultado da consulta para o grid
            gridControl_Fabricante.DataSource = objSP.Retorno_DataSet.Tables[0];

            //> Manter linha selecionada
            if (!String.IsNullOrWhiteSpace(sID_Selecao))
            {
                // The loop index is used directly as the row handle, from 0 up to RowCount - 1.
                for (Int32 index = 0; index < gridView_Fabricante.RowCount; index++)
                {
                    // The match ignores case because both sides are upper-cased: an sID_Selecao of
                    // "ab12" focuses a row whose fact_pkey is "AB12".
                    if (gridView_Fabricante.GetRowCellValue(index, "fact_pkey").ToString().ToUpper() == sID_Selecao.ToUpper())
                    {
                        gridView_Fabricante.FocusedRowHandle = index;
                        // Stops at the first match, so if keys repeat, the earliest row wins.
                        break;
                    }
                }
            }

            }
            finally
            {
            // Fechamento
            objConexao.Fechar();
            objConexao = null;

            // Fazer UI desbloqueada
            Util.Trabalho.Descansar();
            }
        }

        #endregion

        #region Ribbon control

        /// <summary>
        /// Adds a "Principal" group with Novo, Detalhar and Excluir, and a "Fechar" group, to the
        /// page the caller passes in. Each call creates new buttons and handlers, so calling it
        /// twice for the same page duplicates them.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            //Grupo principal
            RibbonPageGroup objGrupo_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##"; //Possibilitar arrastar o grupo dos componentes...

            DevExpress.XtraBars.BarButtonItem objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Adicionar, eIcones_ImageIndex_16_32.Adicionar);
            objBotao_Novo.ItemClick += this.ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Detalhar = Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Detalhar", "barButtonItem_Detalhe", eIcones_ImageIndex_16_32.Detalhar, eIcones_ImageIndex_16_32.Detalhar);
            objBotao_Detalhar.ItemClick += this.ObjBotao_Detalhar_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Excluir = Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.Excluir, eIcones_ImageIndex_16_32.Excluir);
            objBotao_Excluir.ItemClick += this.ObjBotao_Excluir_ItemClick;

            //Grupo fechar
            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##"; //Possibilitar arrastar o grupo dos componentes...

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar);
            // Closes the form that hosts this control, so the control must sit on a form when the
            // button is clicked.
            objBotao_Fechar.ItemClick += (sender, e) =>
            {
                this.ParentForm.Close();
            };
        }

        #region Eventos

        /// <summary>
        /// Checks that a row is selected and asks for confirmation, then deletes the focused record
        /// through clsFabricante. If deleting throws, the wait state is released and the connection
        /// closed before the exception is rethrown. On success, the grid is reloaded with no
        /// refocus, since the deleted row no longer exists.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView_Fabricante.SelectedRowsCount <= 0){ Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this); return; }

            //Apenas se o usuario confirmar a exclusão que o sistema vai excluir...
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do registro?") == DialogResult.No) return;

            // Fazer UI bloqueada
            Util.Trabalho.Iniciar(bExibir_WaitForm: true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
            // The entity uses this handler's connection. Atualizar_Grid later opens a separate
            // one, which is why this one is closed only at the end.
            clsFabricante objEntity = new clsFabricante(Util.Sessao.Sessao_Atual, objConexao);

            // The key comes from the focused row; the selection count above only decides whether
            // to go on.
            objEntity.ID = this.gridView_Fabricante.GetFocusedRowCellValue("fact_pkey").ToString();
            objEntity.Excluir();
            }
            catch
            {
                Util.Trabalho.Descansar();
                objConexao.Fechar();
                throw;
            }

            // Fazer UI desbloqueada
            Util.Trabalho.Descansar();

            //forçar atualização do grid...
            this.Atualizar_Grid(String.Empty);

            //Fechamento...
            objConexao.Fechar();
        }

        /// <summary>
        /// The form is built while the wait form is shown, and the wait state is released before
        /// ShowDialog so the dialog is not covered. A cancelled dialog leaves the grid as it was.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Fazer UI bloqueada
            Util.Trabalho.Iniciar(bExibir_WaitForm: true);

            frmFabricante frm = new frmFabricante();

            // Fazer UI desbloqueada
            Util.Trabalho.Descansar();

            // Chamar formulario
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Reloads and focuses the record the dialog reports in frm.ID.
                this.Atualizar_Grid(frm.ID);
            }
        }
        private void ObjBotao_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Detalhar();
        }

        /// <summary>
        /// Opens the focused record in frmFabricante. Its ID is set before frm.Carregar runs, all
        /// under the wait form, and the wait state ends before the dialog is shown. Only a result
        /// of OK triggers a reload.
        /// </summary>
        private void Detalhar()
        {
            if (this.gridView_Fabricante.SelectedRowsCount <= 0) { Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this); return; }

            // Fazer UI bloqueada
            Util.Trabalho.Iniciar(bExibir_WaitForm: true);

            frmFabricante frm = new frmFabricante();
            frm.ID = this.gridView_Fabricante.GetFocusedRowCellValue("fact_pkey").ToString();
            frm.Carregar();

            // Fazer UI desbloqueada
            Util.Trabalho.Descansar();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Refocuses the edited record after the reload, so the user stays on the same row.
                this.Atualizar_Grid(frm.ID);
            }
        }
        #endregion

        #endregion


        #region Component Designer generated code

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
        /// Docks the filter container at the top, the options panel below it, and the grid in the
        /// remaining space. It binds seven columns to the fact_* fields, shows a footer with a
        /// record count, and hooks the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.gridControl_Fabricante = new DevExpress.XtraGrid.GridControl();
            this.gridView_Fabricante = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Fabricante = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fabricante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fabricante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fabricante)).BeginInit();
            this.panelControl_Fabricante.SuspendLayout();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(627, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(726, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(627, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(726, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 0;
            // 
            // gridControl_Fabricante
            // 
            this.gridControl_Fabricante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Fabricante.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Fabricante.MainView = this.gridView_Fabricante;
            this.gridControl_Fabricante.Name = "gridControl_Fabricante";
            this.gridControl_Fabricante.Size = new System.Drawing.Size(726, 271);
            this.gridControl_Fabricante.TabIndex = 1;
            this.gridControl_Fabricante.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Fabricante});
            // 
            // gridView_Fabricante
            // 
            this.gridView_Fabricante.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Fabricante.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView_Fabricante.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Fabricante.GridControl = this.gridControl_Fabricante;
            this.gridView_Fabricante.Name = "gridView_Fabricante";
            this.gridView_Fabricante.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "fact_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "fact_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fact_Nome", "{0} Registros encontrados")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 20;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Fantasia";
            this.gridColumn3.FieldName = "fact_alia";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 150;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Telefone";
            this.gridColumn4.FieldName = "fact_phon";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Fax";
            this.gridColumn5.FieldName = "fact_fax";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Site";
            this.gridColumn6.FieldName = "fact_inet_addr";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 200;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "E-Mail";
            this.gridColumn7.FieldName = "fact_inet_mail";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 200;
            // 
            // panelControl_Fabricante
            // 
            this.panelControl_Fabricante.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Fabricante.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Fabricante.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Fabricante.Name = "panelControl_Fabricante";
            this.panelControl_Fabricante.Size = new System.Drawing.Size(726, 36);
            this.panelControl_Fabricante.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(406, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(318, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscManutencao_Fabricante
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Fabricante);
            this.Controls.Add(this.panelControl_Fabricante);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Fabricante";
            this.Size = new System.Drawing.Size(726, 403);
            this.Load += new System.EventHandler(this.uscManutencao_Ferramentas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fabricante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fabricante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fabricante)).EndInit();
            this.panelControl_Fabricante.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Fabricante;
        /// <summary>
        /// Atualizar_Grid, Excluir and Detalhar read "fact_pkey" through this view. That field has
        /// no column here, so it is taken from the bound table rather than from a visible cell.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fabricante;
        private DevExpress.XtraEditors.PanelControl panelControl_Fabricante;
        /// <summary>
        /// Its target view is null in the designer until Inicializar_Componentes sets it.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        #endregion
    }
}
