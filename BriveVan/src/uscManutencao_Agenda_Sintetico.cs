/*
 * Drives a maintenance screen for scheduled delivery agendas. The filters in the top panel feed a
 * stored procedure whose table fills gridView_Agenda, and focusing a row loads that agenda's items
 * into the lower grid. Carregar is the entry point: it wires editors and the options panel once,
 * guarded by myCarregado, then reloads. Criar_Ribbon must run first, because it stores the ribbon
 * in which Gerenciar_Ribbon looks up the buttons it enables or disables. Ribbon handlers act on
 * the selected auge_id keys through short-lived ConexaoSqlClient connections and usually reload
 * afterward, while the export handlers stamp selected agendas with a send number and write
 * semicolon-separated CSV files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using CALTARIX.Winforms.Util;
using BriveVan.Cadastros.Compras.Manutencao_Fornecedores;
using BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.CRM.FollowUp;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.FENVETOR;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using Application = System.Windows.Forms.Application;

namespace BriveVan
{
    namespace _Especifico.FENVETOR.uMovMe
    {
        [ToolboxItem(false)]
        public partial class uscManutencao_Agenda_Sintetico : UserControl
        {
            #region Declarações

            #region Enumeradores

            /// <summary>
            /// Positions in the ImageList built by Inicializar_Componentes, which adds six images
            /// in exactly this order. Reordering either side changes which icon the auditado,
            /// alerta and confirmado columns draw. Confirmado_Nao is index 4, the second copy of
            /// the blank image.
            /// </summary>
            private enum eImageIndex
            {
                Vazio = 0,
                Auditado_Nao = 1,
                Auditado_Sim = 2,
                Dia_Com_Alerta = 3,
                Confirmado_Nao = 4,
                Confirmado_Sim = 5
            }



            #endregion

            #region Classes

            /// <summary>
            /// Holds one agenda entry read from a return file by
            /// ObjBotao_Importar_Retorno_ItemClick. All four values stay as text and are handed to
            /// clsFenvetor_Umov_Agenda.Processar_Retorno without conversion.
            /// </summary>
            public class Umovme_Retorno
            {
                public string Umovme_ID { get; set; } = string.Empty;
                public string Agenda_ID { get; set; } = string.Empty;
                public string Prioridade { get; set; } = string.Empty;
                public string Motorista_ID { get; set; } = string.Empty;
            }

            /// <summary>
            /// Describes one document tied to an agenda. Every field is a string that starts as
            /// empty rather than null.
            /// </summary>
            public class Documento_Email
            {
                public string Agenda_ID { get; set; } = string.Empty;
                public string Documento_Tipo { get; set; } = string.Empty;
                public string Documento_ID { get; set; } = string.Empty;
                public string Documento_Numero { get; set; } = string.Empty;
                public string Cliente { get; set; } = string.Empty;
                public string Vendedor_ID { get; set; } = string.Empty;
                public string Tipo_Pagamento { get; set; } = string.Empty;
            }

            #endregion

            #region Constantes

            /// <summary>
            /// Sentinel that Auditar writes to auge_auditado when clearing the audited state.
            /// Auditing writes the current date and time instead, so either action leaves a date in
            /// the column rather than NULL.
            /// </summary>
            private static readonly DateTime NAO_AUDITADO = new DateTime(1900, 1, 1);
            /// <summary>
            /// Parsed with Guid.Parse when the options panel loads saved layouts. It must remain a
            /// valid GUID string, or Inicializar_Componentes throws FormatException.
            /// </summary>
            private const string myGrid_Layout_ID = "053EBA13-FE00-4378-8C49-E6D0FBF99BA7";
            /// <summary>
            /// Registry key under which SimpleButton_Local_Click stores the chosen export folder,
            /// trimmed and ending in a backslash.
            /// </summary>
            const string sCnt_Chave_Caminho = "CAT_Caminho";
            #endregion

            #region Variaveis

            /// <summary>
            /// Set by Criar_Ribbon and null until then. Gerenciar_Ribbon relies on its empty catch
            /// to absorb any failure that comes from looking up buttons before this is set.
            /// </summary>
            private RibbonControl myRibbonControl;
            /// <summary>
            /// Becomes true at the end of the first Carregar call. It keeps Inicializar_Componentes
            /// from running twice, which would attach a second Click handler to the folder button
            /// and add more image editors to the grid. It also gates the alert check inside
            /// Atualizar_Grid.
            /// </summary>
            private bool myCarregado = false;

            #endregion

            #region Eventos

            /// <summary>
            /// Public refresh request for the hosting screen. Its event args come unchanged from
            /// the options panel's own CALTARIX_Atualizar_Grid, and this control is the sender.
            /// </summary>
            public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

            #endregion

            #region Propriedade

            /// <summary>
            /// Mirrors the busy indicator of gridControl_Agenda. Setting true starts the grid's
            /// progress panel and false stops it. Reading asks the grid whether the panel is
            /// running, so no value is cached in this control.
            /// </summary>
            public bool CALTARIX_Trabalhando
            {
                set
                {
                    if (value == true)
                        gridControl_Agenda.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                    else
                        gridControl_Agenda.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
                get { return gridControl_Agenda.CALTARIX_Trabalhando_ProgressPanel(); }
            }

            #endregion

            #region Construtor

            /// <summary>
            /// Only attaches handlers here. Grid editors, the options panel and ribbon state are
            /// set up later by Carregar, so a freshly built control shows the designer defaults
            /// until then.
            /// </summary>
            public uscManutencao_Agenda_Sintetico()
            {
                InitializeComponent();

                // The filter container's refresh button reloads through the parameterless
                // Atualizar_Grid, so no particular row is refocused afterward.
                caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
                caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

                // Double-clicking a row opens the same detail dialog as the ribbon's Detalhes
                // button. Passing null for the click args works because that handler never reads
                // them.
                gridView_Agenda.DoubleClick += (s, ee) =>
                { ObjBotao_Detalhes_ItemClick(s, null); };

                // This is a second FocusedRowChanged subscriber, besides the designer one that
                // loads the item grid. Every focus move therefore reloads the items and also
                // recomputes which ribbon buttons are enabled.
                gridView_Agenda.FocusedRowChanged += (s, e) =>
                {
                    Gerenciar_Ribbon();
                };
                // Selection can change without the focused row moving. Gerenciar_Ribbon recomputes
                // from the current key list each time, so it has to run here as well.
                gridView_Agenda.SelectionChanged += (s, e) =>
                {
                    Gerenciar_Ribbon();
                };
                // Persists inline edits. Inicializar_Componentes opens exactly auge_prioridade,
                // latitude and longitude for editing, which are the three fields this handler
                // recognizes.
                gridView_Agenda.CellValueChanged += GridView_Agenda_CellValueChanged;

                Load += (s, e) =>
                {
                    // BeginInvoke posts the alert check to the message queue, so it runs after the
                    // Load handlers return and the control is on screen. If no DataTable is bound
                    // yet, the check shows nothing.
                    BeginInvoke((Action)(() =>
                    {
                        Verificar_Alerta_Dia();
                    }));
                };
            }
            /// <summary>
            /// Looks for any row whose alerta_dia equals 1 and shows a single warning if one
            /// exists. DBNull values and tables without that column are skipped. For example, rows
            /// with 0, DBNull and 1 produce one message, while rows with 0 and 2 produce none.
            /// Convert.ToInt32 runs on the raw cell, so a non-numeric value throws here.
            /// </summary>
            private void Verificar_Alerta_Dia()
            {
                if (gridControl_Agenda.DataSource is DataTable dt)
                {
                    if (dt.AsEnumerable().Any(row =>
                        row.Table.Columns.Contains("alerta_dia") &&
                        row["alerta_dia"] != DBNull.Value &&
                        Convert.ToInt32(row["alerta_dia"]) == 1))
                    {
                        Util.Mensagem.Exibir_Aviso("Atenção! Há registros com alerta no período selecionado");
                    }
                }
            }
            /// <summary>
            /// Writes the edited cell straight to the database, opening one connection per edit and
            /// using no transaction. Negative row handles, such as group rows or the new-item row,
            /// are rejected before any cell lookup.
            /// </summary>
            private void GridView_Agenda_CellValueChanged(object sender, CellValueChangedEventArgs e)
            {
                // Validação básica do índice da linha
                if (e.RowHandle < 0)
                    return;

                // Prioridade
                if (e.Column.FieldName == "auge_prioridade")
                {
                    // Tenta converter o valor para inteiro para persistir corretamente.
                    if (Int32.TryParse(e.Value.ToString(), out int prioridade))
                    {
                        // For example, typing 3 on the row with auge_id 57 issues an update that
                        // sets auge_prioridade to 3 where auge_id is 57. Text that does not parse
                        // as an integer writes nothing to the database.
                        var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        var objCmdSql = new SQLEdit();
                        objCmdSql.Edit("Fenvetor_Umov_Agenda",
                            "WHERE auge_id = " + gridView_Agenda.GetRowCellValue(e.RowHandle, "auge_id").ToString(),
                            SQLEdit.eType.Alteracao);
                        // Convert.ToInt32 reads e.Value again, which already parsed above, so the
                        // stored number equals prioridade.
                        objCmdSql.Fd("auge_prioridade", Convert.ToInt32(e.Value), SQLEdit.eSQLEdit_DataType.Inteiro);
                        objCmdSql.CreateSQL();

                        objConexao.Executar_Sql(objCmdSql.SQL);
                        objConexao.Fechar();
                    }
                }

                // Latitude
                if (e.Column.FieldName == "latitude")
                {
                    // The coordinate is keyed by cust_pkey of the edited row.
                    // Atualizar_Latitude_Longitude picks the customer or supplier table from the
                    // focused row's tipo and does not close the connection, so it is closed here.
                    var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    Atualizar_Latitude_Longitude(
                        objConexao,
                        Convert.ToString(e.Value),
                        "lat",
                        gridView_Agenda.GetRowCellValue(e.RowHandle, "cust_pkey").ToString()
                    );
                    objConexao.Fechar();
                }

                // Longitude
                if (e.Column.FieldName == "longitude")
                {
                    // Same path as latitude but with "lon", which sends the value to the longitude
                    // column of whichever table the focused row's tipo selects.
                    var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    Atualizar_Latitude_Longitude(
                        objConexao,
                        Convert.ToString(e.Value),
                        "lon",
                        gridView_Agenda.GetRowCellValue(e.RowHandle, "cust_pkey").ToString()
                    );
                    objConexao.Fechar();
                }
            }

            #endregion

            #endregion

            /// <summary>
            /// Runs when the filter container raises CALTARIX_Limpar_Filtros and at the end of
            /// Inicializar_Componentes. Its body changes no filter, so both calls leave the current
            /// filter values as they are.
            /// </summary>
            private void Limpar_Filtros()
            {

            }

            #region Métodos Privados

            #region Invocados por Eventos

            #region Controles

            /// <summary>
            /// One-time setup called from the first Carregar. It hooks the folder button, binds the
            /// options panel to gridView_Agenda, applies view and edit rules to both grids, and
            /// installs image editors for the three icon columns. It ends by syncing the ribbon
            /// buttons, which only has an effect if Criar_Ribbon already ran.
            /// </summary>
            private void Inicializar_Componentes()
            {
                simpleButton_Local.Click += SimpleButton_Local_Click;

                // The options panel acts on gridView_Agenda only. The items grid gets none of its
                // column, export or print buttons.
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

                // The filter container is handed over before the layouts load. Layouts are then
                // looked up by myGrid_Layout_ID together with the logged-in user.
                caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro((Control)caltarixMenu_Navegacao_Filtro_Container_Principal);
                caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
                // Forwards the options panel's refresh request to this control's
                // CALTARIX_Atualizar_Grid subscribers instead of reloading here.
                caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => { CALTARIX_Atualizar_Grid?.Invoke(this, e); };

                // Both ends of the period start from the current moment. The final date is copied
                // from the initial one after it is assigned, so the two match exactly and replace
                // the designer defaults.
                uscFiltro_Periodo_Agenda.CALTARIX_Data_Inicial = DateTime.Now;
                uscFiltro_Periodo_Agenda.CALTARIX_Data_Final = uscFiltro_Periodo_Agenda.CALTARIX_Data_Inicial;

                // Despite the declaration order, this editable, auto-filtering set is applied to
                // the items grid. atributos2 below, which is read-only and shows a search panel,
                // goes to the main agenda grid.
                var atributos = new ExtGridView.GridView_Atributos()
                {
                    Editavel = DefaultBoolean.True,
                    Quebrar_Linha_Header = DefaultBoolean.False,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DefaultBoolean.True,
                    Exibir_Indicador_Registro = DefaultBoolean.True,
                    Exibir_Linhas_Horizontais = DefaultBoolean.False,
                    Exibir_Linhas_Verticais = DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DefaultBoolean.False,
                    Exibir_Rodape = DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DefaultBoolean.True,
                    Exibir_Checkbox_Selecao = true,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false,
                };

                // The items grid becomes editable, with auto-filter and group panel enabled.
                ExtGridView.CALTARIX_Ajustar_UI(gridView_Agenda_Itens, atributos);

                var atributos2 = new ExtGridView.GridView_Atributos()
                {
                    Editavel = DefaultBoolean.False,
                    Quebrar_Linha_Header = DefaultBoolean.False,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DefaultBoolean.False,
                    Exibir_Indicador_Registro = DefaultBoolean.True,
                    Exibir_Linhas_Horizontais = DefaultBoolean.False,
                    Exibir_Linhas_Verticais = DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DefaultBoolean.False,
                    Exibir_Rodape = DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = true,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = true,
                };

                // The main grid is set read-only as a whole first. The next line then opens
                // exactly three fields for editing, the same three that
                // GridView_Agenda_CellValueChanged saves.
                ExtGridView.CALTARIX_Ajustar_UI(gridView_Agenda, atributos2);
                ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Agenda, "auge_prioridade", "latitude", "longitude");


                // Cria a coleção de imagens para os estados
                var imgList = new ImageList();
                // The add order here defines eImageIndex: blank is 0, red circle 1, green circle
                // 2, exclamation 3, blank again 4 and the check mark 5.
                imgList.Images.Add(Icones_16.Vazio);
                imgList.Images.Add(Icones_16.Circulo_Vermelho_1);
                imgList.Images.Add(Icones_16.Circulo_Verde_1);
                imgList.Images.Add(Icones_16.Exclamacao_1);
                imgList.Images.Add(Icones_16.Vazio);
                imgList.Images.Add(Icones_16.Ok);

                // Cria o RepositoryItemImageComboBox e o associa à grid
                var comboProcessado = gridControl_Agenda.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                comboProcessado.SmallImages = imgList;
                // Cell value 0 shows image 1, the red circle, and value 1 shows image 2, the green
                // circle. auge_auditado must therefore arrive from the procedure as 0 or 1 to get
                // an icon.
                comboProcessado.Items.Add(new ImageComboBoxItem("Não Auditado", 0, (int)eImageIndex.Auditado_Nao));
                comboProcessado.Items.Add(new ImageComboBoxItem("Auditado", 1, (int)eImageIndex.Auditado_Sim));

                // Opcional: definir alinhamento da imagem dentro do componente
                comboProcessado.GlyphAlignment = HorzAlignment.Center;

                // Atribui o RepositoryItem na coluna "auge_auditado"
                gridView_Agenda.Columns["auge_auditado"].ColumnEdit = comboProcessado;
                gridControl_Agenda.RepositoryItems.Add(comboProcessado);


                // Cria o RepositoryItemImageComboBox e o associa à grid
                var comboAlerta = gridControl_Agenda.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                comboAlerta.SmallImages = imgList;
                // Cell value 0 shows the blank image and 1 shows the exclamation mark. Only
                // alerta_dia equal to 1 is flagged visually, which is the same test
                // Verificar_Alerta_Dia uses.
                comboAlerta.Items.Add(new ImageComboBoxItem("Dia normal", 0, (int)eImageIndex.Vazio));
                comboAlerta.Items.Add(new ImageComboBoxItem("Dia com alerta", 1, (int)eImageIndex.Dia_Com_Alerta));

                // Opcional: definir alinhamento da imagem dentro do componente
                comboAlerta.GlyphAlignment = HorzAlignment.Center;

                // Atribui o RepositoryItem na coluna "alerta_dia"
                gridView_Agenda.Columns["alerta_dia"].ColumnEdit = comboAlerta;
                gridControl_Agenda.RepositoryItems.Add(comboAlerta);






                // Cria o RepositoryItemImageComboBox e o associa à grid
                var comboConfirmado = gridControl_Agenda.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                comboConfirmado.SmallImages = imgList;
                // Value 0 draws the blank image at index 0 and value 1 draws the check mark at
                // index 5.
                comboConfirmado.Items.Add(new ImageComboBoxItem("Não Confirmado", 0, (int)eImageIndex.Vazio));
                comboConfirmado.Items.Add(new ImageComboBoxItem("Confirmado", 1, (int)eImageIndex.Confirmado_Sim));

                // Opcional: definir alinhamento da imagem dentro do componente
                comboConfirmado.GlyphAlignment = HorzAlignment.Center;

                // Atribui o RepositoryItem na coluna "auge_confirmado"
                gridView_Agenda.Columns["auge_confirmado"].ColumnEdit = comboConfirmado;
                gridControl_Agenda.RepositoryItems.Add(comboConfirmado);




                // Runs before the first data load. Carregar calls Atualizar_Grid right after this,
                // which syncs the buttons again against the loaded rows.
                Gerenciar_Ribbon();
                Limpar_Filtros();
            }
            /// <summary>
            /// Lets the user pick the export folder, forces a trailing backslash because the export
            /// handlers build file paths by plain concatenation, and remembers the folder in the
            /// registry. For example, choosing C:\Exportar stores C:\Exportar\, so the agenda file
            /// lands inside that folder. Cancelling the dialog leaves both the text box and the
            /// registry unchanged.
            /// </summary>
            private void SimpleButton_Local_Click(object sender, EventArgs e)
            {
                folderBrowserDialog_Local.Description = "Selecione o local onde o arquivos serão gerados.";
                if (folderBrowserDialog_Local.ShowDialog() == DialogResult.OK)
                {
                    textEdit_Local.Text = folderBrowserDialog_Local.SelectedPath;
                    // Pegar_Direita is asked for the last character. The check avoids doubling the
                    // separator when the chosen path already ends with one, as a drive root does.
                    if (Texto.Pegar_Direita(textEdit_Local.Text, 1) != "\\")
                        textEdit_Local.Text += @"\";
                    // The registry gets a trimmed value, while the text box keeps the untrimmed
                    // path that the export handlers concatenate.
                    Registro.Setar(sCnt_Chave_Caminho, textEdit_Local.Text.Trim());
                }
            }

            #endregion

            #endregion

            #region Invocados pelo construtor
            #endregion

            #region Invocados pelo Controlador ("public void Carregar")

            /// <summary>
            /// Entry point for the hosting screen. The first call performs one-time setup and every
            /// call reloads the grid. myCarregado is set only after the reload, so the first reload
            /// skips Verificar_Alerta_Dia. Only the deferred check posted from Load can show an
            /// alert for that first result, and only if the data is already bound when it runs.
            /// </summary>
            public void Carregar()
            {
                if (!myCarregado)
                    Inicializar_Componentes();

                Atualizar_Grid();

                myCarregado = true;
            }

            #endregion

            #region Métodos do Comportamento

            /// <summary>
            /// Atualiza a Grid.
            /// </summary>
            private void Atualizar_Grid()
            {

                // An empty ID makes the overload skip its search for a row to refocus.
                Atualizar_Grid(string.Empty);
            }
            private int Situacao_Selecionada()
            {
                switch (radioGroup_Situacao.EditValue as string)
                {
                    case "Pendentes":
                        {
                            return 1;
                        }
                    case "Enviados":
                        {
                            return 2;
                        }
                    case "Cancelados":
                        {
                            return 3;
                        }
                    case "Retornados":
                        {
                            return 4;
                        }
                    default:
                        {
                            return 0;
                        }
                }
            }
            private int Auditado_Selecionado()
            {
                switch (radioGroup_Auditados.EditValue as string)
                {
                    case "Auditados":
                        {
                            return 1;
                        }
                    case "N_Auditados":
                        {
                            return 0;
                        }
                    default:
                        {
                            return 2;
                        }
                }
            }
            /// <summary>
            /// Atualiza a Grid procurando pelo documento especificado.
            /// </summary>
            private void Atualizar_Grid(string sID_Item_Selecionado)
            {
                // Loads the agenda grid from
                // sp_FENVETOR_uscManutencao_Agenda_Sintetico_Atualizar_Grid using the current
                // filters and session. It optionally refocuses a row by auge_id, then resyncs the
                // ribbon and, after the first load, checks for alert days.
                gridControl_Agenda.CALTARIX_Trabalho_Iniciar();

                var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Setando processo de carregar dados da Grid
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Atualizar_Grid");
                // The date range comes from the period control, whose values
                // Inicializar_Componentes sets to the current moment on the first load.
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, uscFiltro_Periodo_Agenda.CALTARIX_Data_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, uscFiltro_Periodo_Agenda.CALTARIX_Data_Final);
                // @Tipo_Data is the radio's boolean value from the designer items: false filters
                // by creation date (Criação) and true by start date (Início).
                objStored_Procedure.Adicionar_Parametro("@Tipo_Data", SqlDbType.Bit, radioGroup_Tipo_Data.EditValue);
                objStored_Procedure.Adicionar_Parametro("@Situacao", SqlDbType.Int, Situacao_Selecionada());
                objStored_Procedure.Adicionar_Parametro("@Auditado", SqlDbType.Int, Auditado_Selecionado());
                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);

                // Carregar_Stored_Procedure fills objStored_Procedure.Retorno_DataSet. Its first
                // table is the agenda list bound below.
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                //Carregando a tabela
                DataTable objTabela = objStored_Procedure.Retorno_DataSet.Tables[0];
                // AcceptChanges marks every loaded row as unchanged, so the only pending changes
                // the DataTable tracks are edits made after this point.
                objTabela.AcceptChanges();

                //Setando a grid de resultado
                gridControl_Agenda.DataSource = objTabela;

                // Binding a new table moves focus, which fires FocusedRowChanged and reloads the
                // item grid before this search runs. The search walks visible row handles from 0
                // to RowCount-1 and compares auge_id case-insensitively by upper-casing both
                // sides. For example, ID 57 focuses the row whose auge_id reads 57, while an ID
                // filtered out of view is not found and focus stays where binding left it.
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    for (int lOBJ_DataSource_Position = 0; lOBJ_DataSource_Position < gridView_Agenda.RowCount; lOBJ_DataSource_Position++)
                        if (gridView_Agenda.GetRowCellValue(lOBJ_DataSource_Position, "auge_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            gridView_Agenda.FocusedRowHandle = lOBJ_DataSource_Position;
                            break;
                        }

                objConexao.Fechar();

                gridControl_Agenda.CALTARIX_Trabalho_Descansar();
                Gerenciar_Ribbon();

                // Guarded by myCarregado, so the very first load inside Carregar shows no alert.
                // Every later refresh, including those after edits and dialogs, rechecks and can
                // warn again.
                if (myCarregado)
                    Verificar_Alerta_Dia();
            }

            #endregion

            #region Métodos do Model

            /// <summary>
            /// Marca/Desmarca os documentos como auditados.
            /// </summary>
            /// <param name="listChaves">Uma Lista<string> contendo as chaves dos itens que deverão sofrer a marcação .</param>
            /// <param name="bAuditado">Define se é para marcar ou desmarcar (true ou false).</param>
            private void Auditar(List<string> listChaves, bool bAuditado)
            {
                // Writes one update per key on a shared connection with no transaction, so a
                // failure partway leaves the earlier keys changed. The method reloads the grid at
                // the end, so callers need not refresh.
                this.CALTARIX_Trabalho_Iniciar();
                var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (var sChave in listChaves)
                {
                    var objCmdSql = new SQLEdit();
                    objCmdSql.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = " + sChave, SQLEdit.eType.Alteracao);
                    // Auditing stores the current date and time, and un-auditing stores
                    // NAO_AUDITADO rather than NULL, so both states are dates.
                    if (bAuditado)
                        objCmdSql.Fd("auge_auditado", DateTime.Now, SQLEdit.eSQLEdit_DataType.DataHora);
                    else
                        objCmdSql.Fd("auge_auditado", NAO_AUDITADO, SQLEdit.eSQLEdit_DataType.DataHora);
                    objCmdSql.CreateSQL();
                    objConexao.Executar_Sql(objCmdSql.SQL);

                }
                objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
                Atualizar_Grid();
            }
            /// <summary>
            /// Sets the auge_confirmado flag for each key with one update per agenda. Unlike
            /// Auditar, it does not reload the grid; the ribbon handlers call ConfirmarItem next
            /// and refresh once at the end.
            /// </summary>
            private void Confirmar(List<string> listChaves, bool bConfirmado)
            {
                this.CALTARIX_Trabalho_Iniciar();
                var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (var sChave in listChaves)
                {
                    var objCmdSql = new SQLEdit();
                    objCmdSql.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = " + sChave, SQLEdit.eType.Alteracao);
                    // The Booleano type writes the flag as a true/false value, unlike
                    // auge_auditado, which holds a date.
                    objCmdSql.Fd("auge_confirmado", bConfirmado, SQLEdit.eSQLEdit_DataType.Booleano);
                    objCmdSql.CreateSQL();

                    objConexao.Executar_Sql(objCmdSql.SQL);

                }
                objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
            /// <summary>
            /// Propagates confirmation to the linked sales order items. For each agenda it lists
            /// its Fenvetor_Umov_Agenda_Item rows and loads each one. Items that carry a
            /// Pedido_Venda_Item move that order item to position 23 when confirming or 14 when
            /// unconfirming, and the change is logged in Sell_Order_Iten_Position_Log. Items
            /// without an order item are skipped.
            /// </summary>
            private void ConfirmarItem(List<string> listChaves, bool bConfirmado)
            {
                this.CALTARIX_Trabalho_Iniciar();
                var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (var sAgenda_ID in listChaves)
                {
                    // Item IDs come from a direct query per agenda. Each item is then loaded
                    // through clsFenvetor_Umov_Agenda_Item on the same connection to reach its
                    // order item.
                    foreach (DataRow objDataRow in objConexao.Carregar_DataSet("SELECT augi_id FROM Fenvetor_Umov_Agenda_Item WHERE augi_auge_id = " + sAgenda_ID).Tables[0].Rows)
                    {
                        var obj_Fenvetor_Umov_Agenda_Item = new clsFenvetor_Umov_Agenda_Item(Util.Sessao.Sessao_Atual, objConexao);
                        obj_Fenvetor_Umov_Agenda_Item.ID = objDataRow["augi_id"].ToString();
                        obj_Fenvetor_Umov_Agenda_Item.Carregar();

                        if (obj_Fenvetor_Umov_Agenda_Item.Pedido_Venda_Item != null)
                        {
                            // Single quotes in the key are doubled so the value stays inside the
                            // quoted SQL literal below. A null Pkey becomes an empty string
                            // instead of throwing.
                            var sPKEY = (obj_Fenvetor_Umov_Agenda_Item.Pedido_Venda_Item.Pkey ?? string.Empty).Replace("'", "''");

                            string sSQL;

                            if (bConfirmado)
                            {
                                //Confirmar Item do Pedido
                                sSQL = "UPDATE Sell_Order_Iten SET seli_selip_id = 23 WHERE seli_pkey = '" + sPKEY + "'";
                                // The position change is written before its log row, and the log
                                // insert reads the item again through INSERT ... SELECT. A key
                                // that matches no order item therefore produces neither a change
                                // nor a log row.
                                objConexao.Executar_Sql(sSQL);

                                //Gerando Histórico de posição.
                                sSQL = "INSERT INTO Sell_Order_Iten_Position_Log (soipl_seli_fkey, soipl_selip_id, soipl_data, soipl_sessa_id, soipl_observacoes) ";
                                // The session ID and the observation text are literals in the
                                // SELECT, and GETDATE() supplies the time, so each log row records
                                // the session that made the change.
                                sSQL += "SELECT seli_pkey, 23, GETDATE(), " + Util.Sessao.Sessao_Atual.ID + ", 'GERADO VIA ATMOS - MANUTENÇÃO AGENDA' ";
                                sSQL += "FROM Sell_Order_Iten WHERE seli_pkey = '" + sPKEY + "'";
                                objConexao.Executar_Sql(sSQL);

                            }
                            else //False
                            {
                                //Desconfirmar Item do Pedido
                                sSQL = "UPDATE Sell_Order_Iten SET seli_selip_id = 14 WHERE seli_pkey = '" + sPKEY + "'";
                                objConexao.Executar_Sql(sSQL);

                                //Gerando Histórico de posição.
                                sSQL = "INSERT INTO Sell_Order_Iten_Position_Log (soipl_seli_fkey, soipl_selip_id, soipl_data, soipl_sessa_id, soipl_observacoes) ";
                                sSQL += "SELECT seli_pkey, 14, GETDATE(), " + Util.Sessao.Sessao_Atual.ID + ", 'GERADO VIA ATMOS - MANUTENÇÃO AGENDA' ";
                                sSQL += "FROM Sell_Order_Iten WHERE seli_pkey = '" + sPKEY + "'";
                                objConexao.Executar_Sql(sSQL);
                            }
                        }
                    }
                }
                objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
            /// <summary>
            /// Gerencia a disponibilidade de uso dos botões da RibbonControl.
            /// </summary>
            private void Gerenciar_Ribbon()
            {
                // Enables ribbon buttons from the key list of auge_id values. Most buttons need at
                // least one key. Detalhes Cliente also needs the focused row's tipo to be Cliente,
                // and Detalhes Fornecedor needs exactly one key with tipo Fornecedor. Buttons not
                // named here, such as Novo, Importar Retorno and Finalizar Pedido, are not changed
                // by this method.
                try
                {
                    var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);

                    // Lookups use the button names given in Criar_Ribbon, so renaming a button
                    // there requires the same rename here. Any exception ends the method silently,
                    // and buttons after the failing line keep their previous state.
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Excluir").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Exportar_Inclusao").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Exportar_Exclusao").Enabled = listChaves.Count > 0;

                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Auditar_Sim").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Auditar_Nao").Enabled = listChaves.Count > 0;

                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Imprimir_Sintetico").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Imprimir_Analitico").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Imprimir_Documento").Enabled = listChaves.Count > 0;

                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Alterar_Motorista").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Alterar_Periodo").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Alterar_Observacoes").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Confirmar_Sim").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Confirmar_Nao").Enabled = listChaves.Count > 0;

                    // The && short-circuits, so with no keys the focused row's tipo is never read.
                    // With keys present, a null tipo cell throws into the empty catch and leaves
                    // the remaining buttons untouched.
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes_Cliente").Enabled = listChaves.Count > 0 && gridView_Agenda.GetFocusedRowCellValue("tipo").ToString() == "Cliente";
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes_Fornecedor").Enabled = listChaves.Count == 1 && gridView_Agenda.GetFocusedRowCellValue("tipo").ToString() == "Fornecedor";
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Copiar_Endereco").Enabled = listChaves.Count > 0;
                    ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Processar_Demonstracoes").Enabled = listChaves.Count > 0;
                }
                catch { }
            }

            #endregion

            #endregion

            #region Métodos Publicos

            #region Invocados por Eventos


            #region Ribbon

            /// <summary>
            /// Setando/Instanciando o RibbonPages do módulo específico.
            /// </summary>
            /// <param name="objRibbonPage">Passar do Atmos "Fields.cs -> _Ribbon_Page".</param>
            public void Criar_Ribbon(RibbonPage objRibbonPage)
            {
                // Builds three ribbon groups and wires every button to its handler. It must run
                // before Gerenciar_Ribbon can enable anything, because it stores the ribbon that
                // those lookups search.
                myRibbonControl = objRibbonPage.Ribbon;

                var rpgPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
                rpgPrincipal.Tag = "##";
                // Novo and Detalhes are created by dedicated helpers. Gerenciar_Ribbon expects the
                // Detalhes button to be named barButtonItem_Detalhes.
                rpgPrincipal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
                rpgPrincipal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
                rpgPrincipal.CALTARIX_Criar_Botao("Excluir", "barButtonItem_Excluir", Icones_16.Exportar_CSV, Icones_32.Excluir).ItemClick += ObjBotao_Excluir_ItemClick;
                rpgPrincipal.CALTARIX_Criar_Botao("Exportar Arquivos Inclusão", "barButtonItem_Exportar_Inclusao", Icones_16.Exportar_CSV, Icones_32.Exportar_CSV).ItemClick += ObjBotao_Exportar_Inclusao_ItemClick;
                rpgPrincipal.CALTARIX_Criar_Botao("Exportar Arquivos Exclusão", "barButtonItem_Exportar_Exclusao", Icones_16.Exportar_CSV, Icones_32.Exportar_CSV).ItemClick += ObjBotao_Exportar_Exclusao_ItemClick;
                rpgPrincipal.CALTARIX_Criar_Botao("Importar Arquivo Retorno", "barButtonItem_Importar_Retorno", Icones_16.Pasta_Aberta, Icones_32.Pasta_Aberta).ItemClick += ObjBotao_Importar_Retorno_ItemClick;

                //SubItem Imprimir
                var barSubItem_Imprimir = rpgPrincipal.CALTARIX_Criar_BarSubItem("Imprimir", "barSubItem_Imprimir", Icones_16.Imprimir, Icones_32.Imprimir);
                // The print variants are created with the trailing false argument and then added
                // to the Imprimir sub-item by the AddItem calls below.
                var barButtonItem_Imprimir_Sintetico = rpgPrincipal.CALTARIX_Criar_Botao("Sintético", "barButtonItem_Imprimir_Sintetico", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Imprimir_Sintetico.ItemClick += ObjBotao_Imprimir_Sintetico_ItemClick;
                var barButtonItem_Imprimir_Analitico = rpgPrincipal.CALTARIX_Criar_Botao("Analítico", "barButtonItem_Imprimir_Analitico", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Imprimir_Analitico.ItemClick += ObjBotao_Imprimir_Analitico_ItemClick;
                var barButtonItem_Imprimir_Documento = rpgPrincipal.CALTARIX_Criar_Botao("Documento", "barButtonItem_Imprimir_Documento", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Imprimir_Documento.ItemClick += ObjBotao_Imprimir_Documento_ItemClick;
                barSubItem_Imprimir.AddItem(barButtonItem_Imprimir_Sintetico);
                barSubItem_Imprimir.AddItem(barButtonItem_Imprimir_Analitico);
                barSubItem_Imprimir.AddItem(barButtonItem_Imprimir_Documento);

                var rpgOutrasFuncoes = objRibbonPage.CALTARIX_Criar_Grupo("Outras Funções", "ribbonPageGroup_Outras_Funcoes");
                rpgOutrasFuncoes.Tag = "##";
                rpgOutrasFuncoes.CALTARIX_Criar_Botao("Processar Demonstrações", "barButtonItem_Processar_Demonstracoes", Icones_16.Processar, Icones_32.Processar).ItemClick += ObjBotao_Processar_Demonstracoes_ItemClick;
                rpgOutrasFuncoes.CALTARIX_Criar_Botao("Aplicar Auditado", "barButtonItem_Auditar_Sim", Icones_16.Circulo_Verde_1, Icones_32.Circulo_Verde_1).ItemClick += ObjBotao_Auditado_Sim_ItemClick;
                rpgOutrasFuncoes.CALTARIX_Criar_Botao("Aplicar Não Auditado", "barButtonItem_Auditar_Nao", Icones_16.Circulo_Vermelho_1, Icones_32.Circulo_Vermelho_1).ItemClick += ObjBotao_Auditado_Nao_ItemClick;
                rpgOutrasFuncoes.CALTARIX_Criar_Botao_Evento_Livre().ItemClick += ObjBotao_Evento_Livre_ItemClick;
                // These two buttons use Funcoes_RibbonControl.Criar_Botao with image indexes
                // instead of icon objects. Their names still feed the enabling rules in
                // Gerenciar_Ribbon.
                Funcoes_RibbonControl.Criar_Botao(rpgOutrasFuncoes, "Detalhes Cliente", "barButtonItem_Detalhes_Cliente", eIcones_ImageIndex_16_32.Vazio, eIcones_ImageIndex_16_32.Vazio).ItemClick += ObjBotao_Detalhes_Cliente_ItemClick;
                Funcoes_RibbonControl.Criar_Botao(rpgOutrasFuncoes, "Detalhes Fornecedor", "barButtonItem_Detalhes_Fornecedor", eIcones_ImageIndex_16_32.Vazio, eIcones_ImageIndex_16_32.Vazio).ItemClick += ObjBotao_Detalhes_Fornecedor_ItemClick;
                var barButtonItem_Alterar_Motorista = rpgOutrasFuncoes.CALTARIX_Criar_Botao("Alterar Motorista", "barButtonItem_Alterar_Motorista", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Alterar_Motorista.ItemClick += ObjBotao_Alterar_Motorista_ItemClick;
                var barButtonItem_Alterar_Periodo = rpgOutrasFuncoes.CALTARIX_Criar_Botao("Alterar Período", "barButtonItem_Alterar_Periodo", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Alterar_Periodo.ItemClick += ObjBotao_Alterar_Periodo_ItemClick;
                var barButtonItem_Alterar_Observacoes = rpgOutrasFuncoes.CALTARIX_Criar_Botao("Alterar Observações", "barButtonItem_Alterar_Observacoes", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Alterar_Observacoes.ItemClick += ObjBotao_Alterar_Observacoes_ItemClick;
                var barButtonItem_Alterar_Alerta_Dia = rpgOutrasFuncoes.CALTARIX_Criar_Botao("Alterar Alerta do Dia", "barButtonItem_Alterar_Alerta_Dia", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Alterar_Alerta_Dia.ItemClick += ObjBotao_Alterar_Alerta_Dia_ItemClick;
                rpgOutrasFuncoes.CALTARIX_Criar_Botao("Copiar Endereço", "barButtonItem_Copiar_Endereco", CALTARIX.Resources.Icones_16.Copiar, Icones_32.Copiar).ItemClick += ObjBotao_Copiar_Endereco_ItemClick;
                var barButtonItem_Faturar_Pedido = rpgOutrasFuncoes.CALTARIX_Criar_Botao("Finalizar Pedido (Faturamento)", "barButtonItem_Faturar_Pedido", CALTARIX.Resources.Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Faturar_Pedido.ItemClick += ObjBotao_Faturar_Pedido_ItemClick;
                var barButtonItem_Confirmado_Sim = rpgOutrasFuncoes.CALTARIX_Criar_Botao("Aplicar Confirmado", "barButtonItem_Confirmar_Sim", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Confirmado_Sim.ItemClick += ObjBotao_Confirmado_Sim_ItemClick;
                var barButtonItem_Confirmado_Nao = rpgOutrasFuncoes.CALTARIX_Criar_Botao("Aplicar Não Confirmado", "barButtonItem_Confirmar_Nao", Icones_16.Vazio, Icones_32.Vazio, null, false);
                barButtonItem_Confirmado_Nao.ItemClick += ObjBotao_Confirmado_Nao_ItemClick;

                //SubItem Opções Avançadas
                var barSubItem_Opcoes_Avancadas = rpgOutrasFuncoes.CALTARIX_Criar_BarSubItem("Opções Avançadas", "barSubItem_Opcoes_Avancadas", Icones_16.Editar, Icones_32.Editar);
                // The advanced actions are created above with the same trailing false argument and
                // attached to this sub-menu here, in display order.
                barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Motorista);
                barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Periodo);
                barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Observacoes);
                barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Alterar_Alerta_Dia);
                barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Faturar_Pedido);
                barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Confirmado_Sim);
                barSubItem_Opcoes_Avancadas.AddItem(barButtonItem_Confirmado_Nao);

                var rpgFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
                rpgFechar.Tag = "##";
                // Closing goes through ParentForm, so the control must be hosted inside a form
                // when this button is clicked.
                rpgFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

            }
            /// <summary>
            /// Finalizes the PV agendas whose row handles are marked. It rejects an empty selection
            /// and any non-PV row up front, asks for confirmation, then processes each row in a
            /// batch progress window. The ERP_FAT_ATMOS parameter chooses the path: "1" runs
            /// _Finalizar_Pedido_ATMOS. Any other value, including a missing parameter that
            /// defaults to "0", runs _Finalizar_Pedido_Sistema_Anterior.
            /// </summary>
            private void ObjBotao_Faturar_Pedido_ItemClick(object sender, ItemClickEventArgs e)
            {
                List<int> iRowHandles;

                // Row handles are collected rather than keys, because each row's doc_numb and
                // auge_id are read from the grid during processing.
                iRowHandles = gridView_Agenda.CALTARIX_Pegar_RowHandles(true);

                if (iRowHandles.Count == 0)
                {
                    Util.Mensagem.Exibir_Aviso("Nenhum pedido foi marcado para faturamento/finalização.");
                    return;
                }

                { //Validando apenas PVs

                    bool bValidacao = true;

                    for (int lContador = 0; lContador < iRowHandles.Count; lContador++)
                    {
                        // A single non-PV row blocks the whole batch. For example, marking two PVs
                        // and one NF stops with the warning before anything is processed.
                        if (gridView_Agenda.GetRowCellValue(iRowHandles[lContador], "Tipo_Documento").ToString() != "PV")
                        {
                            bValidacao = false;
                            break;
                        }
                    }

                    if (!bValidacao)
                    {
                        Util.Mensagem.Exibir_Aviso("Apenas documentos do tipo PV podem ser faturados / finalizados.");
                        return;
                    }
                }

                // Answering No leaves everything untouched. The prompt says already-finished
                // orders are ignored, which _Finalizar_Pedido_ATMOS reports as a JA_FINALIZADO
                // warning.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma faturamento / finalização dos pedidos selecionados?\r\n\r\nATENÇÃO: Pedidos já finalizados serão ignorados.") == DialogResult.No)
                    return;

                // The batch window is sized to the number of marked rows. The helpers advance it
                // through Incrementar calls whose Next flag is true.
                Util.Trabalho.Lote.Iniciar(FindForm(), iRowHandles.Count, "Finalizando pedidos, aguarde...");

                var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Trim and the null fallback make a value such as " 1 " count as enabled and a
                // null value count as disabled.
                bool bFaturamento_ATMOS = (clsParametro.Pegar(objConexao, "ERP_FAT_ATMOS", "0").Valor ?? string.Empty).Trim() == "1";

                Exception exRetorno = null;

                for (int lContador = 0; lContador < iRowHandles.Count; lContador++)
                {
                    // A new GUID per row keys that row's messages in CALTARIX_Interop_Messages.
                    string sGUID = Guid.NewGuid().ToString();
                    // doc_numb labels each batch line and auge_id identifies the agenda for both
                    // paths. Both are trimmed before use.
                    string sSelo_Docu_Numb = gridView_Agenda.GetRowCellValue(iRowHandles[lContador], "doc_numb").ToString().Trim();
                    string sAUGE_ID = gridView_Agenda.GetRowCellValue(iRowHandles[lContador], "auge_id").ToString().Trim();

                    // Only the _Finalizar_Pedido_Sistema_Anterior path returns an exception. Each
                    // such row overwrites exRetorno, so after the loop it holds the result of the
                    // last row sent down that path.
                    if (bFaturamento_ATMOS)
                        _Finalizar_Pedido_ATMOS(objConexao, sAUGE_ID, sSelo_Docu_Numb);
                    else
                        exRetorno = _Finalizar_Pedido_Sistema_Anterior(objConexao, sGUID, sAUGE_ID, sSelo_Docu_Numb, true);

                }

                // One connection serves every row and is closed only after the loop. The helpers
                // never close it.
                objConexao.Fechar();

                // When the last _Finalizar_Pedido_Sistema_Anterior call failed, its full exception
                // text is added to the batch report as an extra line.
                if (exRetorno != null)
                    Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.OK, Next: true, sRelatorio: exRetorno.ToString());

                // Descansar ends the batch window with a final status text once every row has been
                // reported.
                Util.Trabalho.Lote.Descansar("Processo concluído");
            }

            /// <summary>
            /// Runs the external invoicing step for one agenda under the message ID sMSG_ID, then
            /// reports the messages it left in CALTARIX_Interop_Messages. A returned exception is
            /// logged as an error line and returned to the caller. Otherwise each message becomes a
            /// batch line, marked OK when its name is "OK" and Warning otherwise, and the method
            /// returns null.
            /// </summary>
            private Exception _Finalizar_Pedido_Sistema_Anterior(ConexaoSqlClient objConexao, string sMSG_ID, string sAuge_ID, string sSelo_Docu_Numb, bool bIncrementar)
            {
                // The call receives the message ID and the agenda ID. Its messages are looked up
                // afterwards by that same message ID.
                if (LegacyRunner.Faturar_Pedido_Via_VALNOTRA(sMSG_ID, sAuge_ID) is Exception excecaoVALNOTRA)
                {
                    Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, Next: bIncrementar, sRelatorio: sSelo_Docu_Numb + " - " + excecaoVALNOTRA.Message);
                    return excecaoVALNOTRA;
                }

                StringBuilder sSQL1 = new StringBuilder();

                sSQL1.AppendLine("SELECT itms_returned_name, itms_returned_value");
                sSQL1.AppendLine("FROM CALTARIX_Interop_Messages");
                sSQL1.AppendLine("WHERE");
                sSQL1.AppendLine($"\titms_msg_id = '{sMSG_ID}'");
                sSQL1.AppendLine(@"ORDER BY itms_datetime desc");

                // Rows come back newest first because of ORDER BY itms_datetime desc. The first
                // reported line, which is the one that advances the counter, is therefore the
                // latest message.
                DataSet dsDados = objConexao.Carregar_DataSet(sSQL1.ToString());

                // Only the first message advances the batch counter, and only when bIncrementar is
                // set. For example, three messages add three lines to one step. With no messages
                // nothing is added and the counter stays where it was.
                for (int lContador = 0; lContador < dsDados.Tables[0].Rows.Count; lContador++)
                {
                    DataRow row = dsDados.Tables[0].Rows[lContador];

                    var objSit = frmBatch_Work.eSit.OK;

                    if (row["itms_returned_name"].ToString() != "OK")
                        objSit = frmBatch_Work.eSit.Warning;

                    Util.Trabalho.Lote.Incrementar(objSit, Next: lContador == 0 && bIncrementar, sRelatorio: row["itms_returned_value"].ToString());
                }

                return null;
            }

            /// <summary>
            /// Finalizes one agenda inside the application. A stored procedure checks and releases
            /// the order, Faturar_Em_Lote issues the invoice, and the resulting note is evaluated
            /// and printed. Each outcome becomes a batch line: the first line for a row advances
            /// the counter, and follow-up lines attach to the same step. Any exception is caught
            /// and reported as an error for this row only, so the caller's loop continues.
            /// </summary>
            private void _Finalizar_Pedido_ATMOS(ConexaoSqlClient objConexao, string sAuge_ID, string sSelo_Docu_Numb)
            {
                // Prefix for every report line. For example, document 1234 with agenda 57 gives
                // "1234 (57) | ".
                string sSelo = sSelo_Docu_Numb + " (" + sAuge_ID + ") | ";
                string sAPP = this.Name + ".ObjBotao_Faturar_Pedido_ItemClick";

                try
                {
                    // The procedure returns Situacao and selo_id in its first row. selo_id is the
                    // order ID passed to Faturar_Em_Lote.
                    Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_Agenda_Faturamento_Liberar");
                    objStored_Procedure.Adicionar_Parametro("@auge_id", SqlDbType.Int, Convert.ToInt32(sAuge_ID));

                    objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.MultiplosRegistros);
                    // Rows[0] expects at least one row. With none, the index error is caught below
                    // and reported as an error line.
                    DataRow row = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                    string sSituacao = row["Situacao"].ToString().Trim();
                    int iSeli_ID = Convert.ToInt32(row["selo_id"]);

                    // SEM_SALDO and JA_FINALIZADO end the row with a warning. Any value other than
                    // LIBERADO ends it with an error. Only LIBERADO continues to invoicing.
                    if (sSituacao == "SEM_SALDO")
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: true, sRelatorio: sSelo + "Um ou mais itens não possuem saldo físico suficiente.");
                        return;
                    }

                    if (sSituacao == "JA_FINALIZADO")
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: true, sRelatorio: sSelo + "Este pedido já foi finalizado anteriormente.");
                        return;
                    }

                    if (sSituacao != "LIBERADO")
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, Next: true, sRelatorio: sSelo + "A agenda ou o pedido dela não foi localizado.");
                        return;
                    }

                    string sSellerOutP;
                    List<string> aAvisos;

                    // Faturar_Em_Lote reports failure through its returned exception. sSellerOutP
                    // carries the issued note's ID as text, and aAvisos carries the warnings.
                    Exception casoErro = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Faturar_Em_Lote(iSeli_ID, sAPP, out sSellerOutP, out aAvisos);

                    // This exception type sends the order to _Finalizar_Pedido_Sistema_Anterior. A
                    // warning line is added without advancing the counter, and the fallback call
                    // then advances it with its own first line under a fresh message GUID.
                    if (casoErro is BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Requer_Sistema_Anterior_Exception)
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: false, sRelatorio: sSelo + "Faturado pelo sistema anterior: " + casoErro.Message);
                        _Finalizar_Pedido_Sistema_Anterior(objConexao, System.Guid.NewGuid().ToString(), sAuge_ID, sSelo_Docu_Numb, true);
                        return;
                    }

                    if (casoErro != null)
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, Next: true, sRelatorio: sSelo + casoErro.Message);
                        return;
                    }

                    // When the note ID does not parse as an integer, invoicing is reported as
                    // finished without a note, and evaluation and printing are skipped.
                    if (!int.TryParse(sSellerOutP, out int iFiou_ID))
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: true, sRelatorio: sSelo + "O faturamento terminou sem nota.");
                        return;
                    }

                    // This is the line that advances the counter for a successful row. Every later
                    // line for the same row uses Next false.
                    Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.OK, Next: true, sRelatorio: sSelo + "01 - Faturamento OK");

                    // Invoicing warnings are copied into the report, except the one saying the
                    // movement type creates no duplicates. That message is filtered by exact text,
                    // so any change to its wording lets it through.
                    foreach (string sAviso in aAvisos.Where(a => a != "O tipo de movimento não gera duplicata: a nota sai sem títulos."))
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: false, sRelatorio: sSelo + sAviso);
                    }

                    // Avaliar decides how the new note is emitted. An error here stops the row
                    // with a warning, after the invoicing success line is already recorded.
                    Exception excecao1 = Nota_Fiscal_Propria_Emissao_Interna.Avaliar(objConexao, iFiou_ID, out var avaliacao1);

                    if (excecao1 != null)
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: false, sRelatorio: sSelo + "02 - Impressão: " + excecao1.Message);
                        return;
                    }

                    if (avaliacao1.Modo == Nota_Fiscal_Propria_Emissao_Interna.eModo.Manual)
                    {
                        // Notas que pedem interação abrem a tela de impressão e não são
                        // impressas no processamento em lote.
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: false, sRelatorio: sSelo + $"02 - Impressão: a nota (ID {iFiou_ID}) abre a tela de impressão. Emita pelo \"Imprimir NF\" da tela de faturamento.");
                        return;
                    }

                    // Printing uses the form that hosts this control as owner and passes a
                    // one-note list. sRelatorios1 receives the emission reports.
                    Exception excecao2 = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Imprimir_NF(FindForm(), new List<int> { iFiou_ID }, sAPP, out var sRelatorios1);

                    if (excecao2 != null)
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: false, sRelatorio: sSelo + "02 - Impressão: " + excecao2.Message);
                        return;
                    }

                    // A emissão pode terminar sem a nota emitida: o motivo vem
                    // então na lista de relatórios.
                    if (sRelatorios1.Count > 0 && !sRelatorios1[0].Contains("emitida com o número"))
                    {
                        Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Warning, Next: false, sRelatorio: sSelo + "02 - Impressão: " + sRelatorios1[0]);
                        return;
                    }

                    // Reached only when invoicing, evaluation and printing all succeeded.
                    Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.OK, Next: false, sRelatorio: sSelo + "02 - Impressão OK");
                }
                catch (Exception exCatch)
                {
                    // Any exception becomes an error line that advances the counter, which keeps
                    // the batch count moving for the caller's loop.
                    Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, Next: true, sRelatorio: sSelo + exCatch.Message);
                }
            }

            /// <summary>
            /// Clears confirmation on the selected agendas with Confirmar, reverts their order
            /// items with ConfirmarItem, then reloads. Neither helper reloads by itself.
            /// </summary>
            private void ObjBotao_Confirmado_Nao_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count < 0) return;
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de Confirmação de Agendamento = NÃO ?") == DialogResult.No) return;

                Confirmar(listChaves, false);
                ConfirmarItem(listChaves, false);

                Atualizar_Grid();
            }
            /// <summary>
            /// Mirror of the handler above with true: the agendas get auge_confirmado set, and
            /// their order items move to position 23 with a log row.
            /// </summary>
            private void ObjBotao_Confirmado_Sim_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count < 0) return;
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de Confirmação de Agendamento = SIM ?") == DialogResult.No) return;

                Confirmar(listChaves, true);
                ConfirmarItem(listChaves, true);

                Atualizar_Grid();
            }
            /// <summary>
            /// Sets the subject before Novo and shows the follow-up form modally. Nothing from this
            /// screen's selection is passed in.
            /// </summary>
            private void ObjBotao_Evento_Livre_ItemClick(object sender, ItemClickEventArgs e)
            {
                var frmEventoFollowUp = new frmEvento_FollowUp();

                frmEventoFollowUp.Evento_FollowUp.Assunto = "ROMANEIO DE ENTREGAS FINALIZADO";

                frmEventoFollowUp.Novo();
                frmEventoFollowUp.ShowDialog();
            }
            /// <summary>
            /// Clears the audited state on the selected agendas after confirmation. Auditar reloads
            /// the grid itself.
            /// </summary>
            private void ObjBotao_Auditado_Nao_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count < 0) return;
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de AUDITADO = NÃO ?") == DialogResult.No) return;

                Auditar(listChaves, false);
            }
            /// <summary>
            /// Marks the selected agendas as audited with the current time, after confirmation.
            /// </summary>
            private void ObjBotao_Auditado_Sim_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count < 0) return;
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma aplicação de AUDITADO = SIM ?") == DialogResult.No) return;

                Auditar(listChaves, true);
            }
            /// <summary>
            /// Builds the exclusion file. After checking the folder and asking for confirmation, it
            /// deletes every CSV in the folder and stamps each selected row's agenda with a new
            /// send number before cancelling it. It then writes one AGD file that lists the agendas
            /// under that number. Files from any earlier export in the same folder are lost,
            /// whether from an exclusion or an inclusion.
            /// </summary>
            private void ObjBotao_Exportar_Exclusao_ItemClick(object sender, ItemClickEventArgs e)
            {
                //Verificação da pasta de exportação.
                if (textEdit_Local.Text.Trim() == string.Empty)
                {
                    Util.Mensagem.Exibir_Aviso("Preencha o local aonde serão salvos os arquivos.");
                    return;
                }
                else
                {
                    // The text box is read-only in the designer, so its value comes from the
                    // default or the folder dialog. This check catches a folder that no longer
                    // exists.
                    if (Directory.Exists(textEdit_Local.Text))
                    {
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração dos arquivos de Exclusão?") == DialogResult.No)
                            return;

                        Util.Trabalho.Iniciar();

                        // The pattern *.csv* also matches names such as x.csv.bak, so those files
                        // are deleted too.
                        string[] sFiles = Directory.GetFiles(textEdit_Local.Text, "*.csv*");
                        foreach (var sFile in sFiles)
                            File.Delete(sFile);

                        #region Alterar Situação para Exportada.

                        ConexaoSqlClient Conexao1 = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        clsFenvetor_Umov_Agenda Agenda1 = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, Conexao1);
                        // One number serves the whole batch. The file query further down receives
                        // this same number as @auge_numero.
                        int numeradorumovme = Agenda1.Retorna_Proximo_Numero();
                        // Selected rows come from GetSelectedRows, not from the key list used by
                        // the other buttons. Negative handles, which belong to group rows, are
                        // skipped.
                        foreach (var i in gridView_Agenda.GetSelectedRows())
                        {
                            if (i >= 0)
                            {
                                string sAgenda = gridView_Agenda.GetRowCellValue(i, "auge_id").ToString();
                                Agenda1.Gera_Numero_Envio(sAgenda, numeradorumovme);
                                // The true argument distinguishes this from the inclusion export,
                                // which runs the same stamping loop but calls Cancelar_Agenda with
                                // false.
                                Agenda1.Cancelar_Agenda(sAgenda, true);
                            }
                        }
                        Conexao1.Fechar();

                        #endregion

                        #region Arquivo de Exclusão.

                        // A second connection is opened for the file query after the first one was
                        // closed.
                        ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        clsFenvetor_Umov_Agenda Agenda = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, Conexao);

                        string sNomeArquivo = "";
                        string sVersao = "V2";
                        string sData = DateTime.Now.ToString("ddMMyyyy");
                        string sExtensao = ".CSV";

                        #region AGENDA

                        sNomeArquivo = "AGD";
                        // The path is the folder, then AGD, then today's date as ddMMyyyy, then
                        // _V2.CSV. It relies on the folder text ending in a backslash; without
                        // one, the file would sit beside the folder instead of inside it.
                        StreamWriter AGD = new StreamWriter(textEdit_Local.Text + sNomeArquivo + sData + "_" + sVersao + sExtensao);

                        // The constructor flag is true here and false in the inclusion export. The
                        // exclusion header has only the command and alternativeIdentifier columns.
                        AGD_Agenda AGD_CSV = new AGD_Agenda(true);
                        DataTable dtAGD = Consulta_Agendas(Conexao, numeradorumovme.ToString());

                        //Setando cabeçalho
                        AGD.WriteLine("C");
                        // Every generated file begins with a line holding C, followed by the
                        // column header. Data lines come from the writer class's ToString and must
                        // follow the same field order as this header.
                        AGD.WriteLine("command;alternativeIdentifier");
                        foreach (DataRow drAGD in dtAGD.Rows)
                        {
                            AGD_CSV.Command = drAGD["Command"].ToString();
                            AGD_CSV.Alternative_Identifier = drAGD["alternativeIdentifier"].ToString();
                            AGD.WriteLine(AGD_CSV.ToString());
                        }

                        AGD.Flush();
                        AGD.Close();

                        #endregion

                        Atualizar_Grid();

                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Arquivos gerados com sucesso!");

                        #endregion
                    }
                    else
                        Util.Mensagem.Exibir_Aviso("O caminho da pasta da Umov.me não foi encontrado.");
                }

            }
            /// <summary>
            /// Prints the synthetic report with the same parameter values the grid procedure
            /// receives, so the printout matches the filters on screen. The period dates are passed
            /// as strings.
            /// </summary>
            private void ObjBotao_Imprimir_Sintetico_ItemClick(object sender, ItemClickEventArgs e)
            {
                //Instânciando o Crystal Reports e passando todos os parâmetros
                var objCR = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                objCR.CALTARIX_Adicionar_Parametro("@Data_Inicial", uscFiltro_Periodo_Agenda.CALTARIX_Data_Inicial.ToString());
                objCR.CALTARIX_Adicionar_Parametro("@Data_Final", uscFiltro_Periodo_Agenda.CALTARIX_Data_Final.ToString());
                objCR.CALTARIX_Adicionar_Parametro("@Tipo_Data", radioGroup_Tipo_Data.EditValue.ToString());
                objCR.CALTARIX_Adicionar_Parametro("@Situacao", Situacao_Selecionada());
                objCR.CALTARIX_Adicionar_Parametro("@Auditado", Auditado_Selecionado());
                objCR.CALTARIX_Adicionar_Parametro("@sessa_id", Util.Sessao.Sessao_Atual.ID);

                var exErro = objCR.CALTARIX_Renderizar_e_Exibir("Report_sp_Fenvetor_Umov_Agenda_Sintetico.rpt");

                Util.Trabalho.Descansar();

                if (exErro != null)
                    Util.Erros.Processar_Erro(exErro);
            }
            private void ObjBotao_Imprimir_Analitico_ItemClick(object sender, ItemClickEventArgs e)
            {
                //Instânciando o Crystal Reports e passando todos os parâmetros
                var objCR = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                objCR.CALTARIX_Adicionar_Parametro("@Data_Inicial", uscFiltro_Periodo_Agenda.CALTARIX_Data_Inicial.ToString());
                objCR.CALTARIX_Adicionar_Parametro("@Data_Final", uscFiltro_Periodo_Agenda.CALTARIX_Data_Final.ToString());
                objCR.CALTARIX_Adicionar_Parametro("@Tipo_Data", radioGroup_Tipo_Data.EditValue.ToString());
                objCR.CALTARIX_Adicionar_Parametro("@Situacao", Situacao_Selecionada());
                objCR.CALTARIX_Adicionar_Parametro("@Auditado", Auditado_Selecionado());

                var exErro = objCR.CALTARIX_Renderizar_e_Exibir("Report_sp_Fenvetor_Umov_Agenda_Analitico.rpt");

                Util.Trabalho.Descansar();

                if (exErro != null)
                    Util.Erros.Processar_Erro(exErro);
            }
            /// <summary>
            /// Prints the focused row's own document. The report is chosen by Tipo_Documento and
            /// filtered to the row's chave.
            /// </summary>
            private void ObjBotao_Imprimir_Documento_ItemClick(object sender, ItemClickEventArgs e)
            {
                var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Both values come from the focused row. The ribbon enables this button whenever
                // the key list is non-empty.
                string sTipo = gridView_Agenda.GetFocusedRowCellValue("Tipo_Documento").ToString();
                string sChave = gridView_Agenda.GetFocusedRowCellValue("chave").ToString();

                //Instânciando o Crystal Reports e passando todos os parâmetros
                var objCR = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                string sFormula = string.Empty;
                Exception exRetorno = null;

                if (sTipo == "PV")
                {
                    // Doubled braces in string.Format produce literal braces. For example, chave
                    // ABC yields {Sell_Order.selo_pkey} = 'ABC'.
                    sFormula = string.Format("{{Sell_Order.selo_pkey}} = '{0}'", sChave);
                    objCR.CALTARIX_SelectionFormula = sFormula;
                    exRetorno = objCR.CALTARIX_Renderizar_e_Exibir("Seller_Sell_Order.rpt");
                }
                else if (sTipo == "NF")
                {
                    // An NF is loaded first because its movement type chooses between two report
                    // layouts. The selection formula is the same for both.
                    var obj_NF = new clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, objConexao);
                    obj_NF.Pkey = sChave;
                    obj_NF.Carregar();

                    sFormula = string.Format("{{Fiscal_Document_Out.fiou_pkey}} = '{0}'", sChave);
                    objCR.CALTARIX_SelectionFormula = sFormula;

                    // The movement type code alone picks the demonstration layout. Every other NF
                    // uses the standard mirror report.
                    if (obj_NF.Tipo_Movimento_ID == "010015")
                    {
                        exRetorno = objCR.CALTARIX_Renderizar_e_Exibir("Seller_Fiou_Mirror_1_Demonstracao.rpt");
                    }
                    else
                    {
                        exRetorno = objCR.CALTARIX_Renderizar_e_Exibir("Seller_Fiou_Mirror_1.rpt");
                    }
                }
                else if (sTipo == "OS")
                {
                    sFormula = string.Format("{{OS.oser_pkey}} = '{0}'", sChave);
                    objCR.CALTARIX_SelectionFormula = sFormula;
                    exRetorno = objCR.CALTARIX_Renderizar_e_Exibir("OS.rpt");

                }
                else
                {
                    // Other document types only get an information message. exRetorno stays null,
                    // so no error is processed.
                    Util.Mensagem.Exibir_Informacao("Não é possível imprimir esse documento");
                }

                // The connection serves only the NF branch. It is closed here on every branch
                // before any error is processed.
                objConexao.Fechar();

                Util.Trabalho.Descansar();

                if (exRetorno != null)
                    Util.Erros.Processar_Erro(exRetorno);
            }
            /// <summary>
            /// Builds the inclusion files. After checking the folder, asking for confirmation and
            /// checking the drivers, it deletes the existing CSVs. It then stamps each selected
            /// agenda with a new send number, calling Cancelar_Agenda with false, and writes the
            /// PSA, LOC, AGD, IAG and ITE files from five procedures keyed by that number. All five
            /// files share one connection and the same date and version suffix.
            /// </summary>
            private void ObjBotao_Exportar_Inclusao_ItemClick(object sender, ItemClickEventArgs e)
            {
                //== Verificação da pasta de exportação.
                if (textEdit_Local.Text.Trim() == string.Empty)
                {
                    Util.Mensagem.Exibir_Aviso("Preencha o local aonde serão salvos os arquivos.");
                    return;
                }
                else
                {
                    if (Directory.Exists(textEdit_Local.Text))
                    {
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração dos arquivos de Inclusão?") == DialogResult.No)
                            return;

                        Util.Trabalho.Iniciar();

                        // Verificar se existe ID do motorista não cadastrado na Agenda.
                        List<string> listChavesPermitidasMotoristas = new List<string> { "010010000230", "010010000231", "010010000232", "010010000233", "010010000234", "010010000235", "010010000237", "010010000236", "010010000373" };
                        // Every selected driver ID must be in the fixed list above. A single ID
                        // outside it aborts the export before any file is deleted or any agenda is
                        // stamped, and the busy indicator is released first.
                        var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("ID_Motorista", false);
                        if (listChaves.Any(chave => !listChavesPermitidasMotoristas.Contains(chave)))
                        {
                            Util.Trabalho.Descansar();
                            Util.Mensagem.Exibir_Aviso("Atenção. Não foi possível gerar os arquivos para integração, pois existem motoristas não cadastrados na Umov.me.");
                            return;
                        }

                        List<Documento_Email> lsDocumento_Emails = new List<Documento_Email>();


                        // Deletion starts only after the driver check has passed, so a rejected
                        // export leaves the previous files in place.
                        string[] sFiles = Directory.GetFiles(textEdit_Local.Text, "*.csv*");
                        foreach (var sFile in sFiles)
                            File.Delete(sFile);

                        #region Alterar Situação para Exportada.

                        var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        var objFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);
                        // The send number drives every query below, so all five files describe the
                        // same set of stamped agendas.
                        int numeradorumovme = objFenvetor_Umov_Agenda.Retorna_Proximo_Numero();
                        foreach (var i in gridView_Agenda.GetSelectedRows())
                        {
                            if (i >= 0)
                            {
                                var sAgenda = gridView_Agenda.GetRowCellValue(i, "auge_id").ToString();
                                objFenvetor_Umov_Agenda.Gera_Numero_Envio(sAgenda, numeradorumovme);
                                objFenvetor_Umov_Agenda.Cancelar_Agenda(sAgenda, false);
                            }
                        }
                        #endregion

                        #region Arquivo de Inclusão.
                        string sNomeArquivo = "";
                        string sVersao = "V2";
                        string sData = DateTime.Now.ToString("ddMMyyyy");
                        string sExtensao = ".CSV";

                        #region USUARIOS

                        sNomeArquivo = "PSA";
                        // Each file name is the folder, a three-letter prefix, today's date as
                        // ddMMyyyy and _V2.CSV. For example, the user file starts with PSA.
                        StreamWriter PSA = new StreamWriter(textEdit_Local.Text + sNomeArquivo + sData + "_" + sVersao + sExtensao);

                        PSA_Usuario PSA_CSV = new PSA_Usuario();
                        // Like every Consulta helper, this runs its procedure twice on the shared
                        // connection, as described at Consulta_Usuarios.
                        DataTable dtPSA = Consulta_Usuarios(objConexao, numeradorumovme.ToString());

                        //Setando cabeçalho
                        PSA.WriteLine("C");
                        PSA.WriteLine("command;name;login;password;alternativeIdentifier;agentType;active");
                        foreach (DataRow drAGD in dtPSA.Rows)
                        {
                            PSA_CSV.Command = drAGD["Command"].ToString();
                            PSA_CSV.Name = drAGD["Name"].ToString();
                            PSA_CSV.Login = drAGD["Login"].ToString();
                            PSA_CSV.PassWord = drAGD["PassWord"].ToString();
                            PSA_CSV.Alternative_Identifier = drAGD["AlternativeIdentifier"].ToString();
                            PSA_CSV.Agent_Type = drAGD["AgentType"].ToString();
                            PSA_CSV.Active = drAGD["Active"].ToString();
                            PSA.WriteLine(PSA_CSV.ToString());
                        }

                        PSA.Flush();
                        PSA.Close();

                        #endregion

                        #region CLIENTE

                        sNomeArquivo = "LOC";
                        StreamWriter LOC = new StreamWriter(textEdit_Local.Text + sNomeArquivo + sData + "_" + sVersao + sExtensao);

                        LOC_Cliente LOC_CSV = new LOC_Cliente();
                        DataTable dtLOC = Consulta_Clientes(objConexao, numeradorumovme.ToString());

                        //Setando cabeçalho
                        LOC.WriteLine("C");
                        LOC.WriteLine("command;alternativeIdentifier;description;active;country;state;city;cityNeighborhood;streetType;street;streetNumber;zipCode;geoCoordinate;streetComplement");
                        foreach (DataRow drLOC in dtLOC.Rows)
                        {
                            // Location fields are copied as text from the procedure's columns, so
                            // a DBNull value becomes an empty string.
                            LOC_CSV.Command = drLOC["Command"].ToString();
                            LOC_CSV.AlternativeIdentifier = drLOC["alternativeIdentifier"].ToString();
                            LOC_CSV.Description = drLOC["description"].ToString();
                            LOC_CSV.Active = drLOC["active"].ToString();
                            LOC_CSV.Country = drLOC["country"].ToString();
                            LOC_CSV.State = drLOC["state"].ToString();
                            LOC_CSV.City = drLOC["city"].ToString();
                            LOC_CSV.CityNeighborhood = drLOC["cityNeighborhood"].ToString();
                            LOC_CSV.StreetType = drLOC["streetType"].ToString();
                            LOC_CSV.Street = drLOC["street"].ToString();
                            LOC_CSV.StreetNumber = drLOC["streetNumber"].ToString();
                            LOC_CSV.ZipCode = drLOC["zipCode"].ToString();
                            LOC_CSV.geoCoordinate = drLOC["geoCoordinate"].ToString();
                            LOC_CSV.streetComplement = drLOC["streetComplement"].ToString();
                            LOC.WriteLine(LOC_CSV.ToString());
                        }

                        LOC.Flush();
                        LOC.Close();

                        #endregion

                        #region AGENDA

                        sNomeArquivo = "AGD";
                        StreamWriter AGD = new StreamWriter(textEdit_Local.Text + sNomeArquivo + sData + "_" + sVersao + sExtensao);

                        AGD_Agenda AGD_CSV = new AGD_Agenda(false);
                        DataTable dtAGD = Consulta_Agendas(objConexao, numeradorumovme.ToString());

                        //Setando cabeçalho
                        AGD.WriteLine("C");
                        AGD.WriteLine("command;alternativeIdentifier;date;hour;scheduleType;serviceLocal;agent;CF_cod_pedido;CF_vendedor;observation;executionForecastEndDate;executionForecastEndTime;waitTimeOnField;situation;priority");
                        foreach (DataRow drAGD in dtAGD.Rows)
                        {
                            AGD_CSV.Command = drAGD["Command"].ToString();
                            AGD_CSV.Alternative_Identifier = drAGD["alternativeIdentifier"].ToString();
                            // The date and hour properties receive the same DateTime.
                            // Convert.ToDateTime throws on DBNull, which ends the export at that
                            // row and leaves the files already written in place.
                            AGD_CSV.Data_Inicio_Prevista = Convert.ToDateTime(drAGD["date"]);
                            AGD_CSV.Hora_Inicio_Prevista = AGD_CSV.Data_Inicio_Prevista;
                            AGD_CSV.Schedule_Type = drAGD["scheduleType"].ToString();
                            AGD_CSV.Service_Local = drAGD["serviceLocal"].ToString();
                            AGD_CSV.Agent = drAGD["agent"].ToString();
                            AGD_CSV.CF_cod_pedido = drAGD["CF_cod_pedido"].ToString();
                            AGD_CSV.CF_Vendedor = drAGD["CF_vendedor"].ToString();
                            AGD_CSV.Observation = drAGD["observation"].ToString();
                            AGD_CSV.Data_Fim_Prevista = Convert.ToDateTime(drAGD["executionForecastEndDate"]);
                            AGD_CSV.Hora_Fim_Prevista = AGD_CSV.Data_Fim_Prevista;
                            AGD_CSV.Tempo_Espera = drAGD["waitTimeOnField"].ToString();
                            AGD_CSV.Situation = drAGD["situation"].ToString();
                            AGD_CSV.Priority = drAGD["priority"].ToString();

                            AGD.WriteLine(AGD_CSV.ToString());
                        }

                        AGD.Flush();
                        AGD.Close();

                        #endregion

                        #region Agenda Itens

                        sNomeArquivo = "IAG";
                        StreamWriter IAG = new StreamWriter(textEdit_Local.Text + sNomeArquivo + sData + "_" + sVersao + sExtensao);

                        IAG_Agenda_Item IAG_CSV = new IAG_Agenda_Item();
                        DataTable dtIAG = Consulta_Agendas_Itens(objConexao, numeradorumovme.ToString());

                        //Setando cabeçalho
                        IAG.WriteLine("C");
                        IAG.WriteLine("command;item;schedule;CF_qtd;CF_obs");

                        foreach (DataRow drIAG in dtIAG.Rows)
                        {
                            IAG_CSV.Command = drIAG["Command"].ToString();
                            IAG_CSV.Alternative_Identifier_Item = drIAG["alternativeIdentifier"].ToString();
                            IAG_CSV.Schedule = drIAG["schedule"].ToString();
                            // CF_qtd is converted to decimal, so a null or non-numeric quantity
                            // stops the export at this row.
                            IAG_CSV.CF_qtd = Convert.ToDecimal(drIAG["CF_qtd"]);
                            IAG_CSV.CF_obs = drIAG["CF_obs"].ToString();

                            // Acrescenta o item formatado ao arquivo .csv
                            IAG.WriteLine(IAG_CSV.ToString());
                        }
                        IAG.Flush();
                        IAG.Close();

                        #endregion

                        #region PRODUTO

                        sNomeArquivo = "ITE";
                        StreamWriter ITE = new StreamWriter(textEdit_Local.Text + sNomeArquivo + sData + "_" + sVersao + sExtensao);

                        ITE_Produto ITE_CSV = new ITE_Produto();
                        DataTable dtITE = Consulta_Produtos(objConexao, numeradorumovme.ToString());

                        //Setando cabeçalho
                        ITE.WriteLine("C");
                        ITE.WriteLine("command;description;alternativeIdentifier;subGroup;active");
                        foreach (DataRow drITE in dtITE.Rows)
                        {
                            ITE_CSV.Command = drITE["Command"].ToString();
                            ITE_CSV.Description = drITE["Description"].ToString();
                            ITE_CSV.Alternative_Identifier = drITE["alternativeIdentifier"].ToString();
                            ITE_CSV.SubGroup = drITE["SubGroup"].ToString();
                            ITE_CSV.Active = drITE["Active"].ToString();

                            ITE.WriteLine(ITE_CSV.ToString());
                        }

                        ITE.Flush();
                        ITE.Close();

                        #endregion

                        // The connection is closed only after the last file is written, and the
                        // grid reload follows so it reflects the stamping.
                        objConexao.Fechar();
                        Atualizar_Grid();

                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Arquivos gerados com sucesso!");
                        #endregion
                    }
                    else
                        Util.Mensagem.Exibir_Aviso("O caminho da pasta da Umov.me não foi encontrado.");
                }
            }
            /// <summary>
            /// Deletes the selected agendas inside one transaction and logs a security event for
            /// each one, labelled with its linked document. Any exception rolls back every deletion
            /// in the batch and shows the error.
            /// </summary>
            private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count < 0) return;

                var caltarixRestricoes = new clsRestricoes();
                caltarixRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_FENVETOR_UMOVME_EXCLUIR");
                // Permission is checked before the confirmation, so a user without
                // DRTV_FENVETOR_UMOVME_EXCLUIR is never asked.
                if (!caltarixRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", string.Empty, null)) return;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do Registro?") == DialogResult.No) return;

                Util.Trabalho.Iniciar();

                var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    // Everything up to Transacao_Commit shares this transaction: each agenda load,
                    // its Excluir call and its event log.
                    objConexao.Transacao_Begin();

                    foreach (var sChave in listChaves)
                    {
                        var objFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);

                        objFenvetor_Umov_Agenda.ID = sChave;
                        // Carregar fills the links to the order, note, service order and loose
                        // document that build the label below.
                        objFenvetor_Umov_Agenda.Carregar();

                        // When several links exist, the last check wins, in the order PV, NF, OS,
                        // then AV. For example, an agenda with both a PV and an NF is logged as NF
                        // plus its number. An agenda with no link logs an empty document and empty
                        // info text.
                        string sDocumento = string.Empty;
                        string sInfos = string.Empty;

                        if (objFenvetor_Umov_Agenda.Pedido_Venda != null)
                        {
                            sDocumento = $"PV {objFenvetor_Umov_Agenda.Pedido_Venda.Numero.Trim()}";
                            sInfos = $"Data Inicio: {objFenvetor_Umov_Agenda.Data_Execucao_Inicio.ToShortDateString()}";
                        }
                        if (objFenvetor_Umov_Agenda.Nota_Fiscal_Propria != null)
                        {
                            sDocumento = $"NF {objFenvetor_Umov_Agenda.Nota_Fiscal_Propria.Numero}";
                            sInfos = $"Data Inicio: {objFenvetor_Umov_Agenda.Data_Execucao_Inicio.ToShortDateString()}";

                        }
                        if (objFenvetor_Umov_Agenda.Ordem_Servico != null)
                        {
                            sDocumento = $"OS {objFenvetor_Umov_Agenda.Ordem_Servico.Numero}";
                            sInfos = $"Data Inicio: {objFenvetor_Umov_Agenda.Data_Execucao_Inicio.ToShortDateString()}";
                        }
                        if (!string.IsNullOrWhiteSpace(objFenvetor_Umov_Agenda.Avulso_Documento))
                        {
                            sDocumento = $"AV {objFenvetor_Umov_Agenda.Avulso_Documento}";
                            sInfos = $"Data Inicio: {objFenvetor_Umov_Agenda.Data_Execucao_Inicio.ToShortDateString()}";
                        }

                        // Excluir runs on the shared connection inside the open transaction. The
                        // event is recorded on the same connection, so a failed log entry also
                        // undoes the deletion.
                        objFenvetor_Umov_Agenda.Excluir();

                        // The method name is taken by reflection, so the log entry points at this
                        // handler.
                        Util.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.FENVETOR_uMovMe_Agenda_Exclusao, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", sDocumento, sChave, sInfos);
                    }

                    objConexao.Transacao_Commit();

                    objConexao.Fechar();

                    Util.Trabalho.Descansar();

                    Atualizar_Grid();
                }
                catch (Exception ex)
                {
                    // Rollback undoes every deletion and log entry in the batch. The grid is not
                    // reloaded on failure, so it still shows the selected rows.
                    objConexao.Transacao_Rollback();
                    objConexao.Fechar();
                    Util.Erros.Processar_Erro(ex);
                    Util.Trabalho.Descansar();
                }
            }
            /// <summary>
            /// Opens the agenda editor for the focused row, passing the ID, customer situation,
            /// start date and document type. On OK it reloads and refocuses the same agenda through
            /// Atualizar_Grid(objCad.ID).
            /// </summary>
            private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
            {
                if (gridView_Agenda.FocusedRowHandle < 0) return;

                Util.Trabalho.Iniciar();

                var objCad = new frmAgenda();

                // Every value is passed as text. The start date uses the cell's default ToString
                // format.
                objCad.ID = gridView_Agenda.GetFocusedRowCellValue("auge_id").ToString();
                objCad.Situacao = gridView_Agenda.GetFocusedRowCellValue("cust_situacao").ToString();
                objCad.Data_Execucao = gridView_Agenda.GetFocusedRowCellValue("auge_data_execucao_inicio").ToString();
                objCad.Tipo = gridView_Agenda.GetFocusedRowCellValue("Tipo_Documento").ToString();
                objCad.Carregar();

                Util.Trabalho.Descansar();

                if ((objCad.ShowDialog() == DialogResult.OK)) Atualizar_Grid(objCad.ID);
            }
            /// <summary>
            /// Opens an empty agenda editor. On OK the grid reloads without trying to focus the new
            /// record.
            /// </summary>
            private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
            {

                Util.Trabalho.Iniciar();

                var objCad = new frmAgenda();

                objCad.ID = string.Empty;

                Util.Trabalho.Descansar();

                if ((objCad.ShowDialog() == DialogResult.OK)) Atualizar_Grid();
            }

            /// <summary>
            /// Fetches the user lines for the PSA file. The procedure runs twice: first through
            /// Executar_Stored_Procedure, whose errors are translated by Traduzir_Erro, then
            /// through Carregar_Stored_Procedure to fill Retorno_DataSet, whose errors propagate
            /// untranslated. The send number arrives as a string for an Int parameter.
            /// </summary>
            private DataTable Consulta_Usuarios(ConexaoSqlClient objConexao, string sNumero)
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Usuarios");
                objStored_Procedure.Adicionar_Parametro("@auge_numero", SqlDbType.Int, sNumero);
                try
                {
                    objConexao.Executar_Stored_Procedure(objStored_Procedure);
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }

                //Carregando dados do processo
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.MultiplosRegistros);
                return objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            /// <summary>
            /// Same two-call pattern as Consulta_Usuarios, returning the customer location rows for
            /// the LOC file.
            /// </summary>
            private DataTable Consulta_Clientes(ConexaoSqlClient objConexao, string sNumero)
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Clientes");
                objStored_Procedure.Adicionar_Parametro("@auge_numero", SqlDbType.Int, sNumero);
                try
                {
                    objConexao.Executar_Stored_Procedure(objStored_Procedure);
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }

                //Carregando dados do processo
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.MultiplosRegistros);
                return objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            /// <summary>
            /// Same two-call pattern, returning the agenda rows. Both the inclusion and the
            /// exclusion exports use it for their AGD file.
            /// </summary>
            private DataTable Consulta_Agendas(ConexaoSqlClient objConexao, string sNumero)
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Agendas");
                objStored_Procedure.Adicionar_Parametro("@auge_numero", SqlDbType.Int, sNumero);
                try
                {
                    objConexao.Executar_Stored_Procedure(objStored_Procedure);
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }

                //Carregando dados do processo
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.MultiplosRegistros);
                return objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            /// <summary>
            /// Same two-call pattern, returning the agenda item rows for the IAG file.
            /// </summary>
            private DataTable Consulta_Agendas_Itens(ConexaoSqlClient objConexao, string sNumero)
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Agendas_Itens");
                objStored_Procedure.Adicionar_Parametro("@auge_numero", SqlDbType.Int, sNumero);
                try
                {
                    objConexao.Executar_Stored_Procedure(objStored_Procedure);
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }

                //Carregando dados do processo
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.MultiplosRegistros);
                return objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            /// <summary>
            /// Same two-call pattern, returning the product rows for the ITE file.
            /// </summary>
            private DataTable Consulta_Produtos(ConexaoSqlClient objConexao, string sNumero)
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Produtos");
                objStored_Procedure.Adicionar_Parametro("@auge_numero", SqlDbType.Int, sNumero);
                try
                {
                    objConexao.Executar_Stored_Procedure(objStored_Procedure);
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }

                //Carregando dados do processo
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.MultiplosRegistros);
                return objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            /// <summary>
            /// Opens the customer record for the focused row's cust_pkey with eBotao.Nenhum. The
            /// ribbon enables this button only when the focused row's tipo is Cliente.
            /// </summary>
            private void ObjBotao_Detalhes_Cliente_ItemClick(object sender, ItemClickEventArgs e)
            {
                if (gridView_Agenda.FocusedRowHandle < 0) return;

                Util.Trabalho.Iniciar();

                var objFrmCliente = new frmCad_Cliente();
                objFrmCliente.Carregar(gridView_Agenda.GetFocusedRowCellValue("cust_pkey").ToString(), Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);

                Util.Trabalho.Descansar();

                objFrmCliente.ShowDialog();
            }
            /// <summary>
            /// Reads cust_pkey for suppliers as well. Atualizar_Latitude_Longitude likewise uses
            /// that column as dist_pkey on non-customer rows.
            /// </summary>
            private void ObjBotao_Detalhes_Fornecedor_ItemClick(object sender, ItemClickEventArgs e)
            {
                if (gridView_Agenda.FocusedRowHandle < 0) return;

                Util.Trabalho.Iniciar();

                var objFrmFornecedor = new frmCad_Fornecedor();
                objFrmFornecedor.Carregar(gridView_Agenda.GetFocusedRowCellValue("cust_pkey").ToString(), Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);

                Util.Trabalho.Descansar();

                objFrmFornecedor.ShowDialog();
            }
            /// <summary>
            /// Hands the selected keys to the driver dialog and reloads only if the dialog returns
            /// OK.
            /// </summary>
            private void ObjBotao_Alterar_Motorista_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count <= 0) return;

                Util.Trabalho.Iniciar();

                var frmAlterar = new frmAlterarMotorista();
                frmAlterar.Agendas = listChaves;

                Util.Trabalho.Descansar();

                if ((frmAlterar.ShowDialog() == DialogResult.OK)) Atualizar_Grid();
            }
            /// <summary>
            /// Same flow as the driver change, with the period dialog receiving the keys through
            /// listChaves.
            /// </summary>
            private void ObjBotao_Alterar_Periodo_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count <= 0) return;

                Util.Trabalho.Iniciar();

                var frmAlterar = new frmAlterarPeriodo();
                frmAlterar.listChaves = listChaves;

                Util.Trabalho.Descansar();

                if ((frmAlterar.ShowDialog() == DialogResult.OK)) Atualizar_Grid();
            }
            /// <summary>
            /// Applies one typed text to all selected agendas, writing it to both
            /// auge_observacao_nota and auge_observacao with one update per agenda. Cancelling the
            /// memo dialog writes nothing.
            /// </summary>
            private void ObjBotao_Alterar_Observacoes_ItemClick(object sender, ItemClickEventArgs e)
            {
                var listChaves = gridView_Agenda.CALTARIX_Pegar_Chaves("auge_id", false);
                if (listChaves.Count <= 0) return;
                var objCALTARIXFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                DataSet obj_ds = new DataSet();

                string sMensagem = string.Empty;

                // The dialog fills sMensagem by reference. Its true result is what lets the
                // updates run.
                if (objCALTARIXFormularios.CALTARIX_Exibir_Janela_MemoEdit("Alterar Observação da Nota", "Digite a nova observação, será aplicado para todos os documentos selecionados.", false, ref sMensagem))
                {
                    foreach (var sChave in listChaves)
                    {
                        //Altera Observação do agendamento.
                        SQLEdit objComSql = new SQLEdit();
                        objComSql.Edit("Fenvetor_Umov_Agenda", $"WHERE auge_id = {sChave}", SQLEdit.eType.Alteracao);
                        objComSql.Fd("auge_observacao_nota", sMensagem);
                        objComSql.Fd("auge_observacao", sMensagem);
                        objComSql.CreateSQL();
                        objConexao.Executar_Sql(objComSql.SQL);
                    }
                    objConexao.Fechar();
                    Atualizar_Grid();
                }
            }
            /// <summary>
            /// Opens the alert-day dialog without passing any selection. The grid reloads on OK, so
            /// the alert icons and the alert message refresh.
            /// </summary>
            private void ObjBotao_Alterar_Alerta_Dia_ItemClick(object sender, ItemClickEventArgs e)
            {
                Util.Trabalho.Iniciar();

                var frmAlterar = new frmAlterarAlertaDia();

                Util.Trabalho.Descansar();

                if ((frmAlterar.ShowDialog() == DialogResult.OK)) Atualizar_Grid();
            }

            /// <summary>
            /// Writes a coordinate for the customer or supplier behind an agenda row. The table
            /// comes from the focused row's tipo: Cliente updates Customer by cust_pkey, and
            /// anything else updates Distributor by dist_pkey. sTipo "lat" picks latitude and any
            /// other value picks longitude. For example, ("-23.5", "lat", "C1") on a Cliente row
            /// sets cust_entrega_latitude to -23.5 for cust_pkey C1. The caller owns and closes the
            /// connection.
            /// </summary>
            private void Atualizar_Latitude_Longitude(ConexaoSqlClient objConexao, string sCoordenada, string sTipo, string sID)
            {
                // Quotes in the key are doubled because it is embedded in a quoted literal in the
                // WHERE clause. A null key becomes an empty string.
                string sIDSeguro = (sID ?? string.Empty).Replace("'", "''");

                if (gridView_Agenda.GetFocusedRowCellValue("tipo").ToString() == "Cliente")
                {
                    //Altera a coordenada do cliente.
                    SQLEdit objComSql = new SQLEdit();
                    objComSql.Edit("Customer", $"WHERE cust_pkey = '{sIDSeguro}'", SQLEdit.eType.Alteracao);
                    if (sTipo == "lat")
                        objComSql.Fd("cust_entrega_latitude", sCoordenada);
                    else
                        objComSql.Fd("cust_entrega_longitude", sCoordenada);
                    objComSql.CreateSQL();
                    objConexao.Executar_Sql(objComSql.SQL);
                }
                else
                {
                    //Altera a coordenada do fornecedor.
                    SQLEdit objComSql = new SQLEdit();
                    objComSql.Edit("Distributor", $"WHERE dist_pkey = '{sIDSeguro}'", SQLEdit.eType.Alteracao);
                    if (sTipo == "lat")
                        objComSql.Fd("dist_latitude", sCoordenada);
                    else
                        objComSql.Fd("dist_longitude", sCoordenada);
                    objComSql.CreateSQL();
                    objConexao.Executar_Sql(objComSql.SQL);
                }

            }
            /// <summary>
            /// Reads a semicolon-separated return file into Umovme_Retorno entries and then passes
            /// them all to Processar_Retorno. Column 0 is the external ID, 1 the agenda ID or
            /// several IDs joined by underscores, 2 the priority and 6 the driver. For example,
            /// X9;12_15;3;a;b;c;M1 yields two entries, agendas 12 and 15, both with priority 3 and
            /// driver M1. No line is skipped.
            /// </summary>
            private void ObjBotao_Importar_Retorno_ItemClick(object sender, ItemClickEventArgs e)
            {
                List<Umovme_Retorno> retornos = new List<Umovme_Retorno>();
                try
                {
                    using (var openFileDialog = new OpenFileDialog())
                    {
                        openFileDialog.InitialDirectory = @"c:\";
                        openFileDialog.Filter = @"Excel Files|*.csv";
                        openFileDialog.FilterIndex = 2;
                        openFileDialog.RestoreDirectory = true;

                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string sLinha = "";
                            string[] IDAGENDAS = null;

                            var objStreamReader = new StreamReader(openFileDialog.FileName);
                            while ((sLinha = objStreamReader.ReadLine()) != null)
                            {
                                IDAGENDAS = sLinha.Split(';');

                                // A line with fewer than seven fields throws on indexing. The
                                // catch then shows the error and nothing is imported, because
                                // processing starts only after the whole file has been read.
                                if (IDAGENDAS[1].Contains("_"))
                                {
                                    string[] IDAGENDAS_UNICAS = IDAGENDAS[1].Split('_');
                                    foreach (string id in IDAGENDAS_UNICAS)
                                    {
                                        var retorno = new Umovme_Retorno();
                                        retorno.Umovme_ID = IDAGENDAS[0];
                                        retorno.Agenda_ID = id;
                                        retorno.Prioridade = IDAGENDAS[2];
                                        retorno.Motorista_ID = IDAGENDAS[6];
                                        retornos.Add(retorno);
                                    }
                                }
                                else
                                {
                                    var retorno = new Umovme_Retorno();
                                    retorno.Umovme_ID = IDAGENDAS[0];
                                    retorno.Agenda_ID = IDAGENDAS[1];
                                    retorno.Prioridade = IDAGENDAS[2];
                                    retorno.Motorista_ID = IDAGENDAS[6];
                                    retornos.Add(retorno);
                                }
                            }
                            // All parsed entries are handed over together. Processar_Retorno asks
                            // for confirmation before anything is written.
                            Processar_Retorno(retornos);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }

            /// <summary>
            /// Copies the focused row's delivery address to the clipboard as "street, number -
            /// district, city - state, zip". For example, parts R, N, B, C, E and Z give "R, N - B,
            /// C - E, Z". Each part is trimmed first.
            /// </summary>
            private void ObjBotao_Copiar_Endereco_ItemClick(object sender, ItemClickEventArgs e)
            {
                string sEndereco = string.Empty;
                string sRua = gridView_Agenda.GetFocusedRowCellValue("cust_deli_adrr").ToString().Trim();
                string sNumero = gridView_Agenda.GetFocusedRowCellValue("cust_deli_numb").ToString().Trim();
                string sBairro = gridView_Agenda.GetFocusedRowCellValue("cust_deli_neib").ToString().Trim();
                string sCidade = gridView_Agenda.GetFocusedRowCellValue("cust_deli_city").ToString().Trim();
                string sEstado = gridView_Agenda.GetFocusedRowCellValue("cust_deli_stat").ToString().Trim();
                string sCEP = gridView_Agenda.GetFocusedRowCellValue("cust_deli_zip").ToString().Trim();

                var strtoClipboard = $"{sRua}, {sNumero} - {sBairro}, {sCidade} - {sEstado}, {sCEP}";
                // Clipboard.SetText needs a single-threaded apartment thread, which the UI thread
                // running this handler provides.
                Clipboard.SetText(strtoClipboard);

            }
            /// <summary>
            /// Runs the demonstration processing after confirmation. Processar receives
            /// DateTime.MinValue for both dates and null for the other four arguments, so nothing
            /// from the grid selection is passed. The method then runs
            /// sp_uscManutencao_Demonstracoes_Sintetico_Atualizar_Grid for the session and reloads
            /// this grid.
            /// </summary>
            private void ObjBotao_Processar_Demonstracoes_ItemClick(object sender, ItemClickEventArgs e)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o processamento de entrada para o documento?") == DialogResult.No)
                    return;

                gridControl_Agenda.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                #region Processamento

                BriveVan.Negocios._Especifico.FENVETOR.Demo objDemo = new BriveVan.Negocios._Especifico.FENVETOR.Demo(Util.Sessao.Sessao_Atual, objConexao);

                objDemo.Processar(DateTime.MinValue, DateTime.MinValue, null, null, null, null);

                #endregion

                #region Atualizar Grid

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Demonstracoes_Sintetico_Atualizar_Grid");
                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);

                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                #endregion

                objConexao.Fechar();

                gridControl_Agenda.CALTARIX_Trabalho_Descansar();

                Atualizar_Grid();
            }

            #endregion

            #endregion

            #region Métodos do Comportamento

            /// <summary>
            /// Applies each imported entry through clsFenvetor_Umov_Agenda.Processar_Retorno on one
            /// connection, together with the session ID. There is no transaction, so entries
            /// processed before an exception keep their changes and the remaining entries are
            /// skipped. The null-conditional close covers a failure that happens before the
            /// connection exists.
            /// </summary>
            private void Processar_Retorno(List<Umovme_Retorno> retornos)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Importação do arquivo ?") == DialogResult.No) return;

                ConexaoSqlClient objConexao = null;
                try
                {
                    Util.Trabalho.Iniciar();

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    foreach (var Retorno in retornos)
                    {
                        var objFenvetor_Umov_Agenda = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);
                        // Each entry builds its own clsFenvetor_Umov_Agenda on the shared
                        // connection. A repeated agenda ID is processed once for each line it
                        // appears on.
                        objFenvetor_Umov_Agenda.Processar_Retorno(Retorno.Agenda_ID, Retorno.Motorista_ID, Retorno.Prioridade, Util.Sessao.Sessao_Atual.ID, Retorno.Umovme_ID);
                    }
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Informacao("Importação concluída.");
                    Atualizar_Grid();
                }
                catch (Exception ex)
                {
                    objConexao?.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            }

            #endregion

            #region Métodos do Model



            #endregion

            #region Outros Métodos

            #region Invocados por Eventos

            /// <summary>
            /// The designer collapses Panel2, which holds the item grid. Unchecking hides the items
            /// and checking shows them.
            /// </summary>
            private void checkEdit_Exibir_Itens_Agenda_CheckedChanged(object sender, EventArgs e)
            {
                splitContainerControl1.Collapsed = !checkEdit_Exibir_Itens_Agenda.Checked;
            }
            /// <summary>
            /// Wired in the designer. It loads the items on every focus move, even while the items
            /// panel is collapsed, so the lower grid is already current when it is shown.
            /// </summary>
            private void gridView_Agenda_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
            {
                if (gridView_Agenda.FocusedRowHandle < 0)
                    return;
                else
                    Carregar_Grid_Itens(gridView_Agenda.GetFocusedRowCellValue("auge_id").ToString());
            }

            #endregion

            #region Métodos

            /// <summary>
            /// Loads the items of one agenda through sp_FENVETOR_frmAgenda_Carregar_Grid. The items
            /// grid expects the columns prod_bar__code, prod_desc, augi_cf_quantidade and
            /// Almoxarifado in the result. The ID arrives as text for an Int parameter.
            /// </summary>
            private void Carregar_Grid_Itens(string sId)
            {
                ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                DataTable dt;

                Stored_Procedure SP = new Stored_Procedure("sp_FENVETOR_frmAgenda_Carregar_Grid");
                SP.Adicionar_Parametro("@ID", SqlDbType.Int, sId);

                Conexao.Carregar_Stored_Procedure(SP);
                dt = SP.Retorno_DataSet.Tables[0];

                // Replacing DataSource swaps the whole item list for the newly focused agenda. The
                // connection is closed after binding.
                gridControl_Agenda_Itens.DataSource = dt;
                Conexao.Fechar();
            }

            #endregion

            #endregion

            #endregion
        }
    }
}
