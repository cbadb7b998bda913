/*
 * Saves the agenda entry edited on this form and closes the form with an OK result. Salvar first
 * runs the form validation and asks for confirmation, then reads the day's alert flag and the
 * driver's count for the period, asking again when either warrants it. After that it opens one
 * connection and transaction shared by every business object it creates. In it, it writes the
 * agenda, its item rows, an optional CRM event and the delivery date changes collected in nlista.
 * Only after the commit does it decide whether to send e-mails for the linked document. Fechar and
 * Dispose cover the cancel path and the release of designer components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmAgenda : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Nothing happens unless the validation passes and the user confirms; every later warning
        /// can still stop the save before anything is written. Any exception inside the transaction
        /// rolls back all writes of this call.
        /// </summary>
        private void Salvar()
        {
            // A false result ends the method silently; the user sees only what the validation
            // itself shows.
            if (caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(true))
            {
                //Pergunta antes de alterar
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No)
                    return;

                #region Verifica se o dia possui alerta configurado

                // A separate short-lived connection reads the alert. It is closed before any
                // dialog opens, so no connection is held while a question waits for the user.
                CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The date is inserted as yyyy-MM-dd text, so only the date part of the chosen
                // start matters and the time is ignored.
                string sql = "SELECT * FROM Fenvetor_Umov_Agenda_Capacidade_Dia WHERE auacd_date = '{0:yyyy-MM-dd}'";
                // The result can be empty or have no rows; the check below handles both without
                // indexing into missing tables.
                DataSet data = cSQL.Carregar_DataSet(string.Format(sql, dateEdit_Data_Agenda_Inicio.DateTime.Date));

                cSQL.Fechar();

                // True when at least one row has a non-null auacd_alerta equal to 1. For example,
                // rows with 0, DBNull and 1 give true; rows with only 0 and DBNull give false. A
                // table without that column never raises the alert.
                bool alerta = data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0 &&
                      data.Tables[0].Rows.Cast<DataRow>().Any(r => r.Table.Columns.Contains("auacd_alerta") &&
                          r["auacd_alerta"] != DBNull.Value &&
                          Convert.ToInt32(r["auacd_alerta"]) == 1);

                if (alerta)
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Atenção! Esse dia possui um alerta configurado. Deseja criar o agendamento?") == DialogResult.No)
                        return;
                }

                #endregion

                #region Valida a quantidade de entregas no prazo para um motorista

                // Collects the PV order items whose delivery date follows the new start date. Only
                // the non-Avulso PV loop fills it, and the steps after the agenda save consume it.
                List<clsItemPV> nlista = new List<clsItemPV>();
                // Stays true unless the user turns down the per-period warning.
                bool continuar = true;
                string ID_Motorista = string.Empty;
                int qtd_entrega = 0;

                // With no driver chosen, ID_Motorista stays empty and qtd_entrega stays 0.
                if (uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
                {
                    DateTime data_Inicio = dateEdit_Data_Agenda_Inicio.DateTime;
                    // The round trip through the short date string drops the time part. A start of
                    // 15:30 on a given day becomes midnight, and adding a time of 08:00 then gives
                    // 08:00 that day.
                    data_Inicio = Convert.ToDateTime(data_Inicio.ToShortDateString());
                    DateTime data_Hora = data_Inicio.Add(timeSpanEdit_Hora_Agenda_Inicio.TimeSpan);

                    ID_Motorista = uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID;
                    // The count is taken for the combined date and time, so the chosen start hour
                    // is passed along with the day.
                    qtd_entrega = Pegar_Qtde_Entregas_Motorista_Periodo_Dia(data_Hora, ID_Motorista);
                }

                // The thresholds are 3 for Manhã, 2 for Tarde and 1 for Noite. With no driver the
                // count is 0, so none of them is reached. Any other period text never triggers the
                // question.
                if ((ID_Motorista != "" && comboBoxEdit_Periodos.Text == "Manhã" && qtd_entrega >= 3) ||
                    (comboBoxEdit_Periodos.Text == "Tarde" && qtd_entrega >= 2) ||
                    (comboBoxEdit_Periodos.Text == "Noite" && qtd_entrega >= 1))
                {
                    // The message shows the actual count and the period text, for example "já
                    // possui 3 agendamentos no período da Manhã".
                    string resposta = "Esse motorista já possui " + qtd_entrega.ToString() + " agendamentos no período da " +
                        comboBoxEdit_Periodos.Text + " nesse dia. Deseja criar o agendamento?";

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(resposta) == DialogResult.No)
                    {
                        continuar = false;
                    }
                }

                if (!continuar)
                {
                    return;
                }

                #endregion

                #region Inicializa transação com o banco

                // A new connection carries the transaction. Every object below gets this same
                // cSQL, so all their loads and saves run inside it.
                cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                try
                {
                    // From here, each early return must roll back and close the connection itself,
                    // as the Avulso and document-type checks do.
                    cSQL.Transacao_Begin();

                    #region Atualiza a tabela de agendamento

                    // The one agenda object that every branch fills and saves; its ID decides
                    // whether an existing record is loaded.
                    BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda nagenda = new BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, cSQL);

                    // An empty ID means a new entry; a filled one makes the Carregar below load
                    // the stored record.
                    nagenda.ID = ID;

                    DateTime data_Inicio = dateEdit_Data_Agenda_Inicio.DateTime;
                    // The same date-only trimming as above, so the stored start and end take their
                    // time only from the time editors.
                    data_Inicio = Convert.ToDateTime(data_Inicio.ToShortDateString());

                    DateTime data_Fim = dateEdit_Data_Agenda_Fim.DateTime;
                    data_Fim = Convert.ToDateTime(data_Fim.ToShortDateString());

                    // Keeps the start date as it was before this save. The e-mail step after the
                    // commit compares it with the form date.
                    DateTime data_Antiga = DateTime.MinValue;

                    if (!ID.IsNullOrWhiteSpace())
                    {
                        // Loading must happen before the form values are assigned, or it would
                        // overwrite them. It also brings in the current links to client, supplier,
                        // PV, NF and OS that the branches below clear.
                        nagenda.Carregar();
                        data_Antiga = nagenda.Data_Execucao_Inicio;
                    }
                    else
                    {
                        // For a new entry the old date equals the form date, so the date-changed
                        // test after the commit is false, and only the Data_Criacao test can
                        // trigger the e-mail.
                        data_Antiga = dateEdit_Data_Agenda_Inicio.DateTime;
                    }

                    // Start and end each join a date-only value with the time from their own
                    // editor.
                    nagenda.Data_Execucao_Inicio = data_Inicio.Add(timeSpanEdit_Hora_Agenda_Inicio.TimeSpan);
                    nagenda.Data_Execucao_Fim = data_Fim.Add(timeSpanEdit_Hora_Agenda_Fim.TimeSpan);

                    // This can be null when no driver is chosen.
                    nagenda.Motorista = uscFiltro_Motorista_Persistencia_Simples1.Funcionario;
                    nagenda.Veiculo = caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo;
                    nagenda.Activities_Origin = "4"; //Desktop
                    nagenda.Data_Emissao = dateEdit_Emissao.DateTime;
                    // Only the exact texts "Não" and "Sim" change the flag; any other value keeps
                    // whatever the agenda already held. A null EditValue throws here and ends in
                    // the rollback of the catch block.
                    if (comboBoxEdit_Consultor_Acompanha.EditValue.ToString() == "Não") nagenda.Acompanhamento_Consultor = false;
                    else if (comboBoxEdit_Consultor_Acompanha.EditValue.ToString() == "Sim") nagenda.Acompanhamento_Consultor = true;

                    if (comboBoxEdit_Profissional_Acompanha.EditValue.ToString() == "Não") nagenda.Acompanhamento_Profissional = false;
                    else if (comboBoxEdit_Profissional_Acompanha.EditValue.ToString() == "Sim") nagenda.Acompanhamento_Profissional = true;

                    if (comboBoxEdit_Demonstracao_Acompanha.EditValue.ToString() == "Não") nagenda.Acompanhamento_Demonstracao = false;
                    else if (comboBoxEdit_Demonstracao_Acompanha.EditValue.ToString() == "Sim") nagenda.Acompanhamento_Demonstracao = true;

                    nagenda.Observacao = memoEdit_Observacao.Text;
                    nagenda.Obs_Nota = memoEdit_Obs_Nota.Text;
                    // Stores the key of the selected item as text, not its display text.
                    nagenda.Tempo_Espera = comboBoxEdit_Tempo_Espera.CALTARIX_Pegar_Item().Chave.ToString();

                    // Avulso entries are tied to a client or supplier record chosen on the form.
                    // The other branch ties the entry to a PV, OS or NF document, or to plain
                    // products.
                    if (Tipo_Lancamento == "Avulso")
                    {
                        // The transaction is already open, so this check rolls it back and closes
                        // the connection before returning.
                        if (Entidade == string.Empty)
                        {
                            Util.Mensagem.Exibir_Aviso("É necessário escolher ao menos um cadastro de cliente ou fornecedor!");
                            cSQL.Transacao_Rollback();
                            cSQL.Fechar();
                            return;
                        }

                        // Only the first link found, checked in the order PV, NF, OS, is cleared
                        // here, together with its Service_Local_ID.
                        if (nagenda.Pedido_Venda != null)
                        {
                            nagenda.Pedido_Venda = null;
                            nagenda.Service_Local_ID = string.Empty;
                        }
                        else if (nagenda.Nota_Fiscal_Propria != null)
                        {
                            nagenda.Nota_Fiscal_Propria = null;
                            nagenda.Service_Local_ID = string.Empty;
                        }
                        else if (nagenda.Ordem_Servico != null)
                        {
                            nagenda.Ordem_Servico = null;
                            nagenda.Service_Local_ID = string.Empty;
                        }

                        // Trimmed so that leading or trailing spaces are not stored in the
                        // document text.
                        nagenda.Avulso_Documento = textEdit_Avulso_Documento.Text.Trim();

                        // Entidade is tested right after this call to choose between client and
                        // supplier.
                        Carregar_Entidade(searchLookUpEdit_Avulso_Entidade.EditValue.ToString(), false);
                        if (Entidade == "Cliente")
                        {
                            if (nagenda.Fornecedor != null)
                            {
                                nagenda.Fornecedor = null;
                            }

                            // Only one of Cliente or Fornecedor stays set. The other one was
                            // cleared just above, so the agenda never holds both after this
                            // branch.
                            BriveVan.Objetos.clsCliente ncliente = new BriveVan.Objetos.clsCliente(Util.Sessao.Sessao_Atual, cSQL);
                            // Drops the first character of the lookup value to get the record ID.
                            // An empty value makes Substring throw, which rolls the whole save
                            // back.
                            ncliente.ID = searchLookUpEdit_Avulso_Entidade.EditValue.ToString().Substring(1);
                            ncliente.Carregar();
                            nagenda.Cliente = ncliente;
                        }
                        else
                        {
                            if (nagenda.Cliente != null)
                            {
                                nagenda.Cliente = null;
                            }
                            BriveVan.Objetos.clsFornecedor nfornecedor = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, cSQL);
                            nfornecedor.ID = searchLookUpEdit_Avulso_Entidade.EditValue.ToString().Substring(1);
                            nfornecedor.Carregar();
                            nagenda.Fornecedor = nfornecedor;
                        }

                        // The task type comes from the Avulso combo. The document branch reads a
                        // different combo.
                        nagenda.Chedule_Type_ID = comboBoxEdit_Avulso_Tipo_Tarefa.CALTARIX_Pegar_Item().Chave.ToString();
                        // The agenda is saved before its items, and each item then refers to this
                        // saved agenda object.
                        nagenda.Salvar();

                        #region Atualiza os itens da agenda
                        if (gridView_Itens.DataSource != null)
                        {
                            // One item object and one product object are reused for every row. The
                            // row's augi_id picks the record, and the fields are reassigned on
                            // each pass.
                            BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item nagendaitem = new BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item(Util.Sessao.Sessao_Atual, cSQL);
                            BriveVan.Objetos.clsProduto nproduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, cSQL);

                            DataTable dt = new DataTable();
                            dt = (DataTable)gridControl_Item.DataSource;
                            // Each grid row becomes one saved agenda item; an empty table saves
                            // none.
                            foreach (DataRow dr in dt.Rows)
                            {
                                nagendaitem.ID = dr["augi_id"].ToString();
                                nagendaitem.Fenvetor_Umov_Agenda = nagenda;

                                // Only rows of type "AV" get a product, taken from chave_item.
                                if (dr["tipo"].ToString() == "AV")
                                {
                                    nproduto.Pkey = dr["chave_item"].ToString();
                                    nagendaitem.Produto = nproduto;
                                }

                                // A null quantity makes Convert.ToDecimal throw, which rolls back
                                // the agenda and the items saved so far.
                                nagendaitem.CF_quantidade = Convert.ToDecimal(dr["augi_cf_quantidade"]);
                                nagendaitem.CF_observacao = dr["augi_cf_observacao"].ToString();

                                nagendaitem.Salvar();
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // This branch needs a document type. The empty check below returns with a
                        // rollback, just as the Avulso entity check does.
                        nagenda.Chedule_Type_ID = comboBoxEdit_Tipo_Tarefa.CALTARIX_Pegar_Item().Chave.ToString();

                        if (Tipo_Documento == string.Empty)
                        {
                            Util.Mensagem.Exibir_Aviso("É necessário escolher ao menos um tipo de documento!");
                            cSQL.Transacao_Rollback();
                            cSQL.Fechar();
                            return;
                        }

                        //Se já existir um cliente ou avulso cadastrado antes, apaga
                        if (nagenda.Cliente != null)
                        {
                            nagenda.Cliente = null;
                            nagenda.Avulso_Documento = string.Empty;
                        }
                        if (nagenda.Fornecedor != null)
                        {
                            nagenda.Fornecedor = null;
                            nagenda.Avulso_Documento = string.Empty;
                        }

                        // Each document type loads its document by Chave_Documento, links it, and
                        // clears one other document link (the first one found of the other two).
                        if (Tipo_Documento == "PV")
                        {
                            BriveVan.Objetos.clsPedido_Venda npedido = new BriveVan.Objetos.clsPedido_Venda(Util.Sessao.Sessao_Atual, cSQL);

                            npedido.Pkey = Chave_Documento;
                            npedido.Carregar();
                            nagenda.Pedido_Venda = npedido;

                            if (nagenda.Ordem_Servico != null)
                            {
                                nagenda.Ordem_Servico = null;
                            }
                            else if (nagenda.Nota_Fiscal_Propria != null)
                            {
                                nagenda.Nota_Fiscal_Propria = null;
                            }
                        }

                        if (Tipo_Documento == "OS")
                        {
                            BriveVan.Objetos.clsOrdem_Servico nos = new BriveVan.Objetos.clsOrdem_Servico(Util.Sessao.Sessao_Atual, cSQL);

                            nos.Pkey = Chave_Documento;
                            nos.Carregar();
                            nagenda.Ordem_Servico = nos;

                            if (nagenda.Pedido_Venda != null)
                            {
                                nagenda.Pedido_Venda = null;
                            }
                            else if (nagenda.Nota_Fiscal_Propria != null)
                            {
                                nagenda.Nota_Fiscal_Propria = null;
                            }
                        }

                        if (Tipo_Documento == "NF")
                        {
                            BriveVan.Objetos.clsNota_Fiscal_Propria nnota = new BriveVan.Objetos.clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, cSQL);

                            nnota.Pkey = Chave_Documento;
                            nnota.Carregar();
                            nagenda.Nota_Fiscal_Propria = nnota;

                            if (nagenda.Pedido_Venda != null)
                            {
                                nagenda.Pedido_Venda = null;
                            }
                            else if (nagenda.Ordem_Servico != null)
                            {
                                nagenda.Ordem_Servico = null;
                            }
                        }

                        // The agenda is saved before the loop so that every item can point at it.
                        nagenda.Salvar();

                        #region Atualiza os itens da agenda
                        // These objects are shared across rows. npedidoitem and nnotaitem are
                        // replaced with fresh instances per row, while the product and OS objects
                        // are reused with a new key each time.
                        BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item nagendaitem = new BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item(Util.Sessao.Sessao_Atual, cSQL);
                        BriveVan.Objetos.clsPedido_Venda_Item npedidoitem = new BriveVan.Objetos.clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, cSQL);
                        BriveVan.Objetos.clsOrdem_Servico nositem = new BriveVan.Objetos.clsOrdem_Servico(Util.Sessao.Sessao_Atual, cSQL);
                        BriveVan.Objetos.clsNota_Fiscal_Propria_Item nnotaitem = new BriveVan.Objetos.clsNota_Fiscal_Propria_Item(Util.Sessao.Sessao_Atual, cSQL);
                        BriveVan.Objetos.clsProduto nprodutoitem = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, cSQL);

                        DataTable dt = new DataTable();
                        dt = (DataTable)gridControl_Item.DataSource;
                        foreach (DataRow dr in dt.Rows)
                        {
                            // All links are reset on every row because the item object is reused;
                            // otherwise a link set for an earlier row would be saved with this
                            // one.
                            nagendaitem.ID = dr["augi_id"].ToString();
                            nagendaitem.Produto = null;
                            nagendaitem.Pedido_Venda_Item = null;
                            nagendaitem.Ordem_Servico_Item = null;
                            nagendaitem.Nota_Fiscal_Propria_Item = null;
                            nagendaitem.Fenvetor_Umov_Agenda = nagenda;

                            if (Tipo_Documento == "PV")
                            {
                                // In PV, NF and OS documents, "AV" rows take the product from
                                // augi_prod_fkey. Only the pure "AV" document type below reads
                                // chave_item as the product key.
                                if (dr["tipo"].ToString() == "AV")
                                {
                                    nprodutoitem.Pkey = dr["augi_prod_fkey"].ToString();
                                    nagendaitem.Produto = nprodutoitem;
                                }
                                else
                                {
                                    // A fresh instance per row, so nothing loaded for an earlier
                                    // row is carried into this one or into its clsItemPV.
                                    npedidoitem = new BriveVan.Objetos.clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, cSQL);

                                    npedidoitem.Pkey = dr["chave_item"].ToString();
                                    npedidoitem.Carregar();
                                    nagendaitem.Pedido_Venda_Item = npedidoitem;

                                    // Items are queued for the delivery date update only when
                                    // Data_Execucao differs from the new start date as short date
                                    // text. If they match, the agenda item is saved and nothing is
                                    // queued.
                                    if (Data_Execucao != dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString())
                                    {
                                        clsItemPV nitem = new clsItemPV();

                                        // Grid rows come in two column shapes. This one carries
                                        // the order fields under selo_ names; the other uses
                                        // chave, Documento and Entidade_ID.
                                        if (dt.Columns.Contains("selo_pkey"))
                                        {
                                            nitem.Pedido_ID = dr["selo_pkey"].ToString();
                                            nitem.Pedido_Numero = dr["selo_docu_numb"].ToString();
                                            nitem.Cliente = dr["selo_cust_desc"].ToString();
                                            nitem.Cliente_ID = dr["selo_cust_fkey"].ToString();
                                            nitem.Codigo = dr["prod_bar__code"].ToString();
                                            // In this shape a row without "seli_deli_date" takes
                                            // the delivery date from the loaded order item.
                                            if (dr["seli_deli_date"] != DBNull.Value)
                                                nitem.Data_Entrega_Atual = Convert.ToDateTime(dr["seli_deli_date"]);
                                            else
                                                nitem.Data_Entrega_Atual = npedidoitem.Data_Entrega_Atual;
                                            // Here the seller always comes from the row, whichever
                                            // source gave the delivery date.
                                            nitem.Vendedor_1 = dr["selo_sell_fkey"].ToString();
                                            nitem.Pedido_Item_ID = dr["chave_item"].ToString();
                                        }
                                        else
                                        {
                                            nitem.Pedido_ID = dr["chave"].ToString();
                                            nitem.Pedido_Numero = dr["Documento"].ToString();
                                            nitem.Cliente = dr["cust_desc"].ToString();
                                            nitem.Cliente_ID = dr["Entidade_ID"].ToString();
                                            nitem.Codigo = dr["prod_bar__code"].ToString();
                                            // In this shape the delivery date and seller are read
                                            // from the row only when seli_deli_date exists and is
                                            // not null. Otherwise both come from loaded objects.
                                            if (dr.Table.Columns.Contains("seli_deli_date") && dr["seli_deli_date"] != DBNull.Value)
                                            {
                                                nitem.Data_Entrega_Atual = Convert.ToDateTime(dr["seli_deli_date"]);
                                                nitem.Vendedor_1 = dr["selo_sell_fkey"].ToString();
                                            }
                                            else
                                            {
                                                // The whole order is loaded only to read its seller.
                                                // A missing Vendedor_1 makes .ID throw, which rolls
                                                // the save back.
                                                BriveVan.Objetos.clsPedido_Venda npedidoTmp = new BriveVan.Objetos.clsPedido_Venda(Util.Sessao.Sessao_Atual, cSQL);
                                                npedidoTmp.Pkey = npedidoitem.Pedido_Venda_Pkey;
                                                npedidoTmp.Carregar();
                                                nitem.Data_Entrega_Atual = npedidoitem.Data_Entrega_Atual;
                                                nitem.Vendedor_1 = npedidoTmp.Vendedor_1.ID;
                                            }
                                            nitem.Pedido_Item_ID = dr["chave_item"].ToString();
                                        }

                                        // Every queued item carries its order, client, bar code,
                                        // current delivery date, seller and order item key for the
                                        // update after the save.
                                        nlista.Add(nitem);
                                    }
                                }
                            }

                            if (Tipo_Documento == "OS")
                            {
                                if (dr["tipo"].ToString() == "AV")
                                {
                                    nprodutoitem.Pkey = dr["augi_prod_fkey"].ToString();
                                    nagendaitem.Produto = nprodutoitem;
                                }
                                else
                                {
                                    //Ajusta a chave para busca correta
                                    nositem.Pkey = dr["chave_item"].ToString();
                                    nositem.Carregar();
                                    // nositem is a clsOrdem_Servico reused across rows and loaded
                                    // by the row's chave_item.
                                    nagendaitem.Ordem_Servico_Item = nositem;
                                }
                            }

                            if (Tipo_Documento == "NF")
                            {
                                if (dr["tipo"].ToString() == "AV")
                                {
                                    nprodutoitem.Pkey = dr["augi_prod_fkey"].ToString();
                                    nagendaitem.Produto = nprodutoitem;
                                }
                                else
                                {
                                    nnotaitem = new BriveVan.Objetos.clsNota_Fiscal_Propria_Item(Util.Sessao.Sessao_Atual, cSQL);

                                    // A key starting with "#" is used as Pkey; any other key is
                                    // parsed as a numeric ID, so "15" loads the item with ID 15.
                                    // An empty key or non-numeric text throws, and the catch block
                                    // rolls back.
                                    if (dr["chave_item"].ToString().Substring(0, 1) == "#") nnotaitem.Pkey = dr["chave_item"].ToString(); else nnotaitem.ID = Convert.ToInt32(dr["chave_item"].ToString());
                                    nnotaitem.Carregar();
                                    nagendaitem.Nota_Fiscal_Propria_Item = nnotaitem;
                                }
                            }

                            // For the "AV" document type every row is a product, keyed by
                            // chave_item.
                            if (Tipo_Documento == "AV")
                            {
                                nprodutoitem.Pkey = dr["chave_item"].ToString();
                                nagendaitem.Produto = nprodutoitem;
                            }

                            nagendaitem.CF_quantidade = Convert.ToDecimal(dr["augi_cf_quantidade"]);
                            nagendaitem.CF_observacao = dr["augi_cf_observacao"].ToString();

                            // Each save goes through the shared transaction, so a failure on a
                            // later row also undoes the rows saved before it.
                            nagendaitem.Salvar();
                        }
                        #endregion
                    }

                    #endregion

                    #region Cria evento no CRM
                    // The question is asked while the transaction is open. Salvar_Evento uses the
                    // same cSQL, so the event is committed or rolled back together with the
                    // agenda.
                    string pergunta = "Deseja gerar Evento CRM ?";
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(pergunta) == DialogResult.Yes)
                        Salvar_Evento(nagenda, cSQL);
                    #endregion

                    #region Atualiza a data da entrega

                    // The list is passed on as the PV loop left it, and it is empty when no PV
                    // item was queued.
                    if (nlista != null)
                    {
                        // Runs inside the transaction, so the new delivery dates are committed
                        // only together with the agenda.
                        Atualizar_Data_Entrega(cSQL, dateEdit_Data_Agenda_Inicio.DateTime, nlista);

                        #region Cria Evento CRM e Envia email
                        // Gets the same date and list as the update above, on the same connection.
                        Salvar_Evento_PV(cSQL, dateEdit_Data_Agenda_Inicio.DateTime, nlista);
                        #endregion

                        // Emptied once both steps have used it.
                        nlista.Clear();
                    }

                    #endregion

                    // Setting cSQL to null right after the commit keeps the catch block from
                    // rolling back a committed transaction. Errors in the e-mail step are then
                    // only reported.
                    cSQL.Transacao_Commit(false);
                    cSQL.Fechar();
                    cSQL = null;

                    // The e-mail steps run after the commit and outside any transaction. Each
                    // linked document type is checked separately, passing its key in its own
                    // argument position.
                    if (nagenda.Pedido_Venda != null)
                    {
                        if (Pegar_Tipo_Pagamento(nagenda.ID, nagenda.Pedido_Venda.Pkey, null, null))
                        {
                            // The mail goes out when Data_Criacao is still DateTime.MinValue or
                            // when the start date differs from data_Antiga. An existing entry
                            // saved with the same day sends nothing.
                            if (nagenda.Data_Criacao == DateTime.MinValue || (data_Antiga.ToShortDateString() != dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString()))
                                Enviar_Email(nagenda.Pedido_Venda.Numero);
                        }
                    }
                    // Same rule as for the PV, with the NF key as the third argument.
                    if (nagenda.Nota_Fiscal_Propria != null)
                    {
                        if (Pegar_Tipo_Pagamento(nagenda.ID, null, nagenda.Nota_Fiscal_Propria.Pkey, null))
                        {
                            if (nagenda.Data_Criacao == DateTime.MinValue || (data_Antiga.ToShortDateString() != dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString()))
                                Enviar_Email(nagenda.Nota_Fiscal_Propria.Numero);
                        }
                    }
                    // Same rule, with the OS key as the fourth argument.
                    if (nagenda.Ordem_Servico != null)
                    {
                        if (Pegar_Tipo_Pagamento(nagenda.ID, null, null, nagenda.Ordem_Servico.Pkey))
                        {
                            if (nagenda.Data_Criacao == DateTime.MinValue || (data_Antiga.ToShortDateString() != dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString()))
                                Enviar_Email(nagenda.Ordem_Servico.Numero);
                        }
                    }

                    // The OK result tells the caller that the save completed.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    // cSQL is null only after a successful commit. In that case the failure came
                    // from the e-mail step and there is nothing to undo.
                    if (cSQL != null)
                    {
                        cSQL.Transacao_Rollback();
                        cSQL.Fechar();
                    }
                    // The error is handed to the shared handler. The form stays open with its
                    // values, so the user can try again.
                    Util.Erros.Processar_Erro(ex, null);
                }
                #endregion
            }
        }

        /// <summary>
        /// Closes without saving and returns Cancel to the caller.
        /// </summary>
        private void Fechar()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Releases the designer components container before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
