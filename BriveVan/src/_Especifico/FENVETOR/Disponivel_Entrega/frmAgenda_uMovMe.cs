/*
 * Builds a scheduling form that turns a list of order items into one or more agenda records, each
 * with its agenda items, all saved inside a database transaction. The caller fills `myItens`
 * through `Adicionar`, and the grid binds to that list when the form is shown. `Salvar` checks
 * validation, asks for confirmation, checks for a day alert, and then splits the items into runs
 * of consecutive rows that share `Selo_Pkey`. Each run goes through `Inserir`, which checks the
 * driver's existing load, writes the agenda header and its items, updates delivery dates,
 * optionally writes CRM follow-up events and an alert row, commits, and then may queue an e-mail.
 */
namespace BriveVan._Especifico.FENVETOR.Disponivel_Entrega
{
    using CALTARIX.Exceptions;
    using CALTARIX.Resources.Idiomas;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using BriveVan.Objetos._Especifico.FENVETOR;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmAgenda_uMovMe : XtraForm
    {
        /// <summary>
        /// Items to schedule, in the order the caller added them. `Salvar` groups only neighbouring
        /// rows with the same `Selo_Pkey`, so the caller must keep each order's items together. The
        /// grid shows this same list, and the user can edit `Quantidade` there.
        /// </summary>
        public List<clsItem> myItens = new List<clsItem>();
        /// <summary>
        /// Assigned to both the agenda header and every agenda item that `Inserir` saves. After the
        /// save, `Pegar_Tipo_Pagamento` reads it back through `objAgenda.ID`.
        /// </summary>
        public string ID { get; set; }

        public frmAgenda_uMovMe()
        {
            // `InitializeComponent` must run first, because `Inicializar_Componentes` fills and
            // configures the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();
            // The data source is bound on Shown, not here, so items added through `Adicionar`
            // after construction still appear in the grid.
            this.Shown += (s, e) =>
            {
                gridControl_Itens.DataSource = myItens;
            };
            // This handler is attached only after `Inicializar_Componentes` has already selected
            // the first period. That is why that method calls the handler by hand to set the
            // initial times.
            comboBoxEdit_Periodos.TextChanged += ComboBoxEdit_Periodos_TextChanged;
            // When the driver selector finishes loading a driver, the vehicle lookup is pre-filled
            // with that driver's vehicle.
            uscFiltro_Motorista_Persistencia_Simples1.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou;
        }

        private void Inicializar_Componentes()
        {
            // The Ok button of the form is wired to `Salvar`.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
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
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            });
            // Only the quantity column is editable, so the user can change how much of each item
            // is scheduled. Rows with zero quantity are skipped when saving.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new string[] { "Quantidade" });

            // This connection is used only to load the vehicle lookup, and it is closed right
            // after.
            CALTARIX.ConexaoSqlClient objConexao_Retorno = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.CALTARIX_Carregar(objConexao_Retorno);
            objConexao_Retorno.Fechar();

            // Both dates start at today. `Inserir` later drops their time part before adding the
            // period's start and end times.
            dateEdit_Data_Agenda_Inicio.EditValue = DateTime.Now;
            dateEdit_Data_Agenda_Fim.EditValue = DateTime.Now;

            comboBoxEdit_Tipo_Tarefa.Properties.BeginUpdate();
            // The first argument is the key that is saved as `Chedule_Type_ID`. The second is the
            // text shown in the list.
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("2", "Entrega");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("3", "Devolucao de Venda");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("4", "Entrada Assitência Cliente");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("5", "Saída Assistência Fornecedor");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("6", "Saída Assistência Cliente");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("7", "Visita Técnica");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("8", "Saída Demonstração");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("9", "Retorno de Demonstração");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("10", "Retirada de fornecedor");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("11", "Arrumação Loja");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("12", "Prestação de Serviço");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("13", "Lembrete");
            comboBoxEdit_Tipo_Tarefa.CALTARIX_Adicionar_Item("14", "Descarte recicláveis");
            comboBoxEdit_Tipo_Tarefa.Properties.EndUpdate();
            // Selecting index 0 means a task type is always chosen, so `CALTARIX_Pegar_Item` in
            // `Inserir` has an item to read.
            comboBoxEdit_Tipo_Tarefa.SelectedIndex = 0;

            comboBoxEdit_Tempo_Espera.Properties.BeginUpdate();
            // The first entry is blank and starts selected. The other keys are minutes and the
            // texts are the same time in hours: for example, key 90 is shown as "1,50".
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("", "");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("30", "0,50");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("60", "1,00");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("90", "1,50");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("120", "2,00");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("150", "2,50");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("180", "3,00");
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("210", "3,50");
            // The list stops at 240 minutes here. `Carregar_Tempo` adds the 270 to 360 entries for
            // periods other than the morning.
            comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("240", "4,00");

            comboBoxEdit_Tempo_Espera.Properties.EndUpdate();
            comboBoxEdit_Tempo_Espera.SelectedIndex = 0;

