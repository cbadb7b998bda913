/*
 * Edits one price row of Extin_Servico_Cilindro_Preco: an optional client, a service, a start and
 * end capacity, and a price. On load the form sets up its buttons and validation and fills the
 * service list from a stored procedure. Only after the form is shown does it read an existing row,
 * and only if ID was set, so the caller must set ID and Duplicar before showing it. Salvar
 * validates, asks for confirmation, and builds the statement with SQLEdit: AddNew when ID is
 * empty, Edit on that id otherwise. It then runs the statement and closes with OK, while Fechar
 * closes with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.LORRADOR
{
    public partial class frmPreco_Agente_Limpo : XtraForm
    {
        /// <summary>
        /// Checks the controls registered in Inicializar_Componentes; in Salvar its result decides
        /// whether anything is written.
        /// </summary>
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
        /// <summary>
        /// Items are CALTARIX.Dicionario pairs of exsrc_id and exsrc_nome; Salvar reads the key
        /// back through Dicionario.Pegar_Chave on the selected item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Servico;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente_Persistencia_Simples_Cliente;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Cap_Inicio;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl6;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Cap_Fim;
        private LabelControl labelControl7;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Preco;

        #region Atributos e Propriedades
        /// <summary>
        /// Key of the row being edited, where empty means a new row. Carregar and Salvar pass it
        /// through Convert.ToInt64, so a non-empty value must be a whole number or those calls
        /// throw FormatException.
        /// </summary>
        private string myID = string.Empty;
        public string ID { get => myID; set => myID = value; }

        /// <summary>
        /// When true, Carregar copies the source row into the controls and then clears myID, so
        /// Salvar takes the AddNew branch and the source row keeps its values.
        /// </summary>
        private bool myDuplicar = false;
        public bool Duplicar { get => myDuplicar; set => myDuplicar = value; }
        #endregion

        public frmPreco_Agente_Limpo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown is attached here and not in the designer; Inicializar_Componentes runs first in
        /// this handler, so the service list is filled before Shown fires.
        /// </summary>
        private void frmPreco_Agente_Limpo_Load(object sender, EventArgs e)
        {
            // Executando o método Shown do Form após a exibição da tela
            this.Shown += FrmPreco_Agente_Limpo_Shown;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Loading waits until the form is visible, after the service items exist, so Carregar can
        /// select the stored service in the combo.
        /// </summary>
        private void FrmPreco_Agente_Limpo_Shown(object sender, EventArgs e)
        {
            // Carregar Preço
            if (!String.IsNullOrWhiteSpace(myID)) Carregar();
        }

        #region Procedimentos Locais
        /// <summary>
        /// Salvar and Fechar are handed to the shared UI setup as the confirm and cancel actions,
        /// so the form has no button handlers of its own.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ajustando Interface
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Confirmacao.Salvar, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);

            // Configurar Validação
            evranoCadastro_Validar.Setar_Form_Controlado(this);
            // Only service, the two capacities and price are registered; the client filter is not,
            // so a price can be saved with no client and is stored as NULL.
            evranoCadastro_Validar.Adicionar_Controle_Validado(comboBoxEdit_Servico);
            evranoCadastro_Validar.Adicionar_Controle_Validado(evranoTextEditNumero_Cap_Inicio);
            evranoCadastro_Validar.Adicionar_Controle_Validado(evranoTextEditNumero_Cap_Fim);
            evranoCadastro_Validar.Adicionar_Controle_Validado(evranoTextEditNumero_Preco);
            evranoCadastro_Validar.Executar_Validar_Cadastro(false);

            /* ######################### Carregar Serviços ######################### */
            CALTARIX.ConexaoSqlClient DBCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_LORRADOR_frmPreco_Agente_Limpo_Carregar_Servicos");            
            DBCon.Carregar_Stored_Procedure(SP);

            // Carregando ComboBoxEdit
            comboBoxEdit_Servico.Properties.BeginUpdate();
            // Clearing first keeps the list free of repeats if this runs more than once.
            comboBoxEdit_Servico.Properties.Items.Clear();
            foreach (DataRow Row in SP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each row becomes a key/text pair, so the combo shows the name while the id is
                // what gets saved.
                comboBoxEdit_Servico.Properties.Items.Add(new CALTARIX.Dicionario(Row["exsrc_id"].ToString(), Row["exsrc_nome"].ToString()));
            }
            comboBoxEdit_Servico.Properties.EndUpdate();
            /* ################################################################### */
        }

        /// <summary>
        /// When the id matches no row, the controls keep their current values, and the ID is still
        /// cleared if duplicating.
        /// </summary>
        public void Carregar()
        {
            // Criando Conexão
            CALTARIX.ConexaoSqlClient DBCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Carregando Preço do Banco
            string SQL = "SELECT * FROM Extin_Servico_Cilindro_Preco WHERE escpr_id = " + Convert.ToInt64(myID);
            DataSet DS = DBCon.Carregar_DataSet(SQL);

            // Carregando na tela
            if (DS.Tables[0].Rows.Count > 0)
            {
                // Cliente
                if (!String.IsNullOrWhiteSpace(DS.Tables[0].Rows[0]["escpr_cust_fkey"].ToString()))
                {
                    // The client is loaded as a full clsCliente on the same connection, because
                    // the filter control takes an object rather than a key.
                    BriveVan.Objetos.clsCliente CALTARIX_Cliente = new BriveVan.Objetos.clsCliente(Util.Sessao.Sessao_Atual, DBCon);
                    CALTARIX_Cliente.ID = DS.Tables[0].Rows[0]["escpr_cust_fkey"].ToString();
                    CALTARIX_Cliente.Carregar();
                    uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = CALTARIX_Cliente;
                }
                else uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = null;

                // Serviço
                Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Servico, DS.Tables[0].Rows[0]["escpr_exsrc_id"].ToString());

                // Carrega Valores
                evranoTextEditNumero_Cap_Inicio.Valor = Convert.ToDecimal(DS.Tables[0].Rows[0]["escpr_carga_nominal_inicio"]);
                evranoTextEditNumero_Cap_Fim.Valor = Convert.ToDecimal(DS.Tables[0].Rows[0]["escpr_carga_nominal_fim"]);
                evranoTextEditNumero_Preco.Valor = Convert.ToDecimal(DS.Tables[0].Rows[0]["escpr_preco"]);
            }

            // Fechar
            DBCon.Fechar();
            DBCon = null;

            // Se estiver duplicando, não carrega o ID original
            if (myDuplicar) myID = string.Empty;
        }

        private void Salvar()
        {
            // Se houver pendências, não faz nada
            if (evranoCadastro_Validar.Executar_Validar_Cadastro(true))
            {
                // Confirmando o salvamento
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myID) == DialogResult.No) return;
                try
                {
                    // Criando o SQL
                    CALTARIX.SQLEdit SQL = new CALTARIX.SQLEdit();
                    // A new row gets its id from the database as the current maximum plus one:
                    // with ids 1 to 7 it gets 8, and on an empty table ISNULL turns the maximum
                    // into 0, giving 1.
                    if (String.IsNullOrWhiteSpace(myID))
                    {
                        SQL.AddNew("Extin_Servico_Cilindro_Preco", CALTARIX.SQLEdit.eType.Insert);
                        SQL.Fd("escpr_id", "(SELECT ISNULL(MAX(escpr_id),0)+1 FROM Extin_Servico_Cilindro_Preco)", CALTARIX.SQLEdit.eSQLEdit_DataType.AutoInc, 0, false);
                    }
                    else
                    {
                        // An existing row is targeted by its numeric id, written into the WHERE
                        // text.
                        SQL.Edit("Extin_Servico_Cilindro_Preco", "WHERE escpr_id = " + Convert.ToInt64(myID).ToString(), CALTARIX.SQLEdit.eType.Insert);
                    }

                    // Cliente
                    if (uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente == null) SQL.Fd("escpr_cust_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.AutoInc, 0, false);
                    else SQL.Fd("escpr_cust_fkey", uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.String);

                    // Serviço
                    SQL.Fd("escpr_exsrc_id", CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Servico.SelectedItem), CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);

                    // Valores
                    SQL.Fd("escpr_carga_nominal_inicio", evranoTextEditNumero_Cap_Inicio.Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    SQL.Fd("escpr_carga_nominal_fim", evranoTextEditNumero_Cap_Fim.Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    SQL.Fd("escpr_preco", evranoTextEditNumero_Preco.Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    // The statement is assembled from every preceding Fd call; only SQL.SQL is
                    // passed to the connection below.
                    SQL.CreateSQL();

                    // Salvando dados na tabela
                    CALTARIX.ConexaoSqlClient DBCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    DBCon.Executar_Sql(SQL.SQL);
                    DBCon.Fechar();
                    DBCon = null;

                    // Fechando
                    this.DialogResult = DialogResult.OK;
                    // OK, unlike Fechar's Cancel, tells whoever opened the form that a row was
                    // written.
                    this.Close();
                }
                catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            }            
        }

        /// <summary>
        /// Closing without saving; it leaves the database untouched whatever the controls hold.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
