/*
 * Code for the uMov.me schedule form: it fills the form from a stored schedule record, writes CRM
 * follow-up events and their alert rows, changes delivery dates on sales-order items, counts a
 * driver's deliveries, warns about a customer's status, queues a notice e-mail and checks for a
 * payment type. Each method either opens its own connection from Util.Logon.String_Conexao or uses
 * the one it is given. Saved events and alerts use the same pattern in both save methods: fill a
 * clsEvento_FollowUp, call Salvar so it gets its Pkey, then insert a CRM_Follow_Up_Alert row that
 * points at that Pkey. The schedule and item methods share form state such as Alteracao, Entidade,
 * Tipo_Documento and Chave_Documento.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.FENVETOR;
using DevExpress.Pdf;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmAgenda : DevExpress.XtraEditors.XtraForm
    {


        /// <summary>
        /// Loads the schedule whose key is this.ID and pushes its values into the form controls.
        /// The load has either a free-standing ("avulso") supplier or customer or a linked order,
        /// invoice or service order, and each case picks its own tab and item grid.
        /// Util.Trabalho.Iniciar and Descansar bracket the whole method.
        /// </summary>
        public void Carregar()
        {
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The record is built on this method's own connection, which the item-grid procedures
            // below reuse.
            clsFenvetor_Umov_Agenda objAgenda = new clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);
            objAgenda.ID = this.ID;

            // If the record cannot be loaded, every control keeps its current value, but
            // validation still runs and the connection is still closed at the end.
            if (objAgenda.Carregar())
            {

                textEdit_ID.Text = objAgenda.ID;
                uscFiltro_Motorista_Persistencia_Simples1.Funcionario = objAgenda.Motorista;
                caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = objAgenda.Veiculo;
                // The time editors get the formatted short time, which is parsed back with
                // TimeSpan.Parse below, so that format must stay readable as a TimeSpan in the
                // current culture.
                timeSpanEdit_Hora_Agenda_Inicio.EditValue = objAgenda.Data_Execucao_Inicio.ToShortTimeString();
                timeSpanEdit_Hora_Agenda_Fim.EditValue = objAgenda.Data_Execucao_Fim.ToShortTimeString();
                dateEdit_Data_Agenda_Inicio.EditValue = objAgenda.Data_Execucao_Inicio;
                dateEdit_Data_Agenda_Fim.EditValue = objAgenda.Data_Execucao_Fim;
                memoEdit_Observacao.Text = objAgenda.Observacao;

                // The three follow-up combos use item "0" for false and "1" for true.
                if (objAgenda.Acompanhamento_Consultor == false) comboBoxEdit_Consultor_Acompanha.CALTARIX_Posicionar_Item("0");
                else comboBoxEdit_Consultor_Acompanha.CALTARIX_Posicionar_Item("1");

                if (objAgenda.Acompanhamento_Profissional == false) comboBoxEdit_Profissional_Acompanha.CALTARIX_Posicionar_Item("0");
                else comboBoxEdit_Profissional_Acompanha.CALTARIX_Posicionar_Item("1");

                if (objAgenda.Acompanhamento_Demonstracao == false) comboBoxEdit_Demonstracao_Acompanha.CALTARIX_Posicionar_Item("0");
                else comboBoxEdit_Demonstracao_Acompanha.CALTARIX_Posicionar_Item("1");

                comboBoxEdit_Tempo_Espera.CALTARIX_Posicionar_Item(objAgenda.Tempo_Espera.ToString());

                // Picks the period from the start hour: for example 14:30 gives TotalHours 14.5,
                // which falls in the 12 to 18 range and selects item "1". A start of exactly
                // 00:00, or from 23:00 onward, matches none of the three ranges, so the period
                // combo keeps whatever it held before.
                if (TimeSpan.Parse(timeSpanEdit_Hora_Agenda_Inicio.EditValue.ToString()).TotalHours > 0 &&
                    TimeSpan.Parse(timeSpanEdit_Hora_Agenda_Inicio.EditValue.ToString()).TotalHours < 12) comboBoxEdit_Periodos.CALTARIX_Posicionar_Item("0");

                if (TimeSpan.Parse(timeSpanEdit_Hora_Agenda_Inicio.EditValue.ToString()).TotalHours >= 12 &&
                    TimeSpan.Parse(timeSpanEdit_Hora_Agenda_Inicio.EditValue.ToString()).TotalHours < 18) comboBoxEdit_Periodos.CALTARIX_Posicionar_Item("1");

                if (TimeSpan.Parse(timeSpanEdit_Hora_Agenda_Inicio.EditValue.ToString()).TotalHours >= 18 &&
                    TimeSpan.Parse(timeSpanEdit_Hora_Agenda_Inicio.EditValue.ToString()).TotalHours < 23) comboBoxEdit_Periodos.CALTARIX_Posicionar_Item("2");

                // DateTime.MinValue marks a record that never produced a CRM event, and the box
                // then shows "Nunca gerou" in place of a date.
                if (objAgenda.Data_Evento_CRM != DateTime.MinValue) textEdit_Evento_CRM.Text = Convert.ToString(objAgenda.Data_Evento_CRM);
                else textEdit_Evento_CRM.Text = "Nunca gerou";

                uscSessao_Detalhe_Criacao.CALTARIX_Sessao = objAgenda.Criacao_Sessao;
                uscSessao_Detalhe_Criacao.CALTARIX_Data = objAgenda.Data_Criacao;

                uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = objAgenda.Alteracao_Sessao;
                uscSessao_Detalhe_Alteracao.CALTARIX_Data = objAgenda.Data_Alteracao;

                uscSessao_Detalhe_Importacao.CALTARIX_Sessao = objAgenda.Importacao_Sessao;
                uscSessao_Detalhe_Importacao.CALTARIX_Data = objAgenda.Data_Importacao;

                // The task type is set on the free-standing combo in every case; the linked branch
                // also sets its own task combo below.
                comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Posicionar_Item(objAgenda.Chedule_Type_ID.ToString());

                //avulso fornecedor
                if (objAgenda.Fornecedor != null)
                {
                    // The supplier test runs before the customer test, so a record that has both
                    // is shown as a supplier record.
                    xtraTabControl_Documentos.SelectedTabPage = xtraTabPage_Documento_Avulso;
                    Alteracao = true;
                    radioGroup_Tipo.SelectedIndex = 0;
                    Entidade = "Fornecedor";
                    textEdit_Avulso_Documento.Text = objAgenda.Avulso_Documento;
                    // The lookup value is "F" followed by the upper-case supplier ID;
                    // Salvar_Evento reads the same one-letter prefix from Service_Local_ID.
                    searchLookUpEdit_Avulso_Entidade.EditValue = "F" + objAgenda.Fornecedor.ID.ToString().ToUpper();
                    textEdit_Avulso_Entidade.Text = objAgenda.Fornecedor.Razao_Social;


                    // Free-standing items come from their own procedure, keyed by the schedule ID
                    // through @augi_auge_id, and the first table becomes the item grid.
                    Stored_Procedure s = new Stored_Procedure("sp_FENVETOR_frmAgenda_Itens_Avulso_Carregar_Grid");
                    s.Adicionar_Parametro("@augi_auge_id", SqlDbType.Int, objAgenda.ID);
                    objConexao.Carregar_Stored_Procedure(s, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    gridControl_Item.DataSource = s.Retorno_DataSet.Tables[0];
                    objConexao.Fechar();

                }
                //avulso cliente
                else if (objAgenda.Cliente != null)
                {
                    xtraTabControl_Documentos.SelectedTabPage = xtraTabPage_Documento_Avulso;
                    Alteracao = true;
                    radioGroup_Tipo.SelectedIndex = 1;
                    Entidade = "Cliente";
                    textEdit_Avulso_Documento.Text = objAgenda.Avulso_Documento;                      
                    searchLookUpEdit_Avulso_Entidade.EditValue = "C" + objAgenda.Cliente.ID.ToString().ToUpper();
                    textEdit_Avulso_Entidade.Text = objAgenda.Cliente.Razao_Social;

                    Stored_Procedure s = new Stored_Procedure("sp_FENVETOR_frmAgenda_Itens_Avulso_Carregar_Grid");
                    s.Adicionar_Parametro("@augi_auge_id", SqlDbType.Int, objAgenda.ID);
                    objConexao.Carregar_Stored_Procedure(s, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    gridControl_Item.DataSource = s.Retorno_DataSet.Tables[0];
                    objConexao.Fechar();

                }

                else
                {
                    // Neither a supplier nor a customer is set, so the record is treated as tied
                    // to a document.
                    xtraTabControl_Documentos.SelectedTabPage = xtraTabPage_Documento_Vinculado;
                    Alteracao = true;
                    comboBoxEdit_Tipo_Tarefa.CALTARIX_Posicionar_Item(objAgenda.Chedule_Type_ID.ToString());

                    // These three checks are independent. If more than one document is set, the
                    // last match, sales order, wins for Tipo_Documento and the lookup value.
                    if (objAgenda.Ordem_Servico != null)
                    {
                        Tipo_Documento = "OS";
                        searchLookUpEdit_Documentos_Vinculados.EditValue = objAgenda.Ordem_Servico.Pkey.ToString().ToUpper();
                        textEdit_Cliente.Text = objAgenda.Ordem_Servico.Cliente.Codigo + " - " + objAgenda.Ordem_Servico.Cliente.Razao_Social;
                    }

                    if (objAgenda.Nota_Fiscal_Propria != null)
                    {
                        Tipo_Documento = "NF";
                        searchLookUpEdit_Documentos_Vinculados.EditValue = objAgenda.Nota_Fiscal_Propria.Pkey.ToString().ToUpper();

                        // An invoice recipient with no customer is read as a supplier.
                        if (objAgenda.Nota_Fiscal_Propria.Destinatario.Cliente != null)
                        {
                            textEdit_Cliente.Text = objAgenda.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo + " - " + objAgenda.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;
                        }
                        else
                        {
                            textEdit_Cliente.Text = objAgenda.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo + " - " + objAgenda.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;
                        }
                    }

                    if (objAgenda.Pedido_Venda != null)
                    {
                        Tipo_Documento = "PV";
                        searchLookUpEdit_Documentos_Vinculados.EditValue = objAgenda.Pedido_Venda.Pkey.ToString().ToUpper();
                        textEdit_Cliente.Text = objAgenda.Pedido_Venda.Cliente.Codigo + " - " + objAgenda.Pedido_Venda.Cliente.Razao_Social;
                    }
                        
                    // Once loaded, the linked document is locked so it can't be swapped on an
                    // existing record.
                    searchLookUpEdit_Documentos_Vinculados.ReadOnly = true;

                    textEdit_Tipo_Movimento.Text = objAgenda.Pedido_Tipo_Movimento_Codigo + " - " + objAgenda.Pedido_Tipo_Movimento_Nome;
                    memoEdit_Obs_Nota.Text = objAgenda.Obs_Nota;

                    // Here the order is sales order, service order, invoice, so if several are set
                    // Chave_Documento ends up with the invoice key, unlike the lookup above.
                    if (objAgenda.Pedido_Venda != null) Chave_Documento = objAgenda.Pedido_Venda.Pkey;
                    if (objAgenda.Ordem_Servico != null) Chave_Documento = objAgenda.Ordem_Servico.Pkey;
                    if (objAgenda.Nota_Fiscal_Propria != null) Chave_Documento = objAgenda.Nota_Fiscal_Propria.Pkey;

                    // Linked items come from a separate procedure keyed by @ID, not the
                    // free-standing one.
                    Stored_Procedure s = new Stored_Procedure("sp_FENVETOR_frmAgenda_Carregar_Grid");
                    s.Adicionar_Parametro("@ID", SqlDbType.Int, objAgenda.ID);
                    objConexao.Carregar_Stored_Procedure(s, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    gridControl_Item.DataSource = s.Retorno_DataSet.Tables[0];
                    objConexao.Fechar();

                }

            }
            // Validation runs with false on every path, including a failed load.
            caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(false);
            objConexao.Fechar();
            objConexao = null;
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Writes a private follow-up CRM event for the schedule plus an alert row, then closes the
        /// form with OK. The title and note text depend on which party the schedule names. Any
        /// exception goes to Util.Erros.Processar_Erro, and the form then stays open.
        /// </summary>
        private void Salvar_Evento(BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda, ConexaoSqlClient objConexao)
        {
            try
            {
                clsEvento_FollowUp objEvento;

                // The record is reloaded first, so the event is built from stored values rather
                // than what the form shows.
                objAgenda.Carregar();

                objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                objEvento.Pkey = "";
                // Start and end are both the record's emission date, which also becomes the date
                // written in the notes.
                objEvento.Data_Hora_Inicio = objAgenda.Data_Emissao;
                objEvento.Data_Hora_Termino = objAgenda.Data_Emissao;

                string Get_Documento = "";

                // Free-standing parties are checked first, and their note uses the free-standing
                // document box. Otherwise the first character of Service_Local_ID, 'C' or 'F',
                // picks the party, and the note uses the linked-document lookup text.
                if (objAgenda.Cliente != null)
                {
                    objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objAgenda.Cliente.Razao_Social + ") ";
                    Get_Documento = "AVULSO: " + textEdit_Avulso_Documento.Text;
                }
                else if (objAgenda.Fornecedor != null)
                {
                    objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objAgenda.Fornecedor.Razao_Social + ") ";
                    Get_Documento = "AVULSO: " + textEdit_Avulso_Documento.Text;
                }
                else if (objAgenda.Service_Local_ID[0] == 'C')
                {
                    clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
                    // Replace drops every "C" in the string, not just the prefix, before the
                    // customer ID is loaded.
                    objCliente.ID = objAgenda.Service_Local_ID.Replace("C", "");
                    objCliente.Carregar();

                    objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + objCliente.Razao_Social + ") ";
                    Get_Documento = searchLookUpEdit_Documentos_Vinculados.Text;
                }
                else if (objAgenda.Service_Local_ID[0] == 'F')
                {
                    clsFornecedor Fornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                    Fornecedor.ID = objAgenda.Service_Local_ID.Replace("F", "");
                    Fornecedor.Carregar();

                    objEvento.Assunto = "Agendamento uMov.me - ID:" + objAgenda.ID + " (" + Fornecedor.Razao_Social + ") ";
                    Get_Documento = searchLookUpEdit_Documentos_Vinculados.Text;
                }

                // If no branch matched, the subject stays unset and the document part of this note
                // is empty.
                objEvento.Anotacoes = "A entrega do documento nº " + Get_Documento + " foi programada para data: " + objEvento.Data_Hora_Inicio.ToString("dd/MM/yyyy");
                objEvento.Evento_Particular = true;
                objEvento.Proprietario = Util.Logon.Usuario_Logado;

                // Without a seller on the record, a fixed employee ID is loaded and made
                // responsible.
                if (objAgenda.Vendedor != null)
                {
                    objEvento.Responsavel = objAgenda.Vendedor;
                }
                else
                {
                    clsFuncionario Funcionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                    Funcionario.ID = "010010000000";
                    Funcionario.Carregar();
                    objEvento.Responsavel = Funcionario;
                }
                
                objEvento.Evento_Conluido = false;
                objEvento.Arquivo_Morto = false;
                objEvento.Evento_Gera_Ocupacao = false;
                objEvento.Evento_Pessoal = false;
                objEvento.Valor = 0;
                objEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Normal;

                // Salvar must come before the alert insert, because the alert row stores the
                // event's Pkey.
                objEvento.Salvar();

                // The alert row has a new GUID key and is tied to the event and its responsible
                // employee. Its base time is the event start, with zero minutes and every mail and
                // board flag set to 0.
                var sql = new CALTARIX.SQLEdit();
                sql.AddNew("CRM_Follow_Up_Alert", SQLEdit.eType.INSERT);
                sql.Fd("crma_pkey", Guid.NewGuid().ToString());
                sql.Fd("crma_crmf_fkey", objEvento.Pkey);
                sql.Fd("crma_empl_fkey", objEvento.Responsavel.ID);
                sql.Fd("crma_alert_data_base", objEvento.Data_Hora_Inicio, SQLEdit.eSQLEdit_DataType.DateTime);
                sql.Fd("crma_alert_minutes", 0, SQLEdit.eSQLEdit_DataType.Integer);
                sql.Fd("crma_alert_minutes_actual", 0, SQLEdit.eSQLEdit_DataType.Integer);
                sql.Fd("crma_send_mail", 0, SQLEdit.eSQLEdit_DataType.Integer);
                sql.Fd("crma_mail_sended", 0, SQLEdit.eSQLEdit_DataType.Integer);
                sql.Fd("crma_exibir_mural", 0, SQLEdit.eSQLEdit_DataType.Integer);

                sql.CreateSQL();
                objConexao.Executar_Sql(sql.SQL);

                // Setting DialogResult before Close lets the caller see that the save succeeded.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);

            }
        }

        /// <summary>
        /// Returns the count the procedure reports for a driver on a given start date. If the
        /// procedure returns several rows the loop keeps the last row's Qtde, and it returns 0 if
        /// there are none. Convert.ToInt16 throws if the value does not fit a short.
        /// </summary>
        private int Pegar_Qtde_Entregas_Motorista_Periodo_Dia(DateTime dDataInicio, string sMotoristaID)
        {
            int qtde = 0;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure s = new Stored_Procedure("sp_FENVETOR_frmAgenda_Verificar_Qtde_Agenda_Dia");
            // The date goes in as its string form under a DateTime type, so the procedure receives
            // that text.
            s.Adicionar_Parametro("@auge_data_execucao_inicio", SqlDbType.DateTime, dDataInicio.ToString());
            s.Adicionar_Parametro("@auge_empl_fkey", SqlDbType.Char, sMotoristaID);
            objConexao.Carregar_Stored_Procedure(s);
            DataTable dt = s.Retorno_DataSet.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                qtde = Convert.ToInt16(dt.Rows[i]["Qtde"].ToString());
            }

            objConexao.Fechar();

            return qtde;
        }

        /// <summary>
        /// Shows a warning only for the four status values listed, given either as a code or as
        /// text; any other value does nothing.
        /// </summary>
        private void Notificar_Situacao_Cliente(string sSituacao_Cadastro)
        {
            if (sSituacao_Cadastro == "8" || sSituacao_Cadastro == "12" || sSituacao_Cadastro == "Em Débito" || sSituacao_Cadastro == "Em Protesto")
            {
                // Only code "8" is shown as EM PROTESTO, and every other accepted value, including
                // the text "Em Protesto", is shown as EM DÉBITO.
                if (sSituacao_Cadastro == "8") sSituacao_Cadastro = "EM PROTESTO";
                else sSituacao_Cadastro = "EM DÉBITO";

                Util.Mensagem.Exibir_Aviso("Atenção!! O cliente encontra-se na situação: " + sSituacao_Cadastro + ".");
            }
        }

        /// <summary>
        /// One sales-order item line used for delivery-date changes. It is a struct, so foreach
        /// gives copies and List.IndexOf compares field by field.
        /// </summary>
        public struct clsItemPV
        {
            public string Item_ID;
            public int Sequencia;

            public String Produto_ID;
            public String CodigoAlternativo;
            public String Codigo;
            public String GTIN;
            public String DescricaoProduto;

            public decimal Quantidade;
            public String Referencia;
            public decimal Quantidade_Solicitada;
            public decimal Valor_Unitario;
            public decimal Valor_Total;

            public decimal Peso_Bruto;
            public decimal Peso_Unitario;
            public decimal Peso_Total;
            public decimal PackConvFator;
            public decimal PackConvMultDiv;

            public String Pedido_Item_ID;
            public int Pedido_Item_Sequencia;
            public String Pedido_ID;
            public String Pedido_Numero;
            public String Cliente_ID;
            public String Cliente;
            public String Vendedor_1;

            public DateTime Data_Entrega_Atual;

            /// <summary>
            /// Lists and other controls that display the item show its Codigo.
            /// </summary>
            public override string ToString()
            {
                String sRetorno;

                sRetorno = Codigo;

                return sRetorno;
            }
        }

        /// <summary>
        /// Gathers the order, customer, seller and the running notes for a single follow-up event
        /// built by Salvar_Evento_PV.
        /// </summary>
        public class clsItemEvento
        {
            public string Pedido_ID;
            public String Pedido_Numero;
            public String Cliente_ID;
            public String Cliente;
            public String Vendedor;
            public String Anotacoes;
        }

        /// <summary>
        /// Writes the new delivery date to every order item whose current date differs by
        /// short-date text; items already on that date are skipped.
        /// </summary>
        private void Atualizar_Data_Entrega(ConexaoSqlClient objConexao, DateTime dData, List<clsItemPV> sItens)
        {
            CALTARIX.SQLEdit objEdit;

            foreach (clsItemPV stItem in sItens)
            {
                if (stItem.Data_Entrega_Atual.ToShortDateString() != dData.ToShortDateString())
                {
                    objEdit = new SQLEdit();
                    // Single quotes in the item key are doubled before it goes into the WHERE
                    // text, and a null key becomes an empty string.
                    objEdit.Edit("Sell_Order_Iten", "WHERE seli_pkey = '" + (stItem.Pedido_Item_ID ?? "").Replace("'", "''") + "'", SQLEdit.eType.INSERT);
                    objEdit.Fd("seli_deli_date", dData, SQLEdit.eSQLEdit_DataType.DateTime);
                    objEdit.CreateSQL();
                    objConexao.Executar_Sql(objEdit.SQL);
                }
            }
        }

        /// <summary>
        /// Builds one follow-up event that lists every item whose delivery date changes, with a
        /// line such as "ABC - Alterado de: 01/02/2024 para 05/02/2024" for each one. Errors are
        /// passed to Util.Erros.Processar_Erro instead of being rethrown.
        /// </summary>
        private void Salvar_Evento_PV(ConexaoSqlClient objConexao, DateTime dData_Entrega_Nova, List<clsItemPV> itens)
        {
            try
            {
                clsEvento_FollowUp objEvento;

                // One accumulator serves the whole list, so the order, customer and seller fields
                // end up holding those of the last changed item.
                clsItemEvento Item = new clsItemEvento();

                foreach (clsItemPV stItem in itens)
                {
                    // Items are compared as short-date strings, so a change that only moves the
                    // time does not count.
                    if (stItem.Data_Entrega_Atual.ToShortDateString() != dData_Entrega_Nova.ToShortDateString())
                    {
                        Item.Pedido_ID = stItem.Pedido_ID;
                        Item.Pedido_Numero = stItem.Pedido_Numero;
                        Item.Cliente_ID = stItem.Cliente_ID;
                        Item.Cliente = stItem.Cliente;
                        Item.Vendedor = stItem.Vendedor_1;

                        string sAnotacoes;
                        sAnotacoes = "\r\n" + stItem.Codigo.Trim() + " - Alterado de: " + stItem.Data_Entrega_Atual.ToString("dd/MM/yyyy") + " para " + dData_Entrega_Nova.ToString("dd/MM/yyyy");

                        // Anotacoes starts out null, and += treats null as empty, so the first
                        // line is added without a leading null.
                        Item.Anotacoes += sAnotacoes;

                        // The event for an order is saved on the last list element whose date
                        // differs from the new date, so the notes gathered for earlier items are
                        // kept. IndexOf works on value equality of the struct, so two identical
                        // items resolve to the first match.
                        if (!itens.Skip(itens.IndexOf(stItem) + 1).Any(i => i.Data_Entrega_Atual.ToShortDateString() != dData_Entrega_Nova.ToShortDateString()))
                        {

                            objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);
                            objEvento.Pkey = "";
                            // The event is stamped with the current time, not the new delivery
                            // date.
                            objEvento.Data_Hora_Inicio = DateTime.Now;
                            objEvento.Data_Hora_Termino = DateTime.Now;

                            clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
                            objCliente.ID = stItem.Cliente_ID;
                            objCliente.Carregar();
                            objEvento.Cliente = objCliente;

                            objEvento.Assunto = "Alteração de Data de Entrega " + stItem.Pedido_Numero.Trim() + " (" + objEvento.Cliente.Razao_Social + ")";
                            objEvento.Anotacoes = "AVISO - O pedido " + Item.Pedido_Numero.Trim() + ", cliente " + Item.Cliente + " sofreu alteração de entrega através da agenda. " + Item.Anotacoes;
                            objEvento.Evento_Particular = true;
                            objEvento.Proprietario = Util.Logon.Usuario_Logado;

                            clsFuncionario objResponsavel = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                            // The responsible employee only gets the seller ID from the item and
                            // is never loaded, so the alert below uses that ID as given.
                            objResponsavel.ID = Item.Vendedor;
                            objEvento.Responsavel = objResponsavel;

                            // The sales order is attached by key only, without being loaded.
                            BriveVan.Objetos.clsPedido_Venda objPV = new BriveVan.Objetos.clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                            objPV.Pkey = Item.Pedido_ID;

                            objEvento.Pedido_Venda = objPV;


                            objEvento.Evento_Conluido = false;
                            objEvento.Arquivo_Morto = false;
                            objEvento.Evento_Gera_Ocupacao = false;
                            objEvento.Evento_Pessoal = false;
                            objEvento.Valor = 0;
                            objEvento.Prioridade = clsEvento_FollowUp.ePrioridade.Normal;

                            // Participants are added after Salvar so the event already has its
                            // Pkey.
                            objEvento.Salvar();

                            // Two fixed group IDs are added as participants on every event built
                            // here.
                            List<string> lsGrupos = new List<string>();
                            lsGrupos.Add("00223751-48A5-4E98-B750-042399E167D3");
                            lsGrupos.Add("16B1C1B5-5DA3-4774-BDD0-E90D74112B58");


                            foreach (string grupo in lsGrupos)
                            {
                                objEvento.Adicionar_Participante(new clsGrupo(BriveVan.Util.Sessao.Sessao_Atual, objConexao)
                                {
                                    ID = grupo
                                });

                            }

                            // The alert row follows the same layout as in Salvar_Evento: a new
                            // GUID key, the event and responsible IDs, the event start as base
                            // time and every flag set to 0.
                            var sql = new CALTARIX.SQLEdit();
                            sql.AddNew("CRM_Follow_Up_Alert", SQLEdit.eType.INSERT);
                            sql.Fd("crma_pkey", Guid.NewGuid().ToString());
                            sql.Fd("crma_crmf_fkey", objEvento.Pkey);
                            sql.Fd("crma_empl_fkey", objEvento.Responsavel.ID);
                            sql.Fd("crma_alert_data_base", objEvento.Data_Hora_Inicio, SQLEdit.eSQLEdit_DataType.DateTime);
                            sql.Fd("crma_alert_minutes", 0, SQLEdit.eSQLEdit_DataType.Integer);
                            sql.Fd("crma_alert_minutes_actual", 0, SQLEdit.eSQLEdit_DataType.Integer);
                            sql.Fd("crma_send_mail", 0, SQLEdit.eSQLEdit_DataType.Integer);
                            sql.Fd("crma_mail_sended", 0, SQLEdit.eSQLEdit_DataType.Integer);
                            sql.Fd("crma_exibir_mural", 0, SQLEdit.eSQLEdit_DataType.Integer);


                            sql.CreateSQL();
                            objConexao.Executar_Sql(sql.SQL);
                            // Item becomes null after the event is written, so any later changed
                            // item in the same list would fail with a null reference; this path is
                            // only reached on the last changed element.
                            Item = null;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// This queues a notice e-mail on the fixed outgoing account and template 7, with one
        /// recipient list taken from the FENVETOR_AGENDA_EMAIL_CC parameter. If that parameter is
        /// missing, it defaults to an empty string.
        /// </summary>
        private void Enviar_Email(string Documento_Numero)
        {
            try
            {
                // This connection is opened here just for the e-mail and closed once it is queued.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsEmail_Conta objContaSaida = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                objContaSaida.ID = "1";
                
                objContaSaida.Carregar();
                clsEmail_Template objEmailTemplate = new clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao);
                objEmailTemplate.ID = "7"; //7 template agenda umovme
                objEmailTemplate.Carregar();

                //obter destinatarios
                string email_cc = BriveVan.Objetos.clsParametro.Pegar(objConexao, "FENVETOR_AGENDA_EMAIL_CC", "").Valor;

                clsEmail objEmail = new clsEmail();
                objEmail.Conexao = objConexao;
                
                // Sender and outbox both come from the account loaded with ID "1".
                objEmail.Origem = objContaSaida.From; 
                objEmail.Caixa = objContaSaida.Pegar_Caixa_Saida();
                
                // The e-mail date is the database server's time, not the local machine's.
                objEmail.Data = objConexao.Pegar_Data_Servidor();
                
                objEmail.Destino = email_cc;
                objEmail.Template_Email = objEmailTemplate;

                objEmail.Assunto = objEmailTemplate.Assunto;

                // Fills the template's @DATA, @USUARIO and @DOCUMENTO placeholders with the form's
                // start date, the session user's name and the document number passed in.
                objEmail.Corpo = objEmailTemplate.Corpo_HTML.Replace("@DATA", dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString()).
                            Replace("@USUARIO", Util.Sessao.Sessao_Atual.Usuario.Nome).
                            Replace("@DOCUMENTO", Documento_Numero);

                objEmail.Salvar();

                objConexao.Fechar();
            }
            catch (Exception ex)
            {

                // Unlike the save methods, failures here are translated and rethrown, so the
                // caller must handle them.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true only when the procedure's first row has a non-empty Tipo_Pagamento for the
        /// schedule and whichever document keys are given. Any null key is left out of the call,
        /// and any error is shown to the user and gives false.
        /// </summary>
        public bool Pegar_Tipo_Pagamento(string Agenda_ID, string Pedido_ID, string Nota_ID, string OS_ID)
        {
            bool B_At = false;
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                DataTable it = new DataTable();

                Stored_Procedure s = new Stored_Procedure("sp_FENVETOR_Agenda_Sintetico_Pegar_Tipo_Pagamento");
                s.Adicionar_Parametro("@ID", SqlDbType.Int, Agenda_ID);
                if (Pedido_ID != null) s.Adicionar_Parametro("@selo_pkey", SqlDbType.VarChar, Pedido_ID);
                if (Nota_ID != null) s.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, Nota_ID);
                if (OS_ID != null) s.Adicionar_Parametro("@oser_pkey", SqlDbType.VarChar, OS_ID);
                objConexao.Carregar_Stored_Procedure(s, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                it = s.Retorno_DataSet.Tables[0];

                // An empty result, or an empty first value, leaves the result false.
                if (it.Rows.Count > 0)
                    if (it.Rows[0]["Tipo_Pagamento"].ToString() != "")
                        B_At = true;

                objConexao.Fechar();
            }
            catch(Exception ex)
            {
                // The full exception text is shown, and false is returned as if no payment type
                // had been found.
                Util.Mensagem.Exibir_Erro(ex.ToString());
            }

            return B_At;
        }
    }
}
