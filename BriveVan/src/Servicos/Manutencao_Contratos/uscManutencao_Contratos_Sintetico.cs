/*
 * Shows contracts in a banded grid, loaded by a stored procedure filtered on active terms and
 * attachments, and acts on them from a ribbon. Criar_Ribbon must run before Carregar, since
 * Gerenciar_Ribbon looks up the stored ribbon's buttons by name on every load, selection and
 * filter change. Carregar runs a one-time setup, then Atualizar_Grid. Filter changes and OK
 * results from dialogs reload the grid, optionally refocusing a contract. The contract number is
 * the one editable cell, and each accepted edit is saved to the database at once. Closings run for
 * one contract through a dialog, or as a batch over several checked contracts.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    [ToolboxItem(false)]
    public class uscManutencao_Contratos_Sintetico : UserControl
    {
        #region Propriedades
        /// <summary>
        /// Identifies this grid when saved layouts are loaded for the logged-in user. Changing it
        /// separates the grid from layouts stored under the old key.
        /// </summary>
        private const string myGrid_Layout_ID = "D9E46EC5-87C5-420F-A6D0-4DFAC648EE1A";

        /// <summary>
        /// Its values are also the Anexos cell values that the image combo items match, so 0 stands
        /// for no attachments and 1 for attachments.
        /// </summary>
        private enum eImageIndex
        {
            Vazio = 0,
            Anexos = 1
        }
        #endregion

        #region Campos
        /// <summary>
        /// Becomes true at the end of the first Carregar. From then on the setup is skipped.
        /// </summary>
        private bool myCarregado = false;

        private RibbonControl myRibbonControl;

        private PanelControl panelControl_Opcoes_Grid;
        private CheckEdit checkEdit_Apenas_Vigentes;
        private LabelControl labelControl_Anexos;
        private ComboBoxEdit comboBoxEdit_Anexos;
        /// <summary>
        /// Gets the image combo built in Inicializar_Componentes as its editor, which turns the 0
        /// or 1 Anexos value into an icon.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Anexos;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Sintetico;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private SvgImageCollection svgImageCollection;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        /// <summary>
        /// Owns svgImageCollection, which the designer creates with this container, so Dispose
        /// releases both together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtores
        public uscManutencao_Contratos_Sintetico()
        {
            // Must run first, since the handlers below attach to the view it creates.
            InitializeComponent();

            // A double-click opens the details screen. It passes null event args, which the
            // details handler never reads.
            bandedGridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Focus, selection and filter changes all re-run Gerenciar_Ribbon, since each can
            // change the keys it reads.
            bandedGridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            bandedGridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            bandedGridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            bandedGridView_Sintetico.ValidatingEditor += (s, e) =>
            {
                // Only the contract number is checked. A blank or whitespace-only value is
                // rejected, so the cell stays in edit mode with the error text and nothing is
                // saved.
                if (bandedGridView_Sintetico.FocusedColumn.FieldName == "ctrto_numero")
                    if (e.Value.ToString().Trim().IsNullOrWhiteSpace())
                    {
                        e.Valid = false;
                        e.ErrorText = "Número de contrato inválido";
                    }
            };
            bandedGridView_Sintetico.CellValueChanged += (object s, CellValueChangedEventArgs e) =>
            {
                // Each accepted edit of the number is written to the database at once, on its own
                // connection. The grid itself is not reloaded.
                if (e.Column.FieldName == "ctrto_numero")
                {
                    ConexaoSqlClient objConn = null;
                    try
                    {
                        objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        var objContrato = new clsContrato(Util.Sessao.Sessao_Atual, objConn);
                        // The edited row is the focused one, so its ctrto_id identifies the
                        // contract. A DBNull or non-numeric ID makes Convert.ToInt32 throw, which
                        // the catch below reports.
                        objContrato.ID = Convert.ToInt32(bandedGridView_Sintetico.GetFocusedRowCellValue("ctrto_id"));
                        // The value is trimmed, cut to its leftmost 60 characters, then trimmed
                        // again. For example, "  AB-12  " is saved as "AB-12". A 70-character
                        // number keeps its first 60, and any spaces left at the cut are dropped.
                        objContrato.Atualizar_Atributo(objContrato, "Numero", e.Value.ToString().Trim().Pegar_Esquerda(60).Trim(), SQLEdit.eSQLEdit_DataType.CHAR);
                    }
                    catch (Exception ex)
                    {
                        // Errors from the connection, the object or the save are reported here
                        // instead of escaping the event handler.
                        Util.Erros.Processar_Erro(ex);
                    }
                    finally
                    {
                        // The connection is closed only if it was created and is still open, so a
                        // failure in the constructor does not cause a second error here.
                        if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                            objConn.Fechar();
                    }
                }
            };
        }
        #endregion

        #region Rotinas Comuns

        /// <summary>
        /// One-time setup of the grid, the filters and the attachment icons. Carregar calls it only
        /// on the first load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The options bar drives this view and shows only the columns, expand, collapse,
            // export and print buttons.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Saved layouts are per user and keyed by the constant above. A malformed key string
            // makes new Guid throw.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // The grid as a whole is made read-only below. The contract number is the only column
            // users can edit in place.
            caltarixOpcoesGridView_Principal.CALTARIX_Definir_Campos_Editaveis("ctrto_numero");
            ExtGridView.GridView_Atributos objGridView_Atributos;
            objGridView_Atributos = new ExtGridView.GridView_Atributos();
            objGridView_Atributos.Editavel = DefaultBoolean.False;
            objGridView_Atributos.Quebrar_Linha_Header = DefaultBoolean.True;
            objGridView_Atributos.Quebrar_Linha_Row = false;
            objGridView_Atributos.Exibir_Auto_Filtro = DefaultBoolean.True;
            objGridView_Atributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objGridView_Atributos.Exibir_Rodape = DefaultBoolean.True;
            objGridView_Atributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            // Row checkboxes allow multi-selection, which lets Gerar Fechamento run as a batch.
            objGridView_Atributos.Exibir_Checkbox_Selecao = true;
            objGridView_Atributos.Exibir_Foco_Na_Selecao = true;
            objGridView_Atributos.Exibir_Painel_Busca = true;
            objGridView_Atributos.Permitir_Filtrar_Coluna = true;
            bandedGridView_Sintetico.CALTARIX_Ajustar_UI(objGridView_Atributos);

            // The list opens showing only active contracts, which Atualizar_Grid sends as "S".
            checkEdit_Apenas_Vigentes.Checked = true;
            // Typing is disabled, so the attachment filter can only hold one of the three keys
            // added below.
            comboBoxEdit_Anexos.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Keys "2" and "3" are the ones Atualizar_Grid turns into the @Anexos filter, while
            // "1" sends no filter.
            comboBoxEdit_Anexos.CALTARIX_Adicionar_Item("1", "<AMBOS>");
            comboBoxEdit_Anexos.CALTARIX_Adicionar_Item("2", "POSSUI");
            comboBoxEdit_Anexos.CALTARIX_Adicionar_Item("3", "NÃO POSSUI");
            // Index 0 is "<AMBOS>", so the list starts without any attachment filter.
            comboBoxEdit_Anexos.SelectedIndex = 0;

            ImageList objImagens = new ImageList();
            objImagens.Images.Add(Icones_16.Vazio);
            // Position 0 is the empty icon and position 1 is the attachment icon drawn from the
            // SVG at 16x16. The eImageIndex values must match these positions.
            objImagens.Images.Add(objImagens.Images[0].CALTARIX_FromSVG(svgImageCollection["bo_fileattachment"], 16, 16));

            RepositoryItemImageComboBox objExibirAnexos = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objExibirAnexos.SmallImages = objImagens;
            // The Anexos cell value picks the item. 0 shows the empty image and 1 shows the
            // attachment icon.
            objExibirAnexos.Items.Add(new ImageComboBoxItem("Não Possui Anexos", 0, (Int32)eImageIndex.Vazio));
            objExibirAnexos.Items.Add(new ImageComboBoxItem("Possui Anexos", 1, (Int32)eImageIndex.Anexos));
            objExibirAnexos.GlyphAlignment = HorzAlignment.Center;
            bandedGridColumn_Anexos.ColumnEdit = objExibirAnexos;
            gridControl_Sintetico.RepositoryItems.Add(objExibirAnexos);

            // The handlers are attached after the initial values are set. This way, setting
            // Checked and SelectedIndex above does not trigger grid loads before Carregar does its
            // own.
            checkEdit_Apenas_Vigentes.CheckedChanged += (object s, EventArgs e) => Atualizar_Grid();
            comboBoxEdit_Anexos.SelectedIndexChanged += (object s, EventArgs e) => Atualizar_Grid();
            // Sets the initial button states before the first load.
            Gerenciar_Ribbon();
        }
        
        /// <summary>
        /// Can be called again to refresh. Only the first call runs the one-time setup, and every
        /// call reloads the grid.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID skips the refocus loop.
            Atualizar_Grid(String.Empty);
        }

        /// <summary>
        /// Reloads the grid from the stored procedure using the current filters. If an ID is given,
        /// the row with that ctrto_id gets the focus afterwards.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // The grid shows its busy state from here until Trabalho_Descansar at the end.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            // Variaveis
            var objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var objSP = new Stored_Procedure("sp_uscManutencao_Contratos_Sintetico_Atualizar_Grid");
            // The procedure takes "S" or "N" for the active-only filter.
            objSP.Adicionar_Parametro("@Apenas_Vigentes", SqlDbType.Char, checkEdit_Apenas_Vigentes.Checked ? "S" : "N");
            var objConfiguracao_Anexos = comboBoxEdit_Anexos.CALTARIX_Pegar_Item();
            // Key "2" sends "S" and key "3" sends "N". "<AMBOS>" or no selection sends NULL,
            // meaning no attachment filter.
            if (objConfiguracao_Anexos != null && objConfiguracao_Anexos.Chave == "2")
                objSP.Adicionar_Parametro("@Anexos", SqlDbType.Char, "S");
            else if (objConfiguracao_Anexos != null && objConfiguracao_Anexos.Chave == "3")
                objSP.Adicionar_Parametro("@Anexos", SqlDbType.Char, "N");
            else
                objSP.Adicionar_Parametro("@Anexos", SqlDbType.Char, DBNull.Value);
            objConn.Carregar_Stored_Procedure(objSP);
            // Only the first result table is shown, and it replaces the previous data source
            // outright.
            gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
            // IDs are compared as upper-cased strings. If no row matches, the focus stays wherever
            // the new data source left it.
            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Handles 0 to RowCount minus 1 are the rows the view currently shows, so a
                // contract hidden by the auto filter or search is not refocused. For example,
                // refocusing "42" stops at the first shown row whose ctrto_id reads 42.
                for (int i = 0; i < bandedGridView_Sintetico.RowCount; i++)
                {
                    if (bandedGridView_Sintetico.GetRowCellValue(i, "ctrto_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        bandedGridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            objConn.Fechar();
            // The new data and selection can change how many rows are selected, so the buttons are
            // re-evaluated.
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Details and Register Consumption need exactly one selected contract. Closing needs at
        /// least one. Any failure while reading the selection disables all three buttons.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // For example, two checked contracts disable Details and Registrar Consumo but
                // enable Gerar Fechamento. With none checked, all three are disabled.
                List<string> sRegistros_Selecionados = bandedGridView_Sintetico.CALTARIX_Pegar_Chaves("ctrto_id", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = sRegistros_Selecionados.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consumir", false).Enabled = sRegistros_Selecionados.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Fechamento", false).Enabled = sRegistros_Selecionados.Count > 0;
            }
            catch
            {
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consumir", false).Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Fechamento", false).Enabled = false;
            }
        }

        /// <summary>
        ///     Rotina de criação do Ribbon Bar
        /// </summary>
        /// <param name="objRibbonPage">Página do Ribbon que será construida</param>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can find the buttons by name later. The names used there
            // must match those given here.
            myRibbonControl = objRibbonPage.Ribbon;
            // Criação da Barra
            #region Botões

            var ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            var barButtonItem_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            barButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            var barButtonItem_Detalhe = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            // Details opens the focused contract, and a double-click on the grid reaches the same
            // handler.
            barButtonItem_Detalhe.ItemClick += ObjBotao_Detalhes_ItemClick;

            var ribbonPageGroup_Movimento = objRibbonPage.CALTARIX_Criar_Grupo("Movimento", "ribbonPageGroup_Movimento");
            ribbonPageGroup_Movimento.Tag = "##";
            // The names "barButtonItem_Consumir" and "barButtonItem_Fechamento" are the ones
            // Gerenciar_Ribbon looks up. The SVG keys must exist in svgImageCollection.
            var barButtonItem_Consumo = ribbonPageGroup_Movimento.CALTARIX_Criar_Botao("Registrar Consumo", "barButtonItem_Consumir", svgImageCollection["weather_lightning"]);
            barButtonItem_Consumo.ItemClick += ObjBotao_Consumir_ItemClick;
            var barButtonItem_Fechamento = ribbonPageGroup_Movimento.CALTARIX_Criar_Botao("Gerar Fechamento", "barButtonItem_Fechamento", svgImageCollection["bo_invoice"]);
            barButtonItem_Fechamento.ItemClick += ObjBotao_Fechamento_ItemClick;

            var ribbonPageGroup_Anexos = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Anexos");
            ribbonPageGroup_Anexos.Tag = "##";
            var barButtonItem_Anexos = ribbonPageGroup_Anexos.CALTARIX_Criar_Botao_Anexos();
            barButtonItem_Anexos.ItemClick += ObjBotao_Anexos_ItemClick;
            var barButton_FollowUp = ribbonPageGroup_Anexos.CALTARIX_Criar_Botao_Evento_FollowUp();

            var ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            var barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closing the hosting form closes this screen.
            barButtonItem_Fechar.ItemClick += (e, s) => ParentForm.Close();

            #endregion
        }

        /// <summary>
        /// With one selected contract, the closing dialog opens and the record can be printed. With
        /// several, all pending consumption is closed in one batch after a confirmation.
        /// </summary>
        private void ObjBotao_Fechamento_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A focused row is required before anything runs, even in the several-contracts path.
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
                return;
            List<string> sRegistros_Selecionados = bandedGridView_Sintetico.CALTARIX_Pegar_Chaves("ctrto_id", false);
            // Exactly one checked contract opens the closing dialog. Any other count, zero
            // included, goes to the confirmation and batch branch, where answering No returns
            // before the wait indicator starts. The ribbon keeps this button disabled at zero.
            // Neither path reloads the grid afterwards.
            if (sRegistros_Selecionados.Count == 1)
            {
                // Trabalho
                Util.Trabalho.Iniciar();
                // Variáveis
                int iID = Convert.ToInt32(sRegistros_Selecionados[0]);

                // Dialogo
                frmContrato_Fechamento_Novo objF = new frmContrato_Fechamento_Novo();
                // The contract object is handed over with only its ID set.
                objF.Carregar(new clsContrato(Util.Sessao.Sessao_Atual) { ID = iID });

                // Descanso
                Util.Trabalho.Descansar();
                // Printing is offered only after OK, and it uses the ID of the closing the dialog
                // generated.
                if (objF.ShowDialog() == DialogResult.OK)
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja imprimir o registro de fechamento?") == DialogResult.Yes)
                        UtilContratos.Imprimir_Registro_Fechamento(objF.Fechamento_Gerado.ID.ToString());
            }
            else
            {
                // Confirmação
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma fechamento dos {sRegistros_Selecionados.Count} contratos selecionados considerando todos os consumos pendentes?") == DialogResult.No)
                    return;
                // Trabalho
                Util.Trabalho.Iniciar();
                // Operacao
                _Fechar_Varios(sRegistros_Selecionados);
                // Descanso
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Closes each contract in turn, using a new business object per contract, and stops at the
        /// first error. Contracts processed before the error stay closed. The success message
        /// appears only if every contract went through.
        /// </summary>
        private void _Fechar_Varios(List<string> chaves)
        {
            // The connection is closed in the finally block on every path, including thrown
            // errors.
            ConexaoSqlClient objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Holds the error that stopped the loop. It stays null when every contract passes,
                // and also for an empty list.
                Exception objRE = null;
                // For example, with keys 5, 7 and 9 where 7 fails to close, 5 stays closed, the
                // error for 7 is shown and 9 is never tried.
                foreach (var chave in chaves)
                {
                    var objNegocio = new BriveVan.Negocios.Servicos.Contrato.Contrato();
                    // Carregar and Gerar_Fechamento report failure by returning an Exception
                    // rather than throwing, so each result is checked before going on.
                    objRE = objNegocio.Carregar(new clsContrato(Util.Sessao.Sessao_Atual) { ID = chave.CALTARIX_ToInt32() });
                    if (objRE != null)
                        break;
                    // The closing returned through the out parameter is not used in the batch.
                    objRE = objNegocio.Gerar_Fechamento(out var f);
                    if (objRE != null)
                        break;
                }
                // The wait indicator is ended before any message is shown, so the dialog is not
                // hidden behind it.
                Util.Trabalho.Descansar();
                if (objRE == null)
                {
                    #region Informa
                    Util.Mensagem.Exibir_Informacao("Contratos processados com sucesso!");
                    #endregion
                }
                else
                {
                    #region Exibir Erro
                    Util.Erros.Processar_Erro(objRE);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions that are thrown rather than returned also end the wait indicator
                // before being reported.
                Util.Trabalho.Descansar();
                #region Exibir Erro
                Util.Erros.Processar_Erro(ex);
                #endregion
            }
            finally
            {
                objConn.Fechar();
            }
        }

        // Botao Registrar Consumo
        private void ObjBotao_Consumir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Registering consumption, attachments and details all act on the focused row's
            // ctrto_id, not on the checked selection that enables the buttons.
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
                return;
            // The wait indicator covers loading the consumption form and is ended on every branch
            // before any dialog appears.
            Util.Trabalho.Iniciar();
            int iID_Contrato = Convert.ToInt32(bandedGridView_Sintetico.GetFocusedRowCellValue("ctrto_id"));
            var objF = new frmContrato_Consumo();
            // Novo reports problems by returning an Exception, and null means the form is ready to
            // show.
            var objRE = objF.Novo(new clsContrato(Util.Sessao.Sessao_Atual) { ID = iID_Contrato });
            // Only this informational exception type is treated as "no active term". In that case
            // the form is not shown.
            if (objRE != null && objRE is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Este contrato não possui vigência ativa e não pode ser consumido.");
            }
            else if (objRE != null)
            {
                // Any other returned error goes to the shared error handler, and the form is never
                // shown.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objRE);
            }
            else
            {
                Util.Trabalho.Descansar();
                // Printing is offered only after OK, and it uses the ID the form reports as
                // created.
                if (objF.ShowDialog() == DialogResult.OK)
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja imprimir o registro de consumo?") == DialogResult.Yes)
                        UtilContratos.Imprimir_Registro_Consumo(objF.ID_Criado);
            }
        }

        // Botao Anexos
        private void ObjBotao_Anexos_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
                return;
            Util.Trabalho.Iniciar();
            int iID_Contrato = Convert.ToInt32(bandedGridView_Sintetico.GetFocusedRowCellValue("ctrto_id"));
            var objF = new frmContrato_Anexos();
            objF.Carregar(new clsContrato(Util.Sessao.Sessao_Atual) { ID = iID_Contrato });
            Util.Trabalho.Descansar();
            // Reloads and refocuses the same contract so its attachment icon reflects the changes.
            if (objF.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(iID_Contrato.ToString());
        }

        // Botao Detalhes
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
                return;
            Util.Trabalho.Iniciar();
            frmContrato objF = new frmContrato();
            clsContrato objContrato = new clsContrato(Util.Sessao.Sessao_Atual) { ID = Convert.ToInt32(bandedGridView_Sintetico.GetFocusedRowCellValue("ctrto_id")) };
            objF.Carregar(objContrato);
            // Details open as a non-modal MDI child, so this grid is not refreshed when that form
            // closes.
            objF.MdiParent = Util.FormularioMDI;
            // Show returns at once, so the wait indicator ends as soon as the form is on screen.
            objF.Show();
            Util.Trabalho.Descansar();
        }

        // Novo Item Botão
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The new-contract form is modal, so the reload below waits until it closes.
            frmContrato_Novo objF_FormEdit = new frmContrato_Novo();
            // A new contract triggers a plain reload. No row is refocused, since the new ID is not
            // known here.
            if (objF_FormEdit.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the filter panel above the grid, and three bands for contract data,
        /// next renewal and last term. Footers sum Vigencia and the recurring value. ctrto_id sits
        /// in a column that is never made visible, and Serviço Recorrente belongs to no band and
        /// starts hidden. The SVG keys added here are looked up by name in Inicializar_Componentes
        /// and Criar_Ribbon, so renaming one breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Apenas_Vigentes = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Anexos = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Anexos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Sintetico = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Anexos = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apenas_Vigentes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkEdit_Apenas_Vigentes);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl_Anexos);
            this.panelControl_Opcoes_Grid.Controls.Add(this.comboBoxEdit_Anexos);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // checkEdit_Apenas_Vigentes
            // 
            this.checkEdit_Apenas_Vigentes.Location = new System.Drawing.Point(8, 9);
            this.checkEdit_Apenas_Vigentes.Name = "checkEdit_Apenas_Vigentes";
            this.checkEdit_Apenas_Vigentes.Properties.Caption = "Exibir apenas contratos vigentes";
            this.checkEdit_Apenas_Vigentes.Size = new System.Drawing.Size(200, 20);
            this.checkEdit_Apenas_Vigentes.TabIndex = 1;
            // 
            // labelControl_Anexos
            // 
            this.labelControl_Anexos.Location = new System.Drawing.Point(224, 12);
            this.labelControl_Anexos.Name = "labelControl_Anexos";
            this.labelControl_Anexos.Size = new System.Drawing.Size(40, 13);
            this.labelControl_Anexos.TabIndex = 2;
            this.labelControl_Anexos.Text = "Anexos:";
            // 
            // comboBoxEdit_Anexos
            // 
            this.comboBoxEdit_Anexos.Location = new System.Drawing.Point(270, 9);
            this.comboBoxEdit_Anexos.Name = "comboBoxEdit_Anexos";
            this.comboBoxEdit_Anexos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Anexos.Size = new System.Drawing.Size(140, 20);
            this.comboBoxEdit_Anexos.TabIndex = 3;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.bandedGridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Sintetico});
            // 
            // bandedGridView_Sintetico
            // 
            this.bandedGridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.bandedGridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bandedGridView_Sintetico.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
            this.bandedGridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn_Anexos,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn9,
            this.bandedGridColumn1,
            this.gridColumn7,
            this.bandedGridColumn2,
            this.gridColumn8,
            this.bandedGridColumn3});
            this.bandedGridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.bandedGridView_Sintetico.Name = "bandedGridView_Sintetico";
            this.bandedGridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Dados do Contrato";
            this.gridBand1.Columns.Add(this.bandedGridColumn_Anexos);
            this.gridBand1.Columns.Add(this.gridColumn1);
            this.gridBand1.Columns.Add(this.gridColumn2);
            this.gridBand1.Columns.Add(this.gridColumn3);
            this.gridBand1.Columns.Add(this.gridColumn4);
            this.gridBand1.Columns.Add(this.gridColumn5);
            this.gridBand1.Columns.Add(this.gridColumn8);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 584;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Vigência";
            this.gridColumn1.FieldName = "Vigencia";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Vigencia", "{0:0.##}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.Width = 105;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Número";
            this.gridColumn2.FieldName = "ctrto_numero";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Assinatura";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "ctrto_data_assinatura";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cliente";
            this.gridColumn4.FieldName = "cust_alia";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.Width = 105;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Assunto";
            this.gridColumn5.FieldName = "ctrto_assunto";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.Width = 134;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "ID";
            this.gridColumn8.FieldName = "ctrto_id";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // bandedGridColumn_Anexos
            // 
            this.bandedGridColumn_Anexos.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Anexos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Anexos.Caption = "Anexos";
            this.bandedGridColumn_Anexos.FieldName = "Anexos";
            this.bandedGridColumn_Anexos.Name = "bandedGridColumn_Anexos";
            this.bandedGridColumn_Anexos.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Anexos.Visible = true;
            this.bandedGridColumn_Anexos.Width = 60;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "Próxima Renovação";
            this.gridBand2.Columns.Add(this.gridColumn6);
            this.gridBand2.Columns.Add(this.gridColumn9);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 185;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Data";
            this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "ctrvg_data_proxima_renovacao";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Dias Faltantes";
            this.gridColumn9.DisplayFormat.FormatString = "{0:N0} Dias";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Proxima_Renovacao_Dias";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.Width = 95;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "Última Vigência";
            this.gridBand3.Columns.Add(this.gridColumn7);
            this.gridBand3.Columns.Add(this.bandedGridColumn2);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 175;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Encerramento";
            this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "ctrvg_data_vigencia_encerramento";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.Width = 90;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn2.Caption = "Valor Recorrente";
            this.bandedGridColumn2.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn2.FieldName = "ctrsv_valor_recorrente";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ctrsv_valor_recorrente", "{0:C2}")});
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 85;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn1.Caption = "Início";
            this.bandedGridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumn1.FieldName = "ctrvg_data_vigencia_inicio";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 90;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "Serviço Recorrente";
            this.bandedGridColumn3.FieldName = "Servico_Recorrente";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Width = 130;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_fileattachment", "image://svgimages/business objects/bo_fileattachment.svg");
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("bo_invoice", "image://svgimages/business objects/bo_invoice.svg");
            // 
            // uscManutencao_Contratos_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Contratos_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Apenas_Vigentes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexos.Properties)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
