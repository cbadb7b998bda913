/*
 * Lets the user pick cheques from a filtered grid and link them to the titles held by the
 * Atrelar_Cheques business object passed to the constructor. The constructor stores that object
 * and wires the UI events, and OnLoad runs the first Carregar, which fills the grid through
 * myAtrelar.Carregar_Cheques using the radio choice and the date range. Each selection change
 * recomputes the count and sum label. The Ok action runs Atrelar, which sends the selected keys to
 * the business object and closes the form with DialogResult.OK on success. Each database call
 * opens its own connection, lends it to myAtrelar, and detaches it in finally.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace BriveVan.Financeiro.Cheques
{
    public partial class frmAtrelar_Cheques : XtraForm
    {
        /// <summary>
        /// Business object shared by loading and linking; its Conexao is set only while one of
        /// those calls runs.
        /// </summary>
        private BriveVan.Negocios.Financeiro.Cheques.Atrelar_Cheques myAtrelar;
        /// <summary>
        /// Stays null until the first successful load; Carregar uses this to apply the default date
        /// range at most once.
        /// </summary>
        private DataTable myCheques = null;

        public frmAtrelar_Cheques()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the only constructor that sets myAtrelar; without it OnLoad skips loading and
        /// the grid stays empty.
        /// </summary>
        public frmAtrelar_Cheques(BriveVan.Negocios.Financeiro.Cheques.Atrelar_Cheques objAtrelar,
            string sDescricao_Titulos) : this()
        {
            this.myAtrelar = objAtrelar;
            Inicializar_Componentes(sDescricao_Titulos);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Program.IsInDesignMode(this) || myAtrelar == null)
                return;
            Carregar();
        }

        // -------------------------------------------------------------------
        // UI bindings
        // -------------------------------------------------------------------
        private void Inicializar_Componentes(string sDescricao_Titulos)
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, () => Atrelar(), true);

            // Reused in the title label and in the radio text; Receber true gives "a receber".
            string sSentido = myAtrelar.Receber ? "a receber" : "a pagar";

            this.Text = $"Atrelar Cheques aos Títulos a {(myAtrelar.Receber ? "Receber" : "Pagar")}";
            // With 3 titles and a description "X" this reads "3 título(s) a receber marcado(s):
            // X"; a blank or whitespace description drops the colon part.
            this.labelControl_Titulos.Text = $"{myAtrelar.Titulos.Count} título(s) {sSentido} marcado(s){(string.IsNullOrWhiteSpace(sDescricao_Titulos) ? string.Empty : ": " + sDescricao_Titulos)}";
            // Replaces the designer text of the "N" item so that it names the direction.
            this.radioGroup_Atrelados.Properties.Items[0].Description = $"Nunca atrelados a um título {sSentido}";

            gridView_Cheques.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Painel_Busca = true,
            });

            // Keeps the total label in step with the checkbox selection.
            gridView_Cheques.SelectionChanged += (s, e) => Atualizar_Total();

            gridView_Cheques.DoubleClick += (s, e) =>
            {
                // Double-click toggles the selection of the row under the mouse; negative row
                // handles are ignored.
                GridHitInfo info = this.gridView_Cheques.CalcHitInfo(this.gridControl_Cheques.PointToClient(Control.MousePosition));
                if (info.InRow && info.RowHandle >= 0)
                    this.gridView_Cheques.InvertRowSelection(info.RowHandle);
            };

            this.simpleButton_Filtrar.Click += (s, e) => Carregar();
        }

        private void Carregar()
        {
            // On the first load with both dates empty, the range defaults to today minus 30 days
            // through today.
            if (dateEdit_Cadastro_Inicio.EditValue == null && dateEdit_Cadastro_Fim.EditValue == null && myCheques == null)
            {
                this.dateEdit_Cadastro_Fim.DateTime = DateTime.Today;
                this.dateEdit_Cadastro_Inicio.DateTime = DateTime.Today.AddDays(-30);
            }

            DataTable dTable = null;
            CALTARIX.ConexaoSqlClient cConexao = null;
            Exception eErro = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                cConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myAtrelar.Conexao = cConexao;

                // A null radio value counts as "N", so true asks for never-linked cheques only; an
                // empty date editor sends DateTime.MinValue, and set dates lose their time part.
                eErro = myAtrelar.Carregar_Cheques(
                    ((object)this.radioGroup_Atrelados.EditValue ?? "N").ToString() == "N",
                    this.dateEdit_Cadastro_Inicio.EditValue == null ? DateTime.MinValue : this.dateEdit_Cadastro_Inicio.DateTime.Date,
                    this.dateEdit_Cadastro_Fim.EditValue == null ? DateTime.MinValue : this.dateEdit_Cadastro_Fim.DateTime.Date,
                    out dTable);
            }
            catch (Exception e)
            {
                // Thrown exceptions and returned errors are handled the same way after cleanup.
                eErro = e;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // The connection is closed only if it is open, and it is detached so that
                // myAtrelar keeps no closed connection.
                if (cConexao != null && cConexao.Estado_Conexao == ConnectionState.Open)
                    cConexao.Fechar();
                myAtrelar.Conexao = null;
            }

            if (eErro != null)
            {
                // On error the previous table and grid contents stay as they were.
                Util.Erros.Processar_Erro(eErro, null);
                return;
            }

            myCheques = dTable;
            this.gridControl_Cheques.DataSource = myCheques;
            // Clears the selection so that no checked state carries over from the previous table.
            this.gridView_Cheques.ClearSelection();
            Atualizar_Total();
        }

        private void Atualizar_Total()
        {
            decimal dSoma = 0;
            int iQtd = 0;
            // For example, a row of 100.00 and a row with DBNull give 2 marked and a sum of
            // 100.00; DBNull counts toward the quantity but adds 0.
            foreach (int iHandle in this.gridView_Cheques.GetSelectedRows().Where(x => x >= 0))
            {
                iQtd++;
                object val = this.gridView_Cheques.GetRowCellValue(iHandle, "GridCol_Valor");
                dSoma += (val == null || val == DBNull.Value) ? 0M : Convert.ToDecimal(val);
            }

            // Counts every row of the loaded table, including rows the search panel hides.
            int iTotalNaGrade = myCheques == null ? 0 : myCheques.Rows.Count;
            this.labelControl_Total.Text = $"{iTotalNaGrade} cheque(s) na lista; {iQtd} marcado(s): {dSoma:C2}";
        }

        // -------------------------------------------------------------------
        // Atrelar
        // -------------------------------------------------------------------
        private void Atrelar()
        {
            // If no keys come back, the method stops with a message before any connection is
            // opened.
            List<string> lst_Chaves = gridView_Cheques.CALTARIX_Pegar_Chaves("GridCol_Pkey", true);
            if (lst_Chaves.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("Marque ao menos um cheque.");
                return;
            }

            // Any answer other than Yes cancels without touching the database.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                $"Atrelar {lst_Chaves.Count} cheque(s) a {myAtrelar.Titulos.Count} título(s)? " +
                "Cada cheque marcado fica ligado a cada título marcado.") != DialogResult.Yes)
                return;

            CALTARIX.ConexaoSqlClient cConexao = null;
            Exception eErro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                cConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myAtrelar.Conexao = cConexao;
                // Connection handling here mirrors Carregar: open, lend, then close and detach in
                // finally.
                eErro = myAtrelar.Atrelar(lst_Chaves);
            }
            catch (Exception e)
            {
                eErro = e;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (cConexao != null && cConexao.Estado_Conexao == ConnectionState.Open)
                    cConexao.Fechar();
                myAtrelar.Conexao = null;
            }

            if (eErro != null)
            {
                // On failure the form stays open with its selection intact, so the user can retry.
                Util.Erros.Processar_Erro(eErro, null);
                return;
            }

            Util.Mensagem.Exibir_Informacao("Cheques atrelados aos títulos.");
            // DialogResult is set before Close so that the caller sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
