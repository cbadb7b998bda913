/*
 * Shows customer rows from a stored procedure in a grid and exports the rows whose keys are
 * checked to a chosen folder through a data exchange layout. The host calls Criar_Ribbon to build
 * the ribbon buttons and Carregar to set up the grid. After that, the filter container's refresh
 * event calls Atualizar_Grid, which binds the rows. Focus, selection and filter changes, and the
 * end of each refresh, call Gerenciar_Ribbon, which turns the export button on or off from the
 * checked keys. The export handler reads those keys again, loads the layout, runs the export, and
 * reloads the grid when it succeeds.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan._Especifico.RalneRel.Penta;
using BriveVan.Componentes;
using BriveVan.Componentes.CPDEDI;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.EDI;
using DevExpress.Utils;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.RalneRel.Penta
{
    /// <summary>
    /// The ToolboxItem(false) attribute keeps this control out of the designer toolbox, so it is
    /// placed from code.
    /// </summary>
    [ToolboxItem(false)]
    public class uscSync_Clientes : UserControl
    {
        /// <summary>
        /// Taken from the page passed to Criar_Ribbon. Gerenciar_Ribbon finds the export button
        /// through it by name.
        /// </summary>
        private RibbonControl myRibbonControl;
        private CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GroupControl groupControl1;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private RadioGroup radioGroup_Exibir;
        private GridColumn gridColumn6;
        private XtraFolderBrowserDialog xtraFolderBrowserDialog;
        /// <summary>
        /// Becomes true after the first Carregar call and stays true for the life of the control.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Identifies the data exchange layout loaded for every export from this screen.
        /// </summary>
        private string myDataSync_ID = "1";
        /// <summary>
        /// Holds the folder dialog, so Dispose releases the dialog together with the control.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The designer layout is built first so every control exists before the handlers below are
        /// attached. No handler here loads data, so the grid stays empty until the filter container
        /// raises its refresh event.
        /// </summary>
        public uscSync_Clientes()
        {
            InitializeComponent();

            // A refresh from the filter container goes through the parameterless overload, so it
            // never tries to restore the focused row.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid +=
                (s, e) => { Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros +=
                (s, e) => { Limpar_Filtros(); };

            // Double-click goes to a handler that does nothing yet, so it has no effect on the
            // row.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };

            gridView_Sintetico.FocusedRowChanged +=
                (s, e) => { Gerenciar_Ribbon(); };

            gridView_Sintetico.SelectionChanged +=
                (s, e) => { Gerenciar_Ribbon(); };

            gridView_Sintetico.ColumnFilterChanged +=
                (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// This only puts the radio group back on the full list. No handler is tied to the radio
        /// value, so the grid keeps its current rows until the next refresh.
        /// </summary>
        private void Limpar_Filtros()
        {
            radioGroup_Exibir.EditValue = "TODOS";
        }

        /// <summary>
        /// Binds the options bar to the grid and shows only its columns, export and print buttons.
        /// It then makes the grid read-only, with an auto-filter row, a search panel and checkbox
        /// selection. Checking rows there changes the selection, which reruns Gerenciar_Ribbon.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            // Right docking places the options bar at the right edge of its panel, in place of the
            // fixed designer location.
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;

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
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // The ribbon state is set before the filter reset, so export starts out disabled until
            // keys are marked.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        public void Carregar()
        {
            // Grid setup runs once per instance, so calling Carregar again does not reapply the
            // grid options. The flag is set after setup, so if setup throws, the next call retries
            // it.
            if (!myCarregado) Inicializar_Componentes();

            myCarregado = true;
        }

        /// <summary>
        /// The empty string makes the overload skip its refocus loop.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Puts the grid in its busy state. CALTARIX_Trabalho_Descansar at the end of this
            // method ends it.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = new(Util.Logon.String_Conexao);

            Stored_Procedure objStoredProcedure =
                new("sp_RALNEREL_uscSync_Clientes_Atualizar_Grid");

            if (radioGroup_Exibir.EditValue.ToString() == "ALTERADOS")
                objStoredProcedure.Adicionar_Parametro("@Apenas_Alterados", SqlDbType.Bit, true);
            else
                objStoredProcedure.Adicionar_Parametro("@Apenas_Alterados", SqlDbType.Bit, false);

            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // Only the first table of the result is bound. Any other tables the procedure returns
            // are ignored.
            gridControl_Sintetico.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Row handles run from 0 to RowCount - 1. With no rows the loop does nothing, and
                // the focus stays where the grid puts it.
                for (int nLinha = 0; nLinha < gridView_Sintetico.RowCount; nLinha++)
                {
                    // Only runs when a key was passed in, so the plain refresh never moves the
                    // focus. Both sides are upper-cased, so "c01" matches a row whose key reads
                    // "C01". The first matching row wins. A null key cell would throw here.
                    if (gridView_Sintetico.GetRowCellValue(nLinha, "cust_pkey").ToString().ToUpper() ==
                        sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = nLinha;
                        break;
                    }
                }
            }

            // The connection is closed only after the rows are bound and the focused row is set.
            // An exception earlier leaves it open and the grid in its busy state.
            objConexao.Fechar();

            // Recomputed after rebinding, so the export button matches the new row set.
            Gerenciar_Ribbon();

            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Reads the checked cust_pkey values and sets the export button from how many there are.
        /// If anything in that read throws, the catch turns export off instead of leaving the
        /// button in its old state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> lstMarcados =
                    gridView_Sintetico.CALTARIX_Pegar_Chaves("cust_pkey");

                // Export is enabled only while at least one key is marked. This runs on focus,
                // selection and filter changes, so the button follows the grid state.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar", false).Enabled =
                    lstMarcados.Count > 0;
            }
            catch
            {
                // The fallback looks up the button the same way. If this lookup also throws, the
                // exception leaves the method.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar", false).Enabled = false;
            }
        }

        /// <summary>
        /// This must run before any grid event reaches Gerenciar_Ribbon, because the ribbon
        /// reference used there is set here. Both groups get the Tag "##".
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Principal =
                objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");

            objRibbonPageGroup_Principal.Tag = "##";

            // Gerenciar_Ribbon searches for the name "barButtonItem_Exportar" given here. If
            // either side is renamed, the button is no longer enabled or disabled.
            BarButtonItem objBotao_Exportar =
                objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Exportar", "barButtonItem_Exportar",
                    Icones_SVG.Compartilhar_1);
            objBotao_Exportar.ItemClick += ObjBotao_Exportar_ItemClick;

            RibbonPageGroup objRibbonPageGroup_Actions =
                Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Actions.Tag = "##";

            BarButtonItem objBotao_Fechar =
                objRibbonPageGroup_Actions.CALTARIX_Criar_Botao_Fechar();
            // Closing goes to the host form, so this control must sit on a form when the button is
            // clicked.
            objBotao_Fechar.ItemClick +=
                (e, s) => { ParentForm.Close(); };
        }

        /// <summary>
        /// The checked keys are read again when the button is clicked, not taken from the button
        /// state. The layout is chosen by myDataSync_ID, and the export reports failure as a
        /// returned exception.
        /// </summary>
        private void ObjBotao_Exportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> lstMarcados =
                gridView_Sintetico.CALTARIX_Pegar_Chaves("cust_pkey");

            // With no marked keys there is nothing to export, so the folder dialog is never shown.
            if (lstMarcados.Count == 0) return;

            // The wide style is set on every click, just before the dialog opens.
            xtraFolderBrowserDialog.DialogStyle = FolderBrowserDialogStyle.Wide;

            // Only Cancel stops here. Any other dialog result goes on and uses SelectedPath as the
            // target folder.
            if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.Cancel) return;

            Util.Trabalho.Iniciar();

            ConexaoSqlClient objConexao = new(Util.Logon.String_Conexao);

            clsEDI objEDI = new(Util.Sessao.Sessao_Atual, objConexao)
            {
                ID = myDataSync_ID
            };

            // The exchange layout is read through its own connection, which is closed before the
            // export starts. The export gets only the loaded layout, the keys and the folder.
            objEDI.Carregar();

            objConexao.Fechar();

            CPDEDI objExportacao = new();

            // The returned exception is null on success, and that decides the branch below.
            Exception exErro = objExportacao.Exportar(objEDI, lstMarcados,
                xtraFolderBrowserDialog.SelectedPath, "");

            // The busy state ends before the result is checked, so the message and the error
            // handling run without the busy indicator.
            Util.Trabalho.Descansar();

            if (exErro == null)
            {
                Util.Mensagem.Exibir_Informacao("Exportação concluída com sucesso.");

                // Reloading lets the "Importação"/"Exportação" columns pick up the new export
                // times. Focus is not kept, because no key is passed in.
                Atualizar_Grid();
            }
            else
                Util.Erros.Processar_Erro(exErro);
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the components container, which holds the folder dialog, and then lets the base
        /// class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
            groupControl1 = new GroupControl();
            radioGroup_Exibir = new RadioGroup();
            panelControl_Opcoes_Grid = new PanelControl();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            gridControl_Sintetico = new GridControl();
            gridView_Sintetico = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            xtraFolderBrowserDialog = new XtraFolderBrowserDialog(components);
            ((ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)radioGroup_Exibir.Properties).BeginInit();
            ((ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl1);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new Size(810, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new Size(810, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(radioGroup_Exibir);
            groupControl1.Location = new Point(3, 1);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(200, 87);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Exibir";
            // 
            // radioGroup_Exibir
            // 
            radioGroup_Exibir.Dock = DockStyle.Fill;
            radioGroup_Exibir.EditValue = "TODOS";
            radioGroup_Exibir.Location = new Point(2, 23);
            radioGroup_Exibir.Name = "radioGroup_Exibir";
            radioGroup_Exibir.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem("TODOS", "Todos"),
                new RadioGroupItem("ALTERADOS", "Apenas Alterados")
            });
            radioGroup_Exibir.Size = new Size(196, 62);
            radioGroup_Exibir.TabIndex = 0;
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new Point(0, 96);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Location = new Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(138, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new Point(0, 132);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new Size(909, 356);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new GridColumn[]
            {
                gridColumn1,
                gridColumn2,
                gridColumn3,
                gridColumn6,
                gridColumn4,
                gridColumn5
            });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "cust_code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 80;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Razão Social";
            gridColumn2.FieldName = "cust_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 268;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Fantasia";
            gridColumn3.FieldName = "cust_alia";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 271;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn6.Caption = "Última Atualização";
            gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn6.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn6.FieldName = "cust_upda_date";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 3;
            gridColumn6.Width = 95;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn4.Caption = "Importação";
            gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn4.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn4.FieldName = "Ultima_Importacao";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            gridColumn4.Width = 95;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn5.Caption = "Exportação";
            gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn5.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn5.FieldName = "Ultima_Exportacao";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 5;
            gridColumn5.Width = 95;
            // 
            // xtraFolderBrowserDialog
            // 
            xtraFolderBrowserDialog.SelectedPath = "xtraFolderBrowserDialog1";
            // 
            // uscSync_Clientes
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscSync_Clientes";
            Size = new Size(909, 488);
            ((ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((ISupportInitialize)radioGroup_Exibir.Properties).EndInit();
            ((ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Sintetico).EndInit();
            ((ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }
    }
}
