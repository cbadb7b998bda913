/*
 * Lists measuring instruments returned by a stored procedure and wires ribbon buttons to create an
 * instrument, open the focused one, or record its calibrations. The host builds the ribbon with
 * Criar_Ribbon, which keeps the ribbon control, and then calls Carregar. On the first call
 * Carregar configures the grid options panel and appearance, and on every call it fills the grid.
 * Grid focus, selection and filter events all lead to Gerenciar_Ribbon, which enables Detalhes and
 * Calibração only when exactly one key is picked. Dialogs that close with OK cause the grid to be
 * reloaded.
 */
using CALTARIX.Exceptions;
using CALTARIX.IO;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Cadastros.Qualidade.Manutencao_Instrumento_Medicao
{
    [ToolboxItem(false)]
    public class uscManutencao_Instrumento_Medicao : UserControl
    {

        #region Controles

        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

        #endregion


        #region Variáveis de uso geral


        /// <summary>
        /// Set to true after the first Carregar, so the one-time setup in Inicializar_Componentes
        /// is skipped on later calls and only the data is reloaded.
        /// </summary>
        private bool myCarregado = false;
        #endregion

        private IContainer components = null;

        public uscManutencao_Instrumento_Medicao()
        {
            InitializeComponent();

            // Double-click reuses the Detalhes handler with null event args, which is harmless
            // because that handler reads only the grid's focused row.
            gridView_Sintetico.DoubleClick += delegate (object s, EventArgs ee)
            {
                ObjBotao_Detalhes_ItemClick(sender: s, e: null);
            };
            // Focus, selection and filter changes can all change which keys are picked, so each
            // one recomputes the ribbon buttons' enabled state.
            gridView_Sintetico.FocusedRowChanged += delegate
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.SelectionChanged += delegate
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.ColumnFilterChanged += delegate
            {
                Gerenciar_Ribbon();
            };
        }


        #region Métodos

        /// <summary>
        /// Binds the options panel to the grid and shows only its columns, export and print
        /// buttons, then applies the view attributes through CALTARIX_Ajustar_UI. It finishes with
        /// Gerenciar_Ribbon so the buttons match the grid before any data arrives.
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

            var tAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            tAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            tAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            tAtributos.Quebrar_Linha_Row = false;
            tAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            tAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            tAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            tAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            tAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            tAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            tAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            tAtributos.Exibir_Checkbox_Selecao = false;
            tAtributos.Exibir_Foco_Na_Selecao = true;
            tAtributos.Exibir_Painel_Busca = true;
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, tAtributos);


            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The first call does setup and then loads; repeated calls only reload, so a host can call
        /// this again to refresh.
        /// </summary>
        public void Carregar()
        {
            if ( myCarregado == false )
                Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty string means there is no row to refocus, so the overload skips its search.
            Atualizar_Grid((string)string.Empty);
        }

        /// <summary>
        /// Runs the parameterless stored procedure, binds its first table as the grid source, and
        /// optionally refocuses a row by ID. The whole reload is wrapped between the grid's
        /// CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar calls.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            var objBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Instrumento_Medicao_Atualizar_Grid");
            objBD.Carregar_Stored_Procedure(objSP);
            gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            // Walks row handles 0 to RowCount-1, focusing the first row that matches
            // case-insensitively and then stopping (for example, "ab12" matches "AB12"). If no row
            // matches, the focus stays wherever the grid placed it after rebinding.
            if ( !string.IsNullOrWhiteSpace(sID_Item_Selecionado) )
            {
                for ( int iC = 0, loopTo = gridView_Sintetico.RowCount - 1; iC <= loopTo; iC++ )
                {
                    if ( gridView_Sintetico.GetRowCellValue(iC, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper() )
                    {
                        gridView_Sintetico.FocusedRowHandle = iC;
                        break;
                    }
                }
            }

            objBD.Fechar();
            // Rebinding can change the rows and the focus, so the button state is recomputed here.
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Reads the picked keys from the "insmd_id" field. Both buttons are enabled only when the
        /// count is exactly 1, so zero rows or two or more rows disable them. If anything in the
        /// lookup throws, both buttons are disabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                var iIDs_Selecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("insmd_id");
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = iIDs_Selecionados.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Calibracao").Enabled = iIDs_Selecionados.Count == 1;
            }
            catch
            {
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Calibracao").Enabled = false;
            }
        }

        #endregion


        #region Eventos do Ribbon


        /// <summary>
        /// Stores the ribbon that Gerenciar_Ribbon later searches for buttons by name, and creates
        /// the Principal, Instrumento and Fechar groups with their click handlers.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            // Grupo: Principal
            var ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";           // Marcação para visões de acesso grupo
            var barButtonItem_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            barButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;
            var barButtonItem_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            barButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            // Grupo: Registro de calibrações
            var ribbonPageGroup_Calibracao = objRibbonPage.CALTARIX_Criar_Grupo("Instrumento", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";           // Marcação para visões de acesso grupo
            // "barButtonItem_Calibracao" is the exact name Gerenciar_Ribbon looks up, so renaming
            // it here without renaming it there stops this button from being enabled and disabled.
            var barButtonItem_Calibracao = ribbonPageGroup_Calibracao.CALTARIX_Criar_Botao("Registrar Aferições", "barButtonItem_Calibracao", CALTARIX.Resources.Icones_SVG.Regua_1);
            barButtonItem_Calibracao.ItemClick += ObjBotao_Calibracoes_ItemClick;

            // Grupo Fechar
            var ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";              // Marcação para visões de acesso grupo
            var barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control.
            barButtonItem_Fechar.ItemClick += (e, s) =>
            {
                ParentForm.Close();
            };
        }

        #endregion


        /// <summary>
        /// A negative handle means no data row is focused, for example in an empty grid, so nothing
        /// opens. The dialog gets the focused instrument's insmd_id as text, and the grid is not
        /// reloaded afterwards.
        /// </summary>
        private void ObjBotao_Calibracoes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ( gridView_Sintetico.FocusedRowHandle < 0 )
                return;

            var objFrm = new frmInstrumento_Medicao_Afericao();
            objFrm.ID = gridView_Sintetico.GetFocusedRowCellValue("insmd_id").ToString();
            objFrm.ShowDialog();
        }

        /// <summary>
        /// Loads the instrument into the form while the busy indicator is shown, and only then
        /// shows the dialog. The grid is reloaded only when the dialog returns OK.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ( gridView_Sintetico.FocusedRowHandle < 0 )
                return;

            Util.Trabalho.Iniciar();
            var objFrm = new frmInstrumento_Medicao();
            objFrm.ID = gridView_Sintetico.GetFocusedRowCellValue("insmd_id").ToString();
            objFrm.Carregar();
            Util.Trabalho.Descansar();
            if ( objFrm.ShowDialog() == DialogResult.OK )
                Atualizar_Grid();
        }

        /// <summary>
        /// Opens the form without an ID and without calling Carregar, so it starts empty for a new
        /// instrument. The grid is reloaded only when the dialog returns OK.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var objFrm = new frmInstrumento_Medicao();
            if ( objFrm.ShowDialog() == DialogResult.OK )
                Atualizar_Grid();
        }

        /// <summary>
        /// Releases the designer's component container if one was created, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null )
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the options panel docked at the top and the grid filling the rest. It defines
        /// five fixed columns bound to the insmd_ fields that the stored procedure's table has to
        /// supply.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();

            // panelControl_Opcoes_Grid
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;

            // caltarixOpcoesGridView_Principal
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;

            // gridControl_Sintetico
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new Size(909, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });

            // gridView_Sintetico
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;

            // gridColumn1
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "insmd_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 65;

            // gridColumn2
            gridColumn2.Caption = "Nome";
            gridColumn2.FieldName = "insmd_nome";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 204;

            // gridColumn3
            gridColumn3.Caption = "Modelo";
            gridColumn3.FieldName = "insmd_modelo";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 204;

            // gridColumn4
            gridColumn4.Caption = "Ponto de Calibração";
            gridColumn4.FieldName = "insmd_ponto_calibracao";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 204;

            // gridColumn5
            gridColumn5.Caption = "N° de Série";
            gridColumn5.FieldName = "insmd_numero_serie";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 207;

            // uscManutencao_Instrumento_Medicao
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_XXXXX_Sintetico";
            Size = new Size(909, 488);
            ((ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Sintetico).EndInit();
            ((ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }
    }
}
