/*
 * A WinForms control that lists sales order items for an emission period in a DevExpress grid and
 * writes edits of six item fields straight back to Sell_Order_Iten. Carregar is the entry point:
 * its first call runs Inicializar_Componentes to set grid options, saved layouts, the product type
 * dropdown and default dates, and every call then reloads through Atualizar_Grid. Atualizar_Grid
 * fills the grid from a stored procedure and puts focus back on the row that had it. The
 * constructor routes filter panel events to reload or clear, and turns each committed cell edit
 * into one UPDATE. Until Criar_Ribbon supplies a ribbon, Gerenciar_Ribbon does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.Extensions;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using BriveVan.Negocios;
using BriveVan.Objetos;

namespace BriveVan._Especifico.Nornevo.Drummer
{
    [ToolboxItem(false)]
    public class uscMapa_Vendas_Itens : UserControl
    {
        #region "Variáveis"

        /// <summary>
        /// Parsed as a Guid in Inicializar_Componentes to key the grid layouts that are saved and
        /// loaded for the logged-in user.
        /// </summary>
        private const string myGrid_Layout_ID = "B7320C77-2BAA-4ED5-A611-29CF3BDADE32";

        /// <summary>
        /// Set only by Criar_Ribbon; while it is null, Gerenciar_Ribbon returns at once.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true after the first Carregar, so the grid and combo box setup runs once and
        /// later calls only reload the data.
        /// </summary>
        private Boolean myCarregado = false;

        #endregion

        #region "Construtores"

        public uscMapa_Vendas_Itens()
        {
            InitializeComponent();

            // The filter panel's refresh reloads the grid and keeps the focused row; its clear
            // only resets the period and does not reload.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            // Button states depend on focus, selection and visible rows, so all three events
            // recompute them.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };

            // Each committed edit is saved at once with its own connection. The column's FieldName
            // picks the target field, and the comparison ignores case.
            gridView_Sintetico.CellValueChanged += (s, e) =>
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    SQLEdit sqlEdit = new SQLEdit();
                    // The row is found by its seli_id value, so that column must stay in the data
                    // source even though it is never made visible.
                    sqlEdit.Edit("Sell_Order_Iten", $"WHERE seli_id = {gridView_Sintetico.GetRowCellValue(e.RowHandle, "seli_id")}", SQLEdit.eType.Update);

                    if (e.Column.FieldName.ToUpper() == nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Tipo_Produto).ToUpper())
                    {
                        // The column holds a type name, so the name is looked up to get vtppr_id,
                        // with quotes doubled inside the literal. When no row has that name, the
                        // lookup falls back to an empty string and the field is stored as 0.
                        var sIDTipoProduto = objConexao.Pegar_Campo($"SELECT vtppr_id FROM Pridanix_Tipo_Produto WHERE vtppr_nome = '{e.Value?.ToString().Replace("'", "''")}'", string.Empty).ToString();
                        if (!sIDTipoProduto.IsNullOrWhiteSpace())
                            sqlEdit.Fd("seli_joke_numeric_01", sIDTipoProduto, SQLEdit.eSQLEdit_DataType.Numero);
                        else
                            sqlEdit.Fd("seli_joke_numeric_01", "0", SQLEdit.eSQLEdit_DataType.Numero);
                    }
                    else if (e.Column.FieldName.ToUpper() == nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Modulos).ToUpper())
                    {
                        // The five count columns map one to one onto seli_joke_numeric_02 to _06,
                        // in the order Modulos, Passagens, Bandejas, Divisores, Pallets.
                        sqlEdit.Fd("seli_joke_numeric_02", e.Value, SQLEdit.eSQLEdit_DataType.Numero);
                    }
                    else if (e.Column.FieldName.ToUpper() == nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Passagens).ToUpper())
                    {
                        sqlEdit.Fd("seli_joke_numeric_03", e.Value, SQLEdit.eSQLEdit_DataType.Numero);
                    }
                    else if (e.Column.FieldName.ToUpper() == nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Bandejas).ToUpper())
                    {
                        sqlEdit.Fd("seli_joke_numeric_04", e.Value, SQLEdit.eSQLEdit_DataType.Numero);
                    }
                    else if (e.Column.FieldName.ToUpper() == nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Divisores).ToUpper())
                    {
                        sqlEdit.Fd("seli_joke_numeric_05", e.Value, SQLEdit.eSQLEdit_DataType.Numero);
                    }
                    else if (e.Column.FieldName.ToUpper() == nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Pallets).ToUpper())
                    {
                        sqlEdit.Fd("seli_joke_numeric_06", e.Value, SQLEdit.eSQLEdit_DataType.Numero);
                    }

                    // The statement is built only after the field for the edited column has been
                    // set.
                    sqlEdit.CreateSQL();
                    objConexao.Executar_Sql(sqlEdit.SQL);
                }
                catch (Exception ex)
                {
                    // A failure is handed to Erros.Processar_Erro; nothing here puts the cell back
                    // to its old value.
                    Erros.Processar_Erro(ex);
                }
                finally
                {
                    // The connection is closed only if it was opened, so a failure before it
                    // opened skips the close.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            };
        }

        private void Limpar_Filtros()
        {
            // Both ends of the period are set to the current moment; the grid keeps its data until
            // the next refresh.
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
        }

        private void Inicializar_Componentes()
        {
            #region "Grid"

            // The options toolbar is bound to this grid before its filter panel and layouts are
            // set, since both act on the controlled view.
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

            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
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

            // Only these six fields can be edited, and they match the branches in the
            // CellValueChanged handler, so a new editable field needs a branch there as well.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Sintetico, new string[] { 
                nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Tipo_Produto),
                nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Modulos),
                nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Passagens),
                nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Bandejas),
                nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Divisores),
                nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Num_Pallets),
            });

            var objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            // The dropdown lists product type names in alphabetical order and is filled once per
            // control, so a type added later appears only in a new instance.
            var repositoryImageComboBox = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;

            var sbSQL = new StringBuilder();
            sbSQL.Append("SELECT vtppr_nome FROM Pridanix_Tipo_Produto ORDER BY vtppr_nome");

            var dsDados = objConexao.Carregar_DataSet(sbSQL.ToString());

            // The placeholder entry comes first; choosing it stores 0 through the handler's path
            // for a name with no match.
            repositoryImageComboBox.Items.Add(new ImageComboBoxItem("<NÃO INFORMADO>"));
            foreach (DataRow row in dsDados.Tables[0].Rows)
            {
                repositoryImageComboBox.Items.Add(new ImageComboBoxItem(row["vtppr_nome"].ToString()));
            }

            // The editor on Tipo de Item stores the chosen text, not the id, which is why the save
            // handler translates the name.
            gridView_Sintetico.Columns[nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.Joke_Tipo_Produto)].ColumnEdit = repositoryImageComboBox;

            gridControl_Sintetico.RepositoryItems.Add(repositoryImageComboBox);

            objConexao.Fechar();

            #endregion

            // The ribbon is updated before the defaults are applied; the period defaults to the
            // current moment on both ends.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// The first call initializes and then loads, and later calls only reload; for example, two
        /// calls run Inicializar_Componentes once and Atualizar_Grid twice.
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
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// An empty sID_Item_Selecionado means the currently focused row is kept; a given ID is
        /// focused instead when it is present in the new data.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // The busy state starts here and ends with CALTARIX_Trabalho_Descansar at the end of
            // the method.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            var objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscMapa_Vendas_Itens_Atualizar_Grid");

            // When no period is filled in, both date parameters are sent as DBNull.
            if (caltarixPeriodo.CALTARIX_Data_Preenchida)
            {
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
            }

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // The focused ID must be read before the DataSource is replaced, because afterwards
            // the focused handle points into the new table.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // A negative handle means no data row is focused, so there is no ID to keep.
                if (!(gridView_Sintetico.FocusedRowHandle < 0))
                {
                    try
                    {
                        // Any failure to read the ID, such as a null value, falls back to an empty
                        // string, so no row is refocused.
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue(nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.ID)).ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }

            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // The scan is linear and case-insensitive, and the first match gets focus; "a1"
                // matches "A1". When nothing matches, focus stays where the grid put it.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, nameof(uscMapa_Vendas_Itens_Atualizar_Grid_Entity.ID)).ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        #endregion

        #region "Ribbon"

        /// <summary>
        /// Detalhes is enabled for one or more keyed rows and Qualquer for exactly one; with three
        /// keys, Detalhes is on and Qualquer is off. Any error, such as a missing button, is
        /// swallowed.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                var lIDRegistro = gridView_Sintetico.CALTARIX_Pegar_Chaves("campo_id");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lIDRegistro.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer").Enabled = lIDRegistro.Count == 1;
            }
            catch { }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon, adds a Fechar group whose button closes
        /// the hosting form, then sets the initial button states.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            var objGrupoFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objGrupoFechar.Tag = "##";
            var objButtonFechar = objGrupoFechar.CALTARIX_Criar_Botao_Fechar(null, true);
            // ParentForm is read only when the button is clicked, so the control must be inside a
            // form by then.
            objButtonFechar.ItemClick += (e, s) => { ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        #endregion

        #region "Sistema"

        /// <summary>
        /// Disposes the designer's components container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            gridColumn12 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl1);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new Size(1108, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.panelControl_Fundo
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new Size(1207, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.xtraScrollableControl
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new Size(1108, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new Size(1207, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(caltarixPeriodo);
            groupControl1.Location = new Point(3, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(211, 73);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Emissão";
            // 
            // caltarixPeriodo
            // 
            caltarixPeriodo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            caltarixPeriodo.CALTARIX_Data_Final = new DateTime(2013, 8, 19, 23, 59, 59, 0);
            caltarixPeriodo.CALTARIX_Data_Inicial = new DateTime(2013, 8, 19, 0, 0, 0, 0);
            caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            caltarixPeriodo.Location = new Point(3, 25);
            caltarixPeriodo.Margin = new Padding(2);
            caltarixPeriodo.Name = "caltarixPeriodo";
            caltarixPeriodo.Size = new Size(204, 43);
            caltarixPeriodo.TabIndex = 190;
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new Point(0, 96);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(1207, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new Point(838, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new Point(0, 132);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new Size(1207, 356);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn11, gridColumn12, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10 });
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
            gridColumn1.Caption = "Pedido";
            gridColumn1.FieldName = "selo_docu_numb";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 85;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn2.Caption = "Emissão";
            gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn2.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn2.FieldName = "selo_regi_date";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 85;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Cliente";
            gridColumn3.FieldName = "cust_alia";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Tipo de Item";
            gridColumn4.FieldName = "Joke_Tipo_Produto";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 5;
            gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn5.Caption = "N° Módulos";
            gridColumn5.DisplayFormat.FormatString = "{0:N0}";
            gridColumn5.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn5.FieldName = "Joke_Num_Modulos";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 6;
            gridColumn5.Width = 85;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn6.Caption = "N° Passagens";
            gridColumn6.DisplayFormat.FormatString = "{0:N0}";
            gridColumn6.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn6.FieldName = "Joke_Num_Passagens";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 7;
            gridColumn6.Width = 85;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn7.Caption = "N° Bandejas";
            gridColumn7.DisplayFormat.FormatString = "{0:N0}";
            gridColumn7.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn7.FieldName = "Joke_Num_Bandejas";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 8;
            gridColumn7.Width = 85;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn8.Caption = "N° Divisores";
            gridColumn8.DisplayFormat.FormatString = "{0:N0}";
            gridColumn8.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn8.FieldName = "Joke_Num_Divisores";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 9;
            gridColumn8.Width = 85;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn9.Caption = "N° Pallets";
            gridColumn9.DisplayFormat.FormatString = "{0:N0}";
            gridColumn9.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn9.FieldName = "Joke_Num_Pallets";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 10;
            gridColumn9.Width = 85;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Seli_ID";
            gridColumn10.FieldName = "seli_id";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Código";
            gridColumn11.FieldName = "prod_bar__code";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 3;
            gridColumn11.Width = 85;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Produto";
            gridColumn12.FieldName = "prod_desc";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 4;
            gridColumn12.Width = 100;
            // 
            // uscMapa_Vendas_Itens
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscMapa_Vendas_Itens";
            Size = new Size(1207, 488);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        /// <summary>
        /// Column FieldNames must match the stored procedure's result columns and the entity
        /// property names used through nameof.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;

        #endregion
    }
}
