/*
 * Imports staged payable and receivable rows from two tables named by the Banco prefix into the
 * financial module, and shows both tables in two grids. Each Importar button selects the rows
 * whose pkey column is still empty and builds a title for each one from fixed IDs plus the row's
 * values. It saves the title, posts settlement movements when valor_liquido is zero or less, and
 * writes the new title's Pkey back to the staged row. Once a row carries its Pkey, the select no
 * longer matches it, so it is not imported again. The grids reload at construction, on every tab
 * change and after each import. Only usuario_codigo can be edited, and each edit is written
 * straight to the staged table.
 */
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.Temp
{
    public partial class frmImportador : XtraForm
    {
        /// <summary>
        /// Prefix for the staging tables: with "AUX", every query targets AUX_Pagar and
        /// AUX_Receber. The constructor already loads the grids with the initial value, so a change
        /// made after construction only applies from the next reload.
        /// </summary>
        public string Banco = "AUX";

        // Construtor
        public frmImportador()
        {
            // Must run before the wiring below, because it creates the controls those handlers
            // attach to.
            InitializeComponent();

            // Configurando Eventos
            xtraTabControl1.SelectedPageChanged += (e, s) => { Atualizar_Grid(); };

            // Associar Eventos aos Controles
            gridView_Pagar.ShowingEditor += GridView_Pagar_ShowingEditor;
            // Together with the ShowingEditor handler above, this makes usuario_codigo editable
            // and persists each change to it at once.
            gridView_Pagar.CellValueChanged += GridView_Pagar_CellValueChanged;
            gridView_Receber.ShowingEditor += GridView_Receber_ShowingEditor;
            gridView_Receber.CellValueChanged += GridView_Receber_CellValueChanged;
            simpleButton_Importar_Pagar.Click += SimpleButton_Importar_Pagar_Click;
            simpleButton_Importar_Receber.Click += SimpleButton_Importar_Receber_Click;

            // Loads both grids immediately, so opening the form already queries the database.
            Inicializar_Componentes();
        }        
        
        //Eventos
        private void SimpleButton_Importar_Receber_Click(object sender, EventArgs e)
        {
            //Confirmar
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação") == DialogResult.No)
            {
                // Declining leaves everything untouched; no busy indicator has been started yet.
                return;
            };

            Util.Trabalho.Iniciar(true);

            try
            {
                // Declared outside the inner try so the finally block can test it even if the
                // constructor throws.
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Rows whose tore_pkey is null or empty are the ones not yet imported. The
                    // write-back at the end of each iteration fills this column, so a rerun skips
                    // rows already done.
                    string strSql = "SELECT * FROM " + Banco + "_Receber WHERE ISNULL(tore_pkey, '')  = ''";
                    DataSet dsRegistros = objConexao.Carregar_DataSet(strSql);

                    foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                    {
                        // Non-positive amounts are skipped before any transaction opens, so they
                        // are neither imported nor marked and will be selected again next time.
                        if (Convert.ToDecimal(dr["valor"]) <= 0) continue;
                        
                        // One transaction per row: the title, its settlement and the tore_pkey
                        // update commit together.
                        objConexao.Transacao_Begin();

                        BriveVan.Objetos.clsTitulo_Receber objTitulo_Receber = new BriveVan.Objetos.clsTitulo_Receber(Util.Sessao.Sessao_Atual, objConexao);

                        objTitulo_Receber.Auditado = true;
                        // The account ID is "01001" followed by the box's text; with the default
                        // "0001" this gives "010010001".
                        objTitulo_Receber.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa() { ID = "01001" + textEdit_Fluxo_Receber.Text };
                        objTitulo_Receber.Data_Emissao = Convert.ToDateTime(dr["emissao"]);
                        // Descricao and Documento both come from the documento column.
                        objTitulo_Receber.Descricao = dr["documento"].ToString();
                        objTitulo_Receber.Documento = dr["documento"].ToString();
                        objTitulo_Receber.Filial = new BriveVan.Objetos.clsFilial() { ID = dr["filial"].ToString() };
                        // Read before Salvar runs, so an unconvertible pagamento throws before the
                        // title is saved.
                        DateTime datPagamento = Convert.ToDateTime(dr["pagamento"]);

                        //Cliente
                        BriveVan.Objetos.clsCliente objCliente = new BriveVan.Objetos.clsCliente(Util.Sessao.Sessao_Atual, objConexao);
                        // The CNPJ is cleaned first. An empty result or a failed lookup both fall
                        // back to loading the client with the fixed ID 01000000.
                        objCliente.CNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["cnpj"].ToString());
                        if (objCliente.CNPJ != string.Empty)
                        {
                            if (objCliente.Carregar_Por_CPF_CNPJ() == false)
                            {
                                objCliente.ID = "01000000";
                                objCliente.Carregar();
                            }
                        }
                        else
                        {
                            objCliente.ID = "01000000";
                            objCliente.Carregar();
                        }
                        objTitulo_Receber.Cliente = objCliente;
                        
                        objTitulo_Receber.Numero_Parcela = 1;
                        objTitulo_Receber.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010001" };
                        objTitulo_Receber.Valor_Emissao = Convert.ToDecimal(dr["valor"]);
                        objTitulo_Receber.Vencimento_Atual = Convert.ToDateTime(dr["vencimento"]);
                        objTitulo_Receber.Observacoes = dr["observacao"].ToString();

                        objTitulo_Receber.Carteira = new BriveVan.Objetos.clsCarteira_Titulo(Util.Sessao.Sessao_Atual, objConexao) { ID = "01903" };

                        // Saved before any movement is posted against it; its Pkey is read after
                        // this for the write-back.
                        objTitulo_Receber.Salvar();

                        //Quitacao
                        BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro_Baixa = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao);
                        objTipo_Movimento_Financeiro_Baixa.ID = "010004";
                        objTipo_Movimento_Financeiro_Baixa.Carregar();
                        
                        // A valor_liquido of zero or less posts one automatic settlement for the
                        // full Valor_Emissao on the pagamento date, and a positive value leaves
                        // the title open. Example: valor 500 and valor_liquido 0 give a single
                        // movement of 500.
                        if (Convert.ToDecimal(dr["valor_liquido"]) <= 0)
                        {
                            objTitulo_Receber.Movimentar(objTipo_Movimento_Financeiro_Baixa, datPagamento, objTitulo_Receber.Valor_Emissao, "Quitação automática via sistema de importação");
                        }

                        CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                        // Targets the staged row by its id; Convert.ToInt64 means only a number is
                        // formatted into the WHERE clause.
                        objSQLEdit.Edit(Banco + "_Receber", string.Format("WHERE id = {0}", Convert.ToInt64(dr["id"])), CALTARIX.SQLEdit.eType.UPDATE);
                        // Storing the new title's Pkey in tore_pkey marks the row as imported for
                        // the select above.
                        objSQLEdit.Fd("tore_pkey", objTitulo_Receber.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.String, 0, false);

                        objSQLEdit.CreateSQL();

                        // Runs on the same connection, so it is inside this row's transaction.
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        //Gravar
                        objConexao.Transacao_Commit();
                    }

                    // Released before the reload, which starts and stops its own busy indicator.
                    Util.Trabalho.Descansar();
                    // The reload shows the tore_pkey values just filled.
                    Atualizar_Grid();
                    Util.Mensagem.Exibir_Informacao("Registros importados");
                }
                finally
                {
                    // Runs on success and on failure. If an exception left a row's transaction
                    // open, this rolls it back, while rows committed earlier already carry their
                    // tore_pkey and are skipped on a rerun.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar_e_Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including opening the connection, is reported here after the
                // finally block has run.
                Util.Erros.Processar_Erro(ex);
            }
        }
        /// <summary>
        /// Imports staged payables. Each row gets its own transaction, so the title, its movements
        /// and the topa_pkey mark are committed together.
        /// </summary>
        private void SimpleButton_Importar_Pagar_Click(object sender, EventArgs e)
        {
            //Confirmar
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação") == DialogResult.No)
            {
                return;
            };

            Util.Trabalho.Iniciar(true);

            // Declared before the try so the outer finally can close it.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                try
                {
                    // Same selection rule as for receivables, applied to topa_pkey.
                    string strSql = "SELECT * FROM " + Banco + "_Pagar WHERE ISNULL(topa_pkey, '')  = ''";
                    DataSet dsRegistros = objConexao.Carregar_DataSet(strSql);

                    foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                    {
                        // The title and its related objects are built before the transaction
                        // opens, so a row skipped for a non-positive amount never starts one.
                        BriveVan.Objetos.clsTitulo_Pagar objTitulo_Pagar = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);

                        objTitulo_Pagar.Auditado = true;

                        //Rateio
                        BriveVan.Objetos.clsCentro_Custo_Receita_Rateio objRateio = new BriveVan.Objetos.clsCentro_Custo_Receita_Rateio();
                        // Every payable gets a single cost-centre split: fixed ID 01001001 at 100
                        // percent.
                        objRateio.Centro_Custo_Receita = new BriveVan.Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao) { ID = "01001001", Nome = "NÃO DEFINIDO", Tipo_Centro = BriveVan.Objetos.clsCentro_Custo_Receita.eTipo_Centro.Centro_de_Custo};
                        objRateio.Percentual_Rateio = 100;
                        List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> lstRateio = new List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>();
                        lstRateio.Add(objRateio);

                        objTitulo_Pagar.Centros_Custo_Rateio = lstRateio;
                        // "01001" plus the box's text; the default "0002" gives "010010002".
                        objTitulo_Pagar.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = "01001" + textEdit_Fluxo_Pagar.Text };
                        // A missing or unconvertible emissao falls back to the current time
                        // instead of stopping the import.
                        try
                        {
                            objTitulo_Pagar.Data_Emissao = Convert.ToDateTime(dr["emissao"]);
                        }
                        catch (Exception)
                        {
                            objTitulo_Pagar.Data_Emissao = DateTime.Now;
                        }

                        // Blank or whitespace-only descriptions become "."; those longer than 120
                        // characters are cut below.
                        if (dr["descricao"].ToString().Trim() == "")
                        {
                            objTitulo_Pagar.Descricao = ".";
                        }
                        else
                        {
                            if (dr["descricao"].ToString().Length <= 120)
                            {
                                objTitulo_Pagar.Descricao = dr["descricao"].ToString();
                            }
                            else
                            {
                                // Substring(0, 119) keeps 119 characters, so a 150-character
                                // description becomes its first 119.
                                objTitulo_Pagar.Descricao = dr["descricao"].ToString().Substring(0, 119);
                            }
                        }

                        objTitulo_Pagar.Documento = dr["documento"].ToString();
                        objTitulo_Pagar.Filial = new BriveVan.Objetos.clsFilial(Util.Sessao.Sessao_Atual, objConexao) { ID = dr["filial"].ToString() };

                        BriveVan.Objetos.clsFornecedor objFornecedor = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                        objFornecedor.CNPJ = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(dr["cnpj"].ToString());
                        // Same fallback rule as for clients: an empty cleaned CNPJ or a failed
                        // lookup loads supplier 01000000.
                        if (objFornecedor.CNPJ.Trim() == string.Empty)
                        {
                            // A fresh object is used, so the fallback load starts without the CNPJ
                            // set above.
                            objFornecedor = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                            objFornecedor.ID = "01000000";
                            objFornecedor.Carregar();
                        }
                        else
                        {
                            //Buscar por CNPJ
                            if (objFornecedor.Carregar_Por_CPF_CNPJ() == false)
                            {
                                objFornecedor = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                                objFornecedor.ID = "01000000";
                                objFornecedor.Carregar();

                            }
                        }
                        objTitulo_Pagar.Fornecedor = objFornecedor;

                        objTitulo_Pagar.Numero_Parcela = 1;
                        objTitulo_Pagar.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010001" };

                        // These conversions are not wrapped like valor, so a null or non-numeric
                        // acrescimo, decrecimo or valor_liquido throws into the catch below and
                        // ends the loop at this row.
                        decimal decAcrescimo = Convert.ToDecimal(dr["acrescimo"]);
                        decimal decDecrecimo = Convert.ToDecimal(dr["decrecimo"]);
                        decimal decValorLiquido = Convert.ToDecimal(dr["valor_liquido"]);

                        // An unconvertible valor becomes 0, which the check below then skips.
                        try
                        {
                            objTitulo_Pagar.Valor_Emissao = Convert.ToDecimal(dr["valor"]);
                        }
                        catch (Exception)
                        {
                            objTitulo_Pagar.Valor_Emissao = 0;
                        }
                        // Skipped before Transacao_Begin, so no transaction is left open and
                        // topa_pkey stays empty.
                        if (objTitulo_Pagar.Valor_Emissao <= 0) continue;

                        objTitulo_Pagar.Vencimento_Atual = Convert.ToDateTime(dr["vencimento"]);
                        objTitulo_Pagar.Observacoes = dr["observacao"].ToString().Trim();
                        DateTime datPagamento = Convert.ToDateTime(dr["pagamento"]);
                        // Starts only after all row values are read; from here the title, its
                        // movements and the mark share one transaction.
                        objConexao.Transacao_Begin();

                        objTitulo_Pagar.Carteira = new BriveVan.Objetos.clsCarteira_Titulo(Util.Sessao.Sessao_Atual, objConexao) { ID = "01903" };

                        // Saved before the movements below are posted against it; its Pkey is read
                        // afterwards for the write-back.
                        objTitulo_Pagar.Salvar();

                        //Quitacao
                        #region "Quitacao"
                        if (decValorLiquido <= 0)
                        {
                            //Juros
                            if (decAcrescimo > 0)
                            {
                                // When valor_liquido is zero or less, movement 010002 is posted
                                // for a positive acrescimo and 010003 for a positive decrecimo,
                                // and then 010004 settles the total.
                                BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro_Juros = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010002" };
                                objTipo_Movimento_Financeiro_Juros.Carregar();

                                objTitulo_Pagar.Movimentar(objTipo_Movimento_Financeiro_Juros, datPagamento, decAcrescimo, "Juros");
                            }

                            //Abatimento
                            if (decDecrecimo > 0)
                            {
                                BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro_Abatimento = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010003" };
                                objTipo_Movimento_Financeiro_Abatimento.Carregar();

                                objTitulo_Pagar.Movimentar(objTipo_Movimento_Financeiro_Abatimento, datPagamento, decDecrecimo, "Abatimento");
                            }

                            //Baixa
                            BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro_Baixa = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010004" };
                            objTipo_Movimento_Financeiro_Baixa.Carregar();
                            // The settlement amount is Valor_Emissao plus acrescimo minus
                            // decrecimo. Example: valor 1000, acrescimo 50 and decrecimo 20 give
                            // 1030, posted after the "Juros" 50 and "Abatimento" 20 movements.
                            objTitulo_Pagar.Movimentar(objTipo_Movimento_Financeiro_Baixa, datPagamento, objTitulo_Pagar.Valor_Emissao + decAcrescimo - decDecrecimo, "Baixa/Quitação");

                        }
                        else
                        {
                            // With a positive valor_liquido no settlement is posted, but a
                            // positive acrescimo or decrecimo is still posted as "Juros" or
                            // "Abatimento".
                            if (decAcrescimo > 0)
                            {
                                BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro_Juros = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010002" };
                                objTipo_Movimento_Financeiro_Juros.Carregar();

                                objTitulo_Pagar.Movimentar(objTipo_Movimento_Financeiro_Juros, datPagamento, decAcrescimo, "Juros");
                            }

                            if (decDecrecimo > 0)
                            {
                                BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro_Abatimento = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010003" };
                                objTipo_Movimento_Financeiro_Abatimento.Carregar();

                                objTitulo_Pagar.Movimentar(objTipo_Movimento_Financeiro_Abatimento, datPagamento, decDecrecimo, "Abatimento");
                            }
                        }
                        #endregion

                        CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                        objSQLEdit.Edit(Banco + "_Pagar", string.Format("WHERE id = {0}", Convert.ToInt64(dr["id"])), CALTARIX.SQLEdit.eType.UPDATE);
                        // Marks the staged row as imported with the new title's Pkey.
                        objSQLEdit.Fd("topa_pkey", objTitulo_Pagar.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.String, 0, false);

                        objSQLEdit.CreateSQL();

                        objConexao.Executar_Sql(objSQLEdit.SQL);
                        // Commits per row, so an exception on a later row leaves this one
                        // committed and marked.
                        objConexao.Transacao_Commit();

                    }

                    Util.Trabalho.Descansar();
                    Atualizar_Grid();
                    Util.Mensagem.Exibir_Informacao("Registros importados");
                }
                catch (Exception ex)
                {
                    // Rolls back the failing row's open transaction and closes the connection
                    // before the error is shown; no further rows are processed.
                    objConexao.Fechar_e_Rollback();
                    Util.Erros.Processar_Erro(ex);
                }
            }
            finally
            {
                // Closes the connection when it is still open, which is the case after a run
                // without exceptions.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }        
        /// <summary>
        /// Persists an edit to usuario_codigo straight away, keyed by the row's id column, on a
        /// connection of its own that is closed at the end.
        /// </summary>
        private void GridView_Pagar_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "usuario_codigo")
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                objSQLEdit.Edit(Banco + "_Pagar", string.Format("WHERE id = {0}", Convert.ToInt64(gridView_Pagar.GetRowCellValue(e.RowHandle, "id"))), CALTARIX.SQLEdit.eType.UPDATE);
                // The new value is written as a string.
                objSQLEdit.Fd(e.Column.FieldName, e.Value.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.String, 0, false);

                objSQLEdit.CreateSQL();

                objConexao.Executar_Sql(objSQLEdit.SQL);
                objConexao.Fechar();
            }
        }
        /// <summary>
        /// Same immediate save for the receivables grid.
        /// </summary>
        private void GridView_Receber_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "usuario_codigo")
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                objSQLEdit.Edit(Banco + "_Receber", string.Format("WHERE id = {0}", Convert.ToInt64(gridView_Receber.GetRowCellValue(e.RowHandle, "id"))), CALTARIX.SQLEdit.eType.UPDATE);
                objSQLEdit.Fd(e.Column.FieldName, e.Value.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.String, 0, false);

                objSQLEdit.CreateSQL();

                objConexao.Executar_Sql(objSQLEdit.SQL);
                objConexao.Fechar();
            }
        }
        /// <summary>
        /// Cancelling the editor for every focused column other than usuario_codigo makes it the
        /// only editable one. Adding names to this list opens more columns to editing, but
        /// CellValueChanged only saves usuario_codigo.
        /// </summary>
        private void GridView_Receber_ShowingEditor(object sender, CancelEventArgs e)
        {

            DevExpress.XtraGrid.Views.Grid.GridView gc = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            List<string> colunasList = new List<string>();
            colunasList.Add("usuario_codigo");

            e.Cancel = !(colunasList.Contains(gc.FocusedColumn.FieldName.ToString()));
        }
        /// <summary>
        /// Same editing rule for the payables grid.
        /// </summary>
        private void GridView_Pagar_ShowingEditor(object sender, CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gc = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            List<string> colunasList = new List<string>();
            colunasList.Add("usuario_codigo");

            e.Cancel = !(colunasList.Contains(gc.FocusedColumn.FieldName.ToString()));
        }

        //Métodos
        private void Inicializar_Componentes()
        {
            // Definições Básicas do Grid
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };

            //UI Grid
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Pagar, objAtributos);
            // Both grids share one attribute set; the first data load follows.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Receber, objAtributos);

            this.Atualizar_Grid();
        }        
        /// <summary>
        /// Reloads both grids every time it is called: at startup, on each tab change and after
        /// each import.
        /// </summary>
        private void Atualizar_Grid()
        {
            //Trabalho Tela
            Util.Trabalho.Iniciar(true);

            // One connection serves both queries and is closed afterwards.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Atualizar_Grid_Pagar(objConexao);
            Atualizar_Grid_Receber(objConexao);
            
            objConexao.Fechar();
            objConexao = null;

            Util.Trabalho.Descansar();
        }
        private void Atualizar_Grid_Pagar(ConexaoSqlClient objConexao)
        {

            // Loads every staged row, imported or not, so the topa_pkey column shows which rows
            // are done.
            string strSql = "SELECT * FROM "+Banco+"_Pagar";
            DataSet dsGrid = objConexao.Carregar_DataSet(strSql);

            //Atribuindo Origem de Dados para a Tela
            gridControl_Pagar.DataSource = dsGrid.Tables[0];
        }
        private void Atualizar_Grid_Receber(ConexaoSqlClient objConexao)
        {
            // Loads every staged receivable, imported or not, so tore_pkey shows which rows are
            // done.
            string strSql = "SELECT * FROM " + Banco + "_Receber";
            DataSet dsGrid = objConexao.Carregar_DataSet(strSql);

            //Atribuindo Origem de Dados para a Tela
            gridControl_Receber.DataSource = dsGrid.Tables[0];
        }
    }
}
