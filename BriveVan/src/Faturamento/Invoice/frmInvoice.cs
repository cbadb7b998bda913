/*
 * Drives the invoice screen for one or more sales-order release requests held in Solicitacoes. A
 * new invoice starts from a caller-filled Solicitacoes: when the form is shown, the first
 * request's client supplies the default delivery and billing addresses and the contact lists. An
 * existing invoice comes in through Carregar, which sets myInvoice, replaces Solicitacoes with the
 * invoice's own requests and fills every field and the item grid. Salvar writes the invoice and
 * links every request to it inside one transaction. Grid edits to the alias and the two service
 * flags go straight to the database as each cell changes, outside Salvar.
 */
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.Resources;
using CALTARIX.Winforms.Componentes;
using BriveVan.CRM.Manutencao_Contatos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.NFe;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Faturamento.Invoice
{
    public partial class frmInvoice : XtraForm
    {
        /// <summary>
        /// The caller fills this before showing the form for a new invoice. Element 0 is the only
        /// one read for the client whose contacts and addresses are offered. Salvar links every
        /// element to the saved invoice.
        /// </summary>
        public List<clsPedido_Venda_Solicitacao_Liberacao> Solicitacoes = new List<clsPedido_Venda_Solicitacao_Liberacao>();

        /// <summary>
        /// Null means a new invoice. Carregar sets it, and that switches Salvar from a
        /// duplicate-number check to an update by ID. It also stops FrmInvoice_Shown from
        /// overwriting the loaded addresses.
        /// </summary>
        clsInvoice myInvoice;
        /// <summary>
        /// Address editors built in Inicializar_Componentes and placed inside the designer's
        /// user-control hosts. Salvar reads both addresses back from these editors, not from the
        /// client record.
        /// </summary>
        CALTARIXEndereco_Completo myEndereco_Entrega;
        CALTARIXEndereco_Completo myEndereco_Cobranca;
        public frmInvoice()
        {
            // Must run before Inicializar_Componentes, which fills and configures controls that
            // InitializeComponent creates.
            InitializeComponent();
            Inicializar_Componentes();

            this.Shown += FrmInvoice_Shown;

            caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Clicou_Botao_Novo += (s, e) => { Novo_Contato(); };
            caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Clicou_Botao_Novo += (s, e) => { Novo_Contato(); };

            // Editing is offered only when a contact is selected, because Editar_Contato reads
            // contato.ID without checking for null.
            caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Clicou_Botao_Editar += (s, e) => { if (caltarixFiltro_Contato_searchLookUpEdit_Entrega.Contato != null) { Editar_Contato(caltarixFiltro_Contato_searchLookUpEdit_Entrega.Contato); } };
            caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Clicou_Botao_Editar += (s, e) => { if (caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Contato != null) { Editar_Contato(caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Contato); } };

            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;

            // Enforces two rules on the service flags before a new value is accepted. Only rows
            // whose prod_service is true may set either flag, and a row may not have both flags
            // set. For example, checking frete on a non-service row resets the value to false and
            // rejects it. Checking frete on a service row that already has desp_acc set is also
            // rejected. Unchecking passes, since valor is then false.
            gridView_Itens.ValidatingEditor += (s, e) =>
            {
                // The focused column tells which flag is being edited; edits to any other column
                // pass through unchecked.
                string fieldName = gridView_Itens.FocusedColumn.FieldName;

                if (fieldName == "seli_invoice_servico_desp_acc" || fieldName == "seli_invoice_servico_frete")
                {
                    bool prod_service = Convert.ToBoolean(gridView_Itens.GetFocusedRowCellValue("prod_service"));
                    bool valor = Convert.ToBoolean(e.Value);

                    if (!prod_service && valor)
                    {
                        e.Value = false;
                        e.ErrorText = "Somente serviços podem utilizar esta opção.";
                        e.Valid = false;
                    }
                    else if (valor)
                    {
                        // Compares against the other flag's current row value, so it catches the
                        // conflict in either order of clicks.
                        if (fieldName == "seli_invoice_servico_desp_acc" && Convert.ToBoolean(gridView_Itens.GetFocusedRowCellValue("seli_invoice_servico_frete")))
                        {
                            e.Value = false;
                            e.ErrorText = "O item não pode ser Frete e Despesa Acessória ao mesmo tempo.";
                            e.Valid = false;
                        }
                        else if (fieldName == "seli_invoice_servico_frete" && Convert.ToBoolean(gridView_Itens.GetFocusedRowCellValue("seli_invoice_servico_desp_acc")))
                        {
                            e.Value = false;
                            e.ErrorText = "O item não pode ser Frete e Despesa Acessória ao mesmo tempo.";
                            e.Valid = false;
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Persists one edited cell to Sell_Order_Iten at once, on its own connection and with no
        /// transaction. The change therefore stays saved even if the form is then closed without
        /// Salvar. The row is found by its solbi_seli_fkey value, with single quotes doubled before
        /// going into the WHERE text. Only the alias and the two service flags are written. Edits
        /// to any other column open and close the connection without executing SQL.
        /// </summary>
        private void GridView_Itens_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            bool gravar = false;
            SQLEdit tb = new SQLEdit();
            tb.Edit("Sell_Order_Iten", "WHERE seli_pkey='" + gridView_Itens.GetRowCellValue(e.RowHandle, "solbi_seli_fkey").ToString().Replace("'", "''") + "'", SQLEdit.eType.Atualizar);

            if (e.Column.FieldName == "seli_prod_alia")
            {
                tb.Fd("seli_prod_alia", e.Value.ToString());
                gravar = true;
            }
            else if (e.Column.FieldName == "seli_invoice_servico_desp_acc")
            {
                // Flags are written as the SQL logical type so the boolean reaches the database as
                // a bit value rather than text.
                tb.Fd("seli_invoice_servico_desp_acc", Convert.ToBoolean(e.Value), SQLEdit.eSQLEdit_DataType.Logico);

                gravar = true;
            }
            else if (e.Column.FieldName == "seli_invoice_servico_frete")
            {
                tb.Fd("seli_invoice_servico_frete", Convert.ToBoolean(e.Value), SQLEdit.eSQLEdit_DataType.Logico);
                gravar = true;
            }

            // gravar stays false for unhandled columns, so CreateSQL and Executar_Sql run only
            // when a field was added.
            if (gravar)
            {
                tb.CreateSQL();
                myConexao.Executar_Sql(tb.SQL);
            }

            myConexao.Fechar();
        }

        /// <summary>
        /// Opens the contact form for the given contact. On OK, it reloads both contact lookups
        /// from the first request's client so the edited data shows. It reads Solicitacoes[0]
        /// directly, so it needs at least one request present.
        /// </summary>
        private void Editar_Contato(clsContato contato)
        {
            BriveVan.CRM.Manutencao_Contatos.frmContato myFrm = new CRM.Manutencao_Contatos.frmContato(false, false);
            myFrm.ID = contato.ID;
            myFrm.Carregar();

            if (myFrm.ShowDialog() == DialogResult.OK)
            {
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Carregar(myConexao, Solicitacoes[0].Pedido_Venda.Cliente);
                caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Carregar(myConexao, Solicitacoes[0].Pedido_Venda.Cliente);
                myConexao.Fechar();
            }
        }

        private void Novo_Contato()
        {
            // The new contact is tied to the first request's client, so with no requests there is
            // nothing to attach it to.
            if (Solicitacoes == null || Solicitacoes.Count == 0) return;

            BriveVan.CRM.Manutencao_Contatos.frmContato myFrm = new CRM.Manutencao_Contatos.frmContato(false, false);
            // Pre-binds the new contact to the client, so it appears in the lookups reloaded on
            // OK.
            myFrm.Carregar_Cliente(Solicitacoes[0].Pedido_Venda.Cliente);

            if (myFrm.ShowDialog() == DialogResult.OK)
            {
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Carregar(myConexao, Solicitacoes[0].Pedido_Venda.Cliente);
                caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Carregar(myConexao, Solicitacoes[0].Pedido_Venda.Cliente);
                myConexao.Fechar();
            }
        }

        /// <summary>
        /// Prefills a new invoice only: myInvoice is null and at least one request exists. It
        /// reloads the first request from the database on a fresh connection instead of using the
        /// in-memory object. It then copies the client's delivery and billing addresses into the
        /// editors and loads both contact lookups. If the request fails to load or has no sales
        /// order, the fields stay blank.
        /// </summary>
        private void FrmInvoice_Shown(object sender, EventArgs e)
        {
            if (myInvoice == null && Solicitacoes.Count > 0)
            {
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPedido_Venda_Solicitacao_Liberacao mySolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, myConexao);
                mySolicitacao.ID = Solicitacoes[0].ID;

                if (mySolicitacao.Carregar())
                {
                    if (mySolicitacao.Pedido_Venda != null)
                    {
                        myEndereco_Entrega.Logradouro = mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.Logradouro;
                        myEndereco_Entrega.Numero = mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.Numero;
                        myEndereco_Entrega.Complemento = mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.Complemento;
                        myEndereco_Entrega.Bairro = mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.Bairro;
                        myEndereco_Entrega.Cidade = mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.Cidade_Nome;

                        // Pais comes from the city's country, so it is left untouched when no city
                        // record is linked. Cidade itself still gets the plain city name copied
                        // above.
                        if (mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.Cidade != null)
                            myEndereco_Entrega.Pais = mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.Cidade.Pais.Nome;

                        myEndereco_Entrega.CEP = mySolicitacao.Pedido_Venda.Cliente.Endereco_Entrega.CEP;

                        myEndereco_Cobranca.Logradouro = mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.Logradouro;
                        myEndereco_Cobranca.Numero = mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.Numero;
                        myEndereco_Cobranca.Complemento = mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.Complemento;
                        myEndereco_Cobranca.Bairro = mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.Bairro;
                        myEndereco_Cobranca.Cidade = mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.Cidade_Nome;

                        if (mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.Cidade != null)
                            myEndereco_Cobranca.Pais = mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.Cidade.Pais.Nome;


                        myEndereco_Cobranca.CEP = mySolicitacao.Pedido_Venda.Cliente.Endereco_Cobranca.CEP;

                        caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Carregar(myConexao, mySolicitacao.Pedido_Venda.Cliente);
                        caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Carregar(myConexao, mySolicitacao.Pedido_Venda.Cliente);
                    }
                }

                myConexao.Fechar();
            }
        }

        /// <summary>
        /// Run once from the constructor. It hooks Salvar to the save button and builds the two
        /// address editors. It also loads the transport-type choices, registers the required fields
        /// and configures the item grid.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            myEndereco_Entrega = new CALTARIXEndereco_Completo();
            // Both editors hide the reference-point and latitude/longitude fields and switch to
            // foreign-address mode, so they present the same set of fields that Salvar copies.
            myEndereco_Entrega.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco_Entrega.CALTARIX_Esconder_Latitude_Longitude();
            myEndereco_Entrega.CALTARIX_Habilitar_Modo_Exterior();

            xtraUserControl_Entrega.Controls.Add(myEndereco_Entrega);

            myEndereco_Cobranca = new CALTARIXEndereco_Completo();
            myEndereco_Cobranca.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco_Cobranca.CALTARIX_Esconder_Latitude_Longitude();
            myEndereco_Cobranca.CALTARIX_Habilitar_Modo_Exterior();

            xtraUserControl_Cobranca.Controls.Add(myEndereco_Cobranca);

            #region Tipo de Transporte

            // Fills the transport-type combo with one text item per row of the stored procedure's
            // first table. Salvar and Carregar use the combo's Text, so a stored value missing
            // from this list still loads and saves.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var myStoredProcedure = new Stored_Procedure("sp_frmInvoice_Pegar_Tipo_Transporte");
            myConexao.Carregar_Stored_Procedure(myStoredProcedure);

            // BeginUpdate/EndUpdate batch the clear and the adds into a single refresh of the item
            // list.
            comboBoxEdit_Tipo_Transporte.Properties.BeginUpdate();
            comboBoxEdit_Tipo_Transporte.Properties.Items.Clear();

            foreach (DataRow row in myStoredProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                comboBoxEdit_Tipo_Transporte.Properties.Items.Add(row["solbp_tipo_transporte"].ToString());
            }

            comboBoxEdit_Tipo_Transporte.Properties.EndUpdate();
            myConexao.Fechar();

            #endregion

            caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Exibir_Botao_Novo = true;
            caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Exibir_Botao_Editar = true;
            caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Exibir_Botao_Novo = true;
            caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Exibir_Botao_Editar = true;

            // Number, transport type, departure place and issue date are the fields Salvar
            // requires before it does anything.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Numero, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_Transporte, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Local_Partida, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Itens.CALTARIX_Ajustar_UI(myAtributos);
            // These three fields are the same ones that ValidatingEditor checks and
            // GridView_Itens_CellValueChanged writes back.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis(false, "seli_prod_alia", "seli_invoice_servico_desp_acc", "seli_invoice_servico_frete");
        }

        /// <summary>
        /// Validates the required fields, builds a clsInvoice from the form and saves it. It then
        /// links every request in Solicitacoes, all on one connection inside one transaction. It
        /// closes the form with OK only after the commit. A new invoice whose number already exists
        /// is refused before the transaction starts. The connection is closed and the busy state
        /// ended before the warning appears.
        /// </summary>
        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsInvoice myItem = new clsInvoice(Util.Sessao.Sessao_Atual, myConexao);
            myItem.Numero = textEdit_Numero.Text;

            // An existing invoice keeps its ID, so the save updates that record. A new one has no
            // ID and is first looked up by number to block duplicates.
            if (myInvoice != null)
                myItem.ID = myInvoice.ID;
            else
            {
                myItem.Numero = textEdit_Numero.Text;

                // A successful load by number means another invoice already uses it. For example,
                // typing a number taken by an earlier invoice stops the save here with the
                // warning.
                if (myItem.Carregar_Por_Numero())
                {
                    myConexao.Fechar();
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Mensagem.Exibir_Aviso("Já existe uma invoice com esta mesma numeração.");
                    return;
                }
            }

            // Addresses are taken from the editors, so edits the user made after prefilling are
            // the ones stored.
            myItem.Emissao = dateEdit_Emissao.DateTime;
            myItem.Local_Partida = textEdit_Local_Partida.Text;
            myItem.Tipo_Transporte = comboBoxEdit_Tipo_Transporte.Text;
            myItem.Entrega_Logradouro = myEndereco_Entrega.Logradouro;
            myItem.Entrega_Numero = myEndereco_Entrega.Numero;
            myItem.Entrega_Complemento = myEndereco_Entrega.Complemento;
            myItem.Entrega_Bairro = myEndereco_Entrega.Bairro;
            myItem.Entrega_Cidade = myEndereco_Entrega.Cidade;
            myItem.Entrega_Pais = myEndereco_Entrega.Pais;
            myItem.Entrega_Zip = myEndereco_Entrega.CEP;
            myItem.Cobranca_Logradouro = myEndereco_Cobranca.Logradouro;
            myItem.Cobranca_Numero = myEndereco_Cobranca.Numero;
            myItem.Cobranca_Complemento = myEndereco_Cobranca.Complemento;
            myItem.Cobranca_Bairro = myEndereco_Cobranca.Bairro;
            myItem.Cobranca_Cidade = myEndereco_Cobranca.Cidade;
            myItem.Cobranca_Pais = myEndereco_Cobranca.Pais;
            myItem.Cobranca_Zip = myEndereco_Cobranca.CEP;
            myItem.Observacoes_Gerais = memoEdit_Observacoes.Text;
            myItem.Observacoes_de_Pagamento = textEdit_Obs_Pagamento.Text;
            myItem.Destinatario = textEdit_Destinatario.Text;
            myItem.Valor_Embalagem = caltarixTextEditNumero_Valor_Embalagem.Valor;
            myItem.Contato_Entrega = caltarixFiltro_Contato_searchLookUpEdit_Entrega.Contato;
            myItem.Contato_Cobranca = caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Contato;
            myItem.Observacoes_Internas = memoEdit_Observacoes_Internas.Text;

            //Iniciar transação
            myConexao.Transacao_Begin();

            //Salvado invoice
            myItem.Salvar();

            //Associar itens do invoice
            foreach (var item in Solicitacoes)
            {
                // Each request is switched to the transaction's connection, so its link is written
                // in the same transaction as the invoice. The loop runs after myItem.Salvar, so
                // the requests are linked to an invoice already written in that transaction.
                item.Conexao = myConexao;
                item.Associar_Invoice(myItem);
            }

            myConexao.Transacao_Commit(false);
            myConexao.Fechar();

            this.CALTARIX_Trabalho_Descansar();

            // Setting DialogResult to OK tells a caller using ShowDialog that the invoice was
            // saved.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Loads an existing invoice by the ID of objInvoice, before the form is shown. myInvoice
        /// is assigned before Carregar runs and stays set even if loading fails, so the form then
        /// treats itself as editing that ID. Solicitacoes is replaced by the invoice's own
        /// requests, which makes Salvar relink exactly those.
        /// </summary>
        public void Carregar(clsInvoice objInvoice)
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myInvoice = new clsInvoice(Util.Sessao.Sessao_Atual, myConexao);
            myInvoice.ID = objInvoice.ID;

            if (myInvoice.Carregar())
            {
                Solicitacoes = myInvoice.Solicitacoes_Liberacao;

                // The contact lookups need a client, taken from the first linked request. With no
                // requests they stay unloaded and no contact is restored.
                if (myInvoice.Solicitacoes_Liberacao.Count > 0)
                {
                    caltarixFiltro_Contato_searchLookUpEdit_Entrega.CALTARIX_Carregar(myConexao, myInvoice.Solicitacoes_Liberacao[0].Pedido_Venda.Cliente);
                    caltarixFiltro_Contato_searchLookUpEdit_Cobranca.CALTARIX_Carregar(myConexao, myInvoice.Solicitacoes_Liberacao[0].Pedido_Venda.Cliente);


                    // Restores the stored contact, or clears any selection when the invoice has
                    // none.
                    if (myInvoice.Contato_Entrega != null) caltarixFiltro_Contato_searchLookUpEdit_Entrega.Contato = myInvoice.Contato_Entrega; else caltarixFiltro_Contato_searchLookUpEdit_Entrega.Contato = null;
                    if (myInvoice.Contato_Cobranca != null) caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Contato = myInvoice.Contato_Cobranca; else caltarixFiltro_Contato_searchLookUpEdit_Cobranca.Contato = null;
                }

                textEdit_ID.Text = myInvoice.ID;
                textEdit_Numero.Text = myInvoice.Numero;
                dateEdit_Emissao.DateTime = myInvoice.Emissao;
                textEdit_Local_Partida.Text = myInvoice.Local_Partida;
                comboBoxEdit_Tipo_Transporte.Text = myInvoice.Tipo_Transporte;

                myEndereco_Entrega.Logradouro = myInvoice.Entrega_Logradouro;
                myEndereco_Entrega.Numero = myInvoice.Entrega_Numero;
                myEndereco_Entrega.Complemento = myInvoice.Entrega_Complemento;
                myEndereco_Entrega.Bairro = myInvoice.Entrega_Bairro;
                myEndereco_Entrega.Cidade = myInvoice.Entrega_Cidade;
                myEndereco_Entrega.Pais = myInvoice.Entrega_Pais;
                myEndereco_Entrega.CEP = myInvoice.Entrega_Zip;

                myEndereco_Cobranca.Logradouro = myInvoice.Cobranca_Logradouro;
                myEndereco_Cobranca.Numero = myInvoice.Cobranca_Numero;
                myEndereco_Cobranca.Complemento = myInvoice.Cobranca_Complemento;
                myEndereco_Cobranca.Bairro = myInvoice.Cobranca_Bairro;
                myEndereco_Cobranca.Cidade = myInvoice.Cobranca_Cidade;
                myEndereco_Cobranca.Pais = myInvoice.Cobranca_Pais;
                myEndereco_Cobranca.CEP = myInvoice.Cobranca_Zip;

                memoEdit_Observacoes.Text = myInvoice.Observacoes_Gerais;

                textEdit_Obs_Pagamento.Text = myInvoice.Observacoes_de_Pagamento;
                textEdit_Destinatario.Text = myInvoice.Destinatario;
                caltarixTextEditNumero_Valor_Embalagem.Valor = myInvoice.Valor_Embalagem;
                memoEdit_Observacoes_Internas.Text = myInvoice.Observacoes_Internas;

                // Only an existing invoice loads grid rows, so a new invoice shows an empty item
                // grid.
                Carregar_Itens();
            }

            myConexao.Fechar();
            // Runs validation again after the fields are filled, so the required-field state
            // matches the loaded values.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Binds the grid to the first table returned for this invoice's ID, passed as an int
        /// parameter. The DataTable is the grid's source, so cell edits change its rows directly
        /// and trigger the per-cell database writes.
        /// </summary>
        private void Carregar_Itens()
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var myStoredProcedure = new Stored_Procedure("sp_frmInvoice_Carregar_Itens");
            myStoredProcedure.Adicionar_Parametro("@invoi_id", SqlDbType.Int, myInvoice.ID);
            myConexao.Carregar_Stored_Procedure(myStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);

            gridControl_Itens.DataSource = myStoredProcedure.Retorno_DataSet.Tables[0];

            myConexao.Fechar();
        }
    }
}
