/*
 * Lists pre-quotation records in a DevExpress grid, loads them through a stored procedure driven
 * by a hosted filter control, and offers ribbon buttons for new, details, attachments and close.
 * The host calls Adicionar_Filtro to place a filter; the filter's CALTARIX_Atualizar_Grid event
 * runs Atualizar_Grid, which binds the first returned table to the grid. Criar_Ribbon stores the
 * ribbon so that Gerenciar_Ribbon can enable Details and Anexos on grid focus, selection and
 * filter changes. Dialogs opened from the buttons refresh the grid only when they close with OK.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Spreadsheet.Functions;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Vendas.Fluxo_Vendas.Pre_Cotacao;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico : UserControl
    {
        //IDs controle layout
        const string myGrid_Layout_ID = "CC7FA1AF-FF4F-4B5D-9C51-E91C192B51DD";

        //Eventos RibbonControl        
        RibbonControl myRibbonControl;

        //Controle grid
        bool myCarregado = false;
        /// <summary>
        /// Set by Adicionar_Filtro and read by Atualizar_Grid for every parameter, so a filter must
        /// be attached before any grid refresh runs.
        /// </summary>
        uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro myFiltro;

        //Representa os índices das imageindex do imagecombobox da situação
        enum eImageIndex
        {
            /// <summary>
            /// The numeric values must match the order in which images are added to the image list
            /// in Inicializar_Componentes, because the combo items refer to images by index.
            /// </summary>
            Vazio = 0,
            Vermelho = 1,
            Verde = 2,
            Anexos = 3,
        }



        /// <summary>
        /// Component setup runs here, so Carregar finds myCarregado false on its first call and
        /// runs Inicializar_Componentes again.
        /// </summary>
        public uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico()
        {
            InitializeComponent();

            // Events are attached after setup, so the Gerenciar_Ribbon call at the end of setup
            // runs before any grid event can fire.
            Inicializar_Componentes();

            //Eventos grid
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Every change in focus, selection or active column filter can change how many rows
            // are selected, so the ribbon buttons are re-evaluated each time.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s,e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Configures the options bar, grid appearance and the two image-combo editors, then syncs
        /// the ribbon buttons (a no-op until Criar_Ribbon has stored the ribbon).
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Opções do grid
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
            // The fixed GUID and the logged-on user are passed to CALTARIX_Carregar_Layouts
            // together with the user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            //Atributos gerais grid
            GridView_Atributos atributos = new GridView_Atributos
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
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            // Applies the general grid attributes in one call through the CALTARIX extension.
            gridView_Sintetico.CALTARIX_Ajustar_UI(atributos);


            //ImageCombos e ImageIndex da "Situacao"
            ImageList imageList = new ImageList();

            //Adiciona as imagens (devem estar na mesma ordem que o ENUM "eImageIndex")
            imageList.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            // Index 1 = red signal, index 2 = green signal, following eImageIndex.
            imageList.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Vermelho_1);
            imageList.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Verde_1);
            // Index 3 is the attachment icon built from an SVG at 16x16.
            imageList.Images.Add(imageList.Images[0].CALTARIX_FromSVG(CALTARIX.Resources.Icones_SVG.Anexo_1, 16, 16));

            //Situacao
            RepositoryItemImageComboBox repositoryItemImageComboBox_Situacao = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            repositoryItemImageComboBox_Situacao.SmallImages = imageList;
            // Each item maps a cell value to an image: "Situacao" 0 shows image 1 (red,
            // "Pendente") and 1 shows image 2 (green, "Cotado").
            repositoryItemImageComboBox_Situacao.Items.Add(new ImageComboBoxItem("Pendente", 0, 1));
            repositoryItemImageComboBox_Situacao.Items.Add(new ImageComboBoxItem("Cotado", 1, 2));
            repositoryItemImageComboBox_Situacao.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView_Sintetico.Columns["Situacao"].ColumnEdit = repositoryItemImageComboBox_Situacao;
            gridControl_Sintetico.RepositoryItems.Add(repositoryItemImageComboBox_Situacao);

            //Anexos
            RepositoryItemImageComboBox repositoryItemImageComboBox_Anexos = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            repositoryItemImageComboBox_Anexos.SmallImages = imageList;
            // "Anexos" 0 shows image 0 (empty) and 1 shows image 3 (attachment icon).
            repositoryItemImageComboBox_Anexos.Items.Add(new ImageComboBoxItem("Não Possui Anexos", 0, 0));
            repositoryItemImageComboBox_Anexos.Items.Add(new ImageComboBoxItem("Possui Anexos", 1, 3));
            repositoryItemImageComboBox_Anexos.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView_Sintetico.Columns["Anexos"].ColumnEdit = repositoryItemImageComboBox_Anexos;
            gridControl_Sintetico.RepositoryItems.Add(repositoryItemImageComboBox_Anexos);


            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Called by the host; myCarregado makes the setup run at most once through this method.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) //Carrega somente os componentes na primeira vez
            {
                Inicializar_Componentes();
            }                

            myCarregado = true;
        }
        /// <summary>
        /// Refreshes without refocusing a particular row.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(String.Empty);
        }
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // This must be paired with CALTARIX_Trabalho_Descansar at the end. An exception before
            // that line leaves the grid in its working state.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            //Pega os dados do banco
            ConexaoSqlClient conexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Parameters are filled from the current filter; each optional one is sent as DBNull
            // when unset, so the procedure receives every parameter on every call.
            Stored_Procedure sp = new Stored_Procedure("sp_uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico_Atualizar_Grid");

            //Tipo (Pendente ou Cotados)
            if (myFiltro.CALTARIX_Situacao == uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro.eSit.Pendente)
                sp.Adicionar_Parametro("@Situacao", SqlDbType.Char, "P", false);
            else if (myFiltro.CALTARIX_Situacao == uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro.eSit.Cotados)
                sp.Adicionar_Parametro("@Situacao", SqlDbType.Char, "C", false);
            else
                sp.Adicionar_Parametro("@Situacao", SqlDbType.Char, DBNull.Value, false);

            //Datas
            if (myFiltro.CALTARIX_Data_Preenchida)
            {
                // Both dates are sent together only when the filter reports a filled date;
                // otherwise both go as NULL.
                sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myFiltro.CALTARIX_Data_Inicial, false);
                sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myFiltro.CALTARIX_Data_Final, false);
            }
            else
            {
                sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }

            //Outros parâmetros
            if (!myFiltro.CALTARIX_Cliente_SQL_IN.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@Cliente_SQL_IN", SqlDbType.VarChar, myFiltro.CALTARIX_Cliente_SQL_IN, false); else sp.Adicionar_Parametro("@Cliente_SQL_IN", SqlDbType.VarChar, DBNull.Value, false);
            // Blank or whitespace strings are sent as NULL, not as empty text.
            if (!myFiltro.CALTARIX_ID_Especifico.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@ID_Especifico", SqlDbType.VarChar, myFiltro.CALTARIX_ID_Especifico, false); else sp.Adicionar_Parametro("@ID_Especifico", SqlDbType.VarChar, DBNull.Value, false);
            if (!myFiltro.CALTARIX_Referencia_Cliente.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@Referencia_Cliente", SqlDbType.VarChar, myFiltro.CALTARIX_Referencia_Cliente, false); else sp.Adicionar_Parametro("@Referencia_Cliente", SqlDbType.VarChar, DBNull.Value, false);
            // The salesperson's ID is sent when one is chosen in the filter, otherwise NULL.
            if (myFiltro.CALTARIX_Vendedor != null) sp.Adicionar_Parametro("@sell_pkey", SqlDbType.VarChar, myFiltro.CALTARIX_Vendedor.ID, false); else sp.Adicionar_Parametro("@sell_pkey", SqlDbType.VarChar, DBNull.Value, false);

            conexaoSqlClient.Carregar_Stored_Procedure(sp);
            // Only the first table of the returned DataSet is bound; replacing the DataSource
            // resets the focused row.
            gridControl_Sintetico.DataSource = sp.Retorno_DataSet.Tables[0];

            //Selecionar item específico
            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Scans visible rows for a match on the "ID" field, comparing upper-cased text on
                // both sides; the first match gets focus and the scan stops.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed after the data is bound; the ribbon is then re-synced
            // because the row set changed.
            conexaoSqlClient.Fechar();
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }
        public void Remover_Filtro()
        {
            // Unsubscribing first keeps a detached filter from still triggering refreshes of this
            // grid.
            if (myFiltro != null) myFiltro.CALTARIX_Atualizar_Grid -= Filtro_CALTARIX_Atualizar_Grid;
            xtraUserControl_Filtro.Controls.Clear();
        }
        /// <summary>
        /// The host panel takes the filter's height before the filter is docked to fill it, so the
        /// panel does not shrink or stretch the filter.
        /// </summary>
        public void Adicionar_Filtro(uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro filtro)
        {
            myFiltro = filtro;
            xtraUserControl_Filtro.Height = filtro.Height;
            myFiltro.Dock = DockStyle.Fill;
            myFiltro.CALTARIX_Atualizar_Grid += Filtro_CALTARIX_Atualizar_Grid;
            xtraUserControl_Filtro.Controls.Add(myFiltro);            
        }
        /// <summary>
        /// Refreshes whenever the filter asks, always without a row to refocus.
        /// </summary>
        private void Filtro_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }

        /// <summary>
        /// Returns until Criar_Ribbon has stored a ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                // Details and Anexos are enabled only when exactly one key is selected; for
                // example 0 or 2 selected rows disable both.
                List<string> myLista_IDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("crmpc_id", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = myLista_IDs.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Anexos", false).Enabled = myLista_IDs.Count == 1;
            }
            catch
            {
                // Any failure while collecting keys or locating the buttons leaves both buttons
                // disabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Anexos", false).Enabled = false;
            }

        }

        /// <summary>
        /// Keeps the ribbon for later enable/disable calls and builds two groups: Principal with
        /// Novo, Detalhes and Anexos, and Fechar.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup myRibbonPageGroup_Principal;
            BarButtonItem myBarButtonItem;

            //Principal
            myRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            myRibbonPageGroup_Principal.Tag = "##";

            //Novo
            myBarButtonItem = myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            myBarButtonItem.ItemClick += ObjBotao_Novo_ItemClick;

            //Detalhes
            myBarButtonItem = myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            myBarButtonItem.ItemClick += ObjBotao_Detalhes_ItemClick;

            //Anexos
            myBarButtonItem = myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Anexos(null, true, false);
            myBarButtonItem.ItemClick += ObjBotao_Anexos_ItemClick;

            //Fechar
            RibbonPageGroup myRibbonPageGroup_Fechar;
            myRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            myRibbonPageGroup_Fechar.Tag = "##";

            myBarButtonItem = myRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // The close button closes the form hosting this control.
            myBarButtonItem.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Does nothing without a focused data row (negative handles are ignored).
        /// </summary>
        private void ObjBotao_Anexos_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // The working state ends before ShowDialog so it does not remain on while the modal
            // attachments dialog is open.
            Util.Trabalho.Iniciar(true);

            string sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("crmpc_id").ToString();
            frmCRM_Pre_Cotacao_Anexos frm = new Pre_Cotacao.frmCRM_Pre_Cotacao_Anexos();
            frm.Carregar(new clsCRM_Pre_Cotacao(Util.Sessao.Sessao_Atual) { ID = sID_Item_Selecionado });

            //Atualiza a grid
            Util.Trabalho.Descansar();
            // Refreshes with the same ID so that row can be focused again after the reload.
            if (frm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(sID_Item_Selecionado);
        }

        /// <summary>
        /// Also used by the grid's double-click, which passes null event args; the args are not
        /// read.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);

            frmCRM_Pre_Cotacao frm = new Pre_Cotacao.frmCRM_Pre_Cotacao();
            frm.ID = gridView_Sintetico.GetFocusedRowCellValue("crmpc_id").ToString();
            frm.Carregar();

            //Atualiza a grid
            Util.Trabalho.Descansar();
            // Refreshes without refocusing a row, so focus stays where the reload leaves it.
            if (frm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// Needs no focused row because it opens an empty pre-quotation form.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmCRM_Pre_Cotacao frm = new Pre_Cotacao.frmCRM_Pre_Cotacao();
            if (frm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }
    }
}
