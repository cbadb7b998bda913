/*
 * Shows, for the current session, the rows a stored procedure returns in a read-only grid, and
 * adds ribbon actions to process, print, open follow-up events and close. The host calls
 * Criar_Ribbon to add this screen's groups and Carregar to prepare and fill the grid once.
 * Processing opens an entry dialog, passes its values to the business layer and reloads the grid
 * when no error comes back. Printing stamps the pending rows linked to the selected keys with a
 * fresh tag, then renders a report filtered by that tag and the session. Every action reads the
 * hidden fiou_pkey column of gridView_Sintetico.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using BriveVan.CRM.FollowUp;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Negocios._Especifico.FENVETOR;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Manutencao_Demonstracoes
{
    public class uscManutencao_Demonstracoes_Finalizadas : UserControl
    {
        /// <summary>
        /// Values are positions in the image list built in Inicializar_Componentes, so they must
        /// follow the order in which images are added there.
        /// </summary>
        private enum eImageIndex : int
        {
            Vazio = 0,
            Follow_Up = 1,
        }

        /// <summary>
        /// The designer sets the layout here; grid options, layouts and data wait for Carregar.
        /// </summary>
        public uscManutencao_Demonstracoes_Finalizadas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs once, from the first Carregar. The grid options panel must be bound to the
        /// view before its saved layouts are loaded.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // Only the columns, export and print buttons show on the options panel; processing is
            // offered from the ribbon instead of the panel's process button.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            // The layout ID must stay a valid GUID string, or Guid.Parse throws. It also keys each
            // user's saved layouts, so changing it leaves existing layouts behind.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // The footer turned on here carries the sum defined on the Total_Retornado column. The
            // selection checkboxes give the selection that printing reads its keys from.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, atributos);

            // The list keeps the WinForms default image size of 16 by 16, so the calendar SVG is
            // rendered at 16 by 16 as well.
            ImageList imageList = new ImageList();
            imageList.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            // The calendar icon is drawn at the list's own image size, with the empty icon as its
            // base, so both entries share one size. It must be added second to sit at Follow_Up.
            imageList.Images.Add(ExtImage.CALTARIX_FromSVG(imageList.Images[(int)eImageIndex.Vazio], CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_calendar_1, imageList.ImageSize.Width, imageList.ImageSize.Height));

            // Add with an editor name creates the repository item. The as cast yields null if
            // another type comes back, and the next line would then throw.
            RepositoryItemImageComboBox objComboBoxEdit_IC = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objComboBoxEdit_IC.SmallImages = imageList;
            // The value stored for each item is also its image index. A 0 in GridCol_Eventos shows
            // the empty icon and a 1 shows the calendar.
            objComboBoxEdit_IC.Items.Add(new ImageComboBoxItem("Não Possui Evento", (int)eImageIndex.Vazio, (int)eImageIndex.Vazio));
            objComboBoxEdit_IC.Items.Add(new ImageComboBoxItem("Possui Evento", (int)eImageIndex.Follow_Up, (int)eImageIndex.Follow_Up));
            objComboBoxEdit_IC.GlyphAlignment = HorzAlignment.Center;
            // This looks up the column by FieldName, so it depends on the designer column bound to
            // GridCol_Eventos.
            gridView_Sintetico.Columns["GridCol_Eventos"].ColumnEdit = objComboBoxEdit_IC;
            gridControl_Sintetico.RepositoryItems.Add(objComboBoxEdit_IC);

            // This runs before Atualizar_Grid, so the grid has no data source yet when this call
            // reads keys.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The flag is set only after both steps return. An exception from either skips the
        /// assignment, so a later Carregar tries again from the start.
        /// </summary>
        bool myCarregado = false;
        /// <summary>
        /// Repeated calls do nothing after the first, so a host can call this each time the screen
        /// is shown without reloading the grid.
        /// </summary>
        public void Carregar()
        {
            if (myCarregado == false)
            {
                Inicializar_Componentes();
                Atualizar_Grid();
            }

            myCarregado = true;
        }

        const string myGrid_Layout_ID = "CC529B44-F8A6-4F1E-8369-2F8524F54645";
        /// <summary>
        /// Only the first table of the procedure's result is bound. Columns match it by FieldName,
        /// so renamed result columns show as empty.
        /// </summary>
        private void Atualizar_Grid()
        {
            // The busy indicator brackets the query and the binding. Its matching Descansar comes
            // after the connection is closed.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Demonstracoes_Finalizadas_Atualizar_Grid");

            // Rows come from the current session, which is the same session ID the print formula
            // filters on.
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);

            // Runs the procedure and fills Retorno_DataSet on the same procedure object, which is
            // read on the next line.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Each call replaces the whole DataSource, so a reload after processing shows the new
            // result. The columns are matched again by FieldName.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // The bound DataTable is disconnected ADO.NET data, so the grid keeps its rows after
            // the connection closes.
            objConexao.Fechar();
            objConexao = null;

            Util.Trabalho.Descansar();

        }

        void Gerenciar_Ribbon()
        {
            try
            {
                List<string> Linhas = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "fiou_pkey");
            }
            catch
            {

            }
        }

        RibbonControl myRibbonControl = null;
        /// <summary>
        /// The ribbon is kept so other members can reach it. Groups tagged "##" are the ones this
        /// screen creates.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup.Tag = "##";

            // The button is captioned Processar but named barButtonItem_Novo. Its handler opens
            // the entry dialog.
            BarButtonItem objRibbonButton = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup, "Processar", "barButtonItem_Novo", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null);
            objRibbonButton.ItemClick += new ItemClickEventHandler(ObjBotao_Processar_ItemClick);

            RibbonPageGroup objRibbonPageGroup_Outras_Funcoes = objRibbonPage.CALTARIX_Criar_Grupo("Outras Funções", "ribbonPageGroup_Outras_Funcoes");
            objRibbonPageGroup_Outras_Funcoes.Tag = "##";

            // The follow-up button comes ready-made from an extension, so only its click handler
            // is set here.
            BarButtonItem objRibbonButton_Eventos = objRibbonPageGroup_Outras_Funcoes.CALTARIX_Criar_Botao_Evento_FollowUp();
            objRibbonButton_Eventos.ItemClick += new ItemClickEventHandler(ObjBotao_Eventos_ItemClick);

            BarButtonItem objRibbonButton_Imprimir = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Outras_Funcoes, "Imprimir", "barButtonItem_Imprimir", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null);
            objRibbonButton_Imprimir.ItemClick += new ItemClickEventHandler(ObjBotao_Imprimir_ItemClick);

            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            BarButtonItem objRibbonButton_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closing goes through the host form, so this control must sit on a form when the
            // button is clicked.
            objRibbonButton_Fechar.ItemClick += (e, s) => this.ParentForm.Close();
        }

        /// <summary>
        /// Nothing runs unless the dialog returns OK, and cancelling leaves the grid as it was.
        /// Data_Inicial, Data_Final, Filial, Vendedor and Cliente_SQL_IN are read from the closed
        /// dialog and passed on unchanged.
        /// </summary>
        private void ObjBotao_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmManutencao_Demonstracoes_Novo objFormulario = new frmManutencao_Demonstracoes_Novo();
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                // Atualizar_Grid starts and ends its own busy state, so the success path relies on
                // it to clear the indicator.
                Util.Trabalho.Iniciar(true);


                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The business object receives the current session and the connection opened just
                // above.
                Demo objNegocios = new Demo(Util.Sessao.Sessao_Atual, objConexao);

                // A failure comes back as a returned exception rather than a thrown one. The grid
                // is reloaded only when none is returned.
                Exception objErro = objNegocios.Processar_Finalizadas(objFormulario.Data_Inicial, objFormulario.Data_Final, objFormulario.Filial, objFormulario.Vendedor, objFormulario.Cliente_SQL_IN);
                if (objErro == null)
                {
                    // The grid's own working indicator wraps the reload, on top of the global busy
                    // state that Atualizar_Grid sets and then clears.
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                    Atualizar_Grid();
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
                }
                else
                {
                    // Both the busy state and the progress display are cleared before the error is
                    // shown, so the screen is not left locked behind the message.
                    Util.Trabalho.Descansar();
                    Util.Trabalho.Progresso.Descansar();
                    Util.Erros.Processar_Erro(objErro);
                }
            }
        }

        private void ObjBotao_Imprimir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing is printed unless a data row is focused. The rows printed are the ones taken
            // from the grid's selection.
            if (gridView_Sintetico.FocusedRowHandle >= 0)
            {
                Util.Trabalho.Iniciar(true);

                // Keys come from the fiou_pkey column, which is hidden in the view but still
                // present in the bound table. An empty list skips the stamping loop, and the
                // report then finds no rows carrying the new tag.
                List<string> Linhas = gridView_Sintetico.CALTARIX_Pegar_Chaves("fiou_pkey");

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A new tag for each print keeps the rows marked by two prints from mixing, even
                // within one session.
                string Tag_Relatorio = System.Guid.NewGuid().ToString();

                foreach (string objItem in Linhas)
                {
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit = new SQLEdit();
                    // Every pending row linked to the chosen key is stamped with this print's tag.
                    // Single quotes are doubled so a key holding one still forms a valid literal.
                    // For example, A'1 becomes 'A''1'.
                    objSQLEdit.Edit("FENVETOR_Demonstracoes_Pendentes", "WHERE ademo_fiot_fiou_fkey = '" + (objItem ?? string.Empty).Replace("'", "''") + "'", SQLEdit.eType.Edit);
                    objSQLEdit.Fd("ademo_tag", Tag_Relatorio);
                    objSQLEdit.CreateSQL();
                    // Each key goes to the database as its own statement on the same connection,
                    // one round trip per selected row.
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // The report shows only rows carrying this tag and the current session ID, so the
                // stamping loop must finish before rendering. For example: {…ademo_tag} = '3f2a…'
                // AND {…ademo_sessa_id} = 42.
                string strFormula = $"{{FENVETOR_Demonstracoes_Pendentes.ademo_tag}} = '{Tag_Relatorio}' AND {{FENVETOR_Demonstracoes_Pendentes.ademo_sessa_id}} = {Util.Sessao.Sessao_Atual.ID}";

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports obj_CALTARIXCrystalReports = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                obj_CALTARIXCrystalReports.CALTARIX_SelectionFormula = strFormula;
                // Render errors are returned, not thrown. The busy state is cleared before any
                // error is shown.
                Exception objErro = obj_CALTARIXCrystalReports.CALTARIX_Renderizar_e_Exibir("Demonstracao_Finalizada.rpt");

                Util.Trabalho.Descansar();

                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro);
                }
            }
        }

        private void ObjBotao_Eventos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row has focus, so no key can be read.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The key is read by field name from the hidden fiou_pkey column, so the procedure's
            // result must keep that column.
            string Pkey = gridView_Sintetico.GetFocusedRowCellValue("fiou_pkey").ToString();

            // The follow-up browser is given an origin that carries only the focused row's key.
            clsNota_Fiscal_Propria objOrigem = new clsNota_Fiscal_Propria(null);
            objOrigem.Pkey = Pkey;

            frmEvento_FollowUp_Browser obj_FormularioBrowse = new frmEvento_FollowUp_Browser(objOrigem);
            // ShowDialog blocks until the browser closes. The grid is not reloaded afterward, so
            // the GridCol_Eventos icons keep their loaded values until the next Atualizar_Grid.
            obj_FormularioBrowse.ShowDialog();
        }

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. base.Dispose releases the child
            // controls held in Controls, such as the grid and the options panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(993, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(993, 485);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn15,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn6,
            this.gridColumn5,
            this.gridColumn3,
            this.gridColumn9,
            this.gridColumn4,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn14,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn16,
            this.gridColumn13});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "gridColumn15";
            this.gridColumn15.FieldName = "GridCol_Eventos";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            this.gridColumn15.OptionsColumn.ShowCaption = false;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 0;
            this.gridColumn15.Width = 35;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Filial";
            this.gridColumn1.FieldName = "site_alia";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 49;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Almoxarifado";
            this.gridColumn2.FieldName = "almx_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 49;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Vendedor";
            this.gridColumn6.FieldName = "sell_alia";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 49;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Emissão";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "fiou_date";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 85;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Nota";
            this.gridColumn3.FieldName = "fiou_docu_numb";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 5;
            this.gridColumn3.Width = 85;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Entidade";
            this.gridColumn9.FieldName = "Entidade";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cliente / Fornecedor";
            this.gridColumn4.FieldName = "fiou_cust_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 6;
            this.gridColumn4.Width = 47;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Código";
            this.gridColumn7.FieldName = "fiot_prod_bar__code";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Descrição";
            this.gridColumn8.FieldName = "fiot_prod_desc";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 49;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Qtde Retornada";
            this.gridColumn14.FieldName = "Qtde_Retornada";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 9;
            this.gridColumn14.Width = 95;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Preço de Venda";
            this.gridColumn10.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "prod_sell_price";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 10;
            this.gridColumn10.Width = 95;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn11.Caption = "Total Retornado";
            this.gridColumn11.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "Total_Retornado";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Retornado", "{0:C2}")});
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 11;
            this.gridColumn11.Width = 95;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "ID";
            this.gridColumn12.FieldName = "fiou_pkey";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer1);
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(624, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 2;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(187, 98);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(562, 152);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.popupControlContainer1.Location = new System.Drawing.Point(187, 98);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(562, 152);
            this.popupControlContainer1.TabIndex = 5;
            this.popupControlContainer1.Visible = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Tipo de Demo";
            this.gridColumn16.FieldName = "Tipo_Demo";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Width = 35;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Fornecedor Preferencial";
            this.gridColumn13.FieldName = "Fornecedor_Preferencial";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // uscManutencao_Demonstracoes_Finalizadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Demonstracoes_Finalizadas";
            this.Size = new System.Drawing.Size(993, 521);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Its repository receives the image combo editor in Inicializar_Componentes, and its
        /// DataSource is replaced on each Atualizar_Grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        /// <summary>
        /// The focused row and the selection of this view drive the print and follow-up actions,
        /// and the options panel is bound to it at run time.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        /// <summary>
        /// The footer sum uses {0:C2}, so the total shows as currency with two decimals in the
        /// current culture.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        /// <summary>
        /// Bound to fiou_pkey and left without a Visible setting, so it stays hidden while print
        /// and follow-up still read its field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        /// <summary>
        /// Bound to GridCol_Eventos. Its editor is replaced at run time by the image combo, and its
        /// fixed 35-pixel width leaves room for one icon.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        /// <summary>
        /// This column has no Visible setting, so it starts hidden, like gridColumn16 and
        /// gridColumn13.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        /// <summary>
        /// The designer leaves every controlled view null. Inicializar_Componentes binds it to
        /// gridView_Sintetico before any layout is loaded.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;

        #endregion
    }
}
