using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Global;

namespace ValroZa.Ocorrencias
{
    /// <summary>
    /// Missing from the first commit (written from uscNavegador, which shows it on its fixed
    /// Ocorrencias tab): the list of the support tasks of every contract. It reads the tasks through
    /// sp_ADMIN_uscLista_Tarefas_Atualizar_Grid with the filters the client's list leaves empty
    /// (contract, responsible), and its status list through sp_ADMIN_uscLista_Tarefas_Pegar_Filtros;
    /// the contracts and employees come from the same procedures uscCALTARIX_Tarefa reads. A new task
    /// or a double click hands the navigator the contract or the task to open in a tab.
    /// </summary>
    public class uscCALTARIX_Lista_Tarefas : XtraUserControl
    {
        /// <summary>
        /// Carries either the contract for a new task or the task to open; the unused property
        /// stays an empty string, never null.
        /// </summary>
        public class Tarefa_EventArgs : EventArgs
        {
            public string ID_Contrato { get; set; } = string.Empty;
            public string ID_Tarefa { get; set; } = string.Empty;
        }

        public event EventHandler<Tarefa_EventArgs> CALTARIX_Nova_Tarefa;
        public event EventHandler<Tarefa_EventArgs> CALTARIX_Detalhar_Tarefa;

        private readonly ComboBoxEdit comboBoxEdit_Situacao = new ComboBoxEdit { Name = "comboBoxEdit_Situacao", Width = 160 };
        private readonly ComboBoxEdit comboBoxEdit_Contrato = new ComboBoxEdit { Name = "comboBoxEdit_Contrato", Width = 260 };
        private readonly ComboBoxEdit comboBoxEdit_Responsavel = new ComboBoxEdit { Name = "comboBoxEdit_Responsavel", Width = 200 };
        private readonly SimpleButton simpleButton_Atualizar = new SimpleButton { Name = "simpleButton_Atualizar", Text = "Atualizar" };
        private readonly SimpleButton simpleButton_Nova = new SimpleButton { Name = "simpleButton_Nova", Text = "Nova Tarefa" };
        private readonly SimpleButton simpleButton_Detalhar = new SimpleButton { Name = "simpleButton_Detalhar", Text = "Detalhar" };
        private readonly GridControl gridControl_Tarefas = new GridControl { Name = "gridControl_Tarefas", Dock = DockStyle.Fill };
        private readonly GridView gridView_Tarefas = new GridView();

        /// <summary>
        /// Set before the lists are read, so the load runs once even if the control is hidden and
        /// shown again or the first load fails.
        /// </summary>
        private bool myCarregado = false;

        public uscCALTARIX_Lista_Tarefas()
        {
            gridControl_Tarefas.MainView = gridView_Tarefas;
            gridView_Tarefas.OptionsBehavior.Editable = false;

            FlowLayoutPanel painel = new FlowLayoutPanel { Name = "flowLayoutPanel_Filtros", Dock = DockStyle.Top, AutoSize = true };
            painel.Controls.Add(new LabelControl { Text = "Situação:" });
            painel.Controls.Add(comboBoxEdit_Situacao);
            painel.Controls.Add(new LabelControl { Text = "Contrato:" });
            painel.Controls.Add(comboBoxEdit_Contrato);
            painel.Controls.Add(new LabelControl { Text = "Responsável:" });
            painel.Controls.Add(comboBoxEdit_Responsavel);
            painel.Controls.Add(simpleButton_Atualizar);
            painel.Controls.Add(simpleButton_Nova);
            painel.Controls.Add(simpleButton_Detalhar);
            Controls.Add(gridControl_Tarefas);
            Controls.Add(painel);

            simpleButton_Atualizar.Click += (s, e) => Atualizar();
            // The contract chosen in the filter pre-fills the new task; none gives an empty one.
            simpleButton_Nova.Click += (s, e) => CALTARIX_Nova_Tarefa?.Invoke(this, new Tarefa_EventArgs { ID_Contrato = Dicionario.Pegar_Chave(comboBoxEdit_Contrato.SelectedItem)?.ToString() ?? string.Empty });
            simpleButton_Detalhar.Click += (s, e) => Detalhar();
            // The button and the double click share Detalhar, which ignores the call when no data
            // row has focus.
            gridView_Tarefas.DoubleClick += (s, e) => Detalhar();

            // The lists and the grid are read when the tab is first shown.
            VisibleChanged += (s, e) =>
            {
                // VisibleChanged also fires on hide; testing Visible limits the load to the first
                // time the control actually appears.
                if (Visible && !myCarregado)
                {
                    myCarregado = true;
                    Carregar_Filtros();
                    Atualizar();
                }
            };
        }

        private void Detalhar()
        {
            // A negative handle means no data row is focused, so no event is raised.
            if (gridView_Tarefas.FocusedRowHandle < 0)
                return;

            // cocrr_id is the task column of the grid's result, and its value is passed on as
            // text.
            CALTARIX_Detalhar_Tarefa?.Invoke(this, new Tarefa_EventArgs { ID_Tarefa = gridView_Tarefas.GetFocusedRowCellValue("cocrr_id").ToString() });
        }

