/*
 * Loads monthly sales goals per client from the first sheet of an Excel workbook, shows them in a
 * grid, and writes them into a chosen goal record for one of four seller slots. Picking a file
 * fills Excel_DataSet through OLE DB and checks the header row. Acerta_DataSet then drops that
 * header, pads client codes and looks up each client's name before the grid is bound.
 * Gerenciar_Ribbon looks up the import button through myRibbonControl, which Criar_Ribbon sets.
 * The Importar Metas button asks for a goal and a seller slot, and Importar_Metas_XLS saves each
 * row, removing saved rows so only failed ones stay in the grid.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using static BriveVan.Util;
using Trabalho = BriveVan.Util.Trabalho;
using Mensagem = BriveVan.Util.Mensagem;

namespace BriveVan._Especifico.Dorvevia
{
    public partial class uscManutencao_Importacao_Metas : UserControl
    {
        /// <summary>
        /// Wires the navigation container's refresh and clear events, grid focus and selection
        /// changes, the file button and row numbering; no data is loaded until a file is picked.
        /// </summary>
        public uscManutencao_Importacao_Metas()
        {
            InitializeComponent();
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { this.Atualizar_Grid(); };
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { this.Limpar_Filtros(); };

            this.gridView_Metas.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Metas.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.simpleButton_Encontrar_Arquivo.Click += SimpleButton_Encontrar_Arquivo_Click;

            this.gridView_Metas.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_Sintetico_CustomDrawRowIndicator);
            // A 50-pixel indicator leaves room for the row numbers drawn by
            // GridView_Sintetico_CustomDrawRowIndicator.
            this.gridView_Metas.IndicatorWidth = 50;

        }

        /// <summary>
        /// Writes the row handle into the indicator, so the first data row shows 0, the next 1, and
        /// so on.
        /// </summary>
        private void GridView_Sintetico_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles belong to non-data rows such as group rows, which keep their
            // default indicator text.
            if (e.RowHandle < 0)
                return;

            e.Info.DisplayText = e.RowHandle.ToString();
        }

        /// <summary>
        /// Lets the user pick a workbook and reads sheet Planilha1 into a fresh Excel_DataSet.
        /// Acerta_DataSet and Atualizar_Grid run only when the first row's F1 cell reads Cód.
        /// Cliente. A rejected file or a wrong sheet name clears the grid instead.
        /// </summary>
        private void SimpleButton_Encontrar_Arquivo_Click(object sender, EventArgs e)
        {
            string ObjData_Excel = string.Empty,
                Caminho_Encontrado = string.Empty;

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Localizar Arquivo Excel - Importação de Lista de Preço";
                dlg.Filter = "Arquivos do Excel (*.xlsx)|*.xlsx; *.xls|Todos os Arquivos (*.*)|*.*";
                dlg.FileName = string.Empty;
                dlg.CheckFileExists = true; //Verifica se o arquivo  existe
                dlg.CheckPathExists = true; // Verifica se o caminho do arquivo existe
                dlg.Multiselect = false; //não permite selecionar mais de um arquivo

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Caminho_Encontrado = dlg.FileName;
                    // The path is shown before the read, so it stays visible even when the file is
                    // then rejected.
                    this.textEdit_Caminho.Text = Caminho_Encontrado;

                    string strExcelFilePath = Caminho_Encontrado;
                    // HDR=NO makes the provider treat the header row as data and name the columns
                    // F1, F2 and onward, which the grid columns and later checks rely on. F1 holds
                    // the client code and F2 to F13 the twelve months, January to December, as the
                    // grid captions show.
                    string ExcelConnectionStr = String.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=""Excel 12.0 Xml;HDR=NO;""", strExcelFilePath);
                    //Planilha1 = Nome da primeira planilha do arquivo Excel
                    string ExcelStatement = String.Format("select * from [{0}$]", "Planilha1");

                    // Fill opens and closes the connection itself, so no connection is kept open
                    // after the read.
                    OleDbDataAdapter objDTAdapter_Excel = new OleDbDataAdapter(ExcelStatement, ExcelConnectionStr);
                    // A new data set per pick keeps tables from an earlier file out, so Tables[0]
                    // is always this file's sheet.
                    this.Excel_DataSet = new DataSet();
                    try
                    {
                        objDTAdapter_Excel.Fill(this.Excel_DataSet);

                        // The first row must be the header whose code cell reads Cód. Cliente; an
                        // empty sheet fails on the count test before Rows[0] is touched.
                        if (this.Excel_DataSet.Tables[0].Rows.Count == 0 || this.Excel_DataSet.Tables[0].Rows[0]["F1"].ToString() != "Cód. Cliente")
                        {
                            Mensagem.Exibir_Aviso("Não é reconhecido o padrão de arquivo!");
                            this.gridControl_Metas.DataSource = null;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only this HResult is reported as a wrong sheet name; every other failure
                        // is rethrown with its stack intact.
                        if (ex.HResult == -2147467259)
                        {
                            Mensagem.Exibir_Aviso("O arquivo não está com o nome da primeira planilha corretamente, acertar para o nome [ Planilha1 ] ");
                            this.gridControl_Metas.DataSource = null;
                            return;
                        }
                        else
                        {
                            throw;
                        }
                    }

                    // Order matters: Acerta_DataSet removes the header row and adds the Nome
                    // column the grid binds to, so it runs before the table is bound.
                    this.Acerta_DataSet();
                    this.Atualizar_Grid();

                }
            }
        }

        /// <summary>
        /// Clears only the path box; Excel_DataSet and the grid keep the last file's rows.
        /// </summary>
        private void Limpar_Filtros()
        {
            this.textEdit_Caminho.Text = string.Empty;
        }

        /// <summary>
        /// Hands gridView_Metas to the options bar, shows only its columns, export and print
        /// buttons, and applies the grid look through ExtGridView.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //botões superiores
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Metas;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            //grid
            ExtGridView.GridView_Atributos Lista_Atributos;
            Lista_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Metas, Lista_Atributos);

            this.Limpar_Filtros();
        }

        /// <summary>
        /// May be called repeatedly; only the first call sets up the components, and later calls
        /// change nothing.
        /// </summary>
        public void Carregar()
        {
            if (!(this.myCarregado)) this.Inicializar_Componentes();

            this.myCarregado = true;
        }


        #region Funções Genéricas

        /// <summary>
        /// Binds the first table to the grid when a file has been read; with no table the grid
        /// keeps what it showed before.
        /// </summary>
        private void Atualizar_Grid()
        {
            if (this.Excel_DataSet.Tables.Count > 0)
            {
                Trabalho.Iniciar(true);
                this.gridControl_Metas.DataSource = this.Excel_DataSet.Tables[0];
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Turns the raw sheet into grid rows. It adds an empty Nome column and removes the header
        /// row. For each client code found in the Customer table, it stores the padded code in F1
        /// and the customer description in Nome. A padded code with no match keeps its original F1
        /// text and no name.
        /// </summary>
        private void Acerta_DataSet()
        {

            this.Excel_DataSet.Tables[0].Columns.Add("Nome", typeof(string));

            String Codigo_Cliente = "000000";
            ConexaoSqlClient objCon = new ConexaoSqlClient(Logon.String_Conexao);
            DataSet dsPesquisa = new DataSet();
            StringBuilder sbSQL = new StringBuilder();
            Boolean Blocos_Encontrados = false;

            // Delete only marks the header row; AcceptChanges then removes it, so the loop below
            // and the later import see data rows only.
            this.Excel_DataSet.Tables[0].Rows[0].Delete();
            this.Excel_DataSet.AcceptChanges();
            // Select returns an array of the rows, so the rows can be edited while looping.
            foreach (DataRow Excel_DataRow in this.Excel_DataSet.Tables[0].Select())
            {
                // Pads the code to six digits, e.g. "123" becomes "000123". A blank or non-numeric
                // code is skipped and keeps its raw value and an empty Nome.
                int Codigo_Numerico;
                if (!int.TryParse(Excel_DataRow["F1"].ToString().Trim(), out Codigo_Numerico))
                    continue;
                Codigo_Cliente = Codigo_Numerico.ToString("000000");

                sbSQL = new StringBuilder();
                sbSQL.Append(string.Format("select cust_desc from Customer where cust_code='{0}'", Codigo_Cliente));
                // One query runs per data row, so a sheet of 200 clients makes 200 round trips.
                dsPesquisa = objCon.Carregar_DataSet(sbSQL.ToString());
                if (dsPesquisa.Tables[0].Rows.Count > 0)
                {
                    // F1 is rewritten only on a match, e.g. 42 becomes 000042 only when customer
                    // 000042 exists.
                    Excel_DataRow["F1"] = Codigo_Cliente;
                    Excel_DataRow["Nome"] = dsPesquisa.Tables[0].Rows[0]["cust_desc"].ToString();
                }
            }

        }

        /// <summary>
        /// Enables the Importar Metas button only while the grid yields at least one F1 key. It
        /// depends on myRibbonControl from Criar_Ribbon and on the button name used there.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            List<string> lstRows = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Metas, "F1", false);

            ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Importar_Metas", false).Enabled = lstRows.Count > 0;
        }
        #endregion


        #region Geração do Ribbon
        /// <summary>
        /// Builds the Principal and Fechar groups on the given page and keeps its ribbon in
        /// myRibbonControl for Gerenciar_Ribbon.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            // The name barButtonItem_Importar_Metas is the key Gerenciar_Ribbon searches for, so
            // both strings must change together.
            DevExpress.XtraBars.BarButtonItem objBotao_Importar_Metas = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Importar Metas", "barButtonItem_Importar_Metas", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            objBotao_Importar_Metas.ItemClick += ObjBotao_Importar_Metas_ItemClick;
            // Starts disabled; it becomes usable once Gerenciar_Ribbon finds keys in the grid.
            objBotao_Importar_Metas.Enabled = false;

            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            // Closes the hosting form, not just this control.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };

        }

        /// <summary>
        /// Asks frmMetas for the goal ID and seller slot and refuses to run on an empty sheet. It
        /// then reports either success or how many rows failed.
        /// </summary>
        private void ObjBotao_Importar_Metas_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmMetas objForm = new frmMetas();

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Checked after the dialog, so the user picks the goal before learning there is
                // nothing to import.
                if (this.Excel_DataSet.Tables.Count <= 0 || !(this.Excel_DataSet.Tables[0].Rows.Count > 0))
                {
                    Mensagem.Exibir_Aviso("Nenhum Registro encontrado na Planilha!");
                    return;
                }

                Trabalho.Iniciar(true);
                // Vendedor_Selecao is converted to an int here; Importar_Metas_XLS acts only on
                // values 1 to 4.
                int Erro = Importar_Metas_XLS(objForm.ID, Convert.ToInt32(objForm.Vendedor_Selecao));
                Trabalho.Descansar();

                if (Erro == 0)
                {
                    Mensagem.Exibir_Aviso("Arquivo atualizado com sucesso!");
                }
                else
                {
                    // The count is zero-padded to three digits, e.g. 7 failures show as Qtd:
                    // [007]; the failed rows are the ones left in the grid.
                    Mensagem.Exibir_Aviso("Qtd: [" + Erro.ToString("000") + "] Registros não puderam ser importados, verifique no grid");
                }
            }

        }
        #endregion

        #region Eventos Ribbon
        /// <summary>
        /// Loads the goal ID_Meta and, for each sheet row, loads the client by F1 and converts the
        /// twelve month values. It then replaces that client's goals in the chosen seller slot with
        /// twelve new entries, months 1 to 12 from F2 to F13. It returns the count of failed rows:
        /// blank code, unknown client, or any exception while converting or saving. When the goal
        /// does not load, no row is processed and 0 is returned.
        /// </summary>
        private int Importar_Metas_XLS(string ID_Meta, int Vendedor_Selecao)
        {
            ConexaoSqlClient objCon = new ConexaoSqlClient(Logon.String_Conexao);
            clsCliente objCliente = new clsCliente(Sessao.Sessao_Atual, objCon);
            clsGR_Meta objData = new clsGR_Meta(Sessao.Sessao_Atual, objCon);

            objData.ID = ID_Meta;
            int Erro = 0;
            if (objData.Carregar())
            {
                // Select copies the rows into an array, so deleting a saved row inside the loop
                // does not disturb the iteration.
                foreach (DataRow Excel_DataRow in this.Excel_DataSet.Tables[0].Select())
                {
                    if (Excel_DataRow["F1"].ToString().Trim() != string.Empty)
                    {
                        // A fresh clsCliente per row keeps one row's loaded data from carrying
                        // into the next.
                        objCliente = new clsCliente(Sessao.Sessao_Atual, objCon);
                        objCliente.Codigo = Excel_DataRow["F1"].ToString().Trim();
                        if (objCliente.Carregar_Por_Codigo())
                        {
                            Decimal F2 = 0;
                            Decimal F3 = 0;
                            Decimal F4 = 0;
                            Decimal F5 = 0;
                            Decimal F6 = 0;
                            Decimal F7 = 0;
                            Decimal F8 = 0;
                            Decimal F9 = 0;
                            Decimal F10 = 0;
                            Decimal F11 = 0;
                            Decimal F12 = 0;
                            Decimal F13 = 0;

                            // All twelve conversions run before any delete. An empty cell becomes
                            // an empty string, which throws, so it counts as an error and leaves
                            // that client's stored goals unchanged. Parsing follows the current
                            // culture.
                            try
                            {
                                F2 = Convert.ToDecimal(Excel_DataRow["F2"].ToString());
                                F3 = Convert.ToDecimal(Excel_DataRow["F3"].ToString());
                                F4 = Convert.ToDecimal(Excel_DataRow["F4"].ToString());
                                F5 = Convert.ToDecimal(Excel_DataRow["F5"].ToString());
                                F6 = Convert.ToDecimal(Excel_DataRow["F6"].ToString());
                                F7 = Convert.ToDecimal(Excel_DataRow["F7"].ToString());
                                F8 = Convert.ToDecimal(Excel_DataRow["F8"].ToString());
                                F9 = Convert.ToDecimal(Excel_DataRow["F9"].ToString());
                                F10 = Convert.ToDecimal(Excel_DataRow["F10"].ToString());
                                F11 = Convert.ToDecimal(Excel_DataRow["F11"].ToString());
                                F12 = Convert.ToDecimal(Excel_DataRow["F12"].ToString());
                                F13 = Convert.ToDecimal(Excel_DataRow["F13"].ToString());

                                // Each slot deletes the client's existing goals first, then
                                // inserts month by month; the number passed is the calendar month,
                                // e.g. 3 with F4 (MAR).
                                if (Vendedor_Selecao == 1)
                                {
                                    objData.Excluir_Meta_Cliente_Vendedor_1(objCliente);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 1, F2);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 2, F3);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 3, F4);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 4, F5);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 5, F6);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 6, F7);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 7, F8);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 8, F9);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 9, F10);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 10, F11);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 11, F12);
                                    objData.Inserir_Meta_Cliente_Vendedor_1(objCliente, 12, F13);
                                }
                                else if (Vendedor_Selecao == 2)
                                {
                                    objData.Excluir_Meta_Cliente_Vendedor_2(objCliente);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 1, F2);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 2, F3);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 3, F4);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 4, F5);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 5, F6);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 6, F7);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 7, F8);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 8, F9);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 9, F10);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 10, F11);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 11, F12);
                                    objData.Inserir_Meta_Cliente_Vendedor_2(objCliente, 12, F13);
                                }
                                else if (Vendedor_Selecao == 3)
                                {
                                    objData.Excluir_Meta_Cliente_Vendedor_3(objCliente);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 1, F2);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 2, F3);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 3, F4);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 4, F5);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 5, F6);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 6, F7);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 7, F8);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 8, F9);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 9, F10);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 10, F11);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 11, F12);
                                    objData.Inserir_Meta_Cliente_Vendedor_3(objCliente, 12, F13);
                                }
                                else if (Vendedor_Selecao == 4)
                                {
                                    objData.Excluir_Meta_Cliente_Vendedor_4(objCliente);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 1, F2);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 2, F3);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 3, F4);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 4, F5);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 5, F6);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 6, F7);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 7, F8);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 8, F9);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 9, F10);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 10, F11);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 11, F12);
                                    objData.Inserir_Meta_Cliente_Vendedor_4(objCliente, 12, F13);
                                }

                                // Removing the row and accepting at once makes saved rows vanish
                                // from the bound grid, leaving only failed rows to check; this
                                // also runs when Vendedor_Selecao matched no branch above.
                                Excel_DataRow.Delete();
                                this.Excel_DataSet.AcceptChanges();
                            }
                            catch (Exception)
                            {
                                Erro++;
                            }
                        }
                        else
                        {
                            Erro++;
                        }
                    }
                    else
                    {
                        Erro++;
                    }

                }

                objCon.Fechar();
            }
            return Erro;
        }

        #endregion

    }
}
