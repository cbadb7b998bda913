/*
 * Reschedules a set of agenda records whose IDs the caller puts in listChaves before the OK button
 * runs Salvar. Salvar asks for confirmation and checks that a new date range, a shift, or both
 * were chosen, then reloads the agendas through Pegar_Dados_Agenda and optionally warns about a
 * capacity alert on the chosen day. For each agenda it updates the start and end times. For
 * sales-order agendas whose day changes it also updates item delivery dates and records a
 * follow-up event. It can then add a CRM event and send an email. Hora_Inicial and Hora_Final are
 * shared state, filled by the shift combo's TextChanged handler and read by Salvar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos._Especifico.FENVETOR;
using BriveVan.Componentes;
using static BriveVan.Util;
using CALTARIX;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmAlterarPeriodo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Passed only to the save confirmation prompt and tested in Inicializar_Componentes. That
        /// test runs inside the constructor, before any caller can set ID, so it always sees null
        /// there.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Time-of-day text in "HH:mm:ss" form. Salvar appends it to a date string and parses the
        /// result with Convert.ToDateTime, so it must stay parseable. It keeps the last shift
        /// picked, even after the checkbox is cleared.
        /// </summary>
        public string Hora_Inicial { get; set; }
        public string Hora_Final { get; set; }

        /// <summary>
        /// Agenda IDs to reschedule, set by the caller before saving. An entry may hold several
        /// comma-separated IDs, because Montar_Lista_IDs splits each entry; every part must parse
        /// as a long integer.
        /// </summary>
        public List<string> listChaves = new List<string>();
        /// <summary>
        /// Replaced on every Salvar call with fresh rows from the database, so start and end times
        /// reflect the stored values at save time.
        /// </summary>
        List<clsAgenda> Agendas = new List<clsAgenda>();
        #region Construtor / Destrutor
        public frmAlterarPeriodo()
		{
			//
			// Necessário para suporte ao Windows Forms Designer
			//
            InitializeComponent();
            // Must follow InitializeComponent, because it configures controls that the designer
            // code creates.
            Inicializar_Componentes();

        }

       
        /// <summary>
        /// Prepares the form: OK/Cancel buttons, the three shift captions, and the date range. The
        /// range is reset to now and marked not filled, so Salvar treats the date as unchosen until
        /// the user fills it.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the OK/Cancel button pair so that OK runs Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.OK_CANCELAR, Salvar);
            // Subscribed before the items are added and the first one is selected below, so that
            // default selection passes through the handler and fills the hour strings.
            comboBoxEdit_Periodos.TextChanged += ComboBoxEdit_Periodos_TextChanged;

            // BeginUpdate and EndUpdate batch the item additions into one refresh.
            comboBoxEdit_Periodos.Properties.BeginUpdate();
            // The handler compares the displayed text, so these captions must match the strings
            // tested in ComboBoxEdit_Periodos_TextChanged exactly.
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("0", "Manhã");
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("1", "Tarde");
            comboBoxEdit_Periodos.CALTARIX_Adicionar_Item("2", "Noite");
            comboBoxEdit_Periodos.Properties.EndUpdate();

            if (string.IsNullOrEmpty(this.ID))
            {
                comboBoxEdit_Periodos.SelectedIndex = 0;
            }
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
            // Salvar reads this flag to decide whether days change. False means only the shift
            // hours are applied, and only if the checkbox is checked.
            caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida = false;
            // Stays locked until checkEdit_Periodo is checked; checkEdit_Periodo_CheckedChanged
            // toggles it.
            comboBoxEdit_Periodos.ReadOnly = true;
        }

        /// <summary>
        /// Maps the shift caption to a start and end time of day. For example, "Tarde" gives
        /// 12:00:00 to 18:00:00. "Noite" ends at 23:59:00, so the range stays on the same day. Any
        /// other text leaves the previous hours unchanged.
        /// </summary>
        private void ComboBoxEdit_Periodos_TextChanged(object sender, EventArgs e)
        {
			if (comboBoxEdit_Periodos.Text == "Manhã") {
                Hora_Inicial = "08:00:00";
                Hora_Final = "12:00:00";
			}
            if (comboBoxEdit_Periodos.Text == "Tarde") {
                Hora_Inicial = "12:00:00";
                Hora_Final = "18:00:00";
            }
            if (comboBoxEdit_Periodos.Text == "Noite") {
                Hora_Inicial = "18:00:00";
                Hora_Final = "23:59:00";
            }
        }

        /// <summary>
        /// One row of Fenvetor_Umov_Agenda. Pedido_ID comes from auge_selo_fkey and is an empty
        /// string when that column is NULL. Salvar checks for that empty string to skip
        /// delivery-date handling.
        /// </summary>
        public class clsAgenda
        {
            public string Agenda_ID { get; set; }
            public DateTime Data_Inicio { get; set; }
            public DateTime Data_Fim { get; set; }
            public string Pedido_ID { get; set; }
           
        }


        /// <summary>
        /// Loads every agenda whose ID is in the given list, with one IN query. Rows come back in
        /// database order, not list order. The parameter hides the field of the same name.
        /// </summary>
        public List<clsAgenda> Pegar_Dados_Agenda(List<string> listChaves)
        {
            var pv = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var sql = string.Format("SELECT auge_id, auge_data_execucao_inicio, auge_data_execucao_fim, auge_selo_fkey FROM Fenvetor_Umov_Agenda WHERE auge_id IN ({0})",
             Montar_Lista_IDs(listChaves));
            DataSet ds = pv.Carregar_DataSet(sql);
            // The connection is closed before mapping, because the DataSet already holds the rows.
            pv.Fechar();
            List<clsAgenda> agenda = new List<clsAgenda>();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                var agendaItem = new clsAgenda();
                agendaItem.Agenda_ID = dr["auge_id"].ToString();
                // The dates go through ToString and then Convert.ToDateTime, so they round-trip
                // through current-culture text. A NULL value becomes "" and throws
                // FormatException.
                agendaItem.Data_Inicio = Convert.ToDateTime(dr["auge_data_execucao_inicio"].ToString());
                agendaItem.Data_Fim = Convert.ToDateTime(dr["auge_data_execucao_fim"].ToString());
                agendaItem.Pedido_ID= dr["auge_selo_fkey"].ToString();
              
                agenda.Add(agendaItem);
            }

            return agenda;
        }

        /// <summary>
        /// Builds the IN list text. Each entry is split on commas, and each part is parsed as a
        /// long with the invariant culture and written back out. For example, ["12, 7", "30"]
        /// becomes "12,7,30", because NumberStyles.Integer allows surrounding spaces and a sign. A
        /// null or empty part, or any non-integer text, throws FormatException before a query is
        /// built. A value beyond the long range throws OverflowException.
        /// </summary>
        private static string Montar_Lista_IDs(IEnumerable<string> ids)
        {
            return string.Join(",", ids
                .SelectMany(id => (id ?? "").Split(','))
                .Select(id => long.Parse(id, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// One sales-order item reached through an agenda. Data_Entrega_Atual holds the delivery
        /// date as read before any change, and Atualizar_Data_Entrega and Salvar_Evento_PV compare
        /// it against the new date.
        /// </summary>
        public class clsItemPV
        {
            public string Codigo { get; set; } = string.Empty;
            public string Pedido_ID { get; set; } = string.Empty;
            public string Pedido_Numero { get; set; } = string.Empty;
            public string Pedido_Item_ID { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Vendedor_1 { get; set; } = string.Empty;
            public DateTime Data_Entrega_Atual { get; set; } = DateTime.MinValue;
            
        }
        /// <summary>
        /// Loads the order items attached to one agenda, joining agenda items, the agenda, order
        /// items, orders and customers. The ID goes through Montar_Lista_IDs, so a comma-separated
        /// ID expands to several agendas.
        /// </summary>
        public List<clsItemPV> Pegar_Agenda_PV_Itens(string agenda_ID)
        {
            var pv = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The product code is trimmed in SQL and aliased Codigo. Salvar_Evento_PV trims it
            // again when building its text.
            var sql = string.Format(@"SELECT selo_pkey, selo_docu_numb, augi_seli_fkey, seli_deli_date, selo_sell_fkey, RTRIM(LTRIM(seli_prod_bar__code)) AS Codigo, cust_desc FROM Fenvetor_Umov_Agenda_Item INNER JOIN Fenvetor_Umov_Agenda ON augi_auge_id = auge_id INNER JOIN Sell_Order_Iten ON augi_seli_fkey = seli_pkey INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey INNER JOIN Customer ON selo_cust_fkey = cust_pkey WHERE auge_id IN ({0})"
             , Montar_Lista_IDs(new[] { agenda_ID }));

            DataSet ds = pv.Carregar_DataSet(sql);
            pv.Fechar();
            List<clsItemPV> itens = new List<clsItemPV>();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                var item = new clsItemPV();
                item.Pedido_ID = dr["selo_pkey"].ToString();
                item.Pedido_Numero = dr["selo_docu_numb"].ToString();
                item.Cliente = dr["cust_desc"].ToString();
                item.Codigo = dr["Codigo"].ToString();
                // A NULL delivery date becomes "" and throws FormatException here.
                item.Data_Entrega_Atual = Convert.ToDateTime(dr["seli_deli_date"].ToString());
                item.Vendedor_1 = dr["selo_sell_fkey"].ToString();
                // augi_seli_fkey is the order item key. Atualizar_Data_Entrega matches it against
                // seli_pkey.
                item.Pedido_Item_ID = dr["augi_seli_fkey"].ToString();

                itens.Add(item);
            }

            return itens;
        }
        #endregion     
        /// <summary>
        /// Saves the changes for every agenda in listChaves. Update errors for one agenda are
        /// reported, and the loop then moves on to the next agenda.
        /// </summary>
        private void Salvar()
        {
            #region Validações
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(this.ID) == DialogResult.No)
                return;

            // At least one change must be chosen. As a result, the else branch further down (no
            // date chosen) is reached only with the checkbox checked, and the sales-order branch
            // (checkbox unchecked) only with a date chosen.
            if (checkEdit_Periodo.Checked == false && caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida == false) {
                Util.Mensagem.Exibir_Aviso("Selecione uma das opções para conseguir realizar a alteração.");
                return;

            }

            Agendas = Pegar_Dados_Agenda(listChaves);

            // One connection is shared by the capacity check, the agenda updates,
            // Atualizar_Data_Entrega and Salvar_Evento_PV. Salvar_Evento, Enviar_Email and
            // Pegar_Tipo_Pagamento open their own.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida == true) {
                // Only the start day of the chosen range is checked for capacity, formatted as
                // yyyy-MM-dd.
                var sqlCap = $@"SELECT * FROM Fenvetor_Umov_Agenda_Capacidade_Dia WHERE auacd_date = '{caltarixPeriodo_Emissao.dateEdit_Inicial.DateTime.Date:yyyy-MM-dd}'";
                DataSet dscap = objConexao.Carregar_DataSet(sqlCap);

                // True only when some row has a non-null auacd_alerta equal to 1. No table, no
                // rows, a missing column or NULL values all give false, and no warning is shown.
                bool alertaAtivo = dscap.Tables.Count > 0
                    && dscap.Tables[0].Rows.Count > 0
                    && dscap.Tables[0].Rows.Cast<DataRow>().Any(r =>
                        r.Table.Columns.Contains("auacd_alerta")
                        && r["auacd_alerta"] != DBNull.Value
                        && Convert.ToInt32(r["auacd_alerta"]) == 1
                    );

                if (alertaAtivo)
                {
                    // Answering No closes the connection and returns before any agenda is changed.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Atenção! O dia selecionado possui um alerta de capacidade. Deseja mesmo criar o agendamento?") == DialogResult.No)
                    {
                        objConexao.Fechar();
                        return;
                    }
                }
            }



            #endregion

            foreach (var item in Agendas)
            {
                try
                {
                    // Loaded on the shared connection. It supplies the Documento label, the linked
                    // documents for emails, and the object handed to Salvar_Evento.
                    var agenda = new BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);
                    agenda.ID = item.Agenda_ID;
                    agenda.Carregar();

                    #region update data
                    // Builds an UPDATE for this agenda row. Fields are added with Fd and turned
                    // into SQL at CreateSQL below, so every Fd call must come before that.
                    SQLEdit objEdit = new SQLEdit();
                    objEdit.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = '" + item.Agenda_ID + "'", SQLEdit.eType.SQLServer);
                    // Keeps MinValue unless a date was chosen. The CRM prompt further down uses
                    // that to tell the two cases apart.
                    DateTime data_inicio = DateTime.MinValue;
                    DateTime data_fim = DateTime.MinValue;
                    string Documento = string.Empty;
                    string titulo = string.Empty;
                    if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida == true) {
                        if (checkEdit_Periodo.Checked == true) {
                            // Date chosen with a shift: the picker's days get the shift hours. For
                            // example, with "Manhã" the start becomes the start day at 08:00:00
                            // and the end becomes the end day at 12:00:00.
                            data_inicio = Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text + " " + Hora_Inicial);
                            data_fim = Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Final.Text + " " + Hora_Final);
                            objEdit.Fd("auge_data_execucao_inicio", data_inicio, SQLEdit.eSQLEdit_DataType.Data);
                            objEdit.Fd("auge_data_execucao_fim", data_fim, SQLEdit.eSQLEdit_DataType.Data);
                        }
                        else {
                            // Date chosen without a shift: each agenda moves to the new days but
                            // keeps its own times. ToShortTimeString drops the seconds, so a start
                            // of 09:30:45 becomes 09:30 on the new day.
                            data_inicio = Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text + " " + item.Data_Inicio.ToShortTimeString());
                            data_fim = Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Final.Text + " " + item.Data_Fim.ToShortTimeString());
                            objEdit.Fd("auge_data_execucao_inicio", data_inicio, SQLEdit.eSQLEdit_DataType.Data);
                            objEdit.Fd("auge_data_execucao_fim", data_fim, SQLEdit.eSQLEdit_DataType.Data);
                        }

                        // The label prefix depends on what the agenda references. A customer or
                        // supplier wins; otherwise it is the sales order, then the invoice, then
                        // the service order, in that priority. With none of them, Documento stays
                        // empty.
                        if (agenda.Cliente != null || agenda.Fornecedor != null) {
                            Documento = "Avulso:" + agenda.Avulso_Documento;
                        } else {
                            if (agenda.Pedido_Venda != null) { Documento = "PV:" + agenda.Pedido_Venda.Numero.Trim(); }
                            else if (agenda.Nota_Fiscal_Propria != null) { Documento = "NF:" + agenda.Nota_Fiscal_Propria.Numero; }
                            else if (agenda.Ordem_Servico != null) { Documento = "OS:" + agenda.Ordem_Servico.Numero; }
                        }
                    }
                    else {
                        // No date chosen, so the checkbox is checked: each agenda keeps its own
                        // days and takes the shift hours.
                        objEdit.Fd("auge_data_execucao_inicio", Convert.ToDateTime(item.Data_Inicio.ToShortDateString() + " " + Hora_Inicial), SQLEdit.eSQLEdit_DataType.Data);
                        objEdit.Fd("auge_data_execucao_fim", Convert.ToDateTime(item.Data_Fim.ToShortDateString() + " " + Hora_Final), SQLEdit.eSQLEdit_DataType.Data);
                    }

                    if (string.IsNullOrEmpty(item.Pedido_ID) == false)
                    {

                        // Reached only with a date chosen. Delivery dates move to the new start
                        // day, with the agenda's old start time.
                        if (checkEdit_Periodo.Checked == false) {
                            var itens = new List<clsItemPV>();
                            itens = Pegar_Agenda_PV_Itens(item.Agenda_ID);
                            // Both calls work on the same item list, whose delivery dates were
                            // read before any update. So the follow-up event still shows the old
                            // dates even though Atualizar_Data_Entrega runs first.
                            Atualizar_Data_Entrega(objConexao, Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text + " " + item.Data_Inicio.ToShortTimeString()), itens);
                            Salvar_Evento_PV(objConexao, Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text + " " + item.Data_Inicio.ToShortTimeString()), itens);
                            itens.Clear();
                        }
                    }
                    // Audit fields: when the change was made and which session made it.
                    objEdit.Fd("auge_alteracao_data", DateTime.Now, SQLEdit.eSQLEdit_DataType.Data);
                    objEdit.Fd("auge_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numero);
                    objEdit.CreateSQL();
                    // The agenda row is updated before the CRM prompt. Salvar_Evento reloads the
                    // agenda, and its note uses the stored start date, so this order matters.
                    objConexao.Executar_Sql(objEdit.SQL);

                    titulo = "Deseja gerar Evento CRM do documento "+ Documento +" ?";
                    // The CRM event is offered only when a new date was chosen. Changing only the
                    // shift never prompts.
                    if (data_inicio != DateTime.MinValue)
                    {
                        if (Mensagem.Exibir_Pergunta_Sim_Nao(titulo) == DialogResult.Yes)
                            Salvar_Evento(agenda);
                    }
                    #endregion

                    #region Enviar e-mail
                    // Unlike the Documento label, each linked document is checked on its own. An
                    // agenda tied to several documents can send several emails.
                    if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida == true)
                    {
                        if (agenda.Pedido_Venda != null)
                        {
                            if (Pegar_Tipo_Pagamento(agenda.ID, agenda.Pedido_Venda.Pkey, null, null) == true)
                            {
                                // An email is sent only when the start day really changes,
                                // compared as short date strings. Moving only the time sends
                                // nothing.
                                if (item.Data_Inicio.ToShortDateString() != Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                                {
                                    Enviar_Email(agenda.Pedido_Venda.Numero);
                                }
                            }
                        }

                        if (agenda.Nota_Fiscal_Propria != null)
                        {
                            if (Pegar_Tipo_Pagamento(agenda.ID, null, agenda.Nota_Fiscal_Propria.Pkey, null) == true)
                            {
                                if (item.Data_Inicio.ToShortDateString() != Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                                {
                                    Enviar_Email(agenda.Nota_Fiscal_Propria.Numero);
                                }
                            }
                        }

                        if (agenda.Ordem_Servico != null)
                        {
                            if (Pegar_Tipo_Pagamento(agenda.ID, null, null, agenda.Ordem_Servico.Pkey) == true)
                            {
                                if (item.Data_Inicio.ToShortDateString() != Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                                {
                                    Enviar_Email(agenda.Ordem_Servico.Numero);
                                }
                            }
                        }
                    }

                    #endregion

                    // Set inside the loop after each successful agenda.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // Closes the shared connection and reports the error without rethrowing.
                    objConexao.Fechar();
                    Util.Erros.Processar_Erro(ex, null);

                }
            }
            objConexao.Fechar();


           

        }

        /// <summary>
        /// Sets the new delivery date and time on each item whose delivery day differs from the new
        /// one. Items already on that day are left alone, even if their time differs. For example,
        /// a new date on the 20th at 10:00 updates an item due on the 19th to the 20th at 10:00,
        /// and skips an item due on the 20th at 08:00.
        /// </summary>
        private void Atualizar_Data_Entrega(ConexaoSqlClient objConexao, DateTime dData,List<clsItemPV> sItens)
        {
            foreach (var item in sItens)
            {
                if (item.Data_Entrega_Atual.ToShortDateString() != dData.ToShortDateString())
                {
                    SQLEdit obj = new SQLEdit();
                    obj.Edit("Sell_Order_Iten", "WHERE seli_pkey = '" + item.Pedido_Item_ID + "'", SQLEdit.eType.SQLServer);
                    obj.Fd("seli_deli_date", dData, SQLEdit.eSQLEdit_DataType.Data);
                    obj.CreateSQL();
                    objConexao.Executar_Sql(obj.SQL);
                }
            }
        }

        /// <summary>
        /// Creates one CRM follow-up for the agenda, then an alert row that points at it. Errors
        /// are reported and not rethrown, so Salvar carries on.
        /// </summary>
        private void Salvar_Evento(BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda)
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Reloaded after Salvar's UPDATE, so Data_Execucao_Inicio below holds the new
                // start.
                objAgenda.Carregar();

                clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                objEvento.Pkey = "";
                // The event's start and end are both the agenda's Data_Emissao, not its execution
                // date.
                objEvento.Data_Hora_Inicio = objAgenda.Data_Emissao;
                objEvento.Data_Hora_Termino = objAgenda.Data_Emissao;
                string Documento = "";
                
                #region Assunto
                if (objAgenda.Cliente != null)
                {
                    objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objAgenda.Cliente.Razao_Social + ") ";
                    Documento = "AVULSO: " + objAgenda.Avulso_Documento;
                }
                else if (objAgenda.Fornecedor != null)
                {
                    objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objAgenda.Fornecedor.Razao_Social + ") ";
                    Documento = "AVULSO: " + objAgenda.Avulso_Documento;
                }
                else
                {
                    // With no direct customer or supplier, the first character of Service_Local_ID
                    // picks the party type. Replace removes every 'C' or 'F', so "C123" loads
                    // customer "123". An empty or null ID throws here, and the catch handles it.
                    if (objAgenda.Service_Local_ID[0] == 'C')
                    {
                        clsCliente Cliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
                        Cliente.ID = objAgenda.Service_Local_ID.Replace("C", "");
                        Cliente.Carregar();

                        objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + Cliente.Razao_Social + ") ";

                    }
                    else if (objAgenda.Service_Local_ID[0] == 'F')
                    {
                        clsFornecedor Fornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                        Fornecedor.ID = objAgenda.Service_Local_ID.Replace("F", "");
                        Fornecedor.Carregar();

                        objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + Fornecedor.Razao_Social + ") ";
                    }

                    if (objAgenda.Pedido_Venda != null) { Documento = objAgenda.Pedido_Venda.Numero.Trim(); }
                    else if (objAgenda.Nota_Fiscal_Propria != null) { Documento = objAgenda.Nota_Fiscal_Propria.Numero; }
                    else if (objAgenda.Ordem_Servico != null) { Documento = objAgenda.Ordem_Servico.Numero; }

                }
                #endregion

                // The note shows the reloaded execution start as dd/MM/yyyy.
                objEvento.Anotacoes = "A entrega do documento nº " + Documento + " foi programada para data: " + objAgenda.Data_Execucao_Inicio.ToString("dd/MM/yyyy");
                objEvento.Evento_Particular = true;
                objEvento.Proprietario = Util.Logon.Usuario_Logado;

                // Without a salesperson on the agenda, a fixed employee record is loaded and made
                // responsible.
                if (objAgenda.Vendedor != null)
                {
                    objEvento.Responsavel = objAgenda.Vendedor;
                }
                else
                {
                    clsFuncionario objFunc = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                    objFunc.ID = "010010000000";
                    objFunc.Carregar();
                    objEvento.Responsavel = objFunc;
                }

                objEvento.Evento_Conluido = false;
                objEvento.Arquivo_Morto = false;
                objEvento.Evento_Gera_Ocupacao = false;
                objEvento.Evento_Pessoal = false;
                objEvento.Valor = 0;
                objEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Baixa;
                objEvento.Salvar();


                SQLEdit objEdit = new SQLEdit();
                objEdit.AddNew("CRM_Follow_Up_Alert", SQLEdit.eType.SQLServer);
                objEdit.Fd("crma_pkey", Guid.NewGuid().ToString());
                // Read after objEvento.Salvar, so the alert takes the key the save leaves in Pkey.
                objEdit.Fd("crma_crmf_fkey", objEvento.Pkey);
                objEdit.Fd("crma_empl_fkey", objEvento.Responsavel.ID);
                objEdit.Fd("crma_alert_data_base", objEvento.Data_Hora_Inicio, SQLEdit.eSQLEdit_DataType.Data);

                // The alert is stored with zero minutes, and the mail and wall flags are off.
                objEdit.Fd("crma_alert_minutes", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objEdit.Fd("crma_alert_minutes_actual", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objEdit.Fd("crma_send_mail", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objEdit.Fd("crma_mail_sended", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objEdit.Fd("crma_exibir_mural", 0, SQLEdit.eSQLEdit_DataType.Numero);
                objEdit.CreateSQL();

                objConexao.Executar_Sql(objEdit.SQL);
                objConexao.Fechar();

                // Also closes the form when the event is saved.
                this.DialogResult = DialogResult.OK;
                this.Close();


            }catch(Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
                
            }
        }

        /// <summary>
        /// Collects data for one follow-up event across several items. The header fields are
        /// overwritten by each changed item, and Anotacoes accumulates one line per changed item.
        /// </summary>
        public class clsItemEvento
        {
            public string Pedido_ID { get; set; } = string.Empty;
            public string Pedido_Numero { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Vendedor { get; set; } = string.Empty;
            public string Anotacoes { get; set; } = string.Empty;
        }
        /// <summary>
        /// Records one follow-up event listing the order items whose delivery day changes. Items on
        /// an unchanged day add nothing, and with none changed no event is saved.
        /// </summary>
        private void Salvar_Evento_PV(ConexaoSqlClient objConexao, DateTime dData_Entrega_Nova, List<clsItemPV> itens)
        {
            try
            {
                clsItemEvento objItem = new clsItemEvento();
                foreach(var item in itens)
                {
                    if(item.Data_Entrega_Atual.ToShortDateString() != dData_Entrega_Nova.ToShortDateString())
                    {
                        // When the items span several orders, the event takes the order, customer
                        // and salesperson of the last changed item.
                        objItem.Pedido_ID = item.Pedido_ID;
                        objItem.Pedido_Numero = item.Pedido_Numero;
                        objItem.Cliente = item.Cliente;
                        objItem.Vendedor = item.Vendedor_1;

                        // Each line looks like "\r\nCODE - Alterado de: dd/MM/yyyy para
                        // dd/MM/yyyy" and uses the old date from the list.
                        string Linha = "\r\n" + item.Codigo.Trim() + " - Alterado de: " + item.Data_Entrega_Atual.ToString("dd/MM/yyyy") + " para " + dData_Entrega_Nova.ToString("dd/MM/yyyy");
                        objItem.Anotacoes += Linha;

                        // The follow-up event is saved only when the current item is the last one
                        // in the list with a changed date. Annotation lines from earlier items with a changed date
                        // build up in objItem until then, so all changes for the agenda go into
                        // one event.
                        if(!itens.Skip(itens.IndexOf(item) + 1).Any(x => x.Data_Entrega_Atual.ToShortDateString() != dData_Entrega_Nova.ToShortDateString()))
                        {
                            // This event is timed at the moment of saving, not at the delivery
                            // date.
                            clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                            objEvento.Pkey = "";
                            objEvento.Data_Hora_Inicio = DateTime.Now;
                            objEvento.Data_Hora_Termino = DateTime.Now;

                            objEvento.Cliente = objEvento.Cliente;
                            objEvento.Assunto = "Alteração de Data de Entrega " + item.Pedido_Numero.Trim() + " (" + objItem.Cliente +")";
                            objEvento.Anotacoes = "AVISO - O pedido " + objItem.Pedido_Numero.Trim() + ", cliente " + objItem.Cliente + " sofreu alteração de entrega através da agenda. " + objItem.Anotacoes;
                            objEvento.Evento_Particular = true;
                            objEvento.Proprietario = Util.Logon.Usuario_Logado;

                            //Responsável Vendedor 1
                            clsFuncionario objVendedor = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                            // The responsible employee is the order's selo_sell_fkey value,
                            // assigned by key without loading.
                            objVendedor.ID = objItem.Vendedor;
                            objEvento.Responsavel = objVendedor;

                            //Associar ao pedido de venda
                            clsPedido_Venda objPedidoEvento = new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                            // Links the event to the order by key only.
                            objPedidoEvento.Pkey = objItem.Pedido_ID;
                            objEvento.Pedido_Venda = objPedidoEvento;

                            objEvento.Evento_Conluido = false;
                            objEvento.Arquivo_Morto = false;
                            objEvento.Evento_Gera_Ocupacao = false;
                            objEvento.Evento_Pessoal = false;
                            objEvento.Valor = 0;
                            objEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Baixa;
                            objEvento.Salvar();

                            //participantes
                            List<string> participanteGrupo = new List<string>();
                            // Two fixed groups are added as participants to every such event.
                            participanteGrupo.Add("00223751-48A5-4E98-B750-042399E167D3");
                            participanteGrupo.Add("16B1C1B5-5DA3-4774-BDD0-E90D74112B58");
                            foreach (var x in participanteGrupo)
                            {
                                clsGrupo objGrupo = new clsGrupo(Util.Sessao.Sessao_Atual, objConexao);
                                objGrupo.ID = x;

                                // Participants are added after objEvento.Salvar, so the event has
                                // been saved by the time they are attached.
                                objEvento.Adicionar_Participante(objGrupo);
                            }

                            //alerta
                            SQLEdit objEdit = new SQLEdit();
                            objEdit.AddNew("CRM_Follow_Up_Alert", SQLEdit.eType.SQLServer);
                            objEdit.Fd("crma_pkey", Guid.NewGuid().ToString());
                            objEdit.Fd("crma_crmf_fkey", objEvento.Pkey);
                            objEdit.Fd("crma_empl_fkey", objEvento.Responsavel.ID);
                            objEdit.Fd("crma_alert_data_base", objEvento.Data_Hora_Inicio, SQLEdit.eSQLEdit_DataType.Data);

                            objEdit.Fd("crma_alert_minutes", 0, SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit.Fd("crma_alert_minutes_actual", 0, SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit.Fd("crma_send_mail", 0, SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit.Fd("crma_mail_sended", 0, SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit.Fd("crma_exibir_mural", 0, SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit.CreateSQL();

                            objConexao.Executar_Sql(objEdit.SQL);
                            // Reached only for the last changed item, so no later iteration gets
                            // past the date check and touches objItem again.
                            objItem = null;
                        }

                    }
                }
                
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so Salvar goes on with the rest of the
                // agenda.
                Util.Erros.Processar_Erro(ex, null);

            }
        }

        private void Enviar_Email(string Documento_Numero)
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsEmail_Conta objEmail_Conta = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                objEmail_Conta.ID = "1"; // A ideia é que este será padrão.
                objEmail_Conta.Carregar();

                clsEmail_Template objEmail_Template = new clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao);
                objEmail_Template.ID = "7";
                objEmail_Template.Carregar();
            
                var Destino = clsParametro.Pegar(objConexao, "FENVETOR_AGENDA_EMAIL_CC", "").Valor;

                clsEmail objEmail = new clsEmail();
                objEmail.Conexao = objConexao;
                objEmail.Origem = objEmail_Conta.From;
                objEmail.Caixa = objEmail_Conta.Pegar_Caixa_Saida();
                objEmail.Data = objConexao.Pegar_Data_Servidor();
                objEmail.Destino = Destino;
                objEmail.Template_Email = objEmail_Template;
                objEmail.Assunto = objEmail_Template.Assunto;
                objEmail.Corpo = objEmail_Template.Corpo_HTML
                .Replace("@DATA", Convert.ToDateTime(caltarixPeriodo_Emissao.dateEdit_Inicial.Text).ToShortDateString())
                .Replace("@USUARIO", Util.Sessao.Sessao_Atual.Usuario.Nome)
                .Replace("@DOCUMENTO", Documento_Numero);
                objEmail.Salvar();
                objConexao.Fechar();

            }
            catch (Exception ex)
            {
                // Unlike the other helpers, errors are rethrown after translation, so they land in
                // Salvar's per-agenda catch.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                
            }
        }

        /// <summary>
        /// Asks the stored procedure about the agenda's payment type. Only the document key that is
        /// not null is passed; the agenda ID is sent as an Int parameter. Returns true only when
        /// the first row's Tipo_Pagamento is non-empty. No rows or a NULL value gives false, and so
        /// does any error, after it is shown as a message.
        /// </summary>
        public bool Pegar_Tipo_Pagamento(string Agenda_ID , string Pedido_ID, string Nota_ID, string OS_ID)
        {
            bool pagamento = false;
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataTable tabela = new DataTable();
                Stored_Procedure objStored = new Stored_Procedure("sp_FENVETOR_Agenda_Sintetico_Pegar_Tipo_Pagamento");
                objStored.Adicionar_Parametro("@ID", SqlDbType.Int, Agenda_ID, false);
                if(Pedido_ID != null) objStored.Adicionar_Parametro("@selo_pkey", SqlDbType.VarChar, Pedido_ID, false);
                if(Nota_ID != null) objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, Nota_ID, false);
                if(OS_ID != null) objStored.Adicionar_Parametro("@oser_pkey", SqlDbType.VarChar, OS_ID, false);
                objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                tabela = objStored.Retorno_DataSet.Tables[0];

                if(tabela.Rows.Count > 0) if(tabela.Rows[0]["Tipo_Pagamento"].ToString() != "") pagamento = true;

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro(ex.ToString());
            }

            return pagamento;

        }

        #region Botões
        /// <summary>
        /// Sets Cancel as the result and closes without saving.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// The shift combo is editable only while the box is checked. Salvar reads the same
        /// checkbox to decide whether the shift hours apply.
        /// </summary>
        private void checkEdit_Periodo_CheckedChanged(object sender, EventArgs e)
        {
            if(checkEdit_Periodo.Checked == true) { comboBoxEdit_Periodos.ReadOnly = false; }
            else { comboBoxEdit_Periodos.ReadOnly = true;  }
        }
    }
}
