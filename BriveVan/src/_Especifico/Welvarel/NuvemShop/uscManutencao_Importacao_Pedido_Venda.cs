/*
 * Imports sales from a semicolon-separated CSV into the staging table
 * Welvarel_NuvemShop_Pedidos_Venda, shows the staged lines in a grid filtered by an issue period,
 * and turns pending lines into budget documents in Sell_Order_Budget and Sell_Order_Budget_Iten.
 * The host calls Carregar to prepare the grid and filter, and Criar_Ribbon to add the buttons that
 * start every other action. Selecting a file asks frmArquivo for a branch and a path, Importar_CVS
 * loads the lines, and Atualizar_Grid reloads the grid through a stored procedure.
 * Importar_Orcamento finds or creates each customer, writes one header per order and one item per
 * recognized SKU, then stamps each converted line. The column caltarix_data_criacao_pedido is the
 * state shared by these steps: it decides which lines the CSV reload may replace and which lines a
 * conversion still picks up.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraGrid.Views.Grid;
using System.IO;

namespace BriveVan._Especifico.Welvarel.NuvemShop
{
    public partial class uscManutencao_Importacao_Pedido_Venda : UserControl
    {
        #region MEMBROS

        /// <summary>
        /// Ribbon that owns the page passed to Criar_Ribbon; it is assigned there and nowhere else
        /// in this class.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Guards Carregar so that Inicializar_Componentes runs only on the first call.
        /// </summary>
        private bool myCarregado = false;

        private System.Data.DataSet Excel_DataSet = new System.Data.DataSet();
        /// <summary>
        /// Branch chosen in frmArquivo. Importar_CVS writes it into caltarix_site of every staged
        /// line, and the conversion routines copy that column into the header's site field.
        /// </summary>
        public string Filial_ID = "";
        /// <summary>
        /// Path of the CSV chosen in frmArquivo. Importar_CVS opens it twice, once for deletes and
        /// once for inserts, so the file must still exist and be unchanged between the two passes.
        /// </summary>
        public string Caminho_Arquivo = "";
        System.Globalization.CultureInfo BR = new System.Globalization.CultureInfo("BR");
        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// Wires the filter container's refresh and clear events and the grid's focus and selection
        /// events. No data is loaded here; the grid stays empty until the refresh event or one of
        /// the buttons calls Atualizar_Grid.
        /// </summary>
        public uscManutencao_Importacao_Pedido_Venda()
        {
            InitializeComponent();

            // Besides the import, select and delete buttons, this refresh event is the only path
            // that reloads the grid.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                this.Atualizar_Grid();
            };

            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                Limpar_Filtros();
            };

            this.gridView_Pedido_Venda.FocusedRowChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };

            this.gridView_Pedido_Venda.SelectionChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };

            // Custom row numbering: the handler replaces the indicator text, and the 50-pixel
            // width leaves room for several digits.
            gridView_Pedido_Venda.CustomDrawRowIndicator += GridView_Sintetico_CustomDrawRowIndicator;
            gridView_Pedido_Venda.IndicatorWidth = 50;
        }

        /// <summary>
        /// Shows the row handle, which is zero-based, so the first data row reads 0 and the tenth
        /// reads 9. Negative handles belong to non-data rows such as group rows, which keep their
        /// default indicator text.
        /// </summary>
        private void GridView_Sintetico_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
                e.Info.DisplayText = e.RowHandle.ToString();
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Resets the issue period to a rolling 30-day window ending now. Both ends carry the
        /// current time of day, so at 14:20 the range runs from 14:20 thirty days back to 14:20
        /// today, not from midnight to midnight.
        /// </summary>
        private void Limpar_Filtros()
        {
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }

        /// <summary>
        /// One-time setup called from Carregar: binds the options bar to the grid view, chooses
        /// which of its buttons appear, applies the view settings through the CALTARIX_Ajustar_UI
        /// extension, and replaces the design-time issue period with the default 30-day window.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The options bar acts on the view it is given here; until this line runs its
            // controlled view is the null set in the designer, so its buttons have nothing to act
            // on.
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Pedido_Venda;

            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // A read-only view with auto-filter row, group panel, footer and zebra rows. With
            // Editavel false the staged lines cannot be edited in the grid, so they change only
            // through the CSV import, the conversion and the delete button.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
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

            // The attributes are applied after the options bar is bound, and Limpar_Filtros then
            // sets the period, so the first refresh covers the last 30 days.
            this.gridView_Pedido_Venda.CALTARIX_Ajustar_UI(objAtributos);
            Limpar_Filtros();
        }

        /// <summary>
        /// Entry point for the host: prepares the control on the first call, and later calls change
        /// nothing. It loads no data; the grid remains empty until Atualizar_Grid runs.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                this.Inicializar_Componentes();

            this.myCarregado = true;
        }

        /// <summary>
        /// Reloads the grid from the stored procedure and passes the issue period only when the
        /// period control reports it as filled. The first result table becomes the data source as
        /// is, so a grid column shows data only when its FieldName, such as id, numero_do_pedido,
        /// SKU, CPF_CNPJ or sebu_docu_numb, matches a returned column name.
        /// </summary>
        private void Atualizar_Grid()
        {

            // Each refresh opens a fresh connection; Retorno_DataSet holds the procedure's result
            // once Carregar_Stored_Procedure has run.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("Welvarel_sp_uscManutencao_Importacao_Pedido_Venda_Carregar");

            // Both parameters are sent in every case; when no period is filled they go as DBNull
            // instead of being left out.
            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial, false);
                objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final, false);
            }
            else
            {
                objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
            }

            objConexao.Carregar_Stored_Procedure(objStored);

            // Only the first result table is used; any further tables the procedure returns are
            // ignored.
            this.gridControl_Pedido_Venda.DataSource = objStored.Retorno_DataSet.Tables[0];


            // The connection is closed once the table is loaded; the bound DataTable stays in
            // memory and needs no open connection to be shown.
            objConexao.Fechar();
            objConexao = null;
        }

        private void Gerenciar_Ribbon()
        {

        }

        /// <summary>
        /// Called by the host with the page this control should fill. Creates a Principal group
        /// with three buttons, which select a CSV, convert pending lines into budgets and delete an
        /// order's lines, and a Fechar group whose button closes the hosting form.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Principal =
                CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");

            objGrupo_Principal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Selecionar_Pedido_Venda = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(
                objGrupo_Principal,
                "Selecionar CSV de Orçamentos", "barButtonItem_Selecionar_Pedido_Venda",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Exportar_CSV,
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Exportar_CSV, null, true, false);
            // Opens frmArquivo and loads the chosen CSV into the staging table.
            objBotao_Selecionar_Pedido_Venda.ItemClick += ObjBotao_Selecionar_Pedido_Venda_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Importar_Orcamento = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(
                objGrupo_Principal,
                "Importar Orçamento", "barButtonItem_Importar_Orcamento",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar,
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar, null, true, false);
            // Converts pending staged lines into budgets through Importar_Orcamento.
            objBotao_Importar_Orcamento.ItemClick += ObjBotao_Importar_Orcamento_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Excluir_Pedido_Venda = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(
                objGrupo_Principal,
                "Excluir Orçamentos", "barButtonItem_Excluir_Pedido_Venda",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar,
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar, null, true, false);
            // Removes every staged line of the focused row's order.
            objBotao_Excluir_Pedido_Venda.ItemClick += ObjBotao_Excluir_Pedido_Venda_ItemClick;


            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar =
                CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");

            objGrupo_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar,
                "Fechar", "barButtonItem_Fechar",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM,
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            // Closes the whole parent form, not only this control, so the control must be hosted
            // in a form when this button is clicked.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Asks for confirmation, then converts and reloads while the busy indicator is on. The
        /// grid is refreshed before the indicator is released, so the closing message appears over
        /// data that already shows which lines got a creation date and a budget number.
        /// </summary>
        private void ObjBotao_Importar_Orcamento_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Inclusão dos Orçamentos?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            this.Importar_Orcamento();

            this.Atualizar_Grid();

            Util.Trabalho.Descansar();

            Util.Mensagem.Exibir_Aviso("Registros atualizado com sucesso! Registros que não puderam ser importados, verifique no grid");
        }

        /// <summary>
        /// Deletes from the staging table all lines that share the focused row's order number, not
        /// only the focused line, and whether or not they were converted. Documents already written
        /// to the budget or order tables are not touched here.
        /// </summary>
        private void ObjBotao_Excluir_Pedido_Venda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without a focused data row nothing happens: a negative handle means an empty grid or
            // a focused group row.
            if (gridView_Pedido_Venda.FocusedRowHandle < 0)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Exclusão do Orçamentos?") == DialogResult.No)
                return;

            // Marks the grid busy for the delete and refresh; it is released only after
            // Atualizar_Grid has rebound the data.
            this.gridControl_Pedido_Venda.CALTARIX_Trabalho_Iniciar();

            string Id = gridView_Pedido_Venda.GetFocusedRowCellValue("id").ToString();
            string Nr_Pedido = gridView_Pedido_Venda.GetFocusedRowCellValue("numero_do_pedido").ToString();

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The single delete runs inside a transaction that is committed right after it.
            objConexao.Transacao_Begin();
            // Single quotes in the order number are doubled before it enters the SQL text, so a
            // value 12'3 is sent as 12''3.
            string sql = "DELETE FROM Welvarel_NuvemShop_Pedidos_Venda WHERE numero_do_pedido = '" + Nr_Pedido.Replace("'", "''") + "'";
            objConexao.Executar_Sql(sql);

            objConexao.Transacao_Commit(false);

            // Rebinding after the commit makes the removed lines disappear from the grid.
            Atualizar_Grid();

            this.gridControl_Pedido_Venda.CALTARIX_Trabalho_Descansar();
            objConexao.Fechar();
        }

        /// <summary>
        /// Proceeds only when the dialog returns OK; a cancel leaves the staging table and the grid
        /// as they were. The branch and the path have to be copied into the fields before
        /// Importar_CVS runs, because it reads them from there.
        /// </summary>
        private void ObjBotao_Selecionar_Pedido_Venda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmArquivo frmArquivo = new frmArquivo();

            if (frmArquivo.ShowDialog() == DialogResult.OK)
            {
                this.Filial_ID = frmArquivo.Filial_ID;
                this.Caminho_Arquivo = frmArquivo.Caminho_Arquivo;
                Util.Trabalho.Iniciar(true);

                // Loads the file, then rebinds the grid so the new lines appear.
                this.Importar_CVS();
                this.Atualizar_Grid();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Loads the CSV into the staging table in two passes. The first pass only clears rows that
        /// will be replaced. The second pass inserts them. Rows that already produced an ERP
        /// document keep their caltarix_data_criacao_pedido, so re-importing the same file never touches
        /// them.
        /// </summary>
        private void Importar_CVS()
        {
            // One connection serves both passes and every duplicate check, and it is closed at the
            // end of the method.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            Encoding encoding;

            // First pass: only column 0, the order number, is used, so each line just clears its
            // order's pending rows. An order spread over three lines issues three identical
            // deletes; the second and third find nothing left to remove.
            using (var sr = new StreamReader(Caminho_Arquivo, Encoding.UTF8))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] arrStringCampos = line.Split(';');

                    // Skips lines with fewer than two fields, which covers blank lines, and the
                    // header line, recognized by the text E-mail in column 1.
                    if (arrStringCampos.Length < 2 || arrStringCampos[1].ToString().Trim() == "E-mail")
                        continue;

                    StringBuilder sbSql_Item = new StringBuilder();
                    sbSql_Item.Append("delete ");
                    sbSql_Item.Append("FROM Welvarel_NuvemShop_Pedidos_Venda ");
                    // For example, if order 500 had two lines and one was converted, only the
                    // other is deleted here; the converted one stays and is caught by Exite_Pedido
                    // in the second pass.
                    sbSql_Item.Append("WHERE numero_do_pedido = '" + arrStringCampos[0].ToString().Trim().Replace("'", "''") + "' and caltarix_data_criacao_pedido is null");

                    objConexao.Executar_Sql(sbSql_Item.ToString());
                }
            }


            // Second pass re-reads the file with ISO-8859-1 and inserts the lines. All deletes
            // must come first: if each line deleted and then inserted, the second line of an order
            // would delete the first line inserted moments earlier, since both match the same
            // order number with a null creation date.
            encoding = Encoding.GetEncoding("iso-8859-1");

            using (var sr = new StreamReader(Caminho_Arquivo, encoding))
            {
                // aux holds the trimmed order number of the line that started the current order,
                // and Linha a copy of that line's fields; together they let the following lines of
                // the same order borrow the order-level columns.
                string aux = string.Empty;
                string[] Linha = new string[1];

                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] arrStringCampos = line.Split(';');

                    if (arrStringCampos.Length < 2 || arrStringCampos[1].ToString().Trim() == "E-mail")
                        continue;

                    if (arrStringCampos[1] == null)
                        break;

                    // A change of order number starts a new order and copies this line's fields
                    // into Linha. Grouping depends on consecutive lines: if order 500 reappears
                    // after order 501, that line counts as a new first line and uses its own
                    // columns.
                    if (aux != arrStringCampos[0].ToString().Trim())
                    {
                        // Clone gives a separate array, so the saved fields stay as they were when
                        // later lines are split.
                        Linha = (string[])arrStringCampos.Clone();
                        aux = arrStringCampos[0].ToString().Trim();

                        SQLEdit objSQLEdit = new SQLEdit();

                        objSQLEdit.AddNew("Welvarel_NuvemShop_Pedidos_Venda");

                        // Each line must have at least 40 fields, indexes 0 to 39, or the indexing
                        // throws and ends the import while the first pass's deletes have already
                        // run.
                        objSQLEdit.Fd("numero_do_pedido", arrStringCampos[0].ToString().Trim(), SQLEdit.eSQLEdit_DataType.eString);
                        objSQLEdit.Fd("email", arrStringCampos[1].ToString());
                        // The order date is parsed with Convert.ToDateTime, which uses the current
                        // culture and throws on text it cannot read; unlike the money columns it
                        // has no fallback.
                        objSQLEdit.Fd("data", Convert.ToDateTime(arrStringCampos[2].ToString()), SQLEdit.eSQLEdit_DataType.eDate);
                        objSQLEdit.Fd("status_do_pedido", arrStringCampos[3].ToString());
                        objSQLEdit.Fd("status_do_pagamento", arrStringCampos[4].ToString());
                        objSQLEdit.Fd("status_do_envio", arrStringCampos[5].ToString());
                        objSQLEdit.Fd("moeda", arrStringCampos[6].ToString());
                        // Money and quantity columns turn dots into commas and then parse with
                        // pt-BR rules, where the comma is the decimal separator: 149.90 becomes
                        // 149,90 and is stored as 149.90. A value TryParse rejects is stored as 0.
                        decimal.TryParse(arrStringCampos[7].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal subtotal); objSQLEdit.Fd("subtotal", subtotal, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[8].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal desconto); objSQLEdit.Fd("desconto", desconto, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[9].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal valor_do_Frete); objSQLEdit.Fd("valor_do_Frete", valor_do_Frete, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[10].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal total); objSQLEdit.Fd("total", total, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objSQLEdit.Fd("nome_do_comprador", arrStringCampos[11].ToString());
                        objSQLEdit.Fd("CPF_CNPJ", arrStringCampos[12].ToString());
                        objSQLEdit.Fd("telefone", arrStringCampos[13].ToString());
                        objSQLEdit.Fd("nome_para_a_entrega", arrStringCampos[14].ToString());
                        objSQLEdit.Fd("telefone_para_a_entrega", arrStringCampos[15].ToString());
                        objSQLEdit.Fd("endereco", arrStringCampos[16].ToString());
                        objSQLEdit.Fd("numero", arrStringCampos[17].ToString());
                        objSQLEdit.Fd("complemento", arrStringCampos[18].ToString());
                        objSQLEdit.Fd("bairro", arrStringCampos[19].ToString());
                        objSQLEdit.Fd("cidade", arrStringCampos[20].ToString());
                        objSQLEdit.Fd("codigo_postal", arrStringCampos[21].ToString());
                        objSQLEdit.Fd("estado", arrStringCampos[22].ToString());
                        objSQLEdit.Fd("pais", arrStringCampos[23].ToString());
                        objSQLEdit.Fd("forma_de_entrega", arrStringCampos[24].ToString());
                        objSQLEdit.Fd("forma_de_Pagamento", arrStringCampos[25].ToString());
                        objSQLEdit.Fd("cupom_de_desconto", arrStringCampos[26].ToString());
                        objSQLEdit.Fd("anotacoes_do_comprador", arrStringCampos[27].ToString());
                        objSQLEdit.Fd("anotacoes_do_vendedor", arrStringCampos[28].ToString());
                        objSQLEdit.Fd("data_de_pagamento", arrStringCampos[29].ToString(), SQLEdit.eSQLEdit_DataType.eDate);
                        objSQLEdit.Fd("data_de_envio", arrStringCampos[30].ToString(), SQLEdit.eSQLEdit_DataType.eDate);
                        objSQLEdit.Fd("nome_do_produto", arrStringCampos[31].ToString());
                        decimal.TryParse(arrStringCampos[32].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal valor_do_produto); objSQLEdit.Fd("valor_do_produto", valor_do_produto, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[33].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal quantidade_comprada); objSQLEdit.Fd("quantidade_comprada", quantidade_comprada, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objSQLEdit.Fd("SKU", arrStringCampos[34].ToString().Trim());
                        objSQLEdit.Fd("canal", arrStringCampos[35].ToString());
                        objSQLEdit.Fd("codigo_de_rastreio_do_envio", arrStringCampos[36].ToString());
                        objSQLEdit.Fd("identificador_da_transação_no_meio_de_pagamento", arrStringCampos[37].ToString());
                        objSQLEdit.Fd("identificador_do_Pedido", arrStringCampos[38].ToString());
                        objSQLEdit.Fd("produto_fisico", arrStringCampos[39].ToString());
                        // Tags the line with the branch chosen in frmArquivo; the budget header
                        // later takes its site from this column.
                        objSQLEdit.Fd("caltarix_site", this.Filial_ID);
                        objSQLEdit.CreateSQL();


                        // Inserts only when no staged line already has this order number and SKU.
                        // After the first pass any match is either a converted line, which stays
                        // untouched, or an earlier line of the same file with the same SKU, so a
                        // repeated order-and-SKU pair is stored once.
                        if (!Exite_Pedido(objConexao, arrStringCampos[0].ToString().Trim(), arrStringCampos[34].ToString().Trim()))
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                    }
                    else
                    {
                        // Following line of the current order: customer, status, address, delivery
                        // and tracking columns come from Linha, the order's first line, while the
                        // order number, the four money columns, product name, price, quantity, SKU
                        // and the physical-product flag come from this line.
                        SQLEdit objSQLEdit = new SQLEdit();

                        objSQLEdit.AddNew("Welvarel_NuvemShop_Pedidos_Venda");

                        objSQLEdit.Fd("numero_do_pedido", arrStringCampos[0].ToString().Trim(), SQLEdit.eSQLEdit_DataType.eString);
                        objSQLEdit.Fd("email", Linha[1].ToString());
                        objSQLEdit.Fd("data", Convert.ToDateTime(Linha[2].ToString()), SQLEdit.eSQLEdit_DataType.eDate);
                        objSQLEdit.Fd("status_do_pedido", Linha[3].ToString());
                        objSQLEdit.Fd("status_do_pagamento", Linha[4].ToString());
                        objSQLEdit.Fd("status_do_envio", Linha[5].ToString());
                        objSQLEdit.Fd("moeda", Linha[6].ToString());
                        decimal.TryParse(arrStringCampos[7].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal subtotal); objSQLEdit.Fd("subtotal", subtotal, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[8].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal desconto); objSQLEdit.Fd("desconto", desconto, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[9].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal valor_do_Frete); objSQLEdit.Fd("valor_do_Frete", valor_do_Frete, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[10].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal total); objSQLEdit.Fd("total", total, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objSQLEdit.Fd("nome_do_comprador", Linha[11].ToString());
                        objSQLEdit.Fd("CPF_CNPJ", Linha[12].ToString());
                        objSQLEdit.Fd("telefone", Linha[13].ToString());
                        objSQLEdit.Fd("nome_para_a_entrega", Linha[14].ToString());
                        objSQLEdit.Fd("telefone_para_a_entrega", Linha[15].ToString());
                        objSQLEdit.Fd("endereco", Linha[16].ToString());
                        objSQLEdit.Fd("numero", Linha[17].ToString());
                        objSQLEdit.Fd("complemento", Linha[18].ToString());
                        objSQLEdit.Fd("bairro", Linha[19].ToString());
                        objSQLEdit.Fd("cidade", Linha[20].ToString());
                        objSQLEdit.Fd("codigo_postal", Linha[21].ToString());
                        objSQLEdit.Fd("estado", Linha[22].ToString());
                        objSQLEdit.Fd("pais", Linha[23].ToString());
                        objSQLEdit.Fd("forma_de_entrega", Linha[24].ToString());
                        objSQLEdit.Fd("forma_de_Pagamento", Linha[25].ToString());
                        objSQLEdit.Fd("cupom_de_desconto", Linha[26].ToString());
                        objSQLEdit.Fd("anotacoes_do_comprador", Linha[27].ToString());
                        objSQLEdit.Fd("anotacoes_do_vendedor", Linha[28].ToString());
                        objSQLEdit.Fd("data_de_pagamento", Linha[29].ToString(), SQLEdit.eSQLEdit_DataType.eDate);
                        objSQLEdit.Fd("data_de_envio", Linha[30].ToString(), SQLEdit.eSQLEdit_DataType.eDate);
                        objSQLEdit.Fd("nome_do_produto", arrStringCampos[31].ToString());
                        decimal.TryParse(arrStringCampos[32].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal valor_do_produto); objSQLEdit.Fd("valor_do_produto", valor_do_produto, SQLEdit.eSQLEdit_DataType.eDecimal);
                        decimal.TryParse(arrStringCampos[33].ToString().Replace(".", ","), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("pt-BR"), out decimal quantidade_comprada); objSQLEdit.Fd("quantidade_comprada", quantidade_comprada, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objSQLEdit.Fd("SKU", arrStringCampos[34].ToString().Trim());
                        objSQLEdit.Fd("canal", Linha[35].ToString());
                        objSQLEdit.Fd("codigo_de_rastreio_do_envio", Linha[36].ToString());
                        objSQLEdit.Fd("identificador_da_transação_no_meio_de_pagamento", Linha[37].ToString());
                        objSQLEdit.Fd("identificador_do_Pedido", Linha[38].ToString());
                        objSQLEdit.Fd("produto_fisico", arrStringCampos[39].ToString());
                        objSQLEdit.Fd("caltarix_site", this.Filial_ID);
                        objSQLEdit.CreateSQL();

                        // Same duplicate check as for a first line, keyed on the trimmed order
                        // number and SKU.
                        if (!Exite_Pedido(objConexao, arrStringCampos[0].ToString().Trim(), arrStringCampos[34].ToString().Trim()))
                            objConexao.Executar_Sql(objSQLEdit.SQL);
                    }
                }
            }


            objConexao.Fechar();
        }

        /// <summary>
        /// Returns true when the staging table already holds a line with this order number and SKU,
        /// in any conversion state. It counts instead of reading rows, and quotes are doubled in
        /// both values. For order 500 and SKU A-1 with one stored row the count is 1, so the caller
        /// skips the insert.
        /// </summary>
        private bool Exite_Pedido(CALTARIX.ConexaoSqlClient objConexao, string Numero_Pedido, string Sku)
        {
            System.Data.DataSet Dados = new System.Data.DataSet();

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(String.Format("SELECT count(0) as qtd "));
            sbSql.Append(String.Format("FROM Welvarel_NuvemShop_Pedidos_Venda WHERE numero_do_pedido='{0}' and sku='{1}'", Numero_Pedido.Replace("'", "''"), Sku.Replace("'", "''")));

            Dados = objConexao.Carregar_DataSet(sbSql.ToString());
            // A count query returns one row in every case, so row 0 exists and holds 0 when
            // nothing matches.
            return Convert.ToInt32(Dados.Tables[0].Rows[0]["qtd"]) > 0;
        }

        /// <summary>
        /// Converts staged lines whose caltarix_selo_fkey is null into sales orders in Sell_Order
        /// and Sell_Order_Iten and reserves stock for each item; it is called from
        /// ObjBotao_Importar_Pedido_Venda_ItemClick. Customer lookup, address choice and numbering
        /// follow the same steps as in Importar_Orcamento.
        /// </summary>
        private void Importar_Pedidos_Venda()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = new DataSet();
            StringBuilder sbSql = new StringBuilder();

            // The distinct yields one row per order only when every selected order-level column
            // agrees across its lines; subtotal, discount, freight and total come straight from
            // the table here, so lines of one order that differ in them yield separate rows and
            // separate headers.
            sbSql.Append(String.Format("SELECT distinct "));
            sbSql.Append(String.Format("numero_do_pedido,email,data,status_do_pedido,status_do_pagamento,status_do_envio,moeda, "));
            sbSql.Append(String.Format("subtotal,desconto,valor_do_Frete,total,nome_do_comprador,CPF_CNPJ,telefone,nome_para_a_entrega, "));
            sbSql.Append(String.Format("telefone_para_a_entrega,endereco,numero,complemento,bairro,cidade,codigo_postal,estado, "));
            sbSql.Append(String.Format("pais,forma_de_entrega,forma_de_Pagamento,cupom_de_desconto,anotacoes_do_comprador,anotacoes_do_vendedor, "));
            sbSql.Append(String.Format("data_de_pagamento,data_de_envio,canal,codigo_de_rastreio_do_envio,identificador_da_transação_no_meio_de_pagamento, "));
            sbSql.Append(String.Format("identificador_do_Pedido,caltarix_selo_fkey,caltarix_site "));
            sbSql.Append(String.Format("FROM Welvarel_NuvemShop_Pedidos_Venda WHERE caltarix_selo_fkey is null ORDER BY numero_do_pedido desc "));

            objDataSet = objConexao.Carregar_DataSet(sbSql.ToString());

            // Each distinct row stands for one order: the header takes its fields from this row,
            // and the items come from a second query by order number.
            foreach (DataRow row in objDataSet.Tables[0].Rows)
            {
                // A user with a fixed ID and a session with ID 0 are built for each order and
                // passed to the customer, seller, product, item and warehouse objects.
                clsUsuario objUsuario = new clsUsuario();
                objUsuario.ID = "0100100001";

                clsSessao objSessao = new clsSessao(objUsuario, objConexao);
                objSessao.ID = "0";

                clsCliente objCliente = new clsCliente(objSessao, objConexao);
                objCliente.CNPJ = row["CPF_CNPJ"].ToString();

                // Finds the customer by the CPF_CNPJ text as stored; when none exists one is
                // created from this row and looked up again by the same value, so objCliente
                // carries the new customer's ID.
                if (!objCliente.Carregar_Por_CPF_CNPJ())
                {
                    Monta_Salva_Cliente(row, objConexao);
                    objCliente.Carregar_Por_CPF_CNPJ();
                }

                // This GUID is the header key, the foreign key of every item and the value stamped
                // back on the staged lines.
                string sell_Order_ID = System.Guid.NewGuid().ToString();
                #region SELL ORDER
                SQLEdit objEdit_Sell_Order = new SQLEdit();

                objEdit_Sell_Order.AddNew("Sell_Order");

                objEdit_Sell_Order.Fd("selo_pkey", sell_Order_ID, SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_ente", "01", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_site", row["caltarix_site"].ToString(), SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_regi_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.eDate);
                objEdit_Sell_Order.Fd("selo_moty_fkey", "010001", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_disc_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                // Header value, discount and freight are the total, desconto and valor_do_frete of
                // the distinct row, passed as text with the decimal type.
                objEdit_Sell_Order.Fd("selo_valu", row["total"].ToString(), SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_ipi_valo", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_cust_fkey", objCliente.ID, SQLEdit.eSQLEdit_DataType.eString);

                // Tipo do endereço de entrega
                if (objCliente.Endereco_Entrega.Logradouro != "" || objCliente.Endereco_Entrega.Cidade != null)
                {
                    // The delivery address is used when it has a street or a city object,
                    // otherwise the commercial one. City, state and country are written only when
                    // the chosen address has a city, so without one those three header fields stay
                    // unset.
                    objEdit_Sell_Order.Fd("selo_cust_deli_adrr", objCliente.Endereco_Entrega.Logradouro, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_numb", objCliente.Endereco_Entrega.Numero, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_comp", objCliente.Endereco_Entrega.Complemento, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_zip", objCliente.Endereco_Entrega.CEP, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_neib", objCliente.Endereco_Entrega.Bairro, SQLEdit.eSQLEdit_DataType.eString);
                    if (objCliente.Endereco_Entrega.Cidade != null)
                    {
                        objEdit_Sell_Order.Fd("selo_cust_deli_city", objCliente.Endereco_Entrega.Cidade.Nome, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("selo_cust_deli_stat", objCliente.Endereco_Entrega.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("selo_cust_deli_coun", objCliente.Endereco_Entrega.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.eString);
                    }
                }
                else
                {
                    objEdit_Sell_Order.Fd("selo_cust_deli_adrr", objCliente.Endereco_Comercial.Logradouro, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_numb", objCliente.Endereco_Comercial.Numero, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_comp", objCliente.Endereco_Comercial.Complemento, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_zip", objCliente.Endereco_Comercial.CEP, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("selo_cust_deli_neib", objCliente.Endereco_Comercial.Bairro, SQLEdit.eSQLEdit_DataType.eString);

                    if (objCliente.Endereco_Comercial.Cidade != null)
                    {
                        objEdit_Sell_Order.Fd("selo_cust_deli_city", objCliente.Endereco_Comercial.Cidade.Nome, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("selo_cust_deli_stat", objCliente.Endereco_Comercial.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("selo_cust_deli_coun", objCliente.Endereco_Comercial.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.eString);
                    }
                }

                // The seller is always the fixed ID here, unlike Importar_Orcamento, which prefers
                // the customer's first seller.
                clsVendedor objVendedor = new clsVendedor(objSessao, objConexao);

                objVendedor.ID = "010010000001";

                objEdit_Sell_Order.Fd("selo_sell_fkey", objVendedor.ID);
                objEdit_Sell_Order.Fd("selo_sell_efet_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_seri", 1, SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_sepa", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("selo_tall_reca", 1, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("selo_cust_retira", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("selo_desp_acce", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_disc_valo", row["desconto"].ToString(), SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_fina_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_print_icms_incluso", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("selo_print_ipi_incluso", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("selo_cust_comissao_base_perc", 0, SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_carr_valo", row["valor_do_frete"].ToString(), SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_carr_valo_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_carr_stat", "SP", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_desp_acce_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_jo01", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("selo_cust_comissao_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.eString);

                // A forma de financiamento não é mais utilizada,
                // pois essa informação foi transferida para o vendedor
                // que possui comissões, desta forma o campo deve ser
                // populado como finaciameto a vista
                objEdit_Sell_Order.Fd("selo_tipo_fechamento", 5, SQLEdit.eSQLEdit_DataType.eDecimal);

                // selo_sell_1_comissao
                objEdit_Sell_Order.Fd("selo_sell_1_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                // selo_sell_2_comissao
                objEdit_Sell_Order.Fd("selo_sell_2_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                // selo_sell_3_comissao
                objEdit_Sell_Order.Fd("selo_sell_3_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                // selo_sell_4_comissao
                objEdit_Sell_Order.Fd("selo_sell_4_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                objEdit_Sell_Order.Fd("selo_cafl_fkey", "010010001");
                objEdit_Sell_Order.Fd("selo_tall_fkey", "010001");
                objEdit_Sell_Order.Fd("selo_acco_fkey", "01001001");
                objEdit_Sell_Order.Fd("selo_mofi_fkey", "010001");
                objEdit_Sell_Order.Fd("selo_carr_paid", "D", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_carr_fkey", "010002", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("selo_cana_fkey ", "001", SQLEdit.eSQLEdit_DataType.eString);
                // The number comes from Pegar_Proximo_Pedido, computed from the highest numeric
                // selo_docu_numb just before this insert, so orders created in one run get
                // consecutive numbers.
                objEdit_Sell_Order.Fd("selo_docu_numb", Pegar_Proximo_Pedido(objConexao), SQLEdit.eSQLEdit_DataType.eString);

                objEdit_Sell_Order.CreateSQL();
                objConexao.Executar_Sql(objEdit_Sell_Order.SQL);
                #endregion

                DataSet objDataSetItem = new DataSet();



                #region SELL ORDER ITEM
                StringBuilder sbSql_Item = new StringBuilder();

                // This query takes every staged line of the order, converted or not, in no set
                // order.
                sbSql_Item.Append(String.Format("SELECT * FROM Welvarel_NuvemShop_Pedidos_Venda "));
                sbSql_Item.Append(String.Format("WHERE numero_do_pedido='{0}'", row["numero_do_pedido"].ToString().Replace("'", "''")));
                objDataSetItem = objConexao.Carregar_DataSet(sbSql_Item.ToString());
                foreach (DataRow row_item in objDataSetItem.Tables[0].Rows)
                {

                    // Each item gets its own GUID, used as its key, passed to the stock
                    // reservation and stamped on the staged line.
                    System.Guid id = Guid.NewGuid();
                    SQLEdit objEdit_Sell_Order_Item = new SQLEdit();

                    objEdit_Sell_Order_Item.AddNew("Sell_Order_Iten");


                    clsProduto objProduto = new clsProduto(objSessao, objConexao);
                    objProduto.Codigo = row_item["SKU"].ToString();



                    // Lines whose SKU matches no product are skipped, stay unstamped and are
                    // picked up again on a later run.
                    if (objProduto.Carregar_Por_Codigo())
                    {
                        decimal qtd = Convert.ToDecimal(row_item["quantidade_comprada"].ToString());

                        objEdit_Sell_Order_Item.Fd("seli_pkey", id.ToString(), SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_selo_fkey", sell_Order_ID, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_orde", 6, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_qty", qtd, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_comprimento", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_largura", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_qty_total", qtd, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_qty_faturar", qtd, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_qty_faturado", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        // The original price is the product's Preco_01 while the unit price is the
                        // CSV price of this line, so the two can differ.
                        objEdit_Sell_Order_Item.Fd("seli_orig_pric", objProduto.Preco_01, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_prod_bar__code", objProduto.Codigo, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_unit_pric", Convert.ToDecimal(row_item["valor_do_produto"].ToString()), SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_perc_ipi", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_prod_desc", objProduto.Descricao, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_prod_alia", objProduto.Apelido, SQLEdit.eSQLEdit_DataType.eString);

                        objEdit_Sell_Order_Item.Fd("seli_prod_unit", objProduto.Unidade_Medida.ID, SQLEdit.eSQLEdit_DataType.eString);

                        /* Tributações automáticas */
                        objEdit_Sell_Order_Item.Fd("seli_prod_trib_situ", "10", SQLEdit.eSQLEdit_DataType.eString);

                        objEdit_Sell_Order_Item.Fd("seli_prod_sell_price", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_deli_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.eDate);

                        objEdit_Sell_Order_Item.Fd("seli_pric_list", "1", SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_memo", "", SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_perc_acce", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_qty_conferido", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_sell1_comi", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_sell2_comi", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_perc_icms", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_perc_icms_base", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_prod_desc_tecn", "", SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_fator_liquidez", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_comi_base_perc", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_prod_trib_situ_a", "", SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_preco_moeda_estrangeira", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_cotacao_moeda", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_acompanhamento", "", SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order_Item.Fd("seli_almx_fkey", "11111111-1111-1111-1111-111111111111");

                        // seli_prod_desc_tecn_en
                        objEdit_Sell_Order_Item.Fd("seli_prod_desc_tecn_en", "", SQLEdit.eSQLEdit_DataType.eString);

                        objEdit_Sell_Order_Item.Fd("seli_prod_buy__pric", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                        objEdit_Sell_Order_Item.Fd("seli_custo_medio", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_perc_iva", 0, SQLEdit.eSQLEdit_DataType.eDecimal);


                        objEdit_Sell_Order_Item.Fd("seli_icms_valor_base_st", 38716, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_icms_valor_st", 3711, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_qty_cancelado", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_num_item_pc", "", SQLEdit.eSQLEdit_DataType.eString);

                        // seli_criticidade
                        objEdit_Sell_Order_Item.Fd("seli_criticidade", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                        // seli_comi_base_perc_v2
                        objEdit_Sell_Order_Item.Fd("seli_comi_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_entrega_fabrica", DateTime.Now, SQLEdit.eSQLEdit_DataType.eDate);

                        // seli_perc_desconto_rateado
                        objEdit_Sell_Order_Item.Fd("seli_perc_desconto_rateado", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                        // seli_ambiente_ordem
                        objEdit_Sell_Order_Item.Fd("seli_ambiente_ordem", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                        // seli_cust_nao_contribuinte
                        objEdit_Sell_Order_Item.Fd("seli_cust_nao_contribuinte", 0, SQLEdit.eSQLEdit_DataType.eBoolean);

                        // seli_cust_stat
                        objEdit_Sell_Order_Item.Fd("seli_cust_stat", objCliente.Endereco_Comercial.Cidade != null ? objCliente.Endereco_Comercial.Cidade.UF.Sigla : "", SQLEdit.eSQLEdit_DataType.eString);

                        objEdit_Sell_Order_Item.Fd("seli_explosao_pai_qtde", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.Fd("seli_sell_2_participacao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                        objEdit_Sell_Order_Item.CreateSQL();
                        objConexao.Executar_Sql(objEdit_Sell_Order_Item.SQL);

                        // The item is loaded back by its new key after the insert, so the insert
                        // must run first for Empenhar to receive a loaded item.
                        clsPedido_Venda_Item objPedido_Venda_Item = new clsPedido_Venda_Item(objSessao, objConexao);

                        objPedido_Venda_Item.Pkey = id.ToString();
                        objPedido_Venda_Item.Carregar();

                        clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(objSessao, objConexao);
                        objAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";
                        objAlmoxarifado.Carregar();

                        // Reserves qtd units of the product against this item in the warehouse
                        // loaded by the fixed key above, the same key written into the item's
                        // warehouse field.
                        objAlmoxarifado.Empenhar(objProduto, qtd, objPedido_Venda_Item);

                        sbSql_Item = new StringBuilder();
                        sbSql_Item.Append(String.Format("UPDATE Welvarel_NuvemShop_Pedidos_Venda "));
                        // Links the staged line to the header and item created for it and stamps
                        // the conversion time. A non-null caltarix_selo_fkey keeps the line out of the
                        // next run of this method. A non-null caltarix_data_criacao_pedido protects it
                        // from the CSV re-import delete.
                        sbSql_Item.Append(String.Format("SET caltarix_selo_fkey='{0}', caltarix_seli_fkey='{1}', caltarix_data_criacao_pedido='{2}' ", sell_Order_ID, id, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                        // Only the staged line that produced this item is stamped, matched by its
                        // id.
                        sbSql_Item.Append(String.Format("WHERE ID='{0}'", row_item["id"].ToString()));
                        objConexao.Executar_Sql(sbSql_Item.ToString());
                    }
                }
                #endregion
            }

            objConexao.Fechar();
        }

        /// <summary>
        /// Converts pending staged lines into budgets. For each pending order it finds or creates
        /// the customer, inserts one Sell_Order_Budget header with the next budget number, then
        /// inserts a Sell_Order_Budget_Iten for each pending line of that order whose SKU matches a
        /// product, and stamps each converted line with the budget keys and the conversion time.
        /// </summary>
        private void Importar_Orcamento()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = new DataSet();
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(String.Format("SELECT distinct "));
            sbSql.Append(String.Format("numero_do_pedido,email,data,status_do_pedido,status_do_pagamento,status_do_envio,moeda, "));
            // The money columns are replaced by constant zeros: following lines keep their own
            // subtotal, discount, freight and total, so selecting the real values could split one
            // order into several distinct rows. As a result the header's value, discount and
            // freight are written as 0.
            sbSql.Append(String.Format("0 as subtotal, 0as desconto,0 as valor_do_Frete,0 as total, "));
            sbSql.Append(String.Format("nome_do_comprador,CPF_CNPJ,telefone,nome_para_a_entrega,telefone_para_a_entrega,endereco,numero,complemento,bairro,cidade,codigo_postal,estado, "));
            sbSql.Append(String.Format("pais,forma_de_entrega,forma_de_Pagamento,cupom_de_desconto,anotacoes_do_comprador,anotacoes_do_vendedor, "));
            sbSql.Append(String.Format("data_de_pagamento,data_de_envio,canal,codigo_de_rastreio_do_envio,identificador_da_transação_no_meio_de_pagamento, "));
            sbSql.Append(String.Format("identificador_do_Pedido,caltarix_selo_fkey,caltarix_site "));
            // Only rows not yet converted are picked: rows whose caltarix_data_criacao_pedido is null.
            sbSql.Append(String.Format("FROM Welvarel_NuvemShop_Pedidos_Venda WHERE caltarix_data_criacao_pedido is null ORDER BY numero_do_pedido desc "));

            objDataSet = objConexao.Carregar_DataSet(sbSql.ToString());

            // Each distinct row is one pending order, taken with the highest numero_do_pedido
            // first because of the descending sort.
            foreach (DataRow row in objDataSet.Tables[0].Rows)
            {
                // User and session objects with fixed IDs are rebuilt for each order and shared by
                // the customer, seller and product lookups.
                clsUsuario objUsuario = new clsUsuario();
                objUsuario.ID = "0100100001";

                clsSessao objSessao = new clsSessao(objUsuario, objConexao);
                objSessao.ID = "0";

                clsCliente objCliente = new clsCliente(objSessao, objConexao);
                objCliente.CNPJ = row["CPF_CNPJ"].ToString();

                // The customer is matched on the raw CPF_CNPJ text; a miss creates one through
                // Monta_Salva_Cliente and repeats the lookup so objCliente carries the new ID.
                if (!objCliente.Carregar_Por_CPF_CNPJ())
                {
                    Monta_Salva_Cliente(row, objConexao);
                    objCliente.Carregar_Por_CPF_CNPJ();
                }

                // This GUID is the header key, the foreign key of each budget item and the
                // caltarix_sebu_fkey stamped back on the staged lines.
                string sell_Order_ID = System.Guid.NewGuid().ToString();
                #region ORCAMENTO
                SQLEdit objEdit_Sell_Order = new SQLEdit();

                objEdit_Sell_Order.AddNew("Sell_Order_Budget");

                objEdit_Sell_Order.Fd("sebu_pkey", sell_Order_ID, SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_ente", "01", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_site", row["caltarix_site"].ToString(), SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_regi_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.eDate);
                objEdit_Sell_Order.Fd("sebu_moty_fkey", "010001", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_disc_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                // sebu_valu receives the zero produced by the query above, not the staged total.
                objEdit_Sell_Order.Fd("sebu_valu", row["total"].ToString(), SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_cust_fkey", objCliente.ID, SQLEdit.eSQLEdit_DataType.eString);

                // Tipo do endereço de entrega
                if (objCliente.Endereco_Entrega.Logradouro != "" || objCliente.Endereco_Entrega.Cidade != null)
                {
                    // Uses the delivery address when it has a street or a city object, otherwise
                    // the commercial one; city, state and country are written only when the chosen
                    // address has a city. A customer created by Monta_Salva_Cliente has the same
                    // address in both slots, so the delivery branch is taken.
                    objEdit_Sell_Order.Fd("sebu_cust_deli_adrr", objCliente.Endereco_Entrega.Logradouro, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_numb", objCliente.Endereco_Entrega.Numero, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_comp", objCliente.Endereco_Entrega.Complemento, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_zip", objCliente.Endereco_Entrega.CEP, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_neib", objCliente.Endereco_Entrega.Bairro, SQLEdit.eSQLEdit_DataType.eString);
                    if (objCliente.Endereco_Entrega.Cidade != null)
                    {
                        objEdit_Sell_Order.Fd("sebu_cust_deli_city", objCliente.Endereco_Entrega.Cidade.Nome, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("sebu_cust_deli_stat", objCliente.Endereco_Entrega.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("sebu_cust_deli_coun", objCliente.Endereco_Entrega.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.eString);
                    }
                }
                else
                {
                    objEdit_Sell_Order.Fd("sebu_cust_deli_adrr", objCliente.Endereco_Comercial.Logradouro, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_numb", objCliente.Endereco_Comercial.Numero, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_comp", objCliente.Endereco_Comercial.Complemento, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_zip", objCliente.Endereco_Comercial.CEP, SQLEdit.eSQLEdit_DataType.eString);
                    objEdit_Sell_Order.Fd("sebu_cust_deli_neib", objCliente.Endereco_Comercial.Bairro, SQLEdit.eSQLEdit_DataType.eString);

                    if (objCliente.Endereco_Comercial.Cidade != null)
                    {
                        objEdit_Sell_Order.Fd("sebu_cust_deli_city", objCliente.Endereco_Comercial.Cidade.Nome, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("sebu_cust_deli_stat", objCliente.Endereco_Comercial.Cidade.UF.Sigla, SQLEdit.eSQLEdit_DataType.eString);
                        objEdit_Sell_Order.Fd("sebu_cust_deli_coun", objCliente.Endereco_Comercial.Cidade.Pais.Nome, SQLEdit.eSQLEdit_DataType.eString);
                    }
                }

                clsVendedor objVendedor = new clsVendedor(objSessao, objConexao);
                // The seller is the customer's first seller when one exists, otherwise the fixed
                // default ID.
                if (objCliente.Vendedor_1 == null)
                    objVendedor.ID = "010010000001";
                else
                    objVendedor.ID = objCliente.Vendedor_1.ID;

                objEdit_Sell_Order.Fd("sebu_sell_fkey", objVendedor.ID);
                objEdit_Sell_Order.Fd("sebu_sell_efet_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_seri", 1);
                objEdit_Sell_Order.Fd("sebu_sepa", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("sebu_tall_reca", 1, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("sebu_cust_retira", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("sebu_desp_acce", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_disc_valo", row["desconto"].ToString(), SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_fina_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_print_icms_incluso", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("sebu_print_ipi_incluso", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                objEdit_Sell_Order.Fd("sebu_cust_comissao_base_perc", 0, SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_carr_valo", row["valor_do_frete"].ToString(), SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_carr_valo_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_carr_stat", "SP", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_desp_acce_moeda_estrangeira", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_jo01", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_cust_comissao_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.eString);

                objEdit_Sell_Order.Fd("sebu_sell_1_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_sell_2_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_sell_3_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                objEdit_Sell_Order.Fd("sebu_sell_4_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);

                objEdit_Sell_Order.Fd("sebu_cafl_fkey", "010010001");
                objEdit_Sell_Order.Fd("sebu_tall_fkey", "010001");
                objEdit_Sell_Order.Fd("sebu_acco_fkey", "01001001");
                objEdit_Sell_Order.Fd("sebu_mofi_fkey", "010001");
                objEdit_Sell_Order.Fd("sebu_carr_paid", "D", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_carr_fkey", "010002", SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_cana_fkey ", "001", SQLEdit.eSQLEdit_DataType.eString);
                // The next budget number is read just before this insert, so budgets created in
                // one run are consecutive: a highest number of 0000000041 gives 0000000042 to the
                // first header and 0000000043 to the second.
                objEdit_Sell_Order.Fd("sebu_docu_numb", Pegar_Proximo_Orcamento(objConexao), SQLEdit.eSQLEdit_DataType.eString);
                objEdit_Sell_Order.Fd("sebu_stat", 1, SQLEdit.eSQLEdit_DataType.eBoolean);

                objEdit_Sell_Order.CreateSQL();
                objConexao.Executar_Sql(objEdit_Sell_Order.SQL);
                #endregion

                DataSet objDataSetItem = new DataSet();



                #region ORCAMENTO ITEM
                StringBuilder sbSql_Item = new StringBuilder();

                sbSql_Item.Append(String.Format("SELECT * FROM Welvarel_NuvemShop_Pedidos_Venda "));
                // Only this order's lines that are still pending are taken, sorted by id.
                sbSql_Item.Append(String.Format("WHERE numero_do_pedido='{0}' and caltarix_data_criacao_pedido is null order by id ", row["numero_do_pedido"].ToString().Replace("'", "''")));
                objDataSetItem = objConexao.Carregar_DataSet(sbSql_Item.ToString());
                // i numbers the budget items from 1 and advances only when an item is written, so
                // skipped lines leave no gap: lines with SKUs A, empty and B become items 1 and 2.
                int i = 1;
                foreach (DataRow row_item in objDataSetItem.Tables[0].Rows)
                {

                    // A new GUID per item is its key and is written back to the staged line as
                    // caltarix_sebi_fkey.
                    System.Guid id = Guid.NewGuid();
                    SQLEdit objEdit_Sell_Order_Budget_Item = new SQLEdit();

                    objEdit_Sell_Order_Budget_Item.AddNew("Sell_Order_Budget_Iten");


                    clsProduto objProduto = new clsProduto(objSessao, objConexao);
                    objProduto.Codigo = row_item["SKU"].ToString();

                    // Lines with an empty SKU are skipped without a product lookup. They, like
                    // lines whose SKU matches no product, keep a null creation date, show in the
                    // grid without a budget number and are selected again by the next conversion.
                    if (objProduto.Codigo != "")
                    {


                        // Product lookup by SKU; a miss skips the line without any message.
                        if (objProduto.Carregar_Por_Codigo())
                        {
                            // The quantity is read back from the staged decimal through its text
                            // form.
                            decimal qtd = Convert.ToDecimal(row_item["quantidade_comprada"].ToString());

                            objEdit_Sell_Order_Budget_Item.Fd("sebi_pkey", id.ToString(), SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_sebu_fkey", sell_Order_ID, SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_orde", i, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_qty", qtd, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_comprimento", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_largura", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_qty_total", qtd, SQLEdit.eSQLEdit_DataType.eDecimal);

                            // The original price is the product's Preco_01; the unit price is the
                            // price from the CSV line.
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_orig_pric", objProduto.Preco_01, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_bar__code", objProduto.Codigo, SQLEdit.eSQLEdit_DataType.eString);

                            objEdit_Sell_Order_Budget_Item.Fd("sebi_unit_pric", Convert.ToDecimal(row_item["valor_do_produto"].ToString()), SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_perc_ipi", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_desc", objProduto.Descricao, SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_alia", objProduto.Apelido, SQLEdit.eSQLEdit_DataType.eString);

                            // The unit of measure comes from the loaded product, and its ID is
                            // read directly, so Carregar_Por_Codigo must have filled
                            // Unidade_Medida.
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_unit", objProduto.Unidade_Medida.ID, SQLEdit.eSQLEdit_DataType.eString);

                            /* Tributações automáticas */
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_trib_situ", "10", SQLEdit.eSQLEdit_DataType.eString);

                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_sell_price", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_deli_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.eDate);

                            objEdit_Sell_Order_Budget_Item.Fd("sebi_pric_list", "1", SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_memo", "", SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_perc_acce", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_sell1_comi", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_sell2_comi", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_perc_icms", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_perc_icms_base", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_desc_tecn", "", SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_fator_liquidez", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_comi_base_perc", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_trib_situ_a", "", SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_preco_moeda_estrangeira", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_cotacao_moeda", 0d, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_acompanhamento", "", SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_almx_fkey", "11111111-1111-1111-1111-111111111111");
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_desc_tecn_en", "", SQLEdit.eSQLEdit_DataType.eString);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_prod_buy__pric", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_custo_medio", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_perc_iva", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_icms_valor_base_st", 38716, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_icms_valor_st", 3711, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_num_item_pc", "", SQLEdit.eSQLEdit_DataType.eString);
                            // sebi_criticidade
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_criticidade", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_comi_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            // sebi_ambiente_ordem
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_ambiente_ordem", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            // sebi_cust_nao_contribuinte
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_cust_nao_contribuinte", 0, SQLEdit.eSQLEdit_DataType.eBoolean);
                            // sebi_cust_stat
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_cust_stat", objCliente.Endereco_Comercial.Cidade != null ? objCliente.Endereco_Comercial.Cidade.UF.Sigla : "", SQLEdit.eSQLEdit_DataType.eString);
                            // sebi_explosao_pai_qtde
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_explosao_pai_qtde", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            // sebi_sell_2_participacao_perc
                            objEdit_Sell_Order_Budget_Item.Fd("sebi_sell_2_participacao_perc", 0, SQLEdit.eSQLEdit_DataType.eDecimal);
                            i = i + 1;
                            objEdit_Sell_Order_Budget_Item.CreateSQL();
                            objConexao.Executar_Sql(objEdit_Sell_Order_Budget_Item.SQL);

                            sbSql_Item = new StringBuilder();
                            sbSql_Item.Append(String.Format("UPDATE Welvarel_NuvemShop_Pedidos_Venda "));
                            // Stamps the converted line, matched by its staged id, with the header
                            // key, the item key and the conversion time formatted as yyyy-MM-dd
                            // HH:mm:ss. It runs after that line's item insert, so lines skipped
                            // above are never stamped.
                            sbSql_Item.Append(String.Format("SET caltarix_sebu_fkey='{0}', caltarix_sebi_fkey='{1}', caltarix_data_criacao_pedido='{2}' ", sell_Order_ID, id, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                            sbSql_Item.Append(String.Format("WHERE ID='{0}'", row_item["id"].ToString()));
                            objConexao.Executar_Sql(sbSql_Item.ToString());
                        }
                    }
                }
                #endregion
            }

            objConexao.Fechar();
        }

        /// <summary>
        /// Builds and saves a new customer from a staged row. A CPF_CNPJ that passes CNPJ
        /// validation is stored through Limpar_CNPJ_CPF as a company's CNPJ; any other value is
        /// stored through Texto.Pegar_Numeros as a person's CPF, with no CPF validation.
        /// </summary>
        public void Monta_Salva_Cliente(DataRow row, ConexaoSqlClient objConexao)
        {
            // Saves through the application's current session, Util.Sessao.Sessao_Atual, not the
            // fixed session the conversion routines build.
            clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
            if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(row["CPF_CNPJ"].ToString()))
            {
                objCliente.CPF = string.Empty;
                objCliente.CNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(row["CPF_CNPJ"].ToString());
                objCliente.Tipo_Pessoa = clsCliente.eTipo_Pessoa.Pessoa_Juridica;
            }
            else
            {
                objCliente.CPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(row["CPF_CNPJ"].ToString());
                objCliente.CNPJ = string.Empty;
                objCliente.Tipo_Pessoa = clsCliente.eTipo_Pessoa.Pessoa_Fisica;
            }

            // The buyer name fills both the legal name and the trade name.
            objCliente.Razao_Social = row["nome_do_comprador"].ToString();

            objCliente.Fantasia = row["nome_do_comprador"].ToString();

            // One address object is assigned to commercial, billing and delivery, so all three
            // hold the same street, number, district, city and postal code.
            clsEndereco objEndereco = new clsEndereco((clsSessao)null, objConexao);
            objEndereco.Logradouro = row["endereco"].ToString();
            objEndereco.Numero = row["numero"].ToString();
            // Complemento is set only when the staged value is non-empty; otherwise the address
            // keeps its own default.
            if (!string.IsNullOrEmpty(row["complemento"].ToString()))
                objEndereco.Complemento = row["complemento"].ToString();
            objEndereco.Bairro = row["bairro"].ToString();
            clsPais objPais = new clsPais((clsSessao)null, objConexao);
            // The country is always loaded by the name BRASIL, whatever the staged pais column
            // holds.
            objPais.Nome = "BRASIL";
            objPais.Carregar();
            // The state is loaded from the staged state code and the city by name within that
            // state, so the state must be loaded before the city lookup.
            clsUF objUF = new clsUF((clsSessao)null, objConexao);
            objUF.Sigla = row["estado"].ToString();
            if (objUF.Sigla == string.Empty)
                objUF.Sigla = row["estado"].ToString();

            objUF.Carregar();
            clsCidade objCidade = new clsCidade((clsSessao)null, objConexao);
            objCidade.UF = objUF;
            objCidade.Nome = row["cidade"].ToString();
            objCidade.Carregar();

            objEndereco.Cidade = objCidade;
            // The country is attached to the city after loading, which is where the conversion
            // routines read it back as Cidade.Pais.Nome.
            objEndereco.Cidade.Pais = objPais;
            objEndereco.CEP = row["codigo_postal"].ToString();
            objCliente.Endereco_Comercial = objEndereco;

            objCliente.Endereco_Cobranca = objEndereco;
            objCliente.Endereco_Entrega = objEndereco;

            // The main phone is the buyer's phone; the second phone is the delivery phone.
            objCliente.Telefone_01 = row["telefone"].ToString();
            objCliente.Telefone_02 = row["telefone_para_a_entrega"].ToString();


            // Every customer created here gets customer type 001.
            clsTipo_Cliente objTipoCliente = new clsTipo_Cliente((clsSessao)null, objConexao);
            objTipoCliente.ID = "001";
            objTipoCliente.Carregar();

            objCliente.Tipo_Cliente = objTipoCliente;
            // The CSV e-mail serves as both the commercial and the electronic invoice contact.
            objCliente.Email_Comercial = row["email"].ToString();
            objCliente.Email_Nfe = row["email"].ToString();
            objCliente.Salvar();
        }

        /// <summary>
        /// Returns the next sales-order number as a ten-digit zero-padded string: the highest
        /// selo_docu_numb accepted by ISNUMERIC plus one, formatted by SQL Server FORMAT. A highest
        /// value of 0000000041 yields 0000000042. Non-numeric numbers are filtered out, so they
        /// never raise the maximum.
        /// </summary>
        private string Pegar_Proximo_Pedido(ConexaoSqlClient objConexao)
        {
            StringBuilder sbSql = new StringBuilder();
            DataSet objDataSet = new DataSet();

            sbSql.Append("select format(max(selo_docu_numb)+1,'0000000000') as Proximo_Numero from Sell_Order WHERE ISNUMERIC(selo_docu_numb) = 1 ");

            objDataSet = objConexao.Carregar_DataSet(sbSql.ToString());
            objConexao.Fechar();

            return objDataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();

        }

        /// <summary>
        /// Same calculation for budgets over sebu_docu_numb in Sell_Order_Budget; it runs once per
        /// header, just before that header's insert, so each result follows the number written by
        /// the previous header.
        /// </summary>
        private string Pegar_Proximo_Orcamento(ConexaoSqlClient objConexao)
        {
            StringBuilder sbSql = new StringBuilder();
            DataSet objDataSet = new DataSet();

            sbSql.Append("select format(max(sebu_docu_numb)+1,'0000000000') as Proximo_Numero from Sell_Order_Budget WHERE ISNUMERIC(sebu_docu_numb) = 1 ");

            objDataSet = objConexao.Carregar_DataSet(sbSql.ToString());
            objConexao.Fechar();

            return objDataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();

        }

        /// <summary>
        /// Confirms, converts pending lines into sales orders with Importar_Pedidos_Venda, and
        /// reloads the grid under the busy indicator, in the same order of steps as the budget
        /// button's handler.
        /// </summary>
        private void ObjBotao_Importar_Pedido_Venda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a Inclusão dos Pedidos de Venda?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            this.Importar_Pedidos_Venda();

            this.Atualizar_Grid();

            Util.Trabalho.Descansar();

            Util.Mensagem.Exibir_Aviso("Registros atualizado com sucesso! Registros que não puderam ser importados, verifique no grid");
        }
        #endregion
    }
}
