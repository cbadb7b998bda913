/*
 * Stages a semicolon-separated order export in Lanvoro_NuvemShop_Pedidos_Venda, lists the staged
 * lines in a grid filtered by issue period, and converts pending lines into quotes or orders.
 * frmArquivo supplies the branch and file path, Importar_CVS clears unconverted lines and inserts
 * one row per item line, and Atualizar_Grid reloads the grid through a stored procedure.
 * Importar_Orcamento and Importar_Pedidos_Venda make sure a customer exists through
 * Monta_Salva_Cliente, insert a header numbered by Pegar_Proximo_Orcamento or
 * Pegar_Proximo_Pedido, add items for known SKUs and write the new keys back, which takes those
 * lines out of the pending set. Carregar applies grid options and filter defaults once per
 * instance.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan._Especifico.Welvarel.NuvemShop;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Text;

namespace BriveVan._Especifico.Lanvoro.PV_Importacao
{
    /// <summary>
    /// Screen that imports order export files into the Lanvoro_NuvemShop_Pedidos_Venda staging
    /// table, lists the staged rows by issue date, and turns pending rows into sales quotes
    /// (Sell_Order_Budget) or sales orders with stock reservation (Sell_Order), registering unknown
    /// buyers as customers first.
    /// </summary>
    public class uscManutencao_Importacao_Pedido_Venda : UserControl
    {
        /// <summary>
        /// Ribbon that owns the page passed to Criar_Ribbon; it is assigned there and stays null
        /// until the host calls that method.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Filter container whose refresh and clear events are routed to Atualizar_Grid and
        /// Limpar_Filtros by the constructor, so it is the user's way to reload the grid after
        /// changing the period.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Grid;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Lista_Preco;
        /// <summary>
        /// Grid bound to the first table returned by the stored procedure in Atualizar_Grid; each
        /// designer column picks its value from that table by FieldName.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Pedido_Venda;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pedido_Venda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;

        /// <summary>
        /// Flag atribuido à tela caso ela esteja carregada na visão Singleton.
        /// </summary>
        private bool myCarregado = false;

        DataSet Excel_DataSet = new DataSet();

        /// <summary>
        /// Set from the file dialog and written into caltarix_site of every staged row, so each later
        /// quote or order is created for this branch.
        /// </summary>
        public string Filial_ID = "";

        /// <summary>
        /// Path of the export file chosen in frmArquivo; Importar_CVS opens it twice, once per
        /// pass, so the file must still exist and be readable for the second pass after the first
        /// has run its deletes.
        /// </summary>
        public string Caminho_Arquivo = "";

        CultureInfo BR = new CultureInfo("BR");

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls and attaches the event handlers; grid options and filter
        /// defaults are not applied here but in Carregar, so the period shows its designer values
        /// until Carregar runs.
        /// </summary>
        public uscManutencao_Importacao_Pedido_Venda()
        {
            this.InitializeComponent();

            #region :: Propriedades ::

            // A refresh request from the filter container queries the database again; the grid is
            // otherwise reloaded only after an import, a conversion or a delete.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate { this.Atualizar_Grid(); };
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate { this.Limpar_Filtros(); };
            gridView_Pedido_Venda.FocusedRowChanged += delegate { this.Gerenciar_Ribbon(); };
            gridView_Pedido_Venda.SelectionChanged += delegate { this.Gerenciar_Ribbon(); };

            #endregion

            #region :: Eventos ::
            this.gridView_Pedido_Venda.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_Sintetico_CustomDrawRowIndicator);

            // Seta a largura da coluna de indicadores;
            this.gridView_Pedido_Venda.IndicatorWidth = 50;

            #endregion

        }

        /// <summary>
        /// Writes the row handle into the indicator cell of data rows; handles are zero-based, so
        /// the first row shows 0 and the tenth shows 9. Negative handles, which DevExpress uses for
        /// group rows and similar non-data rows, keep their default text.
        /// </summary>
        private void GridView_Sintetico_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if ((e.RowHandle >= 0)) { e.Info.DisplayText = ((object)(e.RowHandle)).ToString(); }
        }

        #region :: Métodos UI ::

        /// <summary>
        /// Resets the period to the 30 days ending at the current moment; Inicializar_Componentes
        /// calls it once and the container's clear event calls it again. It only changes the
        /// filter, the grid keeps its rows until the next refresh.
        /// </summary>
        private void Limpar_Filtros()
        {
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;

        }

        /// <summary>
        /// Applies the grid setup once per instance: links the options bar to the grid, chooses
        /// which of its buttons appear, passes the appearance attributes to the grid, and resets
        /// the filter period.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Controle das opções da grid (expandir, recolher, desmarcar itens, exportar e imprimir).
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Pedido_Venda;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            //Informações gerais sobre a aparência da grid
            ExtGridView.GridView_Atributos objGridAtributos = new ExtGridView.GridView_Atributos()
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
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            // The attributes are applied through the CALTARIX_Ajustar_UI extension; Editavel is
            // passed as False, so staging rows are meant to change only through the import,
            // conversion and delete actions of this screen.
            gridView_Pedido_Venda.CALTARIX_Ajustar_UI(objGridAtributos);

            Limpar_Filtros();
        }

        /// <summary>
        /// Entry point used when the screen is shown; the myCarregado flag makes repeated calls on
        /// the same instance skip Inicializar_Componentes, so a period the user has set is not
        /// reset when the screen is shown again.
        /// </summary>
        public void Carregar()
        {
            //Exibe a tela
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;
        }

        #endregion

        #region :: Métodos ::


        /// <summary>
        /// Carrega as informações da grid com base nos filtros, fazendo com que a grid seja atualizada à partir
        /// de uma nova leitura do banco de dados.
        /// </summary>
        private void Atualizar_Grid()
        {
            // A new connection is opened for each refresh and closed after binding; the grid keeps
            // the DataTable taken from Retorno_DataSet, not the connection.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStoredProcedure = new Stored_Procedure("uscManutencao_Importacao_Pedido_Venda_Carregar");

            // With no dates filled both parameters are sent as DBNull; how NULL bounds are treated
            // is decided inside the stored procedure.
            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                objStoredProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial, false);
                objStoredProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final, false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, System.DBNull.Value,false);
                objStoredProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, System.DBNull.Value,false);
            }

            // Carregar_Stored_Procedure fills objStoredProcedure.Retorno_DataSet, which the next
            // line reads.
            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // Only the first result table is bound; its column names must match the grid columns'
            // FieldName values (id, numero_do_pedido, data, SKU, sebu_docu_numb and the rest) for
            // those columns to show data.
            gridControl_Pedido_Venda.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
            objConexao = null;
        }

        private void Gerenciar_Ribbon()
        {
        }

        /// <summary>
        /// Adds a Principal group with the file-selection, quote-import and delete buttons, and a
        /// Fechar group, to the ribbon page supplied by the host, wiring each button to its
        /// handler. The buttons exist only after the host calls this method.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = ((DevExpress.XtraBars.Ribbon.BaseRibbonComponent)(objRibbonPage)).Ribbon;

            // Criação dos botões.
            RibbonPageGroup objPrincipal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objPrincipal.Tag = "##";

            //Selecionar Arquivo CSV
            BarButtonItem objBotaoselecionarExcel = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objPrincipal, "Selecionar CSV de Orçamentos", "barButtonItem_Selecionar_Pedido_Venda",
                (eIcones_ImageIndex_16_32)91,
                (eIcones_ImageIndex_16_32)91,
                null, true, false);
            objBotaoselecionarExcel.ItemClick += new ItemClickEventHandler(this.ObjBotao_Selecionar_Pedido_Venda_ItemClick);

            //Botao Importar Orçamento
            BarButtonItem objBotaoImportarOrcamento = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objPrincipal, "Importar Orçamento", "barButtonItem_Importar_Orcamento",
                (eIcones_ImageIndex_16_32)127,
                (eIcones_ImageIndex_16_32)127,
                null, true, false);
            objBotaoImportarOrcamento.ItemClick += new ItemClickEventHandler(this.ObjBotao_Importar_Orcamento_ItemClick);

            //Excluir Pedido
            BarButtonItem objBotaoExcluirPedidoVenda = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objPrincipal, "Excluir Orçamentos", "barButtonItem_Excluir_Pedido_Venda",
                (eIcones_ImageIndex_16_32)7,
                (eIcones_ImageIndex_16_32)7,
                null, true, false);
            objBotaoExcluirPedidoVenda.ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_Pedido_Venda_ItemClick);


            RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            BarButtonItem objBotaoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", (eIcones_ImageIndex_16_32)2, (eIcones_ImageIndex_16_32)2, null, true, false);
            // Closing goes through ParentForm, so the control must sit on a form when this button
            // is clicked.
            objBotaoFechar.ItemClick += delegate (object e, ItemClickEventArgs s) { this.ParentForm.Close(); };

        }

        /// <summary>
        /// Asks for confirmation, shows the busy indicator, converts every pending staging line
        /// into quotes, then reloads the grid; lines that stayed pending, such as those with an
        /// empty or unknown SKU, show no creation date afterwards.
        /// </summary>
        private void ObjBotao_Importar_Orcamento_ItemClick(object sender, ItemClickEventArgs e)
         {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Inclusão dos Orçamentos?") == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);

            // Conversion runs before the refresh so the grid shows the creation dates and quote
            // numbers just written.
            Importar_Orcamento();

            Atualizar_Grid();

            Util.Trabalho.Descansar();
            Util.Mensagem.Exibir_Aviso("Registros atualizado com sucesso! Registros que não puderam ser importados, verifique no grid");
           
        }

        /// <summary>
        /// Deletes every staged line of the focused row's order number, not only the focused line,
        /// whether the lines are pending or already converted; the Sell_Order or Sell_Order_Budget
        /// rows they point to are not deleted by this code.
        /// </summary>
        private void ObjBotao_Excluir_Pedido_Venda_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No focused data row, for example on an empty grid, means there is nothing to delete
            // and no question is asked.
            if (gridView_Pedido_Venda.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Exclusão do Orçamentos?") == DialogResult.No) return;

            this.gridControl_Pedido_Venda.CALTARIX_Trabalho_Iniciar();

            string myLoteId = gridView_Pedido_Venda.GetFocusedRowCellValue("id").ToString();
            string Numero_Pedido = gridView_Pedido_Venda.GetFocusedRowCellValue("numero_do_pedido").ToString();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Begin and commit wrap the single DELETE statement built below.
            objConexao.Transacao_Begin();

            // Single quotes in the order number are doubled so the value can sit inside the SQL
            // string literal; the filter uses the order number only, which is why all lines of the
            // order are removed.
            string Sql = "DELETE FROM Lanvoro_NuvemShop_Pedidos_Venda WHERE numero_do_pedido = '" + Numero_Pedido.Replace("'", "''") + "'";
            objConexao.Executar_Sql(Sql);
            objConexao.Transacao_Commit(false);

            Atualizar_Grid();
            this.gridControl_Pedido_Venda.CALTARIX_Trabalho_Descansar();
            objConexao.Fechar();
        }

        /// <summary>
        /// Shows frmArquivo; only on OK are the branch and path copied into Filial_ID and
        /// Caminho_Arquivo and the file staged, so cancelling leaves both fields and the table as
        /// they were.
        /// </summary>
        private void ObjBotao_Selecionar_Pedido_Venda_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmArquivo     fCSV = new frmArquivo();
            if (fCSV.ShowDialog() == DialogResult.OK)
            {
                Filial_ID = fCSV.Filial_ID;
                Caminho_Arquivo = fCSV.Caminho_Arquivo;
                Util.Trabalho.Iniciar(true);

                // Staging must finish before the refresh, because Atualizar_Grid reads the rows
                // Importar_CVS has just written.
                Importar_CVS();
                Atualizar_Grid();
                Util.Trabalho.Descansar();
            }
                           
        }

        /// <summary>
        /// Stages the export file in two passes over the same path. The first pass deletes, for
        /// each order number in the file, the lines not yet converted; the second inserts one row
        /// per line, with the first line of each run of equal order numbers supplying the
        /// order-level fields for the lines after it. A row is inserted only when no staged row has
        /// the same order number and SKU, so converted lines are not duplicated and a repeated SKU
        /// within one order keeps its first line.
        /// </summary>
        void Importar_CVS()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
           
            using (StreamReader sr = new StreamReader(Caminho_Arquivo, System.Text.Encoding.UTF8))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Fields are split on every semicolon with no quote handling, so a semicolon
                    // inside a value shifts all later fields by one. This pass reads only the
                    // first two fields.
                    string[] Campos = line.Split(';');

                    // The header row is recognised by its second field reading E-mail and is
                    // skipped; every other line is treated as data, and a line with no semicolon
                    // has a single field, so reading Campos[1] throws IndexOutOfRangeException.
                    if (Campos[1].ToString().Trim() == "E-mail")
                        continue;

                    System.Text.StringBuilder objBuilder = new System.Text.StringBuilder();

                    objBuilder.Append("delete ");
                    objBuilder.Append("FROM Lanvoro_NuvemShop_Pedidos_Venda ");
                    // Only rows whose caltarix_data_criacao_pedido is null are removed. Rows already
                    // turned into a quote or order keep their link and are not staged again,
                    // because Exite_Pedido then finds them.
                    objBuilder.Append("WHERE numero_do_pedido = '" + Campos[0].ToString().Trim().Replace("'", "''") + "' and caltarix_data_criacao_pedido is null");

                     
                    // One DELETE runs per line, so an order with three item lines issues the same
                    // delete three times; the second and third find nothing left to remove.
                    objConexao.Executar_Sql(objBuilder.ToString());

                }
            }


            // The insert pass decodes the file as ISO-8859-1, unlike the UTF-8 delete pass, and
            // text columns such as names and addresses are stored as decoded here.
            var Encoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
            using (StreamReader sr = new StreamReader(Caminho_Arquivo, Encoding))
            {                
                // linh0ant holds the order number of the previous data line and linhaPriori a copy
                // of the current order's first line; both start empty, so a first data line with a
                // non-empty order number always opens a new order, while one with an empty order
                // number takes the else branch with the one-element linhaPriori and throws.
                string linh0ant = String.Empty;
                string[] linhaPriori = new string[1];
                string line;
                while ((line = sr.ReadLine()) != null)
                {                  
                    // Every data line must split into at least 40 fields, since indexes up to 39
                    // are read; a shorter line throws IndexOutOfRangeException and stops the
                    // import, leaving the rows already inserted in place.
                    string[] Campos = line.Split(';');

                    if (Campos[1].ToString().Trim() == "E-mail") 
                        continue;

                    // A new order starts whenever the order number differs from the previous
                    // line's, so lines of one order must be consecutive; if another order comes
                    // between them, the later run is treated as a new first line and takes its
                    // order fields from its own line.
                    if (linh0ant != Campos[0].ToString().Trim())
                    {
                        linhaPriori = (string[])Campos.Clone();
                        linh0ant = Campos[0].ToString().Trim();
                        
                        SQLEdit objSql = new SQLEdit();
                        objSql.AddNew("Lanvoro_NuvemShop_Pedidos_Venda", SQLEdit.eType.SqlServer_Insert);
                        // numero_do_pedido and SKU are trimmed while the other text columns are
                        // stored as read; the delete pass and Exite_Pedido compare these trimmed
                        // forms.
                        objSql.Fd("numero_do_pedido", Campos[0].ToString().Trim(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("email", Campos[1].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        // Convert.ToDateTime parses with the current culture and throws
                        // FormatException on text it cannot read, which ends the import with
                        // earlier inserts already executed.
                        objSql.Fd("data", Convert.ToDateTime(Campos[2].ToString()), SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSql.Fd("status_do_pedido", Campos[3].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("status_do_pagamento", Campos[4].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("status_do_envio", Campos[5].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("moeda", Campos[6].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                        decimal variavel1 = 0.00M;
                        // Money values have each dot replaced by a comma and are parsed as pt-BR,
                        // so 59.90 becomes 59,90 and is read as 59.90; text that fails to parse
                        // leaves 0, since TryParse sets its out argument to zero on failure.
                        decimal.TryParse(Campos[7].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel1);
                        objSql.Fd("subtotal", variavel1, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel2 = 0.00M;
                        decimal.TryParse(Campos[8].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel2);
                        objSql.Fd("desconto", variavel2, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel3 = 0.00M;
                        decimal.TryParse(Campos[9].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel3);
                        objSql.Fd("valor_do_Frete", variavel3, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel4 = 0.00M;
                        decimal.TryParse(Campos[10].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel4);
                        objSql.Fd("total", variavel4, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);


                        objSql.Fd("nome_do_comprador", Campos[11].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("CPF_CNPJ", Campos[12].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("telefone", Campos[13].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("nome_para_a_entrega", Campos[14].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("telefone_para_a_entrega", Campos[15].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("endereco", Campos[16].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("numero", Campos[17].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("complemento", Campos[18].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("bairro", Campos[19].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("cidade", Campos[20].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("codigo_postal", Campos[21].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("estado", Campos[22].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("pais", Campos[23].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("forma_de_entrega", Campos[24].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("forma_de_Pagamento", Campos[25].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("cupom_de_desconto", Campos[26].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("anotacoes_do_comprador", Campos[27].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("anotacoes_do_vendedor", Campos[28].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        // The payment and shipping dates are passed as raw text typed as DateTime;
                        // turning that text into a date is left to SQLEdit.
                        objSql.Fd("data_de_pagamento", Campos[29].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSql.Fd("data_de_envio", Campos[30].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSql.Fd("nome_do_produto", Campos[31].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                        decimal variavel5 = 0.00M;
                        decimal.TryParse(Campos[32].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel5);
                        objSql.Fd("valor_do_produto", variavel5, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel6 = 0.00M;
                        decimal.TryParse(Campos[33].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel6);
                        // The quantity goes through the same dot-to-comma step, so 2 stays 2 and
                        // 1.5 becomes 1,5, read as 1.5.
                        objSql.Fd("quantidade_comprada", variavel6, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
              
                        objSql.Fd("SKU", Campos[34].ToString().Trim(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("canal", Campos[35].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("codigo_de_rastreio_do_envio", Campos[36].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("identificador_da_transação_no_meio_de_pagamento", Campos[37].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("identificador_do_Pedido", Campos[38].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("produto_fisico", Campos[39].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("caltarix_site", Filial_ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                        objSql.CreateSQL();
                        // The statement is built before the check but executed only when
                        // Exite_Pedido finds no row with this order number and SKU; matches come
                        // from lines kept by the delete pass because they were converted, or from
                        // an earlier line of this file with the same order and SKU.
                        if (!Exite_Pedido(objConexao, Campos[0].ToString().Trim(), Campos[34].ToString().Trim()))
                            objConexao.Executar_Sql(objSql.SQL);

                    }
                    else 
                    { 
                        // Item line of an order already started. Order-level fields, including
                        // email, come from linhaPriori (the order's first line), while money
                        // fields and product fields come from the current line, since later lines
                        // may leave the order columns blank.
                        SQLEdit objSqlPri = new SQLEdit();
                        objSqlPri.AddNew("Lanvoro_NuvemShop_Pedidos_Venda", SQLEdit.eType.SqlServer_Insert);
                        objSqlPri.Fd("numero_do_pedido", Campos[0].ToString().Trim(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("email", linhaPriori[1].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("data", Convert.ToDateTime(linhaPriori[2].ToString()), SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSqlPri.Fd("status_do_pedido", linhaPriori[3].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("status_do_pagamento", linhaPriori[4].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("status_do_envio", linhaPriori[5].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("moeda", linhaPriori[6].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                        decimal variavel1 = 0.00M;
                        decimal.TryParse(Campos[7].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel1);
                        objSqlPri.Fd("subtotal", variavel1, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel2 = 0.00M;
                        decimal.TryParse(Campos[8].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel2);
                        objSqlPri.Fd("desconto", variavel2, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel3 = 0.00M;
                        decimal.TryParse(Campos[9].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel3);
                        objSqlPri.Fd("valor_do_Frete", variavel3, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel4 = 0.00M;
                        decimal.TryParse(Campos[10].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel4);
                        objSqlPri.Fd("total", variavel4, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        
                        objSqlPri.Fd("nome_do_comprador", linhaPriori[11].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("CPF_CNPJ", linhaPriori[12].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("telefone", linhaPriori[13].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("nome_para_a_entrega", linhaPriori[14].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("telefone_para_a_entrega", linhaPriori[15].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("endereco", linhaPriori[16].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("numero", linhaPriori[17].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("complemento", linhaPriori[18].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("bairro", linhaPriori[19].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("cidade", linhaPriori[20].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("codigo_postal", linhaPriori[21].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("estado", linhaPriori[22].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("pais", linhaPriori[23].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("forma_de_entrega", linhaPriori[24].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("forma_de_Pagamento", linhaPriori[25].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("cupom_de_desconto", linhaPriori[26].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("anotacoes_do_comprador", linhaPriori[27].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("anotacoes_do_vendedor", linhaPriori[28].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("data_de_pagamento", linhaPriori[29].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSqlPri.Fd("data_de_envio", linhaPriori[30].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSqlPri.Fd("nome_do_produto", Campos[31].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                        decimal variavel5 = 0.00M;
                        decimal.TryParse(Campos[32].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel5);
                        objSqlPri.Fd("valor_do_produto", variavel5, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        decimal variavel6 = 0.00M;
                        decimal.TryParse(Campos[33].ToString().Replace(".", ","), NumberStyles.Any, new CultureInfo("pt-BR"), out variavel6);
                        objSqlPri.Fd("quantidade_comprada", variavel6, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        
                        objSqlPri.Fd("SKU", Campos[34].ToString().Trim(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                        objSqlPri.Fd("canal", linhaPriori[35].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("codigo_de_rastreio_do_envio", linhaPriori[36].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("identificador_da_transação_no_meio_de_pagamento", linhaPriori[37].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("identificador_do_Pedido", linhaPriori[38].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("produto_fisico", Campos[39].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSqlPri.Fd("caltarix_site", Filial_ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                        objSqlPri.CreateSQL();
                        // Same duplicate check as for first lines, keyed on the trimmed order
                        // number and this line's SKU.
                        if (!Exite_Pedido(objConexao, Campos[0].ToString().Trim(), Campos[34].ToString().Trim()))
                            objConexao.Executar_Sql(objSqlPri.SQL);

                    }
                } 
            }
            // Both passes and every Exite_Pedido lookup share this single connection, which is
            // closed here once the second pass completes.
            objConexao.Fechar();
        }

        /// <summary>
        /// Counts staged rows with this order number and SKU, pending or converted, and returns
        /// true when there is at least one; quotes in both values are doubled for the SQL literals.
        /// Example: order 1001 with SKU A staged once gives qtd 1 and true. Lines with an empty SKU
        /// match each other, so only the first such line of an order is staged.
        /// </summary>
        Boolean Exite_Pedido(ConexaoSqlClient objConexao, string Numero_Pedido, string Sku)
        {
            DataSet DsPedidos = new DataSet();
            StringBuilder objBuilder = new StringBuilder();
            objBuilder.Append(String.Format("SELECT count(0) as qtd "));
            objBuilder.Append(String.Format("FROM Lanvoro_NuvemShop_Pedidos_Venda WHERE numero_do_pedido='{0}' and sku='{1}'", Numero_Pedido.Replace("'", "''"), Sku.Replace("'", "''")));
            DsPedidos = objConexao.Carregar_DataSet(objBuilder.ToString());

            return Convert.ToInt32(DsPedidos.Tables[0].Rows[0]["qtd"]) > 0;
        }

        /// <summary>
        /// Converts each pending staged order (caltarix_selo_fkey null) into a Sell_Order with one item
        /// per staged line whose SKU is a known product, and reserves stock for each item.
        /// </summary>
        void Importar_Pedidos_Venda()
        {
            // One connection serves the whole run, including customer creation, number lookups,
            // item inserts and stock reservation.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet DsPedidos = new DataSet();
            StringBuilder objBuilder = new StringBuilder();
            // DISTINCT runs over the order-level and money columns, so an order yields a single
            // row only when all its pending lines agree on every selected column; each distinct
            // row produces its own Sell_Order. Rows are processed in descending numero_do_pedido
            // order.
            objBuilder.Append(String.Format("SELECT distinct "));
            objBuilder.Append(String.Format("numero_do_pedido,email,data,status_do_pedido,status_do_pagamento,status_do_envio,moeda, "));
            objBuilder.Append(String.Format("subtotal,desconto,valor_do_Frete,total,nome_do_comprador,CPF_CNPJ,telefone,nome_para_a_entrega, "));
            objBuilder.Append(String.Format("telefone_para_a_entrega,endereco,numero,complemento,bairro,cidade,codigo_postal,estado, "));
            objBuilder.Append(String.Format("pais,forma_de_entrega,forma_de_Pagamento,cupom_de_desconto,anotacoes_do_comprador,anotacoes_do_vendedor, "));
            objBuilder.Append(String.Format("data_de_pagamento,data_de_envio,canal,codigo_de_rastreio_do_envio,identificador_da_transação_no_meio_de_pagamento, "));
            objBuilder.Append(String.Format("identificador_do_Pedido,caltarix_selo_fkey,caltarix_site "));
            objBuilder.Append(String.Format("FROM Lanvoro_NuvemShop_Pedidos_Venda WHERE caltarix_selo_fkey is null ORDER BY numero_do_pedido desc "));
            DsPedidos = objConexao.Carregar_DataSet(objBuilder.ToString());

            foreach (DataRow Pedido in DsPedidos.Tables[0].Rows)
            {

                // A fixed user ID and session ID build the session handed to the business objects
                // below; the session is rebuilt for every order.
                BriveVan.Objetos.clsUsuario usuario = new BriveVan.Objetos.clsUsuario();
                usuario.ID = "0100100001";

                BriveVan.Objetos.clsSessao sessao = new BriveVan.Objetos.clsSessao(usuario, objConexao);
                sessao.ID = "0";

                BriveVan.Objetos.clsCliente objCliente = new BriveVan.Objetos.clsCliente(sessao, objConexao);
                // The customer is looked up by the raw CPF_CNPJ text; when none is found,
                // Monta_Salva_Cliente saves one from this row and the lookup is repeated so
                // objCliente carries the saved customer's ID and addresses.
                objCliente.CNPJ = Pedido["CPF_CNPJ"].ToString();
                if (!objCliente.Carregar_Por_CPF_CNPJ()) {
                    Monta_Salva_Cliente(Pedido, objConexao);
                    objCliente.Carregar_Por_CPF_CNPJ();
                }

                // The Sell_Order key is generated here so the items and the staging update can
                // refer to it without reading the header back.
                string myPedidoId = Guid.NewGuid().ToString();

                SQLEdit objSql;

                //Monta Ordem de Venda
                objSql = new SQLEdit();
                objSql.AddNew("Sell_Order", SQLEdit.eType.SqlServer_Insert);
                objSql.Fd("selo_pkey", myPedidoId, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_ente", "01", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_site", Pedido["caltarix_site"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_regi_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                objSql.Fd("selo_moty_fkey", "010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_disc_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                // Header values come from the staged row: total to selo_valu, desconto to
                // selo_disc_valo and valor_do_frete to selo_carr_valo below. DataRow name lookup
                // falls back to a case-insensitive match, which is how valor_do_frete finds the
                // valor_do_Frete column.
                objSql.Fd("selo_valu", Pedido["total"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_ipi_valo", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_cust_fkey", objCliente.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                // The delivery address is used when it has a street or a city; otherwise the
                // commercial address is used. In either branch, city, state and country are
                // written only when a city exists.
                if (objCliente.Endereco_Entrega.Logradouro != "" || objCliente.Endereco_Entrega.Cidade != null)
                {
                    objSql.Fd("selo_cust_deli_adrr", objCliente.Endereco_Entrega.Logradouro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_numb", objCliente.Endereco_Entrega.Numero, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_comp", objCliente.Endereco_Entrega.Complemento, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_zip", objCliente.Endereco_Entrega.CEP, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_neib", objCliente.Endereco_Entrega.Bairro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    if (objCliente.Endereco_Entrega.Cidade != null)
                    {
                        objSql.Fd("selo_cust_deli_city", objCliente.Endereco_Entrega.Cidade.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("selo_cust_deli_stat", objCliente.Endereco_Entrega.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("selo_cust_deli_coun", objCliente.Endereco_Entrega.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    }
                }
                else
                {
                    objSql.Fd("selo_cust_deli_adrr", objCliente.Endereco_Comercial.Logradouro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_numb", objCliente.Endereco_Comercial.Numero, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_comp", objCliente.Endereco_Comercial.Complemento, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_zip", objCliente.Endereco_Comercial.CEP, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("selo_cust_deli_neib", objCliente.Endereco_Comercial.Bairro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    if (objCliente.Endereco_Comercial.Cidade != null)
                    {
                        objSql.Fd("selo_cust_deli_city", objCliente.Endereco_Comercial.Cidade.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("selo_cust_deli_stat", objCliente.Endereco_Comercial.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("selo_cust_deli_coun", objCliente.Endereco_Comercial.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    }

                }

                // The seller is always the fixed ID here, whereas Importar_Orcamento uses the
                // customer's Vendedor_1 when one is set.
                BriveVan.Objetos.clsVendedor vendedor = new BriveVan.Objetos.clsVendedor(sessao, objConexao);
                vendedor.ID = "010010000001";

                objSql.Fd("selo_sell_fkey", vendedor.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_sell_efet_fkey", vendedor.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                // From here the header takes constant values, the same as the quote header's,
                // except discount and freight read from the staged row; selo_tipo_fechamento is
                // set only on this order header, the quote header has no counterpart.
                objSql.Fd("selo_seri", 1, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_sepa", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("selo_tall_reca", 1, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("selo_cust_retira", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("selo_desp_acce", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_disc_valo", Pedido["desconto"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_fina_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_print_icms_incluso", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("selo_print_ipi_incluso", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("selo_cust_comissao_base_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_carr_valo", Pedido["valor_do_frete"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_carr_valo_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_carr_stat", "SP", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_desp_acce_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_jo01", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_cust_comissao_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_tipo_fechamento", 5, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_sell_1_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_sell_2_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_sell_3_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_sell_4_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("selo_cafl_fkey", "010010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_tall_fkey", "010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_acco_fkey", "01001001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_mofi_fkey", "010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_carr_paid", "D", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_carr_fkey", "010002", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("selo_cana_fkey ", "001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                // The document number is fetched right before the insert; Pegar_Proximo_Pedido
                // derives it from the current maximum in Sell_Order.
                objSql.Fd("selo_docu_numb", Pegar_Proximo_Pedido(objConexao), SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                objSql.CreateSQL();
                // The header is written before any line is examined, so it exists even when no
                // line's SKU loads a product.
                objConexao.Executar_Sql(objSql.SQL);


                DataSet DsItens = new DataSet();
                objBuilder = new StringBuilder();
                // Loads every staged line of the order, including lines already linked to an
                // order, since there is no filter on caltarix_selo_fkey here.
                objBuilder.Append(String.Format("SELECT * FROM Lanvoro_NuvemShop_Pedidos_Venda "));
                objBuilder.Append(String.Format("WHERE numero_do_pedido='{0}'", Pedido["numero_do_pedido"].ToString().Replace("'", "''")));
                DsItens = objConexao.Carregar_DataSet(objBuilder.ToString());

                // A line becomes a Sell_Order_Iten only when its SKU loads a product; other lines
                // get no item and no staging update, so they remain pending.
                foreach (DataRow Itens in DsItens.Tables[0].Rows)
                {
                    Guid Itens_ID = Guid.NewGuid();

                    objSql = new SQLEdit();
                    objSql.AddNew("Sell_Order_Iten", SQLEdit.eType.SqlServer_Insert);
                    BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(sessao, objConexao);
                    objProduto.Codigo = Itens["SKU"].ToString();
                    if (objProduto.Carregar_Por_Codigo())
                    {
                        // Quantity and unit price round-trip through text with Convert.ToDecimal,
                        // so they follow the current culture's number format in both directions.
                        decimal variavel1 = Convert.ToDecimal(Itens["quantidade_comprada"].ToString());

                        objSql.Fd("seli_pkey", Itens_ID.ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_selo_fkey", myPedidoId, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_orde", 6, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_qty", variavel1, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_comprimento", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_largura", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        // The full quantity is written as total and as quantity to invoice, with
                        // zero invoiced so far.
                        objSql.Fd("seli_qty_total", variavel1, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_qty_faturar", variavel1, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_qty_faturado", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        // seli_orig_pric takes the product's Preco_01 while seli_unit_pric takes
                        // the price from the file, so both the list price and the sold price are
                        // kept on the item.
                        objSql.Fd("seli_orig_pric", objProduto.Preco_01, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_prod_bar__code", objProduto.Codigo, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_unit_pric", Convert.ToDecimal(Itens["valor_do_produto"].ToString()), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_perc_ipi", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_prod_desc", objProduto.Descricao, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_prod_alia", objProduto.Apelido, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_prod_unit", objProduto.Unidade_Medida.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_prod_trib_situ", "10", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_prod_sell_price", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_deli_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSql.Fd("seli_pric_list", "1", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_memo", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_perc_acce", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_qty_conferido", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_sell1_comi", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_sell2_comi", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_perc_icms", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_perc_icms_base", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_prod_desc_tecn", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_fator_liquidez", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_comi_base_perc", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_prod_trib_situ_a", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_preco_moeda_estrangeira", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_cotacao_moeda", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_acompanhamento", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        // The same warehouse key is loaded into Almo below, where the reservation
                        // is made for this item.
                        objSql.Fd("seli_almx_fkey", "11111111-1111-1111-1111-111111111111", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_prod_desc_tecn_en", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_prod_buy__pric", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_custo_medio", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_perc_iva", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_icms_valor_base_st", 38716, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_icms_valor_st", 3711, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_qty_cancelado", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_num_item_pc", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_criticidade", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_comi_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_entrega_fabrica", DateTime.Now, SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                        objSql.Fd("seli_perc_desconto_rateado", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_ambiente_ordem", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_cust_nao_contribuinte", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                        // seli_cust_stat comes from the commercial address even when the header
                        // used the delivery address, and is omitted when that address has no city.
                        if (objCliente.Endereco_Comercial.Cidade != null)
                            objSql.Fd("seli_cust_stat", objCliente.Endereco_Comercial.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("seli_explosao_pai_qtde", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                        objSql.Fd("seli_sell_2_participacao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                        objSql.CreateSQL();
                        objConexao.Executar_Sql(objSql.SQL);


                        // The item is loaded back by its new key after the insert, because
                        // Empenhar is given the loaded item object; loading it before the insert
                        // would find no row.
                        BriveVan.Objetos.clsPedido_Venda_Item Item = new BriveVan.Objetos.clsPedido_Venda_Item(sessao, objConexao);
                        Item.Pkey = Itens_ID.ToString();
                        Item.Carregar();

                        BriveVan.Objetos.clsAlmoxarifado Almo = new BriveVan.Objetos.clsAlmoxarifado(sessao, objConexao);
                        Almo.Pkey = "11111111-1111-1111-1111-111111111111";
                        Almo.Carregar();
                        // Empenhar receives the product, the same quantity written to seli_qty,
                        // and the loaded item.
                        Almo.Empenhar(objProduto, variavel1, Item);

                        DataSet DsAtualiza = new DataSet();

                        objBuilder = new StringBuilder();
                        objBuilder.Append(String.Format("UPDATE Lanvoro_NuvemShop_Pedidos_Venda "));
                        // The staging line is linked to the new order and item and stamped with
                        // the current time as yyyy-MM-dd HH:mm:ss; the non-null caltarix_selo_fkey
                        // keeps it out of later runs, and the non-null creation date keeps the
                        // delete pass of Importar_CVS from removing it on a re-import.
                        objBuilder.Append(String.Format("SET caltarix_selo_fkey='{0}', caltarix_seli_fkey='{1}', caltarix_data_criacao_pedido='{2}' ", myPedidoId,Itens_ID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                        objBuilder.Append(String.Format("WHERE ID='{0}'", Itens["id"].ToString()));
                        objConexao.Executar_Sql(objBuilder.ToString());

                    }
                }
            }

            objConexao.Fechar();
        }

        /// <summary>
        /// Converts each pending order into a Sell_Order_Budget with one Sell_Order_Budget_Iten per
        /// staged line whose SKU is non-empty and loads a product, numbered in id order, and links
        /// each converted line back to the quote. It reserves no stock and takes the seller from
        /// the customer when one is set.
        /// </summary>
        void Importar_Orcamento()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet DsPedidos = new DataSet();
            StringBuilder objBuilder = new StringBuilder();
            objBuilder.Append(String.Format("SELECT distinct "));
            objBuilder.Append(String.Format("numero_do_pedido,email,data,status_do_pedido,status_do_pagamento,status_do_envio,moeda, "));
            // Money columns are selected as constant 0 so that lines of one order, which carry
            // their own subtotal, discount, freight and total, collapse into one DISTINCT row; as
            // a result sebu_valu, sebu_disc_valo and sebu_carr_valo are written as 0.
            objBuilder.Append(String.Format("0 as subtotal, 0as desconto,0 as valor_do_Frete,0 as total, "));
            objBuilder.Append(String.Format("nome_do_comprador,CPF_CNPJ,telefone,nome_para_a_entrega,telefone_para_a_entrega,endereco,numero,complemento,bairro,cidade,codigo_postal,estado, "));
            objBuilder.Append(String.Format("pais,forma_de_entrega,forma_de_Pagamento,cupom_de_desconto,anotacoes_do_comprador,anotacoes_do_vendedor, "));
            objBuilder.Append(String.Format("data_de_pagamento,data_de_envio,canal,codigo_de_rastreio_do_envio,identificador_da_transação_no_meio_de_pagamento, "));
            objBuilder.Append(String.Format("identificador_do_Pedido,caltarix_selo_fkey,caltarix_site "));
            // Pending orders are chosen by caltarix_selo_fkey and caltarix_sebu_fkey being null;
            // this method sets caltarix_sebu_fkey on the lines it converts.
            objBuilder.Append(String.Format("FROM Lanvoro_NuvemShop_Pedidos_Venda WHERE caltarix_selo_fkey is null and caltarix_sebu_fkey is null ORDER BY numero_do_pedido desc "));
            DsPedidos = objConexao.Carregar_DataSet(objBuilder.ToString());

            foreach (DataRow Pedido in DsPedidos.Tables[0].Rows)
            {

                BriveVan.Objetos.clsUsuario usuario = new BriveVan.Objetos.clsUsuario();
                usuario.ID = "0100100001";

                BriveVan.Objetos.clsSessao sessao = new BriveVan.Objetos.clsSessao(usuario, objConexao);
                sessao.ID = "0";

                // Customer lookup and creation follow the same steps as in Importar_Pedidos_Venda:
                // raw CPF_CNPJ first, then Monta_Salva_Cliente and a second lookup.
                BriveVan.Objetos.clsCliente objCliente = new BriveVan.Objetos.clsCliente(sessao, objConexao);
                objCliente.CNPJ = Pedido["CPF_CNPJ"].ToString();
                if (!objCliente.Carregar_Por_CPF_CNPJ())
                {
                    Monta_Salva_Cliente(Pedido, objConexao);
                    objCliente.Carregar_Por_CPF_CNPJ();
                }

                string myPedidoId = Guid.NewGuid().ToString(); 

                SQLEdit objSql;

                //Monta Orçamento de Venda
                objSql = new SQLEdit();
                objSql.AddNew("Sell_Order_Budget", SQLEdit.eType.SqlServer_Insert);
                objSql.Fd("sebu_pkey", myPedidoId, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_ente", "01", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_site", Pedido["caltarix_site"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_regi_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                objSql.Fd("sebu_moty_fkey", "010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_disc_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_valu", Pedido["total"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_cust_fkey", objCliente.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                if (objCliente.Endereco_Entrega.Logradouro != "" || objCliente.Endereco_Entrega.Cidade != null)
                {
                    objSql.Fd("sebu_cust_deli_adrr", objCliente.Endereco_Entrega.Logradouro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_numb", objCliente.Endereco_Entrega.Numero, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_comp", objCliente.Endereco_Entrega.Complemento, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_zip", objCliente.Endereco_Entrega.CEP, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_neib", objCliente.Endereco_Entrega.Bairro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    if (objCliente.Endereco_Entrega.Cidade != null)
                    {
                        objSql.Fd("sebu_cust_deli_city", objCliente.Endereco_Entrega.Cidade.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("sebu_cust_deli_stat", objCliente.Endereco_Entrega.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("sebu_cust_deli_coun", objCliente.Endereco_Entrega.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    }
                }
                else
                {
                    objSql.Fd("sebu_cust_deli_adrr", objCliente.Endereco_Comercial.Logradouro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_numb", objCliente.Endereco_Comercial.Numero, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_comp", objCliente.Endereco_Comercial.Complemento, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_zip", objCliente.Endereco_Comercial.CEP, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    objSql.Fd("sebu_cust_deli_neib", objCliente.Endereco_Comercial.Bairro, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    if (objCliente.Endereco_Comercial.Cidade != null)
                    {
                        objSql.Fd("sebu_cust_deli_city", objCliente.Endereco_Comercial.Cidade.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("sebu_cust_deli_stat", objCliente.Endereco_Comercial.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                        objSql.Fd("sebu_cust_deli_coun", objCliente.Endereco_Comercial.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                    }

                }

                BriveVan.Objetos.clsVendedor vendedor = new BriveVan.Objetos.clsVendedor(sessao, objConexao);
                // The customer's first seller is used when set; otherwise the same fixed seller ID
                // as in Importar_Pedidos_Venda.
                if (objCliente.Vendedor_1 == null)
                    vendedor.ID = "010010000001";
                else
                    vendedor.ID = objCliente.Vendedor_1.ID;

                objSql.Fd("sebu_sell_fkey", vendedor.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_sell_efet_fkey", vendedor.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_seri", 1, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_sepa", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("sebu_tall_reca", 1, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("sebu_cust_retira", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("sebu_desp_acce", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_disc_valo", Pedido["desconto"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_fina_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_print_icms_incluso", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("sebu_print_ipi_incluso", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                objSql.Fd("sebu_cust_comissao_base_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_carr_valo", Pedido["valor_do_frete"].ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_carr_valo_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_carr_stat", "SP", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_desp_acce_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_jo01", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_cust_comissao_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
               
                objSql.Fd("sebu_sell_1_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_sell_2_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_sell_3_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_sell_4_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                objSql.Fd("sebu_cafl_fkey", "010010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_tall_fkey", "010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_acco_fkey", "01001001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_mofi_fkey", "010001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_carr_paid", "D", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_carr_fkey", "010002", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                objSql.Fd("sebu_cana_fkey ", "001", SQLEdit.eSQLEdit_DataType.SQLEdit_String);

                // Pegar_Proximo_Orcamento computes the number over Sell_Order_Budget only, so
                // quotes and orders keep separate sequences.
                objSql.Fd("sebu_docu_numb", Pegar_Proximo_Orcamento(objConexao), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                
                objSql.Fd("sebu_stat", 1, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);

                objSql.CreateSQL();
                // The header is inserted before the lines are checked, so a quote is created even
                // when none of its lines has a usable SKU, and those lines stay pending.
                objConexao.Executar_Sql(objSql.SQL);

                
                DataSet DsItens = new DataSet();
                objBuilder = new StringBuilder();
                objBuilder.Append(String.Format("SELECT * FROM Lanvoro_NuvemShop_Pedidos_Venda "));
                // Lines are read ordered by id so that sebi_orde follows id order; the query has
                // no pending filter, so every line of this order number is read, including lines
                // already linked to an earlier quote.
                objBuilder.Append(String.Format("WHERE numero_do_pedido='{0}' order by id ", Pedido["numero_do_pedido"].ToString().Replace("'", "''")));
                DsItens = objConexao.Carregar_DataSet(objBuilder.ToString());

                // Sequencia numbers only the converted lines: ids 10, 11 and 12, where 11 has an
                // empty SKU, give sebi_orde 1 and 2, because the counter advances only when a line
                // is built.
                Int32 Sequencia = 1;
                
                foreach (DataRow Itens in DsItens.Tables[0].Rows)
                {
                   
                    Guid Itens_ID = Guid.NewGuid();

                    objSql = new SQLEdit();
                    objSql.AddNew("Sell_Order_Budget_Iten", SQLEdit.eType.SqlServer_Insert);
                    BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(sessao, objConexao);
                    objProduto.Codigo = Itens["SKU"].ToString();
                    // An empty SKU skips the line without a product lookup, and such lines keep
                    // caltarix_sebu_fkey null.
                    if (objProduto.Codigo != "")
                    {
                        if (objProduto.Carregar_Por_Codigo())
                        {
                            decimal variavel1 = Convert.ToDecimal(Itens["quantidade_comprada"].ToString());

                            objSql.Fd("sebi_pkey", Itens_ID.ToString(), SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_sebu_fkey", myPedidoId, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_orde", Sequencia, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_qty", variavel1, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_comprimento", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_largura", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            // The quantity is written to both sebi_qty and sebi_qty_total; the
                            // quote item sets no invoicing quantities.
                            objSql.Fd("sebi_qty_total", variavel1, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_orig_pric", objProduto.Preco_01, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_prod_bar__code", objProduto.Codigo, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_unit_pric", Convert.ToDecimal(Itens["valor_do_produto"].ToString()), SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_perc_ipi", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_prod_desc", objProduto.Descricao, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_prod_alia", objProduto.Apelido, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_prod_unit", objProduto.Unidade_Medida.ID, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_prod_trib_situ", "10", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_prod_sell_price", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_deli_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.SQLEdit_DateTime);
                            objSql.Fd("sebi_pric_list", "1", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_memo", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_perc_acce", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_sell1_comi", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_sell2_comi", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_perc_icms", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_perc_icms_base", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_prod_desc_tecn", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_fator_liquidez", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_comi_base_perc", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_prod_trib_situ_a", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_preco_moeda_estrangeira", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_cotacao_moeda", 0.00, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_acompanhamento", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_almx_fkey", "11111111-1111-1111-1111-111111111111", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_prod_desc_tecn_en", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_prod_buy__pric", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_custo_medio", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_perc_iva", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_icms_valor_base_st", 38716, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_icms_valor_st", 3711, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_num_item_pc", "", SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_criticidade", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_comi_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                            objSql.Fd("sebi_ambiente_ordem", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_cust_nao_contribuinte", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Bit);
                            // The customer's state comes from the commercial address city and is
                            // left unset when there is no city.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                                objSql.Fd("sebi_cust_stat", objCliente.Endereco_Comercial.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.SQLEdit_String);
                            objSql.Fd("sebi_explosao_pai_qtde", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);
                            objSql.Fd("sebi_sell_2_participacao_perc", 0, SQLEdit.eSQLEdit_DataType.SQLEdit_Currency);

                            // Advanced after sebi_orde was set and before the insert, so the next
                            // converted line gets the following number.
                            Sequencia += 1;
                            
                            objSql.CreateSQL();
                            objConexao.Executar_Sql(objSql.SQL);
                            
                            DataSet DsAtualiza = new DataSet();

                            objBuilder = new StringBuilder();
                            objBuilder.Append(String.Format("UPDATE Lanvoro_NuvemShop_Pedidos_Venda "));
                            // Setting caltarix_sebu_fkey removes the line from the pending query,
                            // and the creation date shown in the grid also keeps the line from
                            // being deleted when the file is imported again.
                            objBuilder.Append(String.Format("SET caltarix_sebu_fkey='{0}', caltarix_sebi_fkey='{1}', caltarix_data_criacao_pedido='{2}' ", myPedidoId, Itens_ID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                            objBuilder.Append(String.Format("WHERE ID='{0}'", Itens["id"].ToString()));
                            objConexao.Executar_Sql(objBuilder.ToString());

                        }
                    }
                }
            }

            objConexao.Fechar();
        }
       
        /// <summary>
        /// Builds and saves a customer from a staged order row: document type by CNPJ validity,
        /// buyer name as both company and trade name, one address used as commercial, billing and
        /// delivery, both phones, a fixed customer type, and the order email for both email fields.
        /// It uses Util.Sessao.Sessao_Atual rather than the session built by the callers, who
        /// reload the customer by CPF_CNPJ after it returns.
        /// </summary>
        public void Monta_Salva_Cliente(DataRow row, ConexaoSqlClient objConexao)
        {
            BriveVan.Objetos.clsUsuario usuario = new BriveVan.Objetos.clsUsuario();
            usuario.ID = "0100100001";

            BriveVan.Objetos.clsCliente objCliente = new BriveVan.Objetos.clsCliente(Util.Sessao.Sessao_Atual, objConexao);
            // Text that Eh_CNPJ_Valido accepts becomes a legal-entity customer with the cleaned
            // CNPJ; any other value is stored as a CPF made of its digits only, for an individual.
            if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(row["CPF_CNPJ"].ToString()))
            {
                objCliente.CPF = string.Empty;
                objCliente.CNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(row["CPF_CNPJ"].ToString());
                objCliente.Tipo_Pessoa = BriveVan.Objetos.clsCliente.eTipo_Pessoa.Pessoa_Juridica;
            }
            else
            {
                objCliente.CPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(row["CPF_CNPJ"].ToString());
                objCliente.CNPJ = string.Empty;
                objCliente.Tipo_Pessoa = BriveVan.Objetos.clsCliente.eTipo_Pessoa.Pessoa_Fisica;
            }

            objCliente.Razao_Social = row["nome_do_comprador"].ToString();
            objCliente.Fantasia = row["nome_do_comprador"].ToString();

            //Endereço sempre de entrega
            BriveVan.Objetos.clsEndereco objEndereco_Comercial = new BriveVan.Objetos.clsEndereco(null, objConexao);
            objEndereco_Comercial.Logradouro = row["endereco"].ToString();
            objEndereco_Comercial.Numero = row["numero"].ToString();
            // Complemento is assigned only when the row has text, otherwise the address keeps the
            // value it was created with.
            if (!string.IsNullOrEmpty(row["complemento"].ToString())) objEndereco_Comercial.Complemento = row["complemento"].ToString();
            objEndereco_Comercial.Bairro = row["bairro"].ToString();
            // The country is always loaded by the name BRASIL, whatever the pais column holds.
            BriveVan.Objetos.clsPais objPais = new BriveVan.Objetos.clsPais(null, objConexao);
            objPais.Nome = "BRASIL";
            objPais.Carregar();

            BriveVan.Objetos.clsUF objUF = new BriveVan.Objetos.clsUF(null, objConexao);
            objUF.Sigla = row["estado"].ToString();
            if (objUF.Sigla == String.Empty) objUF.Sigla = row["estado"].ToString();
            // The state is loaded by its abbreviation from estado, then the city by name within
            // that state, and the loaded city becomes the address city.
            objUF.Carregar();

            BriveVan.Objetos.clsCidade objCidade = new BriveVan.Objetos.clsCidade(null, objConexao);
            objCidade.UF = objUF;
            objCidade.Nome = row["cidade"].ToString();
            objCidade.Carregar();

            objEndereco_Comercial.Cidade = objCidade;
            objEndereco_Comercial.Cidade.Pais = objPais;
            objEndereco_Comercial.CEP = row["codigo_postal"].ToString();
            objCliente.Endereco_Comercial = objEndereco_Comercial;
            objCliente.Endereco_Cobranca = objEndereco_Comercial;
            // Delivery, billing and commercial all reference the same address object, so when
            // endereco is filled the callers' check on Endereco_Entrega.Logradouro picks this
            // address for the header.
            objCliente.Endereco_Entrega = objEndereco_Comercial;
            objCliente.Telefone_01 = row["telefone"].ToString();
            objCliente.Telefone_02 = row["telefone_para_a_entrega"].ToString();
            BriveVan.Objetos.clsTipo_Cliente objTipo_Cliente = new BriveVan.Objetos.clsTipo_Cliente(null, objConexao);
            objTipo_Cliente.ID = "001";
            objTipo_Cliente.Carregar();
            objCliente.Tipo_Cliente = objTipo_Cliente;
            objCliente.Email_Comercial = row["email"].ToString();
            objCliente.Email_Nfe  = row["email"].ToString();
            objCliente.Salvar();
        }

        /// <summary>
        /// Returns the next Sell_Order document number: the largest selo_docu_numb that ISNUMERIC
        /// accepts, plus one, zero-padded to ten digits by FORMAT, so a largest value of 41 gives
        /// 0000000042.
        /// </summary>
        private string Pegar_Proximo_Pedido(ConexaoSqlClient objConexao)
        {
            SQLEdit objSql = new SQLEdit();
            StringBuilder objBuilder = new StringBuilder();
            DataSet ds = new DataSet();

            objBuilder.Append("select format(max(selo_docu_numb)+1,'0000000000') as Proximo_Numero from Sell_Order ");
            objBuilder.Append("WHERE ISNUMERIC(selo_docu_numb) = 1 ");
            ds = objConexao.Carregar_DataSet(objBuilder.ToString());
            // Fechar is called on the connection passed in by the caller, which then goes on to
            // use the same object for its header insert.
            objConexao.Fechar();

            return ds.Tables[0].Rows[0]["Proximo_Numero"].ToString();
        }

        /// <summary>
        /// Same derivation as Pegar_Proximo_Pedido over sebu_docu_numb in Sell_Order_Budget: a
        /// largest value of 99 gives 0000000100.
        /// </summary>
        private string Pegar_Proximo_Orcamento(ConexaoSqlClient objConexao)
        {
            SQLEdit objSql = new SQLEdit();
            StringBuilder objBuilder = new StringBuilder();
            DataSet ds = new DataSet();

            objBuilder.Append("select format(max(sebu_docu_numb)+1,'0000000000') as Proximo_Numero from Sell_Order_Budget ");
            objBuilder.Append("WHERE ISNUMERIC(sebu_docu_numb) = 1 ");
            ds = objConexao.Carregar_DataSet(objBuilder.ToString());
            objConexao.Fechar();

            return ds.Tables[0].Rows[0]["Proximo_Numero"].ToString();
        }

        /// <summary>
        /// Runs confirmation, busy indicator, conversion and grid refresh in the same order as the
        /// quote import handler, but converts through Importar_Pedidos_Venda into sales orders with
        /// stock reservation.
        /// </summary>
        private void ObjBotao_Importar_Pedido_Venda_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Inclusão dos Pedidos de Venda?") == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);

            Importar_Pedidos_Venda();

            Atualizar_Grid();

            Util.Trabalho.Descansar();
            Util.Mensagem.Exibir_Aviso("Registros atualizado com sucesso! Registros que não puderam ser importados, verifique no grid");

        }
        #endregion

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base
        /// UserControl release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the filter container with the issue period on top, the grid options bar
        /// below it, and a tab holding the grid, whose eleven columns bind by FieldName to id,
        /// numero_do_pedido, data, SKU, nome_do_produto, CPF_CNPJ, nome_do_comprador, email,
        /// telefone_para_a_entrega, sebu_docu_numb and caltarix_data_criacao_pedido, with
        /// VisibleIndex placing the date right after the order number.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.xtraTabControl_Grid = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Lista_Preco = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Pedido_Venda = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pedido_Venda = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grid)).BeginInit();
            this.xtraTabControl_Grid.SuspendLayout();
            this.xtraTabPage_Lista_Preco.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(657, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(756, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(657, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(756, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.groupControl3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(657, 88);
            this.groupControl2.TabIndex = 175;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(756, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(387, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // xtraTabControl_Grid
            // 
            this.xtraTabControl_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Grid.Location = new System.Drawing.Point(0, 132);
            this.xtraTabControl_Grid.Name = "xtraTabControl_Grid";
            this.xtraTabControl_Grid.SelectedTabPage = this.xtraTabPage_Lista_Preco;
            this.xtraTabControl_Grid.Size = new System.Drawing.Size(756, 286);
            this.xtraTabControl_Grid.TabIndex = 7;
            this.xtraTabControl_Grid.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Lista_Preco});
            // 
            // xtraTabPage_Lista_Preco
            // 
            this.xtraTabPage_Lista_Preco.Controls.Add(this.gridControl_Pedido_Venda);
            this.xtraTabPage_Lista_Preco.Name = "xtraTabPage_Lista_Preco";
            this.xtraTabPage_Lista_Preco.Size = new System.Drawing.Size(754, 261);
            this.xtraTabPage_Lista_Preco.Text = "Itens Pedidos importados por csv";
            // 
            // gridControl_Pedido_Venda
            // 
            this.gridControl_Pedido_Venda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Pedido_Venda.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Pedido_Venda.MainView = this.gridView_Pedido_Venda;
            this.gridControl_Pedido_Venda.Name = "gridControl_Pedido_Venda";
            this.gridControl_Pedido_Venda.Size = new System.Drawing.Size(754, 261);
            this.gridControl_Pedido_Venda.TabIndex = 7;
            this.gridControl_Pedido_Venda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pedido_Venda});
            // 
            // gridView_Pedido_Venda
            // 
            this.gridView_Pedido_Venda.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Pedido_Venda.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Pedido_Venda.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn23,
            this.gridColumn1,
            this.gridColumn10,
            this.gridColumn14,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn22,
            this.gridColumn7});
            this.gridView_Pedido_Venda.GridControl = this.gridControl_Pedido_Venda;
            this.gridView_Pedido_Venda.Name = "gridView_Pedido_Venda";
            this.gridView_Pedido_Venda.OptionsView.ShowFooter = true;
            // 
            // gridColumn23
            // 
            this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn23.Caption = "ID";
            this.gridColumn23.FieldName = "id";
            this.gridColumn23.MinWidth = 10;
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 0;
            this.gridColumn23.Width = 50;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Pedido";
            this.gridColumn1.FieldName = "numero_do_pedido";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn10.AppearanceHeader.BorderColor = System.Drawing.Color.Transparent;
            this.gridColumn10.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.gridColumn10.AppearanceHeader.Options.UseBorderColor = true;
            this.gridColumn10.AppearanceHeader.Options.UseForeColor = true;
            this.gridColumn10.Caption = "Produto";
            this.gridColumn10.FieldName = "SKU";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Descrição";
            this.gridColumn14.FieldName = "nome_do_produto";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 4;
            this.gridColumn14.Width = 20;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "CNPJ";
            this.gridColumn2.FieldName = "CPF_CNPJ";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 5;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Comprador";
            this.gridColumn3.FieldName = "nome_do_comprador";
            this.gridColumn3.MinWidth = 10;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 6;
            this.gridColumn3.Width = 200;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Data";
            this.gridColumn4.FieldName = "data";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 70;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "E-Mail";
            this.gridColumn5.FieldName = "email";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 7;
            this.gridColumn5.Width = 200;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Telefone Entrega";
            this.gridColumn6.FieldName = "telefone_para_a_entrega";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 8;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.Caption = "CALTARIX Data Criação";
            this.gridColumn22.FieldName = "caltarix_data_criacao_pedido";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 10;
            this.gridColumn22.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "CALTARIX Nº Orçamento";
            this.gridColumn7.FieldName = "sebu_docu_numb";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 9;
            this.gridColumn7.Width = 100;
            // 
            // groupControl3
            // 
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.Controls.Add(this.caltarixPeriodo_Emissao);
            this.groupControl3.Location = new System.Drawing.Point(5, 5);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(239, 78);
            this.groupControl3.TabIndex = 29;
            this.groupControl3.Text = "Emissão";
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(5, 29);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(217, 43);
            this.caltarixPeriodo_Emissao.TabIndex = 0;
            // 
            // uscManutencao_Importacao_Pedido_Venda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Grid);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Importacao_Pedido_Venda";
            this.Size = new System.Drawing.Size(756, 418);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grid)).EndInit();
            this.xtraTabControl_Grid.ResumeLayout(false);
            this.xtraTabPage_Lista_Preco.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