            comboBoxEdit_Periodos.Properties.BeginUpdate();
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("0", "Manhã");
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("1", "Tarde");
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("2", "Noite");
            comboBoxEdit_Periodos.Properties.EndUpdate();
            // With the period set to index 0, the morning is selected. The next line runs the
            // period handler by hand, because it is not attached yet, so the times become 08:00 to
            // 12:00.
            comboBoxEdit_Periodos.SelectedIndex = 0;
            ComboBoxEdit_Periodos_TextChanged(null, null);

            // The three follow-up combos all offer a blank entry, "Não" and "Sim". `Inserir`
            // compares `EditValue` with these texts, so if one is renamed, the matching flag is no
            // longer set.
            comboBoxEdit_Consultor_Acompanha.TextChanged += ComboBoxEdit_Consultor_Acompanha_TextChanged;
            comboBoxEdit_Consultor_Acompanha.Properties.BeginUpdate();
            comboBoxEdit_Consultor_Acompanha.CALTARIX_Adicionar_Item("", "");
            comboBoxEdit_Consultor_Acompanha.CALTARIX_Adicionar_Item("0", "Não");
            comboBoxEdit_Consultor_Acompanha.CALTARIX_Adicionar_Item("1", "Sim");
            comboBoxEdit_Consultor_Acompanha.Properties.EndUpdate();

            comboBoxEdit_Profissional_Acompanha.TextChanged += ComboBoxEdit_Profissional_Acompanha_TextChanged;
            comboBoxEdit_Profissional_Acompanha.Properties.BeginUpdate();
            comboBoxEdit_Profissional_Acompanha.CALTARIX_Adicionar_Item("", "");
            comboBoxEdit_Profissional_Acompanha.CALTARIX_Adicionar_Item("0", "Não");
            comboBoxEdit_Profissional_Acompanha.CALTARIX_Adicionar_Item("1", "Sim");
            comboBoxEdit_Profissional_Acompanha.Properties.EndUpdate();

            comboBoxEdit_Demonstracao_Acompanha.TextChanged += ComboBoxEdit_Demonstracao_Acompanha_TextChanged;
            comboBoxEdit_Demonstracao_Acompanha.Properties.BeginUpdate();
            comboBoxEdit_Demonstracao_Acompanha.CALTARIX_Adicionar_Item("", "");
            comboBoxEdit_Demonstracao_Acompanha.CALTARIX_Adicionar_Item("0", "Não");
            comboBoxEdit_Demonstracao_Acompanha.CALTARIX_Adicionar_Item("1", "Sim");
            comboBoxEdit_Demonstracao_Acompanha.Properties.EndUpdate();

            // The hour editors are read-only, so their values can only come from the period
            // handler.
            timeSpanEdit_Hora_Agenda_Inicio.ReadOnly = true;
            timeSpanEdit_Hora_Agenda_Fim.ReadOnly = true;

