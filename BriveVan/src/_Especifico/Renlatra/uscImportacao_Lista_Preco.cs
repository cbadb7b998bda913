/*
 * A WinForms user control that imports a semicolon-separated price list into product records,
 * exports product lists to CSV, and lets the user edit manufacturer import factors and family
 * markups in place. On Load it subscribes to the filter menu's refresh event and calls
 * Atualizar_Grid, which fills the Products, Manufacturers and Families tab grids from stored
 * procedures. Carregar, called from outside, styles the grids and attaches the cell-edit handlers,
 * which save each change to the database at once. Criar_Ribbon adds import, two export and close
 * buttons to a ribbon page supplied by the caller. The import button fills sCaminho_Arquivo and
 * calls Importar_Arquivo, which writes row by row and then reloads the grids. The database name
 * reported by the connection chooses between two sets of procedures for both import and export.
 */
#pragma warning disable

#region usings

using BriveVan.Componentes.Util;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using System.IO;

#endregion usings

namespace BriveVan._Especifico.Renlatra
{
    [ToolboxItem(false)]
    public class uscImportacao_Lista_Preco : UserControl
    {
        #region Variaveis
        /// <summary>
        /// Filter menu container docked at the top. Its internal panel holds the group with the two
        /// import check boxes, and its refresh and clear events are subscribed on Load.
        /// </summary>
        private CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Produto;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produto;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Options toolbar for the grids. Inicializar_Componentes ties it to gridView_Produto only,
        /// so its column, export and print buttons act on the Products grid whichever tab is
        /// showing.
        /// </summary>
        private CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Open-file dialog shared by both file-picking handlers. Each handler sets its filter,
        /// title and starting directory again before showing it.
        /// </summary>
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Starts checked, because the designer sets its EditValue to true. With it checked, the
        /// import sends each row's cost as the product's net price.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Net_Price;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Descricao;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Produtos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Fabricante;
        private DevExpress.XtraGrid.GridControl gridControl_Fabricante;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fabricante;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Familias;
        private DevExpress.XtraGrid.GridControl gridControl_Familia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Familia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        /// <summary>
        /// Set by Carregar after its first call and never reset. It keeps Inicializar_Componentes
        /// from running twice.
        /// </summary>
        private bool myCarregado = false;
        private string sCaminho_Pasta = string.Empty;
        /// <summary>
        /// Path of the CSV chosen most recently in either open-file dialog. It is empty until a
        /// file is picked, and it keeps its value across imports.
        /// </summary>
        private string sCaminho_Arquivo = string.Empty;
        /// <summary>
        /// Designer container. InitializeComponent creates xtraOpenFileDialog1 with it, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Sub Novo"
        /// <summary>
        /// Only builds the controls. No data is loaded until the Load event fires.
        /// </summary>
        public uscImportacao_Lista_Preco()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The filter menu events are wired on Load, and the first grid load also happens here.
        /// Editing options and save handlers are set separately by Carregar.
        /// </summary>
        private void uscManutencao_OS_Interna_Load(object sender, EventArgs e)
        {
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid;
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros;
            // The first load does not wait for Carregar. The grids get data here whether or not
            // their styling and edit handlers have been set up yet.
            Atualizar_Grid();
        }

        /// <summary>
        /// Clearing the filters has no effect on this control. The handler does nothing, and none
        /// of the three load procedures takes a filter parameter.
        /// </summary>
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// The menu's refresh action reloads all three tabs, not only the one in view.
        /// </summary>
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }

