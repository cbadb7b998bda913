/*
 * Imports visit records from a spreadsheet into the staging table
 * Seller_Inspection_Imp_Minha_Visita, tagged with the current session id. It then lets the user
 * map the sheet's salesperson and customer names to registered records, and moves the staged
 * visits in through a stored procedure. Button enabling fixes the order. Loading a file fills the
 * staging table and the grid, and enables the assign and import buttons. Assignments write foreign
 * keys to both the grid and the staging rows, and import validates the grid, creates prospect
 * customers for unmapped names and runs everything in one transaction. The grid is the form's
 * working copy of the staging rows, so code that changes the database also patches the grid unless
 * it reloads it, and closing the form always calls the session cleanup procedure.
 */
using CALTARIX;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Winforms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX.Funcoes;

namespace BriveVan.CRM.Manutencao_Visitas
{
    public partial class frmManutencao_Visitas_Importar : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Handlers are attached after InitializeComponent so the designer-created items exist;
        /// Inicializar_Componentes then queries the database, so building the form already needs a
        /// working connection string.
        /// </summary>
        public frmManutencao_Visitas_Importar()
        {
            InitializeComponent();

            this.barButtonItem_Abrir_Arquivo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Abrir_Arquivo_ItemClick);
            this.barButtonItem_Atribuir_Vendedor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Atribuir_Vendedor_ItemClick);
            this.barButtonItem_Atribuir_Cliente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Atribuir_Cliente_ItemClick);
            this.barButtonItem_Importar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Importar_ItemClick);

            this.FormClosed += new FormClosedEventHandler(this.FrmManutencao_Visitas_Importar_FormClosed);

            this.Inicializar_Componentes();
        }


        private void BarButtonItem_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A successful import sets DialogResult, which closes a form shown with ShowDialog; a
            // false result (validation failure, the user answering no, or a rolled-back error)
            // leaves the form open so assignments can be corrected.
            if (this.Importar_Visitas())
                this.DialogResult = DialogResult.OK;
        }


        private void BarButtonItem_Atribuir_Cliente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Atribuir_Cliente();
        }


        private void BarButtonItem_Atribuir_Vendedor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Atribuir_Vendedor();
        }


        /// <summary>
        /// Finalização do Form
        /// </summary>
        private void FrmManutencao_Visitas_Importar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether after a successful import, whose staging rows were
            // already deleted, or after the user gives up, so the session cleanup procedure is
            // called whatever the outcome.
            this.Limpar_Dados();
        }


        private void Limpar_Dados()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_frmManutencao_Visitas_Importar_Limpar_Dados");

            // Only the current session id is passed, the same value written to simvs_sessa_id on
            // every staged row.
            objStoredProcedure.Adicionar_Parametro("@simvs_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);

            objConexao.Executar_Stored_Procedure(objStoredProcedure);
        }


        private void BarButtonItem_Abrir_Arquivo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Cancelling the dialog changes nothing; on OK the path is shown before loading, so it
            // stays visible even if loading fails.
            if (this.xtraOpenFileDialog_Abrir.ShowDialog() == DialogResult.OK)
            {
                textEdit_Arquivo.Text = xtraOpenFileDialog_Abrir.FileName;

                try
                {
                    Util.Trabalho.Iniciar(true);

                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Both steps share one connection, and the grid is filled from the staging
                    // table only after every sheet row has been written.
                    this.Importar_Arquivo(textEdit_Arquivo.Text, objConexao);
                    this.Atualizar_Grid(objConexao);

                    objConexao.Fechar();

                    // Import becomes available only after a load that finished without an
                    // exception; a failed load leaves the button as it was.
                    this.barButtonItem_Importar.Enabled = true;

                    Util.Trabalho.Descansar();
                }
                catch (Exception erro)
                {
                    // The wait indicator is released here as well because the Descansar inside the
                    // try is skipped when an exception is thrown.
                    Util.Trabalho.Descansar();

                    Util.Erros.Processar_Erro(erro, null);
                }
            }
        }


        /// <summary>
        /// Inicialização das Instâncias, Eventos e Declarações
        /// </summary>
        private void Inicializar_Componentes()
        {
            //
            // Instâncias
            //
            this.ribbonControl_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbonControl_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            this.barButtonItem_Abrir_Arquivo.ImageIndex = 28;
            this.barButtonItem_Abrir_Arquivo.LargeImageIndex = 28;

            this.barButtonItem_Importar.ImageIndex = 124;
            this.barButtonItem_Importar.LargeImageIndex = 124;
            // Import and both assign buttons start disabled; the file load enables Import and
            // Atualizar_Grid enables the assign buttons once staging data exists.
            this.barButtonItem_Importar.Enabled = false;

            this.barButtonItem_Atribuir_Vendedor.ImageIndex = 27;
            this.barButtonItem_Atribuir_Vendedor.LargeImageIndex = 27;
            this.barButtonItem_Atribuir_Vendedor.Enabled = false;
            this.barButtonItem_Atribuir_Cliente.ImageIndex = 27;
            this.barButtonItem_Atribuir_Cliente.LargeImageIndex = 27;
            this.barButtonItem_Atribuir_Cliente.Enabled = false;

            // The grid is read-only for the user; its cells change only through SetRowCellValue in
            // the assign and import code.
            ExtGridView.GridView_Atributos Marco = new ExtGridView.GridView_Atributos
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
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true

            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Dados, Marco);

            this.xtraOpenFileDialog_Abrir.Title = "Arquivo do Aplicativo Minha Visita";
            // The filter lists Excel extensions, matching the ACE OLEDB Excel provider opened in
            // Importar_Arquivo.
            this.xtraOpenFileDialog_Abrir.Filter = "Arquivo Minha Visita (*.xlsx, *.xls, *.xlt)|*.xlsx;*.xls;*.xlt";

            this.comboBoxEdit_Formato.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Formato.Properties.BeginUpdate();
            this.comboBoxEdit_Formato.Properties.Items.Add("1 - Aplicativo Minha Visita");
            this.comboBoxEdit_Formato.Properties.EndUpdate();
            this.comboBoxEdit_Formato.SelectedIndex = 0;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_frmManutencao_Visitas_Importar_Carregar_Tipos_Cliente");
            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            this.comboBoxEdit_Tipo_Cliente.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Cliente.Properties.BeginUpdate();
            // Each customer type is stored as a Dicionario pairing cuty_pkey with cuty_desc;
            // Importar_Visitas later extracts the key with Dicionario.Pegar_Chave.
            foreach (DataRow Registro in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                this.comboBoxEdit_Tipo_Cliente.Properties.Items.Add(new CALTARIX.Dicionario(Registro["cuty_pkey"].ToString(), Registro["cuty_desc"].ToString()));
            }
            this.comboBoxEdit_Tipo_Cliente.Properties.EndUpdate();

            // With no types returned nothing is selected and SelectedIndex stays -1, which makes
            // Importar_Visitas refuse to create prospect customers.
            if (this.comboBoxEdit_Tipo_Cliente.Properties.Items.Count > 0)
                this.comboBoxEdit_Tipo_Cliente.SelectedIndex = 0;

            objConexao.Fechar();

            //
            // Ajusta UI Padrão da Tela
            //
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, () => { this.Close(); });
        }


        private bool Importar_Arquivo(string sArquivo, ConexaoSqlClient objConexao)
        {
            // HDR=NO makes the provider return the sheet's first rows as data, which is why two
            // rows are removed by position below and columns are addressed by index; a sheet with
            // fewer than two rows makes RemoveAt throw, and the caller reports the error.
            string strConn = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sArquivo + ";Extended Properties=\"Excel 12.0 Xml;HDR=NO;\"";
            string strSQL = "SELECT * FROM [xlsWorksheetName$]";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(strSQL, strConn);
            DataSet data = new DataSet();
            dataAdapter.Fill(data);

            // Remove cabeçalho
            data.Tables[0].Rows.RemoveAt(0);
            // Remove sub-título
            data.Tables[0].Rows.RemoveAt(0);

            // Progress is sized after the two removals, so its total matches the rows the loop
            // visits.
            Util.Trabalho.Progresso.Iniciar(data.Tables[0].Rows.Count, false);

            string sSimvs_id = string.Empty;

            foreach (DataRow objRow in data.Tables[0].Rows)
            {
                Util.Trabalho.Progresso.Incrementar();
                Util.Trabalho.Atualizar_Aviso($"Processando registro {Util.Trabalho.Progresso.Progresso_Atual} de {data.Tables[0].Rows.Count}, aguarde.", true);

                // Columns used below: 1 salesperson, 3 customer, 4 activity, 5 notes, 8 date; rows
                // with a blank salesperson are skipped entirely.
                string sColaborador = objRow[1].ToString();

                if (!string.IsNullOrWhiteSpace(sColaborador))
                {
                    string sCliente = objRow[3].ToString();
                    string sAtividade = objRow[4].ToString();
                    string sObservacao = objRow[5].ToString();
                    
                    // The date is converted before the customer check, so continuation rows also
                    // need a convertible value in column 8; an empty cell comes back as DBNull,
                    // which Convert.ToDateTime rejects, aborting the load.
                    DateTime dtData = Convert.ToDateTime(objRow[8]);

                    SQLEdit Query = new SQLEdit();

                    // A row with a customer starts a new visit; a row without one is a
                    // continuation whose notes are appended to the visit held in sSimvs_id.
                    // Example: rows (A, Shop X, 'call') and (A, blank, 'follow up') give one
                    // staged visit with notes 'call', CRLF, 'follow up'.
                    if (!string.IsNullOrWhiteSpace(sCliente))
                    {
                        if (string.IsNullOrWhiteSpace(sObservacao))
                        {
                            // Empty notes become the literal text '(VAZIO)', which simvs_assunto
                            // receives as well.
                            sObservacao = "(VAZIO)";
                        }

                        Query.AddNew("Seller_Inspection_Imp_Minha_Visita", SQLEdit.eType.DML);
                        Query.Fd("simvs_data", dtData, SQLEdit.eSQLEdit_DataType.DATETIME, 0);

                        Query.Fd("simvs_colaborador", sColaborador.Trim(), SQLEdit.eSQLEdit_DataType.TEX, 0);
                        Query.Fd("simvs_cliente", sCliente.Trim(), SQLEdit.eSQLEdit_DataType.TEX, 0);
                        // simvs_assunto and simvs_observacao are both filled from the notes
                        // column; the activity column only feeds simvs_atividade.
                        Query.Fd("simvs_assunto", sObservacao.Trim(), SQLEdit.eSQLEdit_DataType.TEX, 120);
                        Query.Fd("simvs_observacao", sObservacao.Trim(), SQLEdit.eSQLEdit_DataType.TEX, 0);
                        Query.Fd("simvs_atividade", sAtividade.Trim(), SQLEdit.eSQLEdit_DataType.TEX, 0);

                        Query.Fd("simvs_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.INT);

                        Query.CreateSQL();

                        objConexao.Executar_Sql(Query.SQL);

                        // Remembers the id of the visit just inserted so that continuation rows
                        // can append to it. MAX(simvs_id) reads only this session's rows.
                        using (var objComando = new Microsoft.Data.SqlClient.SqlCommand("SELECT MAX(simvs_id) AS Ultimo FROM Seller_Inspection_Imp_Minha_Visita WHERE simvs_sessa_id = @simvs_sessa_id", objConexao.Conexao, objConexao.Transacao))
                        {
                            objComando.Parameters.Add("@simvs_sessa_id", SqlDbType.Int).Value = Util.Sessao.Sessao_Atual.ID;
                            sSimvs_id = objComando.ExecuteScalar().ToString();
                        }
                    }
                    else
                    {
                        Query.Edit("Seller_Inspection_Imp_Minha_Visita", "WHERE simvs_id = " + sSimvs_id, SQLEdit.eType.DML);
                        // LITERAL passes the value as raw SQL, concatenating the stored column
                        // with CRLF and the new text, which goes through Duplicar_Aspa before
                        // being placed inside quotes.
                        Query.Fd("simvs_observacao", "simvs_observacao + CHAR(13) + CHAR(10) + '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sObservacao.Trim()) + "'", SQLEdit.eSQLEdit_DataType.LITERAL);

                        Query.CreateSQL();

                        objConexao.Executar_Sql(Query.SQL);
                    }
                }
            }

            // Always returns true; failures reach the caller only as exceptions.
            return true;
        }


        private void Atualizar_Grid(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_frmManutencao_Visitas_Importar_Atualizar_Grid_Formato_1");
            objStoredProcedure.Adicionar_Parametro("@simvs_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // The grid binds to this result set, and later assignments edit the bound rows in
            // place instead of reloading them.
            this.gridControl_Dados.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];
            // The key columns stay in the data so the assign and import code can read and set
            // them, but are hidden from the user.
            this.gridView_Dados.Columns["simvs_sell_fkey"].Visible = false;
            this.gridView_Dados.Columns["simvs_cust_fkey"].Visible = false;
            this.gridView_Dados.Columns["simvs_id"].Visible = false;

            this.barButtonItem_Atribuir_Cliente.Enabled = true;
            this.barButtonItem_Atribuir_Vendedor.Enabled = true;

            // Sets the columns shown by the customer search that Atribuir_Cliente opens.
            this.evranoBuscaSimples_Cliente.Adicionar_Coluna("cust_code", "Código", 100);
            this.evranoBuscaSimples_Cliente.Adicionar_Coluna("cust_alia", "Fantasia");
        }


        private void Atribuir_Vendedor()
        {
            // Needs a focused data row; the text in its Vendedor cell decides which rows receive
            // the chosen salesperson.
            if (this.gridView_Dados.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            string sColaborador = this.gridView_Dados.GetFocusedRowCellValue("Vendedor").ToString();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsVendedor objVendedor = new clsVendedor(Util.Sessao.Sessao_Atual, objConexao);

            // The wait indicator is released before the search dialog opens and restarted only if
            // a salesperson is picked; the final Descansar covers both paths.
            Util.Trabalho.Descansar();

            if (this.evranoBuscaSimples_Vendedor.Buscar(objConexao))
            {
                Util.Trabalho.Iniciar(true);

                // Only the first located key is used.
                objVendedor.ID = this.evranoBuscaSimples_Vendedor.CALTARIX_Chaves_Localizadas[0];

                if (objVendedor.Carregar())
                {
                    // Every grid row whose Vendedor text equals the focused one is updated, so
                    // three visits by the same name all get the key from one choice; for each
                    // match an UPDATE runs whose WHERE uses simvs_colaborador with that same text.
                    for (int i = 0; i <= this.gridView_Dados.RowCount - 1; i++)
                    {
                        if (this.gridView_Dados.GetRowCellValue(i, "Vendedor").ToString() == sColaborador)
                        {
                            // The display cell shows the salesperson ID without its first five
                            // characters, followed by the trade name.
                            this.gridView_Dados.SetRowCellValue(i, "CALTARIX Vendedor", objVendedor.ID.Substring(5) + " - " + objVendedor.Fantasia);
                            this.gridView_Dados.SetRowCellValue(i, "simvs_sell_fkey", objVendedor.ID);

                            SQLEdit Query = new SQLEdit();
                            Query.Edit("Seller_Inspection_Imp_Minha_Visita", "WHERE simvs_colaborador = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sColaborador) + "'", SQLEdit.eType.DML);
                            Query.Fd("simvs_sell_fkey", objVendedor.ID);
                            Query.CreateSQL();
                            objConexao.Executar_Sql(Query.SQL);
                        }
                    }
                }
            }

            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }


        /// <summary>
        /// Mirrors Atribuir_Vendedor for the Cliente column: it matches rows by the customer text,
        /// sets the display cell to code and trade name plus the hidden simvs_cust_fkey, and
        /// updates staging rows by simvs_cliente.
        /// </summary>
        private void Atribuir_Cliente()
        {
            if (this.gridView_Dados.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            string sCliente = this.gridView_Dados.GetFocusedRowCellValue("Cliente").ToString();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);

            Util.Trabalho.Descansar();

            if (this.evranoBuscaSimples_Cliente.Buscar(objConexao))
            {
                Util.Trabalho.Iniciar(true);

                objCliente.ID = this.evranoBuscaSimples_Cliente.CALTARIX_Chaves_Localizadas[0];

                if (objCliente.Carregar())
                {
                    for (int i = 0; i <= this.gridView_Dados.RowCount - 1; i++)
                    {
                        if (this.gridView_Dados.GetRowCellValue(i, "Cliente").ToString() == sCliente)
                        {
                            this.gridView_Dados.SetRowCellValue(i, "CALTARIX Cliente", objCliente.Codigo + " - " + objCliente.Fantasia);
                            this.gridView_Dados.SetRowCellValue(i, "simvs_cust_fkey", objCliente.ID);

                            SQLEdit Query = new SQLEdit();
                            Query.Edit("Seller_Inspection_Imp_Minha_Visita", "WHERE simvs_cliente = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sCliente) + "'", SQLEdit.eType.DML);
                            Query.Fd("simvs_cust_fkey", objCliente.ID);
                            Query.CreateSQL();
                            objConexao.Executar_Sql(Query.SQL);
                        }
                    }
                }
            }

            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }


        private bool Importar_Visitas()
        {
            // Verifica se existe vendedor sem atribuição definida.
            bool bConf = true;
            for (int i = 0; i <= this.gridView_Dados.RowCount - 1; i++)
            {
                // A null cell yields DBNull, whose ToString is empty, so missing and blank keys
                // both count as unassigned; one row without a salesperson blocks the whole import.
                if (this.gridView_Dados.GetRowCellValue(i, "simvs_sell_fkey").ToString().Trim().Length == 0)
                {
                    bConf = false;
                }
            }

            if (bConf == false)
            {
                Util.Mensagem.Exibir_Aviso($"Um ou mais registros não possuem vendedor atribuído.");
                return false;
            }

            // Verifica se existe cliente sem atribuição definida.
            bConf = true;
            for (int i = 0; i <= this.gridView_Dados.RowCount - 1; i++)
            {
                if (this.gridView_Dados.GetRowCellValue(i, "simvs_cust_fkey").ToString().Trim().Length == 0)
                {
                    bConf = false;
                }
            }

            if (bConf == false)
            {
                // Caso existam clientes, perguntar se deseja cadastra-los como clientes de prospeção
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("ATENÇÃO! Um ou mais clientes não possuem atribuição definida. Deseja cadastra-los como cliente em prospecção?") == DialogResult.No)
                    return false;

                // Verifica se o tipo de cliente para prospecção foi definido
                if (this.comboBoxEdit_Tipo_Cliente.SelectedIndex == -1)
                {
                    // SelectedIndex is -1 only when no customer types were loaded, since
                    // Inicializar_Componentes selects the first one otherwise.
                    Util.Mensagem.Exibir_Aviso($"Informe o Tipo de Cliente que deverá ser atribuído aos clientes cadastrados como prospecção.");
                    return false;
                }
            }

            // Confirmar Operação
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação?") == DialogResult.No)
                return false;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Prospect creation, staging updates, the import procedure and the staging delete all
            // share this transaction, so a failure undoes all of them together.
            objConexao.Transacao_Begin();

            try
            {
                // Cadastrar clientes de prospecão pendentes antes
                // Ao cadastrar os novos clientes, executar update na tabela Seller_Inspection_Imp_Minha_Visita para atribuir o cliente encontrado no campo simvs_cust_fkey
                for (int i = 0; i <= this.gridView_Dados.RowCount - 1; i++)
                {
                    // Rows are rechecked one at a time because the inner loop fills later rows
                    // with the same name. Example: rows 2, 5 and 7 show the unmapped name 'Shop
                    // X'; at i = 2 one customer is saved and rows 2, 5 and 7 get its key, so i = 5
                    // and i = 7 no longer qualify and no duplicate is created.
                    if (this.gridView_Dados.GetRowCellValue(i, "simvs_cust_fkey").ToString().Trim().Length == 0)
                    {
                        // Instanciar Cliente
                        clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);

                        objCliente.ID = string.Empty;
                        objCliente.Tipo_Pessoa = clsCliente.eTipo_Pessoa.Pessoa_Juridica;
                        objCliente.Situacao = clsCliente.eSituacao.Ativo;
                        // The new customer's type is the key of the item chosen in
                        // comboBoxEdit_Tipo_Cliente; both names come from the grid's Cliente text.
                        objCliente.Tipo_Cliente = new clsTipo_Cliente(null) { ID = Dicionario.Pegar_Chave(this.comboBoxEdit_Tipo_Cliente.SelectedItem) };
                        objCliente.Fantasia = this.gridView_Dados.GetRowCellValue(i, "Cliente").ToString();
                        objCliente.Razao_Social = this.gridView_Dados.GetRowCellValue(i, "Cliente").ToString();

                        // The ID read after Salvar is what both the staging update and the grid
                        // rows receive.
                        objCliente.Salvar();

                        // Atribuir cliente no campo simvs_cust_fkey da tabela Seller_Inspection_Imp_Minha_Visita
                        SQLEdit Query = new SQLEdit();
                        // The staging match trims both sides, while the grid match below compares
                        // the text exactly.
                        Query.Edit("Seller_Inspection_Imp_Minha_Visita", "WHERE RTRIM(LTRIM(simvs_cliente)) = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(objCliente.Fantasia.Trim()) + "'", SQLEdit.eType.DML);
                        Query.Fd("simvs_cust_fkey", objCliente.ID);
                        Query.CreateSQL();
                        objConexao.Executar_Sql(Query.SQL);

                        // Como não é executada uma nova consulta na grade, atualizar manualmente os campos vazios referentes a clientes criados.
                        for (int j = i; j <= this.gridView_Dados.RowCount - 1; j++)
                        {
                            if (this.gridView_Dados.GetRowCellValue(j, "Cliente").ToString() == objCliente.Fantasia)
                            {
                                // The display here uses the ID without its first two characters,
                                // unlike Atribuir_Cliente, which shows the customer code.
                                this.gridView_Dados.SetRowCellValue(j, "CALTARIX Cliente", objCliente.ID.Substring(2) + " - " + objCliente.Fantasia);
                                this.gridView_Dados.SetRowCellValue(j, "simvs_cust_fkey", objCliente.ID);
                            }
                        }
                    }
                }

                // Runs only once every row has a customer key, and receives the session id and the
                // logged user's id.
                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_frmManutencao_Visitas_Importar_Importar_Visitas");
                objStoredProcedure.Adicionar_Parametro("@simvs_sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
                objStoredProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, Util.Logon.Usuario_Logado.ID);

                objConexao.Executar_Stored_Procedure(objStoredProcedure);

                // Staging rows are deleted inside the same transaction, so they remain if the
                // commit is not reached.
                objConexao.Executar_Sql("DELETE FROM Seller_Inspection_Imp_Minha_Visita WHERE simvs_sessa_id = " + Util.Sessao.Sessao_Atual.ID);

                objConexao.Transacao_Commit(false);

                objConexao.Fechar();

                Util.Trabalho.Descansar();

                return true;
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();

                // After rollback the grid is reloaded from the staging table, discarding keys set
                // on grid rows for customers whose creation was undone.
                objConexao.Transacao_Rollback();

                this.Atualizar_Grid(objConexao);
                Util.Erros.Processar_Erro(erro, null);

                objConexao.Fechar();

                return false;
            }
        }
    }
}
