/*
 * Lists the fiscal series in a grid and lets the user create, open, delete and audit them. The
 * grid is filled by a stored procedure when the form is shown and refilled after any dialog
 * returns OK or a delete succeeds. New and Detalhes both open frmSeries_Fiscal, with Detalhes
 * loading the focused row's key first. Delete refuses series still referenced by fiscal documents,
 * budgets or sell orders, then removes the row and writes its log entry in one transaction. Each
 * database action opens its own connection and closes it in finally.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BriveVan.Componentes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;
using BriveVan.Componentes.CALTARIXErro;
using CALTARIX;
using System.Data;
using BriveVan.Objetos.Eventos;

namespace BriveVan._Painel_Controle.Serie_Fiscal
{
    public partial class frmManutencao_Series_Fiscais : XtraForm
    {
        public frmManutencao_Series_Fiscais()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Loading waits for Shown, so the first query runs after the window is on screen;
            // every later reload goes through the same Atualizar_Grid call.
            this.Shown += (s, e) =>
            {
                this.Atualizar_Grid();
            };

            //Registar eventos
            this.gridView_Serie.DoubleClick    += (s, e) => { this.barButtonItem_Detalhar.PerformClick(); };
            // Opens an empty edit dialog; the grid reloads only when the dialog closes with OK, so
            // a cancelled dialog costs no query.
            this.barButtonItem_Novo.ItemClick  += (s, e) =>
            {
                BriveVan._Painel_Controle.Serie_Fiscal.frmSeries_Fiscal f = new BriveVan._Painel_Controle.Serie_Fiscal.frmSeries_Fiscal();
                f.ShowDialog(this);
                if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.Atualizar_Grid();
                }
            };
            this.barButtonItem_Detalhar.ItemClick += (s, e) =>
            {
                // A negative handle covers both no focused row and a focused group row (the group
                // panel is enabled), so neither opens a dialog.
                if (this.gridView_Serie.FocusedRowHandle < 0) return;
                // The key is passed to Carregar as text, taken from the seri_pkey column, which
                // the grid's data source must contain.
                string codigo = this.gridView_Serie.GetFocusedRowCellValue("seri_pkey").ToString();
                BriveVan._Painel_Controle.Serie_Fiscal.frmSeries_Fiscal f = new BriveVan._Painel_Controle.Serie_Fiscal.frmSeries_Fiscal();
                f.Carregar(codigo);
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    this.Atualizar_Grid();
                }
            };
            this.barButtonItem_Excluir.ItemClick += (s, e) =>
            {
                // Same guard as Detalhes, then the user must confirm before any query runs;
                // answering No leaves everything untouched.
                if (this.gridView_Serie.FocusedRowHandle < 0) return;
                if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;
                //SET
                string codigo = this.gridView_Serie.GetFocusedRowCellValue("seri_pkey").ToString();
                // Single quotes are doubled so the key stays inside the quoted SQL literal, e.g.
                // O'1 becomes O''1; the log calls receive the unescaped key.
                string codigoSql = codigo.Replace("'", "''");
                //PROCESSO
                BriveVan.Util.Trabalho.Iniciar(true);
                // Declared outside try so catch and finally can test it; it stays null if opening
                // the connection throws.
                CALTARIX.ConexaoSqlClient Conexao = null;
                // Order matters: reference counts first, then the before-image for the log, then
                // delete and log inside one transaction, commit, and only then reload the grid.
                try
                {
                    //******************* Abrir conexao
                    Conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                    //******************* Validar
                    int qtdFisNFO = Convert.ToInt32(Conexao.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_seri = '" + codigoSql + "'"));
                    // The checks run in a fixed order, documents, budgets, sell orders, and the
                    // first positive count decides the message; Descansar is called before each
                    // return because finally only closes the connection.
                    if (qtdFisNFO > 0)
                    {
                        BriveVan.Util.Trabalho.Descansar();
                        BriveVan.Util.Mensagem.Exibir_Aviso("Não é possível excluir esta série fiscal, pois existem documentos fiscais próprios vinculados a ela. Opte por inutilizá-la");
                        return;
                    }
                    int qtdOrcamentos = Convert.ToInt32(Conexao.Pegar_Campo("SELECT COUNT(0) FROM Sell_Order_Budget WHERE sebu_seri = '" + codigoSql + "'"));
                    if (qtdOrcamentos > 0)
                    {
                        BriveVan.Util.Trabalho.Descansar();
                        BriveVan.Util.Mensagem.Exibir_Aviso("Não é possível excluir esta série fiscal, pois existem orçamentos vinculados a ela. Opte por inutilizá-la");
                        return;
                    }
                    int qtdPedidos = Convert.ToInt32(Conexao.Pegar_Campo("SELECT COUNT(0) FROM Sell_Order WHERE selo_seri = '" + codigoSql + "'"));
                    if (qtdPedidos > 0)
                    {
                        BriveVan.Util.Trabalho.Descansar();
                        BriveVan.Util.Mensagem.Exibir_Aviso("Não é possível excluir esta série fiscal, pois existem pedidos de venda vinculados a ela. Opte por inutilizá-la");
                        return;
                    }

                    //******************* Carregar Log BD (Anterior)
                    var logBD = Serie_Fiscal_Log.Carregar(Conexao, codigo);

                    //******************* Transacao Begin
                    Conexao.Transacao_Begin();

                    //******************* Apagar Direto do banco
                    Conexao.Executar_Sql("DELETE FROM Fiscal_Series WHERE seri_pkey = '" + codigoSql + "'");

                    //******************* Log
                    Serie_Fiscal_Log.Registrar(Conexao, eEventos.Serie_Fiscal_Excluir, this.GetType().FullName + ".Excluir()", codigo, logBD, null);
                    
                    //******************* Transacao Commit
                    Conexao.Transacao_Commit(false);

                    //******************* Atualizar grid
                    this.Atualizar_Grid();

                    //******************* Limpar processo
                    BriveVan.Util.Trabalho.Descansar();
                }
                catch (Exception erro)
                {
                    // Rollback happens only when a transaction is open, so failures in the count
                    // queries or the log load simply report the error.
                    if (Conexao != null && Conexao.Estado_Conexao == System.Data.ConnectionState.Open && Conexao.Em_Transacao) Conexao.Transacao_Rollback();
                    BriveVan.Util.Trabalho.Descansar();
                    BriveVan.Util.Erros.Processar_Erro(erro, null);
                }
                finally
                {
                    // Runs after success, an early return from a reference check, or an error.
                    if (Conexao != null && Conexao.Estado_Conexao == System.Data.ConnectionState.Open) Conexao.Fechar();
                }
            };
            this.barButtonItem_Log.ItemClick   += (s, e) =>
            {
                // The using block disposes the log form once its dialog closes.
                using (frmSeries_Fiscal_Log f = new frmSeries_Fiscal_Log())
                {
                    f.ShowDialog(this);
                }
            };
        }

        #region Métodos Controle

        /// <summary>
        /// Configures the form's buttons and the grid's look through the extension methods imported
        /// at the top.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Form
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            //GridView
            var gridAttr = new GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            // Applies the attribute set to gridView_Serie in one call, so grid appearance changes
            // belong in gridAttr.
            gridView_Serie.CALTARIX_Ajustar_UI(gridAttr);
        }

        /// <summary>
        /// Public so other code can reload the list; load errors are reported through caltarixErro with
        /// this form, and the connection is closed in every case.
        /// </summary>
        public void Atualizar_Grid()
        {
            //DECLARAR
            CALTARIX.ConexaoSqlClient Conexao = null;

            //PROCESSO
            try
            {
                //******************* Abrir conexao
                Conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                //******************* Carregar dados
                CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_frmManutencao_Series_Fiscais_Atualizar_Grid");
                Conexao.Carregar_Stored_Procedure(SP);
                // The first result table becomes the data source; its columns must match the grid
                // FieldNames, including seri_inativo, which the Situacao colour rules read.
                gridControl_Serie.DataSource = SP.Retorno_DataSet.Tables[0];
            }
            catch (Exception erro)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro erros = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                erros.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                if (Conexao != null && Conexao.Estado_Conexao == ConnectionState.Open) Conexao.Fechar();
            }
        }

        #endregion
    }
}
