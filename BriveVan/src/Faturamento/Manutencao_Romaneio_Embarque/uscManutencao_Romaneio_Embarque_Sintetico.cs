/*
 * Shows a summary grid of romaneio records loaded from a stored procedure, filtered by an emission
 * period, and supplies ribbon buttons for new, details, printing and conference. The host calls
 * Carregar to run the one-time setup and Criar_Ribbon to attach the buttons. After that, the
 * filter container's refresh event drives Atualizar_Grid, which reloads the data and keeps focus
 * on the same record. Every grid focus, selection or filter change, and every reload, goes through
 * Gerenciar_Ribbon, which enables buttons from the current selection. The shared state is
 * myRibbonControl, which stays null until Criar_Ribbon runs, and myCarregado, which guards the
 * setup.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Romaneio_Embarque_Sintetico : UserControl
    {
        #region Declaração de variáveis

        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes to key the saved grid layouts per
        /// user, so it must stay a valid GUID string or setup throws a FormatException.
        /// </summary>
        private const string myGrid_Layout_ID = "76798C1F-27CE-450A-A0F7-A49012DEC409";
        /// <summary>
        /// Set by Carregar so Inicializar_Componentes runs only once; a second run would build
        /// another image combo repository item and reload the layouts.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Assigned in Criar_Ribbon; while it is null, Gerenciar_Ribbon returns at once, so grid
        /// events raised before the ribbon exists change nothing.
        /// </summary>
        private RibbonControl myRibbonControl = null;

        #endregion

        #region Construtor

        /// <summary>
        /// Only builds the designer controls and wires events here; data setup waits for Carregar,
        /// and no query runs until a refresh is requested.
        /// </summary>
        public uscManutencao_Romaneio_Embarque_Sintetico()
        {
            InitializeComponent();
            //------------------------------------
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate { Atualizar_Grid(); };
            // Lets the filter container's clear action reset the period through the same method
            // that sets the startup period.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate { Limpar_Filtros(); };
            //------------------------------------
            gridView_Sintetico.DoubleClick += delegate(object s, EventArgs ee) { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes all re-evaluate the buttons, because filtering
            // can hide the focused or selected rows.
            gridView_Sintetico.FocusedRowChanged += delegate { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += delegate { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += delegate { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Resets the period to the last 24 hours from the current moment, not from midnight: at
        /// 14:30 the start is 14:30 of the previous day.
        /// </summary>
        private void Limpar_Filtros()
        {            
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-1);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final   = DateTime.Now;
        }

        /// <summary>
        /// Runs once through Carregar. It binds the options bar to the grid, loads the logged
        /// user's saved layouts, applies the read-only grid style, maps GridCol_Tipo values to
        /// icons, then sets the default period.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Links the options bar to this view so its column, expand, export and print buttons
            // act on gridView_Sintetico.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            //------------------------------------
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            //------------------------------------
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);
            // Makes the grid read-only and turns on the auto filter row, the search panel and
            // zebra rows, with wrapped headers and no footer or group panel.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            // Configurando uma 'ImageComboBoxEdit' para tratar a coluna 'GridCol_Tipo'
            // Construindo a 'ImageList' com as imagens que queremos utilizar.
            ImageList objImageList = new ImageList();
            // Adds the empty icon at index 0 first, because the next two lines use it as the base
            // image and the eImageIndex values depend on this add order.
            objImageList.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            // Renders the SVG at 16x16 as index 1 (Saida); the ENTRADA icon becomes index 2.
            objImageList.Images.Add(objImageList.Images[(int)eImageIndex.Vazio].CALTARIX_FromSVG(svgImageCollection["SAIDA"], 16, 16));
            objImageList.Images.Add(objImageList.Images[(int)eImageIndex.Vazio].CALTARIX_FromSVG(svgImageCollection["ENTRADA"], 16, 16));

            // Construindo um 'DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox' para trabalhar com a coluna da grid...
            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox objRepositoryItemImageComboBox = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            // The combo items below refer to images by their index in this list.
            objRepositoryItemImageComboBox.SmallImages = objImageList; // Passando a 'ImageList' na propriedade 'SmallImages' do 'DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox'...

            // Maps a GridCol_Tipo cell value of 0 to "De Saída" with the Saida icon, and value 1
            // to "De Entrada" with the Entrada icon; any other value matches no item.
            objRepositoryItemImageComboBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("De Saída", 0, (int)eImageIndex.Saida));        // Adicionando o item: 'De Saída'...
            objRepositoryItemImageComboBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("De Entrada", 1, (int)eImageIndex.Entrada));  // Adicionando o item: 'De Entrada'...

            objRepositoryItemImageComboBox.GlyphAlignment = HorzAlignment.Near; // Alinhando o conteúdo da coluna, para a esquerda...

            // The column is found by its FieldName "GridCol_Tipo", so changing the field in the
            // designer makes this lookup return nothing and the assignment fail.
            gridView_Sintetico.Columns["GridCol_Tipo"].ColumnEdit = objRepositoryItemImageComboBox;              // Dizendo que essa é a ImageComboBoxEdit que será utilizada na grid...
            gridControl_Sintetico.RepositoryItems.Add(objRepositoryItemImageComboBox);                            // Adicionando o 'RepositoryItemImageComboBox' aos 'RepositoryItems'...

            // Runs before Criar_Ribbon in the usual order, so it returns early while
            // myRibbonControl is still null.
            Gerenciar_Ribbon();

            //------------------------------------
            Limpar_Filtros();
        }

        #endregion

        #region Métodos Herdados dos User Controls

        /// <summary>
        /// Entry point for the host; the guard makes later calls do nothing beyond setting the flag
        /// again.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Reloads without a preferred id, so the overload keeps whichever record is focused at
        /// that moment.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid and then refocuses the record whose roemb_id matches the given id, or
        /// the previously focused one when no id is given.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Starts the grid's busy state, which is ended at the end of the method after the
            // connection is closed.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            //-------------------------------
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao); // Conexão com o Banco de Dados...
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Romaneio_Embarque_Sintetico_Atualizar_Grid");

            //-----------------------------
            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                // When the period is filled in, both bounds are sent; otherwise both go as
                // database nulls.
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial, false);
                objStored_Procedure.Adicionar_Parametro("@Data_Final",   SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final, false);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                objStored_Procedure.Adicionar_Parametro("@Data_Final",   SqlDbType.DateTime, DBNull.Value, false);
            }
            //-------------------------------
            objConexao.Carregar_Stored_Procedure(objStored_Procedure); // Carregando a procedure acima...

            // Reads the focused id before DataSource is replaced, because the new table resets
            // focus; an id passed by the caller takes priority.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        // A null cell makes ToString throw; the catch turns that into an empty id,
                        // so no refocus is tried.
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("roemb_id").ToString(); // Obtendo o 'ID' da linha selecionada...
                    }
                    catch
                    {
                        sID_Item_Selecionado = "";
                    }
                }
            }

            // Only the first table of the result set is shown.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0]; // Setando os novos dados para exibição na 'grid'...
            //-------------------------------
            // Tratamento para manter no mesmo registro
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Scans rows in order and focuses the first whose id matches, ignoring case. For
                // example, id "42" found at row 3 sets the focus to 3; if no row matches, the grid
                // keeps its default focus.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "roemb_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            //-------------------------------
            objConexao.Fechar();      // Fechando a 'conexão' com o banco de dados...
            // Refreshes the button states for the new data and focus before the busy state ends.
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Enables Details when at least one key is selected and Conferir Romaneio only when
        /// exactly one is. For example, two selected rows enable Details but disable the conference
        /// button. Any exception is swallowed and the buttons keep their previous state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            //------------------------------
            try
            {
                // Collects the roemb_id values of the current selection; the count decides both
                // button states.
                List<string> objLista = gridView_Sintetico.CALTARIX_Pegar_Chaves("roemb_id", false);

                BarItem caltarixBotao_Detalhes = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false);
                caltarixBotao_Detalhes.Enabled = objLista.Count > 0;
                
                // The name "barButtonItem_Qualquer" is the one Criar_Ribbon gives the conference
                // button, so both places must change together.
                BarItem caltarixBotao_Validar = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer", false);
                caltarixBotao_Validar.Enabled = objLista.Count == 1;
            }
            catch
            {
                // Não notifica o erro...
            }
        }

        /// <summary>
        /// Builds the Principal, Avançado and Fechar groups on the host page and keeps the page's
        /// ribbon so Gerenciar_Ribbon can find the buttons by name later.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            //--- Grupo Principal ------------------------------------------------
            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";    // Exibir em qualquer PageCategory...

            //--- Novo -----------------------------------
            BarButtonItem caltarixBotao_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            caltarixBotao_Novo.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);
            //--- Detalhes -------------------------------
            BarButtonItem caltarixBotao_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            caltarixBotao_Detalhes.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);
            //--- Impressões -----------------------------
            BarButtonItem caltarixBotao_Impressao_Mod_01 = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Romaneio Modelo 01", "barButtonItem_Impressao_Mod_01", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            // Each print item passes its own report file to Imprimir_RPT, which prints the focused
            // record.
            caltarixBotao_Impressao_Mod_01.ItemClick += (s, e) => Imprimir_RPT("Romaneio_Embarque_An_Mod_01.rpt");

            BarButtonItem caltarixBotao_Impressao_Mod_02 = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Romaneio Modelo 02", "barButtonItem_Impressao_Mod_02", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            caltarixBotao_Impressao_Mod_02.ItemClick += (s, e) => Imprimir_RPT("Romaneio_Embarque_An_Mod_02.rpt");

            // Groups the two print models under one Imprimir drop-down.
            DevExpress.XtraBars.BarSubItem caltarixImpressao = ribbonPageGroup_Principal.CALTARIX_Criar_BarSubItem("Imprimir", "barSubItem_Impressoes", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir);
            caltarixImpressao.AddItem(caltarixBotao_Impressao_Mod_01 as DevExpress.XtraBars.BarItem);
            caltarixImpressao.AddItem(caltarixBotao_Impressao_Mod_02 as DevExpress.XtraBars.BarItem);

            //--- Grupo Avançado -------------------------------------------------
            RibbonPageGroup ribbonPageGroup_Avançado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avançado");
            ribbonPageGroup_Avançado.Tag = "##";    // Exibir em qualquer PageCategory...

            // Gives the conference button the name that Gerenciar_Ribbon looks up.
            BarButtonItem caltarixBotao_Validar = ribbonPageGroup_Avançado.CALTARIX_Criar_Botao("Conferir Romaneio", "barButtonItem_Qualquer", svgImageCollection["barcodeshowtext"], null, true, false);
            caltarixBotao_Validar.ItemClick += new ItemClickEventHandler(ObjBotao_Validar_ItemClick);

            //--- Grupo Fechar ---------------------------------------------------
            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";    // Exibir em qualquer PageCategory...

            //--- Fechar -----------------------------
            BarButtonItem caltarixBotao_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closing the hosting form ends this control along with it.
            caltarixBotao_Fechar.ItemClick += (e, s) => { ParentForm.Close(); }; // Fechando o formulário...

            // Sets the starting button states now that the buttons exist.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Opens the conference form for the focused record only, even when several rows are
        /// selected. The busy indicator covers the loading and ends before the modal dialog opens;
        /// the grid is not reloaded afterwards.
        /// </summary>
        private void ObjBotao_Validar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            //------------------------------------------------
            int iID_Romaneio_Embarque = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("roemb_id")); //Obtendo o 'iID_Romaneio_Embarque'...

            frmRomaneio_Conferencia objForm = new frmRomaneio_Conferencia();
            objForm.Roemb_ID = iID_Romaneio_Embarque;
            objForm.Carregar();
            //------------------------------------------------
            Util.Trabalho.Descansar();

            objForm.ShowDialog();
        }

        /// <summary>
        /// Filters the Crystal report to the focused record: id 42 gives the formula
        /// {Romaneio_Embarque.roemb_id}=42, because the doubled braces in the format string produce
        /// literal braces.
        /// </summary>
        private void Imprimir_RPT(string sRPT)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            int ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("roemb_id")); //Obtendo o 'ID' do romaneio...
            string sFormula = string.Format("{{Romaneio_Embarque.roemb_id}}={0}", ID);
            CALTARIXCrystalReports objrpt = new CALTARIXCrystalReports();
            objrpt.CALTARIX_SelectionFormula = sFormula;
            //------------------------------------------------
            Exception objErro = objrpt.CALTARIX_Renderizar_e_Exibir(sRPT, ""); // Exibindo o REPORT para APRESENTAÇÃO...
            //------------------------------------------------
            Util.Trabalho.Descansar();

            // The renderer returns its error instead of throwing, so it is reported here, after
            // the busy indicator has ended.
            if (objErro != null)
                Util.Erros.Processar_Erro(objErro, null);
        }

        /// <summary>
        /// Opens the record editor for the focused row. The form's Carregar returns an error
        /// instead of throwing, and the dialog opens only when that error is null.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // Esse código segue uma sequencia LÓGICA de criar o FORM, e depois verificar as permissões...
            //-----------------
            int iID_Romaneio_Embarque = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("roemb_id")); //Obtendo o 'iID_Romaneio_Embarque'...
            //-----------------
            frmRomaneio_Embarque objForm = new frmRomaneio_Embarque();
            Exception objErro = objForm.Carregar(iID_Romaneio_Embarque);

            if (objErro == null)
            {
                // An OK result reloads the grid, and the reload refocuses the same roemb_id.
                if (objForm.ShowDialog() == DialogResult.OK)
                    Atualizar_Grid();
            }
            else
                Util.Erros.Processar_Erro(objErro, null);
        }

        /// <summary>
        /// Opens the new-record form; an OK result reloads the grid, and focus returns to the
        /// previously focused id rather than to the new record.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmRomaneio_Embarque_Novo objForm = new frmRomaneio_Embarque_Novo();

            if (objForm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        #endregion

        /// <summary>
        /// Index values must match the order in which Inicializar_Componentes adds the images:
        /// empty, SAIDA, ENTRADA.
        /// </summary>
        private enum eImageIndex
        {
            Vazio = 0,
            Saida = 1,
            Entrada = 2,
        }
    }
}
