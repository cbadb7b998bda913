/*
 * Lists orders issued in a chosen period in a grid and exports the selected ones to a single XML
 * file in a folder the user picks. Carregar runs the one-time setup of grid options, saved layouts
 * and the default period. Criar_Ribbon adds the Exportar and Fechar buttons to a host page and
 * stores the ribbon for later button lookups. The filter container's events reload the grid or
 * reset the period. On export, each selected selo_pkey is sent to a second stored procedure, and
 * every order found becomes one Transaction element, written through a connection and XML writer
 * shared across the whole file.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Xml;
using System.Text;
using System.Globalization;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.RalneRel
{
    /// <summary>
    /// Hidden from the designer toolbox; the control is built in code and placed by a host.
    /// </summary>
    [ToolboxItem(false)]
    public class uscExportacao_Dados_Pedidos : UserControl
    {
        #region DEFINIÇÕES

        /// <summary>
        /// Guid.Parse reads this text in Inicializar_Componentes, so it must stay a valid GUID
        /// string or setup throws.
        /// </summary>
        private const string myGrid_Layout_ID = "4433BB03-7D0B-4661-B4EC-3E7C295F7103";

        /// <summary>
        /// Stays null until Criar_Ribbon stores the page's ribbon; Gerenciar_Ribbon reads it to
        /// find buttons by name.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Raises the refresh and clear events that the constructor subscribes to, and is handed to
        /// the options panel as its filter panel.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Filtros;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        /// <summary>
        /// Bound to selo_pkey but never made visible; selo_pkey is the field the export reads its
        /// keys from.
        /// </summary>
        private GridColumn gridColumn7;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with that container.
        /// </summary>
        private XtraFolderBrowserDialog xtraFolderBrowserDialog;

        /// <summary>
        /// Becomes true after the first Carregar call and stops the setup from running again.
        /// </summary>
        private bool myCarregado = false;

        #endregion

        #region FUNÇÕES - EVENTOS - AMBIENTE

        /// <summary>
        /// Only wires events here; grid options, layouts and the default period take effect once
        /// Carregar is called.
        /// </summary>
        public uscExportacao_Dados_Pedidos()
        {
            this.InitializeComponent();

            // The refresh event goes through the parameterless overload, which passes an empty
            // key, so no row is refocused after reloading.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { this.Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { this.Limpar_Filtros(); };

            // Both focus and selection changes recompute the button states, because the enabled
            // state depends on how many keys are selected.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Only the dates change; the grid keeps its current rows until the next refresh.
        /// </summary>
        private void Limpar_Filtros()
        {
            // The default period runs from one month before now up to now.
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }

        private void Inicializar_Componentes()
        {
            // Points the options panel at this view. The flags below show the columns, expand,
            // collapse, export and print buttons and hide the mark, unmark, edit and process
            // buttons.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;

            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Links the options panel to the filter container, so the two panels work together.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);

            // Saved grid layouts are loaded for the logged user under this fixed layout ID.
            // Changing the ID means the layouts saved earlier are no longer found.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // The view is set to read-only, with a search panel, auto filter row, footer and
            // selection checkboxes; CALTARIX_Ajustar_UI applies all these settings in one call.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridViewAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, gridViewAtributos);

            // Runs before any data is bound, so the button states start from an empty selection.
            this.Gerenciar_Ribbon();
            // The filters are reset last, after the grid options have been applied.
            this.Limpar_Filtros();
        }

        public void Carregar()
        {
            // The setup runs only on the first call, so calling this again does not load the
            // layouts or reset the filters a second time.
            if (!myCarregado)
                this.Inicializar_Componentes();

            // The flag is set only after setup returns, so if Inicializar_Componentes throws, the
            // next call tries the whole setup again.
            myCarregado = true;
        }

        #endregion

        #region FUNÇÕES - EVENTOS - DINÂMICA

        #region GRIDVIEW

        /// <summary>
        /// Entry point for the filter container's refresh event.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid from the stored procedure and, when a key is given, focuses its row; an
        /// empty or whitespace key skips the search.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // The busy state started here is ended by Descansar at the end of the method.
            Util.Trabalho.Iniciar(true);

            // Each refresh opens its own connection and closes it once the data is bound.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_RalneRel_uscExportacao_Dados_Pedidos_Atualizar_Grid");

            // When the period has no dates filled in, both limits are sent as database nulls, and
            // the procedure decides what an open period means.
            if (this.caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.caltarixPeriodo_Emissao.dateEdit_Inicial.DateTime, false);
                objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.caltarixPeriodo_Emissao.dateEdit_Final.DateTime, false);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }

            // Runs the procedure; its result sets become available in Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(objProcedure);

            // Only the first table of the result is bound to the grid; the grid columns rely on
            // its field names, such as selo_pkey and selo_valu.
            this.gridControl_Sintetico.DataSource = objProcedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Row handles 0 to RowCount-1 are checked; if no row matches, the focus stays
                // where the grid placed it after binding.
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    // The key is compared without regard to case, so a GUID in upper or lower case
                    // finds the same row. The loop stops at the first match.
                    if (this.gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            objConexao = null;

            // The ribbon is refreshed after the new data is bound, because the old selection no
            // longer applies.
            this.Gerenciar_Ribbon();

            Util.Trabalho.Descansar();
        }

        #endregion

        /// <summary>
        /// Enables or disables the ribbon buttons from the current selection. With no keys both
        /// buttons are disabled; with three keys Detalhes is enabled and Qualquer is not; with one
        /// key both are enabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // The buttons are looked up by name, so this also runs before Criar_Ribbon has set the
            // ribbon. Any failure here is ignored and the buttons keep their state.
            try
            {
                // The buttons are enabled from the selected keys: Detalhes needs at least one, and
                // Qualquer needs exactly one.
                List<string> listChaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("campo_id", false);

                DevExpress.XtraBars.BarItem barButtonItem_Detalhes = this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false);
                barButtonItem_Detalhes.Enabled = listChaves.Count > 0;

                DevExpress.XtraBars.BarItem barButtonItem_Qualquer = this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer", false);
                barButtonItem_Qualquer.Enabled = listChaves.Count == 1;
            }
            catch
            {
            }
        }

        #endregion        

        #region FUNÇÕES - EVENTOS - PAINEL RIBBON

        /// <summary>
        /// The host passes in the page to fill. This method creates the Principal group with the
        /// Exportar button and the Fechar group with the close button.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The ribbon is kept so that Gerenciar_Ribbon can find its buttons by name later.
            this.myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Exportar", "barButtonItem_Exportar", CALTARIX.Resources.Icones_16.Exportar_XML, CALTARIX.Resources.Icones_32.Exportar_XML, null, true, false);
            // Export starts from the click handler, which first checks the selection and then asks
            // for a folder.
            barButtonItem_Exportar.ItemClick += this.ObjBotao_Exportar_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            barButtonItem_Fechar.ItemClick +=
                (e, s) =>
                {
                    // The button closes the whole parent form, not only this control.
                    this.ParentForm.Close();
                };
        }

        /// <summary>
        /// Cancelling the dialog writes nothing; only OK passes the chosen folder on to
        /// Exportar_Penta.
        /// </summary>
        private void ObjBotao_Exportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing happens when no row is selected, so no folder dialog is shown and no empty
            // file is created.
            if (this.gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_pkey", false).Count <= 0)
                return;

            // The style and title are set again on every click, before the dialog is shown.
            this.xtraFolderBrowserDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Compact;
            this.xtraFolderBrowserDialog.Title = "Selecione o local para geração do arquivo";

            if (this.xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Exportar_Penta(this.xtraFolderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Writes all selected orders to one file. For example, the folder "C:\Exports" becomes
        /// "C:\Exports\" and the file is named CALTARIX_PENTA_yyyyMMdd_HHmmss.XML. One connection
        /// and one writer are shared by every call to Exportar_Pedido, and the path is shown in a
        /// message at the end.
        /// </summary>
        private void Exportar_Penta(string sCaminho)
        {
            // The folder path is given a trailing backslash here, so the file name can be joined
            // to it by simple concatenation.
            if (sCaminho.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho += "\\";

            // Pegar os dados
            List<string> myLista = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_pkey", false);

            // The progress maximum is the number of keys; the loop increments it once per key, so
            // it reaches the maximum even for keys that return no rows.
            Util.Trabalho.Progresso.Iniciar(myLista.Count, false);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The name carries the date and time down to the second, so two exports written to the
            // same folder in the same second get the same name.
            string sArquivo = "CALTARIX_PENTA_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss") + ".XML";

            // The writer is closed only at the end of the method, so an exception while exporting
            // an order leaves the file open and incomplete.
            XmlTextWriter mvarXML_Writer = new XmlTextWriter(sCaminho + sArquivo, System.Text.Encoding.UTF8);
            mvarXML_Writer.WriteStartDocument();
            mvarXML_Writer.Formatting = Formatting.Indented;
            // Every exported order becomes a Transaction child of this single Data root, which is
            // closed after the loop.
            mvarXML_Writer.WriteStartElement("Data");

            int i = 1;

            // The counter i starts at 1 and only feeds the progress text, such as "Exportando
            // registro 3 de 10".
            foreach (string sSelo_ID in myLista)
            {
                Util.Trabalho.Progresso.Atualizar("Exportando registro " + i.ToString("N0") + " de " + myLista.Count.ToString("N0"));

                this.Exportar_Pedido(objConexao, mvarXML_Writer, sSelo_ID);

                i ++;
                Util.Trabalho.Progresso.Incrementar();
            }

            // WriteFullEndElement always writes a separate closing tag, so an export where no key
            // returns rows still gives <Data></Data>.
            mvarXML_Writer.WriteFullEndElement();
            mvarXML_Writer.Close();

            // The shared connection is closed only after every order has been written.
            objConexao.Fechar();

            Util.Trabalho.Descansar();
            Util.Mensagem.Exibir_Informacao("O arquivo " + sCaminho + sArquivo + " foi gerado com sucesso.");
        }

        /// <summary>
        /// Runs the export procedure for one key on the caller's open connection and appends the
        /// order to the caller's writer, so the element order in the file follows the order of the
        /// keys.
        /// </summary>
        private void Exportar_Pedido(CALTARIX.ConexaoSqlClient objConexao, XmlTextWriter mvarXML_Writer, string sSelo_ID)
        {
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_RalneRel_uscExportacao_Dados_Pedidos_Exportar_Pedido");
            // Guid.Parse throws if a selected key is not a valid GUID text, which would stop the
            // export in the middle of the file.
            objProcedure.Adicionar_Parametro("@Selo_Pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSelo_ID), false);

            objConexao.Carregar_Stored_Procedure(objProcedure);

            // When the procedure returns no rows for a key, no Transaction element is written for
            // it, and the export moves on to the next key without any message.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The "en" culture is created once per order and used for every number in it,
                // header and items alike.
                CultureInfo myCultura = new CultureInfo("en");

                DataRow dtRow = objProcedure.Retorno_DataSet.Tables[0].Rows[0];

                // The children of Transaction come in this fixed order: ID, Date, PentaID,
                // InvoiceID, InvoiceType, InvoiceDate, CustomerID, Customer, SalesmanID, Salesman,
                // Total, then one Item per row.
                mvarXML_Writer.WriteStartElement("Transaction");
                // Text fields are trimmed, so any padding on the database values does not reach
                // the file.
                mvarXML_Writer.WriteElementString("ID", dtRow["ID"].ToString().Trim());
                // The date is written as year, month and day with fixed digits, so it does not
                // depend on the culture's date format.
                mvarXML_Writer.WriteElementString("Date", Convert.ToDateTime(dtRow["Date"]).ToString("yyyy-MM-dd"));
                // This element is always written empty; the order keeps its place in the layout
                // without carrying a value.
                mvarXML_Writer.WriteElementString("PentaID", string.Empty);
                mvarXML_Writer.WriteElementString("InvoiceID", dtRow["InvoiceID"].ToString().Trim());
                mvarXML_Writer.WriteElementString("InvoiceType", dtRow["InvoiceType"].ToString().Trim());

                // A null invoice date is written as an empty element rather than left out, so
                // every Transaction keeps the same set of child elements.
                if (dtRow["InvoiceDate"].Equals(DBNull.Value))
                    mvarXML_Writer.WriteElementString("InvoiceDate",string.Empty);
                else
                    mvarXML_Writer.WriteElementString("InvoiceDate", Convert.ToDateTime(dtRow["InvoiceDate"]).ToString("yyyy-MM-dd"));

                mvarXML_Writer.WriteElementString("CustomerID", dtRow["CustomerID"].ToString().Trim());
                mvarXML_Writer.WriteElementString("Customer", dtRow["Customer"].ToString().Trim());
                mvarXML_Writer.WriteElementString("SalesmanID", dtRow["SalesmanID"].ToString().Trim());
                mvarXML_Writer.WriteElementString("Salesman", dtRow["Salesman"].ToString().Trim());
                // Formatting with the "en" culture and N2 gives two decimals, a point as the
                // decimal sign and commas between thousands; removing the commas leaves a plain
                // number. For example, 1234567.891 becomes "1,234,567.89" and then "1234567.89".
                // This keeps the file the same whatever the regional settings of the machine are.
                mvarXML_Writer.WriteElementString("Total", Convert.ToDecimal(dtRow["Total"]).ToString("N2", myCultura).Replace(",", string.Empty));

                // The procedure returns one row per line item, each row repeating the order
                // header, so the header was read from the first row and every row, the first
                // included, becomes an Item element.
                foreach (DataRow drwItem in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    mvarXML_Writer.WriteStartElement("Item");
                    // Number is written as the raw value text, without trimming or numeric
                    // formatting, unlike the other item values.
                    mvarXML_Writer.WriteAttributeString("Number", drwItem["Item_Number"].ToString());
                    mvarXML_Writer.WriteElementString("ID", drwItem["Item_ID"].ToString().Trim());
                    mvarXML_Writer.WriteElementString("Description", drwItem["Item_Description"].ToString().Trim());
                    // Quantity uses the same two-decimal format as money, so 3 becomes "3.00" and
                    // 1500.5 becomes "1500.50".
                    mvarXML_Writer.WriteElementString("Qty", Convert.ToDecimal(drwItem["Item_Qty"]).ToString("N2", myCultura).Replace(",", string.Empty));
                    mvarXML_Writer.WriteElementString("Price", Convert.ToDecimal(drwItem["Item_Price"]).ToString("N2", myCultura).Replace(",", string.Empty));
                    mvarXML_Writer.WriteElementString("Total", Convert.ToDecimal(drwItem["Item_Total"]).ToString("N2", myCultura).Replace(",", string.Empty));                    
                    // Closes this Item; the WriteFullEndElement after the loop closes the
                    // Transaction.
                    mvarXML_Writer.WriteFullEndElement();
                }

                mvarXML_Writer.WriteFullEndElement();
            }
        }

        #endregion

        #region INITIALIZE COMPONENTS

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the folder dialog; child controls are released by the
            // base Dispose through the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CÓDIGO GERADO PELO DESIGNER DE COMPONENTES

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Filtros = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraFolderBrowserDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).BeginInit();
            this.layoutControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Filtros);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = ((short)(3));
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // layoutControl_Filtros
            // 
            this.layoutControl_Filtros.Controls.Add(this.caltarixPeriodo_Emissao);
            this.layoutControl_Filtros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Filtros.Name = "layoutControl_Filtros";
            this.layoutControl_Filtros.Root = this.Root;
            this.layoutControl_Filtros.Size = new System.Drawing.Size(810, 92);
            this.layoutControl_Filtros.TabIndex = 0;
            this.layoutControl_Filtros.Text = "layoutControl1";
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(12, 33);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(213, 20);
            this.caltarixPeriodo_Emissao.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(810, 92);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 61);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(806, 27);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(233, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(573, 61);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(233, 61);
            this.layoutControlGroup1.Text = "Emissão";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixPeriodo_Emissao;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(217, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(217, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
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
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Pedido";
            this.gridColumn1.FieldName = "selo_docu_numb";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Emissão";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "selo_regi_date";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 120;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cliente";
            this.gridColumn3.FieldName = "cust_alia";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 189;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Movimento";
            this.gridColumn4.FieldName = "moty_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 189;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Vendedor";
            this.gridColumn5.FieldName = "sell_alia";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 191;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Total";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "selo_valu";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "selo_valu", "{0:C2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "selo_pkey";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // xtraFolderBrowserDialog
            // 
            this.xtraFolderBrowserDialog.SelectedPath = "xtraFolderBrowserDialog1";
            // 
            // uscExportacao_Dados_Pedidos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscExportacao_Dados_Pedidos";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).EndInit();
            this.layoutControl_Filtros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        #region VARIÁVEIS/OBJETOS

        /// <summary>
        /// Filled in InitializeComponent and released in Dispose; the folder dialog is registered
        /// in it.
        /// </summary>
        private IContainer components = null;

        #endregion

        #endregion

        #endregion
    }
}
