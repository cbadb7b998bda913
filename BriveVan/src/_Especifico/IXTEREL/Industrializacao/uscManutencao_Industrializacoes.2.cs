/*
 * A WinForms user control lists industrialization processes in a DevExpress grid, filtered by
 * period, supplier, product, status and process number, and runs their lifecycle from ribbon
 * buttons. The host calls Carregar once for the one-time grid setup and Criar_Ribbon to build the
 * buttons, in either order. The filter container's refresh event runs Atualizar_Grid, which sends
 * every filter to a stored procedure as a value or NULL and binds the first returned table. Each
 * change of focus reads the hidden indu_stat of the focused row, and Gerenciar_Ribbon uses it to
 * decide which buttons are enabled. Actions either open a dialog or go through _Executar, which
 * loads a clsIndustrializacao by indu_pkey and runs one operation on it; on success the grid
 * reloads and focuses the affected process again.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Objetos.clsIndustrializacao;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{

    /// <summary>
    /// The attribute keeps this control out of the Visual Studio toolbox, so it is only ever
    /// created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Industrializacoes : UserControl
    {

        //-------------------------------------------------------------------------------------------------------------------------
        // Variáveis globais
        //-------------------------------------------------------------------------------------------------------------------------
        private const string myGrid_Layout_ID = "6d3f1b0e-9a47-4c2e-8f55-2b7e0c9a4d11";
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon checks for null before it looks
        /// up any button.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl_Periodo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Data;
        private Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.GroupControl groupControl_Fornecedor;
        private Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
        private DevExpress.XtraEditors.GroupControl groupControl_Produto;
        private Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto;
        private DevExpress.XtraEditors.GroupControl groupControl_Status;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Status;
        private DevExpress.XtraEditors.GroupControl groupControl_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Processos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Processos;
        private GridColumn gridColumn_Numero;
        private GridColumn gridColumn_Emissao;
        private GridColumn gridColumn_Remessa;
        private GridColumn gridColumn_Retorno;
        private GridColumn gridColumn_Status;
        private GridColumn gridColumn_Fornecedor;
        private GridColumn gridColumn_Produto_Codigo;
        private GridColumn gridColumn_Produto;
        private GridColumn gridColumn_Qtde_Prevista;
        private GridColumn gridColumn_Qtde_Retornada;
        private GridColumn gridColumn_Qtde_Cancelada;
        private GridColumn gridColumn_Custo_Previsto;
        private GridColumn gridColumn_Custo_Unitario;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Usuario_Retorno;
        private GridColumn gridColumn_Observacao;
        /// <summary>
        /// The key column is never shown and stays out of the customization form, but it keeps
        /// indu_pkey in the view, where ID_Focado and the reselection loop in Atualizar_Grid read
        /// it.
        /// </summary>
        private GridColumn gridColumn_ID;
        /// <summary>
        /// Hidden in the same way as the key column, it keeps the numeric indu_stat that
        /// Status_Focado turns into eStatus, while the visible Status column shows only its text.
        /// </summary>
        private GridColumn gridColumn_Status_Numero;

        /// <summary>
        /// Set by Carregar after the first call, so later calls skip Inicializar_Componentes.
        /// </summary>
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;

        //-------------------------------------------------------------------------------------------------------------------------
        // Construtor
        //-------------------------------------------------------------------------------------------------------------------------
        public uscManutencao_Industrializacoes()
        {
            // The controls must exist before the handlers below subscribe to their events, so this
            // call has to come first.
            InitializeComponent();

            // #################################################################################################################
            // CONFIGURAÇÕES GERAIS DO CPDMENU_NAVEGACAO_FILTRO_CONTAINER
            // #################################################################################################################
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            // Clearing the filters only resets the editors. The grid keeps its current rows until
            // the container raises its refresh event.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            // #################################################################################################################
            // DUPLO-CLIQUE ABRE OS DETALHES E A SELEÇÃO ATUALIZA OS BOTÕES DA RIBBON
            // #################################################################################################################
            gridView_Processos.DoubleClick += (s, e) => { Abrir_Detalhes(); };
            // On every focus change the buttons are worked out again from the indu_stat of the
            // newly focused row.
            gridView_Processos.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Changing a column filter can leave a different row focused, or none, so the buttons
            // are worked out again here as well.
            gridView_Processos.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        //-------------------------------------------------------------------------------------------------------------------------
        // CARREGAR
        //-------------------------------------------------------------------------------------------------------------------------
        public void Carregar()
        {
            // Initialization runs once per instance. Running it again would add the Pedidos_Venda
            // column a second time and reload the layouts.
            if (!myCarregado) Inicializar_Componentes();
            // Set after the call returns, so if Inicializar_Componentes throws, the next call to
            // Carregar runs it again.
            myCarregado = true;
        }

        //-------------------------------------------------------------------------------------------------------------------------
        // MÉTODOS PRIVADOS
        //-------------------------------------------------------------------------------------------------------------------------

        // =========================================================================================================================
        // Inicializar os componentes
        // =========================================================================================================================
        private void Inicializar_Componentes()
        {
            // The options component works on this grid view. Its column, export, print and expand
            // or collapse buttons all act on gridView_Processos.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Processos;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Links the options component to the filter container, so both act on the same screen.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);

            // Colunas que dependem do retorno que vieram do SELECT da procedure
            gridView_Processos.Columns.AddRange(new GridColumn[]
            {
                new GridColumn(){ Name = "gridColumn_Pedidos_Venda", FieldName = "Pedidos_Venda", Caption = "Pedido(s) de Venda", Visible = true, VisibleIndex = 6, Width = 120 }
            });

            // Layouts load after the Pedidos_Venda column is added, so a saved layout can also
            // place that column.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Configurações automáticas de UI do GRID
            gridView_Processos.CALTARIX_Ajustar_UI(new Componentes.Extensoes.ExtGridView.GridView_Atributos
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
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // Only the filters and the buttons are set here. The grid stays empty until the filter
            // container raises its refresh event.
            Limpar_Filtros();
            // When Criar_Ribbon has not run yet this call returns at once. Criar_Ribbon then calls
            // it again, so the buttons are right whichever method runs first.
            Gerenciar_Ribbon();
        }

        // =========================================================================================================================
        // Limpar Filtros
        // =========================================================================================================================
        private void Limpar_Filtros()
        {
            // The default period is the current month up to today. For example, on the 17th of a
            // month the period runs from the 1st to the 17th of that month.
            DateTime dToday = DateTime.Today;
            caltarixPeriodo.CALTARIX_Data_Inicial = new DateTime(dToday.Year, dToday.Month, 1);
            caltarixPeriodo.CALTARIX_Data_Final = dToday;
            // Item value 1 is Emissão, so after a reset the period applies to the issue date.
            radioGroup_Tipo_Data.EditValue = 1;
            // A null supplier and a null product make Atualizar_Grid send NULL for @indu_dist_fkey
            // and @prod_pkey.
            caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            caltarixFiltro_Produto.CALTARIX_Produto = null;
            comboBoxEdit_Status.SelectedIndex = 0;   // Todos
            textEdit_Documento.Text = string.Empty;
        }

        // =========================================================================================================================
        // Atualizar Grid - Procedure apropriada para manutenção de dados
        // =========================================================================================================================
        private void Atualizar_Grid()
        {
            // Used by the filter container's refresh and after a delete, when there is no row to
            // focus again.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// sID_Selecionar is the indu_pkey to focus after reloading. An empty string skips the
        /// reselection.
        /// </summary>
        private void Atualizar_Grid(string sID_Selecionar)
        {
            // Declared outside the try so the finally block can close the connection even when its
            // creation or the procedure call throws.
            ConexaoSqlClient objConSql = null;
            try
            {
                // Starts the grid's busy state. The finally block always ends it, whether the load
                // works or not.
                gridControl_Processos.CALTARIX_Trabalho_Iniciar();
                objConSql = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Every parameter below is always added, each with a value or with DBNull.Value,
                // so the procedure always receives the same set of parameters.
                Stored_Procedure objProcedure = new Stored_Procedure("sp_IXTEREL_uscManutencao_Industrializacoes_Atualizar_Grid");
                // The radio values 1, 2 and 3 (Emissão, Remessa, Retorno) go straight to
                // @Tipo_Data as a TinyInt. With no selection the value falls back to 1.
                objProcedure.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(radioGroup_Tipo_Data.EditValue ?? 1), false);
                // When the period has no dates filled in, both date parameters are sent as NULL.
                if (caltarixPeriodo.CALTARIX_Data_Preenchida)
                {
                    // Both dates come from the period control only when it reports that dates are
                    // filled in. Otherwise both are sent as NULL, which never sends one date
                    // alone.
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial, false);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final, false);
                }
                else
                {
                    objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }
                // A cleared supplier or product filter is sent as NULL instead of being left out,
                // so the procedure always receives every parameter.
                if (caltarixFiltro_Fornecedor.CALTARIX_Fornecedor != null) objProcedure.Adicionar_Parametro("@indu_dist_fkey", SqlDbType.Char, caltarixFiltro_Fornecedor.CALTARIX_Fornecedor.ID, false);
                else objProcedure.Adicionar_Parametro("@indu_dist_fkey", SqlDbType.Char, DBNull.Value, false);
                // The product filter sends the product's Pkey, while the supplier filter sends the
                // supplier's ID. Both go as Char parameters.
                if (caltarixFiltro_Produto.CALTARIX_Produto != null) objProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, caltarixFiltro_Produto.CALTARIX_Produto.Pkey, false);
                else objProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);
                // For example, choosing "Retorno Pendente" (index 2) sends @indu_stat = 2.
                // Reordering the combo items changes the numbers sent.
                if (comboBoxEdit_Status.SelectedIndex > 0) objProcedure.Adicionar_Parametro("@indu_stat", SqlDbType.TinyInt, comboBoxEdit_Status.SelectedIndex, false);
                else objProcedure.Adicionar_Parametro("@indu_stat", SqlDbType.TinyInt, DBNull.Value, false);
                // The number is trimmed before it is sent, and an all-blank entry counts as no
                // filter. The text box accepts at most 10 characters.
                if (!string.IsNullOrWhiteSpace(textEdit_Documento.Text)) objProcedure.Adicionar_Parametro("@indu_docu_numb", SqlDbType.VarChar, textEdit_Documento.Text.Trim(), false);
                else objProcedure.Adicionar_Parametro("@indu_docu_numb", SqlDbType.VarChar, DBNull.Value, false);

                // Runs the procedure on this connection. The result is read from
                // objProcedure.Retorno_DataSet.
                objConSql.Carregar_Stored_Procedure(objProcedure);
                // Only the first table of the procedure result feeds the grid. Its column names
                // must match the FieldName values of the columns, including Pedidos_Venda,
                // indu_pkey and indu_stat.
                gridControl_Processos.DataSource = objProcedure.Retorno_DataSet.Tables[0];
                // Column widths are fitted to the new data on every reload.
                gridView_Processos.BestFitColumns();
                if (!string.IsNullOrWhiteSpace(sID_Selecionar))
                {
                    // The loop uses handles 0 to RowCount - 1, which are the rows left after the
                    // grid's own sorting and auto-filter row, so a process hidden by a column
                    // filter is never found.
                    for (int i = 0; i < gridView_Processos.RowCount; i++)
                    {
                        // After the reload, the row whose indu_pkey matches the requested ID gets
                        // the focus. The match ignores case, and the loop stops at the first hit.
                        // If no row matches, for example because the filters hide it, the focus
                        // stays where the grid put it.
                        if (gridView_Processos.GetRowCellValue(i, "indu_pkey").ToString().ToUpper() == sID_Selecionar.ToUpper())
                        {
                            // Focusing the match raises FocusedRowChanged, and that handler
                            // updates the buttons for the status of this row.
                            gridView_Processos.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error goes to Util.Erros and is not rethrown, so execution continues after
                // the finally block and the buttons are still re-evaluated.
                gridControl_Processos.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on both success and failure, so the grid always leaves its busy state.
                gridControl_Processos.CALTARIX_Trabalho_Descansar();
                // The connection is closed only if it is still open, whether the load worked or
                // not.
                if (objConSql != null && objConSql.Estado_Conexao == ConnectionState.Open) objConSql.Fechar();
            }
            // The buttons are re-evaluated after every reload, because the focused row and its
            // status may have changed.
            Gerenciar_Ribbon();
        }

        // =========================================================================================================================
        // Obtém o ID e o status da linha focada no grid
        // =========================================================================================================================
        private string ID_Focado
        {
            // Read again on each call, so the value always follows the current focus and is never
            // cached.
            get
            {
                // A negative handle means no data row is focused, for example the auto-filter row
                // or an empty grid. Callers then get an empty string and return without acting.
                if (gridView_Processos.FocusedRowHandle < 0) return string.Empty;
                object objID = gridView_Processos.GetFocusedRowCellValue("indu_pkey");
                // A DBNull key gives its ToString result instead of null. Only a null cell value
                // turns into an empty string here.
                return objID == null ? string.Empty : objID.ToString();
            }
        }

        /// <summary>
        /// The focused row's numeric status comes from the hidden indu_stat column. It is null when
        /// no data row is focused or when the cell is empty, and Gerenciar_Ribbon reads null as
        /// "disable everything".
        /// </summary>
        private eStatus? Status_Focado
        {
            get
            {
                // Same rule as in ID_Focado: a negative handle means no data row, so there is no
                // status.
                if (gridView_Processos.FocusedRowHandle < 0) return null;
                object objStatus = gridView_Processos.GetFocusedRowCellValue("indu_stat");
                if (objStatus == null || objStatus == DBNull.Value) return null;
                // The stored number is cast straight to eStatus. A number that no member matches
                // still gives a value, and with it only Detalhes is enabled.
                return (eStatus)Convert.ToInt32(objStatus);
            }
        }

        // =========================================================================================================================
        // Criar os botões da ribbon
        // =========================================================================================================================
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon is kept so Gerenciar_Ribbon can find the buttons by name. Until this
            // runs, Gerenciar_Ribbon does nothing.
            myRibbonControl = objRibbonPage.Ribbon;

            // Gerenciar_Ribbon looks up barButtonItem_Detalhes and barButtonItem_Excluir by name,
            // so the helpers called here must create the buttons under those names.
            var objGrupoPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupoPrincipal.Tag = "##";
            var objBtnNovo = objGrupoPrincipal.CALTARIX_Criar_Botao_Novo();
            objBtnNovo.ItemClick += (s, e) => { Abrir_Novo(); };
            var objBtnDetalhes = objGrupoPrincipal.CALTARIX_Criar_Botao_Detalhes();
            objBtnDetalhes.ItemClick += (s, e) => { Abrir_Detalhes(); };
            var objBtnExcluir = objGrupoPrincipal.CALTARIX_Criar_Botao_Excluir();
            objBtnExcluir.ItemClick += (s, e) => { Excluir(); };

            // The names passed to CALTARIX_Criar_Botao in this group are the ones Gerenciar_Ribbon
            // looks up to enable or disable the buttons.
            var objGrupoProcesso = objRibbonPage.CALTARIX_Criar_Grupo("Processo", "ribbonPageGroup_Processo");
            objGrupoProcesso.Tag = "##";
            var objBtnEnviar = objGrupoProcesso.CALTARIX_Criar_Botao("Enviar", "barButtonItem_Enviar", CALTARIX.Resources.Icones_16.Seta_Direita, CALTARIX.Resources.Icones_32.Seta_Direita);
            objBtnEnviar.ItemClick += (s, e) => { Enviar(); };
            var objBtnRetornar = objGrupoProcesso.CALTARIX_Criar_Botao("Retornar", "barButtonItem_Retornar", CALTARIX.Resources.Icones_16.Seta_Esquerda, CALTARIX.Resources.Icones_32.Seta_Esquerda);
            objBtnRetornar.ItemClick += (s, e) => { Retornar(); };
            var objBtnCancelar = objGrupoProcesso.CALTARIX_Criar_Botao("Cancelar\r\nRemessa", "barButtonItem_Cancelar", CALTARIX.Resources.Icones_16.Cancelar, CALTARIX.Resources.Icones_32.Cancelar);
            objBtnCancelar.ItemClick += (s, e) => { Cancelar(); };

            var objGrupoPedidos = objRibbonPage.CALTARIX_Criar_Grupo("Pedidos de Venda", "ribbonPageGroup_Pedidos");
            objGrupoPedidos.Tag = "##";
            // Gerenciar_Ribbon never touches Novo, Pedidos or Fechar, so these buttons stay
            // enabled whatever row is focused.
            var objBtnPedidos = objGrupoPedidos.CALTARIX_Criar_Botao("Industrializar\r\nPedidos", "barButtonItem_Pedidos", CALTARIX.Resources.Icones_16.Lista_1, CALTARIX.Resources.Icones_32.Lista_1);
            objBtnPedidos.ItemClick += (s, e) => { Abrir_Pedidos(); };

            var objGrupoFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";
            var objBtnFechar = objGrupoFechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control, not just the control.
            objBtnFechar.ItemClick += (s, e) => { this.ParentForm.Close(); };

            // Sets the first button state for whatever row is focused when the ribbon is built,
            // which may be no row at all.
            Gerenciar_Ribbon();
        }

        // =========================================================================================================================
        // GERENCIA OS BOTÕES DA RIBBON CONFORME O STATUS DO REGISTRO FOCADO
        // =========================================================================================================================
        private void Gerenciar_Ribbon()
        {
            // Before Criar_Ribbon runs there are no buttons to update, so the method returns and
            // does nothing.
            if (myRibbonControl == null) return;
            // Read once, so every button below is decided from the same status even if the focus
            // changes while they are set.
            eStatus? objStatus = Status_Focado;
            // The buttons are found by the names given when they were created in Criar_Ribbon.
            // Renaming one there means renaming it here too.
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objStatus.HasValue;
            // Button rules by focused status: delete and send only while the shipment is
            // Envio_Pendente, before any stock has moved. Return and cancel only while it is
            // Retorno_Pendente. Details whenever a status can be read. With no row focused, the
            // status is null and every one of these buttons is disabled.
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (objStatus == eStatus.Envio_Pendente);

            // For example, a Concluído or Cancelado row enables only Detalhes, and Enviar and
            // Excluir share the same condition.
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Enviar").Enabled = (objStatus == eStatus.Envio_Pendente);
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Retornar").Enabled = (objStatus == eStatus.Retorno_Pendente);
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = (objStatus == eStatus.Retorno_Pendente);
        }

        private void Abrir_Novo()
        {
            // An empty ID is passed, while Abrir_Detalhes passes the focused ID. The dialog
            // reports the saved key through ID_Gravado.
            frmIndustrializacao frmIndu = new frmIndustrializacao(string.Empty);
            // A new shipment is refreshed and focused through the ID the form reports as saved.
            if (frmIndu.ShowDialog() == DialogResult.OK) Atualizar_Grid(frmIndu.ID_Gravado);
        }

        private void Abrir_Pedidos()
        {
            frmIndustrializacao_Pedidos frmIndusPedidos = new frmIndustrializacao_Pedidos();
            // The dialog's result is ignored, and only ID_Processo_Gerado decides whether the grid
            // reloads.
            frmIndusPedidos.ShowDialog();
            // The result of the sales order form is not checked. The grid reloads only when that
            // form reports a generated process, and focuses it.
            if (!string.IsNullOrWhiteSpace(frmIndusPedidos.ID_Processo_Gerado)) Atualizar_Grid(frmIndusPedidos.ID_Processo_Gerado);
        }

        private void Abrir_Detalhes()
        {
            string sID = ID_Focado;
            // An empty ID means no data row is focused, or the key cell is null, so there is
            // nothing to open.
            if (string.IsNullOrWhiteSpace(sID)) return;
            frmIndustrializacao frmIndu = new frmIndustrializacao(sID);
            // After viewing or editing, the same shipment is focused again if the dialog returns
            // OK.
            if (frmIndu.ShowDialog() == DialogResult.OK) Atualizar_Grid(sID);
        }

        private void Excluir()
        {
            // The same guard as in Abrir_Detalhes. A double-click or a button with no data row
            // focused does nothing.
            string sID = ID_Focado;
            if (string.IsNullOrWhiteSpace(sID)) return;
            // The document number is read only to show it in the confirmation and result messages.
            string sDocumento = gridView_Processos.GetFocusedRowCellValue("indu_docu_numb").ToString();                         

            // Any answer other than Yes, including closing the message, cancels the delete before
            // any connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do processo " + sDocumento + "? Ele ainda não foi enviado, então o estoque não é afetado.") != DialogResult.Yes) return;

            // Deleting reloads with no ID to select, because the deleted row no longer exists.
            if (_Executar(sID, objProcesso => objProcesso.Excluir())) Atualizar_Grid();
        }

        private void Enviar()
        {
            string sID = ID_Focado;
            if (string.IsNullOrWhiteSpace(sID)) return;
            string sDocumento = gridView_Processos.GetFocusedRowCellValue("indu_docu_numb").ToString();

            // Stock moves when the shipment is sent, so the user must confirm first. The grid
            // reloads only if the operation succeeded.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a remessa do processo " + sDocumento + "? Os itens remetidos saem do estoque agora.") != DialogResult.Yes) return;

            // The lambda returns the Exception reported by the operation, and null means success.
            // _Executar turns this into a bool and has already shown any error.
            if (_Executar(sID, objProcesso => objProcesso.Enviar()))
            {
                Util.Mensagem.Exibir_Informacao("Processo " + sDocumento + " enviado. Os itens saíram do estoque.");
                // The same ID is focused again after the reload, and its new status re-enables the
                // buttons, so Enviar becomes disabled once the process leaves Envio_Pendente.
                Atualizar_Grid(sID);
            }
        }

        // Abre o frm e o usuário informa os itens que retornaram, com as respectivas quantidades
        private void Retornar()
        {
            string sID = ID_Focado;
            if (string.IsNullOrWhiteSpace(sID)) return;

            // The return form records the quantities that came back and handles the stock change.
            // The grid reloads only when it closes with OK.
            frmIndustrializacao_Retorno frmRetorno = new frmIndustrializacao_Retorno(sID);
            // The ID is taken before the dialog opens, so the reload focuses the same process even
            // if the grid changed meanwhile.
            if (frmRetorno.ShowDialog() == DialogResult.OK) Atualizar_Grid(sID);
        }

        private void Cancelar()
        {
            string sID = ID_Focado;
            if (string.IsNullOrWhiteSpace(sID)) return;
            string sDocumento = gridView_Processos.GetFocusedRowCellValue("indu_docu_numb").ToString();
            // Cancelling applies only to shipments already sent, and it returns the sent items to
            // stock.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o cancelamento da remessa do processo " + sDocumento + "? Os itens remetidos voltam ao estoque e o processo fica cancelado.") != DialogResult.Yes) return;
            // Goes through the same load-then-run path as Enviar and Excluir, so a process that
            // cannot be loaded is never cancelled.
            if (_Executar(sID, objProcesso => objProcesso.Cancelar()))
            {
                Util.Mensagem.Exibir_Informacao("Remessa do processo " + sDocumento + " cancelada. Os itens voltaram ao estoque.");
                Atualizar_Grid(sID);
            }
        }

        // Auxiliar: carrega o objeto, executa a operação e cuida da conexão e do tratamento de erros
        private bool _Executar(string sID, Func<clsIndustrializacao, Exception> fOperacao)
        {
            // Declared outside the try so the finally block can reach it.
            ConexaoSqlClient objConSql = null;
            try
            {
                // Starts the busy state for the whole operation. The finally block always ends it,
                // whichever way the method returns.
                Util.Trabalho.Iniciar(true);
                objConSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The process object uses the current session and the connection just opened, so
                // loading it and running the operation share one connection.
                clsIndustrializacao objProcesso = new clsIndustrializacao(Util.Sessao.Sessao_Atual, objConSql);
                // The stock location comes from the current branch. With no current branch, an
                // empty string is used.
                objProcesso.Almoxarifado_ID = Util.Logon.Filial_Atual?.Almoxarifado_Padrao_ID ?? string.Empty;

                // Carregar reports failure by returning an Exception instead of throwing it. The
                // operation runs only when the load returned null; a failed load skips it, shows
                // the load error and returns false.
                Exception excRetorno = objProcesso.Carregar(sID);
                if (excRetorno == null) excRetorno = fOperacao(objProcesso);
                if (excRetorno != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(excRetorno);
                    return false;
                }

                // True only when both the load and the operation returned null.
                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                // Unexpected exceptions also end up as false after being shown, so callers never
                // see an exception and only check the bool.
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // The connection is closed only when it is open, on every path, including the
                // early return false.
                if (objConSql != null && objConSql.Estado_Conexao == ConnectionState.Open) objConSql.Fechar();
            }
        }

        // =========================================================================================================================
        // Dispose
        // =========================================================================================================================
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here. The child controls are
            // disposed by the base class.
            if (disposing && (components != null)) { components.Dispose(); }
            // The base class runs after the components container is disposed and handles the child
            // controls and the control itself.
            base.Dispose(disposing);
        }

        // =========================================================================================================================
        // Component Designer generated code
        // =========================================================================================================================
        #region Component Designer generated code

        private void InitializeComponent()
        {
            caltarixMenu_Navegacao_Filtro_Container_Principal = new Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            groupControl_Documento = new DevExpress.XtraEditors.GroupControl();
            textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            groupControl_Status = new DevExpress.XtraEditors.GroupControl();
            comboBoxEdit_Status = new DevExpress.XtraEditors.ComboBoxEdit();
            groupControl_Produto = new DevExpress.XtraEditors.GroupControl();
            caltarixFiltro_Produto = new Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            groupControl_Fornecedor = new DevExpress.XtraEditors.GroupControl();
            caltarixFiltro_Fornecedor = new Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            groupControl_Periodo = new DevExpress.XtraEditors.GroupControl();
            radioGroup_Tipo_Data = new DevExpress.XtraEditors.RadioGroup();
            caltarixPeriodo = new Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Processos = new DevExpress.XtraGrid.GridControl();
            gridView_Processos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Remessa = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Retorno = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Prevista = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Retornada = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Cancelada = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Custo_Previsto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Custo_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Usuario_Retorno = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Status_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl_Documento).BeginInit();
            groupControl_Documento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Documento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Status).BeginInit();
            groupControl_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Status.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Produto).BeginInit();
            groupControl_Produto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl_Fornecedor).BeginInit();
            groupControl_Fornecedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl_Periodo).BeginInit();
            groupControl_Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Processos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Processos).BeginInit();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Documento);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Status);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Produto);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Fornecedor);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Periodo);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1000, 100);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1100, 104);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(1000, 100);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1100, 104);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl_Periodo
            // 
            groupControl_Periodo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Periodo.AppearanceCaption.Options.UseFont = true;
            groupControl_Periodo.Controls.Add(radioGroup_Tipo_Data);
            groupControl_Periodo.Controls.Add(caltarixPeriodo);
            groupControl_Periodo.Location = new System.Drawing.Point(3, 5);
            groupControl_Periodo.Name = "groupControl_Periodo";
            groupControl_Periodo.Size = new System.Drawing.Size(310, 92);
            groupControl_Periodo.TabIndex = 0;
            groupControl_Periodo.Text = "Período";
            // 
            // radioGroup_Tipo_Data
            // 
            radioGroup_Tipo_Data.EditValue = 1;
            radioGroup_Tipo_Data.Location = new System.Drawing.Point(5, 25);
            radioGroup_Tipo_Data.Name = "radioGroup_Tipo_Data";
            radioGroup_Tipo_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Emissão"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Remessa"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Retorno")
            });
            radioGroup_Tipo_Data.Size = new System.Drawing.Size(90, 62);
            radioGroup_Tipo_Data.TabIndex = 0;
            // 
            // caltarixPeriodo
            // 
            caltarixPeriodo.CALTARIX_Data_Final = new DateTime(2026, 9, 29, 23, 59, 59, 0);
            caltarixPeriodo.CALTARIX_Data_Inicial = new DateTime(2026, 9, 1, 0, 0, 0, 0);
            caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            caltarixPeriodo.Location = new System.Drawing.Point(102, 34);
            caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            caltarixPeriodo.Name = "caltarixPeriodo";
            caltarixPeriodo.Size = new System.Drawing.Size(200, 43);
            caltarixPeriodo.TabIndex = 1;
            // 
            // groupControl_Fornecedor
            // 
            groupControl_Fornecedor.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Fornecedor.AppearanceCaption.Options.UseFont = true;
            groupControl_Fornecedor.Controls.Add(caltarixFiltro_Fornecedor);
            groupControl_Fornecedor.Location = new System.Drawing.Point(319, 5);
            groupControl_Fornecedor.Name = "groupControl_Fornecedor";
            groupControl_Fornecedor.Size = new System.Drawing.Size(420, 44);
            groupControl_Fornecedor.TabIndex = 1;
            groupControl_Fornecedor.Text = "Fornecedor";
            // 
            // caltarixFiltro_Fornecedor
            // 
            caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(5, 22);
            caltarixFiltro_Fornecedor.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(410, 20);
            caltarixFiltro_Fornecedor.TabIndex = 0;
            // 
            // groupControl_Produto
            // 
            groupControl_Produto.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Produto.AppearanceCaption.Options.UseFont = true;
            groupControl_Produto.Controls.Add(caltarixFiltro_Produto);
            groupControl_Produto.Location = new System.Drawing.Point(319, 52);
            groupControl_Produto.Name = "groupControl_Produto";
            groupControl_Produto.Size = new System.Drawing.Size(420, 45);
            groupControl_Produto.TabIndex = 2;
            groupControl_Produto.Text = "Produto (remetido ou que retorna)";
            // 
            // caltarixFiltro_Produto
            // 
            caltarixFiltro_Produto.CALTARIX_Produto = null;
            caltarixFiltro_Produto.CALTARIX_ReadOnly = false;
            caltarixFiltro_Produto.Location = new System.Drawing.Point(5, 22);
            caltarixFiltro_Produto.Name = "caltarixFiltro_Produto";
            caltarixFiltro_Produto.Size = new System.Drawing.Size(410, 21);
            caltarixFiltro_Produto.TabIndex = 0;
            // 
            // groupControl_Status
            // 
            groupControl_Status.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Status.AppearanceCaption.Options.UseFont = true;
            groupControl_Status.Controls.Add(comboBoxEdit_Status);
            groupControl_Status.Location = new System.Drawing.Point(745, 5);
            groupControl_Status.Name = "groupControl_Status";
            groupControl_Status.Size = new System.Drawing.Size(180, 44);
            groupControl_Status.TabIndex = 3;
            groupControl_Status.Text = "Status";
            // 
            // comboBoxEdit_Status
            // 
            comboBoxEdit_Status.Location = new System.Drawing.Point(5, 22);
            comboBoxEdit_Status.Name = "comboBoxEdit_Status";
            comboBoxEdit_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Combo)
            });
            comboBoxEdit_Status.Properties.Items.AddRange(new string[] { "Todos", "Envio Pendente", "Retorno Pendente", "Concluído", "Cancelado" });
            comboBoxEdit_Status.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Status.Size = new System.Drawing.Size(170, 20);
            comboBoxEdit_Status.TabIndex = 0;
            // 
            // groupControl_Documento
            // 
            groupControl_Documento.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Documento.AppearanceCaption.Options.UseFont = true;
            groupControl_Documento.Controls.Add(textEdit_Documento);
            groupControl_Documento.Location = new System.Drawing.Point(745, 52);
            groupControl_Documento.Name = "groupControl_Documento";
            groupControl_Documento.Size = new System.Drawing.Size(180, 45);
            groupControl_Documento.TabIndex = 4;
            groupControl_Documento.Text = "Número do Processo";
            // 
            // textEdit_Documento
            // 
            textEdit_Documento.Location = new System.Drawing.Point(5, 22);
            textEdit_Documento.Name = "textEdit_Documento";
            textEdit_Documento.Properties.MaxLength = 10;
            textEdit_Documento.Size = new System.Drawing.Size(170, 20);
            textEdit_Documento.TabIndex = 0;
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 104);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1100, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(900, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Processos
            // 
            gridControl_Processos.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Processos.Location = new System.Drawing.Point(0, 140);
            gridControl_Processos.MainView = gridView_Processos;
            gridControl_Processos.Name = "gridControl_Processos";
            gridControl_Processos.Size = new System.Drawing.Size(1100, 360);
            gridControl_Processos.TabIndex = 6;
            gridControl_Processos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Processos });
            // 
            // gridView_Processos
            // 
            gridView_Processos.Columns.AddRange(new GridColumn[]
            {
                gridColumn_Numero, gridColumn_Emissao, gridColumn_Remessa, gridColumn_Retorno, gridColumn_Status, gridColumn_Fornecedor, gridColumn_Produto_Codigo,
                gridColumn_Produto, gridColumn_Qtde_Prevista, gridColumn_Qtde_Retornada, gridColumn_Qtde_Cancelada, gridColumn_Custo_Previsto, gridColumn_Custo_Unitario,
                gridColumn_Usuario, gridColumn_Usuario_Retorno, gridColumn_Observacao, gridColumn_ID, gridColumn_Status_Numero
            });
            gridView_Processos.GridControl = gridControl_Processos;
            gridView_Processos.Name = "gridView_Processos";
            gridView_Processos.OptionsBehavior.Editable = false;
            gridView_Processos.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gridView_Processos.OptionsView.ShowAutoFilterRow = true;
            gridView_Processos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Numero
            // 
            gridColumn_Numero.Caption = "Número";
            gridColumn_Numero.FieldName = "indu_docu_numb";
            gridColumn_Numero.OptionsColumn.FixedWidth = true;
            gridColumn_Numero.Name = "gridColumn_Numero";
            gridColumn_Numero.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "indu_docu_numb", "{0:N0}") });
            gridColumn_Numero.Visible = true;
            gridColumn_Numero.VisibleIndex = 0;
            gridColumn_Numero.Width = 85;
            // 
            // gridColumn_Emissao
            // 
            gridColumn_Emissao.Caption = "Emissão";
            gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Emissao.FieldName = "indu_regi_date";
            gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            gridColumn_Emissao.Name = "gridColumn_Emissao";
            gridColumn_Emissao.Visible = true;
            gridColumn_Emissao.VisibleIndex = 1;
            gridColumn_Emissao.Width = 80;
            // 
            // gridColumn_Remessa
            // 
            gridColumn_Remessa.Caption = "Remessa";
            gridColumn_Remessa.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Remessa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Remessa.FieldName = "indu_send_date";
            gridColumn_Remessa.OptionsColumn.FixedWidth = true;
            gridColumn_Remessa.Name = "gridColumn_Remessa";
            gridColumn_Remessa.Visible = true;
            gridColumn_Remessa.VisibleIndex = 2;
            gridColumn_Remessa.Width = 115;
            // 
            // gridColumn_Retorno
            // 
            gridColumn_Retorno.Caption = "Retorno";
            gridColumn_Retorno.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Retorno.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Retorno.FieldName = "indu_rece_date";
            gridColumn_Retorno.OptionsColumn.FixedWidth = true;
            gridColumn_Retorno.Name = "gridColumn_Retorno";
            gridColumn_Retorno.Visible = true;
            gridColumn_Retorno.VisibleIndex = 3;
            gridColumn_Retorno.Width = 115;
            // 
            // gridColumn_Status
            // 
            gridColumn_Status.Caption = "Status";
            gridColumn_Status.FieldName = "Status";
            gridColumn_Status.Name = "gridColumn_Status";
            gridColumn_Status.Visible = true;
            gridColumn_Status.VisibleIndex = 4;
            gridColumn_Status.Width = 110;
            // 
            // gridColumn_Fornecedor
            // 
            gridColumn_Fornecedor.Caption = "Fornecedor";
            gridColumn_Fornecedor.FieldName = "Fornecedor";
            gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            gridColumn_Fornecedor.Visible = true;
            gridColumn_Fornecedor.VisibleIndex = 5;
            gridColumn_Fornecedor.Width = 220;
            // 
            // gridColumn_Produto_Codigo
            // 
            gridColumn_Produto_Codigo.Caption = "Código";
            gridColumn_Produto_Codigo.FieldName = "Produto_Retorno_Codigo";
            gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            gridColumn_Produto_Codigo.Visible = true;
            gridColumn_Produto_Codigo.VisibleIndex = 6;
            gridColumn_Produto_Codigo.Width = 70;
            // 
            // gridColumn_Produto
            // 
            gridColumn_Produto.Caption = "Produto que Retorna";
            gridColumn_Produto.FieldName = "Produto_Retorno";
            gridColumn_Produto.Name = "gridColumn_Produto";
            gridColumn_Produto.Visible = true;
            gridColumn_Produto.VisibleIndex = 7;
            gridColumn_Produto.Width = 260;
            // 
            // gridColumn_Qtde_Prevista
            // 
            gridColumn_Qtde_Prevista.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Prevista.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Prevista.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Prevista.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Prevista.Caption = "Qtde Prevista";
            gridColumn_Qtde_Prevista.DisplayFormat.FormatString = "N3";
            gridColumn_Qtde_Prevista.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Prevista.FieldName = "indu_retu_qty";
            gridColumn_Qtde_Prevista.Name = "gridColumn_Qtde_Prevista";
            gridColumn_Qtde_Prevista.Visible = true;
            gridColumn_Qtde_Prevista.VisibleIndex = 8;
            gridColumn_Qtde_Prevista.Width = 85;
            // 
            // gridColumn_Qtde_Retornada
            // 
            gridColumn_Qtde_Retornada.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Retornada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Retornada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Retornada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Retornada.Caption = "Qtde Retornada";
            gridColumn_Qtde_Retornada.DisplayFormat.FormatString = "N3";
            gridColumn_Qtde_Retornada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Retornada.FieldName = "indu_retu_retu_qty";
            gridColumn_Qtde_Retornada.Name = "gridColumn_Qtde_Retornada";
            gridColumn_Qtde_Retornada.Visible = true;
            gridColumn_Qtde_Retornada.VisibleIndex = 9;
            gridColumn_Qtde_Retornada.Width = 85;
            // 
            // gridColumn_Qtde_Cancelada
            // 
            gridColumn_Qtde_Cancelada.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Cancelada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Cancelada.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Cancelada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Cancelada.Caption = "Qtde Cancelada";
            gridColumn_Qtde_Cancelada.DisplayFormat.FormatString = "N3";
            gridColumn_Qtde_Cancelada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Cancelada.FieldName = "indu_retu_canc_qty";
            gridColumn_Qtde_Cancelada.Name = "gridColumn_Qtde_Cancelada";
            gridColumn_Qtde_Cancelada.Width = 85;
            // 
            // gridColumn_Custo_Previsto
            // 
            gridColumn_Custo_Previsto.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Custo_Previsto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Custo_Previsto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Custo_Previsto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Custo_Previsto.Caption = "Custo Previsto";
            gridColumn_Custo_Previsto.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Custo_Previsto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Custo_Previsto.FieldName = "indu_retu_custo_previsto";
            gridColumn_Custo_Previsto.Name = "gridColumn_Custo_Previsto";
            gridColumn_Custo_Previsto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
            {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "indu_retu_custo_previsto", "{0:C2}")
            });
            gridColumn_Custo_Previsto.Visible = true;
            gridColumn_Custo_Previsto.VisibleIndex = 10;
            gridColumn_Custo_Previsto.Width = 110;
            // 
            // gridColumn_Custo_Unitario
            // 
            gridColumn_Custo_Unitario.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Custo_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Custo_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Custo_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Custo_Unitario.Caption = "Custo Unitário Real";
            gridColumn_Custo_Unitario.DisplayFormat.FormatString = "{0:N4}";
            gridColumn_Custo_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Custo_Unitario.FieldName = "indu_retu_unit_cust";
            gridColumn_Custo_Unitario.Name = "gridColumn_Custo_Unitario";
            gridColumn_Custo_Unitario.Visible = true;
            gridColumn_Custo_Unitario.VisibleIndex = 11;
            gridColumn_Custo_Unitario.Width = 100;
            // 
            // gridColumn_Usuario
            // 
            gridColumn_Usuario.Caption = "Usuário";
            gridColumn_Usuario.FieldName = "Usuario";
            gridColumn_Usuario.Name = "gridColumn_Usuario";
            gridColumn_Usuario.Visible = true;
            gridColumn_Usuario.VisibleIndex = 12;
            gridColumn_Usuario.Width = 120;
            // 
            // gridColumn_Usuario_Retorno
            // 
            gridColumn_Usuario_Retorno.Caption = "Usuário do Retorno";
            gridColumn_Usuario_Retorno.FieldName = "Usuario_Retorno";
            gridColumn_Usuario_Retorno.Name = "gridColumn_Usuario_Retorno";
            gridColumn_Usuario_Retorno.Width = 120;
            // 
            // gridColumn_Observacao
            // 
            gridColumn_Observacao.Caption = "Observação do Retorno";
            gridColumn_Observacao.FieldName = "indu_memo";
            gridColumn_Observacao.Name = "gridColumn_Observacao";
            gridColumn_Observacao.Width = 200;
            // 
            // gridColumn_ID
            // 
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "indu_pkey";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn_Status_Numero
            // 
            gridColumn_Status_Numero.Caption = "Status (número)";
            gridColumn_Status_Numero.FieldName = "indu_stat";
            gridColumn_Status_Numero.Name = "gridColumn_Status_Numero";
            gridColumn_Status_Numero.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uscManutencao_Industrializacoes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Processos);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Industrializacoes";
            Size = new System.Drawing.Size(1100, 500);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl_Documento).EndInit();
            groupControl_Documento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Documento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Status).EndInit();
            groupControl_Status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Status.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Produto).EndInit();
            groupControl_Produto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl_Fornecedor).EndInit();
            groupControl_Fornecedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl_Periodo).EndInit();
            groupControl_Periodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Processos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Processos).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
