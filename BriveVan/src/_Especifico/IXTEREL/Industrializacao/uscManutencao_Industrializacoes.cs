/*
 * Lists industrialization jobs returned by a stored procedure, filtered by period, supplier,
 * product, status and job number, and offers ribbon actions on them. The constructor wires the
 * grid and filter events. The host then calls Carregar to set up the grid and the default filters,
 * and Criar_Ribbon to build the buttons; the grid stays empty until a refresh or an action loads
 * it. Gerenciar_Ribbon enables the job buttons from the focused row's status. Job and lot actions
 * run through _Executar and _Executar_Lote, which open a connection, run an operation that returns
 * an Exception or null, and report any error; on success the grid reloads and refocuses the job.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    /// <summary>
    /// Hides the control from the Visual Studio toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Industrializacoes : UserControl
    {
        /// <summary>
        /// Guid.Parse reads this in Inicializar_Componentes; a value it cannot parse would throw
        /// there, before Carregar sets its flag.
        /// </summary>
        private const String myGrid_Layout_ID = "6d3f1b0e-9a47-4c2e-8f55-2b7e0c9a4d11";
        /// <summary>
        /// Taken from the page passed to Criar_Ribbon. Every button lookup by name in
        /// Gerenciar_Ribbon goes through it.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Only Carregar reads or writes this flag.
        /// </summary>
        private Boolean myCarregado;

        /// <summary>
        /// Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Raises the refresh and clear events wired in the constructor, and holds the five filter
        /// groups in its inner panel.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl_Periodo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Data;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.GroupControl groupControl_Fornecedor;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
        private DevExpress.XtraEditors.GroupControl groupControl_Produto;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto;
        private DevExpress.XtraEditors.GroupControl groupControl_Status;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Status;
        private DevExpress.XtraEditors.GroupControl groupControl_Documento;
        /// <summary>
        /// Limited to 10 characters by MaxLength in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Processos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Processos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Previsao_Retorno;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedidos_Venda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Remessa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Retorno;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Status;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Prevista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Retornada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Cancelada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Previsto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_Retorno;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
        /// <summary>
        /// Bound to indu_pkey. It is not made visible and is kept out of the column chooser;
        /// ID_Focado and the refocus loop read this field by name.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        /// <summary>
        /// Bound to indu_stat and hidden the same way as the ID column. Status_Focado turns this
        /// number into an eStatus.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Status_Numero;

        /// <summary>
        /// Only wires events. Grid options, filter defaults and the ribbon are set up later by
        /// Carregar and Criar_Ribbon.
        /// </summary>
        public uscManutencao_Industrializacoes()
        {
            this.InitializeComponent();
            // The refresh event uses the overload without an ID, so a refresh never refocuses a
            // particular job.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { this.Atualizar_Grid(); };
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { this.Limpar_Filtros(); };
            // A double-click bypasses the ribbon, so Abrir_Detalhes checks for a focused job
            // itself.
            this.gridView_Processos.DoubleClick += (s, e) => { this.Abrir_Detalhes(); };
            // Filtering can move the focus to another row or to none, so the ribbon is
            // re-evaluated on both events.
            this.gridView_Processos.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Processos.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Called by the host; safe to call repeatedly once a first call has succeeded.
        /// </summary>
        public void Carregar()
        {
            // The flag is set only after initialisation returns. If initialisation throws, the
            // next call tries again; after a successful run, later calls do nothing.
            if (!this.myCarregado)
            {
                this.Inicializar_Componentes();
            }

            this.myCarregado = true;
        }

        /// <summary>
        /// Sets up the grid's options panel, the view's look and the default filters. The options
        /// panel shows only the columns, expand, collapse, export and print buttons.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Links the options panel to this grid view, so its buttons and the saved layouts act
            // on it.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Processos;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Saved grid layouts are looked up under this GUID together with the logged user, so
            // the constant must stay stable.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Makes the view read-only and turns on the check column, the auto filter row, the
            // search panel and the footer. Gerar_Lote and Retirar_Lote ask the user to mark rows
            // in this check column.
            this.gridView_Processos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            });

            // The grid is not loaded here. It fills on the filter container's refresh event or
            // after an action.
            this.Limpar_Filtros();
            // Returns at once unless Criar_Ribbon has already run, because myRibbonControl is
            // still null before that.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Resets all five filters to their defaults. It does not reload the grid; the user
        /// refreshes to apply them.
        /// </summary>
        private void Limpar_Filtros()
        {
            DateTime dtHoje = DateTime.Today;
            // The default period runs from the first of the current month to today; on the 17th it
            // covers the 1st to the 17th.
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new DateTime(dtHoje.Year, dtHoje.Month, 1);
            this.caltarixPeriodo.CALTARIX_Data_Final = dtHoje;
            // Value 1 is the Emissão item.
            this.radioGroup_Tipo_Data.EditValue = 1;
            // A null supplier or product makes Atualizar_Grid send DBNull for that filter.
            this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Produto.CALTARIX_Produto = null;
            this.comboBoxEdit_Status.SelectedIndex = 0;
            this.textEdit_Documento.Text = String.Empty;
        }

        /// <summary>
        /// Passes an empty ID, so the refocus loop is skipped.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(String.Empty);
        }

        /// <summary>
        /// Sends every filter as a procedure parameter, binds the first result table, and then
        /// refocuses the job with the given ID if one is passed. It reports errors itself and does
        /// not rethrow, so callers cannot tell whether the load worked.
        /// </summary>
        private void Atualizar_Grid(String sID_Selecionar)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // Puts the grid into its busy state; the finally block ends it.
                ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Processos);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Parameters are added in the order below, each one either a filter value or
                // DBNull.
                Stored_Procedure SP = new Stored_Procedure("sp_IXTEREL_uscManutencao_Industrializacoes_Atualizar_Grid");

                // Values 1, 2 and 3 come from the radio items Emissão, Remessa and Retorno and
                // choose which date the period applies to. A null selection falls back to 1.
                SP.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(this.radioGroup_Tipo_Data.EditValue ?? 1));

                // When the period is not filled, both bounds go as null together, never just one
                // of them.
                if (this.caltarixPeriodo.CALTARIX_Data_Preenchida)
                {
                    SP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Inicial);
                    SP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Final);
                }
                else
                {
                    SP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    SP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // The supplier filter contributes its ID, sent as a Char key.
                if (this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor != null)
                {
                    SP.Adicionar_Parametro("@indu_dist_fkey", SqlDbType.Char, this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor.ID);
                }
                else
                {
                    SP.Adicionar_Parametro("@indu_dist_fkey", SqlDbType.Char, DBNull.Value);
                }

                // The product filter contributes its Pkey, sent as a Char key.
                if (this.caltarixFiltro_Produto.CALTARIX_Produto != null)
                {
                    SP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.caltarixFiltro_Produto.CALTARIX_Produto.Pkey);
                }
                else
                {
                    SP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value);
                }

                // Indexes 1 to 4 go as they stand, so picking "Retorno Pendente" (index 2) sends
                // 2. Index 0 and no selection (-1) both send null.
                if (this.comboBoxEdit_Status.SelectedIndex > 0)
                {
                    SP.Adicionar_Parametro("@indu_stat", SqlDbType.TinyInt, this.comboBoxEdit_Status.SelectedIndex);
                }
                else
                {
                    SP.Adicionar_Parametro("@indu_stat", SqlDbType.TinyInt, DBNull.Value);
                }

                if (!String.IsNullOrWhiteSpace(this.textEdit_Documento.Text))
                {
                    // Surrounding spaces are dropped, and an all-blank entry sends null instead.
                    // The editor caps the entry at 10 characters.
                    SP.Adicionar_Parametro("@indu_docu_numb", SqlDbType.VarChar, this.textEdit_Documento.Text.Trim());
                }
                else
                {
                    SP.Adicionar_Parametro("@indu_docu_numb", SqlDbType.VarChar, DBNull.Value);
                }

                // Runs the procedure; its tables are then read from SP.Retorno_DataSet.
                objConexao.Carregar_Stored_Procedure(SP);

                // The first result table is bound as it comes. The code reads its indu_pkey,
                // indu_stat, indu_docu_numb and indu_lote columns, so the procedure must keep
                // returning them.
                this.gridControl_Processos.DataSource = SP.Retorno_DataSet.Tables[0];
                // Resizes the columns to the new content on each load.
                this.gridView_Processos.BestFitColumns();

                //- Recoloca o foco na linha lembrada, apos regravar ou reprocessar
                if (!String.IsNullOrWhiteSpace(sID_Selecionar))
                {
                    // Walks row handles 0 to RowCount - 1 and focuses the first row whose
                    // indu_pkey matches, ignoring case. With no match, the focus stays where the
                    // reload left it.
                    for (Int32 i = 0; i < this.gridView_Processos.RowCount; i++)
                    {
                        if (this.gridView_Processos.GetRowCellValue(i, "indu_pkey").ToString().ToUpper() == sID_Selecionar.ToUpper())
                        {
                            // Setting the handle raises FocusedRowChanged, which runs
                            // Gerenciar_Ribbon for the refocused row.
                            this.gridView_Processos.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Processos);
                // The error goes to the shared handler, and the grid keeps whatever data source it
                // had before.
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                // This runs on every path, so the busy state always ends and the connection is
                // closed whenever it was opened.
                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Processos);

                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Only an open connection is closed; one that never opened is left alone.
                    objConexao.Fechar();
                }
            }

            // This also runs after a failed load, so the buttons follow whatever rows the grid
            // still holds.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Primary key of the focused job, read from the indu_pkey field; the actions use an empty
        /// result to mean no job is focused.
        /// </summary>
        private String ID_Focado
        {
            get
            {
                // Negative handles mean no data row is focused, which includes the auto filter row
                // shown in this grid. They yield an empty ID, so every action that needs a job
                // returns early.
                if (this.gridView_Processos.FocusedRowHandle < 0)
                {
                    return String.Empty;
                }

                Object oValor = this.gridView_Processos.GetFocusedRowCellValue("indu_pkey");

                // A DBNull cell also gives an empty string through ToString.
                return oValor == null ? String.Empty : oValor.ToString();
            }
        }

        /// <summary>
        /// Status of the focused job, or null when no data row is focused or its status is empty.
        /// </summary>
        private clsIndustrializacao.eStatus? Status_Focado
        {
            get
            {
                if (this.gridView_Processos.FocusedRowHandle < 0)
                {
                    return null;
                }

                Object oValor = this.gridView_Processos.GetFocusedRowCellValue("indu_stat");
                // A row without a status gives null, and Gerenciar_Ribbon then disables every
                // job-specific button.
                if (oValor == null || oValor == DBNull.Value)
                {
                    return null;
                }

                // The number is cast without a range check. A value outside eStatus still casts,
                // matches none of the checks in Gerenciar_Ribbon, and leaves only Detalhes
                // enabled.
                return (clsIndustrializacao.eStatus)Convert.ToInt32(oValor);
            }
        }

        /// <summary>
        /// Builds five ribbon groups on the given page and links each button to a method here. It
        /// then sets the first enabled state of the buttons.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored first, so the Gerenciar_Ribbon call at the end can find the buttons.
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Principal_Navegacao = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal_Navegacao.Tag = "##";

            objRibbonPageGroup_Principal_Navegacao.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => { this.Abrir_Novo(); };
            objRibbonPageGroup_Principal_Navegacao.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => { this.Abrir_Detalhes(); };
            objRibbonPageGroup_Principal_Navegacao.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => { this.Excluir(); };

            RibbonPageGroup objRibbonPageGroup_Processo = objRibbonPage.CALTARIX_Criar_Grupo("Processo", "ribbonPageGroup_Processo");
            objRibbonPageGroup_Processo.Tag = "##";

            // Gerenciar_Ribbon looks up the names given here ("barButtonItem_Enviar" and the
            // others in this group). A rename must be made in both places.
            objRibbonPageGroup_Processo.CALTARIX_Criar_Botao("Enviar", "barButtonItem_Enviar", Icones_16.Seta_Direita, Icones_32.Seta_Direita).ItemClick += (s, e) => { this.Enviar(); };
            objRibbonPageGroup_Processo.CALTARIX_Criar_Botao("Retornar", "barButtonItem_Retornar", Icones_16.Seta_Esquerda, Icones_32.Seta_Esquerda).ItemClick += (s, e) => { this.Retornar(); };
            objRibbonPageGroup_Processo.CALTARIX_Criar_Botao("Cancelar\r\nRemessa", "barButtonItem_Cancelar", Icones_16.Cancelar, Icones_32.Cancelar).ItemClick += (s, e) => { this.Cancelar(); };

            RibbonPageGroup objRibbonPageGroup_Lote = objRibbonPage.CALTARIX_Criar_Grupo("Lote", "ribbonPageGroup_Lote");
            objRibbonPageGroup_Lote.Tag = "##";

            // Gerenciar_Ribbon never touches the lot buttons, so they stay enabled; they act on
            // marked rows rather than the focused one.
            objRibbonPageGroup_Lote.CALTARIX_Criar_Botao("Gerar\r\nLote", "barButtonItem_Gerar_Lote", Icones_16.Pasta_Adicionar, Icones_32.Pasta_Adicionar).ItemClick += (s, e) => { this.Gerar_Lote(); };
            objRibbonPageGroup_Lote.CALTARIX_Criar_Botao("Retirar\r\ndo Lote", "barButtonItem_Retirar_Lote", Icones_16.Pasta_Remover, Icones_32.Pasta_Remover).ItemClick += (s, e) => { this.Retirar_Lote(); };
            objRibbonPageGroup_Lote.CALTARIX_Criar_Botao("Imprimir\r\nLote", "barButtonItem_Imprimir_Lote", Icones_16.Impressao_Visualizar, Icones_32.Impressao_Visualizar).ItemClick += (s, e) => { this.Imprimir_Lote(); };

            RibbonPageGroup objRibbonPageGroup_Pedidos = objRibbonPage.CALTARIX_Criar_Grupo("Pedidos de Venda", "ribbonPageGroup_Pedidos");
            objRibbonPageGroup_Pedidos.Tag = "##";

            // Opens the sales-order dialog, whose result may add a new job to the grid.
            objRibbonPageGroup_Pedidos.CALTARIX_Criar_Botao("Industrializar\r\nPedidos", "barButtonItem_Pedidos", Icones_16.Lista_1, Icones_32.Lista_1).ItemClick += (s, e) => { this.Abrir_Pedidos(); };

            RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            // Closes the form that hosts this control.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { this.ParentForm.Close(); };

            // Sets the buttons for whatever row is focused at the moment the ribbon is built.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Enables the Detalhes, Excluir, Enviar, Retornar and Cancelar buttons from the focused
        /// row's status.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Focus and filter events can fire before Criar_Ribbon has run. They are ignored until
            // the ribbon exists, and Criar_Ribbon calls this method once its buttons are created.
            if (this.myRibbonControl == null)
            {
                return;
            }

            // Comparing a null status with any eStatus value yields false, so with no job focused
            // all the buttons below end up disabled.
            clsIndustrializacao.eStatus? eStatus_Focado = this.Status_Focado;
            Boolean bProcesso_Focado = eStatus_Focado.HasValue;

            // Detalhes needs only some status; it does not depend on which one.
            this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = bProcesso_Focado;
            // Delete and send are offered only while the job is Envio_Pendente, and return and
            // cancel only while it is Retorno_Pendente. Excluir, Enviar, Retornar and Cancelar
            // rely on this enabled state and do not read the status again.
            this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = eStatus_Focado == clsIndustrializacao.eStatus.Envio_Pendente;
            // For example, a focused job in Envio_Pendente gets Detalhes, Excluir and Enviar
            // enabled, while Retornar and Cancelar stay disabled.
            this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Enviar").Enabled = eStatus_Focado == clsIndustrializacao.eStatus.Envio_Pendente;
            this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Retornar").Enabled = eStatus_Focado == clsIndustrializacao.eStatus.Retorno_Pendente;
            this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = eStatus_Focado == clsIndustrializacao.eStatus.Retorno_Pendente;
        }

        private void Abrir_Novo()
        {
            // An empty ID opens the form to create a job; Abrir_Detalhes opens the same form with
            // an existing ID.
            frmIndustrializacao objForm = new frmIndustrializacao(String.Empty);
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Focuses the ID the dialog saved. A cancelled dialog leaves the grid as it is.
                this.Atualizar_Grid(objForm.ID_Gravado);
            }
        }

        //- Monta o lote a partir dos processos marcados no checkbox da grid
        private void Gerar_Lote()
        {
            // Keys come from the grid helper with its second argument set to true; an empty list
            // stops with a warning before anything is asked.
            List<String> listProcessos = this.gridView_Processos.CALTARIX_Pegar_Chaves("indu_pkey", true);
            if (listProcessos.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque no checkbox da lista os processos que vão formar o lote.");
                return;
            }

            // With three rows marked, the question reads "...com os 3 processos marcados?". Any
            // answer other than Yes stops here.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format("Confirma a geração de um lote com os {0} processos marcados?", listProcessos.Count)) != DialogResult.Yes)
            {
                return;
            }

            // Gerar writes iLote through the lambda, and it is read only after the operation
            // succeeded.
            Int32 iLote = 0;
            // Gerar returns an error or null; _Executar_Lote reports any error itself.
            if (!this._Executar_Lote(objLote => objLote.Gerar(listProcessos, out iLote)))
            {
                return;
            }

            // The lot is padded to five digits like the Lote column, so lot 42 shows as 00042.
            Util.Mensagem.Exibir_Informacao(String.Format("Lote {0:00000} gerado com {1} processos.", iLote, listProcessos.Count));
            // Marks are cleared only after success; on failure they stay so the same jobs can be
            // tried again. The reload keeps the focused job.
            this.gridView_Processos.ClearSelection();
            // ID_Focado is read before the reload so the same job gets focus again afterwards.
            this.Atualizar_Grid(this.ID_Focado);
        }

        //- Retira do lote os processos marcados no checkbox da grid
        private void Retirar_Lote()
        {
            // Same key lookup as in Gerar_Lote; only the warning text differs.
            List<String> listProcessos = this.gridView_Processos.CALTARIX_Pegar_Chaves("indu_pkey", true);
            if (listProcessos.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque no checkbox da lista os processos que vão sair do lote.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format("Confirma a retirada dos {0} processos marcados do lote em que estão?", listProcessos.Count)) != DialogResult.Yes)
            {
                return;
            }

            // Retirar receives the same key list shown in the confirmation.
            if (!this._Executar_Lote(objLote => objLote.Retirar(listProcessos)))
            {
                return;
            }

            // As in Gerar_Lote, the marks go only after a successful removal.
            this.gridView_Processos.ClearSelection();
            this.Atualizar_Grid(this.ID_Focado);
        }

        /// <summary>
        /// Collects lot numbers from the grid and shows one report covering all of them.
        /// </summary>
        private void Imprimir_Lote()
        {
            List<Int32> listLotes = new List<Int32>();
            // Lot numbers are read from the rows this call returns. Blank and non-numeric values
            // are skipped and repeated lots are kept once, so lots 3, 3, 7 and a blank give "3,7".
            foreach (String sLote in this.gridView_Processos.CALTARIX_Pegar_Chaves("indu_lote", false))
            {
                Int32 iLote;
                if (Int32.TryParse(sLote, out iLote) && !listLotes.Contains(iLote))
                {
                    listLotes.Add(iLote);
                }
            }

            // When no row yields a number, the report is not opened.
            if (listLotes.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("O processo escolhido não está em nenhum lote. Gere o lote antes de imprimir.");
                return;
            }

            try
            {
                // Starts the busy indicator that the finally block ends.
                Util.Trabalho.Iniciar(true);

                CALTARIXCrystalReports rptImpressao = new CALTARIXCrystalReports();

                // The report receives all the lots as one comma-separated string.
                rptImpressao.CALTARIX_Adicionar_Parametro("@Lotes", String.Join(",", listLotes));

                // Errors come back as a returned Exception rather than being thrown, so both paths
                // are handled.
                Exception erro = rptImpressao.CALTARIX_Renderizar_e_Exibir("IXTEREL_Industrializacao_Lote.rpt", "");
                if (erro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                    // Returning here still runs the finally block.
                    return;
                }
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        //- Conecta e roda no lote uma operacao que devolve o erro, ou nulo em caso de sucesso
        private Boolean _Executar_Lote(Func<clsIndustrializacao_Lote, Exception> fOperacao)
        {
            // Returns true only when the operation returns null. A returned error and a thrown
            // exception are both reported to the user and give false, so callers just stop.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // The busy indicator is ended in finally on every path.
                Util.Trabalho.Iniciar(true);

                // Opened from the logged-on connection string for this single operation and closed
                // in finally.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Each call gets a new lot object bound to the current session and to this
                // connection.
                Exception erro = fOperacao(new clsIndustrializacao_Lote(Util.Sessao.Sessao_Atual, objConexao));
                if (erro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                    return false;
                }

                return true;
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Opens the sales-order dialog and reloads only when it reports a new job.
        /// </summary>
        private void Abrir_Pedidos()
        {
            frmIndustrializacao_Pedidos objForm = new frmIndustrializacao_Pedidos();
            // Modal; the code below runs after the dialog closes.
            objForm.ShowDialog();

            // The dialog result is not checked. The grid reloads whenever the dialog left a
            // generated job ID, and it focuses that job.
            if (!String.IsNullOrWhiteSpace(objForm.ID_Processo_Gerado))
            {
                this.Atualizar_Grid(objForm.ID_Processo_Gerado);
            }
        }

        /// <summary>
        /// Shared by the Detalhes button and the double-click handler.
        /// </summary>
        private void Abrir_Detalhes()
        {
            String sID = this.ID_Focado;
            if (String.IsNullOrWhiteSpace(sID))
            {
                return;
            }

            // Opens the same form as Abrir_Novo, with the focused job's ID.
            frmIndustrializacao objForm = new frmIndustrializacao(sID);
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Refocuses the edited job after the reload.
                this.Atualizar_Grid(sID);
            }
        }

        //- Exclui o processo em foco; so vale enquanto ele nao foi enviado (rascunho)
        private void Excluir()
        {
            String sID = this.ID_Focado;
            if (String.IsNullOrWhiteSpace(sID))
            {
                return;
            }

            // The job number is read only to build the confirmation text.
            String sNumero = this.gridView_Processos.GetFocusedRowCellValue("indu_docu_numb").ToString();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do processo " + sNumero + "? Ele ainda não foi enviado, então o estoque não é afetado.") != DialogResult.Yes)
            {
                return;
            }

            // _Executar loads the job before calling Excluir on it; the grid reloads only when
            // both succeed.
            if (this._Executar(sID, objProcesso => objProcesso.Excluir()))
            {
                // The deleted job is gone, so this reload does not try to refocus it.
                this.Atualizar_Grid();
            }
        }

        /// <summary>
        /// Sends the focused job after a confirmation, and reloads on success.
        /// </summary>
        private void Enviar()
        {
            String sID = this.ID_Focado;
            if (String.IsNullOrWhiteSpace(sID))
            {
                return;
            }

            String sNumero = this.gridView_Processos.GetFocusedRowCellValue("indu_docu_numb").ToString();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a remessa do processo " + sNumero + "? Os itens remetidos saem do estoque agora.") != DialogResult.Yes)
            {
                return;
            }

            // Runs Enviar on the loaded job; the success message is shown only when no error came
            // back.
            if (this._Executar(sID, objProcesso => objProcesso.Enviar()))
            {
                Util.Mensagem.Exibir_Informacao("Processo " + sNumero + " enviado. Os itens saíram do estoque.");
                // Refocusing the same job makes the ribbon follow its status after the send.
                this.Atualizar_Grid(sID);
            }
        }

        /// <summary>
        /// Opens the return dialog for the focused job.
        /// </summary>
        private void Retornar()
        {
            String sID = this.ID_Focado;
            if (String.IsNullOrWhiteSpace(sID))
            {
                return;
            }

            frmIndustrializacao_Retorno objForm = new frmIndustrializacao_Retorno(sID);
            // The return dialog does the work; the grid reloads only when it closes with OK.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                this.Atualizar_Grid(sID);
            }
        }

        /// <summary>
        /// Cancels the focused job's shipment after a confirmation, and reloads on success.
        /// </summary>
        private void Cancelar()
        {
            String sID = this.ID_Focado;
            if (String.IsNullOrWhiteSpace(sID))
            {
                return;
            }

            String sNumero = this.gridView_Processos.GetFocusedRowCellValue("indu_docu_numb").ToString();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o cancelamento da remessa do processo " + sNumero + "? Os itens remetidos voltam ao estoque e o processo fica cancelado.") != DialogResult.Yes)
            {
                return;
            }

            // Runs Cancelar on the loaded job through _Executar.
            if (this._Executar(sID, objProcesso => objProcesso.Cancelar()))
            {
                Util.Mensagem.Exibir_Informacao("Remessa do processo " + sNumero + " cancelada. Os itens voltaram ao estoque.");
                this.Atualizar_Grid(sID);
            }
        }

        //- Carrega o processo, roda a operacao e trata o erro; o processo carregado traz o local de estoque
        private Boolean _Executar(String sID, Func<clsIndustrializacao, Exception> fOperacao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Each call builds a new job object bound to the current session and to this
                // connection.
                clsIndustrializacao objProcesso = new clsIndustrializacao(Util.Sessao.Sessao_Atual, objConexao);
                // The stock location is the current branch's default, or empty when there is no
                // current branch. It is set before the job is loaded.
                objProcesso.Almoxarifado_ID = Util.Logon.Filial_Atual?.Almoxarifado_Padrao_ID ?? String.Empty;

                // The operation runs only if the load succeeded. A load error is reported the same
                // way as an operation error.
                Exception erro = objProcesso.Carregar(sID);
                if (erro == null)
                {
                    erro = fOperacao(objProcesso);
                }

                if (erro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                    return false;
                }

                return true;
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every child control and column. Controls are added as grid, options panel, then
        /// filter container; WinForms docks from the last one added, so the filter container takes
        /// the top, the options panel sits under it and the fill-docked grid takes the rest. Column
        /// field names must match the procedure's result columns. The period values set here are
        /// overwritten by Limpar_Filtros when Carregar runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl_Documento = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_Status = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_Status = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl_Produto = new DevExpress.XtraEditors.GroupControl();
            this.caltarixFiltro_Produto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.groupControl_Fornecedor = new DevExpress.XtraEditors.GroupControl();
            this.caltarixFiltro_Fornecedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.groupControl_Periodo = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Tipo_Data = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Processos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Processos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Remessa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Previsao_Retorno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Retorno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedidos_Venda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Prevista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Retornada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Previsto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario_Retorno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Status_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Documento)).BeginInit();
            this.groupControl_Documento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Status)).BeginInit();
            this.groupControl_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Produto)).BeginInit();
            this.groupControl_Produto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Fornecedor)).BeginInit();
            this.groupControl_Fornecedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).BeginInit();
            this.groupControl_Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Processos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Processos)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Documento);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Status);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Produto);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Fornecedor);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl_Periodo);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1000, 100);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1100, 104);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(1001, 100);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1100, 104);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl_Documento
            // 
            this.groupControl_Documento.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Documento.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Documento.Controls.Add(this.textEdit_Documento);
            this.groupControl_Documento.Location = new System.Drawing.Point(745, 52);
            this.groupControl_Documento.Name = "groupControl_Documento";
            this.groupControl_Documento.Size = new System.Drawing.Size(180, 45);
            this.groupControl_Documento.TabIndex = 4;
            this.groupControl_Documento.Text = "Número do Processo";
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(5, 22);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 10;
            this.textEdit_Documento.Size = new System.Drawing.Size(170, 20);
            this.textEdit_Documento.TabIndex = 0;
            // 
            // groupControl_Status
            // 
            this.groupControl_Status.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Status.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Status.Controls.Add(this.comboBoxEdit_Status);
            this.groupControl_Status.Location = new System.Drawing.Point(745, 5);
            this.groupControl_Status.Name = "groupControl_Status";
            this.groupControl_Status.Size = new System.Drawing.Size(180, 44);
            this.groupControl_Status.TabIndex = 3;
            this.groupControl_Status.Text = "Status";
            // 
            // comboBoxEdit_Status
            // 
            this.comboBoxEdit_Status.Location = new System.Drawing.Point(5, 22);
            this.comboBoxEdit_Status.Name = "comboBoxEdit_Status";
            this.comboBoxEdit_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Status.Properties.Items.AddRange(new object[] {
            "Todos",
            "Envio Pendente",
            "Retorno Pendente",
            "Concluído",
            "Cancelado"});
            this.comboBoxEdit_Status.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Status.Size = new System.Drawing.Size(170, 20);
            this.comboBoxEdit_Status.TabIndex = 0;
            // 
            // groupControl_Produto
            // 
            this.groupControl_Produto.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Produto.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Produto.Controls.Add(this.caltarixFiltro_Produto);
            this.groupControl_Produto.Location = new System.Drawing.Point(319, 52);
            this.groupControl_Produto.Name = "groupControl_Produto";
            this.groupControl_Produto.Size = new System.Drawing.Size(420, 45);
            this.groupControl_Produto.TabIndex = 2;
            this.groupControl_Produto.Text = "Produto (remetido ou que retorna)";
            // 
            // caltarixFiltro_Produto
            // 
            this.caltarixFiltro_Produto.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto.Location = new System.Drawing.Point(5, 22);
            this.caltarixFiltro_Produto.Name = "caltarixFiltro_Produto";
            this.caltarixFiltro_Produto.Size = new System.Drawing.Size(410, 21);
            this.caltarixFiltro_Produto.TabIndex = 0;
            // 
            // groupControl_Fornecedor
            // 
            this.groupControl_Fornecedor.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Fornecedor.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Fornecedor.Controls.Add(this.caltarixFiltro_Fornecedor);
            this.groupControl_Fornecedor.Location = new System.Drawing.Point(319, 5);
            this.groupControl_Fornecedor.Name = "groupControl_Fornecedor";
            this.groupControl_Fornecedor.Size = new System.Drawing.Size(420, 44);
            this.groupControl_Fornecedor.TabIndex = 1;
            this.groupControl_Fornecedor.Text = "Fornecedor";
            // 
            // caltarixFiltro_Fornecedor
            // 
            this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(5, 22);
            this.caltarixFiltro_Fornecedor.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            this.caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(410, 20);
            this.caltarixFiltro_Fornecedor.TabIndex = 0;
            // 
            // groupControl_Periodo
            // 
            this.groupControl_Periodo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Periodo.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Periodo.Controls.Add(this.radioGroup_Tipo_Data);
            this.groupControl_Periodo.Controls.Add(this.caltarixPeriodo);
            this.groupControl_Periodo.Location = new System.Drawing.Point(3, 5);
            this.groupControl_Periodo.Name = "groupControl_Periodo";
            this.groupControl_Periodo.Size = new System.Drawing.Size(310, 92);
            this.groupControl_Periodo.TabIndex = 0;
            this.groupControl_Periodo.Text = "Período";
            // 
            // radioGroup_Tipo_Data
            // 
            this.radioGroup_Tipo_Data.EditValue = 1;
            this.radioGroup_Tipo_Data.Location = new System.Drawing.Point(5, 25);
            this.radioGroup_Tipo_Data.Name = "radioGroup_Tipo_Data";
            this.radioGroup_Tipo_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Remessa"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Retorno")});
            this.radioGroup_Tipo_Data.Size = new System.Drawing.Size(90, 62);
            this.radioGroup_Tipo_Data.TabIndex = 0;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2026, 9, 29, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2026, 9, 1, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(102, 34);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(200, 43);
            this.caltarixPeriodo.TabIndex = 1;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 104);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1100, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(900, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Processos
            // 
            this.gridControl_Processos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Processos.Location = new System.Drawing.Point(0, 140);
            this.gridControl_Processos.MainView = this.gridView_Processos;
            this.gridControl_Processos.Name = "gridControl_Processos";
            this.gridControl_Processos.Size = new System.Drawing.Size(1100, 360);
            this.gridControl_Processos.TabIndex = 6;
            this.gridControl_Processos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Processos});
            // 
            // gridView_Processos
            // 
            this.gridView_Processos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Numero,
            this.gridColumn_Lote,
            this.gridColumn_Emissao,
            this.gridColumn_Remessa,
            this.gridColumn_Previsao_Retorno,
            this.gridColumn_Retorno,
            this.gridColumn_Status,
            this.gridColumn_Fornecedor,
            this.gridColumn_Pedidos_Venda,
            this.gridColumn_Produto_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Qtde_Prevista,
            this.gridColumn_Qtde_Retornada,
            this.gridColumn_Qtde_Cancelada,
            this.gridColumn_Custo_Previsto,
            this.gridColumn_Custo_Unitario,
            this.gridColumn_Usuario,
            this.gridColumn_Usuario_Retorno,
            this.gridColumn_Observacao,
            this.gridColumn_ID,
            this.gridColumn_Status_Numero});
            this.gridView_Processos.GridControl = this.gridControl_Processos;
            this.gridView_Processos.Name = "gridView_Processos";
            this.gridView_Processos.OptionsBehavior.Editable = false;
            this.gridView_Processos.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Processos.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Processos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "indu_docu_numb";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "indu_docu_numb", "{0:N0}")});
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 0;
            this.gridColumn_Numero.Width = 85;
            // 
            // gridColumn_Lote
            // 
            this.gridColumn_Lote.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn_Lote.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn_Lote.Caption = "Lote";
            this.gridColumn_Lote.DisplayFormat.FormatString = "00000";
            this.gridColumn_Lote.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Lote.FieldName = "indu_lote";
            this.gridColumn_Lote.Name = "gridColumn_Lote";
            this.gridColumn_Lote.OptionsColumn.FixedWidth = true;
            this.gridColumn_Lote.Visible = true;
            this.gridColumn_Lote.VisibleIndex = 1;
            this.gridColumn_Lote.Width = 55;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "indu_regi_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 2;
            this.gridColumn_Emissao.Width = 80;
            // 
            // gridColumn_Remessa
            // 
            this.gridColumn_Remessa.Caption = "Remessa";
            this.gridColumn_Remessa.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Remessa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Remessa.FieldName = "indu_send_date";
            this.gridColumn_Remessa.Name = "gridColumn_Remessa";
            this.gridColumn_Remessa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Remessa.Visible = true;
            this.gridColumn_Remessa.VisibleIndex = 3;
            this.gridColumn_Remessa.Width = 115;
            // 
            // gridColumn_Previsao_Retorno
            // 
            this.gridColumn_Previsao_Retorno.Caption = "Previsão Retorno";
            this.gridColumn_Previsao_Retorno.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Previsao_Retorno.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Previsao_Retorno.FieldName = "indu_prev_rece_date";
            this.gridColumn_Previsao_Retorno.Name = "gridColumn_Previsao_Retorno";
            this.gridColumn_Previsao_Retorno.OptionsColumn.FixedWidth = true;
            this.gridColumn_Previsao_Retorno.Visible = true;
            this.gridColumn_Previsao_Retorno.VisibleIndex = 4;
            this.gridColumn_Previsao_Retorno.Width = 85;
            // 
            // gridColumn_Retorno
            // 
            this.gridColumn_Retorno.Caption = "Retorno";
            this.gridColumn_Retorno.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Retorno.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Retorno.FieldName = "indu_rece_date";
            this.gridColumn_Retorno.Name = "gridColumn_Retorno";
            this.gridColumn_Retorno.OptionsColumn.FixedWidth = true;
            this.gridColumn_Retorno.Visible = true;
            this.gridColumn_Retorno.VisibleIndex = 5;
            this.gridColumn_Retorno.Width = 115;
            // 
            // gridColumn_Status
            // 
            this.gridColumn_Status.Caption = "Status";
            this.gridColumn_Status.FieldName = "Status";
            this.gridColumn_Status.Name = "gridColumn_Status";
            this.gridColumn_Status.Visible = true;
            this.gridColumn_Status.VisibleIndex = 6;
            this.gridColumn_Status.Width = 110;
            // 
            // gridColumn_Fornecedor
            // 
            this.gridColumn_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Fornecedor.FieldName = "Fornecedor";
            this.gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            this.gridColumn_Fornecedor.Visible = true;
            this.gridColumn_Fornecedor.VisibleIndex = 7;
            this.gridColumn_Fornecedor.Width = 220;
            // 
            // gridColumn_Pedidos_Venda
            // 
            this.gridColumn_Pedidos_Venda.Caption = "Pedido(s) de Venda";
            this.gridColumn_Pedidos_Venda.FieldName = "Pedidos_Venda";
            this.gridColumn_Pedidos_Venda.Name = "gridColumn_Pedidos_Venda";
            this.gridColumn_Pedidos_Venda.Visible = true;
            this.gridColumn_Pedidos_Venda.VisibleIndex = 8;
            this.gridColumn_Pedidos_Venda.Width = 120;
            // 
            // gridColumn_Produto_Codigo
            // 
            this.gridColumn_Produto_Codigo.Caption = "Código";
            this.gridColumn_Produto_Codigo.FieldName = "Produto_Retorno_Codigo";
            this.gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Visible = true;
            this.gridColumn_Produto_Codigo.VisibleIndex = 9;
            this.gridColumn_Produto_Codigo.Width = 70;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Produto que Retorna";
            this.gridColumn_Produto.FieldName = "Produto_Retorno";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 10;
            this.gridColumn_Produto.Width = 260;
            // 
            // gridColumn_Qtde_Prevista
            // 
            this.gridColumn_Qtde_Prevista.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Prevista.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Prevista.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Prevista.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Prevista.Caption = "Qtde Prevista";
            this.gridColumn_Qtde_Prevista.DisplayFormat.FormatString = "N3";
            this.gridColumn_Qtde_Prevista.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Prevista.FieldName = "indu_retu_qty";
            this.gridColumn_Qtde_Prevista.Name = "gridColumn_Qtde_Prevista";
            this.gridColumn_Qtde_Prevista.Visible = true;
            this.gridColumn_Qtde_Prevista.VisibleIndex = 11;
            this.gridColumn_Qtde_Prevista.Width = 85;
            // 
            // gridColumn_Qtde_Retornada
            // 
            this.gridColumn_Qtde_Retornada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Retornada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Retornada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Retornada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Retornada.Caption = "Qtde Retornada";
            this.gridColumn_Qtde_Retornada.DisplayFormat.FormatString = "N3";
            this.gridColumn_Qtde_Retornada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Retornada.FieldName = "indu_retu_retu_qty";
            this.gridColumn_Qtde_Retornada.Name = "gridColumn_Qtde_Retornada";
            this.gridColumn_Qtde_Retornada.Visible = true;
            this.gridColumn_Qtde_Retornada.VisibleIndex = 12;
            this.gridColumn_Qtde_Retornada.Width = 85;
            // 
            // gridColumn_Qtde_Cancelada
            // 
            this.gridColumn_Qtde_Cancelada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Cancelada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Cancelada.Caption = "Qtde Cancelada";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatString = "N3";
            this.gridColumn_Qtde_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Cancelada.FieldName = "indu_retu_canc_qty";
            this.gridColumn_Qtde_Cancelada.Name = "gridColumn_Qtde_Cancelada";
            this.gridColumn_Qtde_Cancelada.Width = 85;
            // 
            // gridColumn_Custo_Previsto
            // 
            this.gridColumn_Custo_Previsto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Previsto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Previsto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Previsto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Previsto.Caption = "Custo Previsto";
            this.gridColumn_Custo_Previsto.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Custo_Previsto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Previsto.FieldName = "indu_retu_custo_previsto";
            this.gridColumn_Custo_Previsto.Name = "gridColumn_Custo_Previsto";
            this.gridColumn_Custo_Previsto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "indu_retu_custo_previsto", "{0:C2}")});
            this.gridColumn_Custo_Previsto.Visible = true;
            this.gridColumn_Custo_Previsto.VisibleIndex = 13;
            this.gridColumn_Custo_Previsto.Width = 110;
            // 
            // gridColumn_Custo_Unitario
            // 
            this.gridColumn_Custo_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Unitario.Caption = "Custo Unitário Real";
            this.gridColumn_Custo_Unitario.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn_Custo_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Unitario.FieldName = "indu_retu_unit_cust";
            this.gridColumn_Custo_Unitario.Name = "gridColumn_Custo_Unitario";
            this.gridColumn_Custo_Unitario.Visible = true;
            this.gridColumn_Custo_Unitario.VisibleIndex = 14;
            this.gridColumn_Custo_Unitario.Width = 100;
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Width = 120;
            // 
            // gridColumn_Usuario_Retorno
            // 
            this.gridColumn_Usuario_Retorno.Caption = "Usuário do Retorno";
            this.gridColumn_Usuario_Retorno.FieldName = "Usuario_Retorno";
            this.gridColumn_Usuario_Retorno.Name = "gridColumn_Usuario_Retorno";
            this.gridColumn_Usuario_Retorno.Width = 120;
            // 
            // gridColumn_Observacao
            // 
            this.gridColumn_Observacao.Caption = "Observação do Retorno";
            this.gridColumn_Observacao.FieldName = "indu_memo";
            this.gridColumn_Observacao.Name = "gridColumn_Observacao";
            this.gridColumn_Observacao.Width = 200;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "indu_pkey";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Status_Numero
            // 
            this.gridColumn_Status_Numero.Caption = "Status (número)";
            this.gridColumn_Status_Numero.FieldName = "indu_stat";
            this.gridColumn_Status_Numero.Name = "gridColumn_Status_Numero";
            this.gridColumn_Status_Numero.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uscManutencao_Industrializacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Processos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Industrializacoes";
            this.Size = new System.Drawing.Size(1100, 500);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Documento)).EndInit();
            this.groupControl_Documento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Status)).EndInit();
            this.groupControl_Status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Produto)).EndInit();
            this.groupControl_Produto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Fornecedor)).EndInit();
            this.groupControl_Fornecedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).EndInit();
            this.groupControl_Periodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Processos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Processos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
