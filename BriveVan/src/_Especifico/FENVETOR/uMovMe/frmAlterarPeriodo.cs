/*
 * Moves a set of agenda records, whose keys the caller puts in listChaves, to a new date, a fixed
 * time window, or both. Salvar drives the work. It reloads each agenda's current times with
 * Pegar_Dados_Agenda and warns when the chosen day has a capacity alert. For each agenda it then
 * writes an UPDATE with the new start and end. When the day changes on an order-linked agenda, it
 * also rewrites order-item delivery dates and records a CRM follow-up. Salvar_Evento, Enviar_Email
 * and Pegar_Tipo_Pagamento add an optional CRM event and notification emails. Hora_Inicial and
 * Hora_Final are shared state: the period combo fills them and Salvar reads them.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.FENVETOR;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmAlterarPeriodo : DevExpress.XtraEditors.XtraForm
    {
        #region [ UTIL ]

        /// <summary>
        /// Only tested in Inicializar_Componentes and passed to the save confirmation prompt; it is
        /// not used to pick which agendas are changed.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Time of day as "HH:mm:ss" text. It is appended after a date's text and parsed with
        /// Convert.ToDateTime, so it must stay in a form that parser accepts.
        /// </summary>
        public string Hora_Inicial { get; set; }
        public string Hora_Final { get; set; }

        /// <summary>
        /// Agenda keys to change. The caller must fill this before the save button is used, because
        /// Salvar reads it directly to load the agendas.
        /// </summary>
        public List<string> listChaves = new List<string>();
        /// <summary>
        /// Replaced with a fresh database snapshot on every save, so the original times used in the
        /// loop are the stored ones and not values from an earlier attempt.
        /// </summary>
        private List<clsAgenda> Agendas = new List<clsAgenda>();

        #endregion [ UTIL ]

        /// <summary>
        /// This holds an agenda's current start/end and its linked order key as read from
        /// Fenvetor_Umov_Agenda before any change.
        /// </summary>
        public class clsAgenda
        {
            #region Propriedades

            public string Agenda_ID { get; set; }
            public DateTime Data_Inicio { get; set; }
            public DateTime Data_Fim { get; set; }
            /// <summary>
            /// Read with ToString, so a NULL auge_selo_fkey becomes an empty string. Salvar treats
            /// that as "no linked order" and skips the delivery-date updates.
            /// </summary>
            public string Pedido_ID { get; set; }

            #endregion Propriedades
        }

        /// <summary>
        /// Runs from the constructor after InitializeComponent. It binds Salvar to the form's save
        /// button, fills the period combo with three captions, and leaves the date range marked as
        /// not chosen. The combo starts read-only, so a save only changes times when the user ticks
        /// the checkbox.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            // Attached before the items are added and before SelectedIndex is set, so the default
            // selection already fires the handler. Without that order, Hora_Inicial and Hora_Final
            // would stay null until the user picked a period by hand.
            comboBoxEdit_Periodos.TextChanged += new EventHandler(ComboBoxEdit_Periodos_TextChanged);
            comboBoxEdit_Periodos.Properties.BeginUpdate();
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("0", "Manhã");
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("1", "Tarde");
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("2", "Noite");
            comboBoxEdit_Periodos.Properties.EndUpdate();
            // The constructor calls this method before any caller can assign ID, so ID is still
            // null here. The branch therefore always runs, and "Manhã" (08:00:00 to 12:00:00) is
            // the starting period.
            if(string.IsNullOrEmpty(ID))
            {
                    comboBoxEdit_Periodos.SelectedIndex = 0;
            }


            // The dates are set to now only as display values. CALTARIX_Data_Preenchida = false is
            // what Salvar checks, so each agenda keeps its own dates until the user actually picks
            // a range.
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida = false;
            comboBoxEdit_Periodos.ReadOnly = true;
            
        }

        /// <summary>
        /// Maps the selected caption to a fixed window by exact text comparison. Renaming a caption
        /// in Inicializar_Componentes therefore needs the same change here. Example: "Tarde" sets
        /// 12:00:00 to 18:00:00. Text that matches no caption leaves the previous values in place.
        /// "Noite" ends at 23:59:00, not at midnight.
        /// </summary>
        private void ComboBoxEdit_Periodos_TextChanged(object sender, EventArgs e)
        {

            if (comboBoxEdit_Periodos.Text == "Manhã")
            {
                Hora_Inicial = "08:00:00";
                Hora_Final = "12:00:00";
            }

            if (comboBoxEdit_Periodos.Text == "Tarde")
            {
                Hora_Inicial = "12:00:00";
                Hora_Final = "18:00:00";
            }

            if (comboBoxEdit_Periodos.Text == "Noite")
            {
                Hora_Inicial = "18:00:00";
                Hora_Final = "23:59:00";
            }

        }

        #region [ Classes ]
        /// <summary>
        /// One order item attached to an agenda, as read by Pegar_Agenda_PV_Itens.
        /// Data_Entrega_Atual is the delivery date before the change. Atualizar_Data_Entrega and
        /// Salvar_Evento_PV compare it with the new date to decide which items changed.
        /// </summary>
        public class clsItemPV
        {
            public string Pedido_ID { get; set; } = string.Empty;
            public string Pedido_Numero { get; set; } = string.Empty;
            public string Pedido_Item_ID { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Vendedor_1 { get; set; } = string.Empty;
            public DateTime Data_Entrega_Atual { get; set; } = DateTime.MinValue;
            
        }
        /// <summary>
        /// Accumulator used by Salvar_Evento_PV. Its order, customer and seller fields hold the
        /// last changed item's values, and Anotacoes gathers one line per changed item.
        /// </summary>
        public class clsItemEvento
        {
            public string Pedido_ID { get; set; } = string.Empty;
            public string Pedido_Numero { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Vendedor { get; set; } = string.Empty;
            public string Anotacoes { get; set; } = string.Empty;
        }
        #endregion [ Classes ]
        public frmAlterarPeriodo()
        {
            // InitializeComponent must come first, because Inicializar_Componentes uses the
            // controls it creates.
            InitializeComponent();
            Inicializar_Componentes();
        }
        /// <summary>
        /// Loads the current start, end and linked order key of every listed agenda in a single
        /// query, on its own connection that is closed right after the load. The parameter hides
        /// the field of the same name. Keys with no matching row simply produce no entry, and rows
        /// arrive in whatever order the database returns them.
        /// </summary>
        public List<clsAgenda> Pegar_Dados_Agenda(List<string> listChaves)
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Each key is wrapped in quotes with any embedded quote doubled, and a null key
            // becomes ''. Example: keys 12 and O'X give IN ('12','O''X').
            string sql = string.Format(@"SELECT auge_id, auge_data_execucao_inicio, auge_data_execucao_fim, auge_selo_fkey FROM Fenvetor_Umov_Agenda WHERE auge_id IN ({0})", string.Join(",", listChaves.Select(p => "'" + (p ?? "").Replace("'", "''") + "'")));

            DataSet ds = conexao.Carregar_DataSet(sql);
            conexao.Fechar();

            List<clsAgenda> sDados = new List<clsAgenda>();


            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow rDados = ds.Tables[0].Rows[i];

                clsAgenda sAgenda = new clsAgenda();
                sAgenda.Agenda_ID = rDados["auge_id"].ToString();
                // The date is converted through its string form, so parsing follows the current
                // culture. A NULL date gives an empty string, and Convert.ToDateTime throws on it.
                sAgenda.Data_Inicio = Convert.ToDateTime(rDados["auge_data_execucao_inicio"].ToString());
                sAgenda.Data_Fim = Convert.ToDateTime(rDados["auge_data_execucao_fim"].ToString());
                sAgenda.Pedido_ID = rDados["auge_selo_fkey"].ToString();
   
               sDados.Add(sAgenda);
            }

            return sDados;
        }

        /// <summary>
        /// Lists the order items attached to one agenda. It joins agenda items to order items,
        /// orders and customers, and returns one clsItemPV per agenda item. The product code is
        /// trimmed in SQL. It opens and closes its own connection, separate from the one Salvar
        /// holds.
        /// </summary>
        public List<clsItemPV> Pegar_Agenda_PV_Itens(string agenda_ID)
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            string sql = string.Format(@"SELECT selo_pkey, selo_docu_numb, augi_seli_fkey, seli_deli_date, selo_sell_fkey, RTRIM(LTRIM(seli_prod_bar__code)) AS Codigo, cust_desc FROM Fenvetor_Umov_Agenda_Item INNER JOIN Fenvetor_Umov_Agenda ON augi_auge_id = auge_id INNER JOIN Sell_Order_Iten ON augi_seli_fkey = seli_pkey INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey INNER JOIN Customer ON selo_cust_fkey = cust_pkey WHERE auge_id IN ({0})", "'" + (agenda_ID ?? "").Replace("'", "''") + "'");

            DataSet ds = conexao.Carregar_DataSet(sql);
            conexao.Fechar();

            List<clsItemPV> sDados = new List<clsItemPV>();


            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow rDados = ds.Tables[0].Rows[i];

                clsItemPV sItemPV = new clsItemPV();
                sItemPV.Pedido_ID = rDados["selo_pkey"].ToString();
                sItemPV.Pedido_Numero = rDados["selo_docu_numb"].ToString();
                sItemPV.Cliente = rDados["cust_desc"].ToString();
                sItemPV.Codigo = rDados["Codigo"].ToString();
                // The current delivery date is parsed from text with the current culture, like the
                // agenda dates above.
                sItemPV.Data_Entrega_Atual = Convert.ToDateTime(rDados["seli_deli_date"].ToString());
                sItemPV.Vendedor_1 = rDados["selo_sell_fkey"].ToString();
                sItemPV.Pedido_Item_ID = rDados["augi_seli_fkey"].ToString();

                sDados.Add(sItemPV);
            }

            return sDados;
        }

        /// <summary>
        /// Save handler bound in Inicializar_Componentes. The steps run in this order: confirm,
        /// require a choice, reload the agendas, check the capacity alert, then process each
        /// agenda. An exception inside one agenda's steps is reported, and the loop moves on to the
        /// next agenda.
        /// </summary>
        void Salvar()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // At least one change is required: a period (checkbox ticked) or a date range. Without
            // either, every agenda would simply be rewritten with its current values.
            if (!checkEdit_Periodo.Checked && !caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                Util.Mensagem.Exibir_Aviso("Selecione uma das opções para conseguir realizar a alteração.");
                return;
            }

            Agendas = Pegar_Dados_Agenda(listChaves);

            // A single connection is shared by the whole loop and handed to Atualizar_Data_Entrega
            // and Salvar_Evento_PV, so their writes use the same connection as the agenda UPDATE.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                // Only the start date of the range is checked. Any row for that day with
                // auacd_alerta equal to 1 triggers the warning. A NULL value or a missing column
                // does not.
                string sqlCap = $@"SELECT * FROM Fenvetor_Umov_Agenda_Capacidade_Dia WHERE auacd_date = '{caltarixPeriodo_Emissao.dateEdit_Inicial.DateTime.Date:yyyy-MM-dd}'";

                var dsCap = conexao.Carregar_DataSet(sqlCap);
                if (dsCap.Tables.Count > 0 && dsCap.Tables[0].Rows.Count > 0 && dsCap.Tables[0].Rows.Cast<DataRow>().Any(r => r.Table.Columns.Contains("auacd_alerta") && r["auacd_alerta"] != DBNull.Value && Convert.ToInt32(r["auacd_alerta"]) == 1))
                {
                    // Answering No closes the connection and leaves before any agenda is written.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Atenção! O dia selecionado possui um alerta de capacidade. Deseja mesmo criar o agendamento?") == System.Windows.Forms.DialogResult.No)
                    {
                        conexao.Fechar();
                        return;
                    }
                }
            }
            foreach (clsAgenda sAgenda in Agendas)
            {
                try
                {
                    // Loads the full agenda so the code below knows its linked client, supplier,
                    // order, invoice or service order. Those drive the document label, the CRM
                    // event and the emails.
                    clsFenvetor_Umov_Agenda sAgenda_ = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, conexao);

                    sAgenda_.ID = sAgenda.Agenda_ID;
                    sAgenda_.Carregar();

                    SQLEdit sEdit = new SQLEdit();
                    // Starts an UPDATE restricted to this agenda's key. The columns are added with
                    // Fd, and the statement only runs after CreateSQL, further down.
                    sEdit.Edit("Fenvetor_Umov_Agenda", $"WHERE auge_id = '{sAgenda.Agenda_ID.Replace("'", "''")}'", SQLEdit.eType.Update);

                    // MinValue acts as a marker. It is left in place when no date was chosen, and
                    // that later stops the CRM event prompt.
                    DateTime dHora_inicial = DateTime.MinValue;
                    DateTime dHora_Final = DateTime.MinValue;
                    string question = string.Empty;
                    string documento = string.Empty;

                    if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
                    {
                        // Date and period together: the new start and end combine the range's
                        // dates with the fixed window. Example: range 20/08 to 21/08 with "Tarde"
                        // gives 20/08 12:00:00 to 21/08 18:00:00.
                        if (checkEdit_Periodo.Checked)
                        {
                            dHora_inicial = Convert.ToDateTime($"{caltarixPeriodo_Emissao.dateEdit_Inicial.Text} {Hora_Inicial}");
                            dHora_Final = Convert.ToDateTime($"{caltarixPeriodo_Emissao.dateEdit_Final.Text} {Hora_Final}");

                            sEdit.Fd("auge_data_execucao_inicio", dHora_inicial, SQLEdit.eSQLEdit_DataType.datetime);
                            sEdit.Fd("auge_data_execucao_fim", dHora_Final, SQLEdit.eSQLEdit_DataType.datetime);
                        }
                        else
                        {
                            // Date only: the agenda keeps its own clock times on the new days.
                            // Example: an agenda at 10:30 to 11:15 keeps 10:30 and 11:15 on the
                            // new dates. ToShortTimeString drops seconds.
                            dHora_inicial = Convert.ToDateTime($"{caltarixPeriodo_Emissao.dateEdit_Inicial.Text} {sAgenda.Data_Inicio.ToShortTimeString()}");
                            dHora_Final = Convert.ToDateTime($"{caltarixPeriodo_Emissao.dateEdit_Final.Text} {sAgenda.Data_Fim.ToShortTimeString()}");

                            sEdit.Fd("auge_data_execucao_inicio", dHora_inicial, SQLEdit.eSQLEdit_DataType.datetime);
                            sEdit.Fd("auge_data_execucao_fim", dHora_Final, SQLEdit.eSQLEdit_DataType.datetime);
                        }

                        // The label prefers the avulso document when a client or supplier is set,
                        // then the order, invoice and service order in that order. It stays empty
                        // when none applies.
                        if (((sAgenda_.Cliente != null) || (sAgenda_.Fornecedor != null)))
                            documento = "Avulso:" + sAgenda_.Avulso_Documento;

                        else if (sAgenda_.Pedido_Venda != null)
                            documento = "PV:" + sAgenda_.Pedido_Venda.Numero.Trim();

                        else if (sAgenda_.Nota_Fiscal_Propria != null)
                            documento = "NF:" + sAgenda_.Nota_Fiscal_Propria.Numero;

                        else if (sAgenda_.Ordem_Servico != null)
                            documento = "OS:" + sAgenda_.Ordem_Servico.Numero;
                    }
                    else
                    {
                        // Period only: each agenda keeps its own dates and only the hours change.
                        // dHora_inicial stays MinValue on this path, so no CRM prompt follows.
                        sEdit.Fd("auge_data_execucao_inicio", Convert.ToDateTime($"{sAgenda.Data_Inicio.ToShortDateString()} {Hora_Inicial}"), SQLEdit.eSQLEdit_DataType.datetime);
                        sEdit.Fd("auge_data_execucao_fim", Convert.ToDateTime($"{sAgenda.Data_Fim.ToShortDateString()} {Hora_Final}"), SQLEdit.eSQLEdit_DataType.datetime);
                    }

                    // The checkbox being off means the guard above required a date, so the new
                    // delivery date is always defined here. It is the chosen start date plus the
                    // agenda's original start time.
                    if (!string.IsNullOrEmpty(sAgenda.Pedido_ID) && !checkEdit_Periodo.Checked)
                    {
                        List<clsItemPV> itens = new List<clsItemPV>();
                        itens = Pegar_Agenda_PV_Itens(sAgenda.Agenda_ID);

                        Atualizar_Data_Entrega(conexao, Convert.ToDateTime($"{caltarixPeriodo_Emissao.dateEdit_Inicial.Text} {sAgenda.Data_Inicio.ToShortTimeString()}"), itens);
                        Salvar_Evento_PV(conexao, Convert.ToDateTime($"{caltarixPeriodo_Emissao.dateEdit_Inicial.Text} {sAgenda.Data_Inicio.ToShortTimeString()}"), itens);
                        itens.Clear();
                    }
                    // Every updated agenda is stamped with the change time and the current
                    // session, whichever branch ran.
                    sEdit.Fd("auge_alteracao_data", DateTime.Now, SQLEdit.eSQLEdit_DataType.datetime);
                    sEdit.Fd("auge_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.integer);

                    // The item delivery dates and the order event are written before this agenda
                    // UPDATE runs.
                    sEdit.CreateSQL();
                    conexao.Executar_Sql(sEdit.SQL);

                    question = "Deseja gerar Evento CRM do documento " + documento + " ?";
                    // The prompt appears only when a new date was chosen. With a period-only
                    // change, dHora_inicial is still MinValue.
                    if (dHora_inicial != DateTime.MinValue)
                    {
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(question) == DialogResult.Yes)
                        {
                            Salvar_Evento(sAgenda_);
                        }
                    }
                    
                    if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
                    {
                        // For each linked document, an email is sent only when the stored
                        // procedure reports a payment type and the start day actually moves. Days
                        // are compared as short-date strings, so a time-only change sends nothing.
                        if ((sAgenda_.Pedido_Venda != null) && Pegar_Tipo_Pagamento(sAgenda_.ID, sAgenda_.Pedido_Venda.Pkey, null, null))
                        {
                            if (sAgenda.Data_Inicio.ToShortDateString() != Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                            {
                                Enviar_Email(sAgenda_.Pedido_Venda.Numero);
                            }
                        }
                        if ((sAgenda_.Nota_Fiscal_Propria != null) && Pegar_Tipo_Pagamento(sAgenda_.ID, null, sAgenda_.Nota_Fiscal_Propria.Pkey, null))
                        {
                            if (sAgenda.Data_Inicio.ToShortDateString() != Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                            {
                                Enviar_Email(sAgenda_.Nota_Fiscal_Propria.Numero);
                            }

                        }
                        if ((sAgenda_.Ordem_Servico != null) && Pegar_Tipo_Pagamento(sAgenda_.ID, null, null, sAgenda_.Ordem_Servico.Pkey))
                        {
                            if (sAgenda.Data_Inicio.ToShortDateString() != Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                            {
                                Enviar_Email(sAgenda_.Ordem_Servico.Numero);
                            }

                        }
                    }

                    // Reached only when this agenda's steps did not throw. The result is then OK
                    // for the caller.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // The error is reported through Util.Erros instead of escaping, so the loop
                    // carries on with the next agenda.
                    conexao.Fechar();
                    Util.Erros.Processar_Erro(ex, null);
                }
            }

            conexao.Fechar();
        }

        /// <summary>
        /// Rewrites the delivery date of each item whose current day differs from the new one. The
        /// full date and time is stored. Example: an item due 19/08 with new value 20/08 10:30
        /// becomes 20/08 10:30, while an item already due 20/08 is left unchanged, even if its time
        /// differs.
        /// </summary>
        private void Atualizar_Data_Entrega(ConexaoSqlClient objConexao, DateTime dData, List<clsItemPV> sItens)
        {
            foreach (var item in sItens)
            {
                if (item.Data_Entrega_Atual.ToShortDateString() != dData.ToShortDateString())
                {
                    SQLEdit sEdit = new SQLEdit();
                    sEdit.Edit("Sell_Order_Iten", $"WHERE seli_pkey = '{item.Pedido_Item_ID.Replace("'", "''")}'", SQLEdit.eType.Update);
                    sEdit.Fd("seli_deli_date", dData, SQLEdit.eSQLEdit_DataType.datetime);

                    sEdit.CreateSQL();
                    objConexao.Executar_Sql(sEdit.SQL);
                }
            }
        }
        /// <summary>
        /// Creates a private CRM follow-up for the agenda, dated at its emission date, plus a
        /// matching alert row. It opens its own connection and reloads the agenda first. On success
        /// it closes the connection, sets the result to OK and closes the form. Errors are reported
        /// and not rethrown.
        /// </summary>
        private void Salvar_Evento(clsFenvetor_Umov_Agenda objAgenda)
        {
            try
            {
                ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Reloads the agenda so the subject and notes use the stored values, including
                // Data_Execucao_Inicio after the UPDATE that Salvar ran earlier.
                objAgenda.Carregar();

                clsEvento_FollowUp objEventos = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, conexao);

                objEventos.Pkey = "";
                objEventos.Data_Hora_Inicio = objAgenda.Data_Emissao;
                objEventos.Data_Hora_Termino = objAgenda.Data_Emissao;

                string Documento_Numero = "";

                if (objAgenda.Cliente != null)
                {
                    objEventos.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objAgenda.Cliente.Razao_Social + ") ";
                    Documento_Numero = "AVULSO: " + objAgenda.Avulso_Documento;
                }
                else if (objAgenda.Fornecedor != null)
                {
                    objEventos.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objAgenda.Fornecedor.Razao_Social + ") ";
                    Documento_Numero = "AVULSO: " + objAgenda.Avulso_Documento;
                }
                else
                {
                    // With no client or supplier set directly, the first character of
                    // Service_Local_ID selects the lookup. Replace then removes every occurrence
                    // of that letter. Example: "C123" loads client 123. An empty ID throws here
                    // and is caught below.
                    if (objAgenda.Service_Local_ID[0] == 'C')
                    {
                        clsCliente sCliente = new clsCliente(Util.Sessao.Sessao_Atual, conexao);
                        sCliente.ID = objAgenda.Service_Local_ID.Replace("C", "");
                        sCliente.Carregar();
                        objEventos.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + sCliente.Razao_Social + ") ";
                    }
                    if (objAgenda.Service_Local_ID[0] == 'F')
                    {
                        clsFornecedor sFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, conexao);
                        sFornecedor.ID = objAgenda.Service_Local_ID.Replace("F", "");
                        sFornecedor.Carregar();
                        objEventos.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + sFornecedor.Razao_Social + ") ";
                    }

                    // The number prefers the order, then the invoice, then the service order, and
                    // stays "" when none is linked.
                    if (objAgenda.Pedido_Venda != null)
                    {
                        Documento_Numero = objAgenda.Pedido_Venda.Numero.Trim();
                    }
                    else if (objAgenda.Nota_Fiscal_Propria != null)
                    {
                        Documento_Numero = objAgenda.Nota_Fiscal_Propria.Numero;
                    }
                    else if (objAgenda.Ordem_Servico != null)
                    {
                        Documento_Numero = objAgenda.Ordem_Servico.Numero;
                    }

                }
                objEventos.Anotacoes = "A entrega do documento nº " + Documento_Numero + " foi programada para data: " + objAgenda.Data_Execucao_Inicio.ToString("dd/MM/yyyy");
                objEventos.Evento_Particular = true;
                objEventos.Proprietario = Util.Logon.Usuario_Logado;

                // Without a seller, the responsible person falls back to one fixed employee
                // record, loaded by its ID.
                if (objAgenda.Vendedor != null)
                {
                    objEventos.Responsavel = objAgenda.Vendedor;
                }
                else
                {
                    clsFuncionario sFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, conexao);
                    sFuncionario.ID = "010010000000";
                    sFuncionario.Carregar();
                    objEventos.Responsavel = sFuncionario;
                }

                objEventos.Evento_Conluido = false;
                objEventos.Arquivo_Morto = false;
                objEventos.Evento_Gera_Ocupacao = false;
                objEventos.Evento_Pessoal = false;
                objEventos.Valor = 0;
                objEventos.Prioridade = BriveVan.Objetos.clsEvento_FollowUp.ePrioridade.Normal;
                objEventos.Salvar();

                // The alert row links to the event through the Pkey present after
                // objEventos.Salvar. It uses a new GUID as its own key, the responsible employee,
                // and zero for the minute, mail and mural fields.
                SQLEdit sEdit = new SQLEdit();
                sEdit.AddNew("CRM_Follow_Up_Alert", SQLEdit.eType.Update);
                sEdit.Fd("crma_pkey", Guid.NewGuid().ToString(), SQLEdit.eSQLEdit_DataType.varchar);
                sEdit.Fd("crma_crmf_fkey", objEventos.Pkey, SQLEdit.eSQLEdit_DataType.varchar);
                sEdit.Fd("crma_empl_fkey", objEventos.Responsavel.ID, SQLEdit.eSQLEdit_DataType.varchar);
                sEdit.Fd("crma_alert_data_base", objEventos.Data_Hora_Inicio, SQLEdit.eSQLEdit_DataType.datetime);
                sEdit.Fd("crma_alert_minutes", 0, SQLEdit.eSQLEdit_DataType.integer);
                sEdit.Fd("crma_alert_minutes_actual", 0, SQLEdit.eSQLEdit_DataType.integer);
                sEdit.Fd("crma_send_mail", 0, SQLEdit.eSQLEdit_DataType.integer);
                sEdit.Fd("crma_mail_sended", 0, SQLEdit.eSQLEdit_DataType.integer);
                sEdit.Fd("crma_exibir_mural", 0, SQLEdit.eSQLEdit_DataType.integer);
                sEdit.CreateSQL();

                conexao.Executar_Sql(sEdit.SQL);

                conexao.Fechar();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }
        /// <summary>
        /// Builds at most one CRM event per call, summarising every item whose delivery day
        /// changed. Example: items A due 19/08 and B due 20/08 with new date 20/08 add only a line
        /// for A. The order, customer and seller come from the last changed item, and the subject
        /// uses the last item in the list. Errors are reported and not rethrown.
        /// </summary>
        private void Salvar_Evento_PV(ConexaoSqlClient objConexao, DateTime dData_Entrega_Nova, List<clsItemPV> itens)
        {
            try
            {
                clsItemEvento sItemEvento = new clsItemEvento();

                foreach (var item in itens)
                {

                    if (item.Data_Entrega_Atual.ToShortDateString() != dData_Entrega_Nova.ToShortDateString())
                    {

                        sItemEvento.Pedido_ID = item.Pedido_ID;
                        sItemEvento.Pedido_Numero = item.Pedido_Numero;
                        sItemEvento.Cliente = item.Cliente;
                        sItemEvento.Vendedor = item.Vendedor_1;

                        // Example line: "\r\nA1 - Alterado de: 19/08/2024 para 20/08/2024". Each
                        // line starts with a line break, so the lines stack under the notice text.
                        string anotacoes = "\r\n" + item.Codigo.Trim() + " - " + "Alterado de: " + item.Data_Entrega_Atual.ToString("dd/MM/yyyy") + " para " + dData_Entrega_Nova.ToString("dd/MM/yyyy");
                        sItemEvento.Anotacoes += anotacoes;
                    }

                        // The event is built only while handling the last item of the list.
                        // IndexOf finds the item itself because clsItemPV does not override
                        // Equals. Annotations from every changed item are already
                        // accumulated.
                        if (itens.IndexOf(item) + 1 == itens.Count && !string.IsNullOrEmpty(sItemEvento.Anotacoes))
                        {
                            clsEvento_FollowUp objEventos = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);

                            objEventos.Pkey = "";
                            objEventos.Data_Hora_Inicio = System.DateTime.Now;
                            objEventos.Data_Hora_Termino = System.DateTime.Now;
                            objEventos.Cliente = objEventos.Cliente;
                            objEventos.Assunto = "Alteração de Data de Entrega " + item.Pedido_Numero.Trim() + " (" + sItemEvento.Cliente + ")";
                            objEventos.Anotacoes = "AVISO - O pedido " + sItemEvento.Pedido_Numero.Trim() + ", cliente " + sItemEvento.Cliente + " sofreu alteração de entrega através da agenda. " + sItemEvento.Anotacoes;
                            objEventos.Evento_Particular = true;
                            objEventos.Proprietario = Util.Logon.Usuario_Logado;

                            // The seller key is assigned without loading the record. The alert row
                            // below needs only its ID.
                            clsFuncionario sFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                            sFuncionario.ID = sItemEvento.Vendedor;
                            objEventos.Responsavel = sFuncionario;
                            
                            clsPedido_Venda sPV =  new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                            sPV.Pkey = sItemEvento.Pedido_ID;
                            objEventos.Pedido_Venda = sPV;

                            objEventos.Evento_Conluido = false;
                            objEventos.Arquivo_Morto = false;
                            objEventos.Evento_Gera_Ocupacao = false;
                            objEventos.Evento_Pessoal = false;
                            objEventos.Valor = 0;
                            objEventos.Prioridade = BriveVan.Objetos.clsEvento_FollowUp.ePrioridade.Normal;
                            objEventos.Salvar();

                            // Two fixed group records are added as participants, so the event also
                            // reaches those groups.
                            List<string> Empresas = new List<string>();

                            Empresas.Add("00223751-48A5-4E98-B750-042399E167D3");
                            Empresas.Add("16B1C1B5-5DA3-4774-BDD0-E90D74112B58");
                            foreach (string empresa in Empresas)
                            {
                                objEventos.Adicionar_Participante(new clsGrupo(Util.Sessao.Sessao_Atual, objConexao) { ID = empresa });
                            }

                            SQLEdit sEdit = new SQLEdit();
                            sEdit.AddNew("CRM_Follow_Up_Alert", SQLEdit.eType.Update);
                            sEdit.Fd("crma_pkey", Guid.NewGuid().ToString(), SQLEdit.eSQLEdit_DataType.varchar);
                            sEdit.Fd("crma_crmf_fkey", objEventos.Pkey, SQLEdit.eSQLEdit_DataType.varchar);
                            sEdit.Fd("crma_empl_fkey", objEventos.Responsavel.ID, SQLEdit.eSQLEdit_DataType.varchar);
                            sEdit.Fd("crma_alert_data_base", objEventos.Data_Hora_Inicio, SQLEdit.eSQLEdit_DataType.datetime);
                            sEdit.Fd("crma_alert_minutes", 0, SQLEdit.eSQLEdit_DataType.integer);
                            sEdit.Fd("crma_alert_minutes_actual", 0, SQLEdit.eSQLEdit_DataType.integer);
                            sEdit.Fd("crma_send_mail", 0, SQLEdit.eSQLEdit_DataType.integer);
                            sEdit.Fd("crma_mail_sended", 0, SQLEdit.eSQLEdit_DataType.integer);
                            sEdit.Fd("crma_exibir_mural", 0, SQLEdit.eSQLEdit_DataType.integer);
                            sEdit.CreateSQL();

                            objConexao.Executar_Sql(sEdit.SQL);

                            // This runs only on the last item, so clearing the accumulator ends
                            // its use in this call.
                            sItemEvento = null;
                        }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }
        private void Enviar_Email(string Documento_Numero)
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsEmail_Conta objConta_Remetente = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                objConta_Remetente.ID = "1";
                objConta_Remetente.Carregar();

                clsEmail_Template objTemplateEmail = new clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao);
                objTemplateEmail.ID = "7";
                objTemplateEmail.Carregar();

                // The recipient comes from parameter FENVETOR_AGENDA_EMAIL_CC, with "" as the
                // default when it is not set.
                string Destinatario = clsParametro.Pegar(objConexao, "FENVETOR_AGENDA_EMAIL_CC", "").Valor;
                
                // The date is taken from the date editor's text, so it matches the start day
                // Salvar compared. The message is dated with the server's clock, not the local
                // one.
                clsEmail objEmail = new clsEmail
                {
                    Conexao = objConexao,
                    Origem = objConta_Remetente.From,
                    Caixa = objConta_Remetente.Pegar_Caixa_Saida(),
                    Data = objConexao.Pegar_Data_Servidor(),
                    Destino = Destinatario,
                    Template_Email = objTemplateEmail,
                    Assunto = objTemplateEmail.Assunto,
                    Corpo = objTemplateEmail.Corpo_HTML.Replace("@DATA", Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                                                       .Replace("@USUARIO", Util.Sessao.Sessao_Atual.Usuario.Nome)
                                                       .Replace("@DOCUMENTO", Documento_Numero),
                };

                objEmail.Salvar();

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Reports whether the stored procedure returns a payment type for the agenda and the one
        /// document key given. Null keys are left out of the call, so callers pass exactly one.
        /// Example: Salvar passes only the order key for an order-linked agenda. On an exception,
        /// the error is shown and the result is false.
        /// </summary>
        public bool Pegar_Tipo_Pagamento(string Agenda_ID, string Pedido_ID, string Nota_ID, string OS_ID)
        {
            bool retorno = false;
            try
            {
                ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataTable table = new DataTable();
                Stored_Procedure Sp = new Stored_Procedure("sp_FENVETOR_Agenda_Sintetico_Pegar_Tipo_Pagamento");

                // The agenda ID is sent as an integer parameter even though it is held as a
                // string.
                Sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, Agenda_ID);
                if (Pedido_ID != null)
                {
                    Sp.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.VarChar, Pedido_ID);
                }
                if (Nota_ID != null)
                {
                    Sp.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.VarChar, Nota_ID);
                }
                if (OS_ID != null)
                {
                    Sp.Adicionar_Parametro("@oser_pkey", System.Data.SqlDbType.VarChar, OS_ID);
                }

                conexao.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.ds);
                table = Sp.Retorno_DataSet.Tables[0];

                // Only the first row is checked. A NULL Tipo_Pagamento turns into "" through
                // ToString and counts as no payment type.
                if ((table.Rows.Count > 0) && (table.Rows[0]["Tipo_Pagamento"].ToString() != ""))
                {
                    retorno = true;
                }

                conexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro(ex.ToString());
            }
            return retorno;
        }
        /// <summary>
        /// Closes the form with Cancel, so the caller can tell it apart from the OK set after a
        /// save.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Ticking the box makes the period combo editable and tells Salvar to apply the window.
        /// Unticking it does not clear Hora_Inicial or Hora_Final, so the last selection is kept.
        /// </summary>
        private void checkEdit_Periodo_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_Periodo.Checked)
            {
                comboBoxEdit_Periodos.ReadOnly = false;
            }
            else
            {
                comboBoxEdit_Periodos.ReadOnly = true;
            }
        }
    }
}
