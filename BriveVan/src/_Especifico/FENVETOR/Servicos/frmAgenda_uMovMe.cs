/*
 * Collects the data for one driver schedule entry, either linked to the service orders passed in
 * or as a standalone entry for a chosen client or supplier, and writes it to the database. The
 * caller fills the item list through Adicionar and shows the form, and Shown binds that list to
 * the grid, where only Quantidade can be edited. The period combo sets the read-only start and end
 * times and the hours list, and picking a driver preselects a vehicle. Salvar validates and asks
 * for confirmation, then saves through Inserir once per consecutive run of items with the same
 * order key, or once through Inserir_Avulso for the standalone path. Each save runs in its own
 * transaction. After a commit the form closes with an OK result, and the linked path may also
 * queue a notice e-mail.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Servicos
{
    public partial class frmAgenda_uMovMe : XtraForm
    {
        /// <summary>
        /// Identifier written both to the agenda header and to every agenda item saved from this
        /// form.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Items supplied by the caller; Salvar walks this list in its current order, so items that
        /// share an Oser_Pkey are grouped only when they sit next to each other.
        /// </summary>
        public List<clsItem> myItens = new List<clsItem>();

        /// <summary>
        /// Holds "Cliente" or "Fornecedor" once a standalone entity has been resolved; an empty
        /// value makes Salvar refuse the standalone save.
        /// </summary>
        private string Entidade { get; set; } = string.Empty;
        /// <summary>
        /// Key read from the loaded entity row; it is cleared together with Entidade when the
        /// standalone box is unchecked.
        /// </summary>
        private string Chave_Documento { get; set; } = string.Empty;



        /// <summary>
        /// The handlers for period, driver load, standalone box and entity lookup are attached only
        /// after Inicializar_Componentes has run, so the values set during setup do not fire them.
        /// </summary>
        public frmAgenda_uMovMe()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The grid is bound when the form is first shown, so it lists whatever Adicionar put
            // into myItens before that moment.
            Shown += delegate (object s, EventArgs e)
            {
                this.gridControl_Itens.DataSource = this.myItens;
            };
            // Because this handler is attached after setup, Inicializar_Componentes calls it once
            // by hand to fill the times for the default period.
            comboBoxEdit_Periodos.TextChanged += ComboBoxEdit_Periodos_TextChanged;
            // When the driver filter finishes loading a driver, the matching vehicle is looked up
            // and preselected.
            uscFiltro_Motorista_Persistencia_Simples1.Controle_Persistencia_Simples.Carregou +=
                new EventHandler<EventArgs>(this.Controle_Persistencia_Simples_Carregou);
            checkEdit_Avulso.CheckedChanged += checkEdit_Avulso_CheckedChanged;
            searchLookUpEdit_Avulso_Entidade.EditValueChanged += SearchLookUpEdit_Avulso_Entidade_EditValueChanged;
        }

        #region Métodos Private

        /// <summary>
        /// Builds the UI state in a fixed order: buttons and grid, vehicle list, default dates,
        /// combo lists, read-only times, validator registration, and the standalone entity list. It
        /// ends with one validation pass.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Hands Salvar to the form helper with the Ok configuration; Salvar is the single
            // entry point for saving.
            Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, this.Salvar, false);
            Componentes.Extensoes.ExtGridView.GridView_Atributos gridView_Itens_Attr = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, gridView_Itens_Attr);
            // Quantidade is the only grid field the user can change; Salvar later skips rows whose
            // quantity is zero.
            Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Itens, new string[]
            {
                "Quantidade"
            });

            // A short-lived connection used only to fill the vehicle lookup; it is closed straight
            // after loading.
            var myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.CALTARIX_Carregar(myConn);
            myConn.Fechar();

            // Both dates default to the current day. Preencher_Dados_Agenda later drops their time
            // part and adds the period times.
            this.dateEdit_Data_Agenda_Inicio.EditValue = DateTime.Now;
            this.dateEdit_Data_Agenda_Fim.EditValue = DateTime.Now;

            this.comboBoxEdit_Tipo_Tarefa.Properties.BeginUpdate();
            // The key of each item becomes Chedule_Type_ID on save; selecting index 0 below makes
            // key "2" the default.
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "2", "Entrega");

            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "3", "Devolucao de Venda");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "4", "Entrada Assitência Cliente");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "5", "Saída Assistência Fornecedor");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "6", "Saída Assistência Cliente");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "7", "Visita Técnica");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "8", "Saída Demonstração");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "9", "Retorno de Demonstração");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "10", "Retirada de fornecedor");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "11", "Arrumação Loja");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "12", "Prestação de Serviço");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "13", "Lembrete");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tipo_Tarefa, "14", "Descarte recicláveis");
            this.comboBoxEdit_Tipo_Tarefa.Properties.EndUpdate();
            this.comboBoxEdit_Tipo_Tarefa.SelectedIndex = 0;


            this.comboBoxEdit_Tempo_Espera.Properties.BeginUpdate();
            // The blank first entry is the default. The other keys are minutes shown as hours, so
            // key "90" is listed as "1,50" (90 / 60). Carregar_Tempo adds entries from 270 to 360
            // for every period except Manhã.
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "", "");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "30", "0,50");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "60", "1,00");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "90", "1,50");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "120", "2,00");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "150", "2,50");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "180", "3,00");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "210", "3,50");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "240", "4,00");
            this.comboBoxEdit_Tempo_Espera.Properties.EndUpdate();
            this.comboBoxEdit_Tempo_Espera.SelectedIndex = 0;


            this.comboBoxEdit_Periodos.Properties.BeginUpdate();
            // The key of the selected period ("0", "1" or "2") drives the limit of existing
            // bookings checked in Confirmar_Posicao_Adicional.
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Periodos, "0", "Manhã");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Periodos, "1", "Tarde");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Periodos, "2", "Noite");
            this.comboBoxEdit_Periodos.Properties.EndUpdate();
            this.comboBoxEdit_Periodos.SelectedIndex = 0;
            // Called by hand because the TextChanged handler is not attached yet. It sets the
            // Manhã times and trims the hours list for the default period.
            this.ComboBoxEdit_Periodos_TextChanged(null, null);

            //Atribui o evento
            this.comboBoxEdit_Consultor_Acompanha.TextChanged += ComboBoxEdit_Consultor_Acompanha_TextChanged;
            // The three follow-up combos each offer blank, Não ("0") and Sim ("1") and get no
            // SelectedIndex, so they start blank and are all registered with the validator below.
            this.comboBoxEdit_Consultor_Acompanha.Properties.BeginUpdate();
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Consultor_Acompanha, "", "");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Consultor_Acompanha, "0", "Não");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Consultor_Acompanha, "1", "Sim");
            this.comboBoxEdit_Consultor_Acompanha.Properties.EndUpdate();


            //Atribui o evento
            this.comboBoxEdit_Profissional_Acompanha.TextChanged += ComboBoxEdit_Profissional_Acompanha_TextChanged;
            this.comboBoxEdit_Profissional_Acompanha.Properties.BeginUpdate();
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Profissional_Acompanha, "", "");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Profissional_Acompanha, "0", "Não");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Profissional_Acompanha, "1", "Sim");
            this.comboBoxEdit_Profissional_Acompanha.Properties.EndUpdate();

            //Atribui o evento
            this.comboBoxEdit_Demonstracao_Acompanha.TextChanged += ComboBoxEdit_Demonstracao_Acompanha_TextChanged;
            this.comboBoxEdit_Demonstracao_Acompanha.Properties.BeginUpdate();
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Demonstracao_Acompanha, "", "");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Demonstracao_Acompanha, "0", "Não");
            Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Demonstracao_Acompanha, "1", "Sim");
            this.comboBoxEdit_Demonstracao_Acompanha.Properties.EndUpdate();


            // The times can only be changed through the period combo, which writes them in
            // ComboBoxEdit_Periodos_TextChanged.
            this.timeSpanEdit_Hora_Agenda_Inicio.ReadOnly = true;
            this.timeSpanEdit_Hora_Agenda_Fim.ReadOnly = true;

            // Registers the controls that CALTARIX_Executar_Validacao checks; Salvar goes on only
            // when that check returns true.
            this.caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(this.timeSpanEdit_Hora_Agenda_Inicio, "");
            this.caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(this.dateEdit_Data_Agenda_Inicio, "");
            this.caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(this.dateEdit_Data_Agenda_Fim, "");

            this.caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Tempo_Espera, "");
            this.caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Consultor_Acompanha, "");
            this.caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Profissional_Acompanha, "");
            this.caltarixValidacao_Agenda.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Demonstracao_Acompanha, "");

            // Chamar o método do carregamento do GridlookupEdit
            Carregar_Avulso_Entidades_GridLookUp();

            // Runs once with false after every control is registered; Salvar runs the same check
            // with true before saving.
            this.caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Maps the period text to fixed hours: Manhã 08:00–12:00, Tarde 12:00–18:00, Noite
        /// 18:00–23:59. Any other text leaves the times as they are. The hours list is then rebuilt
        /// for the chosen period.
        /// </summary>
        private void ComboBoxEdit_Periodos_TextChanged(object sender, EventArgs e)
        {
            if (this.comboBoxEdit_Periodos.Text == "Manhã")
            {
                this.timeSpanEdit_Hora_Agenda_Inicio.EditValue = "08:00:00";
                this.timeSpanEdit_Hora_Agenda_Fim.EditValue = "12:00:00";

            }
            if (this.comboBoxEdit_Periodos.Text == "Tarde")
            {
                this.timeSpanEdit_Hora_Agenda_Inicio.EditValue = "12:00:00";
                this.timeSpanEdit_Hora_Agenda_Fim.EditValue = "18:00:00";
            }
            if (this.comboBoxEdit_Periodos.Text == "Noite")
            {
                this.timeSpanEdit_Hora_Agenda_Inicio.EditValue = "18:00:00";
                this.timeSpanEdit_Hora_Agenda_Fim.EditValue = "23:59:00";
            }
            // Must follow the time update so that the hours list matches the period now selected.
            Carregar_Tempo();
        }

        /// <summary>
        /// Preselects a vehicle when the driver control has loaded a driver; with no driver, or
        /// with no vehicle row for that driver, the current vehicle choice is kept.
        /// </summary>
        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
        {
            if (this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
            {
                string MotoristaID = this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID;

                CALTARIX.ConexaoSqlClient myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                StringBuilder strSql = new StringBuilder();

                // Single quotes in the driver ID are doubled so the value stays inside the SQL
                // string literal.
                strSql.Append(string.Format("select veic_pkey from Veiculos where veic_empl_fkey ='{0}'", (MotoristaID ?? string.Empty).Replace("'", "''")));
                DataSet ds = myConn.Carregar_DataSet(strSql.ToString());
                myConn.Fechar();

                // Only the first returned vehicle is used. The vehicle object gets just its ID
                // before it is handed to the lookup control.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Objetos.clsVeiculo myVeiculo = new Objetos.clsVeiculo(null);
                    myVeiculo.ID = ds.Tables[0].Rows[0]["veic_pkey"].ToString();

                    this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = myVeiculo;
                }
            }
        }

        /// <summary>
        /// Keeps the hours list in line with the period: Manhã offers up to "4,00" (key 240), while
        /// Tarde and Noite also offer "4,50" to "6,00" (keys 270 to 360).
        /// </summary>
        public void Carregar_Tempo()
        {
            this.comboBoxEdit_Tempo_Espera.Properties.BeginUpdate();
            // In the morning the four longer entries are only removed, so going from Tarde back to
            // Manhã drops them again.
            if (this.comboBoxEdit_Periodos.Text == "Manhã")
            {
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "270");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "300");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "330");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "360");
            }
            else
            {
                // The entries are removed before they are added, so switching between Tarde and
                // Noite repeatedly does not create duplicate entries.
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "270");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "300");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "330");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Remover_Item(this.comboBoxEdit_Tempo_Espera, "360");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "270", "4,50");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "300", "5,00");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "330", "5,50");
                Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(this.comboBoxEdit_Tempo_Espera, "360", "6,00");
            }
            this.comboBoxEdit_Tempo_Espera.Properties.EndUpdate();
        }

        /// <summary>
        /// Evento chamado quando o ComboBoxEdit_Consultor_Acompanha
        /// ou o Text é alterado
        /// </summary>
        private void ComboBoxEdit_Consultor_Acompanha_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evento chamado quando o ComboBoxEdit_Profissional_Acompanha
        /// ou o Text é alterado
        /// </summary>
        private void ComboBoxEdit_Profissional_Acompanha_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evento chamado quando o ComboBoxEdit_Demonstracao_Acompanha
        /// ou o Text é alterado
        /// </summary>
        private void ComboBoxEdit_Demonstracao_Acompanha_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Evento chamado quando o CheckEdit_Avulso
        /// ou o Checked é alterado
        /// </summary>
        private void checkEdit_Avulso_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the lookup and both stored entity values. Setting EditValue to
            // null fires the lookup's EditValueChanged handler, which then empties the description
            // box.
            bool isChecked = checkEdit_Avulso.Checked;

            // Alterna a propriedade ReadOnly do searchLookUpEdit_Avulso_Entidade
            // com base no estado de checkEdit_Avulso
            searchLookUpEdit_Avulso_Entidade.Properties.ReadOnly = !isChecked;

            // Se a checkbox não estiver marcada, limpa o valor do searchLookUpEdit_Avulso_Entidade
            if (!isChecked)
            {
                searchLookUpEdit_Avulso_Entidade.EditValue = null;
                this.Entidade = string.Empty;
                this.Chave_Documento = string.Empty;
            }
        }

        /// <summary>
        /// Método responsavel por carregar o gridlookupedit 
        /// </summary>
        public void Carregar_Avulso_Entidades_GridLookUp()
        {
            // Fills the standalone entity lookup from a stored procedure. Rows are shown through
            // the popup's Tipo, Codigo and Razao_Social columns, the visible text is Codigo, and
            // the stored value is Chave.
            var myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure myStored = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Avulso_Entidade_Carregar_searchLookUpEdit");


            myConn.Carregar_Stored_Procedure(myStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            searchLookUpEdit_Avulso_Entidade.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Avulso_Entidade.Properties.DisplayMember = "Codigo";
            searchLookUpEdit_Avulso_Entidade.Properties.ValueMember = "Chave";
            searchLookUpEdit_Avulso_Entidade.Properties.DataSource = myStored.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Avulso_Entidade.Properties.NullText = "[Nenhum Cadastro Selecionado]";
            // The lookup starts with nothing selected, so it shows the NullText that the
            // EditValueChanged handler checks for.
            searchLookUpEdit_Avulso_Entidade.EditValue = null;

            myConn.Fechar();
        }

        /// <summary>
        /// When a row is picked, the entity type is read from the focused popup row and the entity
        /// is loaded with a situation warning. When the value is cleared, the description box is
        /// emptied.
        /// </summary>
        private void SearchLookUpEdit_Avulso_Entidade_EditValueChanged(object sender, EventArgs e)
        {
            if (searchLookUpEdit_Avulso_Entidade.EditValue != null)
            {
                try
                {
                    // If the popup row cannot be read, the exception is swallowed and Entidade
                    // keeps its earlier value; Carregar_Entidade still runs with that value.
                    Entidade = gridView11.GetFocusedRowCellValue("Tipo").ToString();
                }
                catch (Exception)
                {

                }
                Carregar_Entidade(searchLookUpEdit_Avulso_Entidade.EditValue.ToString(), true);
            }
            else
            {
                // Compares against the NullText set in Carregar_Avulso_Entidades_GridLookUp, so
                // the two strings must stay identical.
                if (searchLookUpEdit_Avulso_Entidade.Text == "[Nenhum Cadastro Selecionado]")
                {
                    this.textEdit_Avulso_Entidade.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Carrega os dados do Fornecedor ou Cliente com base na chave fornecida
        /// e atualiza a interface com as informações obtidas.
        /// </summary>
        /// <param name="chave">A chave do fornecedor ou cliente.</param>
        private void Carregar_Entidade(string chave, bool bNotificar_Situacao)
        {
            // Both branches call the same stored procedure with the key; the type only decides the
            // radio button, where index 0 is 'F' Fornecedor and index 1 is 'C' Cliente.
            CALTARIX.ConexaoSqlClient myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure myStored = new CALTARIX.Stored_Procedure("");

            // Define a SP correta baseada no tipo de entidade selecionada
            if (Entidade == "Cliente")
            {
                myStored = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Avulso_Entidade_Carregar");
                myStored.Adicionar_Parametro("@ente_pkey", System.Data.SqlDbType.VarChar, chave, false);
                this.radioGroup_Tipo.SelectedIndex = 1;
            }
            if (Entidade == "Fornecedor")
            {
                myStored = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Avulso_Entidade_Carregar");
                myStored.Adicionar_Parametro("@ente_pkey", System.Data.SqlDbType.VarChar, chave, false);
                this.radioGroup_Tipo.SelectedIndex = 0;
            }

            // The call runs whichever stored procedure object is current at this point, so the
            // result depends on Entidade matching one of the two texts above.
            myConn.Carregar_Stored_Procedure(myStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The warning appears only when the result has no tables; a table with no rows leaves
            // every field unchanged and shows no message.
            if (myStored.Retorno_DataSet.Tables.Count > 0)
            {
                if (myStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Entidade is overwritten with the row's Tipo, so later checks use the type
                    // the database returned.
                    Chave_Documento = myStored.Retorno_DataSet.Tables[0].Rows[0]["chave"].ToString();
                    Entidade = myStored.Retorno_DataSet.Tables[0].Rows[0]["Tipo"].ToString();
                    this.textEdit_Avulso_Entidade.Text = myStored.Retorno_DataSet.Tables[0].Rows[0]["Descricao"].ToString();

                    if (bNotificar_Situacao)
                        Notificar_Situacao_Cliente(myStored.Retorno_DataSet.Tables[0].Rows[0]["Situacao"].ToString());
                }
            }
            else
            {
                Util.Mensagem.Exibir_Aviso("Cliente ou Fornecedor não Encontrado");
            }

            myConn.Fechar();
        }

        /// <summary>
        /// Accepts either codes or texts: "8" or "Em Protesto" is shown as EM PROTESTO, and "12" or
        /// "Em Débito" as EM DÉBITO. Any other value shows nothing.
        /// </summary>
        private void Notificar_Situacao_Cliente(string sSituacao_Cadastro)
        {
            if (sSituacao_Cadastro == "8" || sSituacao_Cadastro == "12" || sSituacao_Cadastro == "Em Débito" || sSituacao_Cadastro == "Em Protesto")
            {
                if (sSituacao_Cadastro == "8" || sSituacao_Cadastro == "Em Protesto")
                    sSituacao_Cadastro = "EM PROTESTO";
                else
                    sSituacao_Cadastro = "EM DÉBITO";

                Util.Mensagem.Exibir_Aviso("Atenção!! O cliente encontra-se na situação: " + sSituacao_Cadastro + ".");
            }
        }


        /// <summary>
        /// The save flow runs validation, a yes/no confirmation, the day-capacity alert, and then
        /// the standalone path or the linked path. A No answer at either prompt stops the flow
        /// before anything is written.
        /// </summary>
        private void Salvar()
        {
            if (caltarixValidacao_Agenda.CALTARIX_Executar_Validacao(true))
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00039) == DialogResult.No)
                    return;

                CALTARIX.ConexaoSqlClient myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                DateTime dataAtual = this.dateEdit_Data_Agenda_Inicio.DateTime.Date;
                // The start date is written as yyyy-MM-dd so that only the day is compared against
                // auacd_date.
                string sql = $"SELECT * FROM Fenvetor_Umov_Agenda_Capacidade_Dia WHERE auacd_date = '{dataAtual:yyyy-MM-dd}'";
                DataSet ds = myConn.Carregar_DataSet(sql);
                myConn.Fechar();

                // The alert applies when any returned row has a non-null auacd_alerta equal to 1.
                // Rows holding 0 or null, or a result without that column, raise no prompt.
                bool existeAlerta = ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 &&
                                    ds.Tables[0].Rows.Cast<DataRow>().Any(r =>
                                        r.Table.Columns.Contains("auacd_alerta") &&
                                        r["auacd_alerta"] != DBNull.Value &&
                                        Convert.ToInt32(r["auacd_alerta"]) == 1);

                if (existeAlerta)
                {
                    string mensagem = "Atenção! Esse dia possui um alerta configurado. Deseja criar o agendamento?";
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(mensagem) == DialogResult.No)
                        return;
                }

                // Keeps items with a nonzero quantity (positive or negative); this list is passed
                // on only in the standalone branch.
                List<clsItem> listaItensOS = myItens.Where(item => item.Quantidade > 0 || item.Quantidade < 0).ToList();

                // Validação do Avulso
                if (checkEdit_Avulso.Checked)
                {
                    // If a row is selected but its type was never resolved, the entity is loaded
                    // again here without the situation warning, before the check below.
                    if (searchLookUpEdit_Avulso_Entidade.EditValue != null && this.Entidade == string.Empty)
                        Carregar_Entidade(searchLookUpEdit_Avulso_Entidade.EditValue.ToString(), false);

                    if (searchLookUpEdit_Avulso_Entidade.EditValue == null || this.Entidade == string.Empty)
                    {
                        Util.Mensagem.Exibir_Aviso("E necessario escolher ao menos um cadastro de cliente ou fornecedor!");
                        return;
                    }
                    else
                    {
                        // The standalone path saves one agenda for all items with a nonzero
                        // quantity; Inserir_Avulso closes the form only on success.
                        Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
                        Inserir_Avulso(listaItensOS);
                        Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                    }
                }
                else
                {
                    Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

                    // Reused buffer for the current order group; InserirListaDoc empties it after
                    // each save.
                    List<clsItem> listaDocumentoOS = new List<clsItem>();

                    string aux_Documentos = string.Empty;

                    // Lógica para As OSs, rodando por lista
                    foreach (var item in myItens)
                    {
                        // When the order key changes from the previous item, the group built so
                        // far is saved first. For A(1), A(0), B(2) this saves [A(1)] when B is
                        // reached.
                        if (!string.IsNullOrEmpty(aux_Documentos))
                        {
                            if (aux_Documentos != item.Oser_Pkey)
                            {
                                InserirListaDoc(listaDocumentoOS);
                            }
                        }
                        // Items with zero quantity are skipped but still update aux_Documentos, so
                        // they keep their order group from being split.
                        if (item.Quantidade > 0 || item.Quantidade < 0)
                        {
                            // Both branches add the item; the only difference is that reaching the
                            // last list item saves the group at once. IndexOf finds the item by
                            // reference, since clsItem does not override equality.
                            if (aux_Documentos != item.Oser_Pkey || (myItens.IndexOf(item) + 1) == myItens.Count)
                            {
                                listaDocumentoOS.Add(item);

                                if (myItens.IndexOf(item) + 1 == myItens.Count)
                                {
                                    InserirListaDoc(listaDocumentoOS);
                                }
                            }
                            else
                            {
                                listaDocumentoOS.Add(item);
                            }
                        }
                        // Remembers the key of this item, including skipped ones, so the next item
                        // can be compared with it.
                        aux_Documentos = item.Oser_Pkey;
                    }
                    // Saves any group still left in the buffer; the buffer is already empty when
                    // the last item was saved inside the loop.
                    InserirListaDoc(listaDocumentoOS);

                    Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Does nothing for an empty group. The buffer is cleared even if Inserir stopped at the
        /// driver prompt, so a refused group is dropped and the next group starts empty.
        /// </summary>
        private void InserirListaDoc(List<clsItem> listaItensOS)
        {
            if (listaItensOS.Count == 0)
                return;

            Inserir(listaItensOS);
            listaItensOS.Clear();
        }

        /// <summary>
        /// Saves one agenda for one order group inside one transaction: header from the first item,
        /// then one agenda item per list entry. Each group gets its own driver-load prompt and its
        /// own commit.
        /// </summary>
        private void Inserir(List<clsItem> listaItensOS)
        {
            if (!Confirmar_Posicao_Adicional())
                return;

            CALTARIX.ConexaoSqlClient myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // The agenda and its items are built on this connection, so the header and items
                // are committed or rolled back together.
                myConn.Transacao_Begin();

                Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda myAgenda = Criar_Agenda(myConn);
                // The group is never empty here, because InserirListaDoc returns early for an
                // empty list; the order linked to the header comes from this first item.
                clsItem firstItem = listaItensOS.First();

                Salvar_Cabecalho_OS(myAgenda, firstItem, myConn);

                foreach (clsItem item in listaItensOS)
                {
                    Inserir_Item_OS(myAgenda, item, myConn);
                }

                myConn.Transacao_Commit(false);
                myConn.Fechar();
                // Setting the connection to null after commit tells the catch block not to roll
                // back. If the payment check or e-mail fails after this point, the saved rows
                // stay, the error is processed, and the form stays open.
                myConn = null;

                // Envia e-mail após salvar o agendamento com sucesso
                if (Pegar_Tipo_Pagamento(myAgenda.ID, myAgenda.Ordem_Servico.Pkey))
                    Enviar_Email(myAgenda.Ordem_Servico.Numero);

                // Sets the OK result and closes the form after each group that is saved.
                Finalizar_Com_Sucesso();
            }
            catch (Exception ex)
            {
                // Rolls back only when the failure happened before the commit.
                if (myConn != null)
                {
                    myConn.Transacao_Rollback();
                    myConn.Fechar();
                }

                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Returns false only when a driver is chosen, the load limit for the period is reached,
        /// and the user answers No. With no driver the check is skipped.
        /// </summary>
        private bool Confirmar_Posicao_Adicional()
        {
            string MotoristaID = string.Empty;
            int qtde_agendada = 0;

            if (this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
            {
                // Converting through the short date string drops the time of day before the
                // booking count is queried.
                DateTime dataAgendamento = Convert.ToDateTime(dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString());
                MotoristaID = this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID;

                qtde_agendada = Pegar_Qtde_Entregas_Motorista_Periodo_Dia(dataAgendamento, MotoristaID);
            }

            // Limits by period key: "0" asks from 3 existing bookings, "1" from 2, "2" from 1. For
            // example, a Tarde booking for a driver who already has 2 triggers the question.
            string periodo = Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Periodos).Chave.ToString();

            if ((MotoristaID != "") &&
            ((periodo == "0" && qtde_agendada >= 3) ||
             (periodo == "1" && qtde_agendada >= 2) ||
             (periodo == "2" && qtde_agendada >= 1)))
            {
                string mensagem = "Esse motorista ja possui " + qtde_agendada.ToString() + " agendamentos no periodo da " + this.comboBoxEdit_Periodos.Text + " nesse dia. " + "Deseja criar o agendamento?";

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(mensagem) == DialogResult.No)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the Qtde value of the last row the stored procedure returns for the date and
        /// driver, or 0 when it returns no rows.
        /// </summary>
        private int Pegar_Qtde_Entregas_Motorista_Periodo_Dia(DateTime dDataInicio, string sMotoristaID)
        {
            int qtde_agendada_motoroista = 0;

            CALTARIX.ConexaoSqlClient myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure myStored = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmAgenda_Verificar_Qtde_Agenda_Dia");

            myStored.Adicionar_Parametro("@auge_data_execucao_inicio", System.Data.SqlDbType.DateTime, dDataInicio.ToString(), false);
            myStored.Adicionar_Parametro("@auge_empl_fkey", System.Data.SqlDbType.Char, sMotoristaID, false);
            myConn.Carregar_Stored_Procedure(myStored);

            DataTable DataTable = myStored.Retorno_DataSet.Tables[0];

            for (int i = 0; i < DataTable.Rows.Count; i++)
            {
                qtde_agendada_motoroista = Convert.ToInt16(DataTable.Rows[i]["Qtde"].ToString());
            }
            myConn.Fechar();

            return qtde_agendada_motoroista;
        }

        /// <summary>
        /// Creates the agenda object for the current session on the given connection, which holds
        /// the open transaction.
        /// </summary>
        private Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda Criar_Agenda(CALTARIX.ConexaoSqlClient objConexao)
        {
            return new BriveVan.Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda(Util.Sessao.Sessao_Atual, objConexao);
        }

        /// <summary>
        /// The fields are filled and the service order attached before Salvar runs, so the header
        /// is written with its order link. A status warning for the order's client may appear
        /// before the write.
        /// </summary>
        private void Salvar_Cabecalho_OS(Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda, clsItem primeiroItem, CALTARIX.ConexaoSqlClient objConexao)
        {
            Preencher_Dados_Agenda(objAgenda);

            // The order is chosen from the first item of the group; the other items in the group
            // share the same Oser_Pkey.
            Objetos.clsOrdem_Servico objOS = Carregar_Ordem_Servico(primeiroItem.Oser_Pkey, objConexao);
            objAgenda.Ordem_Servico = objOS;

            Notificar_Situacao_OS(objOS);
            
            objAgenda.Salvar();
        }

        /// <summary>
        /// Writes one agenda item linked to the saved header. The item's order reference is loaded
        /// from the item's own Oser_Pkey, and its quantity is converted to decimal.
        /// </summary>
        private void Inserir_Item_OS(Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda, clsItem item, CALTARIX.ConexaoSqlClient objConexao)
        {
            Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item objAgenda_Item = new Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item(Util.Sessao.Sessao_Atual, objConexao);

            // Every item is given the form's ID, the same value assigned to the header.
            objAgenda_Item.ID = this.ID;
            objAgenda_Item.Fenvetor_Umov_Agenda = objAgenda;
            objAgenda_Item.Ordem_Servico_Item = Carregar_Ordem_Servico(item.Oser_Pkey, objConexao);
            objAgenda_Item.CF_quantidade = Convert.ToDecimal(item.Quantidade);

            objAgenda_Item.Salvar();
        }



        /// <summary>
        /// Returns true only when the stored procedure's first row has a non-empty Tipo_Pagamento
        /// for this agenda and order. On no rows, or on an error that is shown to the user, it
        /// returns false.
        /// </summary>
        public bool Pegar_Tipo_Pagamento(string Agenda_ID, string sID)
        {
            try
            {
                var myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                DataTable Dt_PagamentoUmov = new DataTable();

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_FENVETOR_Agenda_Sintetico_Pegar_Tipo_Pagamento");
                objStored.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, Agenda_ID, false);
                objStored.Adicionar_Parametro("@oser_pkey", System.Data.SqlDbType.VarChar, sID, false);
                myConn.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                Dt_PagamentoUmov = objStored.Retorno_DataSet.Tables[0];
                // An empty result or an empty Tipo_Pagamento both fall through to the false return
                // after the connection is closed.
                if (Dt_PagamentoUmov.Rows.Count > 0)
                    if (Dt_PagamentoUmov.Rows[0]["Tipo_Pagamento"].ToString() != "")
                    {
                        myConn.Fechar();
                        return true;
                    }

                myConn.Fechar();
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Queues the notice as a saved e-mail record rather than sending it here. Errors are
        /// translated and thrown again, so the caller's catch block processes them.
        /// </summary>
        private void Enviar_Email(string sDocumento)
        {
            try
            {
                CALTARIX.ConexaoSqlClient myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsEmail_Conta myContaEmail = new Objetos.clsEmail_Conta(Util.Sessao.Sessao_Atual, myConn);
                // This uses e-mail account 1, template 7 and the CC parameter. The notice goes
                // only to the FENVETOR_AGENDA_EMAIL_CC address.
                myContaEmail.ID = "1";
                myContaEmail.Carregar();

                BriveVan.Objetos.clsEmail_Template myTemplate = new Objetos.clsEmail_Template(Util.Sessao.Sessao_Atual, myConn);
                myTemplate.ID = "7";
                myTemplate.Carregar();

                BriveVan.Objetos.clsParametro myCC = Objetos.clsParametro.Pegar(myConn, "FENVETOR_AGENDA_EMAIL_CC", "");
                string sCC = myCC.Valor;

                BriveVan.Objetos.clsEmail myEmail = new Objetos.clsEmail();
                myEmail.Conexao = myConn;
                myEmail.Origem = myContaEmail.From;
                myEmail.Caixa = myContaEmail.Pegar_Caixa_Saida();
                myEmail.Data = myConn.Pegar_Data_Servidor();
                myEmail.Destino = sCC;
                myEmail.Template_Email = myTemplate;
                myEmail.Assunto = myTemplate.Assunto;
                // Fills the template placeholders: @DATA becomes the short start date, @USUARIO
                // the session user's name, and @DOCUMENTO the order number passed in.
                myEmail.Corpo = myTemplate.Corpo_HTML.Replace("@DATA", this.dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString())
                                                      .Replace("@USUARIO", Util.Sessao.Sessao_Atual.Usuario.Nome)
                                                      .Replace("@DOCUMENTO", sDocumento);
                myEmail.Salvar();
                myConn.Fechar();
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Used by both save paths after a commit; the caller receives DialogResult.OK.
        /// </summary>
        private void Finalizar_Com_Sucesso()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Copies the form values onto the agenda. Each date keeps only its day and gets the period
        /// time added, so any start date with Tarde selected becomes that day at 12:00, with the
        /// end at 18:00.
        /// </summary>
        private void Preencher_Dados_Agenda(Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda)
        {
            objAgenda.ID = this.ID;
            objAgenda.Motorista = this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario;
            objAgenda.Veiculo = this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo;

            DateTime dataAgendamentoInicio = Convert.ToDateTime(dateEdit_Data_Agenda_Inicio.DateTime.ToShortDateString());
            DateTime dataAgendamentoFim = Convert.ToDateTime(dateEdit_Data_Agenda_Fim.DateTime.ToShortDateString());
            objAgenda.Data_Execucao_Inicio = dataAgendamentoInicio.Add(this.timeSpanEdit_Hora_Agenda_Inicio.TimeSpan);
            objAgenda.Data_Execucao_Fim = dataAgendamentoFim.Add(this.timeSpanEdit_Hora_Agenda_Fim.TimeSpan);
            // Fixed value written for every agenda this form creates, whichever path saves it.
            objAgenda.Activities_Origin = "4";
            objAgenda.Data_Emissao = DateTime.Now;

            // Tratando os campos das comboboxEdit
            // Acompanhamento Consultor
            if (Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Consultor_Acompanha).Chave.ToString() == "0")
            {
                // Key "0" sets false and "1" sets true; the blank entry leaves the property
                // unassigned. The same rule applies to the profissional and demonstração flags
                // below.
                objAgenda.Acompanhamento_Consultor = false;
            }
            else
            if (Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Consultor_Acompanha).Chave.ToString() == "1")
            {
                objAgenda.Acompanhamento_Consultor = true;
            }

            // Acompanhamento Profissional
            if (Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Profissional_Acompanha).Chave.ToString() == "0")
            {
                objAgenda.Acompanhamento_Profissional = false;
            }
            else
            if (Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Profissional_Acompanha).Chave.ToString() == "1")
            {
                objAgenda.Acompanhamento_Profissional = true;
            }

            // Acompanhamento Demonstração
            if (Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Demonstracao_Acompanha).Chave.ToString() == "0")
            {
                objAgenda.Acompanhamento_Demonstracao = false;
            }
            else
            if (Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Demonstracao_Acompanha).Chave.ToString() == "1")
            {
                objAgenda.Acompanhamento_Demonstracao = true;
            }

            objAgenda.Observacao = memoEdit_Observacao.Text;
            objAgenda.Obs_Nota = memoEdit_Obs_Nota.Text;
            // Saves the key, not the shown text, so "1,50" is stored as "90".
            objAgenda.Tempo_Espera = Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Tempo_Espera).Chave.ToString();
            objAgenda.Chedule_Type_ID = Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Tipo_Tarefa).Chave.ToString();
        }

        /// <summary>
        /// Removes the service order, sales order, invoice and service-place links so a standalone
        /// agenda carries only the entity and the document text.
        /// </summary>
        private void Limpar_Vinculos_Documento(Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda)
        {
            objAgenda.Ordem_Servico = null;
            objAgenda.Pedido_Venda = null;
            objAgenda.Nota_Fiscal_Propria = null;
            objAgenda.Service_Local_ID = string.Empty;
        }

        /// <summary>
        /// Warns only for the two inactive debt or protest states. The shown text drops the
        /// "Inativo_" prefix and turns underscores into spaces, so "Inativo_Em_Debito" is shown as
        /// "Em Debito".
        /// </summary>
        private void Notificar_Situacao_OS(Objetos.clsOrdem_Servico objOS)
        {
            if (objOS.Cliente.Situacao.ToString() == "Inativo_Em_Debito" || objOS.Cliente.Situacao.ToString() == "Inativo_Em_Protesto")
                Util.Mensagem.Exibir_Aviso("Atencao!! O cliente encontra-se na situacao: " +            
                                            objOS.Cliente.Situacao.ToString().Replace("Inativo_", "").Replace("_", " "));
        }

        private string Pegar_Numero_Documento_Avulso(List<clsItem> listaItensOS)
        {
            // Como a tabela nao possue chaves numericas, para evitar problemas de performance vamos deixar concatenado.
            // O código ignora valores nulos ou espaços em branco na lista e remove duplicatas antes de criar a string final, garantindo que apenas valores válidos sejam concatenados. 
            var documentosDistintos = listaItensOS.Select(item => string.IsNullOrWhiteSpace(item.OS) ? item.Oser_Pkey : item.OS.Trim()).Where(documento => !string.IsNullOrWhiteSpace(documento)).Distinct().ToList();

            // For OS values " 77 ", "" (with Oser_Pkey "K9") and "77", the trimmed and
            // de-duplicated list gives "77 | K9".
            return string.Join(" | ", documentosDistintos);
        }

        /// <summary>
        /// Builds a service order bound to the caller's connection and loads it by key before
        /// returning it.
        /// </summary>
        private Objetos.clsOrdem_Servico Carregar_Ordem_Servico(string pkey, CALTARIX.ConexaoSqlClient objConexao)
        {
            var objOS = new Objetos.clsOrdem_Servico(Util.Sessao.Sessao_Atual, objConexao);
            objOS.Pkey = pkey;
            objOS.Carregar();
            return objOS;
        }

        /// <summary>
        /// Reloads the entity without a warning so that Entidade reflects the database type.
        /// "Cliente" links a client; any other value links a supplier, and the other link is
        /// cleared.
        /// </summary>
        private void Definir_Entidade_Avulso(Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda, CALTARIX.ConexaoSqlClient objConexao)
        {
            Carregar_Entidade(searchLookUpEdit_Avulso_Entidade.EditValue.ToString(), false);

            if (Entidade == "Cliente")
            {
                if (objAgenda.Fornecedor != null)
                    objAgenda.Fornecedor = null;

                var objCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual, objConexao);
                // The first character of the lookup value is dropped to form the ID, so a value
                // "X42" loads ID "42".
                objCliente.ID = searchLookUpEdit_Avulso_Entidade.EditValue.ToString().Substring(1);
                objCliente.Carregar();
                objAgenda.Cliente = objCliente;
            }
            else
            {
                if (objAgenda.Cliente != null)
                    objAgenda.Cliente = null;

                var objFornecedor = new Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                objFornecedor.ID = searchLookUpEdit_Avulso_Entidade.EditValue.ToString().Substring(1);
                objFornecedor.Carregar();
                objAgenda.Fornecedor = objFornecedor;
            }
        }

        /// <summary>
        /// The order matters: filling the fields first, then clearing the document links, means the
        /// links are empty when the entity and document text are set and the header is saved.
        /// </summary>
        private void Salvar_Cabecalho_Avulso(Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda, List<clsItem> listaItensOS, CALTARIX.ConexaoSqlClient objConexao)
        {
            Preencher_Dados_Agenda(objAgenda);
            Limpar_Vinculos_Documento(objAgenda);
            objAgenda.Avulso_Documento = Pegar_Numero_Documento_Avulso(listaItensOS);
            Definir_Entidade_Avulso(objAgenda, objConexao);
            objAgenda.Salvar();
        }
        
        /// <summary>
        /// Saves a single standalone agenda for all items with a nonzero quantity in one
        /// transaction, after the same driver-load prompt. No e-mail is sent on this path.
        /// </summary>
        private void Inserir_Avulso(List<clsItem> listaItensOS)
        {
            if (!Confirmar_Posicao_Adicional())
                return;

            CALTARIX.ConexaoSqlClient myConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                myConn.Transacao_Begin();

                Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda myAgenda = Criar_Agenda(myConn);
                // The header is saved before the items, so each item refers to the saved agenda.
                Salvar_Cabecalho_Avulso(myAgenda, listaItensOS, myConn);

                // Criando cada um dos itens da agenda OS.
                foreach (clsItem item in listaItensOS)
                {
                    Inserir_Item_Avulso(myAgenda, item, myConn);
                }

                myConn.Transacao_Commit(false);
                myConn.Fechar();
                // The connection is set to null once committed and closed; only
                // Finalizar_Com_Sucesso runs after this inside the try block.
                myConn = null;

                Finalizar_Com_Sucesso();
            }
            catch (Exception ex)
            {
                // Rolls back the standalone header and items written on this connection, then
                // closes it before the error is processed.
                myConn.Transacao_Rollback();
                myConn.Fechar();

                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Writes a standalone item linked to a product instead of a service order. The product
        /// object gets only its key from Oser_Prod_Pkey and is not loaded.
        /// </summary>
        private void Inserir_Item_Avulso(Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda objAgenda, clsItem item, CALTARIX.ConexaoSqlClient objConexao)
        {
            Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item objAgenda_Item = new Objetos._Especifico.FENVETOR.clsFenvetor_Umov_Agenda_Item(Util.Sessao.Sessao_Atual, objConexao);
            Objetos.clsProduto objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            objAgenda_Item.ID = this.ID;
            objAgenda_Item.Fenvetor_Umov_Agenda = objAgenda;

            objProduto.Pkey = item.Oser_Prod_Pkey;
            objAgenda_Item.Produto = objProduto;

            objAgenda_Item.CF_quantidade = Convert.ToDecimal(item.Quantidade);
            objAgenda_Item.Salvar();
        }

        /// <summary>
        /// Must be called before the form is shown, because the grid is bound to myItens only in
        /// the Shown handler.
        /// </summary>
        public void Adicionar(clsItem item)
        {
            myItens.Add(item);
        }

        #endregion


        /// <summary>
        /// Row type shared by the grid and the save code. OS, Codigo, Descricao and Quantidade feed
        /// the grid columns with the same FieldName.
        /// </summary>
        public class clsItem
        {
            /// <summary>
            /// Groups rows into one agenda on the linked path and chooses the service order that is
            /// loaded.
            /// </summary>
            public string Oser_Pkey { get; set; } = string.Empty;
            public string Oser_Prod_Pkey { get; set; } = string.Empty;
            public string OS { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            /// <summary>
            /// The only value the user edits in the grid; zero excludes the row from every save.
            /// </summary>
            public decimal Quantidade { get; set; } = 0;

            public string Cliente { get; set; } = string.Empty;
            public string Vendedor_1 { get; set; } = string.Empty;
        }
    }
}