            // These controls are registered with the validator. `Salvar` continues only when
            // `CALTARIX_Executar_Validacao(true)` passes over them.
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(timeSpanEdit_Hora_Agenda_Inicio, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(dateEdit_Data_Agenda_Inicio, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(dateEdit_Data_Agenda_Fim, "");

            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Tempo_Espera, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Consultor_Acompanha, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Profissional_Acompanha, "");
            caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(comboBoxEdit_Demonstracao_Acompanha, "");

            caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Maps the selected period text to fixed start and end times: Manhã is 08:00–12:00, Tarde
        /// is 12:00–18:00 and Noite is 18:00–23:59. Any other text leaves the times as they are.
        /// </summary>
        private void ComboBoxEdit_Periodos_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_Periodos.Text == "Manhã")
            {
                timeSpanEdit_Hora_Agenda_Inicio.EditValue = "08:00:00";
                timeSpanEdit_Hora_Agenda_Fim.EditValue = "12:00:00";
            }
            if (comboBoxEdit_Periodos.Text == "Tarde")
            {
                timeSpanEdit_Hora_Agenda_Inicio.EditValue = "12:00:00";
                timeSpanEdit_Hora_Agenda_Fim.EditValue = "18:00:00";
            }
            if (comboBoxEdit_Periodos.Text == "Noite")
            {
                timeSpanEdit_Hora_Agenda_Inicio.EditValue = "18:00:00";
                timeSpanEdit_Hora_Agenda_Fim.EditValue = "23:59:00";
            }
            // The estimated-hours list depends on the period, so it is rebuilt after every period
            // change.
            Carregar_Tempo();
        }

        /// <summary>
        /// Looks up a vehicle linked to the chosen driver and pre-selects it. If there is no driver
        /// or no matching vehicle, the current selection stays as it is.
        /// </summary>
        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
        {
            if (uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
            {
                string motoristaId = uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID;

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                StringBuilder sb = new StringBuilder();

                // Single quotes in the ID are doubled before the ID is placed inside the quoted
                // SQL literal. A null ID becomes an empty string.
                sb.Append(string.Format("select veic_pkey from Veiculos where veic_empl_fkey ='{0}'", (motoristaId ?? "").Replace("'", "''")));
                DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
                objConexao.Fechar();
                // When several vehicles match, only the first row returned is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The vehicle object gets only its key before it is handed to the lookup
                    // control.
                    BriveVan.Objetos.clsVeiculo objVeiculo = new clsVeiculo((clsSessao)null);
                    objVeiculo.ID = ds.Tables[0].Rows[0]["veic_pkey"].ToString();
                    caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = objVeiculo;
                }
            }
        }

        /// <summary>
        /// Adjusts the upper range of the estimated-hours list to the period. The morning keeps 30
        /// to 240 minutes, and the other periods get 270 to 360 minutes as well.
        /// </summary>
        public void Carregar_Tempo()
        {
            comboBoxEdit_Tempo_Espera.Properties.BeginUpdate();
            if (comboBoxEdit_Periodos.Text == "Manhã")
            {
                // In the morning branch, the four larger entries are removed so that a morning
                // booking cannot be longer than 4,00 hours.
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("270");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("300");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("330");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("360");
            }
            else
            {

                // The entries are removed before they are added again. Switching from Tarde to
                // Noite therefore does not duplicate 270 to 360.
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("270");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("300");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("330");
                comboBoxEdit_Tempo_Espera.CALTARIX_Remover_Item("360");

                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("270", "4,50");
                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("300", "5,00");
                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("330", "5,50");
                comboBoxEdit_Tempo_Espera.CALTARIX_Adicionar_Item("360", "6,00");
            }

            comboBoxEdit_Tempo_Espera.Properties.EndUpdate();
        }

        /// <summary>
        /// This handler and the two that follow are attached to the follow-up combos but contain no
        /// code.
        /// </summary>
        private void ComboBoxEdit_Consultor_Acompanha_TextChanged(object sender, EventArgs e)
        {
        }

        private void ComboBoxEdit_Profissional_Acompanha_TextChanged(object sender, EventArgs e)
        {
        }

        private void ComboBoxEdit_Demonstracao_Acompanha_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the driver's agenda count for that day, as the stored procedure reports it. If
        /// it returns no rows, the result is 0.
        /// </summary>
        private int Pegar_Qtde_Entregas_Motorista_Periodo_Dia(DateTime dDataInicio, string sMotoristaID)
        {
            int iRetorno = 0;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Verificar_Qtde_Agenda_Dia");

            // The date is passed as text with a DateTime parameter type. The caller has already
            // cut it to midnight, so only the day matters.
            objSP.Adicionar_Parametro("@auge_data_execucao_inicio", SqlDbType.DateTime, dDataInicio.ToString(), false);
            objSP.Adicionar_Parametro("@auge_empl_fkey", SqlDbType.Char, sMotoristaID, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            DataTable dtRetorno = objSP.Retorno_DataSet.Tables[0];

            // If more than one row is returned, the value from the last row is the one kept.
            for (int i = 0; i < dtRetorno.Rows.Count; i++)
            {
                iRetorno = Convert.ToInt16(dtRetorno.Rows[i]["Qtde"].ToString());
            }

            objConexao.Fechar();

            return iRetorno;
        }

        /// <summary>
        /// Runs the whole save. It checks validation, asks the user to confirm and checks the day
        /// alert, then splits `myItens` into runs that share `Selo_Pkey` and sends each run to
        /// `Inserir`. Every "No" answer returns without writing anything.
        /// </summary>
        private void Salvar()
        {
            if (caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(true))
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00039) == DialogResult.No)
                    return;

                // Conferir se para esse horáio deve exibir o alert de que inseriu em um horarío que deveria fazer a mensagem 
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Only the date part of the start date is compared, written as yyyy-MM-dd.
                string sql = $"SELECT * FROM Fenvetor_Umov_Agenda_Capacidade_Dia WHERE auacd_date = '{dateEdit_Data_Agenda_Inicio.DateTime.Date:yyyy-MM-dd}'";
                DataSet ds = objConexao.Carregar_DataSet(sql);
                objConexao.Fechar();

                // The day counts as alerted only if a row exists, has an `auacd_alerta` column,
                // and holds a non-null value equal to 1 there. A missing table, a missing column
                // or a null all count as "no alert".
                bool existeAlerta = ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows.Cast<DataRow>()
                    .Any(r => r.Table.Columns.Contains("auacd_alerta") && r["auacd_alerta"] != DBNull.Value && Convert.ToInt32(r["auacd_alerta"]) == 1);

                if (existeAlerta)
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Atenção! Esse dia possui um alerta configurado. Deseja criar o agendamento?") == DialogResult.No)
                        return;
                }

                // This call is paired with `CALTARIX_Trabalho_Descansar` after the loop. That call
                // is not reached if a question above returns early.
                this.CALTARIX_Trabalho_Iniciar();

                List<clsItem> listaItensPV = new List<clsItem>();
                // Stays empty until the first item has been seen, so the first item never triggers
                // a flush.
                string ultimoSeloPkey = string.Empty;

                // Trace for the items A(2), A(1), B(0), B(3). A(2) and A(1) build up the list. At
                // B(0) the key changes, so [A,A] is flushed, and B(0) is skipped because its
                // quantity is zero. B(3) is the last item, so it is added and flushed at once.
                // Nothing is left for the check after the loop.
                foreach (var item in myItens)
                {
                    // A key change flushes the previous run before the current item is looked at.
                    if (!string.IsNullOrEmpty(ultimoSeloPkey) && ultimoSeloPkey != item.Selo_Pkey)
                    {
                        InserirListaPV(listaItensPV);
                    }

                    // Zero-quantity rows are never saved, but they still update `ultimoSeloPkey`
                    // below, so they can still mark where a run ends.
                    if (item.Quantidade > 0 || item.Quantidade < 0)
                    {
                        // The last item in the list closes the final group. If that last item has
                        // zero quantity, the final group is never flushed by this branch, and the
                        // check after the loop saves it.
                        if (ultimoSeloPkey != item.Selo_Pkey || myItens.IndexOf(item) + 1 == myItens.Count)
                        {
                            // `IndexOf` finds the first matching element. The last-item test
                            // therefore assumes that each item appears only once in the list.
                            listaItensPV.Add(item);

                            if (myItens.IndexOf(item) + 1 == myItens.Count)
                            {
                                InserirListaPV(listaItensPV);
                            }
                        }
                        else
                        {
                            listaItensPV.Add(item);
                        }
                    }

                    // This is updated even for skipped zero-quantity rows, so the next key
                    // comparison always looks at the row just before it.
                    ultimoSeloPkey = item.Selo_Pkey; // Guarda o último Selo_Pkey processado
                }

                // This saves a final run whose last item had zero quantity, because the last-item
                // flush inside the loop did not run for it.
                if (listaItensPV.Count > 0)
                    InserirListaPV(listaItensPV);


                this.CALTARIX_Trabalho_Descansar();
                base.Close();
            }
        }

        /// <summary>
        /// `Inserir` saves the run, and the list is then emptied so the same buffer can collect the
        /// next run.
        /// </summary>
        private void InserirListaPV(List<clsItem> listaItensPV)
        {
            Inserir(listaItensPV);
            listaItensPV.Clear();
        }

        /// <summary>
        /// Saves one run of items that share `Selo_Pkey` as one agenda with its items, in a single
        /// transaction. Date changes and the CRM records follow. The e-mail step runs only after
        /// the commit.
        /// </summary>
        private void Inserir(List<clsItem> listaItensPV)
        {
            bool deveInserir = true;
            string motoristaId = string.Empty;
            int qtdeEntregas = 0;

            // With no driver, `qtdeEntregas` stays 0, so none of the capacity clauses below can be
            // true.
            if (uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
            {
                // Formatting to a short date string and parsing it back drops the time. For
                // example, 14:35 on a given day becomes 00:00 on that day.
                DateTime dDataInicio = Convert.ToDateTime(dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString());

                motoristaId = uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID;
                qtdeEntregas = Pegar_Qtde_Entregas_Motorista_Periodo_Dia(dDataInicio, motoristaId);
            }

            // Shows a warning at 3 or more bookings in the morning, 2 or more in the afternoon, or
            // 1 or more at night. For example, a driver with 2 afternoon bookings triggers the
            // question with "já possui 2".
            if ((motoristaId != "" && comboBoxEdit_Periodos.Text == "Manhã" && qtdeEntregas >= 3) ||
                (comboBoxEdit_Periodos.Text == "Tarde" && qtdeEntregas >= 2) ||
                (comboBoxEdit_Periodos.Text == "Noite" && qtdeEntregas >= 1))
            {
                string message = "Esse motorista já possui " + qtdeEntregas.ToString() + " agendamentos no período da " + comboBoxEdit_Periodos.Text + " nesse dia. Deseja criar o agendamento?";

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(message) == DialogResult.No)
                    deveInserir = false;
            }

            if (!deveInserir)
                return;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // Everything up to the commit shares this transaction. Any exception rolls all of
                // it back in the catch block below.
                objConexao.Transacao_Begin();

                clsFenvetor_Umov_Agenda objAgenda = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);

                foreach (var item in listaItensPV)
                {
                    // Only the first item fills in and saves the agenda header. Later items reuse
                    // the same `objAgenda` as their parent.
                    if (listaItensPV.IndexOf(item) == 0)
                    {
                        objAgenda.ID = this.ID;
                        objAgenda.Motorista = uscFiltro_Motorista_Persistencia_Simples1.Funcionario;
                        objAgenda.Veiculo = caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo;

                        DateTime dDatInicio = Convert.ToDateTime(dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString());
                        DateTime dDatFim = Convert.ToDateTime(dateEdit_Data_Agenda_Fim.DateTime.ToShortDateString());

                        // The start moment is the start date at midnight plus the start time of
                        // the period. For example, a Tarde booking gives that day at 12:00.
                        objAgenda.Data_Execucao_Inicio = dDatInicio.Add(timeSpanEdit_Hora_Agenda_Inicio.TimeSpan);
                        objAgenda.Data_Execucao_Fim = dDatFim.Add(timeSpanEdit_Hora_Agenda_Fim.TimeSpan);
                        objAgenda.Activities_Origin = "4";
                        objAgenda.Data_Emissao = DateTime.Now;

                        // A blank entry matches neither "Não" nor "Sim", so the flag keeps
                        // whatever value the agenda object already had.
                        if (comboBoxEdit_Consultor_Acompanha.EditValue.ToString() == "Não")
                            objAgenda.Acompanhamento_Consultor = false;
                        else if (comboBoxEdit_Consultor_Acompanha.EditValue.ToString() == "Sim")
                            objAgenda.Acompanhamento_Consultor = true;


                        if (comboBoxEdit_Profissional_Acompanha.EditValue.ToString() == "Não")
                            objAgenda.Acompanhamento_Profissional = false;
                        else if (comboBoxEdit_Profissional_Acompanha.EditValue.ToString() == "Sim")
                            objAgenda.Acompanhamento_Profissional = true;



                        if (comboBoxEdit_Demonstracao_Acompanha.EditValue.ToString() == "Não")
                            objAgenda.Acompanhamento_Demonstracao = false;
                        else if (comboBoxEdit_Demonstracao_Acompanha.EditValue.ToString() == "Sim")
                            objAgenda.Acompanhamento_Demonstracao = true;

                        objAgenda.Observacao = memoEdit_Observacao.Text;
                        objAgenda.Obs_Nota = memoEdit_Obs_Nota.Text;
                        // The selected item's key is saved, not its text. For the estimated hours
                        // this is the minute count, for example "90", and it is blank when the
                        // blank entry is chosen.
                        objAgenda.Tempo_Espera = comboBoxEdit_Tempo_Espera.CALTARIX_Pegar_Item().Chave.ToString();
                        objAgenda.Chedule_Type_ID = comboBoxEdit_Tipo_Tarefa.CALTARIX_Pegar_Item().Chave.ToString();

                        // The sales order is loaded from the first item's `Selo_Pkey`. Because all
                        // items in the run share that key, one order covers the whole agenda.
                        clsPedido_Venda objPV = new BriveVan.Objetos.clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                        objPV.Pkey = item.Selo_Pkey;
                        objPV.Carregar();

                        // This is only a warning. The save continues whatever the client's status
                        // is.
                        if (objPV.Cliente.Situacao.ToString() == "Inativo_Em_Debito" || objPV.Cliente.Situacao.ToString() == "Inativo_Em_Protesto")
                            Util.Mensagem.Exibir_Aviso("Atenção!! O cliente encontra-se na situação: " + objPV.Cliente.Situacao.ToString().Replace("Inativo_", "").Replace("_", " "));

                        objAgenda.Pedido_Venda = objPV;

                        objAgenda.Salvar();
                    }

                    clsFenvetor_Umov_Agenda_Item objAgenda_Iten = new clsFenvetor_Umov_Agenda_Item(Util.Sessao.Sessao_Atual, objConexao);
                    clsPedido_Venda_Item objSI = new clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao);
                    objAgenda_Iten.ID = this.ID;
                    objAgenda_Iten.Fenvetor_Umov_Agenda = objAgenda;
                    objSI = new clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao);
                    // Each agenda item points to its own order line through `Seli_Pkey`. The
                    // scheduled quantity comes from the grid, not from the order line.
                    objSI.Pkey = item.Seli_Pkey;
                    objSI.Carregar();
                    objAgenda_Iten.Pedido_Venda_Item = objSI;
                    objAgenda_Iten.CF_quantidade = Convert.ToDecimal(item.Quantidade);
                    objAgenda_Iten.Salvar();
                }

                // Both calls receive the start date with its time removed, so their date
                // comparisons are made by day.
                Atualizar_Data_Entrega(objConexao, Convert.ToDateTime(dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString()), listaItensPV);

                Salvar_Evento_PV(objConexao, Convert.ToDateTime(dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString()), listaItensPV);

                // The question is asked while the transaction is still open. If the user answers
                // "Yes", `Salvar_Evento` writes inside the same transaction.
                string msg = "Deseja gerar Evento CRM do documento " + objAgenda.Pedido_Venda.Numero.Trim() + " ?";
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(msg) == DialogResult.Yes)
                    Salvar_Evento(objAgenda, objConexao);

                // The commit happens before the payment check and the e-mail. A failure in those
                // later steps cannot undo the agenda.
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
                objConexao = null;

                // An e-mail is queued only when the stored procedure reports a non-empty payment
                // type for this agenda and order.
                if (Pegar_Tipo_Pagamento(objAgenda.ID, objAgenda.Pedido_Venda.Pkey))
                    Enviar_Email(objAgenda.Pedido_Venda.Numero);

                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                // After a successful commit `objConexao` is set to null, so this rollback only
                // runs for failures before the commit.
                if (objConexao != null)
                {
                    objConexao.Transacao_Rollback();
                    objConexao.Fechar();
                }
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// For each item whose current delivery date is on a different day than the new date, the
        /// order line's delivery date is rewritten. Lines that are already on that day are left
        /// alone.
        /// </summary>
        private void Atualizar_Data_Entrega(CALTARIX.ConexaoSqlClient objConexao, DateTime dData, List<clsItem> sItens)
        {
            foreach (var item in sItens)
            {
                // The dates are compared as short date strings, so only the day is compared. With
                // the default `DateTime.MinValue`, an item always counts as changed.
                if (item.Data_Entrega_Atual.ToShortDateString() != dData.ToShortDateString())
                {
                    CALTARIX.SQLEdit objEdit = new CALTARIX.SQLEdit();
                    objEdit.Edit("Sell_Order_Iten", "WHERE seli_pkey = '" + (item.Seli_Pkey ?? "").Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.SQLServer);
                    objEdit.Fd("seli_deli_date", dData, CALTARIX.SQLEdit.eSQLEdit_DataType.DateTime);
                    objEdit.CreateSQL();
                    objConexao.Executar_Sql(objEdit.SQL);
                }
            }
        }

        /// <summary>
        /// Collects one note line for each item whose delivery date changes. When the final item is
        /// reached in the changed branch, it writes a single CRM follow-up event with those notes,
        /// its participant groups and an alert row.
        /// </summary>
        private void Salvar_Evento_PV(CALTARIX.ConexaoSqlClient objConexao, DateTime dData_Entrega_Nova, List<clsItem> itens)
        {
            try
            {
                clsItemEvento objEvento = new clsItemEvento();

                foreach (var item in itens)
                {
                    if (item.Data_Entrega_Atual.ToShortDateString() != dData_Entrega_Nova.ToShortDateString())
                    {
                        // These fields are overwritten on each changed item, so the event uses the
                        // order, client and seller of the last changed item.
                        objEvento.Pedido_ID = item.Selo_Pkey;
                        objEvento.Pedido_Numero = item.Pedido.ToString();
                        objEvento.Cliente = item.Cliente;
                        objEvento.Vendedor = item.Vendedor_1;

                        // Example line: "\r\nABC - Alterado de: 10/05/2024 para 12/05/2024", where
                        // ABC is the item code. The lines build up in `Anotacoes` for all changed
                        // items.
                        string sLinha = string.Format("\r\n{0} - Alterado de: {1:dd/MM/yyyy} para {2:dd/MM/yyyy}", item.Codigo.Trim(), item.Data_Entrega_Atual, dData_Entrega_Nova);
                        objEvento.Anotacoes += sLinha;

                        // The event is written only when the item being processed is the last one
                        // in the list. If the last item's date did not change, no event is
                        // written.
                        if (itens.IndexOf(item) + 1 == itens.Count)
                        {
                            //preparar o evento para gravar o pedido no crm
                            clsEvento_FollowUp objEvento_Follow = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                            // The key is set to an empty string before `Salvar`. After the save,
                            // the code reads `Pkey` back as the alert's foreign key.
                            objEvento_Follow.Pkey = "";
                            objEvento_Follow.Data_Hora_Inicio = DateTime.Now;
                            objEvento_Follow.Data_Hora_Termino = DateTime.Now;

                            clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
                            objCliente.ID = item.Cliente;
                            objCliente.Carregar();
                            objEvento_Follow.Cliente = objCliente;

                            objEvento_Follow.Assunto = "Alteração de Data de Entrega " + item.Pedido.ToString().Trim() + " (" + objEvento_Follow.Cliente.Razao_Social + ")";
                            objEvento_Follow.Anotacoes = "AVISO - O pedido " + objEvento.Pedido_Numero.Trim() + ", cliente " + objEvento.Cliente + " sofreu alteração de entrega através da agenda. " + objEvento.Anotacoes;
                            objEvento_Follow.Evento_Particular = true;
                            objEvento_Follow.Proprietario = Util.Logon.Usuario_Logado;

                            clsFuncionario objVendedor = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                            objVendedor.ID = objEvento.Vendedor;
                            objEvento_Follow.Responsavel = objVendedor;

                            clsPedido_Venda objPV = new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                            objPV.Pkey = objEvento.Pedido_ID;
                            objEvento_Follow.Pedido_Venda = objPV;

                            objEvento_Follow.Evento_Conluido = false;
                            objEvento_Follow.Arquivo_Morto = false;
                            objEvento_Follow.Evento_Gera_Ocupacao = false;
                            objEvento_Follow.Evento_Pessoal = false;
                            objEvento_Follow.Valor = 0;
                            objEvento_Follow.Prioridade = clsEvento_FollowUp.ePrioridade.Normal;

                            // The event must be saved first, so that it has the `Pkey` used for
                            // the participants and the alert row.
                            objEvento_Follow.Salvar();

                            //gravando toda a galera no evento 
                            List<string> grupos = new List<string>();
                            grupos.Add("00223751-48A5-4E98-B750-042399E167D3");
                            grupos.Add("16B1C1B5-5DA3-4774-BDD0-E90D74112B58");

                            // Each group ID in the list is added to the event as a participant.
                            foreach (var idGrupo in grupos)
                            {
                                clsGrupo objGrupo = new clsGrupo(Util.Sessao.Sessao_Atual, objConexao);
                                objGrupo.ID = idGrupo;

                                objEvento_Follow.Adicionar_Participante(objGrupo);
                            }

                            //"gerar o alerta para essas pessoas avisando das alterações 
                            CALTARIX.SQLEdit objEditAlert = new CALTARIX.SQLEdit();
                            // Inserts one alert row tied to the event and its responsible seller.
                            // The minute and mail flags are all set to zero.
                            objEditAlert.AddNew("CRM_Follow_Up_Alert", CALTARIX.SQLEdit.eType.SQLServer);
                            objEditAlert.Fd("crma_pkey", Guid.NewGuid().ToString());
                            objEditAlert.Fd("crma_crmf_fkey", objEvento_Follow.Pkey);
                            objEditAlert.Fd("crma_empl_fkey", objEvento_Follow.Responsavel.ID);
                            objEditAlert.Fd("crma_alert_data_base", objEvento_Follow.Data_Hora_Inicio, CALTARIX.SQLEdit.eSQLEdit_DataType.DateTime);
                            objEditAlert.Fd("crma_alert_minutes", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            objEditAlert.Fd("crma_alert_minutes_actual", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            objEditAlert.Fd("crma_send_mail", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            objEditAlert.Fd("crma_mail_sended", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            objEditAlert.Fd("crma_exibir_mural", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);

                            objEditAlert.CreateSQL();

                            objConexao.Executar_Sql(objEditAlert.SQL);

                            objEvento = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //evitando erro ao gerar o evento, já que o principal é o PV
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Builds and saves a CRM follow-up event for the agenda just saved, plus its alert row.
        /// Both use the caller's open transaction. Errors are reported and not rethrown, so
        /// `Inserir` still commits.
        /// </summary>
        private void Salvar_Evento(clsFenvetor_Umov_Agenda objAgenda, CALTARIX.ConexaoSqlClient objConexao)
        {
            try
            {
                // The agenda is reloaded so that `Cliente`, `Service_Local_ID` and `Vendedor` are
                // filled from the stored record.
                objAgenda.Carregar();

                //preparar o evento para gravar o pedido no crm
                clsEvento_FollowUp objEvento_Follow = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                objEvento_Follow.Pkey = "";
                objEvento_Follow.Data_Hora_Inicio = objAgenda.Data_Emissao;
                objEvento_Follow.Data_Hora_Termino = objAgenda.Data_Emissao;
                objEvento_Follow.Cliente = objAgenda.Cliente;

                clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
                // Every "C" is removed from the service location ID to get the client key used for
                // the subject line.
                objCliente.ID = objAgenda.Service_Local_ID.Replace("C", "");
                objCliente.Carregar();

                objEvento_Follow.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objCliente.Razao_Social + ") ";
                objEvento_Follow.Anotacoes = "A entrega do documento nº " + objAgenda.Pedido_Venda.Numero.Trim() + " foi programada através da tela Disponível para Entrega, para data: " + objEvento_Follow.Data_Hora_Inicio.ToString("dd/MM/yyyy") + ".";
                objEvento_Follow.Evento_Particular = true;
                objEvento_Follow.Proprietario = Util.Logon.Usuario_Logado;

                // If the agenda has no seller, a fixed employee record is loaded and used as the
                // responsible person.
                if (objAgenda.Vendedor != null)
                {
                    objEvento_Follow.Responsavel = objAgenda.Vendedor;
                }
                else
                {
                    clsFuncionario objFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                    objFuncionario.ID = "010010000000";
                    objFuncionario.Carregar();
                    objEvento_Follow.Responsavel = objFuncionario;
                }

                objEvento_Follow.Evento_Conluido = false;
                objEvento_Follow.Arquivo_Morto = false;
                objEvento_Follow.Evento_Gera_Ocupacao = false;
                objEvento_Follow.Evento_Pessoal = false;
                objEvento_Follow.Valor = 0;
                objEvento_Follow.Prioridade = clsEvento_FollowUp.ePrioridade.Normal;

                // After the save, the event's `Pkey` is the foreign key used in the alert row
                // below.
                objEvento_Follow.Salvar();

                //"gerar o alerta
                CALTARIX.SQLEdit objEdit = new CALTARIX.SQLEdit();
                objEdit.AddNew("CRM_Follow_Up_Alert", CALTARIX.SQLEdit.eType.SQLServer);
                objEdit.Fd("crma_pkey", Guid.NewGuid().ToString());
                objEdit.Fd("crma_crmf_fkey", objEvento_Follow.Pkey);
                objEdit.Fd("crma_empl_fkey", objEvento_Follow.Responsavel.ID);
                objEdit.Fd("crma_alert_data_base", objEvento_Follow.Data_Hora_Inicio, CALTARIX.SQLEdit.eSQLEdit_DataType.DateTime);
                objEdit.Fd("crma_alert_minutes", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                objEdit.Fd("crma_alert_minutes_actual", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                objEdit.Fd("crma_send_mail", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                objEdit.Fd("crma_mail_sended", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                objEdit.Fd("crma_exibir_mural", 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);

                objEdit.CreateSQL();

                objConexao.Executar_Sql(objEdit.SQL);

                // This marks the form OK and closes it while `Inserir` is still running. `Inserir`
                // goes on to commit and reach its own `Close` call.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Appends an item for scheduling. Call it before the form is shown, because the grid binds
        /// to the list on Shown.
        /// </summary>
        public void Adicionar(clsItem item)
        {
            myItens.Add(item);
        }

        /// <summary>
        /// Returns true only when the procedure returns at least one row and the first row has a
        /// non-empty `Tipo_Pagamento`. Any exception is shown to the user and gives false.
        /// </summary>
        public bool Pegar_Tipo_Pagamento(string Agenda_ID, string Pedido_ID)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                DataTable dtRetorno = new DataTable();
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_FENVETOR_Agenda_Sintetico_Pegar_Tipo_Pagamento");

                // The agenda ID string is passed with an Int parameter type, so it must hold a
                // number.
                objSP.Adicionar_Parametro("@ID", SqlDbType.Int, Agenda_ID);
                objSP.Adicionar_Parametro("@selo_pkey", SqlDbType.VarChar, Pedido_ID);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                dtRetorno = objSP.Retorno_DataSet.Tables[0];
                // When there are no rows, or the payment type is empty, the code falls through to
                // close the connection and return false.
                if (dtRetorno.Rows.Count > 0)
                    if (dtRetorno.Rows[0]["Tipo_Pagamento"].ToString() != "")
                    {
                        objConexao.Fechar();
                        return true;
                    }

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Creates an e-mail record from a fixed account and template, addressed to the recipients
        /// held in a parameter, and saves it on its own connection. It runs after `Inserir` has
        /// already committed.
        /// </summary>
        private void Enviar_Email(string Pedido_Numero)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsEmail_Conta objEmail_Conta = new BriveVan.Objetos.clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                // The account and template are loaded by fixed IDs. Changing those IDs changes the
                // sender and the message layout.
                objEmail_Conta.ID = "1";
                objEmail_Conta.Carregar();

                BriveVan.Objetos.clsEmail_Template objEmail_Template = new BriveVan.Objetos.clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao);
                objEmail_Template.ID = "7";
                objEmail_Template.Carregar();

                // The recipients come from the FENVETOR_AGENDA_EMAIL_CC parameter, with an empty
                // default.
                var parametro = BriveVan.Objetos.clsParametro.Pegar(objConexao, "FENVETOR_AGENDA_EMAIL_CC", "");
                string destinos = parametro.Valor;

                BriveVan.Objetos.clsEmail objEmail = new BriveVan.Objetos.clsEmail();

                objEmail.Conexao = objConexao;
                objEmail.Origem = objEmail_Conta.From;
                // The mail is placed in the account's outbox through `Salvar` below, and no send
                // call is made here.
                objEmail.Caixa = objEmail_Conta.Pegar_Caixa_Saida();
                objEmail.Data = objConexao.Pegar_Data_Servidor();
                objEmail.Destino = destinos;
                objEmail.Template_Email = objEmail_Template;
                objEmail.Assunto = objEmail_Template.Assunto;
                // Three placeholders in the template are replaced: @DATA becomes the start date,
                // @USUARIO the session user's name and @DOCUMENTO the order number.
                objEmail.Corpo = objEmail_Template.Corpo_HTML.Replace("@DATA", this.dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString()).Replace("@USUARIO", Util.Sessao.Sessao_Atual.Usuario.Nome).Replace("@DOCUMENTO", Pedido_Numero);
                objEmail.Salvar();

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                // The error is rethrown after the commit, so it reaches the caller's catch, which
                // only reports it because the connection is already closed.
                throw Erros.Traduzir_Erro(ex);
            }
        }


        #region "Classes"

        /// <summary>
        /// Collects the order, client, seller and note lines that `Salvar_Evento_PV` gathers before
        /// it writes one follow-up event.
        /// </summary>
        public class clsItemEvento
        {
            public string Pedido_ID { get; set; } = string.Empty;
            public string Pedido_Numero { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Vendedor { get; set; } = string.Empty;
            /// <summary>
            /// Starts as an empty string, so each changed item's line can be appended with +=.
            /// </summary>
            public string Anotacoes { get; set; } = string.Empty;
        }

        /// <summary>
        /// One grid row, and one candidate order line for scheduling. `Selo_Pkey` groups rows into
        /// agendas and `Seli_Pkey` points to the single order line.
        /// </summary>
        public class clsItem
        {
            public string Selo_Pkey { get; set; } = string.Empty;
            public string Seli_Pkey { get; set; } = string.Empty;
            public string Prod_Pkey { get; set; } = string.Empty;
            public string Pedido { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            /// <summary>
            /// This is the amount edited in the grid. Zero means the row is skipped, while positive
            /// and negative values are both saved.
            /// </summary>
            public decimal Quantidade { get; set; } = 0;
            /// <summary>
            /// This value is compared by day with the new delivery date. The default `MinValue`
            /// therefore always counts as a change.
            /// </summary>
            public DateTime Data_Entrega_Atual { get; set; } = DateTime.MinValue;
            public string Cliente { get; set; } = string.Empty;
            /// <summary>
            /// This value becomes the ID of the event's responsible employee in `Salvar_Evento_PV`.
            /// </summary>
            public string Vendedor_1 { get; set; } = string.Empty;
        }

        #endregion

    }
}
