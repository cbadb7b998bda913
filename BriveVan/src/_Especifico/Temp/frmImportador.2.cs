/*
 * Imports rows from the staging tables named by Banco plus "_Pagar" and "_Receber" into payable
 * and receivable titles, then writes each new title's Pkey back to its staging row. The
 * constructor wires grid, tab and button events and loads both grids through Atualizar_Grid, which
 * also runs after every import and on each tab change. Each import button reads only rows whose
 * pkey column is still empty, builds and saves one title per row inside its own transaction, and
 * may post settlement movements. In both grids only the usuario_codigo column opens an editor, and
 * an edit there is written straight back to the staging table.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos;

namespace BriveVan._Especifico.Temp
{
    public partial class frmImportador : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Table prefix for every query in the form, giving "AUX_Pagar" and "AUX_Receber" by
        /// default. The constructor already loads the grids, so a change made after construction
        /// only affects later refreshes and imports.
        /// </summary>
        public string Banco = "AUX";

        public frmImportador()
        {
            InitializeComponent();

            // Any tab switch reloads both grids, not just the newly selected page.
            xtraTabControl1.SelectedPageChanged += (e, s) =>
            {
                Atualizar_Grid();
            };

            // The handlers are attached before Inicializar_Componentes, so the first grid load
            // already runs with them in place.
            gridView_Pagar.ShowingEditor += new CancelEventHandler(GridView_Pagar_ShowingEditor);
            gridView_Pagar.CellValueChanged += GridView_Pagar_CellValueChanged;

            gridView_Receber.ShowingEditor += new CancelEventHandler(GridView_Receber_ShowingEditor);
            gridView_Receber.CellValueChanged += GridView_Receber_CellValueChanged;

            simpleButton_Importar_Pagar.Click += SimpleButton_Importar_Pagar_Click;
            simpleButton_Importar_Receber.Click += SimpleButton_Importar_Receber_Click;
            Inicializar_Componentes();
        }

        /// <summary>
        /// Builds one receivable title per pending row of the _Receber table. A row with
        /// valor_liquido of zero or less also gets an immediate write-off for the full emission
        /// value, with no interest or discount lines.
        /// </summary>
        private void SimpleButton_Importar_Receber_Click(object sender, EventArgs e)
        {
            if (CALTARIX.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação") == DialogResult.No)
                return;
            Util.Trabalho.Iniciar(true);
            // A single connection serves the whole loop, and each row runs its own Transacao_Begin
            // and Transacao_Commit pair on it.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // The ISNULL test picks rows whose tore_pkey is NULL or empty, so rows committed
                // in an earlier run are not imported again.
                string cSql = "SELECT * FROM " + this.Banco + "_Receber WHERE ISNULL(tore_pkey, '')  = ''";
                DataSet ds = objConexao.Carregar_DataSet(cSql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The value check comes before Transacao_Begin, so a skipped row never leaves
                    // a transaction open. Convert.ToDecimal throws on a non-numeric value, which
                    // ends the whole loop in the outer catch.
                    if(Convert.ToDecimal(dr["valor"]) <= 0) {
                        continue;
                    }
                    objConexao.Transacao_Begin();
                    clsTitulo_Receber objto = new clsTitulo_Receber(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objto.Auditado = true;
                    clsConta_Fluxo_Caixa objCDC = new clsConta_Fluxo_Caixa();
                    // The text box value is appended to a fixed prefix. With the default "0001"
                    // the ID becomes "010010001".
                    objCDC.ID = "01001" + this.textEdit_Fluxo_Receber.Text;
                    objto.Conta_Fluxo_Caixa = objCDC;
                    objto.Data_Emissao = Convert.ToDateTime(dr["emissao"]);                   
                    objto.Descricao = dr["documento"].ToString();
                    objto.Documento = dr["documento"].ToString();
                    objto.Filial = new clsFilial();
                    objto.Filial.ID = dr["filial"].ToString();

                    // Read before the title is saved but used only for the optional write-off
                    // below.
                    DateTime pagamento = Convert.ToDateTime(dr["pagamento"]);
                    clsCliente objCliente = new clsCliente(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objCliente.CNPJ = Documentos.Limpar_CNPJ_CPF(dr["cnpj"].ToString());
                    // The CNPJ is looked up only when cleaning leaves something. A blank CNPJ, or
                    // one with no match, loads the client with the fixed ID "01000000" into the
                    // same object instead.
                    if (objCliente.CNPJ != string.Empty)
                    {
                        if (objCliente.Carregar_Por_CPF_CNPJ())
                            objto.Cliente = objCliente;
                        else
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

                    objto.Cliente = objCliente;
                    objto.Numero_Parcela = 1;
                    objto.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objto.Tipo_Movimento_Financeiro_Emissao.ID = "010001";
                    objto.Valor_Emissao = Convert.ToDecimal(dr["valor"]);
                    objto.Vencimento_Atual = Convert.ToDateTime(dr["vencimento"]);
                    objto.Observacoes = dr["observacao"].ToString(); ;
                    objto.Carteira = new clsCarteira_Titulo(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objto.Carteira.ID = "01903";
                    // Save comes before Movimentar so that the movement is posted on a title that
                    // is already stored, and before Pkey is read for the write-back.
                    objto.Salvar();

              

                    clsTipo_Movimento_Financeiro objD = new clsTipo_Movimento_Financeiro(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objD.ID = "010004";
                    objD.Carregar();

                    // Only this condition guards the Movimentar call on the next line. The
                    // movement type is loaded for every row either way.
                    if(Convert.ToDecimal(dr["valor_liquido"]) <= 0)
                    objto.Movimentar(objD, pagamento, objto.Valor_Emissao, "Quitação automática via sistema de importação");
             
                    CALTARIX.SQLEdit objSQL = new SQLEdit();
                    // Marks the staging row by its numeric id with the new title's Pkey. That is
                    // what keeps the row out of the next import query.
                    objSQL.Edit(this.Banco + "_Receber", string.Format("WHERE id = {0}", dr["id"].ToString()), SQLEdit.eType.Editar);
                    objSQL.Fd("tore_pkey", objto.Pkey);
                    objSQL.CreateSQL();
                    objConexao.Executar_Sql(objSQL.SQL);
                    // Commits this row's title, movements and write-back as one unit before the
                    // next row starts.
                    objConexao.Transacao_Commit(false);
                }
                Util.Trabalho.Descansar();

                Atualizar_Grid();

                CALTARIX.Util.Mensagem.Exibir_Informacao("Registros importados");
            }
            catch (Exception ex)
            {
                // Rolls back only the row in progress. Rows committed before the failure stay
                // imported and keep their tore_pkey.
                objConexao.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex);
            }

        }

        /// <summary>
        /// Builds one payable title per pending row of the _Pagar table. Each title gets a single
        /// cost-centre split at 100 percent and a supplier found by CNPJ or the fixed fallback ID.
        /// Interest and discount movements are posted whenever they are positive, and a write-off
        /// is added when valor_liquido is zero or less.
        /// </summary>
        private void SimpleButton_Importar_Pagar_Click(object sender, EventArgs e)
        {
            if (CALTARIX.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação") == DialogResult.No)
                return;
            Util.Trabalho.Iniciar(true);

            // This connection is shared by every row. Each row's Salvar, Movimentar and update
            // calls are committed together in one transaction.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {

                // Same pending-row filter as the receivables import, here on topa_pkey.
                string cSql = "SELECT * FROM " + this.Banco + "_Pagar WHERE ISNULL(topa_pkey, '')  = ''";
                DataSet ds = objConexao.Carregar_DataSet(cSql);
        
                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    clsTitulo_Pagar objto = new clsTitulo_Pagar(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objto.Auditado = true;

                    // The split list is rebuilt for every row, so titles never share a list
                    // instance.
                    clsCentro_Custo_Receita_Rateio objCentroRateio = new clsCentro_Custo_Receita_Rateio();
                    objCentroRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objCentroRateio.Centro_Custo_Receita.ID = "01001001";
                    objCentroRateio.Centro_Custo_Receita.Nome = "NÃO DEFINIDO";
                    objCentroRateio.Centro_Custo_Receita.Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Analítica;
                    objCentroRateio.Percentual_Rateio = 100;
                    List<clsCentro_Custo_Receita_Rateio> lstCentroRateio = new List<clsCentro_Custo_Receita_Rateio>();
                    lstCentroRateio.Add(objCentroRateio);
                    objto.Centros_Custo_Rateio = lstCentroRateio;
                    clsConta_Fluxo_Caixa objCDC = new clsConta_Fluxo_Caixa( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    // With the default "0002" the ID becomes "010010002".
                    objCDC.ID = "01001" + this.textEdit_Fluxo_Pagar.Text;
                    objto.Conta_Fluxo_Caixa = objCDC;

                    // A bad or missing emission date does not stop the import, and the title is
                    // dated with the current time instead. Vencimento and pagamento further down
                    // have no such guard, so a bad value there aborts the loop.
                    try
                    {
                        objto.Data_Emissao = Convert.ToDateTime(dr["emissao"]);
                    }
                    catch (Exception)
                    {
                        string cMensagemEmissao = "";
                        objto.Data_Emissao = DateTime.Now;
                    }




                    // A blank or whitespace-only description is stored as ".". Otherwise up to 120
                    // characters are kept unchanged, and a longer one keeps its first 119. For
                    // example, a 150-character text becomes 119 characters.
                    if (dr["descricao"].ToString().Trim() != "")
                    {
                        if (dr["descricao"].ToString().Length <= 120)
                            objto.Descricao = dr["descricao"].ToString();
                        else
                            objto.Descricao = dr["descricao"].ToString().Substring(0, 119);
                    }
                    else
                    {
                        objto.Descricao = ".";
                    }


                    objto.Documento = dr["documento"].ToString();
                    objto.Filial = new clsFilial(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objto.Filial.ID = dr["filial"].ToString();

                    // On a failed lookup a fresh supplier object replaces the one that carried the
                    // CNPJ, and then loads by the fixed ID "01000000".
                    clsFornecedor objFornecedor = new clsFornecedor(CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objFornecedor.CNPJ = Documentos.Limpar_CNPJ_CPF(dr["cnpj"].ToString());
                    if (objFornecedor.CNPJ.Trim() != string.Empty)
                    {
                        if (objFornecedor.Carregar_Por_CPF_CNPJ())
                        {
                        }
                        else
                        {
                            objFornecedor = new clsFornecedor( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                            objFornecedor.ID = "01000000";
                            objFornecedor.Carregar();
                        }
                    }
                    else
                    {
                        objFornecedor = new clsFornecedor( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                        objFornecedor.ID = "01000000";
                        objFornecedor.Carregar();
                    }

                    objto.Fornecedor = objFornecedor;
                    objto.Numero_Parcela = 1;
                    objto.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objto.Tipo_Movimento_Financeiro_Emissao.ID = "010001";
                    
                    // These three conversions are not guarded, so a non-numeric acrescimo,
                    // decrecimo or valor_liquido throws and ends the whole import.
                    decimal acresimoReal = Convert.ToDecimal(dr["acrescimo"]);
                    decimal decrescimoReal = Convert.ToDecimal(dr["decrecimo"]);
                    decimal vlrPago = Convert.ToDecimal(dr["valor_liquido"]);
                    // An unreadable valor is turned into 0, so the check below skips that row
                    // instead of failing.
                    try
                    {
                        objto.Valor_Emissao = Convert.ToDecimal(dr["valor"]);
                    }
                    catch (Exception)
                    {
                        string cEmissao = "";
                        objto.Valor_Emissao = 0;
                    }


                    // The skip happens before Transacao_Begin, so no transaction is left open for
                    // skipped rows.
                    if (objto.Valor_Emissao <= 0)
                        continue;



                    objto.Vencimento_Atual = Convert.ToDateTime(dr["vencimento"]);
                    objto.Observacoes = dr["observacao"].ToString().Trim();
                    DateTime pagamento = Convert.ToDateTime(dr["pagamento"]);
                    // The transaction opens only after all row values are read, and it wraps
                    // Salvar, the movements and the write-back together.
                    objConexao.Transacao_Begin();
                    objto.Carteira = new clsCarteira_Titulo( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                    objto.Carteira.ID = "01903";
                    objto.Salvar();

                    // A non-positive valor_liquido means the bill is settled now. Interest and
                    // discount are posted first, then a write-off of emission + interest -
                    // discount. For example, 1000 + 50 - 20 posts a write-off of 1030. Interest,
                    // discount and the write-off are dated to "pagamento".
                    if (vlrPago <= 0)
                    {
                        if (acresimoReal > 0)
                        {
                            clsTipo_Movimento_Financeiro objJ = new clsTipo_Movimento_Financeiro( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                            objJ.ID = "010002";
                            objJ.Carregar();
                            objto.Movimentar(objJ, pagamento, acresimoReal, "Juros");
                        }

                        if (decrescimoReal > 0)
                        {
                            clsTipo_Movimento_Financeiro objA = new clsTipo_Movimento_Financeiro( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                            objA.ID = "010003";
                            objA.Carregar();
                            objto.Movimentar(objA, pagamento, decrescimoReal, "Abatimento");
                        }

                        clsTipo_Movimento_Financeiro objD = new clsTipo_Movimento_Financeiro( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                        objD.ID = "010004";
                        objD.Carregar();

                        objto.Movimentar(objD, pagamento, objto.Valor_Emissao + acresimoReal - decrescimoReal, "Baixa/Quitação");
                    }
                    else
                    {
                        // A row with a positive valor_liquido still gets its interest and discount
                        // posted on the pagamento date, but the title is not written off.
                        if (acresimoReal > 0)
                        {
                            clsTipo_Movimento_Financeiro objJ = new clsTipo_Movimento_Financeiro( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                            objJ.ID = "010002";
                            objJ.Carregar();
                            objto.Movimentar(objJ, pagamento, acresimoReal, "Juros");
                        }

                        if (decrescimoReal > 0)
                        {
                            clsTipo_Movimento_Financeiro objA = new clsTipo_Movimento_Financeiro( CALTARIX.Util.Sessao.Sessao_Atual, objConexao);
                            objA.ID = "010003";
                            objA.Carregar();
                            objto.Movimentar(objA, pagamento, decrescimoReal, "Abatimento");
                        }
                    }

                    // Stores the new Pkey on the staging row inside the same transaction, so a row
                    // is marked only if its title was saved.
                    SQLEdit objSQL = new SQLEdit();
                    objSQL.Edit(this.Banco + "_Pagar", string.Format("WHERE id = {0}", dr["id"].ToString()), SQLEdit.eType.Editar);
                    objSQL.Fd("topa_pkey", objto.Pkey);
                    objSQL.CreateSQL();
                    objConexao.Executar_Sql(objSQL.SQL);
                    objConexao.Transacao_Commit(false);
                }

                Util.Trabalho.Descansar();
                Atualizar_Grid();

                CALTARIX.Util.Mensagem.Exibir_Informacao("Registros importados");

            }
            catch (Exception ex)
            {
                // Only the row in progress is rolled back. Earlier rows remain committed and will
                // be filtered out on the next run.
                objConexao.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex);
            }

        }


        /// <summary>
        /// Writes an edited usuario_codigo straight to the _Pagar staging row on its own
        /// short-lived connection. Edits to any other column are ignored here.
        /// </summary>
        private void GridView_Pagar_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "usuario_codigo")
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
                // The row is found by the grid's id cell for the edited row handle.
                objSQL.Edit(this.Banco + "_Pagar", string.Format("WHERE id = {0}", gridView_Pagar.GetRowCellValue(e.RowHandle, "id").ToString()), SQLEdit.eType.Editar);
                objSQL.Fd("usuario_codigo", e.Value.ToString());
                objSQL.CreateSQL();
                objConexao.Executar_Sql(objSQL.SQL);
                objConexao.Fechar();
                objConexao = null;

            }
        }

        private void GridView_Receber_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "usuario_codigo")
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
                objSQL.Edit(this.Banco + "_Receber", string.Format("WHERE id = {0}", gridView_Receber.GetRowCellValue(e.RowHandle, "id").ToString()), SQLEdit.eType.Editar);
                objSQL.Fd("usuario_codigo", e.Value.ToString());
                objSQL.CreateSQL();
                objConexao.Executar_Sql(objSQL.SQL);
                objConexao.Fechar();
                objConexao = null;

            }
        }
        /// <summary>
        /// Cancels the editor for every column except usuario_codigo, so that column is the only
        /// one a user can change in the receivables grid.
        /// </summary>
        private void GridView_Receber_ShowingEditor(object sender, CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView objGrid = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            List<string> lstColunasEditaveis = new List<string>();
            lstColunasEditaveis.Add("usuario_codigo");
            // The list holds one name, so this is the same as comparing the focused column's field
            // name to "usuario_codigo".
            e.Cancel = !lstColunasEditaveis.Contains(objGrid.FocusedColumn.FieldName.ToString());
        }

        private void GridView_Pagar_ShowingEditor(object sender, CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView objGrid = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            List<string> lstColunasEditaveis = new List<string>();
            lstColunasEditaveis.Add("usuario_codigo");
            e.Cancel = !lstColunasEditaveis.Contains(objGrid.FocusedColumn.FieldName.ToString());
        }

        /// <summary>
        /// Applies one set of display attributes to both grid views, then does the first data load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var atributos_Grid = new GridView_Atributos()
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
                Exibir_Foco_Na_Selecao = true
            };

            // The same attribute object is passed to both views.
            CALTARIX_Ajustar_UI(gridView_Pagar, atributos_Grid);
            CALTARIX_Ajustar_UI(gridView_Receber, atributos_Grid);
            Atualizar_Grid();
        }

        /// <summary>
        /// Reloads both grids on one shared connection, which is closed once both queries have run.
        /// </summary>
        private void Atualizar_Grid()
        {
            CALTARIX.Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(CALTARIX.Util.Logon.String_Conexao);
            Atualizar_Grid_Pagar(objConexao);
            Atualizar_Grid_Receber(objConexao);
            objConexao.Fechar();
            objConexao = null;
            CALTARIX.Util.Trabalho.Descansar();
        }
        private void Atualizar_Grid_Pagar(ConexaoSqlClient objConexao)
        {
            // Unlike the import query, this loads every row, including ones already imported, so
            // users can see their pkey values.
            string cSql = "SELECT * FROM " + this.Banco + "_Pagar";

            DataSet ds = objConexao.Carregar_DataSet(cSql);

            gridControl_Pagar.DataSource = ds.Tables[0];
        }

        private void Atualizar_Grid_Receber(ConexaoSqlClient objConexao)
        {
            string cSql = "SELECT * FROM " + this.Banco + "_Receber";

            DataSet ds = objConexao.Carregar_DataSet(cSql);

            gridControl_Receber.DataSource = ds.Tables[0];
        }
    }
}
