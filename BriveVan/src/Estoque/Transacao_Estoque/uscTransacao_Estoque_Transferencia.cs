/*
 * Lets a user build the transfer lines of a stock transaction. The user picks a product, an origin
 * and a destination warehouse, a quantity, an optional lot, a document and notes, then appends an
 * inter-warehouse transfer item to the transaction, and all items are listed in a grid. Carregar
 * binds the transaction and must run before anything that reads myTransacao_Estoque; after that,
 * product-picker events drive the balance panels and indicators, and the buttons call Adicionar
 * and Remover. When the logon is in serial-number mode, a product can be looked up only by serial,
 * which also fixes the origin warehouse, the lot and a quantity of 1. Database work in
 * Inicializar_Componentes, Ajustar_Indicadores_Visuais, Adicionar, Remover and
 * Carregar_Por_Numero_Serie runs on a connection each method opens for itself.
 */
using CALTARIX.Extensions;
using BriveVan;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Negocios.Estoque.Transacao_Estoque;
using BriveVan.Objetos;
using BriveVan.Objetos.Consultas;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using _Componentes = BriveVan._Componentes;

namespace BriveVan.Estoque.Transacao_Estoque
{
    /// <summary>
    /// Screen for adding transfer lines of a stock transaction between an origin and a destination
    /// warehouse. Lines are shown from the transaction's item list.
    /// </summary>
    public class uscTransacao_Estoque_Transferencia : XtraUserControl
    {   
        /// <summary>
        /// The transaction this screen edits. It is set by Carregar and read by Atualizar_Grid,
        /// Atualizar_Info, Adicionar and Remover, so Carregar has to run before any of them.
        /// </summary>
        private BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque myTransacao_Estoque;

        /// <summary>
        /// Validator whose rules are registered in Inicializar_Componentes. Adicionar stops at once
        /// when CALTARIX_Executar_Validacao reports a failure.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        /// <summary>
        /// Host panel for the lot selector. Inicializar_Componentes docks myLote_Selecionar into
        /// it, and Adicionar decides how to fill the lot by checking which control it holds.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Lote;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        /// <summary>
        /// Shows the origin warehouse's average cost for the loaded product. It is read-only from
        /// the designer and is filled by Ajustar_Indicadores_Visuais.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Custo;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        /// <summary>
        /// Hidden column bound to GridCol_Kardex_Origem_ID. Ajustar_Botao_Remover reads this field
        /// of the focused row to decide whether Remover is enabled.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Pendentes;
        private uscTransacao_Info uscTransacao_Info;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Saldos_Origem;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraEditors.TextEdit textEdit_Localizacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Minimo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Saldos_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Starts checked from the designer, so by default Documento and Observações are emptied
        /// after each add.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Limpar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        /// <summary>
        /// Balance panel for the origin warehouse. It is created with the control, docked into
        /// xtraUserControl_Saldos_Origem by Inicializar_Componentes, and filled or cleared by
        /// Atualizar_Saldos.
        /// </summary>
        private _Componentes.uscPosicao_Estoques myUscPosicao_Estoque_Origem = new _Componentes.uscPosicao_Estoques();

        /// <summary>
        /// Same role as the origin panel, but for the destination warehouse, hosted in
        /// xtraUserControl_Saldos_Destino.
        /// </summary>
        private _Componentes.uscPosicao_Estoques myUscPosicao_Estoque_Destino = new _Componentes.uscPosicao_Estoques();

        /// <summary>
        /// Lot selector shared by two paths. Outside serial mode, Atualizar_Saldos points it at the
        /// product and the origin warehouse; in serial mode, Carregar_Por_Numero_Serie loads and
        /// locks a single lot. Adicionar takes CALTARIX_Lote from it.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Lotes myLote_Selecionar = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Lotes();

        /// <summary>
        /// Designer container for non-visual components such as caltarixValidacao; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls, Inicializar_Componentes
        /// loads and presets both warehouse pickers, and only then are the handlers attached.
        /// Because of this, setting the default warehouses does not trigger the balance reload
        /// handlers.
        /// </summary>
        public uscTransacao_Estoque_Transferencia()
        {
            InitializeComponent();
            Inicializar_Componentes();
            
            this.simpleButton_Detalhes.Click += (s, e) =>
            {
                // Iniciar(true) and Descansar bracket the navigation in a busy state.
                Util.Trabalho.Iniciar(true);
                // Reads the picker's product key. Detalhes is enabled just when
                // Ajustar_Indicadores_Visuais finds a product in the picker.
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey);
                Util.Trabalho.Descansar();
            };
            
