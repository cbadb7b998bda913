/*
 * Creates a dashboard from a name, notes and a set of SQL queries picked in a grid.
 * Inicializar_Componentes wires Salvar to the save button, turns on selection checkboxes in the
 * grid, and fills it from a stored procedure. Salvar inserts the dashboard and links each chosen
 * query inside one transaction, then closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Consultas.BI_Studio
{
    public partial class frmBI_Studio_Novo : DevExpress.XtraEditors.XtraForm
    {
        public frmBI_Studio_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }


        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16
            (
                ExtXtraForm.eTP_Conf.Salvar
                , new Action(Salvar)
                , false
            );

            // Selection checkboxes are on because Salvar reads its query keys from the grid's
            // selection.
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True
                , Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False
                , Quebrar_Linha_Row = false
                , Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True
                , Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True
                , Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False
                , Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True
                , Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False
                , Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False
                , Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                , Exibir_Checkbox_Selecao = true
                , Exibir_Foco_Na_Selecao = true
                , Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Fonte, myAtributos);

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_frmBI_Studio_Novo_Carregar_Fonte_Dados");
            myConexao.Carregar_Stored_Procedure(mySP);
            // Only the procedure's first table is bound. Its sqlqr_nome and sqlqr_id fields feed
            // the two columns, and the ID column stays hidden.
            this.gridControl_Fonte.DataSource = mySP.Retorno_DataSet.Tables[0];
            myConexao.Fechar();
        }

        private void Salvar()
        {
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The transaction starts before the dashboard is built on this connection, so the
            // insert and every query link share it.
            myConexao.Transacao_Begin();
            try
            {

            this.myDashboard = new clsDashboard(Util.Sessao.Sessao_Atual, myConexao);
            this.myDashboard.Nome = this.textEdit_Nome.Text.Trim();
            this.myDashboard.Observacoes = this.memoEdit_Memo.Text.Trim();
            this.myDashboard.Inserir();

            // An empty key list still inserts the dashboard, just with no queries attached.
            List<string> myLista = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Fonte, "sqlqr_id", false);

            foreach (string strKey in myLista)
            {
                // Only the ID is set and no session is given; the query object is not loaded
                // before it is linked.
                clsConsulta_SQL myConsulta_SQL = new clsConsulta_SQL((clsSessao)null) { ID = strKey };
                this.myDashboard.Adicionar_Consulta(myConsulta_SQL);
            }

            // The transaction is committed only after every source is added; an exception before
            // this line skips the commit; the transaction is rolled back and the connection
            // closed below (Fechar alone refuses to close with a transaction open).
            myConexao.Transacao_Commit(false);
            }
            finally
            {
                myConexao.Fechar_e_Rollback();
            }

            // This runs only if Salvar did not throw. An exception leaves the finally block and
            // propagates, so the form stays open without a result.
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
