/*
 * A user control loads a price list from the first worksheet of an Excel file and shows it in a
 * grid next to each product's current selling price. It then writes the sheet prices to the
 * product table and logs each change. Choosing a file fills a shared DataSet and checks its header
 * row. Acerta_DataSet then drops that header and adds the current prices, and Atualizar_Grid binds
 * the table to the grid. The ribbon's import button sends the same table to Importar_Lista_XLS,
 * which removes each row it saves, so only failed rows stay visible.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Especifico.AZ
{
    public partial class uscManutencao_Importacao_Lista_Preco : UserControl 
    {
        /// <summary>
        /// Set by Criar_Ribbon from the page passed in; it holds the ribbon hosting this control's
        /// buttons.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Guards Carregar so that Inicializar_Componentes runs once, however often the host calls
        /// Carregar.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Shared state for loading, display and import; it is replaced with a new DataSet each
        /// time a file is picked. It starts with no tables, which the Tables.Count checks rely on.
        /// </summary>
        private System.Data.DataSet Excel_DataSet = new System.Data.DataSet();



        public uscManutencao_Importacao_Lista_Preco()
        {
            InitializeComponent();

            // The filter container's refresh rebinds the grid from the already loaded DataSet and
            // does not reread the file; clearing filters only empties the path box.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            this.gridView_Lista_Preco.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Lista_Preco.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.simpleButton_Encontrar_Arquivo.Click += SimpleButton_Encontrar_Arquivo_Click;
            // Negative row handles are skipped so that only data rows get a number; the indicator
            // width of 50 leaves room for it.
            this.gridView_Lista_Preco.CustomDrawRowIndicator += GridView_Sintetico_CustomDrawRowIndicator;
            this.gridView_Lista_Preco.IndicatorWidth = 50;
        }

        private void GridView_Sintetico_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // The shown number is the zero-based row handle, so the first data row reads 0.
            if (e.RowHandle >= 0) e.Info.DisplayText = e.RowHandle.ToString();
        }

        private void SimpleButton_Encontrar_Arquivo_Click(object sender, EventArgs e)
        {
            string Local_Arquivo = string.Empty;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Localizar Arquivo Excel - Importação de Lista de Preço";
                openFileDialog.Filter = "Arquivos do Excel (*.xlsx)|*.xlsx; *.xls|Todos os Arquivos (*.*)|*.*";
                openFileDialog.FileName = string.Empty;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Local_Arquivo = openFileDialog.FileName;
                    this.textEdit_Caminho.Text = Local_Arquivo;
                    string _fileName = Local_Arquivo;
                    // HDR=NO makes the provider name the columns F1, F2, and so on and return the
                    // sheet's title row as data row 0. This is why the code below tests row 0 and
                    // why Acerta_DataSet deletes it.
                    string excelConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=NO;\"", _fileName);
                    // The worksheet name is fixed; the trailing $ in the bracketed name selects a
                    // whole worksheet in an Excel OLE DB query.
                    string Query_Planilha = string.Format("select * from [{0}$]", "Planilha1");
                    System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(Query_Planilha, excelConnectionString);
                    Excel_DataSet = new DataSet();
                    try
                    {
                        adapter.Fill(Excel_DataSet);

                        // The file is accepted only when cell F1 of the title row reads exactly
                        // "Código". Otherwise the grid is cleared and processing stops before the
                        // header row is removed.
                        if (Excel_DataSet.Tables[0].Rows[0]["F1"].ToString()!= "Código")
                        {
                            Util.Mensagem.Exibir_Aviso("Não é reconhecido o padrão de arquivo!");

                            this.gridControl_Lista_Preco.DataSource = null;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only this HResult is shown to the user as a sheet-name problem, with the
                        // grid cleared. Every other exception is rethrown unchanged.
                        if(ex.HResult==-2147467259)
                        {
                            Util.Mensagem.Exibir_Aviso("O arquivo não está com o nome da primeira planilha corretamente, acertar para o nome [ Planilha1 ] ");
                            this.gridControl_Lista_Preco.DataSource = null;
                            return;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    // Order matters: Acerta_DataSet must run before binding so the grid's
                    // preco_atual column exists and the title row is gone.
                    Acerta_DataSet();
                    Atualizar_Grid();

                }
            }
        }

        private void Limpar_Filtros()
        {
            // Only the path text is cleared; the loaded DataSet and the grid's rows are left as
            // they are.
            this.textEdit_Caminho.Text = string.Empty;

        }

        /// <summary>
        /// Binds the options bar to the price grid, chooses which of its buttons appear, and
        /// applies a read-only grid style with auto-filter, zebra rows and a footer.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Inicializando luego os componentes...

            //Padrões
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Lista_Preco;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            //Aplicando regras visuais do GridView...
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos myGridViewAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Lista_Preco, myGridViewAtributos);


            Limpar_Filtros();
        }

        public void Carregar()
        {
            // The flag is set after the first call, so later calls neither reset the options bar
            // nor clear the path.
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // Before any file has been loaded the DataSet has no tables, so a refresh does nothing
            // instead of failing.
            if(Excel_DataSet.Tables.Count>0)
            {
                Util.Trabalho.Iniciar(true);
                this.gridControl_Lista_Preco.DataSource = Excel_DataSet.Tables[0];
                Util.Trabalho.Descansar();
            }
            
        }

        private void Acerta_DataSet()
        {
            // The column is added before the title row is removed, so every remaining row has
            // preco_atual. Rows whose F1 matches no product keep it as DBNull.
            Excel_DataSet.Tables[0].Columns.Add("preco_atual", typeof(double));

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet myDataSet = new DataSet();
            StringBuilder SQL = new StringBuilder();

            
            // Deleting row 0 and calling AcceptChanges removes the "Código" title row for good, so
            // neither the grid nor the import sees it.
            Excel_DataSet.Tables[0].Rows[0].Delete();
            Excel_DataSet.AcceptChanges();

            // Select() returns an array copy of the rows, so the loop walks a fixed list.
            foreach (DataRow myItem in Excel_DataSet.Tables[0].Select())
            {
                SQL = new StringBuilder();
                // F1 is trimmed and single quotes are doubled before it goes into the literal. F1
                // is compared with prod_bar__code, the same column the import updates.
                SQL.Append(string.Format("select prod_sell_price from Product where prod_bar__code='{0}'", myItem["F1"].ToString().Trim().Replace("'", "''")));
                myDataSet = myConexao.Carregar_DataSet(SQL.ToString());
                // Only the first matching product's price is used; the string is converted to the
                // column's double type when it is assigned.
                if(myDataSet.Tables[0].Rows.Count>0) myItem["preco_atual"]=myDataSet.Tables[0].Rows[0]["prod_sell_price"].ToString();
            }
        }

        
        private void Gerenciar_Ribbon()
        {

        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {

            myRibbonControl = objRibbonPage.Ribbon;

            //Insere um Grupo na pagina do Ribbon
            RibbonPageGroup objRibbonPageGroup_Opcoes = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            // The "##" tag is applied to both groups this method creates.
            objRibbonPageGroup_Opcoes.Tag = "##"; //Escondido do OCULTAR / MOSTRAR GRUPO

            //Insere Botões
            DevExpress.XtraBars.BarButtonItem objBotao_Importar_Lista_Preco = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Opcoes, "Importar Lista Preço", "barButtonItem_Importar_Lista_Preco", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar, null, true, false);
            objBotao_Importar_Lista_Preco.ItemClick += ObjBotao_Importar_Lista_Preco_ItemClick;


            RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##"; //Escondido do OCULTAR / MOSTRAR GRUPO

            //Insere Botões
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            objBotao_Fechar.ItemClick += (sender, e) =>
            {
                this.ParentForm.Close();
            };

        }


        private void ObjBotao_Importar_Lista_Preco_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any answer other than No continues to the import.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a atualização de Preço?") == System.Windows.Forms.DialogResult.No) return;
            // This needs a loaded table that still has rows. After a fully successful import every
            // row has been removed, so a second click shows the "no records" warning.
            if ((Excel_DataSet.Tables.Count>0 && Excel_DataSet.Tables[0].Rows.Count>0))
            {
                Util.Trabalho.Iniciar(true);
                int myNotProcessado = Importar_Lista_XLS();
                Util.Trabalho.Descansar();
                // The count is zero-padded to three digits; for example 3 failures display as
                // "Qtd: [003]".
                if (myNotProcessado == 0) 
                    Util.Mensagem.Exibir_Aviso("Arquivo atualizado com sucesso!");
                else
                    Util.Mensagem.Exibir_Aviso("Qtd: ["+ myNotProcessado.ToString("000") + "] Registros não puderam ser importados, verifique no grid");
            }
            else
            {
                Util.Mensagem.Exibir_Aviso("Nenhum Registro encontrado na Planilha!");
            }
        }

        /// <summary>
        /// Returns how many rows were not saved. A row counts once when F1 or F5 is blank, when no
        /// product has code F1, when F5 is not a decimal, or when the update or log insert throws.
        /// For example, 10 rows with 2 blank prices and 1 unknown code return 3.
        /// </summary>
        private int Importar_Lista_XLS()
        {

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsProduto mClsProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, myConexao);
            int myNao_Processado = 0;
            decimal myValor;

            // Select() takes an array copy, so deleting and accepting rows inside the loop does
            // not disturb the iteration.
            foreach (System.Data.DataRow row in Excel_DataSet.Tables[0].Select())
            {
                myValor = 0;
                if (row["F5"].ToString().Trim() != string.Empty && row["F1"].ToString().Trim() != string.Empty)
                {
                    // A fresh product object is built for each row, so no loaded state carries
                    // over between rows.
                    mClsProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, myConexao);
                    mClsProduto.Codigo = row["F1"].ToString().Trim();
                    if (mClsProduto.Carregar_Por_Codigo())
                    {
                        // F5 is converted only after the product is found. A non-numeric price
                        // is counted as not processed and the row is left in the grid.
                        if (!decimal.TryParse(row["F5"].ToString(), out myValor))
                        {
                            myNao_Processado++;
                            continue;
                        }
                        //Atualizando no banco de dados o preço do produto...
                        string myProdBarCool = row["F1"].ToString().Trim();
                        try
                        {
                            // Each row gets its own transaction, so a failure rolls back only that
                            // row's price update and log entry. Rows saved earlier stay committed.
                            myConexao.Transacao_Begin();
                            CALTARIX.SQLEdit mySqlEdit = new CALTARIX.SQLEdit();
                            mySqlEdit.Edit("product", "WHERE prod_bar__code = '" + myProdBarCool.Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.eUpdate);
                            mySqlEdit.Fd("prod_sell_price", myValor, CALTARIX.SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                            mySqlEdit.CreateSQL();

                            myConexao.Executar_Sql(mySqlEdit.SQL);

                            //Gerando um log da alteração do preço...
                            mySqlEdit = new CALTARIX.SQLEdit();
                            // Each price change writes one log row holding the product key, the
                            // server time, the user, the new price, this method as the source, and
                            // the system build.
                            mySqlEdit.AddNew("Produto_Preco_Log", CALTARIX.SQLEdit.eType.eUpdate);
                            mySqlEdit.Fd("prplg_prod_fkey", mClsProduto.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            mySqlEdit.Fd("prplg_data", Util.Logon.Pegar_Data_Hora_Servidor(), CALTARIX.SQLEdit.eSQLEdit_DataType.eDateTime, 0, false);
                            mySqlEdit.Fd("prplg_cuse_fkey", Util.Logon.Usuario_Logado.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            mySqlEdit.Fd("prplg_preco", myValor, CALTARIX.SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                            mySqlEdit.Fd("prplg_lista", 1, CALTARIX.SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            mySqlEdit.Fd("prplg_fonte", this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", CALTARIX.SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            mySqlEdit.Fd("prplg_build", BriveVan.Global.GlobalUtil.Titulo_Sistema + " - " + BriveVan.Global.GlobalUtil.Compilacao, CALTARIX.SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            mySqlEdit.Fd("prplg_observacoes", "Atualização Lista de Preço - Aplicação Vertical", CALTARIX.SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            mySqlEdit.CreateSQL();
                            myConexao.Executar_Sql(mySqlEdit.SQL);

                            // Commit runs before the row is removed, so a row leaves the grid only
                            // after its update and log are both committed.
                            myConexao.Transacao_Commit(false);
                            // The grid is bound to this table, so accepting the delete drops the
                            // row from view. What remains are the rows to check, as the warning
                            // message asks.
                            row.Delete();//Remove o item
                            Excel_DataSet.AcceptChanges();//Aplica em arquitetura todos os registros removidos
                        }
                        catch (Exception)
                        {
                            // After rollback the row stays in the table and the loop moves on to
                            // the next row.
                            myConexao.Transacao_Rollback();
                            myNao_Processado++;
                        }
                    }
                    else
                    {
                        myNao_Processado++;
                    }
                }
                else
                {
                    myNao_Processado++;
                }
            }
            // The connection is shared across all rows and closed once after the loop.
            myConexao.Fechar();
            return myNao_Processado;
        }

    }
}
