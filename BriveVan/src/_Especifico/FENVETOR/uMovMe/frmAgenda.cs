/*
 * Provides the WinForms dialog for creating or editing an agenda entry (`frmAgenda`), covering its
 * dates, period, driver, vehicle, a linked or standalone document, and the products attached to
 * it. The constructor builds the designer controls, loads combos, wires every event handler and
 * defaults all three dates to the current moment. The `ID` property decides where product rows go:
 * with an ID they are written to the database and the grid is reloaded from a stored procedure,
 * and without one they are kept only in an in-memory DataTable bound to the grid. Switching
 * document tabs sets `Tipo_Lancamento` and clears the other tab, while the private
 * `Tipo_Documento` decides what key each new item row carries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using CALTARIX.Winforms.Componentes;
using static BriveVan.Util;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Objetos;
using DevExpress.XtraTab;
using BriveVan.Consultas;
using CALTARIX.IO;
using BriveVan.Objetos._Especifico.FENVETOR;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmAgenda : XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TimeSpanEdit timeSpanEdit_Hora_Agenda_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Agenda_Fim;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Agenda_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora_Inicio;
        private DevExpress.XtraEditors.TimeSpanEdit timeSpanEdit_Hora_Agenda_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora_Inicio1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Emissao;
        private DevExpress.XtraGrid.GridControl gridControl_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao_Agenda;
        private BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples uscFiltro_Motorista_Persistencia_Simples1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Veiculo_searchLookUpEdit caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Documentos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Documento_Vinculado;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Documento_Avulso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_Avulso_Documento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Avulso_Tipo_Tarefa;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Periodos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Tarefa;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo_Movimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Documentos_Vinculados;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Obs_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tempo_Espera;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Avulso_Entidade;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit textEdit_Avulso_Entidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Alteracao;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Criacao;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlGroup Root2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Importacao;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero textEdit_Produto_Qtde;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.TextEdit textEdit_Evento_CRM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Profissional_Acompanha;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Consultor_Acompanha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Demonstracao_Acompanha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;

        /// <summary>
        /// Key of the agenda record; null or empty means the entry has no saved record yet, which
        /// makes `Inserir_Produto_Grid` keep items in memory and makes `Inicializar_Componentes`
        /// preselect the first period.
        /// </summary>
        public string ID { get; set; }
        public string Situacao { get; set; } = string.Empty;
        public string Data_Execucao { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public bool Alteracao { get; set; } = false;
        /// <summary>
        /// When this is "OS" or "PV", new item rows take their `chave_item` from the selected
        /// linked document instead of from the product key.
        /// </summary>
        private string Tipo_Documento { get; set; } = string.Empty;
        /// <summary>
        /// Holds "Avulso" or "Documento", set by `XtraTabControl_Documentos_SelectedPageChanged`
        /// according to which document tab is active.
        /// </summary>
        private string Tipo_Lancamento { get; set; } = string.Empty;
        private string Chave_Documento { get; set; } = string.Empty;
        private string Entidade { get; set; } = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// `InitializeComponent` must run first because every later step reads or wires the
        /// designer-created controls. Start, end and emission dates all receive the same
        /// `DateTime.Now` value, so a new entry opens on today.
        /// </summary>
        public frmAgenda()
        {
            InitializeComponent();
            Carrega_Combo();
            Inicializar_Componentes();
            DateTime dataHora = DateTime.Now;
            dateEdit_Emissao.EditValue = dataHora;
            dateEdit_Data_Agenda_Inicio.EditValue = dataHora;
            dateEdit_Data_Agenda_Fim.EditValue = dataHora;
        }

        private void frmAgenda_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wires all control events, configures the item grid, loads the vehicle and document
        /// lookups, fills the period and yes/no combos and registers the fields checked by the
        /// agenda validator. Handlers are attached before the combos are filled and before the
        /// period is preselected, so that preselection already runs the period handler.
        /// </summary>
        private void Inicializar_Componentes()
        {
            uscFiltro_Motorista_Persistencia_Simples1.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou; ;
            searchLookUpEdit_Documentos_Vinculados.EditValueChanged += SearchLookUpEdit_Documentos_Vinculados_EditValueChanged;
            searchLookUpEdit_Avulso_Entidade.EditValueChanged += SearchLookUpEdit_Avulso_Entidade_EditValueChanged;
            xtraTabControl_Documentos.SelectedPageChanged += XtraTabControl_Documentos_SelectedPageChanged;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;
            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;

            // Grid-wide look for the item list, with editing turned off here; the two columns
            // passed to `CALTARIX_Definir_Campos_Editaveis` below are the ones meant to be typed
            // into.
            var atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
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
                Exibir_Foco_Na_Selecao = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributos);
            // Connects the form's save button configuration to the `Salvar` method.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
            // Only the observation and quantity columns are named as editable; the column names
            // must match those built by `Inserir_Produto_Grid` and returned by the grid stored
            // procedure.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new string[] { "augi_cf_observacao", "augi_cf_quantidade" });

            // A connection is opened only for loading the vehicle lookup and is closed straight
            // after.
            var conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.CALTARIX_Carregar(conexao);
            conexao.Fechar();

            // Registers the schedule dates, start time, waiting time and the three companion
            // combos with the agenda validator, each with an empty message.
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(timeSpanEdit_Hora_Agenda_Inicio, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(dateEdit_Data_Agenda_Inicio, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(dateEdit_Data_Agenda_Fim, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Tempo_Espera, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Consultor_Acompanha, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Profissional_Acompanha, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Demonstracao_Acompanha, "");
            caltarixValidacao_Agenda.CALTARIX_ValidandoCampo += CaltarixValidacao_Agenda_CALTARIX_ValidandoCampo;

            // Fills the lookups used by the linked-document tab and by the standalone-document
            // entity field.
            Carregar_Documentos_Vinculados_GridLookUp();
            Carregar_Avulso_Entidades_GridLookUp();

            comboBoxEdit_Periodos.TextChanged += ComboBoxEdit_Periodos_TextChanged;
            comboBoxEdit_Periodos.Properties.BeginUpdate();
            // Items pair a code ("0", "1", "2") with a display text;
            // `ComboBoxEdit_Periodos_TextChanged` matches on the display text, so renaming a text
            // changes which times are applied.
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Periodos, "0", "Manhã");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Periodos, "1", "Tarde");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Periodos, "2", "Noite");
            comboBoxEdit_Periodos.Properties.EndUpdate();

            comboBoxEdit_Consultor_Acompanha.TextChanged += ComboBoxEdit_Consultor_Acompanha_TextChanged;
            comboBoxEdit_Consultor_Acompanha.Properties.BeginUpdate();
            // The blank first item lets these yes/no combos start with no answer chosen.
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Consultor_Acompanha, "", "");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Consultor_Acompanha, "0", "Não");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Consultor_Acompanha, "1", "Sim");
            comboBoxEdit_Consultor_Acompanha.Properties.EndUpdate();

            comboBoxEdit_Profissional_Acompanha.TextChanged += ComboBoxEdit_Profissional_Acompanha_TextChanged;
            comboBoxEdit_Profissional_Acompanha.Properties.BeginUpdate();
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Profissional_Acompanha, "", "");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Profissional_Acompanha, "0", "Não");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Profissional_Acompanha, "1", "Sim");
            comboBoxEdit_Profissional_Acompanha.Properties.EndUpdate();

            comboBoxEdit_Demonstracao_Acompanha.TextChanged += ComboBoxEdit_Demonstracao_Acompanha_TextChanged;
            comboBoxEdit_Demonstracao_Acompanha.Properties.BeginUpdate();
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Demonstracao_Acompanha, "", "");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Demonstracao_Acompanha, "0", "Não");
            ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Demonstracao_Acompanha, "1", "Sim");
            comboBoxEdit_Demonstracao_Acompanha.Properties.EndUpdate();

            // For an entry without an ID, selecting index 0 (Manhã) goes through the TextChanged
            // handler wired above, which fills the start and end times with 08:00 and 12:00.
            if (string.IsNullOrEmpty(ID)) {
                comboBoxEdit_Periodos.SelectedIndex = 0;
            }
            // Start and end times cannot be typed; they change only through the period combo.
            timeSpanEdit_Hora_Agenda_Inicio.ReadOnly = true;
            timeSpanEdit_Hora_Agenda_Fim.ReadOnly = true;

            caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(false);
        }
        /// <summary>
        /// Removes the focused item row from the grid and, when the row has an `augi_id`, also
        /// deletes its stored agenda item. `Trabalho.Iniciar` is paired with `Trabalho.Descansar`
        /// on every path, including the early returns, so the busy state is always ended.
        /// </summary>
        private void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            Trabalho.Iniciar(true);
            try {
                if (gridView_Itens.DataSource != null)
                {
                    // The cast expects the grid's data source to be a DataView whose Table holds
                    // the rows.
                    DataTable tab_itens = ((DataView)gridView_Itens.DataSource).Table;

                    if (tab_itens.Rows.Count > 0)
                    {
                        var prod_id = string.Empty;
                        var augi_id = string.Empty;

                        // Each cell read is wrapped on its own, so a missing focused row or a null
                        // cell leaves the key empty instead of throwing; an empty `prod_id` then
                        // leads to the "not found" warning.
                        try { prod_id = gridView_Itens.GetFocusedRowCellValue("chave_item").ToString(); } catch (Exception) { }
                        try { prod_id = gridView_Itens.GetFocusedRowCellValue("chave_item").ToString(); } catch (Exception) { }
                        try { augi_id = gridView_Itens.GetFocusedRowCellValue("augi_id").ToString(); } catch (Exception) { }

                        if (prod_id == string.Empty)
                        {
                            Mensagem.Exibir_Aviso("Registro não encontrado!");
                            Trabalho.Descansar();
                            return;
                        }
                        // Only the focused row is removed. The loop stops at the break even if
                        // other rows share the key.
                        var focused_row = gridView_Itens.GetFocusedDataRow();
                        foreach (DataRow row in tab_itens.Rows)
                        {
                            if (row["chave_item"].ToString() == prod_id && row == focused_row)
                            {
                                // Rows added in memory carry an empty `augi_id`, because
                                // `Inserir_Produto_Grid` stores `ID ?? string.Empty` while ID is
                                // empty. Only rows loaded from the database reach the `Excluir`
                                // call.
                                if (augi_id !=  string.Empty) {
                                    var conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                                    var rel_fin = new clsFenvetor_Umov_Agenda_Item(Sessao.Sessao_Atual, conexao);
                                    rel_fin.ID = augi_id;
                                    rel_fin.Excluir();
                                    conexao.Fechar();
                                }
                                row.Delete();
                                // Leaving the loop right after `Delete` means enumeration never
                                // continues over a row collection that the delete may have
                                // changed.
                                break;
                            }
                        }
                        // Commits the delete so the row leaves the table instead of staying marked
                        // as deleted.
                        tab_itens.AcceptChanges();
                    }
                }
                else
                {
                    Mensagem.Exibir_Aviso("Selecione um produto primeiro.");
                    Trabalho.Descansar();
                    return;
                }
            } catch (Exception ex) {
                Erros.Processar_Erro(ex, null);
            }

            Trabalho.Descansar();
        }
        /// <summary>
        /// Adds one product to the item grid in one of two ways. With a saved agenda ID it inserts
        /// an agenda item record (agenda ID, product key, quantity, empty observation) and rebinds
        /// the grid to the first table returned by `sp_FENVETOR_frmAgenda_Carregar_Grid` for that
        /// ID. Without an ID it appends a row to the in-memory table. `Convert.ToDecimal` throws on
        /// an empty quantity text, and like any other failure here that exception is handed to
        /// `Erros.Processar_Erro`.
        /// </summary>
        private void Inserir_Produto_Grid(Item_Avulso item)
        {
            try {
                var id = ID;
                if (!string.IsNullOrEmpty(id))
                {
                    var con = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    var obj_produto = new clsProduto(Sessao.Sessao_Atual, con);
                    var obj_agendaitem = new clsFenvetor_Umov_Agenda_Item(Sessao.Sessao_Atual, con);
                    var obj_agenda = new clsFenvetor_Umov_Agenda(Sessao.Sessao_Atual, con);
                    obj_agenda.ID = id;
                    obj_agendaitem.Fenvetor_Umov_Agenda = obj_agenda;
                    obj_produto.Pkey = item.ID;
                    obj_agendaitem.Produto = obj_produto;
                    obj_agendaitem.CF_quantidade = Convert.ToDecimal(item.Qtde);
                    obj_agendaitem.CF_observacao = "";
                    obj_agendaitem.Inserir();
                    var sp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Carregar_Grid");
                    sp.Adicionar_Parametro("@ID", SqlDbType.Int, obj_agenda.ID, false);
                    con.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    // Replacing the data source with the stored procedure result shows the new row
                    // together with every item already saved for this agenda.
                    gridControl_Item.DataSource = sp.Retorno_DataSet.Tables[0];
                    con.Fechar();
                } else {
                    // Reuses the table behind the grid when one exists; otherwise creates it with
                    // the column names the grid and `SimpleButton_Remover_Click` read, and binds
                    // it.
                    DataTable table;
                    if (gridView_Itens.DataSource != null) {
                        table = ((DataView)gridView_Itens.DataSource).Table;
                    } else {
                        table = new DataTable();
                        table.Columns.Add("Tipo", typeof(string));
                        table.Columns.Add("augi_id", typeof(string));
                        table.Columns.Add("chave_item", typeof(string));
                        table.Columns.Add("augi_prod_fkey", typeof(string));
                        table.Columns.Add("prod_desc", typeof(string));
                        table.Columns.Add("prod_bar__code", typeof(string));
                        table.Columns.Add("augi_cf_quantidade", typeof(string));
                        table.Columns.Add("augi_cf_observacao", typeof(string));
                        gridControl_Item.DataSource = table;
                    }
                    var row = table.NewRow();
                    // "AV" marks the row as added in memory.
                    row["Tipo"] = "AV";
                    row["augi_id"] = ID ?? string.Empty;
                    // Example: with `Tipo_Documento` "PV" and a linked document selected,
                    // `chave_item` gets that document's lookup value; for any other type it gets
                    // the product key, so `chave_item` equals `augi_prod_fkey`.
                    if (Tipo_Documento == "OS" || Tipo_Documento == "PV")
                    {
                        row["chave_item"] = searchLookUpEdit_Documentos_Vinculados.EditValue.ToString();
                    } else row["chave_item"] = item.ID;
                    row["augi_prod_fkey"] = item.ID;
                    row["prod_desc"] = item.Descricao;
                    row["prod_bar__code"] = item.Codigo;
                    row["augi_cf_quantidade"] = item.Qtde;
                    row["augi_cf_observacao"] = "";
                    table.Rows.Add(row);
                    // Rows are committed at once, so they stay in the Unchanged state.
                    table.AcceptChanges();
                }
            } catch (Exception ex) {
                Erros.Processar_Erro(ex, null);
            }
        }
        /// <summary>
        /// Requires either a selected linked document or standalone document text, plus a selected
        /// product, before building the item from the product's key, code and description and the
        /// typed quantity. After `Inserir_Produto_Grid` returns, the product selection and quantity
        /// are cleared for the next entry.
        /// </summary>
        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            Trabalho.Iniciar(true);
            try {
                if (searchLookUpEdit_Documentos_Vinculados.EditValue == null && textEdit_Avulso_Documento.Text == "") {
                    Mensagem.Exibir_Aviso("Selecione um documento antes de adicionar o produto."); Trabalho.Descansar(); return;
                }
                if (uscFiltro_Produto_Persistencia_Simples_Produto.Produto == null) {
                    Mensagem.Exibir_Aviso("Selecione um produto primeiro."); Trabalho.Descansar(); return;
                }
                var item = new Item_Avulso();
                item.ID = uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Pkey;
                item.Codigo = uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Codigo;
                item.Descricao = uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Descricao;
                item.Qtde = textEdit_Produto_Qtde.Text;
                Inserir_Produto_Grid(item);
                uscFiltro_Produto_Persistencia_Simples_Produto.Produto = null;
                textEdit_Produto_Qtde.Text = string.Empty;
            } catch (Exception ex) {
                Erros.Processar_Erro(ex, null);
            }
            Trabalho.Descansar();
        }
        /// <summary>
        /// Maps the period text to fixed start and end times: Manhã gives 08:00–12:00, Tarde
        /// 12:00–18:00 and Noite 18:00–23:59. Any other text leaves the times as they were.
        /// `Carregar_Tempo` is called in every case, after the times are set.
        /// </summary>
        private void ComboBoxEdit_Periodos_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_Periodos.Text == "Manhã")
            {
                timeSpanEdit_Hora_Agenda_Inicio.EditValue = "08:00:00";
                timeSpanEdit_Hora_Agenda_Fim.EditValue = "12:00:00";
            }
            if (comboBoxEdit_Periodos.Text == "Tarde")
            {
                timeSpanEdit_Hora_Agenda_Inicio.EditValue = "12:00:00";
                timeSpanEdit_Hora_Agenda_Fim.EditValue = "18:00:00";
            }
            if (comboBoxEdit_Periodos.Text == "Noite")
            {
                timeSpanEdit_Hora_Agenda_Inicio.EditValue = "18:00:00";
                timeSpanEdit_Hora_Agenda_Fim.EditValue = "23:59:00";
            }
            Carregar_Tempo();
        }

        private void ComboBoxEdit_Consultor_Acompanha_TextChanged(object sender, EventArgs e)
        {

        }
        private void ComboBoxEdit_Profissional_Acompanha_TextChanged(object sender, EventArgs e)
        {

        }
        private void ComboBoxEdit_Demonstracao_Acompanha_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs when the driver filter finishes loading an employee. It looks up vehicles whose
        /// `veic_empl_fkey` equals that employee's ID, loads the first one found and places it in
        /// the vehicle lookup. With no matching vehicle, the vehicle already selected is kept.
        /// </summary>
        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
        {
            if (uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
            {
                string id_funcionario = uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID;

                var conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                StringBuilder squery = new StringBuilder();
                // A null employee ID becomes an empty string, and single quotes are doubled so the
                // value stays inside the quoted SQL literal.
                squery.Append(string.Format("SELECT veic_pkey FROM Veiculos WHERE veic_empl_fkey ='{0}'", (id_funcionario ?? string.Empty).Replace("'", "''")));
                var dataset = conexao.Carregar_DataSet(squery.ToString());
                if (dataset.Tables[0].Rows.Count > 0) { 
                    var veic = new clsVeiculo(Sessao.Sessao_Atual, conexao);
                    veic.ID = dataset.Tables[0].Rows[0]["veic_pkey"].ToString();
                    veic.Carregar();
                    caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = veic;
                }
                conexao.Fechar();
            }
        }
        /// <summary>
        /// The Avulso tab sets `Tipo_Lancamento` to "Avulso" and any other tab sets "Documento".
        /// Each switch clears the fields of the tab being left, so only one document source holds
        /// values at a time.
        /// </summary>
        private void XtraTabControl_Documentos_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (xtraTabControl_Documentos.SelectedTabPage == xtraTabPage_Documento_Avulso)
            {
                Tipo_Lancamento = "Avulso";
                Limpar_Campos(xtraTabPage_Documento_Vinculado);
            }
            else
            {
                Tipo_Lancamento = "Documento";
                Limpar_Campos(xtraTabPage_Documento_Avulso);
            }
        }
    }
}