            // A change to either warehouse reloads both balance panels and the lot selector. The
            // sender is not used.
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                Atualizar_Saldos(s);
                Util.Trabalho.Descansar();
            };
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                Atualizar_Saldos(s);
                Util.Trabalho.Descansar();
            };

            // Runs before the picker loads a product. Only requests by code and by serial number
            // are inspected; outside serial mode both branches leave the args as they are, so the
            // normal lookup goes ahead.
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Procurar += (s, e) =>
            {
                // In serial-number mode a product may only come in through its serial number. A
                // lookup by code is refused, and code, description and key are blanked so nothing
                // loads.
                if (e.Origem_Solicitacao == BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.POR_CODIGO)
                {
                    if (BriveVan.Global.GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie)
                    {
                        // While serial mode is on, this warning appears and the args are blanked
                        // for each request by code.
                        Util.Mensagem.Exibir_Aviso("Só é possível adicionar produtos para transferência mediante informação do seu número de série.");
                        e.Codigo = string.Empty;
                        e.Descricao = string.Empty;
                        e.Chave_Primaria = string.Empty;
                    }
                }
                else if (e.Origem_Solicitacao == BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.NUMERO_DE_SERIE)
                {
                    if (BriveVan.Global.GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie)
                    {
                       // The event args are passed by ref so the serial lookup can overwrite code,
                       // description and key with the product that owns that serial.
                       Exception ex =  Carregar_Por_Numero_Serie(ref e);
                        // A null return means the args now carry the serial's product, and the
                        // picker goes on to load it.
                        if(ex != null)
                        {
                            Util.Erros.Processar_Erro(ex);
                            e.Codigo = string.Empty;
                            e.Descricao = string.Empty;
                            e.Chave_Primaria = string.Empty;
                            // On failure the args are blanked and the picker is cleared too, so a
                            // half-filled product is not left on screen.
                            this.caltarixFiltro_Produto_Persistencia_Single.Limpar();
                        }
                        
                    
                    }
                }
            };
            // Loading or unloading a product refreshes balances first and then the indicators that
            // depend on the product.
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                // The product events pass null where the warehouse events pass their editor.
                Atualizar_Saldos(null);
                Ajustar_Indicadores_Visuais();
                Util.Trabalho.Descansar();
            };
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                Atualizar_Saldos(null);
                Ajustar_Indicadores_Visuais();
                Util.Trabalho.Descansar();
            };
        
            // Focus moves and filter changes can land on a different row or on none, so the
            // Remover state is recomputed for each.
            this.gridView_Itens.FocusedRowChanged += (s, e) => Ajustar_Botao_Remover();
            this.gridView_Itens.ColumnFilterChanged += (s, e) => Ajustar_Botao_Remover();

            this.simpleButton_Adicionar.Click += (s, e) =>
            {
                Adicionar();
                // After an add or a removal the focused row may differ, so the button state is
                // checked again.
                Ajustar_Botao_Remover();
            };
            this.simpleButton_Remover.Click += (s, e) =>
            {
                Remover();
                Ajustar_Botao_Remover();
            };
        }

        /// <summary>
        /// Recomputes whether Remover is enabled from the focused row. It is false unless a data
        /// row is focused and that row's Kardex origin ID is blank.
        /// </summary>
        private void Ajustar_Botao_Remover()
        {
            bool btnRemover_Visible = false;
            // A negative row handle means no data row is focused, for example on an empty grid,
            // and the button stays disabled.
            if (this.gridView_Itens.FocusedRowHandle >= 0)
            {
                // A row is pending while its Kardex origin ID is blank. Only pending rows can be
                // removed, so Remover stays disabled for rows already posted to the Kardex.
                if ((((System.Object)this.gridView_Itens.GetFocusedRowCellValue("GridCol_Kardex_Origem_ID")).ToString()).IsNullOrWhiteSpace())
                    btnRemover_Visible = true;
            }

            this.simpleButton_Remover.Enabled = btnRemover_Visible;
        }

        private void Inicializar_Componentes()
        {
            // Read-only grid with wrapped headers, a footer, zebra rows and horizontal lines only.
            // It has no auto-filter row, grouping panel, search panel or selection check boxes.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atrs = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, atrs);
            // Detalhes needs a loaded product key. Ajustar_Indicadores_Visuais turns it back on
            // when a product is present.
            this.simpleButton_Detalhes.Enabled = false;
            
            // The three child controls are created with their fields and only placed here. Docking
            // makes each one fill its host panel, so the layout sizes them.
            this.myUscPosicao_Estoque_Origem.Dock = DockStyle.Fill;
            this.xtraUserControl_Saldos_Origem.Controls.Add(this.myUscPosicao_Estoque_Origem);

            this.myUscPosicao_Estoque_Destino.Dock = DockStyle.Fill;
            this.xtraUserControl_Saldos_Destino.Controls.Add(this.myUscPosicao_Estoque_Destino);

            this.myLote_Selecionar.Dock = DockStyle.Fill;
            this.xtraUserControl_Lote.Controls.Add(this.myLote_Selecionar);
            
            // The mask keeps at least four and at most eight decimals; for example, 2.5 is shown
            // as 2.5000.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico
                (this.textEdit_Quantidade, sEditMask: "#,###,###,##0.0000####");

            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico
                (this.textEdit_Custo, sEditMask: "#,###,###,##0.0000####");

            // One connection is used to load both warehouse lists and is closed afterwards. Both
            // pickers exclude the "all" option, since a transfer needs concrete warehouses.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.CALTARIX_Carregar(objConexao, null);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado = Util.Logon.Filial_Atual.Almoxarifado_Padrao;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.CALTARIX_Carregar(objConexao, null);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Almoxarifado = Util.Logon.Filial_Atual.Almoxarifado_Padrao;
            objConexao.Fechar();

            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
            // The product must be filled in and the quantity must be positive before Adicionar
            // goes ahead.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Quantidade, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
        }

        /// <summary>
        /// With no product, both balance panels and the lot selector are emptied. With a product,
        /// both balances load asynchronously for their own warehouse, and the lot selector uses the
        /// origin warehouse.
        /// </summary>
        private void Atualizar_Saldos(object sender)
        {
            // Emptying the lot selector also drops its product reference, so a later product
            // starts from a clean selector.
            if (this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto == null)
            {
                this.myUscPosicao_Estoque_Origem.CALTARIX_Limpar();
                this.myUscPosicao_Estoque_Destino.CALTARIX_Limpar();
                this.myLote_Selecionar.CALTARIX_Limpar();
                this.myLote_Selecionar.CALTARIX_Produto = null;
            }
            else
            {
                // These loads are asynchronous, so the method returns before the balances arrive.
                // Each panel queries with its own warehouse, which is why a change to either
                // picker refreshes both.
                this.myUscPosicao_Estoque_Origem.CALTARIX_Carregar_Async(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto, this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado);
                this.myUscPosicao_Estoque_Destino.CALTARIX_Carregar_Async(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto, this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Almoxarifado);
                // The lot selector is reset and re-pointed only outside serial mode. In serial
                // mode the lot set by Carregar_Por_Numero_Serie has to survive balance refreshes.
                if (!BriveVan.Global.GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie)
                {
                    this.myLote_Selecionar.CALTARIX_Limpar();
                    // Points the selector at the product and at the origin warehouse, the side the
                    // stock leaves from.
                    this.myLote_Selecionar.CALTARIX_Produto = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                    this.myLote_Selecionar.CALTARIX_Almoxarifado = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado;
                }
            }
        }

        /// <summary>
        /// Binds the control to a transaction and refreshes the grid, the indicators and the info
        /// panel. Errors are returned rather than thrown. Changes to "Itens" or "Info" on the
        /// transaction refresh the matching part.
        /// </summary>
        public Exception Carregar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque transacao)
        {
            try
            {
                // The field is assigned first, so a failure later in this method still leaves the
                // new transaction bound.
                this.myTransacao_Estoque = transacao;
                this.myTransacao_Estoque.PropertyChanged += (s, e) =>
                {
                    // Property names are compared as exact strings; any other property change is
                    // ignored.
                    if (e.PropertyName == "Itens")
                        Atualizar_Grid();
                    else if (e.PropertyName == "Info")
                        Atualizar_Info();
                };
                
                // Grid, then indicators, then info. Atualizar_Info runs last so that its lock
                // after processed items overrides the enabling done by
                // Ajustar_Indicadores_Visuais.
                Atualizar_Grid();
                Ajustar_Indicadores_Visuais();
                Atualizar_Info();

                // A null return means success; callers check the returned exception instead of
                // catching one.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void Atualizar_Grid()
        {
            // The item list is rebound and refreshed so a replaced list or changed rows both show
            // up.
            this.gridControl_Itens.DataSource = this.myTransacao_Estoque.Itens.Itens;
            this.gridControl_Itens.RefreshDataSource();
        }

        private void Atualizar_Info()
        {
            // With Quantidade_Itens_Processado at 0 the controls keep their state; at 1 or more
            // the lock below applies.
            this.uscTransacao_Info.Carregar(this.myTransacao_Estoque.Info);
            // Once any item of the transaction has been processed, the product picker and the
            // Add/Remove buttons are locked. Nothing in this control unlocks them again.
            if (this.myTransacao_Estoque.Info.Quantidade_Itens_Processado > 0)
            {
                this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = true;
                this.simpleButton_Adicionar.Enabled = false;
                this.simpleButton_Remover.Enabled = false;
            }
        }
        
        /// <summary>
        /// Enables the product buttons and loads minimum stock, location and origin average cost
        /// for the chosen product. With no product, both warehouses are locked and the inputs are
        /// reset.
        /// </summary>
        private void Ajustar_Indicadores_Visuais()
        {
            // Both buttons follow the picker: enabled with a product, disabled without one.
            this.simpleButton_Detalhes.Enabled = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null;
            this.simpleButton_Adicionar.Enabled = (this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null);

            if (this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null)
            {
                CALTARIX.ConexaoSqlClient objConexao = null;
                try
                {
                    // objConexao starts as null, so the catch can tell whether a connection was
                    // ever created.
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    BriveVan.Objetos.clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    // A product object on the current session and this connection, carrying only
                    // the picker's key before the two attributes are requested.
                    objProduto.Pkey = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey;
                    objProduto.Carregar_Atributo(objProduto, "Estoque_Minimo");
                    objProduto.Carregar_Atributo(objProduto, "Localizacao");
                    this.textEdit_Minimo.EditValue = objProduto.Estoque_Minimo;
                    this.textEdit_Localizacao.EditValue = objProduto.Localizacao;

                    BriveVan.Objetos.clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                    // Only ID and Pkey are copied from the picker's warehouse into a new object
                    // tied to this connection, and Pegar_Custo_Medio runs on it for the product.
                    // The cost therefore reflects the origin warehouse at the moment the product
                    // loaded, because the warehouse handlers call Atualizar_Saldos and not this
                    // method.
                    objAlmoxarifado.ID = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado.ID;
                    objAlmoxarifado.Pkey = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado.Pkey;
                    this.textEdit_Custo.EditValue = objAlmoxarifado.Pegar_Custo_Medio(objProduto);

                    objConexao.Fechar();
                }
                catch
                {
                    // The state check skips Fechar when the connection is not open.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                    // A failed lookup shows -1 and "!ERR!" instead of throwing, so the screen
                    // stays usable. Adicionar is still enabled below.
                    this.textEdit_Minimo.EditValue = -1;
                    this.textEdit_Localizacao.EditValue = "!ERR!";
                }
                
                this.simpleButton_Adicionar.Enabled = true;

                // In serial mode the origin warehouse stays as the serial lookup locked it. Only
                // the destination is reopened.
                if(!BriveVan.Global.GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie)
                    this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.CALTARIX_ReadOnly = false;
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.CALTARIX_ReadOnly = false;
                
            }
            else
            {
                // Both pickers stay locked until a product loads, so warehouses are chosen for a
                // specific product.
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.CALTARIX_ReadOnly = true;
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.CALTARIX_ReadOnly = true;
                this.textEdit_Minimo.EditValue = null;
                this.textEdit_Localizacao.EditValue = null;
                // Clearing the product undoes the serial-mode lock. Quantity goes back to 0 and
                // becomes editable again.
                this.textEdit_Quantidade.EditValue = 0m;
                this.textEdit_Quantidade.ReadOnly = false;
                // Custo is reset to 0m alongside the quantity.
                this.textEdit_Custo.EditValue = 0m;
                this.simpleButton_Adicionar.Enabled = false;
                this.simpleButton_Remover.Enabled = false;
            }
        }

        /// <summary>
        /// Validates the inputs, builds one transfer item from the screen and adds it to the
        /// transaction through a short-lived connection.
        /// </summary>
        private void Adicionar()
        {
            // A failed rule returns at once, without touching the transaction.
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // The warehouses are compared by ID before any connection is opened. Both pickers
            // start on the branch's default warehouse, so an add is refused until one of them is
            // changed.
            if (this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado.ID == this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Almoxarifado.ID)
            {
                // Example: origin ID 5 and destination ID 5 show this warning and add nothing,
                // while 5 and 7 pass. IDs are compared rather than object references, so two
                // separate objects for the same warehouse still count as equal.
                Util.Mensagem.Exibir_Aviso("O almoxarifado de origem e destino não podem ser os mesmos.");
                return;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Built on the current session with no connection of its own; the item list
                // supplies one further down.
                BriveVan.Objetos.clsTransacao_Estoque_Item itm = new clsTransacao_Estoque_Item(Util.Sessao.Sessao_Atual);

                // With no lot control hosted, or with no lot chosen, the item carries an empty lot
                // number and DateTime.MinValue as its validity.
                if (this.xtraUserControl_Lote.Controls.Count == 0)
                {
                    itm.Lote_Numero = String.Empty;
                    itm.Lote_Validade = DateTime.MinValue;
                }
                else if (this.xtraUserControl_Lote.Controls[0] is BriveVan.Componentes.Filtros.CALTARIXFiltro_Lotes)
                {
                    // A null CALTARIX_Lote means no lot was chosen in the selector.
                    if (this.myLote_Selecionar.CALTARIX_Lote != null)
                    {
                        itm.Lote_Numero = this.myLote_Selecionar.CALTARIX_Lote.Numero;
                        itm.Lote_Validade = this.myLote_Selecionar.CALTARIX_Lote.Validade;
                    }
                    else
                    {
                        itm.Lote_Numero = String.Empty;
                        itm.Lote_Validade = DateTime.MinValue;
                    }
                }

                // The item is built as a transfer between the two warehouses. Date and cost are not taken from the screen, so
                // the average cost in textEdit_Custo is for display only.
                itm.Tipo = BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Transferencia_Entre_Almoxarifados;
                itm.Data_Transacao = DateTime.MinValue;
                // Validation has already required a positive quantity.
                itm.Quantidade = Convert.ToDecimal(this.textEdit_Quantidade.EditValue);
                itm.Custo = decimal.MinValue;
                // Text is trimmed, and the editor caps Documento at 20 characters.
                itm.Documento = this.textEdit_Documento.Text.Trim();
                itm.Observacoes = this.textEdit_Observacoes.Text.Trim();
                // Links the item to the same transaction whose items the grid lists.
                itm.Transacao_Estoque = this.myTransacao_Estoque.Transacao;
                itm.Almoxarifado_Origem = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado;
                itm.Almoxarifado_Destino = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Almoxarifado;
                // The product comes from the picker, which validation has already required to be
                // filled.
                itm.Produto = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The list gets a connection only for the duration of Adicionar_Item. The finally
                // block clears it again if anything throws in between.
                myTransacao_Estoque.Itens.Conexao = objConexao;
                // Adicionar_Item reports failure by returning an exception, not by throwing.
                Exception ex = myTransacao_Estoque.Itens.Adicionar_Item(itm);
                myTransacao_Estoque.Itens.Conexao = null;
                // Items are reloaded only when the add succeeded.
                if (ex == null)
                    myTransacao_Estoque.Recarregar_Itens(objConexao);
                else
                    Util.Erros.Processar_Erro(ex);

                // Closed here on the normal path; if anything throws first, the catch closes it
                // instead.
                objConexao.Fechar();

                if (this.checkEdit_Limpar.Checked)
                {
                    this.textEdit_Documento.Text = String.Empty;
                    this.textEdit_Observacoes.Text = String.Empty;
                }
                // The product picker is cleared after every attempt, successful or not. Documento
                // and Observações are cleared only when the check box asks for it.
                this.caltarixFiltro_Produto_Persistencia_Single.Limpar();
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                myTransacao_Estoque.Itens.Conexao = null;
            }
            
        }   

        /// <summary>
        /// Deletes the focused item after confirmation. Errors from Excluir and unexpected
        /// exceptions are both routed to the error handler.
        /// </summary>
        private void Remover()
        {
            // No data row is focused, so there is nothing to delete.
            if (this.gridView_Itens.FocusedRowHandle < 0)
                return;

            // Declining exits before the busy state begins, so there is nothing to undo.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexao  = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The focused row handle is a view position. It is mapped to the data-source index
                // so sorting or filtering in the grid cannot make it delete a different item.
                var itemIndex = this.gridView_Itens.GetDataSourceRowIndex(this.gridView_Itens.FocusedRowHandle);
                // The connection is set on the item itself before Excluir is called.
                this.myTransacao_Estoque.Itens.Itens[itemIndex].Conexao = objConexao;
                Exception ex = this.myTransacao_Estoque.Itens.Itens[itemIndex].Excluir();
                objConexao.Fechar();
                // The busy state ends before any error dialog, so the message is not shown under
                // the wait indicator.
                Util.Trabalho.Descansar();
                if (ex != null)
                    Util.Erros.Processar_Erro(ex);
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // The busy state ends on this path too, before the error handler runs.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Resolves a serial number into product, warehouse and lot, and fills the lookup args in
        /// place. Returns the error instead of throwing so the caller can clear the picker.
        /// </summary>
        private Exception Carregar_Por_Numero_Serie(ref BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs evtArgs)
        {
            // Starts as null so the catch can tell whether a connection was opened.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Item1 carries an error, and when it is set nothing else is touched. Otherwise
                // Item2 is the product key, Item3 the code, Item4 the description, Item5 the
                // warehouse key and Item7 the lot number.
                var res = BriveVan.Negocios.Estoque.Consultas.Localizar_Numero_de_Serie(objConexao, evtArgs.Codigo);
                if (res.Item1 != null)
                    return res.Item1;

                // From here on, Codigo holds the product code instead of the serial.
                evtArgs.Codigo = res.Item3;
                evtArgs.Descricao = res.Item4;
                evtArgs.Chave_Primaria = res.Item2;

                BriveVan.Objetos.clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                // The warehouse is identified by the key returned from the lookup and loaded on
                // this connection.
                objAlmoxarifado.Pkey = res.Item5;
                objAlmoxarifado.Carregar();
                // Conexao is cleared after loading because the connection is closed at the end of
                // this method.
                objAlmoxarifado.Conexao = null;
                // A serial number fixes where the unit sits. The origin warehouse is forced to it
                // and locked, and the quantity is fixed at 1 and made read-only.
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado = objAlmoxarifado;
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.CALTARIX_ReadOnly = true;
                // The quantity is set as the integer 1; Adicionar converts it with
                // Convert.ToDecimal.
                this.textEdit_Quantidade.EditValue = 1;
                this.textEdit_Quantidade.ReadOnly = true;
                BriveVan.Objetos.clsLote objLote = new clsLote(Util.Sessao.Sessao_Atual, objConexao);
                // This product object only carries the key the lot lookup needs, so it is built
                // without a session.
                objLote.Produto = new clsProduto(null);
                objLote.Produto.Pkey = res.Item2;
                // The lot is found by product key plus lot number, both taken from the serial
                // lookup.
                objLote.Numero = res.Item7;
                objLote.Carregar();
                objLote.Conexao = null;
                // The lot selector shows the serial's lot and is locked, so Atualizar_Saldos must
                // not reset it in serial mode.
                this.myLote_Selecionar.CALTARIX_Carregar(objLote, objAlmoxarifado);
                this.myLote_Selecionar.CALTARIX_ReadOnly(true);

                objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // The error is returned, not thrown; the caller reports it and clears the picker.
                return ex;
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then defers to the base class.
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
        /// Designer-generated setup of every control, the grid columns and the layout; it must run
        /// before Inicializar_Componentes. Grid columns bind by FieldName to the GridCol_
        /// properties of the listed items, and GridCol_Erro appears as a preview line under each
        /// row. The Tipo, ID and Kardex origin columns are not made visible. Both warehouse pickers
        /// are created with CALTARIX_Permitir_Opcao_Todos set to true, which
        /// Inicializar_Componentes turns off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTransacao_Estoque_Transferencia));
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Limpar = new DevExpress.XtraEditors.CheckEdit();
            this.xtraUserControl_Saldos_Destino = new DevExpress.XtraEditors.XtraUserControl();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Lote = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Custo = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover_Pendentes = new DevExpress.XtraEditors.SimpleButton();
            this.uscTransacao_Info = new uscTransacao_Info();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraUserControl_Saldos_Origem = new DevExpress.XtraEditors.XtraUserControl();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Localizacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Minimo = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Limpar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Minimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Limpar);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Saldos_Destino);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Lote);
            this.layoutControl1.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_Custo);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Saldos_Origem);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem);
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl1.Controls.Add(this.textEdit_Localizacao);
            this.layoutControl1.Controls.Add(this.textEdit_Minimo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(230, 327, 650, 511);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1052, 612);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Limpar
            // 
            this.checkEdit_Limpar.EditValue = true;
            this.checkEdit_Limpar.Location = new System.Drawing.Point(724, 201);
            this.checkEdit_Limpar.Name = "checkEdit_Limpar";
            this.checkEdit_Limpar.Properties.Caption = "Limpar documento e observações ao adicionar";
            this.checkEdit_Limpar.Size = new System.Drawing.Size(244, 20);
            this.checkEdit_Limpar.StyleController = this.layoutControl1;
            this.checkEdit_Limpar.TabIndex = 65;
            // 
            // xtraUserControl_Saldos_Destino
            // 
            this.xtraUserControl_Saldos_Destino.Location = new System.Drawing.Point(228, 91);
            this.xtraUserControl_Saldos_Destino.Name = "xtraUserControl_Saldos_Destino";
            this.xtraUserControl_Saldos_Destino.Size = new System.Drawing.Size(822, 43);
            this.xtraUserControl_Saldos_Destino.TabIndex = 64;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Location = new System.Drawing.Point(2, 109);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.Size = new System.Drawing.Size(222, 25);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino.TabIndex = 63;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(2, 156);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 62;
            // 
            // xtraUserControl_Lote
            // 
            this.xtraUserControl_Lote.Location = new System.Drawing.Point(207, 138);
            this.xtraUserControl_Lote.Name = "xtraUserControl_Lote";
            this.xtraUserControl_Lote.Size = new System.Drawing.Size(316, 41);
            this.xtraUserControl_Lote.TabIndex = 61;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(172, 201);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Size = new System.Drawing.Size(548, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl1;
            this.textEdit_Observacoes.TabIndex = 60;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(2, 201);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Documento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Documento.Properties.MaxLength = 20;
            this.textEdit_Documento.Size = new System.Drawing.Size(166, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 59;
            // 
            // textEdit_Custo
            // 
            this.textEdit_Custo.Location = new System.Drawing.Point(106, 156);
            this.textEdit_Custo.Name = "textEdit_Custo";
            this.textEdit_Custo.Properties.ReadOnly = true;
            this.textEdit_Custo.Size = new System.Drawing.Size(97, 20);
            this.textEdit_Custo.StyleController = this.layoutControl1;
            this.textEdit_Custo.TabIndex = 56;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 225);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(950, 385);
            this.gridControl_Itens.TabIndex = 53;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn8,
            this.gridColumn15,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn14,
            this.gridColumn13,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowPreview = true;
            this.gridView_Itens.PreviewFieldName = "GridCol_Erro";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Tipo";
            this.gridColumn4.FieldName = "GridCol_Tipo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Origem";
            this.gridColumn8.FieldName = "GridCol_Almoxarifado_Origem";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 160;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Destino";
            this.gridColumn15.FieldName = "GridCol_Almoxarifado_Destino";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            this.gridColumn15.Width = 160;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "GridCol_Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "GridCol_Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "GridCol_UN";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 55;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Quantidade";
            this.gridColumn5.DisplayFormat.FormatString = "{0:G29}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "GridCol_Quantidade";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Custo";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "GridCol_Custo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 95;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Data";
            this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "GridCol_Data";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 90;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Documento";
            this.gridColumn9.FieldName = "GridCol_Documento";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 90;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Lote";
            this.gridColumn14.FieldName = "GridCol_Lote";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 9;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "Validade";
            this.gridColumn13.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn13.FieldName = "GridCol_Validade";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 10;
            this.gridColumn13.Width = 90;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Observações";
            this.gridColumn10.FieldName = "GridCol_Observacoes";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 11;
            this.gridColumn10.Width = 250;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "ID";
            this.gridColumn11.FieldName = "GridCol_ID";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "GridCol_Kardex_Origem_ID";
            this.gridColumn12.FieldName = "GridCol_Kardex_Origem_ID";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Remover_Pendentes);
            this.panelControl1.Controls.Add(this.uscTransacao_Info);
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(956, 225);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(94, 385);
            this.panelControl1.TabIndex = 52;
            // 
            // simpleButton_Remover_Pendentes
            // 
            this.simpleButton_Remover_Pendentes.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Remover_Pendentes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Remover_Pendentes.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover_Pendentes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover_Pendentes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover_Pendentes.ImageOptions.SvgImage")));
            this.simpleButton_Remover_Pendentes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover_Pendentes.Location = new System.Drawing.Point(0, 78);
            this.simpleButton_Remover_Pendentes.Name = "simpleButton_Remover_Pendentes";
            this.simpleButton_Remover_Pendentes.Size = new System.Drawing.Size(94, 39);
            this.simpleButton_Remover_Pendentes.TabIndex = 3;
            this.simpleButton_Remover_Pendentes.Text = "Remover Pendentes";
            // 
            // uscTransacao_Info
            // 
            this.uscTransacao_Info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uscTransacao_Info.Location = new System.Drawing.Point(0, 195);
            this.uscTransacao_Info.Name = "uscTransacao_Info";
            this.uscTransacao_Info.Size = new System.Drawing.Size(94, 190);
            this.uscTransacao_Info.TabIndex = 2;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Location = new System.Drawing.Point(0, 39);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(94, 39);
            this.simpleButton_Remover.TabIndex = 1;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(94, 39);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // xtraUserControl_Saldos_Origem
            // 
            this.xtraUserControl_Saldos_Origem.Location = new System.Drawing.Point(228, 44);
            this.xtraUserControl_Saldos_Origem.Name = "xtraUserControl_Saldos_Origem";
            this.xtraUserControl_Saldos_Origem.Size = new System.Drawing.Size(822, 43);
            this.xtraUserControl_Saldos_Origem.TabIndex = 48;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Location = new System.Drawing.Point(2, 62);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.Size = new System.Drawing.Size(222, 25);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem.TabIndex = 47;
            // 
            // simpleButton_Detalhes
            // 
            this.simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage")));
            this.simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Detalhes.Location = new System.Drawing.Point(743, 2);
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.Size = new System.Drawing.Size(83, 38);
            this.simpleButton_Detalhes.StyleController = this.layoutControl1;
            this.simpleButton_Detalhes.TabIndex = 29;
            this.simpleButton_Detalhes.Text = "Detalhes";
            // 
            // textEdit_Localizacao
            // 
            this.textEdit_Localizacao.Location = new System.Drawing.Point(912, 20);
            this.textEdit_Localizacao.Name = "textEdit_Localizacao";
            this.textEdit_Localizacao.Properties.ReadOnly = true;
            this.textEdit_Localizacao.Size = new System.Drawing.Size(138, 20);
            this.textEdit_Localizacao.StyleController = this.layoutControl1;
            this.textEdit_Localizacao.TabIndex = 28;
            // 
            // textEdit_Minimo
            // 
            this.textEdit_Minimo.Location = new System.Drawing.Point(830, 20);
            this.textEdit_Minimo.Name = "textEdit_Minimo";
            this.textEdit_Minimo.Properties.ReadOnly = true;
            this.textEdit_Minimo.Size = new System.Drawing.Size(78, 20);
            this.textEdit_Minimo.StyleController = this.layoutControl1;
            this.textEdit_Minimo.TabIndex = 27;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(2, 15);
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            this.caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(737, 25);
            this.caltarixFiltro_Produto_Persistencia_Single.TabIndex = 26;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem11,
            this.emptySpaceItem1,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem13,
            this.layoutControlItem20,
            this.layoutControlItem7,
            this.layoutControlItem12,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1052, 612);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.panelControl1;
            this.layoutControlItem10.Location = new System.Drawing.Point(954, 223);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(98, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(98, 5);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(98, 389);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem5.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Origem;
            this.layoutControlItem5.CustomizationFormText = "Almoxarifado de Origem:";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(226, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(226, 42);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(226, 47);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Almoxarifado de Origem:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.xtraUserControl_Saldos_Origem;
            this.layoutControlItem6.Location = new System.Drawing.Point(226, 42);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 47);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(5, 47);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(826, 47);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(741, 42);
            this.layoutControlItem1.Text = "Ajustar o Item:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton_Detalhes;
            this.layoutControlItem4.Location = new System.Drawing.Point(741, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(87, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(87, 1);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(87, 42);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Minimo;
            this.layoutControlItem2.Location = new System.Drawing.Point(828, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(82, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(82, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(82, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Qtde Mínima:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Localizacao;
            this.layoutControlItem3.Location = new System.Drawing.Point(910, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(142, 42);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(142, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(142, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Localização:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.gridControl_Itens;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 223);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(954, 389);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(970, 136);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(82, 87);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Custo;
            this.layoutControlItem14.Location = new System.Drawing.Point(104, 136);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(101, 0);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(101, 42);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(101, 45);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Custo:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_Documento;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 181);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(170, 42);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(170, 42);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(170, 42);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Documento:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_Observacoes;
            this.layoutControlItem18.Location = new System.Drawing.Point(170, 181);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(552, 42);
            this.layoutControlItem18.Text = "Observações na Ficha Kardex:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(147, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEdit_Quantidade;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(104, 45);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "Quantidade:";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem13.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem13.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Destino;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 89);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(226, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(226, 42);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(226, 47);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Almoxarifado de Destino:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(142, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.xtraUserControl_Saldos_Destino;
            this.layoutControlItem20.Location = new System.Drawing.Point(226, 89);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(0, 47);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(5, 47);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(826, 47);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_Limpar;
            this.layoutControlItem7.Location = new System.Drawing.Point(722, 199);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.xtraUserControl_Lote;
            this.layoutControlItem12.Location = new System.Drawing.Point(205, 136);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(320, 0);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(320, 45);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(320, 45);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(525, 136);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(445, 45);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(722, 181);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(248, 18);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // uscTransacao_Estoque_Transferencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTransacao_Estoque_Transferencia";
            this.Size = new System.Drawing.Size(1052, 612);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Limpar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Minimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