        private void Carregar_Filtros()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // The three procedures run one after another on the same connection. It is closed
                // before any combo is touched, so an error while filling the lists does not keep
                // it open.
                Stored_Procedure stoFiltros = new Stored_Procedure("sp_ADMIN_uscLista_Tarefas_Pegar_Filtros");
                objConexao.Carregar_Stored_Procedure(stoFiltros);
                Stored_Procedure stoContratos = new Stored_Procedure("sp_ADMIN_frmCALTARIX_Tarefa_Carregar_Contratos");
                objConexao.Carregar_Stored_Procedure(stoContratos);
                Stored_Procedure stoFuncionarios = new Stored_Procedure("sp_ADMIN_frmCALTARIX_Tarefa_Carregar_Funcionarios");
                objConexao.Carregar_Stored_Procedure(stoFuncionarios);
                objConexao.Fechar();
                objConexao = null;

                // The two fixed entries keep the keys the procedure knows (-5 all, -4 open).
                Preencher(comboBoxEdit_Situacao, new Dicionario("-5", "<TODOS>"), stoFiltros.Retorno_DataSet.Tables[1], "cocst_id", "cocst_nome");
                comboBoxEdit_Situacao.Properties.Items.Insert(1, new Dicionario("-4", "<EM ABERTO>"));
                comboBoxEdit_Situacao.SelectedIndex = 1;
                // Contracts and responsibles start with an empty key, which Valor turns into NULL.
                Preencher(comboBoxEdit_Contrato, new Dicionario("", "<TODOS>"), stoContratos.Retorno_DataSet.Tables[0], "conts_id", "Cliente");
                Preencher(comboBoxEdit_Responsavel, new Dicionario("", "<TODOS>"), stoFuncionarios.Retorno_DataSet.Tables[0], "empl_pkey", "empl_desc");
            }
            catch (Exception ex)
            {
                objConexao?.Fechar_e_Rollback();
                Util.Mensagem.Exibir_Erro(ex.Message, this);
            }
        }

        private static void Preencher(ComboBoxEdit comboBoxEdit, Dicionario objPrimeiro, DataTable dtItens, string sChave, string sTexto)
        {
            // BeginUpdate and EndUpdate wrap the refill so the list is rebuilt in one pass. For
            // example, three rows give four items, with objPrimeiro at index 0, and index 0 is
            // selected at the end.
            comboBoxEdit.Properties.BeginUpdate();
            comboBoxEdit.Properties.Items.Clear();
            comboBoxEdit.Properties.Items.Add(objPrimeiro);
            foreach (DataRow drItem in dtItens.Rows)
                comboBoxEdit.Properties.Items.Add(new Dicionario(drItem[sChave].ToString(), drItem[sTexto].ToString()));
            comboBoxEdit.Properties.EndUpdate();
            comboBoxEdit.SelectedIndex = 0;
        }

        /// <summary>Reads the tasks again with the filters shown.</summary>
        public void Atualizar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                Stored_Procedure stoAtualizar = new Stored_Procedure("sp_ADMIN_uscLista_Tarefas_Atualizar_Grid");
                // Contract and status are sent as int keys. The task id and all date ranges are
                // always NULL, so this grid filters only by the three combos.
                stoAtualizar.Adicionar_Parametro("@conts_id", SqlDbType.Int, Valor(comboBoxEdit_Contrato, true), false);
                stoAtualizar.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, DBNull.Value, false);
                stoAtualizar.Adicionar_Parametro("@cocst_id", SqlDbType.Int, Valor(comboBoxEdit_Situacao, true), false);
                // The responsible key is sent as text, since bNumero is false for this combo.
                stoAtualizar.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", SqlDbType.VarChar, Valor(comboBoxEdit_Responsavel, false), false);
                stoAtualizar.Adicionar_Parametro("@Emissao_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                stoAtualizar.Adicionar_Parametro("@Emissao_Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                stoAtualizar.Adicionar_Parametro("@Ult_Interacao_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                stoAtualizar.Adicionar_Parametro("@Ult_Interacao_Data_Final", SqlDbType.DateTime, DBNull.Value, false);

                // The parameters are built before the connection is opened, so a bad key that
                // makes Convert.ToInt32 throw never opens one.
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                objConexao.Carregar_Stored_Procedure(stoAtualizar);
                objConexao.Fechar();
                objConexao = null;

                // The grid binds to the first table of the result; because the view defines no
                // columns, they follow whatever the procedure returns.
                gridControl_Tarefas.DataSource = stoAtualizar.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // On failure the grid keeps the data it had before.
                objConexao?.Fechar_e_Rollback();
                Util.Mensagem.Exibir_Erro(ex.Message, this);
            }
        }

        // "<TODOS>" (and no list read yet) sends NULL; the status "<TODOS>" sends its own key, -5.
        private static object Valor(ComboBoxEdit comboBoxEdit, bool bNumero)
        {
            string sChave = comboBoxEdit.SelectedItem == null ? string.Empty : Dicionario.Pegar_Chave(comboBoxEdit.SelectedItem)?.ToString() ?? string.Empty;
            if (sChave == string.Empty)
                return DBNull.Value;
            return bNumero ? (object)Convert.ToInt32(sChave) : sChave;
        }
    }
}