        /// <summary>
        /// Runs once, through Carregar. It points the options toolbar at the Products grid, gives
        /// all three views the same display settings, and then makes one numeric column editable in
        /// each of the Manufacturers and Families views, attaching that view's save handler.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Only one view can be controlled, so the Manufacturers and Families grids get none of
            // the toolbar's buttons.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Produto;

            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // A single attributes object is built here and passed to all three views below, so a
            // change to it alters every tab.
            var pAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Produto, pAtributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Fabricante, pAtributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Familia, pAtributos);

            // The editable field listed here must match the FieldName that
            // GridView_Fabricante_CellValueChanged checks. If the two differ, edits are either
            // blocked or never saved.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Fabricante, new string[] { "fact_joke_numeric_01"});
            gridView_Fabricante.CellValueChanged += GridView_Fabricante_CellValueChanged;
            // Same arrangement for families: only the markup column is editable, and its handler
            // saves it.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Familia, new string[] { "fal3_joke_numeric_02" });
            gridView_Familia.CellValueChanged += GridView_Familia_CellValueChanged;
        }

        /// <summary>
        /// Saves a family markup as soon as the cell value changes, with one stored procedure call
        /// per edit; there is no separate save step. Only fal3_joke_numeric_02 is editable in this
        /// view, as set in Inicializar_Componentes.
        /// </summary>
        private void GridView_Familia_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gridView_Familia == null) return;
            // An emptied cell is not saved, so the stored value stays as it was until the grid is
            // refreshed.
            if (e.Value.ToString() == string.Empty) return;


            // Changes to any other column of the family view are ignored and never sent.
            if (e.Column.FieldName=="fal3_joke_numeric_02")
            {
                // The row is identified by fal3_pkey, which is a hidden column in the family grid.
                string sIdReg = gridView_Familia.GetRowCellValue(e.RowHandle, "fal3_pkey").ToString();
                // Parsed with the current culture. A value that does not convert throws here,
                // before any connection is opened.
                decimal dFator = Convert.ToDecimal(e.Value.ToString());

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Example: typing 12,5 under a Brazilian culture gives dFator 12.5. That value is
                // sent with the row's fal3_pkey as a Char parameter and the markup as a Decimal.
                Stored_Procedure objStored = new Stored_Procedure("sp_Renlatra_uscImportacao_Lista_Preco_Mkp_Familial_03");
                objStored.Adicionar_Parametro("@fal3_pkey", SqlDbType.Char, sIdReg, false);
                objStored.Adicionar_Parametro("@fal3_joke_numeric_02", SqlDbType.Decimal , dFator, false);
                /* Processar */
                objConexao.CommandTimeout = 240;
                objConexao.Executar_Stored_Procedure(objStored);
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Saves a manufacturer import factor immediately on each cell edit, in the same way as the
        /// family markup handler.
        /// </summary>
        private void GridView_Fabricante_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gridView_Fabricante == null) return;
            if (e.Value.ToString() == string.Empty) return;


            // Only the import factor column is saved. A change to any other column returns without
            // touching the database.
            if (e.Column.FieldName=="fact_joke_numeric_01")
            {
                // Reads fact_pkey from the row data. The only ID column in this grid is bound to
                // prod_pkey, so fact_pkey must come from the data source returned by the load
                // procedure.
                string sIdReg = gridView_Fabricante.GetRowCellValue(e.RowHandle, "fact_pkey").ToString();
                // Parsed with the current culture, as in the family handler. Text that does not
                // convert throws before the connection is created.
                decimal dFator = Convert.ToDecimal(e.Value.ToString());

                // A new connection is opened for every edit and closed right after the single
                // procedure call.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored = new Stored_Procedure("sp_Renlatra_uscImportacao_Lista_Preco_Fator_Fabricante");
                objStored.Adicionar_Parametro("@fact_pkey", SqlDbType.Char, sIdReg, false);
                objStored.Adicionar_Parametro("@fact_joke_numeric_01", SqlDbType.Decimal , dFator, false);
                /* Processar */
                objConexao.CommandTimeout = 240;
                objConexao.Executar_Stored_Procedure(objStored);
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Only records the chosen path; nothing is imported from here. The import itself runs from
        /// the ribbon button handler.
        /// </summary>
        private void SimpleButton_Busca_Arquivo_Click(object sender, EventArgs e)
        {
            // Same dialog settings as the ribbon import handler, so both pickers offer only .CSV
            // files.
            xtraOpenFileDialog1.Filter = "Arquivo CSV|*.CSV";
            xtraOpenFileDialog1.FilterIndex = 1;
            xtraOpenFileDialog1.InitialDirectory = Application.ExecutablePath;
            xtraOpenFileDialog1.Title = "Abrir CSV";
            xtraOpenFileDialog1.CheckFileExists = false;
            // Cancelling leaves sCaminho_Arquivo as it was, including a path chosen earlier.
            if (xtraOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sCaminho_Arquivo = xtraOpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Reads the selected CSV line by line and pushes each product's net price and/or
        /// description to the database. Which of the two is sent depends on the two check boxes,
        /// and either can be sent alone. Rows are separated by ';', and only columns 0, 2, 3 and 7
        /// feed the updates. Column 0 is the product key, 2 the description, 3 the cost, and 7 is
        /// read into sMarca.
        /// </summary>
        private void Importar_Arquivo()
        {
            string sProduto = string.Empty;
            string sCodigo = string.Empty;
            string sDescProduto = string.Empty;
            string sMarca = string.Empty;
            // Declared outside the loop, but each counted row assigns it before use, because a row
            // whose cost fails to parse is skipped.
            decimal dCusto = 0;

            string fline = ""; // string que vai receber cada linha do arquivo
            string[] alinha = null; // array que vai receber os valores da linha tratada pelo split

            // Answering No leaves the database and grids untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Importação?") == DialogResult.No) return;

            System.IO.StreamReader streamReaderFile;

            int x = 0;

            // This first open and close is only a probe. If the file cannot be opened, for example
            // because it is locked by another program, the user gets a message and the import
            // stops before the busy indicator starts and before any row is written.
            try
            {
                // The probe reads only the first line. An empty file passes it, the main loop then
                // finds no rows, x stays 0, and the user sees the "Nenhum registro localizado!"
                // warning.
                streamReaderFile = new System.IO.StreamReader(sCaminho_Arquivo, Encoding.UTF8, true);
                streamReaderFile.ReadLine();
                streamReaderFile.Close();
            }
            catch (Exception)
            {
                Util.Mensagem.Exibir_Informacao("Não é possivel Seguir, Verifique se o arquivo não ficou aberto!");
                return;
            }

            // The busy indicator is started only after the probe succeeds, so the early return
            // above never leaves it running.
            Util.Trabalho.Iniciar(true);

            // The file is opened again for the real pass. As in the probe, a byte order mark, if
            // present, decides the encoding; otherwise the file is read as UTF-8.
            streamReaderFile = new System.IO.StreamReader(sCaminho_Arquivo, Encoding.UTF8, true);

            // ReadLine returns null at end of file, which ends the loop. Each line is handled on
            // its own, so a quoted value that spans lines is not supported.
            while ((fline = streamReaderFile.ReadLine()) != null) // faz um laço até a ultima linha do aquivo
            {
                alinha = fline.Split(';'); // tratar a linha pelo ponto e virgula
                // Lines whose first cell is blank are skipped entirely, so trailing empty lines
                // and separator-only lines are not counted.
                if (alinha[0].ToString().Trim()!=string.Empty)
                {
                    // The header row is recognised by the literal text "Produto" in the first
                    // cell, compared after trimming and with exact case. A header spelled
                    // differently would be treated as data.
                    if (alinha[0].ToString().Trim()!="Produto")
                    {
                       // Rows with fewer than four cells are skipped silently and not counted. For
                       // example, 123;ABC;Caixa has only three, so there is no cost cell to read.
                       if (alinha.Length < 4) continue;
                       sProduto = alinha[0].ToString().Trim();
                       // Column 1 is read and trimmed here but is not passed to any procedure
                       // below.
                       sCodigo = alinha[1].ToString().Trim();
                       // Quotes are trimmed only at the ends. A description containing ';' inside
                       // quotes would already have been split across columns by the plain Split
                       // above.
                       sDescProduto = alinha[2].ToString().Trim(new char[] { '"' });
                       // Column 7 is optional. A row with seven or fewer cells leaves sMarca empty
                       // instead of failing.
                       sMarca = alinha.Length > 7 ? alinha[7].ToString().Trim(new char[] { '"' }) : string.Empty;

                       // The cost is parsed with the current culture after removing the "R$"
                       // prefix, with or without a trailing space. For example, "R$ 1.234,56"
                       // becomes 1234.56 under a Brazilian culture. A row whose cost does not
                       // parse is skipped silently: neither the price nor the description is
                       // updated, and the row is not counted in x.
                       try
                       {
                        dCusto = Convert.ToDecimal(alinha[3].ToString().Replace("R$ ", "").Replace("R$", "").Trim());
                        }
                       catch (Exception)
                        {
                           continue;
                        }

                        // A new connection is opened for every data row and closed at the end of
                        // that row.
                        ConexaoSqlClient myConexaoSA = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        // The server's database name decides which set of stored procedures runs.
                        // "TORSAFEN" uses the TorsaFen procedures and any other name uses the
                        // Renlatra ones. Both branches send the same parameters.
                        if (myConexaoSA.Pegar_Nome_Banco_Dados_Servidor() == "TORSAFEN")
                        {
                            // With both boxes unchecked, no procedure runs, but the row is still
                            // counted below and the success message still appears.
                            if (checkEdit_Net_Price.Checked)
                            {
                                // The price procedure takes the product key as Char and the parsed
                                // cost as Decimal. When both boxes are checked, the price update
                                // runs before the description update on the same connection.
                                Stored_Procedure objStored = new Stored_Procedure("sp_TorsaFen_UcsImportacao_Lista_Preco_Update");
                                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto, false);
                                objStored.Adicionar_Parametro("@prod_cust_exte", SqlDbType.Decimal, dCusto, false);
                                /* Processar */
                                myConexaoSA.CommandTimeout = 240;
                                myConexaoSA.Executar_Stored_Procedure(objStored);
                            }
                            /* Atualiza Descrição na Tabela Produtos */
                            if (checkEdit_Descricao.Checked)
                            {
                                // The description is sent trimmed of spaces, after the surrounding
                                // quotes were removed when the cell was read.
                                Stored_Procedure objStored = new Stored_Procedure("sp_TorsaFen_UcsImportacao_Descricao_Update");
                                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto, false);
                                objStored.Adicionar_Parametro("@prod_desc", SqlDbType.VarChar, sDescProduto.Trim(), false);
                                /* Processar */
                                myConexaoSA.CommandTimeout = 240;
                                myConexaoSA.Executar_Stored_Procedure(objStored);
                            }
                        }
                        else
                        {
                            if (checkEdit_Net_Price.Checked)
                            {
                                // Same parameters as the TORSAFEN branch; only the procedure name
                                // differs.
                                Stored_Procedure objStored = new Stored_Procedure("sp_Renlatra_UcsImportacao_Lista_Preco_Update");
                                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto, false);
                                objStored.Adicionar_Parametro("@prod_cust_exte", SqlDbType.Decimal, dCusto, false);
                                /* Processar */
                                myConexaoSA.CommandTimeout = 240;
                                myConexaoSA.Executar_Stored_Procedure(objStored);
                            }
                            /* Atualiza Descrição na Tabela Produtos */
                            if (checkEdit_Descricao.Checked)
                            {
                                Stored_Procedure objStored = new Stored_Procedure("sp_Renlatra_UcsImportacao_Descricao_Update");
                                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto, false);
                                objStored.Adicionar_Parametro("@prod_desc", SqlDbType.VarChar, sDescProduto.Trim(), false);
                                /* Processar */
                                myConexaoSA.CommandTimeout = 240;
                                myConexaoSA.Executar_Stored_Procedure(objStored);
                            }
                        }
                      
                        // Closed once per row, after whichever of the two procedures ran.
                        myConexaoSA.Fechar();
                        // x counts rows that reached the database step, not rows the procedures
                        // actually changed. It drives the choice between the success message and
                        // "Nenhum registro localizado!".
                        x++;
                    }
                }
            }
            // The busy indicator is stopped before the result message is shown, and the reader is
            // closed only after the message is dismissed.
            Util.Trabalho.Descansar();
            // Example: a file holding only the "Produto" header row, or only rows with unparsable
            // costs, leaves x at 0 and shows the warning instead of the success message.
            if (x>0) Util.Mensagem.Exibir_Informacao("Arquivo importado com sucesso!"); else Util.Mensagem.Exibir_Aviso("Nenhum registro localizado!");
            streamReaderFile.Close();
            // The grids are reloaded so the Products tab shows the imported prices.
            Atualizar_Grid();
        }

        #endregion

        #region "Sub Carregar"
        /// <summary>
        /// Runs Inicializar_Componentes only on the first call, so the CellValueChanged handlers
        /// are never attached twice. Attaching them twice would save each edit twice.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;
        }

        /// <summary>
        /// Reloads all three tabs, in order, over one shared connection. Each grid takes the first
        /// table returned by its procedure.
        /// </summary>
        private void Atualizar_Grid()
        {
            // The busy indicator covers all three loads and is stopped only after the connection
            // is closed.
            Util.Trabalho.Iniciar(true);

            // One connection serves the three procedure calls in sequence and is closed once at
            // the end.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored = new Stored_Procedure("sp_Renlatra_UcsImportacao_Lista_Preco_Carregar");
            objConexao.Carregar_Stored_Procedure(objStored);
            // Each assignment replaces the grid's previous DataTable, so values shown earlier are
            // discarded in favour of what the procedure returns now.
            gridControl_Produto.DataSource = objStored.Retorno_DataSet.Tables[0];

            objStored = new Stored_Procedure("sp_Renlatra_UcsImportacao_Fabricante_Carregar");
            objConexao.Carregar_Stored_Procedure(objStored);
            // The Manufacturers table must include fact_pkey for the factor handler to find the
            // row key, even though no column is bound to it.
            gridControl_Fabricante.DataSource = objStored.Retorno_DataSet.Tables[0];

            objStored = new Stored_Procedure("sp_Renlatra_UcsImportacao_Familia_Carregar");
            objConexao.Carregar_Stored_Procedure(objStored);
            // The Families table supplies fal3_pkey to the hidden ID column that the markup
            // handler reads.
            gridControl_Familia.DataSource = objStored.Retorno_DataSet.Tables[0];


            objConexao.Fechar();
            objConexao = null;

            Util.Trabalho.Descansar();
        }

        #endregion "Sub Carregar"

        #region "Sub Ribbon"

        /// <summary>
        /// Called from outside with the ribbon page to fill. It creates a Principal group with the
        /// import button and the two export buttons, and a Fechar group with the close button.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##";
            // The import button opens the file dialog and then runs Importar_Arquivo. See
            // ObjBotao_Importar_ItemClick.
            DevExpress.XtraBars.BarButtonItem objBotao_Importar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Importar CSV", "barButtonItem_Importar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            objBotao_Importar.ItemClick += ObjBotao_Importar_ItemClick;
            // The two export buttons differ only in the flag and suffix that their handlers pass
            // to Exportacao_CSV.
            DevExpress.XtraBars.BarButtonItem objBotao_Exportacao_Nacional = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Exporta CSV Produto Nacional", "barButtonItem_Exportacao", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            objBotao_Exportacao_Nacional.ItemClick += ObjBotao_Exportacao_Nacional_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Exportacao_Importado = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Exporta CSV Produto Importado", "barButtonItem_Exportacao", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            objBotao_Exportacao_Importado.ItemClick += ObjBotao_Exportacao_Importado_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // Closes the whole parent form, not just this control.
            objBotao_Fechar.ItemClick += ((object e, DevExpress.XtraBars.ItemClickEventArgs s) => { ParentForm.Close(); });
        }

        /// <summary>
        /// Flag 0 with suffix Nacional writes Produtos_NetPrice_Nacional.csv.
        /// </summary>
        private void ObjBotao_Exportacao_Nacional_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Exportacao_CSV(0, "Nacional");
        }

        /// <summary>
        /// Flag 1 with suffix Importado writes Produtos_NetPrice_Importado.csv.
        /// </summary>
        private void ObjBotao_Exportacao_Importado_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Exportacao_CSV(1, "Importado");
        }

        /// <summary>
        /// Writes the product list to Produtos_NetPrice_&lt;sufixo&gt;.csv in the chosen folder.
        /// The file is overwritten if it exists, and it has no header row. prod_importado is 0 for
        /// domestic and 1 for imported, and is passed as a bit parameter only on the TORSAFEN
        /// server. The other server's procedure receives no filter, so both buttons export the same
        /// rows there.
        /// </summary>
        private void Exportacao_CSV(int prod_importado, string sufixo)
        {
            // A new folder dialog is created on each export. Cancelling it writes no file and
            // opens no connection.
            DevExpress.XtraEditors.XtraFolderBrowserDialog objXtraFolderBrowserDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog();
            objXtraFolderBrowserDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;
            if (objXtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter myStreamWriter;
                // The file path is the selected folder, a backslash and the file name. For
                // example, D:\Lista with suffix Nacional gives
                // D:\Lista\Produtos_NetPrice_Nacional.csv. Encoding.UTF8 makes the writer emit a
                // byte order mark, which the importer's reader detects.
                myStreamWriter = new StreamWriter(objXtraFolderBrowserDialog.SelectedPath + "\\Produtos_NetPrice_"+ sufixo + ".csv", false, Encoding.UTF8);
                ConexaoSqlClient myConexaoSA = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored;
                // Same database-name test as the import. Only the TORSAFEN procedure receives the
                // domestic or imported flag.
                if (myConexaoSA.Pegar_Nome_Banco_Dados_Servidor() == "TORSAFEN")
                {
                    objStored = new Stored_Procedure("sp_TorsaFen_UcsImportacao_Lista_Preco_Carregar");
                    objStored.Adicionar_Parametro("@prod_importado", SqlDbType.Bit, prod_importado, false);
                }
                else
                {
                    objStored = new Stored_Procedure("sp_Renlatra_UcsImportacao_Lista_Preco_Carregar");
                }

                // The first table of the result is written out row by row with no header line.
                myConexaoSA.Carregar_Stored_Procedure(objStored);
                DataTable dt = objStored.Retorno_DataSet.Tables[0];

                /* Coloca Campos no CSV */
                foreach (DataRow row in dt.Rows)
                {
                        // Assumes the result has at least nine columns and writes exactly the
                        // first nine, joined by ';'. Values are not quoted, so a ';' inside a
                        // value shifts the columns for whoever reads the file.
                        myStreamWriter.WriteLine(row[0].ToString().Trim() + ";" + row[1].ToString().Trim() + ";" + row[2].ToString().Trim() + ";" + row[3].ToString().Trim() + ";" + row[4].ToString().Trim() + ";" + row[5].ToString().Trim() + ";" + row[6].ToString().Trim() + ";" + row[7].ToString().Trim() + ";" + row[8].ToString().Trim());


                }

                myStreamWriter.Flush();
                myStreamWriter.Close();

                // The success message is shown after the file is closed and before the connection
                // is closed.
                Util.Mensagem.Exibir_Aviso("Arquivo gerado com sucesso!");
                myConexaoSA.Fechar();
            }
        }

        /// <summary>
        /// If the dialog is cancelled, sCaminho_Arquivo keeps the path from an earlier selection,
        /// and the import runs on that file after confirmation. The warning appears only when no
        /// file has been chosen during this control's lifetime.
        /// </summary>
        private void ObjBotao_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same dialog settings as SimpleButton_Busca_Arquivo_Click, so both ways of
            // picking a file behave alike.
            xtraOpenFileDialog1.Filter = "Arquivo CSV|*.CSV";
            xtraOpenFileDialog1.FilterIndex = 1;
            xtraOpenFileDialog1.InitialDirectory = Application.ExecutablePath;
            xtraOpenFileDialog1.Title = "Abrir CSV";
            // CheckFileExists is off, so a typed name that does not exist is accepted here and is
            // caught only by the probe open in Importar_Arquivo.
            xtraOpenFileDialog1.CheckFileExists = false;
            // Only OK changes the stored path. Cancel falls through to the check below with the
            // previous value.
            if (xtraOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sCaminho_Arquivo = xtraOpenFileDialog1.FileName;
            }
            if (sCaminho_Arquivo == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum arquivo carregado!");
            }
            else 
            {
                // The confirmation question, the probe open and the row-by-row import all happen
                // inside this call.
                Importar_Arquivo();
            }

        }
        #endregion

        #region Codigo gerado pelo Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only xtraOpenFileDialog1. The child controls are disposed by
            // base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Net_Price = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Descricao = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl_Produto = new DevExpress.XtraGrid.GridControl();
            this.gridView_Produto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.xtraOpenFileDialog1 = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Produtos = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Fabricante = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Fabricante = new DevExpress.XtraGrid.GridControl();
            this.gridView_Fabricante = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage_Familias = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Familia = new DevExpress.XtraGrid.GridControl();
            this.gridView_Familia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Net_Price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_Produtos.SuspendLayout();
            this.xtraTabPage_Fabricante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fabricante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fabricante)).BeginInit();
            this.xtraTabPage_Familias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Familia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Familia)).BeginInit();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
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
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.checkEdit_Net_Price);
            this.groupControl1.Controls.Add(this.checkEdit_Descricao);
            this.groupControl1.Location = new System.Drawing.Point(1, 1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(272, 65);
            this.groupControl1.TabIndex = 176;
            this.groupControl1.Text = "Campos que deseja atualizar";
            // 
            // checkEdit_Net_Price
            // 
            this.checkEdit_Net_Price.EditValue = true;
            this.checkEdit_Net_Price.Location = new System.Drawing.Point(23, 24);
            this.checkEdit_Net_Price.Name = "checkEdit_Net_Price";
            this.checkEdit_Net_Price.Properties.Caption = "Net Price";
            this.checkEdit_Net_Price.Size = new System.Drawing.Size(75, 20);
            this.checkEdit_Net_Price.TabIndex = 174;
            // 
            // checkEdit_Descricao
            // 
            this.checkEdit_Descricao.Location = new System.Drawing.Point(110, 25);
            this.checkEdit_Descricao.Name = "checkEdit_Descricao";
            this.checkEdit_Descricao.Properties.Caption = "Descrição do Produto";
            this.checkEdit_Descricao.Size = new System.Drawing.Size(122, 20);
            this.checkEdit_Descricao.TabIndex = 175;
            // 
            // gridControl_Produto
            // 
            this.gridControl_Produto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Produto.MainView = this.gridView_Produto;
            this.gridControl_Produto.Name = "gridControl_Produto";
            this.gridControl_Produto.Size = new System.Drawing.Size(754, 261);
            this.gridControl_Produto.TabIndex = 3;
            this.gridControl_Produto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produto});
            // 
            // gridView_Produto
            // 
            this.gridView_Produto.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Produto.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Produto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn6,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView_Produto.GridControl = this.gridControl_Produto;
            this.gridView_Produto.Name = "gridView_Produto";
            this.gridView_Produto.OptionsView.ShowFooter = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "ID";
            this.gridColumn2.FieldName = "prod_pkey";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Produto";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "prod_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 54;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Net Price";
            this.gridColumn6.DisplayFormat.FormatString = "c";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "prod_cust_exte";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Familia 01";
            this.gridColumn14.FieldName = "fal1_desc";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 4;
            this.gridColumn14.Width = 100;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Familia 02";
            this.gridColumn15.FieldName = "fal2_desc";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 5;
            this.gridColumn15.Width = 100;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Familia 03";
            this.gridColumn16.FieldName = "fal3_desc";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 6;
            this.gridColumn16.Width = 100;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Fabricante";
            this.gridColumn17.FieldName = "fact_desc";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 7;
            this.gridColumn17.Width = 100;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 96);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(756, 36);
            this.panelControl1.TabIndex = 4;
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
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(35, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // xtraOpenFileDialog1
            // 
            this.xtraOpenFileDialog1.FileName = "xtraOpenFileDialog1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 132);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Produtos;
            this.xtraTabControl1.Size = new System.Drawing.Size(756, 286);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Produtos,
            this.xtraTabPage_Fabricante,
            this.xtraTabPage_Familias});
           // 
           // xtraTabPage_Produtos
           // 
           this.xtraTabPage_Produtos.Controls.Add(this.gridControl_Produto);
           this.xtraTabPage_Produtos.Name = "xtraTabPage_Produtos";
           this.xtraTabPage_Produtos.Size = new System.Drawing.Size(754, 261);
           this.xtraTabPage_Produtos.Text = "Produtos";
            // 
            // xtraTabPage_Fabricante
            // 
            this.xtraTabPage_Fabricante.Controls.Add(this.gridControl_Fabricante);
            this.xtraTabPage_Fabricante.Name = "xtraTabPage_Fabricante";
            this.xtraTabPage_Fabricante.Size = new System.Drawing.Size(754, 261);
            this.xtraTabPage_Fabricante.Text = "Fabricantes";
            // 
            // gridControl_Fabricante
            // 
            this.gridControl_Fabricante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Fabricante.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Fabricante.MainView = this.gridView_Fabricante;
            this.gridControl_Fabricante.Name = "gridControl_Fabricante";
            this.gridControl_Fabricante.Size = new System.Drawing.Size(754, 261);
            this.gridControl_Fabricante.TabIndex = 4;
            this.gridControl_Fabricante.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Fabricante});
            // 
            // gridView_Fabricante
            // 
            this.gridView_Fabricante.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Fabricante.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Fabricante.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn13,
            this.gridColumn8});
            this.gridView_Fabricante.GridControl = this.gridControl_Fabricante;
            this.gridView_Fabricante.Name = "gridView_Fabricante";
            this.gridView_Fabricante.OptionsView.ShowFooter = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "ID";
            this.gridColumn4.FieldName = "prod_pkey";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Código";
            this.gridColumn5.FieldName = "fact_code";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Descrição";
            this.gridColumn13.FieldName = "fact_desc";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 1;
            this.gridColumn13.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Fator Importação";
            this.gridColumn8.DisplayFormat.FormatString = "c";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "fact_joke_numeric_01";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 100;
            // 
            // xtraTabPage_Familias
            // 
            this.xtraTabPage_Familias.Controls.Add(this.gridControl_Familia);
            this.xtraTabPage_Familias.Name = "xtraTabPage_Familias";
            this.xtraTabPage_Familias.Size = new System.Drawing.Size(754, 261);
            this.xtraTabPage_Familias.Text = "Familias";
            // 
            // gridControl_Familia
            // 
            this.gridControl_Familia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Familia.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Familia.MainView = this.gridView_Familia;
            this.gridControl_Familia.Name = "gridControl_Familia";
            this.gridControl_Familia.Size = new System.Drawing.Size(754, 261);
            this.gridControl_Familia.TabIndex = 4;
            this.gridControl_Familia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                        this.gridView_Familia});
            
            // 
            // gridView_Familia
            // 
            this.gridView_Familia.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Familia.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Familia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn7});
            this.gridView_Familia.GridControl = this.gridControl_Familia;
            this.gridView_Familia.Name = "gridView_Familia";
            this.gridView_Familia.OptionsView.ShowFooter = true;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "ID";
            this.gridColumn9.FieldName = "fal3_pkey";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Familia Nível 01";
            this.gridColumn10.FieldName = "fal1_desc";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            this.gridColumn10.Width = 200;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Familia Nível 02";
            this.gridColumn11.FieldName = "fal2_desc";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 1;
            this.gridColumn11.Width = 200;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Familia Nível 03";
            this.gridColumn12.DisplayFormat.FormatString = "c";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "fal3_desc";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 2;
            this.gridColumn12.Width = 200;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Markup %";
            this.gridColumn7.FieldName = "fal3_joke_numeric_02";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 100;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Importado";
            this.gridColumn18.FieldName = "prod_importado";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 3;
            this.gridColumn18.Width = 100;
            // 
            // uscImportacao_Lista_Preco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscImportacao_Lista_Preco";
            this.Size = new System.Drawing.Size(756, 418);
            this.Load += new System.EventHandler(this.uscManutencao_OS_Interna_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Net_Price.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage_Produtos.ResumeLayout(false);
            this.xtraTabPage_Fabricante.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fabricante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fabricante)).EndInit();
            this.xtraTabPage_Familias.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Familia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Familia)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Código gerado pelo Designer
    }
}
