/*
 * Lists agenda rows returned by a stored procedure, filtered by period, date type, situation and
 * audit state, and runs batch actions on the selected rows from ribbon buttons. The host first
 * calls Criar_Ribbon, which stores the ribbon in myRibbonControl so Gerenciar_Ribbon can find
 * buttons by name. It then calls Carregar, which wires grids and editors once and then refreshes
 * the data. Most actions gather the selected auge_id keys, write through SQLEdit statements or
 * stored procedures on short-lived connections, and finish with Atualizar_Grid so the grid shows
 * the new state. The two export buttons give every selected row one shared send number and then
 * write semicolon-separated CSV files read back by that number. The import button parses a return
 * CSV into Umovme_Retorno records and hands them to Processar_Retorno.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.FENVETOR;
using CALTARIX.Funcoes;
using CALTARIX;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox, so it is placed only from
    /// code.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscManutencao_Agenda_Sintetico : UserControl
    {
        #region [+++++++++++++++++++++++++++++++++++ Propriedades +++++++++++++++++++++++++++++++++++]

        /// <summary>
        /// One parsed line of the return file, holding one agenda ID. Lines that list several
        /// agendas produce one instance per ID.
        /// </summary>
        public class Umovme_Retorno
        {
            /// <summary>
            /// Column 0 of a return line. Processar_Retorno passes it as the last argument of the
            /// agenda object's own Processar_Retorno call.
            /// </summary>
            public string Umovme_ID { get; set; } = string.Empty;
            /// <summary>
            /// Holds one agenda ID. When column 1 of the line holds several IDs joined by '_', each
            /// record gets one piece, so "12_15" fills this with "12" in one record and "15" in the
            /// next.
            /// </summary>
            public string Agenda_ID { get; set; } = string.Empty;
            /// <summary>
            /// Column 2, kept as text exactly as read. No parsing is done before it is handed to
            /// the agenda object.
            /// </summary>
            public string Prioridade { get; set; } = string.Empty;
            /// <summary>
            /// Column 6 of the line. Because it is read by index, every line must have at least
            /// seven fields, or the indexer throws.
            /// </summary>
            public string Motorista_ID { get; set; } = string.Empty;
          
        }
        /// <summary>
        /// Holds document data per agenda.
        /// </summary>
        public class Documento_Email
        {
            /// <summary>
            /// Every property starts as an empty string, so a new instance never holds null in any
            /// field.
            /// </summary>
            public string Agenda_ID { get; set; } = string.Empty;
            public string Documento_Tipo { get; set; } = string.Empty;
            public string Documento_ID { get; set; } = string.Empty;
            public string Documento_Numero { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Vendedor_ID { get; set; } = string.Empty;
            public string Tipo_Pagamento { get; set; } = string.Empty;
        }

        /// <summary>
        /// Values are indexes into the ImageList built in Inicializar_Componentes, so their order
        /// must match the order the images are added.
        /// </summary>
        private enum eImageIndex
        {
            /// <summary>
            /// Index 0 is the blank image. The alert and confirmed combos show it for their 0
            /// value, so an ordinary day or an unconfirmed agenda shows no glyph.
            /// </summary>
            Vazio = 0,
            Auditado_Nao,
            Auditado_Sim,
            /// <summary>
            /// Index 3, the exclamation image, is shown by the alert combo for value 1. That is the
            /// same value Verificar_Alerta_Dia counts as a day with an alert.
            /// </summary>
            Dia_Com_Alerta,
            /// <summary>
            /// Index 4 holds a second copy of the blank image, so the indexes after it keep
            /// matching the order of the ImageList.
            /// </summary>
            Confirmado_Nao,
            Confirmado_Sim
        }

        /// <summary>
        /// Set only by Criar_Ribbon. Until then Gerenciar_Ribbon cannot find its buttons, and its
        /// empty catch absorbs that failure, so the ribbon is left unchanged.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Parsed with Guid.Parse when the layouts are loaded for the logged user, so the text must
        /// stay a valid GUID or Inicializar_Componentes throws.
        /// </summary>
        private const string myGrid_Layout_ID = "053EBA13-FE00-4378-8C49-E6D0FBF99BA7";
        /// <summary>
        /// Name of the registry value that SimpleButton_Local_Click writes the chosen export folder
        /// to.
        /// </summary>
        private const string sCnt_Chave_Caminho = "CAT_Caminho";
        /// <summary>
        /// Dates mean "not audited" when they hold this value, so the auditado column is reset by
        /// writing this sentinel instead of null. Anything that tests the audit state depends on
        /// this exact date.
        /// </summary>
        private static readonly DateTime NAO_AUDITADO = new DateTime(1900, 1, 1); // ENTÃO NÃO MEXE
        /// <summary>
        /// False until the first Carregar call ends. It decides whether Carregar runs
        /// Inicializar_Componentes and whether Atualizar_Grid runs the day-alert check.
        /// </summary>
        private bool myCarregado = false;

        #endregion

        #region [+++++++++++++++++++++++++++++++++++ Eventos +++++++++++++++++++++++++++++++++++]

        /// <summary>
        /// Raised when the options toolbar raises its own refresh event. The toolbar's EventArgs
        /// are passed on unchanged, with this control as sender.
        /// </summary>
        public event EventHandler<Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// Reading reports whether the grid's progress panel is showing. Setting true starts it and
        /// false stops it.
        /// </summary>
        public bool CALTARIX_Trabalhando { get => gridControl_Agenda.CALTARIX_Trabalhando_ProgressPanel(); set { if (value) gridControl_Agenda.CALTARIX_Trabalho_Iniciar_ProgressPanel(); else gridControl_Agenda.CALTARIX_Trabalho_Descansar_ProgressPanel(); } }

        #endregion

        #region [+++++++++++++++++++++++++++++++++++ Construtores +++++++++++++++++++++++++++++++++++]

        /// <summary>
        /// InitializeComponent must run first, because every handler attached below reaches into
        /// the designer fields it creates.
        /// </summary>
        public uscManutencao_Agenda_Sintetico()
        {
            InitializeComponent();

            // The filter panel's refresh goes through the parameterless overload, so no row is
            // refocused after the reload.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };
            // A double-click goes to the details handler with null event args. That handler reads
            // only the grid and returns when no data row is focused, so a double-click on a header
            // or empty area does nothing.
            gridView_Agenda.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // The designer also attaches gridView_Agenda_FocusedRowChanged to this event. Both run
            // on each focus change: this one updates the buttons and the other reloads the item
            // grid.
            gridView_Agenda.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Agenda.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Only the three columns made editable in Inicializar_Componentes can raise committed
            // edits, and the handler acts on those three field names only.
            gridView_Agenda.CellValueChanged += GridView_Agenda_CellValueChanged;

            Load += (s, e) =>
            {
                // BeginInvoke posts the alert check to the message queue, so it runs after the
                // Load handlers finish and the first data load has bound the grid.
                this.BeginInvoke(new Action(() =>
                {
                    Verificar_Alerta_Dia();
                }));
            };
        }

        /// <summary>
        /// Runs after the grid is bound. It casts DataSource to DataTable, so no warning appears
        /// while nothing is bound. Any single row whose alerta_dia equals 1 raises one warning,
        /// however many rows match. A table without an alerta_dia column yields false for every
        /// row, and so does a DBNull value. Example: rows with alerta_dia 0, 1 and 1 give one
        /// message; rows with 0 and DBNull give none.
        /// </summary>
        private void Verificar_Alerta_Dia()
        {
            DataTable dt = gridControl_Agenda.DataSource as DataTable;
            if (dt != null)
            {
                bool possuiAlerta =
                   dt.AsEnumerable().Any(row =>
                      row.Table.Columns.Contains("alerta_dia") &&
                      row["alerta_dia"] != DBNull.Value &&
                      Convert.ToInt32(row["alerta_dia"]) == 1);

                if (possuiAlerta)
                    Util.Mensagem.Exibir_Aviso("Atenção! Há registros com alerta no período selecionado");
            }
        }

        /// <summary>
        /// Handles a committed edit of one cell. Each of the three handled fields is written at
        /// once on its own connection, and the grid is not reloaded, so the edited value stays as
        /// typed.
        /// </summary>
        private void GridView_Agenda_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Negative handles are group or new-item rows, which have no auge_id to update.
            if (e.RowHandle < 0) return;

            if (e.Column.FieldName == "auge_prioridade")
            {
                // A value that does not parse as an integer is left in the grid and never written
                // to the database.
                if (int.TryParse(e.Value.ToString(), out int i_prioridade))
                {
                    // The connection exists only for this one UPDATE and is closed just after it.
                    ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    SQLEdit o_SQLEdit = new SQLEdit();
                    // Each edit opens and closes its own connection and updates only the edited
                    // row's auge_id.
                    o_SQLEdit.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = " + gridView_Agenda.GetRowCellValue(e.RowHandle, "auge_id").ToString());
                    // Follows the usual SQLEdit order seen throughout this control: Edit names the
                    // table and WHERE clause, Fd adds each field, CreateSQL builds the statement,
                    // and the SQL text is then executed.
                    o_SQLEdit.Fd("auge_prioridade", Convert.ToInt32(e.Value), SQLEdit.eSQLEdit_DataType.MyNumeric);
                    o_SQLEdit.CreateSQL();
                    o_Conexao.Executar_Sql(o_SQLEdit.SQL);

                    o_Conexao.Fechar();
                }
            }

            // Convert.ToString turns a null or DBNull edit value into an empty string, so clearing
            // the cell writes an empty coordinate, not a NULL.
            if (e.Column.FieldName == "latitude")
            {
                ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Coordinates are stored on the customer or distributor record (cust_pkey), not on
                // the agenda, so every agenda of that party shows the new value.
                Atualizar_Latitude_Longitude(o_Conexao, Convert.ToString(e.Value), "lat", gridView_Agenda.GetRowCellValue(e.RowHandle, "cust_pkey").ToString());
                o_Conexao.Fechar();
            }

            // Same path as the latitude branch. The "lon" tag makes Atualizar_Latitude_Longitude
            // write the longitude column of the same party.
            if (e.Column.FieldName == "longitude")
            {
                ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Atualizar_Latitude_Longitude(o_Conexao, Convert.ToString(e.Value), "lon", gridView_Agenda.GetRowCellValue(e.RowHandle, "cust_pkey").ToString());
                o_Conexao.Fechar();
            }

        }

        #endregion

        #region [+++++++++++++++++++++++++++++++++++ Métodos +++++++++++++++++++++++++++++++++++]

        private void Limpar_Filtros()
        {
        }

        #endregion

        #region [+++++++++++++++++++++++++++++++++++ Eventos +++++++++++++++++++++++++++++++++++]

        /// <summary>
        /// Called once from the first Carregar. It links the options toolbar, resets the period
        /// filter, styles both grids, marks the editable columns, builds the image combos and sets
        /// the button state. A second run would attach the Click and relay handlers again and
        /// register more repository items, which is why Carregar guards it with myCarregado.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The folder button is wired here, not in the designer, so it does nothing until
            // Carregar has run once.
            simpleButton_Local.Click += SimpleButton_Local_Click;
            #region _____________________ CALTARIXOpcoesGridView _____________________ 
            // The toolbar acts on the agenda grid. Its column, expand, collapse, export and print
            // buttons are shown, and the mark, unmark, edit and process buttons are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Agenda;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Habilitar_Botao_Marcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Saved layouts are looked up by this control's fixed layout ID together with the
            // logged user, so each user gets their own saved layouts for this grid.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Relays the toolbar's refresh request to whoever subscribed to this control's
            // CALTARIX_Atualizar_Grid event.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => { CALTARIX_Atualizar_Grid?.Invoke(this, e); };
            #endregion
            #region _____________________ Filtros do Grid _____________________ 
            // The period defaults to today for both ends, replacing the designer value.
            uscFiltro_Periodo_Agenda.Data_Inicial = DateTime.Now;
            // Data_Final is read back from Data_Inicial, so both ends take whatever value the
            // filter control now returns for the start.
            uscFiltro_Periodo_Agenda.Data_Final = uscFiltro_Periodo_Agenda.Data_Inicial;
            #endregion

            #region _____________________ GridStyle do Grid _____________________ 
            // Attributes for the lower items grid: editable, with auto-filter row, group panel and
            // footer, and no search panel.
            Componentes.Extensoes.ExtGridView.GridView_Atributos objGV_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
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
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            // Applies the items-grid attributes. These settings do not touch the agenda grid.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Agenda_Itens, objGV_Atributos);

            // Attributes for the main agenda grid: read-only overall, with no auto-filter row or
            // group panel, and with a search panel and selection checkboxes.
            Componentes.Extensoes.ExtGridView.GridView_Atributos objGV_Atributos_Agenda = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            // The whole-grid read-only setting is applied first, so the editable-columns call next
            // can open just the three fields.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Agenda, objGV_Atributos_Agenda);
            // Only priority and the two coordinates are editable, and CellValueChanged persists
            // each of them immediately.
            Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Agenda, new[] { "auge_prioridade", "latitude", "longitude" });

            // Images must be added in eImageIndex order, because the combo items address them by
            // that enum's value. Confirmado_Nao (4) deliberately reuses the empty image.
            ImageList o_ImageList = new ImageList();
            o_ImageList.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            o_ImageList.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Vermelho_1);
            o_ImageList.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Verde_1);
            o_ImageList.Images.Add(CALTARIX.Resources.Icones_16.Exclamacao_1);
            o_ImageList.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            o_ImageList.Images.Add(CALTARIX.Resources.Icones_16.Ok);


            // The audit column shows this combo. Only the stored values 0 and 1 have items, so any
            // other value in auge_auditado matches no caption or glyph.
            var repoSitFin = gridControl_Agenda.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            repoSitFin.SmallImages = o_ImageList;
            // Stored value 0 or 1 selects the caption, and the third argument picks the image from
            // o_ImageList.
            repoSitFin.Items.Add(new ImageComboBoxItem("Não Auditado", 0, (int)eImageIndex.Auditado_Nao));
            repoSitFin.Items.Add(new ImageComboBoxItem("Auditado", 1, (int)eImageIndex.Auditado_Sim));
            repoSitFin.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Columns is indexed by field name. Renaming the designer column's FieldName away from
            // auge_auditado breaks this lookup, and the same holds for alerta_dia and
            // auge_confirmado below.
            gridView_Agenda.Columns["auge_auditado"].ColumnEdit = repoSitFin;
            gridControl_Agenda.RepositoryItems.Add(repoSitFin);

            var repoSitAlerta = gridControl_Agenda.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            repoSitAlerta.SmallImages = o_ImageList;
            // The alert column uses values 0 and 1, the same values frmAlterarAlertaDia writes and
            // Verificar_Alerta_Dia counts.
            repoSitAlerta.Items.Add(new ImageComboBoxItem("Dia normal", 0, (int)eImageIndex.Vazio));
            repoSitAlerta.Items.Add(new ImageComboBoxItem("Dia com alerta", 1, (int)eImageIndex.Dia_Com_Alerta));
            repoSitAlerta.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView_Agenda.Columns["alerta_dia"].ColumnEdit = repoSitAlerta;
            gridControl_Agenda.RepositoryItems.Add(repoSitAlerta);

            var repoConfirmado = gridControl_Agenda.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            repoConfirmado.SmallImages = o_ImageList;
            // Value 0 shows the blank image and value 1 the OK image. These are the two states
            // Confirmar writes as a boolean.
            repoConfirmado.Items.Add(new ImageComboBoxItem("Não Confirmado", 0, (int)eImageIndex.Vazio));
            repoConfirmado.Items.Add(new ImageComboBoxItem("Confirmado", 1, (int)eImageIndex.Confirmado_Sim));
            repoConfirmado.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView_Agenda.Columns["auge_confirmado"].ColumnEdit = repoConfirmado;
            gridControl_Agenda.RepositoryItems.Add(repoConfirmado);

            // Sets the buttons to match the selection before any data is loaded. With no keys
            // selected, every managed button starts disabled.
            Gerenciar_Ribbon();
            #endregion
            Limpar_Filtros();
        }

        /// <summary>
        /// Picks the export folder. The text field is read-only, so this dialog is the only way to
        /// change it at run time. Cancelling keeps the previous path.
        /// </summary>
        private void SimpleButton_Local_Click(object sender, EventArgs e)
        {
            folderBrowserDialog_Local.Description = "Selecione o local onde o arquivos serão gerados.";
            if (folderBrowserDialog_Local.ShowDialog() == DialogResult.OK)
            {
                textEdit_Local.Text = folderBrowserDialog_Local.SelectedPath;
                // The path must end in '\\', because the export file names are appended to it
                // directly.
                if (CALTARIX.Funcoes.Texto.Pegar_Direita(textEdit_Local.Text, 1) != "\\") { textEdit_Local.Text = textEdit_Local.Text + "\\"; }
                // The chosen folder is saved in the registry under the CAT_Caminho key.
                Componentes.Util.Registro.Setar(sCnt_Chave_Caminho, textEdit_Local.Text.Trim());
            }
        }

        /// <summary>
        /// Public entry point for the host. The first call sets everything up and loads; later
        /// calls only reload with the current filters.
        /// </summary>
        public void Carregar()
        {
            // Grid styling, repository items and event wiring are set up only once. Later calls
            // only refresh the data.
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            // Set after the first refresh so that refresh does not show the day-alert warning a
            // second time.
            myCarregado = true;
        }

        /// <summary>
        /// An empty ID skips the refocus loop in the main overload, so the focus falls wherever the
        /// grid puts it after rebinding.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(String.Empty);
        }

        private int Situacao_Selecionada()
        {
            switch (radioGroup_Situacao.EditValue)
            {
                case "Pendentes":
                    return 1;
                case "Enviados":
                    return 2;
                case "Cancelados":
                    return 3;
                case "Retornados":
                    return 4;
            }
            return 0;
        }

        private int Auditado_Selecionado()
        {
            switch (radioGroup_Auditados.EditValue)
            {
                case "Auditados":
                    return 1;
                case "N_Auditados":
                    return 0;
            }
            return 2;
        }

        /// <summary>
        /// Reloads the agenda grid from the stored procedure with the current filters and can
        /// refocus one agenda by its ID. The progress panel stays on the grid from the query until
        /// the rebinding ends.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Agenda);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure o_SP = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Atualizar_Grid");
            o_SP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, uscFiltro_Periodo_Agenda.Data_Inicial);
            o_SP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, uscFiltro_Periodo_Agenda.Data_Final);
            // The date-type radio holds booleans (false for creation date, true for start date),
            // which are passed through as the Bit parameter.
            o_SP.Adicionar_Parametro("@Tipo_Data", SqlDbType.Bit, radioGroup_Tipo_Data.EditValue);
            o_SP.Adicionar_Parametro("@Situacao", SqlDbType.Int, Situacao_Selecionada());
            o_SP.Adicionar_Parametro("@Auditado", SqlDbType.Int, Auditado_Selecionado());
            // The current session ID is passed as well, so the procedure gets the same @sessa_id
            // the summary report is given.
            o_SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
            objConexao.Carregar_Stored_Procedure(o_SP);
            // Only the first result table is used. Any further tables from the procedure are
            // ignored.
            DataTable o_Tabela = o_SP.Retorno_DataSet.Tables[0];
            // AcceptChanges marks the loaded rows as unchanged, so later grid edits are the only
            // pending changes in the table.
            o_Tabela.AcceptChanges();
            // Rebinding replaces the previous table, so grid edits not yet written are dropped.
            // The three edited fields are written at commit time, so they are not lost.
            gridControl_Agenda.DataSource = o_Tabela;

            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Scans handles 0 to RowCount-1 and stops at the first match. With no match the
                // focus is left as the rebinding set it.
                for (int i = 0; i < gridView_Agenda.RowCount; i++)
                {
                    // IDs are compared case-insensitively, and the first match gets the focus.
                    if (gridView_Agenda.GetRowCellValue(i, "auge_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Agenda.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            // The connection closes after binding. The DataTable stays in memory and keeps serving
            // the grid.
            objConexao.Fechar();

            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Agenda);
            // Button state is recomputed, since the rebinding may have changed the selection and
            // the focused row.
            Gerenciar_Ribbon();

            // On the first Carregar myCarregado is still false, so this check is skipped and the
            // deferred Load check covers it. Later refreshes warn here instead.
            if (myCarregado)
                Verificar_Alerta_Dia();
        }

        /// <summary>
        /// Writes the audit column for every key over one connection, one UPDATE per key, and then
        /// reloads the grid. True stamps the current time, and false writes the NAO_AUDITADO date.
        /// Keys go into the WHERE clause without quotes, so each must be numeric text.
        /// </summary>
        private void Auditar(List<string> listChaves, bool bAuditado)
        {
            // The progress indicator covers the whole control, not just the grid, while the
            // updates run.
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            foreach (string sChave in listChaves)
            {
                SQLEdit o_SQLEdit = new SQLEdit();
                o_SQLEdit.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = " + sChave);

                if (bAuditado)
                    o_SQLEdit.Fd("auge_auditado", DateTime.Now, SQLEdit.eSQLEdit_DataType.MyDateTime);
                else
                    o_SQLEdit.Fd("auge_auditado", NAO_AUDITADO, SQLEdit.eSQLEdit_DataType.MyDateTime);
                o_SQLEdit.CreateSQL();
                o_Conexao.Executar_Sql(o_SQLEdit.SQL);
            }
            o_Conexao.Fechar();

            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            Atualizar_Grid();
        }

        /// <summary>
        /// Writes the boolean auge_confirmado for each key over one connection. It does not reload
        /// the grid, so callers run ConfirmarItem and then Atualizar_Grid themselves.
        /// </summary>
        private void Confirmar(List<string> listChaves, bool bConfirmado)
        {
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            foreach (string sChave in listChaves)
            {
                SQLEdit o_SQLEdit = new SQLEdit();
                o_SQLEdit.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = " + sChave);
                o_SQLEdit.Fd("auge_confirmado", bConfirmado, SQLEdit.eSQLEdit_DataType.MyBoolean);
                o_SQLEdit.CreateSQL();
                o_Conexao.Executar_Sql(o_SQLEdit.SQL);
            }
            o_Conexao.Fechar();

            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
        }

        /// <summary>
        /// For every agenda key, it loads the agenda's item IDs and then each item object, and
        /// moves the linked order item to a new position with a log row. All items of all keys
        /// share one connection, and nothing reloads the grid here.
        /// </summary>
        private void ConfirmarItem(List<string> listChaves, bool bConfirmado)
        {
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
            ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            foreach (string sChave in listChaves)
            {
                // The agenda key is appended unquoted, the same way the SQLEdit WHERE clauses in
                // this control do it.
                DataTable listArt_AGIT = o_Conexao.Carregar_DataSet("SELECT augi_id FROM Fenvetor_Umov_Agenda_Item WHERE augi_auge_id = " + sChave).Tables[0];
                foreach (DataRow dr in listArt_AGIT.Rows)
                {
                    // A fresh item object per row, loaded by ID on the shared connection, so
                    // nothing from the previous item carries over.
                    clsFenvetor_Umov_Agenda_Item c = new clsFenvetor_Umov_Agenda_Item(Util.Sessao.Sessao_Atual, o_Conexao);
                    c.ID = dr["augi_id"].ToString();
                    c.Carregar();
                    if (c.Pedido_Venda_Item != null)
                    {
                        // A null Pkey becomes an empty string, and quotes are doubled for the SQL
                        // literal.
                        string pedidoItem = (c.Pedido_Venda_Item.Pkey ?? string.Empty).Replace("'", "''");
                        string sSQL;

                        // Confirming sets each linked order item to position 23, and unconfirming
                        // sets it to 14. Each change also adds a log row with the current session
                        // ID. Items with no linked order item are skipped.
                        if (bConfirmado)
                        {
                            sSQL = "UPDATE Sell_Order_Iten SET seli_selip_id = 23 WHERE seli_pkey = '" + pedidoItem + "'";
                            o_Conexao.Executar_Sql(sSQL);
                            // The log row is inserted with INSERT ... SELECT from Sell_Order_Iten,
                            // so when no order item has that key the UPDATE changes nothing and no
                            // log row is written.
                            sSQL = "INSERT INTO Sell_Order_Iten_Position_Log (soipl_seli_fkey, soipl_selip_id, soipl_data, soipl_sessa_id, soipl_observacoes) " +
                                     "SELECT seli_pkey, 23, GETDATE(), " + Util.Sessao.Sessao_Atual.ID + ", 'GERADO VIA ATMOS - MANUTENÇÃO AGENDA' FROM Sell_Order_Iten WHERE seli_pkey = '" + pedidoItem + "'";
                            o_Conexao.Executar_Sql(sSQL);
                        }
                        else
                        {
                            sSQL = "UPDATE Sell_Order_Iten SET seli_selip_id = 14 WHERE seli_pkey = '" + pedidoItem + "'";
                            o_Conexao.Executar_Sql(sSQL);
                            sSQL = "INSERT INTO Sell_Order_Iten_Position_Log (soipl_seli_fkey, soipl_selip_id, soipl_data, soipl_sessa_id, soipl_observacoes) " +
                                     "SELECT seli_pkey, 14, GETDATE(), " + Util.Sessao.Sessao_Atual.ID + ", 'GERADO VIA ATMOS - MANUTENÇÃO AGENDA' FROM Sell_Order_Iten WHERE seli_pkey = '" + pedidoItem + "'";
                            o_Conexao.Executar_Sql(sSQL);
                        }
                    }
                }
            }
            // The shared connection closes only after every key and every item has been handled.
            o_Conexao.Fechar();
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
        }

        /// <summary>
        /// Enables most selection buttons when at least one auge_id key is selected. "Detalhes
        /// Cliente" also needs the focused row's tipo to be "Cliente", and "Detalhes Fornecedor"
        /// needs exactly one key and tipo "Fornecedor". For example, two selected supplier rows
        /// enable the client button as false and the supplier button as false. Any exception, such
        /// as a ribbon not yet created, leaves every later button in the list as it was. Buttons
        /// not named here (New, Import, Free Event, Day Alert, Invoice) keep their state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Excluir")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Exportar_Inclusao")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Exportar_Exclusao")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Auditar_Sim")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Auditar_Nao")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Imprimir_Sintetico")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Imprimir_Analitico")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Imprimir_Documento")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Alterar_Motorista")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Alterar_Periodo")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Alterar_Observacoes")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Confirmar_Sim")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Confirmar_Nao")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes_Cliente")).Enabled = (chaves.Count > 0) && (gridView_Agenda.GetFocusedRowCellValue("tipo").ToString() == "Cliente");
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes_Fornecedor")).Enabled = (chaves.Count == 1) && (gridView_Agenda.GetFocusedRowCellValue("tipo").ToString() == "Fornecedor");
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Copiar_Endereco")).Enabled = chaves.Count > 0;
                ((BarButtonItem)Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Processar_Demonstracoes")).Enabled = chaves.Count > 0;
            }
            catch { }
        }

        /// <summary>
        /// Builds three groups on the given page: main navigation, other functions and close. It
        /// remembers the page's ribbon for Gerenciar_Ribbon. Each button's name string must match
        /// the names Gerenciar_Ribbon searches for, or that button is never enabled or disabled by
        /// selection.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";
            #region [+++++++++++++++++++++ [Botões de Navegação principais] ++++++++++++++++++++++]
            // The new and details buttons come from dedicated helpers. Their names are set by
            // those helpers, and "barButtonItem_Detalhes" must match the name Gerenciar_Ribbon
            // looks up.
            BarButtonItem barButtonItem_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            barButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            BarButtonItem barButtonItem_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            barButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem barButtonItem_Excluir = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Excluir", "barButtonItem_Excluir", CALTARIX.Resources.Icones_16.Exportar_CSV, CALTARIX.Resources.Icones_32.Excluir, null, true, false);
            barButtonItem_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            BarButtonItem barButtonItem_Exportar_Inc = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Exportar Arquivos Inclusão", "barButtonItem_Exportar_Inclusao", CALTARIX.Resources.Icones_16.Exportar_CSV, CALTARIX.Resources.Icones_32.Exportar_CSV, null, true, false);
            barButtonItem_Exportar_Inc.ItemClick += ObjBotao_Exportar_Inclusao_ItemClick;

            BarButtonItem barButtonItem_Exportar_Exc = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Exportar Arquivos Exclusão", "barButtonItem_Exportar_Exclusao", CALTARIX.Resources.Icones_16.Exportar_CSV, CALTARIX.Resources.Icones_32.Exportar_CSV, null, true, false);
            barButtonItem_Exportar_Exc.ItemClick += ObjBotao_Exportar_Exclusao_ItemClick;

            BarButtonItem barButtonItem_Importar_Retorno = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Importar Arquivo Retorno", "barButtonItem_Importar_Retorno", CALTARIX.Resources.Icones_16.Pasta_Aberta, CALTARIX.Resources.Icones_32.Pasta_Aberta, null, true, false);
            barButtonItem_Importar_Retorno.ItemClick += ObjBotao_Importar_Retorno_ItemClick;

            // The three print buttons are created first and then attached to this drop-down, so
            // they appear only inside it.
            BarSubItem barSubItem_Imprimir = ribbonPageGroup_Principal.CALTARIX_Criar_BarSubItem("Imprimir", "barSubItem_Imprimir", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir);
            BarButtonItem barButtonItem_Imprimir_Sintetico = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Sintético", "barButtonItem_Imprimir_Sintetico", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Imprimir_Sintetico.ItemClick += ObjBotao_Imprimir_Sintetico_ItemClick;
            BarButtonItem barButtonItem_Imprimir_Analitico = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Analítico", "barButtonItem_Imprimir_Analitico", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Imprimir_Analitico.ItemClick += ObjBotao_Imprimir_Analitico_ItemClick;
            BarButtonItem barButtonItem_Imprimir_Documento = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Documento", "barButtonItem_Imprimir_Documento", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Imprimir_Documento.ItemClick += ObjBotao_Imprimir_Documento_ItemClick;
            barSubItem_Imprimir.AddItem(barButtonItem_Imprimir_Sintetico);
            barSubItem_Imprimir.AddItem(barButtonItem_Imprimir_Analitico);
            barSubItem_Imprimir.AddItem(barButtonItem_Imprimir_Documento);
            #endregion
            #region [+++++++++++++++++++++ [Opções adicionais] ++++++++++++++++++++++]
            // Second group with the processing, audit, free-event, client/supplier detail,
            // address-copy and advanced-option buttons.
            RibbonPageGroup ribbonPageGroup_Outras_Funcoes = objRibbonPage.CALTARIX_Criar_Grupo("Outras Funções", "ribbonPageGroup_Outras_Funcoes");
            ribbonPageGroup_Outras_Funcoes.Tag = "##";

            BarButtonItem barButtonItem_Processar_Demo = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Processar Demonstrações", "barButtonItem_Processar_Demonstracoes", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar, null, true, false);
            barButtonItem_Processar_Demo.ItemClick += ObjBotao_Processar_Demonstracoes_ItemClick;

            BarButtonItem barButtonItem_Auditado_Sim = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Aplicar Auditado", "barButtonItem_Auditar_Sim", CALTARIX.Resources.Icones_16.Circulo_Verde_1, CALTARIX.Resources.Icones_32.Circulo_Verde_1, null, true, false);
            barButtonItem_Auditado_Sim.ItemClick += ObjBotao_Auditado_Sim_ItemClick;

            BarButtonItem barButtonItem_Auditado_Nao = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Aplicar Não Auditado", "barButtonItem_Auditar_Nao", CALTARIX.Resources.Icones_16.Circulo_Vermelho_1, CALTARIX.Resources.Icones_32.Circulo_Vermelho_1, null, true, false);
            barButtonItem_Auditado_Nao.ItemClick += ObjBotao_Auditado_Nao_ItemClick;

            // The free-event button is not in Gerenciar_Ribbon's list, so it stays available with
            // no selection.
            BarButtonItem barButtonItem_Evento_Livre = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao_Evento_Livre(null, true, false);
            barButtonItem_Evento_Livre.ItemClick += ObjBotao_Evento_Livre_ItemClick;

            // The detail buttons are built by a different helper and without images. Their names
            // still match the entries Gerenciar_Ribbon looks up.
            BarButtonItem barButtonItem_Detalhes_Cliente = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Outras_Funcoes, "Detalhes Cliente", "barButtonItem_Detalhes_Cliente", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            barButtonItem_Detalhes_Cliente.ItemClick += ObjBotao_Detalhes_Cliente_ItemClick;

            BarButtonItem barButtonItem_Detalhes_Fornecedor = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Outras_Funcoes, "Detalhes Fornecedor", "barButtonItem_Detalhes_Fornecedor", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            barButtonItem_Detalhes_Fornecedor.ItemClick += ObjBotao_Detalhes_Fornecedor_ItemClick;

            #region Opções Avançadas
            BarButtonItem barButtonItem_Alterar_Motorista = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Alterar Motorista", "barButtonItem_Alterar_Motorista", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Alterar_Motorista.ItemClick += ObjBotao_Alterar_Motorista_ItemClick;

            BarButtonItem barButtonItem_Alterar_Periodo = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Alterar Período", "barButtonItem_Alterar_Periodo", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Alterar_Periodo.ItemClick += ObjBotao_Alterar_Periodo_ItemClick;

            BarButtonItem barButtonItem_Alterar_Observacoes = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Alterar Observações", "barButtonItem_Alterar_Observacoes", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Alterar_Observacoes.ItemClick += ObjBotao_Alterar_Observacoes_ItemClick;

            // Not managed by Gerenciar_Ribbon. The dialog it opens picks its own day, so it needs
            // no selected row.
            BarButtonItem barButtonItem_Alterar_Alerta_Dia = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Alterar Alerta do Dia", "barButtonItem_Alterar_Alerta_Dia", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Alterar_Alerta_Dia.ItemClick += ObjBotao_Alterar_Alerta_Dia_ItemClick;

            BarButtonItem barButtonItem_Copiar_Endereco = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Copiar Endereço", "barButtonItem_Copiar_Endereco", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, null, true, false);
            barButtonItem_Copiar_Endereco.ItemClick += ObjBotao_Copiar_Endereco_ItemClick;

            // Also outside Gerenciar_Ribbon's list. Its handler checks the marked rows itself and
            // warns when there are none.
            BarButtonItem barButtonItem_Faturar_Pedido = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Finalizar Pedido (Faturamento)", "barButtonItem_Faturar_Pedido", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Faturar_Pedido.ItemClick += ObjBotao_Faturar_Pedido_ItemClick;

            BarButtonItem barButtonItem_Confirmar_Sim = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Aplicar Confirmado", "barButtonItem_Confirmar_Sim", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Confirmar_Sim.ItemClick += ObjBotao_Confirmado_Sim_ItemClick;

            BarButtonItem barButtonItem_Confirmar_Nao = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao("Aplicar Não Confirmado", "barButtonItem_Confirmar_Nao", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Confirmar_Nao.ItemClick += ObjBotao_Confirmado_Nao_ItemClick;

            // The advanced buttons created above show up only as entries in this drop-down, in the
            // order they are added.
            BarSubItem barSubItem_Opcoes_Avancadas = ribbonPageGroup_Outras_Funcoes.CALTARIX_Criar_BarSubItem("Opções Avançadas", "barSubItem_Opcoes_Avancadas", CALTARIX.Resources.Icones_16.Editar, CALTARIX.Resources.Icones_32.Editar);
            barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Motorista);
            barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Periodo);
            barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Observacoes);
            barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Alerta_Dia);
            barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Faturar_Pedido);
            barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Confirmar_Sim);
            barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Confirmar_Nao);
            #endregion
            #endregion
            #region [+++++++++++++++++++++ Botões Fechar ++++++++++++++++++++++]
            // Close group built by the function-style helper, not by the extension method the
            // other groups use.
            RibbonPageGroup ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the form that hosts this control, which closes the whole screen, not just
            // this control.
            barButtonItem_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
            #endregion
        }

        /// <summary>
        /// Finalizes the marked orders one by one through LegacyRunner, showing the results in a
        /// batch progress window. Marked row handles, not auge_id keys, are collected. Every marked
        /// row must be of type PV and the user must confirm before anything runs. Each order gets
        /// its own message ID, and after a call with no error the messages stored under that ID are
        /// read back and listed.
        /// </summary>
        private void ObjBotao_Faturar_Pedido_ItemClick(object sender, ItemClickEventArgs e)
        {
            // True here makes the helper return the marked row handles. The PV check and the
            // per-order reads below index the grid with these handles.
            List<int> chaves = gridView_Agenda.CALTARIX_Pegar_RowHandles(true);
            if (chaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum pedido foi marcado para faturamento/finalização.");
            }
            else
            {
                bool valida = true;
                for (int i = 0; i < chaves.Count; i++) 
                {
                    // Every marked row must be of type "PV". One other type rejects the whole
                    // batch before anything runs.
                    if (gridView_Agenda.GetRowCellValue(chaves[i], "Tipo_Documento").ToString() != "PV")
                    {
                        valida = false;
                        break;
                    }
                }
                if (!valida)
                {
                    Util.Mensagem.Exibir_Aviso("Apenas documentos do tipo PV podem ser faturados / finalizados.");
                }
                else
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma faturamento / finalização dos pedidos selecionados?\r\n\r\nATENÇÃO: Pedidos já finalizados serão ignorados.") == DialogResult.No) return;


                    // The batch window is sized to the number of marked rows.
                    Util.Trabalho.Lote.Iniciar(FindForm(), chaves.Count, "Finalizando pedidos, aguarde...");

                    var conn = new ConexaoSqlClient(Util.Logon.String_Conexao);


                    Exception erro = null;
                    for (int i = 0; i < chaves.Count; i++)
                    {
                        // A new message ID per order lets the query below read back only the
                        // messages this call produced.
                        string msg_id = Guid.NewGuid().ToString();

                        // doc_numb is used only to label an error entry in the batch window.
                        var num_pedido = gridView_Agenda.GetRowCellValue(chaves[i], "doc_numb").ToString().Trim();
                        var auge_id = gridView_Agenda.GetRowCellValue(chaves[i], "auge_id").ToString().Trim();

                        // Each order is processed on its own, so an error on one does not stop the
                        // remaining orders.
                        erro = LegacyRunner.Faturar_Pedido_Via_VALNOTRA(msg_id, auge_id);

                        if (erro != null)
                        {
                            // A failed order adds one error entry and the loop goes on to the next
                            // order.
                            Util.Trabalho.Lote.Incrementar(frmBatch_Work.eSit.Erro, num_pedido + " - " + erro.Message, true);
                        }
                        else
                        {
                            var sb = new System.Text.StringBuilder();

                            sb.AppendLine("SELECT itms_returned_name, itms_returned_value");
                            sb.AppendLine("FROM CALTARIX_Interop_Messages");
                            sb.AppendLine("WHERE");
                            sb.AppendLine("	itms_msg_id = '" + msg_id + "'");
                            sb.AppendLine("ORDER BY itms_datetime desc");

                            // Messages come back newest first. An order that stored no messages
                            // adds no entry to the batch window.
                            DataSet ds = conn.Carregar_DataSet(sb.ToString());

                            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                            {
                                var r = ds.Tables[0].Rows[j];
                                frmBatch_Work.eSit sit = frmBatch_Work.eSit.OK;
                                // Any returned name other than "OK" is shown as a warning for that
                                // order.
                                if (r["itms_returned_name"].ToString() != "OK") sit = frmBatch_Work.eSit.Warning;

                                // Only the first message of an order passes true as the last
                                // argument; the following ones pass false.
                                if (j == 0) Util.Trabalho.Lote.Incrementar(sit, r["itms_returned_value"].ToString(), true);
                                else Util.Trabalho.Lote.Incrementar(sit, r["itms_returned_value"].ToString(), false);
                            }
                        }
                    }
                    // Closed after the loop. LegacyRunner receives only the message ID and the
                    // agenda ID, not this connection.
                    conn.Fechar();

                    // erro holds only the result of the last order processed, so this extra entry
                    // depends on the last order alone.
                    if (erro != null)
                    {
                        Util.Trabalho.Lote.Incrementar(frmBatch_Work.eSit.OK, erro.ToString(), true);
                    }

                    // Ends the batch window with the closing text after the last entry.
                    Util.Trabalho.Lote.Descansar("Processo concluído");
                }
            }
            
        }

        /// <summary>
        /// Clears the confirmation: the confirm flag on each agenda first, then each linked order
        /// item's position, then one refresh.
        /// </summary>
        private void ObjBotao_Confirmado_Nao_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de Confirmação de Agendamento = NÃO ?") == DialogResult.No) return;
            // The agenda flag is written first and the order items second, then the grid is
            // refreshed once.
            Confirmar(chaves, false);
            ConfirmarItem(chaves, false);
            Atualizar_Grid();
        }

        /// <summary>
        /// Same sequence with true, so the agenda flag and the order-item position both move to the
        /// confirmed state.
        /// </summary>
        private void ObjBotao_Confirmado_Sim_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de Confirmação de Agendamento = SIM ?") == DialogResult.No) return;
            Confirmar(chaves, true);
            ConfirmarItem(chaves, true);
            Atualizar_Grid();
        }

        /// <summary>
        /// Opens a new follow-up event with the subject preset. Novo must run before ShowDialog so
        /// the form opens as a new record. It does not use the grid selection.
        /// </summary>
        private void ObjBotao_Evento_Livre_ItemClick(object sender, ItemClickEventArgs e)
        {
            CRM.FollowUp.frmEvento_FollowUp o_frmEvento_FollowUp = new CRM.FollowUp.frmEvento_FollowUp();
            o_frmEvento_FollowUp.Evento_FollowUp.Assunto = "ROMANEIO DE ENTREGAS FINALIZADO";
            o_frmEvento_FollowUp.Novo();
            o_frmEvento_FollowUp.ShowDialog();
        }

        /// <summary>
        /// Asks for confirmation and then writes the not-audited date to every selected key.
        /// Auditar reloads the grid itself.
        /// </summary>
        private void ObjBotao_Auditado_Nao_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de AUDITADO = NÃO ?") == DialogResult.No) return;
            Auditar(chaves, false);
        }

        /// <summary>
        /// Same path with true, so every selected key gets the current time as its audit date.
        /// </summary>
        private void ObjBotao_Auditado_Sim_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de AUDITADO = SIM ?") == DialogResult.No) return;
            Auditar(chaves, true);
        }

        /// <summary>
        /// Writes the exclusion file for the selected rows. It checks the folder, asks for
        /// confirmation, deletes the folder's CSV files, gives the rows a new shared send number
        /// and marks them cancelled, then writes one AGD file with a command and identifier per
        /// row. An empty folder path and a missing folder each stop with a message before anything
        /// is changed.
        /// </summary>
        private void ObjBotao_Exportar_Exclusao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (textEdit_Local.Text.Trim() == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Preencha o local aonde serão salvos os arquivos.");
            }
            else
            {
                if (Directory.Exists(textEdit_Local.Text))
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração dos arquivos de Exclusão?") == DialogResult.No) return;
                    Util.Trabalho.Iniciar(true);
                    // Same folder cleanup as the inclusion export: every CSV in the folder is
                    // removed before the exclusion file is written.
                    string[] myFiles = Directory.GetFiles(textEdit_Local.Text, "*.csv*");
                    foreach (string file in myFiles)
                    {
                        File.Delete(file);
                    }

                    ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    clsFenvetor_Umov_Agenda o_ArtUMOV_AGD = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, o_Conexao);
                    // A new send number is taken once for the whole batch, before the loop, so
                    // every selected row shares it.
                    int i_Numero = o_ArtUMOV_AGD.Retorna_Proximo_Numero();
                    int[] selected_rows = gridView_Agenda.GetSelectedRows();
                    // Negative handles are group rows and are skipped, so only data rows get the
                    // number.
                    foreach (int rowHandle in selected_rows)
                    {
                        if (rowHandle < 0)
                        {
                            continue;
                        }
                        string sID = gridView_Agenda.GetRowCellValue(rowHandle, "auge_id").ToString();

                        // Rows get the shared send number and are flagged as cancelled (true)
                        // before the agenda file is generated from that number.
                        o_ArtUMOV_AGD.Gera_Numero_Envio(sID, i_Numero);
                        o_ArtUMOV_AGD.Cancelar_Agenda(sID, true);
                    }
                    // The connection used for the updates is closed and a new one opened, so the
                    // file query runs on its own connection after every row has been updated.
                    o_Conexao.Fechar();
                    o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    o_ArtUMOV_AGD = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, o_Conexao);

                    string pCaminho = "";
                    string sVersao = "V2";
                    // The date is formatted as day, month and four-digit year with no separators,
                    // so the file is named AGD, then that date, then "_V2.CSV", placed directly in
                    // the chosen folder.
                    string sData = DateTime.Now.ToString("ddMMyyyy");
                    string sExtensao = ".CSV";
                    string sNomeCvs;

                    #region "Agenda"
                    DataTable myTable;
                    sNomeCvs = "AGD";
                    pCaminho = textEdit_Local.Text + sNomeCvs + sData + "_" + sVersao + sExtensao;

                    // StreamWriter with only a path overwrites a file of the same name, so a
                    // second export on the same day replaces the earlier file.
                    StreamWriter wtr = new StreamWriter(pCaminho);
                    // AGD_Agenda built with true writes only the command and alternativeIdentifier
                    // columns, which matches the two-field header below.
                    AGD_Agenda lstMyUMv_Agenda = new AGD_Agenda(true);
                    // Reads back only the rows that carry this batch's send number.
                    myTable = Consulta_Agendas(o_Conexao, i_Numero.ToString());
                    // The first line of the file is the single letter "C", followed by the header.
                    wtr.WriteLine("C");
                    wtr.WriteLine("command;alternativeIdentifier");

                    foreach (DataRow row in myTable.Rows)
                    {
                        lstMyUMv_Agenda.Command = row["Command"].ToString();
                        lstMyUMv_Agenda.Alternative_Identifier = row["alternativeIdentifier"].ToString();

                        wtr.WriteLine(lstMyUMv_Agenda.ToString());
                    }
                    wtr.Flush();
                    wtr.Close();
                    #endregion

                    // Reloads the grid so the new send numbers and the cancelled state show up.
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Arquivos gerados com sucesso!");

                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("O caminho da pasta da Umov.me não foi encontrado.");
                }
            }
        }

        /// <summary>
        /// Opens the summary report with the same six filters the grid query uses. The dates are
        /// sent as text in the current culture's format.
        /// </summary>
        private void ObjBotao_Imprimir_Sintetico_ItemClick(object sender, ItemClickEventArgs e)
        {
            Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports o_Rpt = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
            o_Rpt.CALTARIX_Adicionar_Parametro("@Data_Inicial", uscFiltro_Periodo_Agenda.Data_Inicial.ToString());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Data_Final", uscFiltro_Periodo_Agenda.Data_Final.ToString());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Tipo_Data", radioGroup_Tipo_Data.EditValue.ToString());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Situacao", Situacao_Selecionada());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Auditado", Auditado_Selecionado());
            o_Rpt.CALTARIX_Adicionar_Parametro("@sessa_id", Util.Sessao.Sessao_Atual.ID);

            // Rendering returns its exception instead of throwing it, so the progress state is
            // reset before any error is shown.
            Exception erro = o_Rpt.CALTARIX_Renderizar_e_Exibir("Report_sp_Fenvetor_Umov_Agenda_Sintetico.rpt");

            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }
        }

        /// <summary>
        /// Same filters as the summary report except the session ID, which this report does not
        /// receive.
        /// </summary>
        private void ObjBotao_Imprimir_Analitico_ItemClick(object sender, ItemClickEventArgs e)
        {
            Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports o_Rpt = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
            o_Rpt.CALTARIX_Adicionar_Parametro("@Data_Inicial", uscFiltro_Periodo_Agenda.Data_Inicial.ToString());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Data_Final", uscFiltro_Periodo_Agenda.Data_Final.ToString());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Tipo_Data", radioGroup_Tipo_Data.EditValue.ToString());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Situacao", Situacao_Selecionada());
            o_Rpt.CALTARIX_Adicionar_Parametro("@Auditado", Auditado_Selecionado());
            Exception erro = o_Rpt.CALTARIX_Renderizar_e_Exibir("Report_sp_Fenvetor_Umov_Agenda_Analitico.rpt");

            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }
        }

        /// <summary>
        /// Prints the document linked to the focused row, picking the report by its Tipo_Documento
        /// and limiting it to the row's "chave" key.
        /// </summary>
        private void ObjBotao_Imprimir_Documento_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            string tipo = gridView_Agenda.GetFocusedRowCellValue("Tipo_Documento").ToString();
            string pkey = gridView_Agenda.GetFocusedRowCellValue("chave").ToString();
            Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports o_RPT = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

            string sSF = string.Empty;
            Exception erro = null;

            // The selection formula narrows each report to the focused row's key. Types other than
            // PV, NF and OS only show a message.
            if (tipo == "PV")
            {
                // The doubled braces in the format string produce single braces, so key 123 gives
                // the selection formula {Sell_Order.selo_pkey} = '123'.
                sSF = string.Format("{{Sell_Order.selo_pkey}} = '{0}'", pkey);
                o_RPT.CALTARIX_SelectionFormula = sSF;
                erro = o_RPT.CALTARIX_Renderizar_e_Exibir("Seller_Sell_Order.rpt");
            }
            else if (tipo == "NF")
            {
                // The note is loaded only to read its movement type, which chooses between the two
                // mirror reports below.
                clsNota_Fiscal_Propria nota = new clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, objConexao);
                nota.Pkey = pkey;
                nota.Carregar();

                sSF = string.Format("{{Fiscal_Document_Out.fiou_pkey}} = '{0}'", pkey);
                o_RPT.CALTARIX_SelectionFormula = sSF;
                // Documents with movement type "010015" use the demonstration mirror layout, and
                // all others use the standard mirror.
                if (nota.Tipo_Movimento_ID == "010015")
                {
                    erro = o_RPT.CALTARIX_Renderizar_e_Exibir("Seller_Fiou_Mirror_1_Demonstracao.rpt");
                }
                else
                {
                    erro = o_RPT.CALTARIX_Renderizar_e_Exibir("Seller_Fiou_Mirror_1.rpt");
                }
            }
            else if (tipo == "OS")
            {
                sSF = string.Format("{{OS.oser_pkey}} = '{0}'", pkey);
                o_RPT.CALTARIX_SelectionFormula = sSF;
                erro = o_RPT.CALTARIX_Renderizar_e_Exibir("OS.rpt");
            }
            else
            {
                Util.Mensagem.Exibir_Informacao("Não é possível imprimir esse documento");
            }
            objConexao.Fechar();
            Util.Trabalho.Descansar();
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }
        }


        /// <summary>
        /// Writes the inclusion files for the selected rows. It checks the folder and the drivers,
        /// deletes the folder's CSV files, gives every row one send number and marks it as not
        /// cancelled, then writes five files in a fixed order (PSA, LOC, AGD, IAG, ITE), each read
        /// back by that number. A failure partway leaves the files already written and the send
        /// numbers already assigned.
        /// </summary>
        private void ObjBotao_Exportar_Inclusao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (textEdit_Local.Text.Trim() == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Preencha o local aonde serão salvos os arquivos.");
            }
            else
            {
                if (Directory.Exists(textEdit_Local.Text))
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração dos arquivos de Inclusão?") == DialogResult.No) return;
                    Util.Trabalho.Iniciar(true);

                    // Fixed list of accepted ID_Motorista values. Comparison is exact string
                    // matching, so a key that differs only in spacing or format counts as not
                    // accepted.
                    List<string> listChavesPermitidasMotoristas = new()
                    {
                        "010010000230",
                        "010010000231",
                        "010010000232",
                        "010010000233",
                        "010010000234",
                        "010010000235",
                        "010010000237",
                        "010010000236",
                        "010010000373"
                    };
                    // Collects the ID_Motorista values of the selected rows with the same key
                    // helper used for auge_id elsewhere.
                    var listMotoristasNaoPermitidos = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "ID_Motorista", false);
                    // Every selected row's ID_Motorista must be in the allowed list. One outsider
                    // aborts the run before any CSV is deleted or any send number is assigned.
                    var bPossuiMotoristaInvalido = listMotoristasNaoPermitidos.Any(chave => !listChavesPermitidasMotoristas.Contains(chave));

                    if (bPossuiMotoristaInvalido)
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Atenção. Não foi possível gerar os arquivos para integração, pois existem motoristas não cadastrados na Umov.me.");
                        return;
                    }

                    List<Documento_Email> listaDocumentos = new List<Documento_Email>();

                    // All CSV files already in the folder are deleted, so the folder ends up
                    // holding only this batch's files. Matching "*.csv*" also removes names that
                    // only start with that extension.
                    string[] myFiles = Directory.GetFiles(textEdit_Local.Text, "*.csv*");
                    foreach (string file in myFiles)
                    {
                        File.Delete(file);
                    }

                    ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    clsFenvetor_Umov_Agenda o_ArtUMOV_AGD = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, o_Conexao);
                    // One send number is shared by every selected row. The Consulta_* procedures
                    // later read rows back by this number, so it must be assigned to the rows
                    // before any file is written.
                    int i_Numero = o_ArtUMOV_AGD.Retorna_Proximo_Numero();
                    // The loop runs over the selected handles, while the driver check above uses
                    // the key helper. Both read the same selection.
                    int[] selected_rows = gridView_Agenda.GetSelectedRows();
                    foreach (int rowHandle in selected_rows)
                    {
                        if (rowHandle < 0)
                        {
                            continue;
                        }
                        string sID = gridView_Agenda.GetRowCellValue(rowHandle, "auge_id").ToString();

                        // Passing false marks the rows as an inclusion send. The exclusion export
                        // passes true.
                        o_ArtUMOV_AGD.Gera_Numero_Envio(sID, i_Numero);
                        o_ArtUMOV_AGD.Cancelar_Agenda(sID, false);
                    }

                    string pCaminho = "";
                    string sVersao = "V2";
                    string sData = DateTime.Now.ToString("ddMMyyyy");
                    string sExtensao = ".CSV";
                    string sNomeCvs;

                    #region "USUARIOS"
                    PSA_Usuario lstMyUMv_Usuario;
                    DataTable myTable;

                    sNomeCvs = "PSA";
                    // Same naming rule as the exclusion export: PSA, then the day-month-year text,
                    // then "_V2.CSV".
                    pCaminho = textEdit_Local.Text + sNomeCvs + sData + "_" + sVersao + sExtensao;

                    StreamWriter wtr = new StreamWriter(pCaminho);
                    lstMyUMv_Usuario = new PSA_Usuario();
                    // The user rows for the batch come from the users procedure, keyed by the same
                    // send number as every other file.
                    myTable = Consulta_Usuarios(o_Conexao, i_Numero.ToString());
                    // Every file starts with a "C" line, then a header whose column order must
                    // match what each writer's ToString emits.
                    wtr.WriteLine("C");
                    wtr.WriteLine("command;name;login;password;alternativeIdentifier;agentType;active");

                    foreach (DataRow row in myTable.Rows)
                    {
                        lstMyUMv_Usuario.Command = row["Command"].ToString();
                        lstMyUMv_Usuario.Name = row["Name"].ToString();
                        lstMyUMv_Usuario.Login = row["Login"].ToString();
                        lstMyUMv_Usuario.PassWord = row["PassWord"].ToString();
                        lstMyUMv_Usuario.Alternative_Identifier = row["AlternativeIdentifier"].ToString();
                        lstMyUMv_Usuario.Agent_Type = row["AgentType"].ToString();
                        lstMyUMv_Usuario.Active = row["Active"].ToString();

                        wtr.WriteLine(lstMyUMv_Usuario.ToString());
                    }
                    wtr.Flush();
                    wtr.Close();
                    #endregion
                    #region "Cliente"

                    // Second file, LOC, built from the customer procedure's rows with fourteen
                    // columns in header order.
                    sNomeCvs = "LOC";
                    pCaminho = textEdit_Local.Text + sNomeCvs + sData + "_" + sVersao + sExtensao;

                    wtr = new StreamWriter(pCaminho);
                    LOC_Cliente lstMyUMv_Cliente = new LOC_Cliente();
                    // Columns are read by name from the procedure's result, so a renamed result
                    // column makes the indexer throw for the whole export.
                    myTable = Consulta_Clientes(o_Conexao, i_Numero.ToString());
                    wtr.WriteLine("C");
                    wtr.WriteLine("command;alternativeIdentifier;description;active;country;state;city;cityNeighborhood;streetType;street;streetNumber;zipCode;geoCoordinate;streetComplement");

                    foreach (DataRow row in myTable.Rows)
                    {
                        lstMyUMv_Cliente.Command = row["Command"].ToString();
                        lstMyUMv_Cliente.AlternativeIdentifier = row["alternativeIdentifier"].ToString();
                        lstMyUMv_Cliente.Description = row["description"].ToString();
                        lstMyUMv_Cliente.Active = row["active"].ToString();
                        lstMyUMv_Cliente.Country = row["country"].ToString();
                        lstMyUMv_Cliente.State = row["state"].ToString();
                        lstMyUMv_Cliente.City = row["city"].ToString();
                        lstMyUMv_Cliente.CityNeighborhood = row["cityNeighborhood"].ToString();
                        lstMyUMv_Cliente.StreetType = row["streetType"].ToString();
                        lstMyUMv_Cliente.Street = row["street"].ToString();
                        lstMyUMv_Cliente.StreetNumber = row["streetNumber"].ToString();
                        lstMyUMv_Cliente.ZipCode = row["zipCode"].ToString();
                        // geoCoordinate and streetComplement are copied as text, in the same order
                        // as the last two header fields.
                        lstMyUMv_Cliente.geoCoordinate = row["geoCoordinate"].ToString();
                        lstMyUMv_Cliente.streetComplement = row["streetComplement"].ToString();

                        wtr.WriteLine(lstMyUMv_Cliente.ToString());
                    }
                    wtr.Flush();
                    wtr.Close();
                    #endregion
                    #region "Agenda"

                    // Third file, AGD. Built with false, so each row carries all fifteen fields of
                    // the long header.
                    sNomeCvs = "AGD";
                    pCaminho = textEdit_Local.Text + sNomeCvs + sData + "_" + sVersao + sExtensao;

                    wtr = new StreamWriter(pCaminho);
                    AGD_Agenda lstMyUMv_Agenda = new AGD_Agenda(false);
                    myTable = Consulta_Agendas(o_Conexao, i_Numero.ToString());
                    wtr.WriteLine("C");
                    wtr.WriteLine("command;alternativeIdentifier;date;hour;scheduleType;serviceLocal;agent;CF_cod_pedido;CF_vendedor;observation;executionForecastEndDate;executionForecastEndTime;waitTimeOnField;situation;priority");

                    foreach (DataRow row in myTable.Rows)
                    {
                        lstMyUMv_Agenda.Command = row["Command"].ToString();
                        lstMyUMv_Agenda.Alternative_Identifier = row["alternativeIdentifier"].ToString();
                        // Convert.ToDateTime throws on a DBNull date, stopping the export after
                        // the PSA and LOC files are already written.
                        lstMyUMv_Agenda.Data_Inicio_Prevista = Convert.ToDateTime(row["date"]);
                        // The hour is taken from the same DateTime as the date, so the hour field
                        // is the time part of row["date"]. The end hour follows the same rule.
                        lstMyUMv_Agenda.Hora_Inicio_Prevista = lstMyUMv_Agenda.Data_Inicio_Prevista;
                        lstMyUMv_Agenda.Schedule_Type = row["scheduleType"].ToString();
                        lstMyUMv_Agenda.Service_Local = row["serviceLocal"].ToString();
                        lstMyUMv_Agenda.Agent = row["agent"].ToString();
                        lstMyUMv_Agenda.CF_cod_pedido = row["CF_cod_pedido"].ToString();
                        lstMyUMv_Agenda.CF_Vendedor = row["CF_vendedor"].ToString();
                        lstMyUMv_Agenda.Observation = row["observation"].ToString();
                        // The forecast end date comes from its own column and, like the start,
                        // feeds both the date and the hour fields.
                        lstMyUMv_Agenda.Data_Fim_Prevista = Convert.ToDateTime(row["executionForecastEndDate"]);
                        lstMyUMv_Agenda.Hora_Fim_Prevista = lstMyUMv_Agenda.Data_Fim_Prevista;
                        lstMyUMv_Agenda.Tempo_Espera = row["waitTimeOnField"].ToString();
                        lstMyUMv_Agenda.Situation = row["situation"].ToString();
                        lstMyUMv_Agenda.Priority = row["priority"].ToString();

                        wtr.WriteLine(lstMyUMv_Agenda.ToString());
                    }
                    wtr.Flush();
                    wtr.Close();
                    #endregion
                    #region "Agenda_Itens"

                    // Fourth file, IAG, with one line per agenda item: command, item, schedule,
                    // quantity and observation.
                    sNomeCvs = "IAG";
                    pCaminho = textEdit_Local.Text + sNomeCvs + sData + "_" + sVersao + sExtensao;

                    wtr = new StreamWriter(pCaminho);
                    IAG_Agenda_Item lstMyUMv_Agenda_Item = new IAG_Agenda_Item();
                    myTable = Consulta_Agendas_Itens(o_Conexao, i_Numero.ToString());
                    wtr.WriteLine("C");
                    wtr.WriteLine("command;item;schedule;CF_qtd;CF_obs");

                    foreach (DataRow row in myTable.Rows)
                    {
                        lstMyUMv_Agenda_Item.Command = row["Command"].ToString();
                        // The procedure's alternativeIdentifier column becomes the item field of
                        // this file.
                        lstMyUMv_Agenda_Item.Alternative_Identifier_Item = row["alternativeIdentifier"].ToString();
                        lstMyUMv_Agenda_Item.Schedule = row["schedule"].ToString();
                        // Convert.ToDecimal throws on a DBNull quantity, which stops the export
                        // partway with earlier files already written.
                        lstMyUMv_Agenda_Item.CF_qtd = Convert.ToDecimal(row["CF_qtd"]);
                        lstMyUMv_Agenda_Item.CF_obs = row["CF_obs"].ToString();

                        wtr.WriteLine(lstMyUMv_Agenda_Item.ToString());
                    }
                    wtr.Flush();
                    wtr.Close();
                    #endregion
                    #region "Produto"

                    // Fifth and last file, ITE, with the products for the batch's items.
                    sNomeCvs = "ITE";
                    pCaminho = textEdit_Local.Text + sNomeCvs + sData + "_" + sVersao + sExtensao;

                    wtr = new StreamWriter(pCaminho);
                    ITE_Produto lstMyUMv_Produto = new ITE_Produto();
                    myTable = Consulta_Produtos(o_Conexao, i_Numero.ToString());
                    wtr.WriteLine("C");
                    wtr.WriteLine("command;description;alternativeIdentifier;subGroup;active");

                    foreach (DataRow row in myTable.Rows)
                    {
                        lstMyUMv_Produto.Command = row["Command"].ToString();
                        lstMyUMv_Produto.Description = row["Description"].ToString();
                        lstMyUMv_Produto.Alternative_Identifier = row["alternativeIdentifier"].ToString();
                        lstMyUMv_Produto.SubGroup = row["SubGroup"].ToString();
                        lstMyUMv_Produto.Active = row["Active"].ToString();

                        wtr.WriteLine(lstMyUMv_Produto.ToString());
                    }
                    wtr.Flush();
                    wtr.Close();
                    #endregion

                    // The connection closes only after all five files are written, then the grid
                    // reloads to show the new send state.
                    o_Conexao.Fechar();
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Arquivos gerados com sucesso!");

                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("O caminho da pasta da Umov.me não foi encontrado.");

                }
            }
        }

        /// <summary>
        /// Deletes the selected agendas after a permission check and a confirmation. The deletions
        /// and their log entries run in one transaction. Each log entry gets a label built from the
        /// linked document: AV, OS, NF or PV followed by its number, plus the start date. On
        /// success it commits and reloads; on any exception it rolls back, closes and shows the
        /// error.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count < 0) return;

            clsRestricoes restrict = new clsRestricoes();
            // The restriction object holds one generic access permission, which Validar checks for
            // the current user.
            restrict.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_FENVETOR_UMOVME_EXCLUIR");
            // The user needs the DRTV_FENVETOR_UMOVME_EXCLUIR permission. Validation failure
            // returns before any confirmation is asked.
            if (!restrict.Validar(string.Empty, string.Empty, GetType().FullName + "." + MethodInfo.GetCurrentMethod().Name + "()", "")) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do Registro?") == DialogResult.No) return;
            // The progress indicator starts only after the permission check and the confirmation,
            // so cancelling never leaves it running.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // All deletions share one transaction, so a failure on any key rolls back every
                // deletion in the batch, log entries included.
                objConexao.Transacao_Begin();
                foreach (string sID in chaves)
                {
                    // Each agenda is loaded on the transaction's connection, so its reads and its
                    // deletion both belong to the open transaction.
                    clsFenvetor_Umov_Agenda objFenvetor_UMAGD = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);
                    objFenvetor_UMAGD.ID = sID;
                    objFenvetor_UMAGD.Carregar();

                    string documento = string.Empty;
                    string extra = string.Empty;

                    // These checks run in order and each match overwrites the label. If several
                    // apply, the precedence is avulso, then OS, then NF, then PV.
                    if (objFenvetor_UMAGD.Pedido_Venda != null)
                    {
                        // Only the sales-order number is trimmed. The NF, OS and avulso numbers go
                        // into the label as stored.
                        documento = string.Format("PV {0}", objFenvetor_UMAGD.Pedido_Venda.Numero.Trim());
                        extra = string.Format("Data Inicio: {0}", objFenvetor_UMAGD.Data_Execucao_Inicio.ToShortDateString());
                    }
                    if (objFenvetor_UMAGD.Nota_Fiscal_Propria != null)
                    {
                        documento = string.Format("NF {0}", objFenvetor_UMAGD.Nota_Fiscal_Propria.Numero);
                        extra = string.Format("Data Inicio: {0}", objFenvetor_UMAGD.Data_Execucao_Inicio.ToShortDateString());
                    }
                    if (objFenvetor_UMAGD.Ordem_Servico != null)
                    {
                        documento = string.Format("OS {0}", objFenvetor_UMAGD.Ordem_Servico.Numero);
                        extra = string.Format("Data Inicio: {0}", objFenvetor_UMAGD.Data_Execucao_Inicio.ToShortDateString());
                    }
                    if (!string.IsNullOrWhiteSpace(objFenvetor_UMAGD.Avulso_Documento))
                    {
                        documento = string.Format("AV {0}", objFenvetor_UMAGD.Avulso_Documento);
                        extra = string.Format("Data Inicio: {0}", objFenvetor_UMAGD.Data_Execucao_Inicio.ToShortDateString());
                    }

                    // The description is built before Excluir because the loaded object is read
                    // for the log after the row is deleted.
                    objFenvetor_UMAGD.Excluir();

                    // LOG -------------------------------------
                    Util.Seguranca.Registrar_Evento(
                        objConexao,
                        Objetos.Eventos.eEventos.FENVETOR_uMovMe_Agenda_Exclusao,
                        GetType().FullName + "." + MethodInfo.GetCurrentMethod().Name + "()",
                        documento, sID, extra, null);
                    // LOG -------------------------------------
                }
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
                Util.Trabalho.Descansar();
                // The grid reloads only after the commit, so the list is rebuilt without the
                // deleted rows.
                Atualizar_Grid();
            }
            catch (Exception erro)
            {
                // The rollback undoes every deletion and log row of the batch, then the connection
                // closes before the error is shown.
                objConexao.Transacao_Rollback();
                objConexao.Fechar();
                Util.Erros.Processar_Erro(erro);
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Opens the agenda form for the focused row, passing its ID, registration status, start
        /// date as text and document type, and loads it before the dialog shows.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Agenda.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);

            frmAgenda o_frmAgn = new frmAgenda();
            o_frmAgn.ID = gridView_Agenda.GetFocusedRowCellValue("auge_id").ToString();
            o_frmAgn.Situacao = gridView_Agenda.GetFocusedRowCellValue("cust_situacao").ToString();
            o_frmAgn.Data_Execucao = gridView_Agenda.GetFocusedRowCellValue("auge_data_execucao_inicio").ToString();
            o_frmAgn.Tipo = gridView_Agenda.GetFocusedRowCellValue("Tipo_Documento").ToString();
            o_frmAgn.Carregar();

            Util.Trabalho.Descansar();

            // The edited agenda is refocused by ID after the grid reloads.
            if (o_frmAgn.ShowDialog() == DialogResult.OK) Atualizar_Grid(o_frmAgn.ID);
        }

        /// <summary>
        /// An empty ID opens the form for a new agenda. On OK the grid reloads without refocusing.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            frmAgenda o_frmAgn = new frmAgenda();
            o_frmAgn.ID = string.Empty;

            Util.Trabalho.Descansar();
            if (o_frmAgn.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }

        /// <summary>
        /// Feeds the PSA file. The send number arrives as text and is passed under the Int type.
        /// </summary>
        private DataTable Consulta_Usuarios(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure o_SP = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Usuarios");
            o_SP.Adicionar_Parametro("@auge_numero", System.Data.SqlDbType.Int, sNumero);

            try
            {
                // The procedure is executed once just to surface a translated error, and then
                // executed again to load the result table. Both runs receive the same send number.
                objConexao.Executar_Stored_Procedure(o_SP);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            objConexao.Carregar_Stored_Procedure(o_SP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            return o_SP.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Same two-step pattern for the LOC file: a checked run that turns failures into
        /// translated errors, then a load of the first result table.
        /// </summary>
        private DataTable Consulta_Clientes(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure o_SP = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Clientes");
            o_SP.Adicionar_Parametro("@auge_numero", System.Data.SqlDbType.Int, sNumero);

            try
            {
                objConexao.Executar_Stored_Procedure(o_SP);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            objConexao.Carregar_Stored_Procedure(o_SP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            return o_SP.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Serves both exports. Each reads the agenda rows carrying the batch's send number.
        /// </summary>
        private DataTable Consulta_Agendas(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure o_SP = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Agendas");
            o_SP.Adicionar_Parametro("@auge_numero", System.Data.SqlDbType.Int, sNumero);

            try
            {
                objConexao.Executar_Stored_Procedure(o_SP);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            objConexao.Carregar_Stored_Procedure(o_SP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            return o_SP.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Feeds the IAG file with the item rows for the send number.
        /// </summary>
        private DataTable Consulta_Agendas_Itens(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure o_SP = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Agendas_Itens");
            o_SP.Adicionar_Parametro("@auge_numero", System.Data.SqlDbType.Int, sNumero);

            try
            {
                objConexao.Executar_Stored_Procedure(o_SP);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            objConexao.Carregar_Stored_Procedure(o_SP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            return o_SP.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Feeds the ITE file with the product rows for the send number.
        /// </summary>
        private DataTable Consulta_Produtos(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure o_SP = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Produtos");
            o_SP.Adicionar_Parametro("@auge_numero", System.Data.SqlDbType.Int, sNumero);

            try
            {
                objConexao.Executar_Stored_Procedure(o_SP);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            objConexao.Carregar_Stored_Procedure(o_SP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            return o_SP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Opens the customer form for the focused row's cust_pkey with no CRUD button active.
        /// Gerenciar_Ribbon enables this button only for rows of tipo "Cliente".
        /// </summary>
        private void ObjBotao_Detalhes_Cliente_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Agenda.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);

            Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente objFrmCad_Cliente = new Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente();
            objFrmCad_Cliente.Carregar(gridView_Agenda.GetFocusedRowCellValue("cust_pkey").ToString(), Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();
            objFrmCad_Cliente.ShowDialog();
        }
        /// <summary>
        /// The supplier form is opened with the same cust_pkey column. That column carries the
        /// supplier key for rows of tipo "Fornecedor".
        /// </summary>
        private void ObjBotao_Detalhes_Fornecedor_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Agenda.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);

            Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor objFrmCad_Fornecedor = new Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor();
            objFrmCad_Fornecedor.Carregar(gridView_Agenda.GetFocusedRowCellValue("cust_pkey").ToString(), Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();
            objFrmCad_Fornecedor.ShowDialog();
        }
        /// <summary>
        /// Hands the selected keys to the driver dialog, and an empty selection returns at once.
        /// The grid reloads only when the dialog returns OK.
        /// </summary>
        private void ObjBotao_Alterar_Motorista_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count <= 0) return;
            Util.Trabalho.Iniciar(true);

            frmAlterarMotorista o_frmAlterar = new();
            o_frmAlterar.Agendas = chaves;

            Util.Trabalho.Descansar();
            if (o_frmAlterar.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        /// <summary>
        /// Same pattern for the period dialog, which receives the keys through its listChaves
        /// field.
        /// </summary>
        private void ObjBotao_Alterar_Periodo_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count <= 0) return;
            Util.Trabalho.Iniciar(true);

            frmAlterarPeriodo o_frmAlterar = new();
            o_frmAlterar.listChaves = chaves;

            Util.Trabalho.Descansar();
            if (o_frmAlterar.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        /// <summary>
        /// Asks for one text in a memo window and writes it to every selected agenda over one
        /// connection, then reloads. Nothing is written when the window is not confirmed.
        /// </summary>
        private void ObjBotao_Alterar_Observacoes_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Agenda, "auge_id", false);
            if (chaves.Count <= 0) return;

            Componentes.CALTARIXFormularios.CALTARIXFormularios o_CALTARIXFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            ConexaoSqlClient o_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet o_DataSet = new DataSet();
            string sMsg = string.Empty;

            if (o_CALTARIXFormularios.CALTARIX_Exibir_Janela_MemoEdit("Alterar Observação da Nota", "Digite a nova observação, será aplicado para todos os documentos selecionados.", false, ref sMsg))
            {
                foreach (string sChave in chaves)
                {
                    SQLEdit o_SQLEdit = new SQLEdit();
                    o_SQLEdit.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = " + sChave);
                    o_SQLEdit.Fd("auge_observacao_nota", sMsg);
                    o_SQLEdit.Fd("auge_observacao", sMsg);
                    // The same text replaces both the note observation and the agenda observation
                    // of every selected row.
                    o_SQLEdit.CreateSQL();
                    o_Conexao.Executar_Sql(o_SQLEdit.SQL);
                }
                o_Conexao.Fechar();
                Atualizar_Grid();
            }

        }
        /// <summary>
        /// Opens the day-alert dialog with no arguments. On OK the grid reloads, and since
        /// myCarregado is then true, the reload runs the alert check and may show the warning.
        /// </summary>
        private void ObjBotao_Alterar_Alerta_Dia_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            frmAlterarAlertaDia o_frmAlterAlertaDia = new frmAlterarAlertaDia();

            Util.Trabalho.Descansar();
            if (o_frmAlterAlertaDia.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }

        /// <summary>
        /// Writes one coordinate as text to the party behind the row. sTipo "lat" picks the
        /// latitude column, and any other value picks longitude. The key is placed in a quoted
        /// literal with its single quotes doubled.
        /// </summary>
        private void Atualizar_Latitude_Longitude(ConexaoSqlClient objConexao, string sCoordenada, string sTipo, string sID)
        {
            // The target table is chosen from the focused row's "tipo": "Cliente" goes to
            // Customer, and anything else goes to Distributor.
            if (gridView_Agenda.GetFocusedRowCellValue("tipo").ToString() == "Cliente")
            {
                SQLEdit o_SQLEdit = new SQLEdit();
                // Quotes are doubled so the key can sit inside a SQL string literal.
                o_SQLEdit.Edit("Customer", "WHERE cust_pkey = '" + sID.Replace("'", "''") + "'");
                if (sTipo == "lat")
                    o_SQLEdit.Fd("cust_entrega_latitude", sCoordenada);
                else
                    o_SQLEdit.Fd("cust_entrega_longitude", sCoordenada);
                o_SQLEdit.CreateSQL();
                objConexao.Executar_Sql(o_SQLEdit.SQL);
            }
            else
            {
                SQLEdit o_SQLEdit = new SQLEdit();
                o_SQLEdit.Edit("Distributor", "WHERE dist_pkey = '" + sID.Replace("'", "''") + "'");
                if (sTipo == "lat")
                    o_SQLEdit.Fd("dist_latitude", sCoordenada);
                else
                    o_SQLEdit.Fd("dist_longitude", sCoordenada);
                o_SQLEdit.CreateSQL();
                objConexao.Executar_Sql(o_SQLEdit.SQL);
            }
        }

        /// <summary>
        /// Reads the chosen CSV line by line into return records and passes the whole list on only
        /// after the last line. Errors while reading or processing are caught here and shown.
        /// </summary>
        private void ObjBotao_Importar_Retorno_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<Umovme_Retorno> listaRetorno = new List<Umovme_Retorno>();
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = "c:\\";
                    openFileDialog.Filter = "Excel Files|*.csv";
                    openFileDialog.FilterIndex = 2;
                    openFileDialog.RestoreDirectory = true;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string str;
                        string[] strlist = null;
                        // Every line is split on ';', header lines included.
                        StreamReader sr = new StreamReader(openFileDialog.FileName);
                        while ((str = sr.ReadLine()) != null)
                        {
                            // Every line needs at least seven ';' fields, header lines included. A
                            // shorter line throws out of the loop into the outer catch, and then
                            // no line of the file is processed.
                            strlist = str.Split(';');
                            // Column 1 of a return line can hold several agenda IDs joined by '_'.
                            // Each ID becomes its own record that shares the Umov.me ID (column
                            // 0), priority (column 2) and driver (column 6). For example, "12_15"
                            // produces two records, one for agenda 12 and one for agenda 15.
                            if (strlist[1].Contains("_"))
                            {
                                string[] listIDAgenda = strlist[1].Split('_');
                                foreach (var sAgenda in listIDAgenda)
                                {
                                    Umovme_Retorno uRetorno = new();
                                    uRetorno.Umovme_ID = strlist[0];
                                    uRetorno.Agenda_ID = sAgenda;
                                    uRetorno.Prioridade = strlist[2];
                                    uRetorno.Motorista_ID = strlist[6];
                                    listaRetorno.Add(uRetorno);
                                }
                            }
                            else
                            {
                                Umovme_Retorno uRetorno = new();
                                uRetorno.Umovme_ID = strlist[0];
                                uRetorno.Agenda_ID = strlist[1];
                                uRetorno.Prioridade = strlist[2];
                                uRetorno.Motorista_ID = strlist[6];
                                listaRetorno.Add(uRetorno);
                            }
                        }
                        // Processar_Retorno runs only after the whole file has parsed, so a
                        // malformed line anywhere in the file leaves the database untouched.
                        Processar_Retorno(listaRetorno);
                    }
                }
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
        }

        /// <summary>
        /// Copies the focused row's delivery address to the clipboard. Every part is trimmed before
        /// joining.
        /// </summary>
        private void ObjBotao_Copiar_Endereco_ItemClick(object sender, ItemClickEventArgs e)
        {
            string endereco = string.Empty;
            string rua = gridView_Agenda.GetFocusedRowCellValue("cust_deli_adrr").ToString().Trim();
            string numero = gridView_Agenda.GetFocusedRowCellValue("cust_deli_numb").ToString().Trim();
            string bairro = gridView_Agenda.GetFocusedRowCellValue("cust_deli_neib").ToString().Trim();
            string cidade = gridView_Agenda.GetFocusedRowCellValue("cust_deli_city").ToString().Trim();
            string estado = gridView_Agenda.GetFocusedRowCellValue("cust_deli_stat").ToString().Trim();
            string CEP = gridView_Agenda.GetFocusedRowCellValue("cust_deli_zip").ToString().Trim();
            // The address is formatted as "street, number - neighborhood, city - state, ZIP", for
            // example "Rua A, 10 - Centro, Cidade - SP, 00000-000".
            endereco = rua + ", " + numero + " - " + bairro + ", " + cidade + " - " + estado + ", " + CEP;
            // The separators keep the text non-empty even when every field is blank, and
            // Clipboard.SetText requires a non-empty string.
            Clipboard.SetText(endereco);
        }

        /// <summary>
        /// After confirmation, runs the demonstration processing with DateTime.MinValue for both
        /// dates and null for every other filter. It then loads the demonstrations grid procedure
        /// with the session ID and reloads this grid.
        /// </summary>
        private void ObjBotao_Processar_Demonstracoes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o processamento de entrada para o documento?") == DialogResult.No) return;
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Agenda);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Negocios._Especifico.FENVETOR.Demo demoControl = new Negocios._Especifico.FENVETOR.Demo(Util.Sessao.Sessao_Atual, objConexao);
            demoControl.Processar(DateTime.MinValue, DateTime.MinValue, (clsFilial)null, (clsVendedor)null, (string)null, (string)null);

            Stored_Procedure o_SP = new Stored_Procedure("sp_uscManutencao_Demonstracoes_Sintetico_Atualizar_Grid");
            o_SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
            objConexao.Carregar_Stored_Procedure(o_SP);

            objConexao.Fechar();
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Agenda);
            Atualizar_Grid();
        }

        private void ObjBotao_Pegar_Latitude_Longitude_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation, then processes each record on one shared connection with a new
        /// agenda object per record. There is no transaction, so on an exception the records
        /// already processed stay processed. The connection is closed through ?. because the
        /// failure may happen before it exists.
        /// </summary>
        private void Processar_Retorno(List<Umovme_Retorno> retornos)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Importação do arquivo ?") == DialogResult.No) return;
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (Umovme_Retorno retorno in retornos)
                {
                    clsFenvetor_Umov_Agenda o_ArtUMOV_AGD = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);
                    o_ArtUMOV_AGD.Processar_Retorno(retorno.Agenda_ID, retorno.Motorista_ID, retorno.Prioridade, Util.Sessao.Sessao_Atual.ID, retorno.Umovme_ID);
                }

                objConexao.Fechar();
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Importação concluída.");
                Atualizar_Grid();

            }
            catch (Exception erro)
            {
                objConexao?.Fechar();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }
        }

        #endregion

        private void checkEdit_Exibir_Itens_Agenda_Click_1(object sender, EventArgs e)
        {
            // Ticking the box collapses the split container's collapse panel (Panel2, the items
            // grid). Unticking it expands that panel again.
            if (checkEdit_Exibir_Itens_Agenda.Checked)
                splitContainerControl1.Collapsed = true;
            else
                splitContainerControl1.Collapsed = false;
        }

        /// <summary>
        /// Designer-wired handler. The item grid reloads on every focus change, even while its
        /// panel is collapsed.
        /// </summary>
        private void gridView_Agenda_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridView_Agenda.FocusedRowHandle < 0) return;
            // Item rows are loaded for the focused agenda only. Group rows (negative handles) are
            // ignored.
            Carregar_Grid_Itens(gridView_Agenda.GetFocusedRowCellValue("auge_id").ToString());
        }

        /// <summary>
        /// Loads the item rows for one agenda ID (text passed under the Int type) and binds the
        /// first table to the lower grid, replacing what was there.
        /// </summary>
        private void Carregar_Grid_Itens(string sId)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure o_SP = new Stored_Procedure("sp_FENVETOR_frmAgenda_Carregar_Grid");
            o_SP.Adicionar_Parametro("@ID", SqlDbType.Int, sId);
            objConexao.Carregar_Stored_Procedure(o_SP);
            DataTable o_Tabela = o_SP.Retorno_DataSet.Tables[0];
            gridControl_Agenda_Itens.DataSource = o_Tabela;
            objConexao.Fechar();
        }

        #region [+++++++++++++++++++++++++++++++++++ Designer +++++++++++++++++++++++++++++++++++]

        /// <summary>
        /// Designer container, left null here. Dispose skips it when it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GroupControl groupControl3;
        private SimpleButton simpleButton_Local;
        private TextEdit textEdit_Local;
        private LabelControl labelControl3;
        /// <summary>
        /// Used only by the folder button's handler. Its selected path feeds the export path field.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog_Local;
        private GroupControl groupControl1;
        /// <summary>
        /// Supplies the period ends read by the grid query and both summary reports.
        /// </summary>
        private Consultas.Filtros.uscFiltro_Periodo uscFiltro_Periodo_Agenda;
        /// <summary>
        /// The item values of this radio are the strings Situacao_Selecionada compares.
        /// </summary>
        private RadioGroup radioGroup_Situacao;
        private GroupControl groupControl2;
        /// <summary>
        /// Its item values are the booleans false and true, passed as the Bit date-type parameter.
        /// </summary>
        private RadioGroup radioGroup_Tipo_Data;
        private GroupControl groupControl4;
        private RadioGroup radioGroup_Auditados;
        private CheckEdit checkEdit_Exibir_Itens_Agenda;
        /// <summary>
        /// Panel1 holds the agenda grid and Panel2 the item grid. Panel2 is the collapse panel that
        /// the checkbox handler toggles.
        /// </summary>
        private SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Agenda;
        private GridView gridView_Agenda;
        private GridColumn gridColumn1;
        private GridColumn gridColumn5;
        private GridColumn gridColumn18;
        private GridColumn gridColumn27;
        private GridColumn gridColumn26;
        private GridColumn gridColumn6;
        private GridColumn gridColumn19;
        private GridColumn gridColumn10;
        private GridColumn gridColumn9;
        private GridColumn gridColumn15;
        private GridColumn gridColumn8;
        private GridColumn gridColumn16;
        private GridColumn gridColumn22;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn7;
        private GridColumn gridColumn11;
        private GridColumn gridColumn2;
        private GridColumn gridColumn23;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn17;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.GridControl gridControl_Agenda_Itens;
        private GridView gridView_Agenda_Itens;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private GridColumn gridColumn42;
        private GridColumn gridColumn43;
        private GridColumn gridColumn44;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.checkEdit_Exibir_Itens_Agenda = new CheckEdit();
            this.groupControl4 = new GroupControl();
            this.radioGroup_Auditados = new RadioGroup();
            this.groupControl2 = new GroupControl();
            this.radioGroup_Situacao = new RadioGroup();
            this.groupControl3 = new GroupControl();
            this.simpleButton_Local = new SimpleButton();
            this.textEdit_Local = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.groupControl1 = new GroupControl();
            this.radioGroup_Tipo_Data = new RadioGroup();
            this.uscFiltro_Periodo_Agenda = new Consultas.Filtros.uscFiltro_Periodo();
            this.panelControl_Opcoes_Grid = new PanelControl();
            this.caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            this.folderBrowserDialog_Local = new FolderBrowserDialog();
            this.splitContainerControl1 = new SplitContainerControl();
            this.gridControl_Agenda = new DevExpress.XtraGrid.GridControl();
            this.gridView_Agenda = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn35 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn40 = new GridColumn();
            this.gridColumn18 = new GridColumn();
            this.gridColumn27 = new GridColumn();
            this.gridColumn26 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn19 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn15 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn16 = new GridColumn();
            this.gridColumn22 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn11 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn23 = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.gridColumn13 = new GridColumn();
            this.gridColumn14 = new GridColumn();
            this.gridColumn17 = new GridColumn();
            this.gridColumn20 = new GridColumn();
            this.gridColumn21 = new GridColumn();
            this.gridColumn24 = new GridColumn();
            this.gridColumn25 = new GridColumn();
            this.gridColumn28 = new GridColumn();
            this.gridColumn32 = new GridColumn();
            this.gridColumn33 = new GridColumn();
            this.gridColumn34 = new GridColumn();
            this.gridColumn36 = new GridColumn();
            this.gridColumn37 = new GridColumn();
            this.gridColumn38 = new GridColumn();
            this.gridColumn39 = new GridColumn();
            this.gridColumn41 = new GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.gridColumn42 = new GridColumn();
            this.gridColumn43 = new GridColumn();
            this.gridColumn44 = new GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridControl_Agenda_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Agenda_Itens = new GridView();
            this.gridColumn29 = new GridColumn();
            this.gridColumn30 = new GridColumn();
            this.gridColumn31 = new GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Itens_Agenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Auditados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.checkEdit_Exibir_Itens_Agenda);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl4);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl3);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new Size(985, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new Size(1084, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new Size(985, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new Size(1084, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // checkEdit_Exibir_Itens_Agenda
            // 
            this.checkEdit_Exibir_Itens_Agenda.Location = new Point(653, 68);
            this.checkEdit_Exibir_Itens_Agenda.Name = "checkEdit_Exibir_Itens_Agenda";
            this.checkEdit_Exibir_Itens_Agenda.Properties.Caption = "Exibir itens da agenda selecionada";
            this.checkEdit_Exibir_Itens_Agenda.Size = new Size(325, 20);
            this.checkEdit_Exibir_Itens_Agenda.TabIndex = 36;
            this.checkEdit_Exibir_Itens_Agenda.Click += new EventHandler(this.checkEdit_Exibir_Itens_Agenda_Click_1);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.radioGroup_Auditados);
            this.groupControl4.Location = new Point(464, 3);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new Size(183, 85);
            this.groupControl4.TabIndex = 31;
            this.groupControl4.Text = "Auditados";
            // 
            // radioGroup_Auditados
            // 
            this.radioGroup_Auditados.EditValue = "Todos";
            this.radioGroup_Auditados.Location = new Point(5, 24);
            this.radioGroup_Auditados.Name = "radioGroup_Auditados";
            this.radioGroup_Auditados.Properties.Columns = 2;
            this.radioGroup_Auditados.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            this.radioGroup_Auditados.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem("Todos", "Todos"),
                new RadioGroupItem("Auditados", "Auditados"),
                new RadioGroupItem("N_Auditados", "Não Auditados")});
            this.radioGroup_Auditados.Size = new Size(173, 56);
            this.radioGroup_Auditados.TabIndex = 31;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.radioGroup_Situacao);
            this.groupControl2.Location = new Point(205, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(253, 85);
            this.groupControl2.TabIndex = 30;
            this.groupControl2.Text = "Situação";
            // 
            // radioGroup_Situacao
            // 
            this.radioGroup_Situacao.EditValue = "Pendentes";
            this.radioGroup_Situacao.Location = new Point(5, 24);
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.Columns = 3;
            this.radioGroup_Situacao.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radioGroup_Situacao.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            this.radioGroup_Situacao.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem("Todos", "Todos"),
                new RadioGroupItem("Pendentes", "Pendentes"),
                new RadioGroupItem("Enviados", "Enviados"),
                new RadioGroupItem("Cancelados", "Cancelados"),
                new RadioGroupItem("Retornados", "Retornados")});
            this.radioGroup_Situacao.Size = new Size(243, 56);
            this.radioGroup_Situacao.TabIndex = 30;
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupControl3.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.Controls.Add(this.simpleButton_Local);
            this.groupControl3.Controls.Add(this.textEdit_Local);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Location = new Point(653, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(325, 61);
            this.groupControl3.TabIndex = 27;
            this.groupControl3.Text = "Pasta  UMov.me";
            // 
            // simpleButton_Local
            // 
            this.simpleButton_Local.Location = new Point(220, 26);
            this.simpleButton_Local.Name = "simpleButton_Local";
            this.simpleButton_Local.Size = new Size(100, 23);
            this.simpleButton_Local.TabIndex = 6;
            this.simpleButton_Local.Text = "Definir Local";
            // 
            // textEdit_Local
            // 
            this.textEdit_Local.EditValue = "L:\\umove\\";
            this.textEdit_Local.Location = new Point(70, 26);
            this.textEdit_Local.Name = "textEdit_Local";
            this.textEdit_Local.Properties.ReadOnly = true;
            this.textEdit_Local.Size = new Size(144, 20);
            this.textEdit_Local.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(8, 29);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Gerar em:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroup_Tipo_Data);
            this.groupControl1.Controls.Add(this.uscFiltro_Periodo_Agenda);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(196, 85);
            this.groupControl1.TabIndex = 29;
            this.groupControl1.Text = "Período";
            // 
            // radioGroup_Tipo_Data
            // 
            this.radioGroup_Tipo_Data.EditValue = false;
            this.radioGroup_Tipo_Data.Location = new Point(4, 26);
            this.radioGroup_Tipo_Data.Name = "radioGroup_Tipo_Data";
            this.radioGroup_Tipo_Data.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radioGroup_Tipo_Data.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(false, "Criação"),
                new RadioGroupItem(true, "Início")});
            this.radioGroup_Tipo_Data.Size = new Size(187, 23);
            this.radioGroup_Tipo_Data.TabIndex = 29;
            // 
            // uscFiltro_Periodo_Agenda
            // 
            this.uscFiltro_Periodo_Agenda.Data_Final = new DateTime(2026, 9, 25, 23, 59, 59, 0);
            this.uscFiltro_Periodo_Agenda.Data_Inicial = new DateTime(2026, 9, 25, 0, 0, 0, 0);
            this.uscFiltro_Periodo_Agenda.Location = new Point(4, 60);
            this.uscFiltro_Periodo_Agenda.Margin = new Padding(2);
            this.uscFiltro_Periodo_Agenda.Name = "uscFiltro_Periodo_Agenda";
            this.uscFiltro_Periodo_Agenda.Size = new Size(187, 20);
            this.uscFiltro_Periodo_Agenda.TabIndex = 28;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new Size(1084, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new Point(715, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Collapsed = true;
            this.splitContainerControl1.CollapsePanel = SplitCollapsePanel.Panel2;
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(0, 132);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Agenda);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl_Agenda_Itens);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new Size(1084, 356);
            this.splitContainerControl1.SplitterPosition = 300;
            this.splitContainerControl1.TabIndex = 7;
            // 
            // gridControl_Agenda
            // 
            this.gridControl_Agenda.Dock = DockStyle.Fill;
            this.gridControl_Agenda.Location = new Point(0, 0);
            this.gridControl_Agenda.MainView = this.gridView_Agenda;
            this.gridControl_Agenda.Name = "gridControl_Agenda";
            this.gridControl_Agenda.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit1,
                this.repositoryItemProgressBar1});
            this.gridControl_Agenda.Size = new Size(1084, 346);
            this.gridControl_Agenda.TabIndex = 7;
            this.gridControl_Agenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Agenda});
            // 
            // gridView_Agenda
            // 
            this.gridView_Agenda.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Agenda.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Agenda.Columns.AddRange(new GridColumn[] {
                this.gridColumn1,
                this.gridColumn35,
                this.gridColumn5,
                this.gridColumn40,
                this.gridColumn18,
                this.gridColumn27,
                this.gridColumn26,
                this.gridColumn6,
                this.gridColumn19,
                this.gridColumn10,
                this.gridColumn9,
                this.gridColumn15,
                this.gridColumn8,
                this.gridColumn16,
                this.gridColumn22,
                this.gridColumn3,
                this.gridColumn4,
                this.gridColumn7,
                this.gridColumn11,
                this.gridColumn2,
                this.gridColumn23,
                this.gridColumn12,
                this.gridColumn13,
                this.gridColumn14,
                this.gridColumn17,
                this.gridColumn20,
                this.gridColumn21,
                this.gridColumn24,
                this.gridColumn25,
                this.gridColumn28,
                this.gridColumn32,
                this.gridColumn33,
                this.gridColumn34,
                this.gridColumn36,
                this.gridColumn37,
                this.gridColumn38,
                this.gridColumn39,
                this.gridColumn41,
                this.gridColumn42,
                this.gridColumn43,
                this.gridColumn44});
            this.gridView_Agenda.GridControl = this.gridControl_Agenda;
            this.gridView_Agenda.Name = "gridView_Agenda";
            this.gridView_Agenda.OptionsView.ShowFooter = true;
            this.gridView_Agenda.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_Agenda_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "auge_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn35
            // 
            this.gridColumn35.FieldName = "alerta_dia";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.ShowCaption = false;
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 1;
            this.gridColumn35.Width = 20;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "auge_auditado";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ShowCaption = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 20;
            // 
            // gridColumn40
            // 
            this.gridColumn40.FieldName = "auge_confirmado";
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.OptionsColumn.ShowCaption = false;
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 2;
            this.gridColumn40.Width = 20;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Filial";
            this.gridColumn18.FieldName = "filial";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 3;
            this.gridColumn18.Width = 50;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "OS Pendente";
            this.gridColumn27.FieldName = "OS_Pendente";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.FixedWidth = true;
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 4;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Situação Cadastro";
            this.gridColumn26.FieldName = "cust_situacao";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 5;
            this.gridColumn26.Width = 70;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn6.Caption = "Número";
            this.gridColumn6.FieldName = "auge_numero";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 80;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Vinculado";
            this.gridColumn19.FieldName = "Tipo_Documento";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 7;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn10.Caption = "Documento";
            this.gridColumn10.FieldName = "doc_numb";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 8;
            this.gridColumn10.Width = 80;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn9.Caption = "Cliente/Fornecedor";
            this.gridColumn9.FieldName = "cust_desc";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 350;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Período";
            this.gridColumn15.FieldName = "periodo";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 11;
            this.gridColumn15.Width = 70;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn8.Caption = "Motorista";
            this.gridColumn8.FieldName = "Motorista";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 12;
            this.gridColumn8.Width = 125;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Veículo";
            this.gridColumn16.FieldName = "veic_desc";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 13;
            this.gridColumn16.Width = 90;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.Caption = "Prioridade";
            this.gridColumn22.FieldName = "auge_prioridade";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 14;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Data/Hora Inicial";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "auge_data_execucao_inicio";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 15;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Data/Hora Final";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "auge_data_execucao_fim";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 16;
            this.gridColumn4.Width = 120;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Qtd. Peças";
            this.gridColumn7.FieldName = "Quantidade";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 17;
            this.gridColumn7.Width = 80;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Tempo";
            this.gridColumn11.FieldName = "tempo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 18;
            this.gridColumn11.Width = 70;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Data Criação";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "auge_data_emissao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Width = 120;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Tipo";
            this.gridColumn23.FieldName = "tipo";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.Width = 70;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn12.Caption = "Cidade";
            this.gridColumn12.FieldName = "cust_deli_city";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 10;
            this.gridColumn12.Width = 120;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn13.Caption = "Bairro";
            this.gridColumn13.FieldName = "cust_deli_neib";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Width = 100;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn14.Caption = "Complemento";
            this.gridColumn14.FieldName = "cust_deli_comp";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Width = 50;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Observações";
            this.gridColumn17.FieldName = "auge_observacao";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Width = 150;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Tipo de Tarefa";
            this.gridColumn20.FieldName = "tipo_tarefa";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.Width = 150;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Vendedor";
            this.gridColumn21.FieldName = "vendedor";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Width = 150;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Latitude";
            this.gridColumn24.FieldName = "latitude";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Longitude";
            this.gridColumn25.FieldName = "longitude";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Demo Pendente";
            this.gridColumn28.FieldName = "Demo_Pendente";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "Contra Entrega";
            this.gridColumn32.FieldName = "Contra_Entrega";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "Usuário Criação";
            this.gridColumn33.FieldName = "Usuario_Criacao";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.OptionsColumn.FixedWidth = true;
            this.gridColumn33.Width = 150;
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "Usuário Alteração";
            this.gridColumn34.FieldName = "Usuario_Alteracao";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.FixedWidth = true;
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 19;
            this.gridColumn34.Width = 150;
            // 
            // gridColumn36
            // 
            this.gridColumn36.Caption = "ID Motorista";
            this.gridColumn36.FieldName = "ID_Motorista";
            this.gridColumn36.Name = "gridColumn36";
            // 
            // gridColumn37
            // 
            this.gridColumn37.Caption = "Consultor Acompanha";
            this.gridColumn37.FieldName = "Consultor_Acompanha";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.OptionsColumn.FixedWidth = true;
            this.gridColumn37.Width = 100;
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "Profissional Acompanha";
            this.gridColumn38.FieldName = "Profissional_Acompanha";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.OptionsColumn.FixedWidth = true;
            this.gridColumn38.Width = 100;
            // 
            // gridColumn39
            // 
            this.gridColumn39.Caption = "Demonstração Acompanha";
            this.gridColumn39.FieldName = "Demonstracao_Acompanha";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.OptionsColumn.FixedWidth = true;
            this.gridColumn39.Width = 100;
            // 
            // gridColumn41
            // 
            this.gridColumn41.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn41.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn41.Caption = "% Disponibilidade";
            this.gridColumn41.ColumnEdit = this.repositoryItemProgressBar1;
            this.gridColumn41.DisplayFormat.FormatString = "{0:n2}%";
            this.gridColumn41.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn41.FieldName = "Perc_Disponivel_Qtde";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.OptionsColumn.FixedWidth = true;
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 20;
            this.gridColumn41.Width = 120;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.PercentView = false;
            this.repositoryItemProgressBar1.ShowTitle = true;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "CI";
            this.gridColumn42.FieldName = "CI";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.OptionsColumn.FixedWidth = true;
            this.gridColumn42.Width = 80;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "Veículo Placa";
            this.gridColumn43.FieldName = "veic_chapa";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.OptionsColumn.FixedWidth = true;
            this.gridColumn43.Width = 90;
            // 
            // gridColumn44
            // 
            this.gridColumn44.Caption = "Auditado Data";
            this.gridColumn44.FieldName = "Auditado_Data";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.OptionsColumn.FixedWidth = true;
            this.gridColumn44.Width = 120;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridControl_Agenda_Itens
            // 
            this.gridControl_Agenda_Itens.Dock = DockStyle.Fill;
            this.gridControl_Agenda_Itens.Location = new Point(0, 0);
            this.gridControl_Agenda_Itens.MainView = this.gridView_Agenda_Itens;
            this.gridControl_Agenda_Itens.Name = "gridControl_Agenda_Itens";
            this.gridControl_Agenda_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit2});
            this.gridControl_Agenda_Itens.Size = new Size(0, 0);
            this.gridControl_Agenda_Itens.TabIndex = 8;
            this.gridControl_Agenda_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Agenda_Itens});
            // 
            // gridView_Agenda_Itens
            // 
            this.gridView_Agenda_Itens.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Agenda_Itens.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Agenda_Itens.Columns.AddRange(new GridColumn[] {
                this.gridColumn29,
                this.gridColumn30,
                this.gridColumn31});
            this.gridView_Agenda_Itens.GridControl = this.gridControl_Agenda_Itens;
            this.gridView_Agenda_Itens.Name = "gridView_Agenda_Itens";
            this.gridView_Agenda_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "Código";
            this.gridColumn29.FieldName = "prod_bar__code";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 0;
            this.gridColumn29.Width = 123;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Descrição";
            this.gridColumn30.FieldName = "prod_desc";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 1;
            this.gridColumn30.Width = 800;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "Qtde";
            this.gridColumn31.FieldName = "augi_cf_quantidade";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 2;
            this.gridColumn31.Width = 119;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // uscManutencao_Agenda_Sintetico
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Agenda_Sintetico";
            this.Size = new Size(1084, 488);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Itens_Agenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Auditados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
