/*
 * Records pallets returned by a client or driver and settles them against the client's open
 * receivables. The grid of open titles comes from
 * clsCalvorio_paletes_devolvidos.Carregar_Titulos_Paletes under a mode string picked by the radio
 * group. It is reloaded when the client or driver picker loads, when the mode changes, on each
 * keystroke in the OC box and by the refresh button. Saving a new receipt settles titles, and may
 * post a client credit, in one transaction, then recounts the client's open pallets. Saving an
 * existing receipt, named by ID, only rewrites plate and voucher. Carregar reads ID, so ID must be
 * set before it is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using static BriveVan.Util;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using BriveVan.Componentes.Filtros;
using CALTARIX.Resources;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.Calvorio.Paletes_Devolvidos
{
    /// <summary>
    /// A dialog whose DialogResult tells the caller whether a save was attempted: OK after Salvar
    /// and Cancel after Fechar.
    /// </summary>
    public class frmControle_Paletes_Lancamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Hosts every editor and the tab control. Its layout items, not the editors themselves,
        /// are what Habilita_Controles enables or disables.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// The client picker. Its CALTARIX_Cliente is read by every search and by Insert. Insert
        /// and Carregar dereference its ID without a null check.
        /// </summary>
        private CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente_Persistencia_Simples_Cliente;
        /// <summary>
        /// Holds the list of required controls. Inicializar_Componentes fills it, and Load empties
        /// it again for an existing receipt.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private BriveVan.Consultas.Filtros.uscFiltro_Fornecedor_Persistencia_Simples uscFiltro_Fornecedor_Persistencia_Simples;
        /// <summary>
        /// The receipt number. An empty string means a new receipt, and Load, Salvar and Carregar
        /// each branch on that. Update uses it as the key of the rows to change.
        /// </summary>
        public String ID { get; set; } = string.Empty;

        /// <summary>
        /// Read-only. Only Carregar writes it, so a new receipt shows no number even after saving.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        /// <summary>
        /// Set by hand, by a driver pick, or by Carregar. Insert upper-cases it for title rows,
        /// while the credit row and Update store it as typed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Veiculo_Placa;
        #region Layout
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        /// <summary>
        /// A decimal value that Insert truncates to a whole number of pallets before turning it
        /// into money.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEdit_Quantidade_Devolvida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade_Devolvida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Placa;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        /// <summary>
        /// Each search replaces this grid's DataSource. Insert runs its own search and does not
        /// read these rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Titulo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// Items are Cliente, Motorista and OC, at indexes 0, 1 and 2. Every handler treats any
        /// index other than 0 and 1 as OC.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Baixa;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples uscFiltro_Transportadora_Persistencia_Simples1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motorista;
        /// <summary>
        /// Its DateTime is the movement date on each settled title and the Data_Baixa of each
        /// receipt row, but not the date of the credit movement.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Baixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Baixa;
        /// <summary>
        /// Becomes the Historico text of the credit bank movement. Nothing else reads it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Observacao_Credito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs;
        /// <summary>
        /// Enabled only while OC mode is selected. Insert parses it as an integer, and the searches
        /// pass the raw text.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_OC_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_OC;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualiza_Grid;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Limited to 10 characters. It is stored on every row of a new receipt and is one of the
        /// two fields Update rewrites.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Vale;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Grid;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Oc;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Filled only by Carregar, with the history of the receipt in ID, so it stays empty for a
        /// new receipt.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Historico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        #endregion
        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes uses the controls it
        /// creates.
        /// </summary>
        public frmControle_Paletes_Lancamento()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Wires buttons, grid look, validation and event handlers once per form instance. Running
        /// it twice would attach every handler twice.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds Salvar to the confirm button and Fechar to the close button, so these two
            // methods are the only exits the toolbar offers.
            Guidelines.Ajustar_UI_Tela_Alreraa(
               this,
               Guidelines.eTamanho_Imagem_Botao.Imagem_16,
               Guidelines.eTipo_Acao_Confirmacao.Salvar,
               Guidelines.eTipo_Acao_Desistencia.Fechar,
               Salvar,
               Fechar);

            // Makes the title grid read-only with filter row and footer. Only gridView_Titulo gets
            // these settings, and the history view keeps its designer settings.
            var dadosUICamposLivres = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Titulo, dadosUICamposLivres);            

            // Each registered control is required for a new receipt. Salvar's call to
            // CALTARIX_Executar_Validacao(true) returns false while any of them is empty.
            caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEdit_Quantidade_Devolvida, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Veiculo_Placa, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Transportadora_Persistencia_Simples1.Controle_Persistencia_Simples, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Data_Baixa, "");
            // Runs validation once at start-up, so the required fields show their state before the
            // user types anything.
            caltarixValidacao.CALTARIX_Executar_Validacao();

            uscFiltro_Transportadora_Persistencia_Simples1.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou;
            // Both pickers share one handler, so picking either a client or a driver reloads the
            // grid under the current mode.
            uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += Controle_Persistencia_Simples_Carregou;
            // Changing mode triggers an immediate reload. For OC mode, this reload is also what
            // unlocks the OC box.
            this.radioGroup_Tipo.SelectedIndexChanged += RadioGroup_Tipo_SelectedIndexChanged;
            // Fires on every change of the text, including the clears made in code by the mode
            // handler and by Insert's parse failure, so each of those also runs an OC search.
            this.textEdit_OC_Numero.TextChanged += TextEdit_OC_Numero_TextChanged;
            // The refresh button has its own handler and does not follow the selected mode.
            this.simpleButton_Atualiza_Grid.Click += SimpleButton_Atualiza_Grid_Click;
            // The OC box starts empty and locked until OC mode is chosen.
            textEdit_OC_Numero.Text="";
            textEdit_OC_Numero.Enabled=false;
            // Only the icon is set here. The button's caption comes from the designer.
            this.simpleButton_Atualiza_Grid.Image = Icones_16.Atualizar;
        }

        /// <summary>
        /// An empty ID means a new receipt. For an existing receipt the settlement inputs are
        /// locked and taken out of validation, so saving cannot be blocked by fields the user
        /// cannot edit.
        /// </summary>
        private void FrmControle_Paletes_Lancamento_Load(object sender, EventArgs e)
        {
            if (ID == string.Empty)
            {
                this.Habilita_Controles(true);
            }
            else
            {
                Habilita_Controles(false);

                caltarixValidacao.CALTARIX_Remover_Controle(this.evranoTextEdit_Quantidade_Devolvida);
                caltarixValidacao.CALTARIX_Remover_Controle(this.textEdit_Veiculo_Placa);
                caltarixValidacao.CALTARIX_Remover_Controle(this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single);
                caltarixValidacao.CALTARIX_Remover_Controle(this.uscFiltro_Transportadora_Persistencia_Simples1.Controle_Persistencia_Simples);
                caltarixValidacao.CALTARIX_Remover_Controle(this.dateEdit_Data_Baixa);

                caltarixValidacao.CALTARIX_Executar_Validacao(true);
            }
        }

        /// <summary>
        /// Turns the settlement inputs on or off as a group: quantity, client, credit note, mode
        /// and date. Plate, voucher, driver, OC box and refresh button stay as they were, which
        /// keeps plate and voucher editable for Update.
        /// </summary>
        private void Habilita_Controles(bool bCondicao)
        {
            this.layoutControlItem_Quantidade_Devolvida.Enabled = bCondicao;
            this.layoutControlItem_Cliente.Enabled = bCondicao;            
            this.layoutControlItem_Obs.Enabled = bCondicao;
            this.layoutControlItem_Baixa.Enabled = bCondicao;            
            this.layoutControlItem_Data_Baixa.Enabled = bCondicao;
        }

        /// <summary>
        /// The refresh button searches by driver only, whatever mode is selected. A null driver is
        /// passed as null.
        /// </summary>
        private void SimpleButton_Atualiza_Grid_Click(object sender, EventArgs e)
        {
            // The driver's ID, or null when no driver is picked. The search receives null as is,
            // unlike the empty strings used for the other filters.
            string sIDMotorista = this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora?.ID;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
            // "MOTORISTA" is used only here. The mode handlers send "MOTORISTA_CLIENTE" for index
            // 1 instead.
            this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes("", sIDMotorista, "", "MOTORISTA");            
            // The connection lives only for this one search. The same pattern of open, use and
            // close repeats in each handler below.
            objConexao.Fechar();
        }

        /// <summary>
        /// Each keystroke in the OC box reloads the grid by OC alone, with no client or driver
        /// filter. The text is passed as typed, without the ten-digit padding Insert uses.
        /// </summary>
        private void TextEdit_OC_Numero_TextChanged(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
            // Passing empty client and driver means the OC search is not narrowed by the pickers,
            // even when they hold values.
            this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes("", "", textEdit_OC_Numero.Text, "OC");            
            objConexao.Fechar();
        }

        /// <summary>
        /// Changing the mode clears the OC text before the reload, so the OC mode's first search
        /// always runs with an empty OC. Only OC mode enables the OC box for typing.
        /// </summary>
        private void RadioGroup_Tipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new connection and data object for this one reload, closed at the end of the
            // method.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
            this.textEdit_OC_Numero.Text="";
            this.textEdit_OC_Numero.Enabled=false;

            // Read after the clear above, so entrada is always empty here.
            string entrada = this.textEdit_OC_Numero.Text;
            // Null when no client is picked. The null goes straight into the search for every
            // mode.
            string sIDCliente = this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente?.ID;
            string sIDMotorista = this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora?.ID;


            if (radioGroup_Tipo.SelectedIndex == 0)
            {                
                this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(sIDCliente, "", "", "CLIENTE");
            }
            else
            {
                if (radioGroup_Tipo.SelectedIndex == 1)
                {
                    
                    this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(sIDCliente, sIDMotorista, "", "MOTORISTA_CLIENTE");
                   
                }
                else
                {
                    
                    this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(sIDCliente, sIDMotorista, entrada, "OC");
                    // Unlocked only after the OC search has been issued, so the box stays disabled
                    // if that search throws.
                    this.textEdit_OC_Numero.Enabled=true;
                }
            }
            objConexao.Fechar();

        }

        /// <summary>
        /// Shared by the client and driver pickers: it reloads the grid for the current mode, and
        /// when a driver is set it copies that driver's plate into the plate box, overwriting any
        /// typed plate.
        /// </summary>
        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
            // Locks the OC box first. Only the OC branch below unlocks it again, so switching
            // pickers in the other modes leaves it locked.
            this.textEdit_OC_Numero.Enabled=false;

            // Unlike the mode handler, this keeps whatever OC was already typed, so a picker
            // change in OC mode searches with that OC.
            string entrada = this.textEdit_OC_Numero.Text;
            // The extra ToString leaves the ID as it is and only keeps a null ID as null.
            string sIDCliente = this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente?.ID?.ToString();
            string sIDMotorista = this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora?.ID;


            if (radioGroup_Tipo.SelectedIndex == 0)
            {
                this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(sIDCliente, "", "", "CLIENTE");
            }
            else
            {
                if (radioGroup_Tipo.SelectedIndex == 1)
                {
                    this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(sIDCliente, sIDMotorista, "", "MOTORISTA_CLIENTE");

                }
                else
                {
                    this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(sIDCliente, sIDMotorista, entrada, "OC");                
                    this.textEdit_OC_Numero.Enabled=true;
                }
            }
            if (this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora != null)
            {
                // Loads the full driver record on this handler's connection to read its Placa. The
                // picker's object is used only for its ID.
                clsTransportadora objTransportadora = new clsTransportadora(Sessao.Sessao_Atual, objConexao);

                objTransportadora.ID = this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora?.ID;
                objTransportadora.Carregar();

                this.textEdit_Veiculo_Placa.Text = objTransportadora.Placa;
            }
            objConexao.Fechar();

        }

        /// <summary>
        /// Fills the form from the receipt number in ID. The quantity shown is the total across all
        /// rows of the receipt, and the title grid is reloaded by client, so it shows what is open
        /// now and not what was open when the receipt was made.
        /// </summary>
        public void Carregar()
        {
            // Paired with Trabalho.Descansar at the end. Both run on the normal path, with no try
            // around the work between them.
            Trabalho.Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
            objCalvorio_Paletes_Devolvidos.Numero = this.ID;

            // When no receipt matches the number, every field keeps its current value, and
            // validation still runs below.
            if (objCalvorio_Paletes_Devolvidos.Carregar_Por_Numero())
            {
                // Shows the receipt number as ten zero-padded digits. The stored Numero must parse
                // as an Int32.
                this.textEdit_Numero.Text = Convert.ToInt32(objCalvorio_Paletes_Devolvidos.Numero).ToString("0000000000");
                clsCliente objCLiente = new clsCliente(Sessao.Sessao_Atual, objConexao);
                // Loads the client by the stored key, and then assigns the loaded object to the
                // picker.
                objCLiente.ID = objCalvorio_Paletes_Devolvidos.Cust_Fkey;
                objCLiente.Carregar();

                this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = objCLiente;

                clsTransportadora objTransportadora = new clsTransportadora(Sessao.Sessao_Atual, objConexao);
                // The ?. cannot be reached with null here, because the object was created a few
                // lines above.
                objTransportadora.ID = objCalvorio_Paletes_Devolvidos?.Carr_Fkey;
                objTransportadora.Carregar();

                // The picker now holds a driver, so later picker or mode events also refill the
                // plate from the driver record.
                this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora = objTransportadora;

                // Shows the plate stored on the receipt, which can differ from the driver's
                // current plate.
                this.textEdit_Veiculo_Placa.Text = objCalvorio_Paletes_Devolvidos.Placa;
                this.textEdit_Numero_Vale.Text = objCalvorio_Paletes_Devolvidos.Numero_Vale;
                this.evranoTextEdit_Quantidade_Devolvida.Valor = objCalvorio_Paletes_Devolvidos.Quantidade_Total_Recibo(objConexao, objCalvorio_Paletes_Devolvidos.Numero);
                this.gridControl_Titulo.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente.ID, "", "", "CLIENTE");
                // Looks up history by ID as typed, not by the padded text shown in
                // textEdit_Numero.
                this.gridControl_Historico.DataSource = objCalvorio_Paletes_Devolvidos.Carregar_Grid_Historico(ID);

            }
            objConexao.Fechar();
            // Clearing the local has no effect beyond this method.
            objConexao = null;

            // For an existing receipt, Load has already emptied the validation list, so this check
            // has nothing left to flag.
            this.caltarixValidacao.CALTARIX_Executar_Validacao();

            Trabalho.Descansar();
            
        }

        /// <summary>
        /// A new receipt (empty ID) is validated and then inserted with settlement. An existing
        /// receipt skips validation, because Load removed all the validated controls, and only
        /// plate and voucher number are saved. The dialog closes as OK even when Insert rolled back
        /// or failed.
        /// </summary>
        private void Salvar()
        {
            // The branch mirrors Load: an empty ID was validated and will be inserted, and a
            // non-empty ID was unlocked only for plate and voucher.
            if (this.ID == string.Empty)
            {
                // With failed validation nothing is saved and the form stays open for correction.
                if (caltarixValidacao.CALTARIX_Executar_Validacao(true))
                {
                    Insert();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                Update();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// One transaction covers all title movements, receipt rows, any new bank account and the
        /// credit. The pending-count refresh runs only after commit.
        /// </summary>
        private void Insert()
        {
            // Holds the receipt number outside the try. It stays 0 if the method fails before
            // Proximo_Numero runs.
            int Numero_Recibo = 0;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Every object below is built on objConexao, so its writes join this transaction.
                objConexao.Transacao_Begin();
                clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);

                DataTable dtPaletes;
                // Stored as Baixa_Obs on each title row. It records which mode settled the titles.
                String BA_Credito_Baixa="";

                // The mode picks which open titles are settled: the client's (index 0), the
                // client's for the chosen driver (index 1), or one OC (any other index). The grid
                // is reloaded here, so titles loaded earlier in the grid do not decide what gets
                // settled.
                if (radioGroup_Tipo.SelectedIndex == 0)
                {
                    // Requires a selected client. Validation on the client picker is what makes
                    // sure one is set.
                    dtPaletes = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente.ID, "", "", "CLIENTE");
                    BA_Credito_Baixa = "Baixa Por Cliente";
                }                    
                else if (radioGroup_Tipo.SelectedIndex == 1)
                {
                    // The driver may be null here. The search then receives null for the driver
                    // filter.
                    dtPaletes = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente.ID, this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora?.ID, "", "MOTORISTA_CLIENTE");
                    BA_Credito_Baixa = "Baixa Por Motorista";
                }
                    
                else
                {
                    // Example: "123" becomes "0000000123", while "12a" or an empty box fails the
                    // parse and cancels the insert.
                    string num_oc = "";
                    try
                    {
                        // The OC number is normalised to ten zero-padded digits before the search.
                        // Text that is not a valid integer cancels the whole insert, with a
                        // rollback and a message, so no title is touched.
                        num_oc = Convert.ToInt32(textEdit_OC_Numero.Text).ToString("0000000000");
                    }
                    catch(Exception ex)
                    {
                        textEdit_OC_Numero.Text = "";
                        Mensagem.Exibir_Informacao("Digite novamente o número da OC.");
                        objConexao.Transacao_Rollback();
                        objConexao.Fechar();
                        return;
                    }

                    // OC mode ignores both pickers for the search. The rows inserted below still
                    // take client and driver from the pickers.
                    dtPaletes = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes("", "", num_oc, "OC");
                    BA_Credito_Baixa = "Baixa Por OC";
                }

                // The pallet price comes from the CALVORIO_VALOR_PALETE parameter and is used as a
                // divisor below. A zero price makes every quantity division throw, which rolls the
                // whole receipt back in the outer catch.
                decimal dVlrPalete = Convert.ToDecimal(clsParametro.Pegar(objConexao, "CALVORIO_VALOR_PALETE", "").Valor);

                 // One receipt number is shared by every row inserted below, including the credit
                 // row. Update_Qtd_Palete_Pendente and the history grid both look the receipt up
                 // by this number.
                 Numero_Recibo = objCalvorio_Paletes_Devolvidos.Proximo_Numero(objConexao);

                // The returned value in money is the typed quantity, truncated to an integer,
                // times the configured pallet price. The loop below spends this amount and does
                // not count pallets, so every quantity it records is this money divided back by
                // the price.
                decimal dTotalDevolvido = Convert.ToInt32(this.evranoTextEdit_Quantidade_Devolvida.Valor) * dVlrPalete;
                decimal dTotaPaletesDevolvidos = 0;

                // Driver and client are loaded once and reused for every row. The driver's Codigo
                // starts each movement description.
                clsTransportadora objTransportadora = new clsTransportadora(Sessao.Sessao_Atual, objConexao);
                objTransportadora.ID = this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora?.ID;
                objTransportadora.Carregar();

                clsCliente objCLiente = new clsCliente(Sessao.Sessao_Atual, objConexao);
                objCLiente.ID = this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente?.ID;
                // The client is loaded here so that a credit, if one is made, can find or create
                // the client's bank account.
                objCLiente.Carregar();


                // With no open titles the loop does nothing and the whole value becomes surplus
                // for the credit prompt. With a quantity of 0, the first title takes the else
                // branch, gets a movement of 0 and a row with 0 pallets, and the loop ends.
                foreach (DataRow drPalete in dtPaletes.Rows)
                {
                    clsTitulo_Receber objTitulo = new clsTitulo_Receber(Sessao.Sessao_Atual, objConexao);
                    objTitulo.Pkey = drPalete["tore_pkey"].ToString();
                    // The title is reloaded from its key, so Valor_Liquido is the stored value and
                    // not the grid's column.
                    objTitulo.Carregar();

                    clsTipo_Movimento_Financeiro objTipoMovitmentoFinanceiro = new clsTipo_Movimento_Financeiro(Sessao.Sessao_Atual, objConexao);
                    // The same movement type is loaded again for every title.
                    objTipoMovitmentoFinanceiro.ID = "010004";
                    objTipoMovitmentoFinanceiro.Carregar();

                    // Settle each receivable in grid order: if the remaining returned value
                    // exceeds this title's net value, the title is paid in full and the rest
                    // carries to the next row. Otherwise the whole remainder goes to this title
                    // and nothing is left. Example: 10 pallets at a price of 5 give 50; titles of
                    // 30 and 40 take 30 (6 pallets, "FALTA 0") and then 20 (4 pallets, "FALTA 4").
                    if (objTitulo.Valor_Liquido < dTotalDevolvido)
                    {
                        // The remainder shrinks by the full net value, and the count for this row
                        // is that value divided by the price.
                        dTotalDevolvido = dTotalDevolvido - objTitulo.Valor_Liquido;
                        dTotaPaletesDevolvidos = objTitulo.Valor_Liquido / dVlrPalete;
                        objTitulo.Movimentar(objTipoMovitmentoFinanceiro, dateEdit_Data_Baixa.DateTime, objTitulo.Valor_Liquido, objTransportadora.Codigo + " DEVOLVEU " + dTotaPaletesDevolvidos.ToString() + " FALTA 0");
                    }
                    else
                    {
                        // Also taken on an exact match: the title is paid in full with FALTA 0,
                        // the remainder becomes 0, and the loop stops.
                        dTotaPaletesDevolvidos = dTotalDevolvido / dVlrPalete;
                        objTitulo.Movimentar(objTipoMovitmentoFinanceiro, dateEdit_Data_Baixa.DateTime, dTotalDevolvido, objTransportadora.Codigo + " DEVOLVEU " + dTotaPaletesDevolvidos.ToString() + " FALTA " + ((objTitulo.Valor_Liquido / dVlrPalete) - dTotaPaletesDevolvidos).ToString());
                        dTotalDevolvido = 0;
                    }

                    // A fresh object for each row, so no field from the previous row carries over.
                    objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
                    objCalvorio_Paletes_Devolvidos.Numero = Numero_Recibo.ToString();
                    // The row key is the title key with the movement's sequence appended. It is
                    // read after Movimentar on the same transaction, so the sequence belongs to
                    // the movement just created for this title.
                    objCalvorio_Paletes_Devolvidos.Remo_fkey = drPalete["tore_pkey"].ToString() + Pegar_Sequencia_Movimento(drPalete["tore_pkey"].ToString(), objConexao);
                    objCalvorio_Paletes_Devolvidos.Cust_Fkey = this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente.ID;
                    // Requires a selected driver. Validation on the driver picker is what makes
                    // sure one is set.
                    objCalvorio_Paletes_Devolvidos.Carr_Fkey = this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora.ID;
                    objCalvorio_Paletes_Devolvidos.Dist_fkey = "";
                    objCalvorio_Paletes_Devolvidos.Placa = this.textEdit_Veiculo_Placa.Text.ToUpper();
                    // The pallet count is derived from money, so a fractional quotient is rounded
                    // by Convert.ToInt32, which uses banker's rounding. The text written to the
                    // title above keeps the unrounded decimal.
                    objCalvorio_Paletes_Devolvidos.Quantidade_Devolvida = Convert.ToInt32(dTotaPaletesDevolvidos);
                    objCalvorio_Paletes_Devolvidos.Baixa_Obs = BA_Credito_Baixa;
                    objCalvorio_Paletes_Devolvidos.Numero_Vale = this.textEdit_Numero_Vale.Text;
                    // Takes the OC from tore_docu_numb, while the grid's OC column shows
                    // fiou_docu_numb.
                    objCalvorio_Paletes_Devolvidos.Numero_Oc = drPalete["tore_docu_numb"].ToString();
                    objCalvorio_Paletes_Devolvidos.Data_Baixa = this.dateEdit_Data_Baixa.DateTime;
                    // A zero placeholder. Update_Qtd_Palete_Pendente writes the real open count
                    // after commit.
                    objCalvorio_Paletes_Devolvidos.Qtd_Palete_Aberto = 0;
                    objCalvorio_Paletes_Devolvidos.Inserir();

                    // Stop once the returned value is used up so later titles get no movement and
                    // no receipt row. The loop only reaches zero through the else branch.
                    if(dTotalDevolvido<=0)
                    {
                        break;
                    }
                }

                // A value still left after all titles are settled is surplus. It can only become a
                // credit after the user confirms, and declining rolls back every title movement
                // already made in this transaction.
                if (dTotalDevolvido > 0)
                {
                    if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a geração de crédito para esse lançamento?") == DialogResult.Yes)
                    {
                        // The surplus in pallets, before rounding. Example: a surplus of 20 at a
                        // price of 5 gives 4.
                        decimal qt = dTotalDevolvido / dVlrPalete;
                        //CREDITO
                        clsConta_Bancaria objContaBancaria = new clsConta_Bancaria(Sessao.Sessao_Atual, objConexao);                        
                        // A client with no bank account gets one from the stored procedure, and
                        // the account is then loaded again so the credit has an account to post
                        // to.
                        if (!objContaBancaria.Carregar_Por_Cliente(objCLiente.ID))                        
                            Incluir_Conta_Cliente(objCLiente.ID, objConexao);
                        
                        // Loads again whether or not an account was just created, so
                        // objContaBancaria always reflects the stored account.
                        objContaBancaria.Carregar_Por_Cliente(objCLiente.ID);

                        clsMovimento_Bancario objMovBancario = new clsMovimento_Bancario(Sessao.Sessao_Atual, objConexao);
                        objMovBancario.Documento = "CRED PALETE";
                        // Uses the current time, not the date typed in Data da Baixa.
                        // Data_Referencia copies it.
                        objMovBancario.Data_Registro = DateTime.Now;
                        objMovBancario.Historico = textEdit_Observacao_Credito.Text;
                        // The surplus is written as a negative bank movement, which is how this
                        // screen records a credit to the client. The balance is recalculated from
                        // the movement date so later balances include it.
                        objMovBancario.Valor = dTotalDevolvido * -1;
                        objMovBancario.Conta_Bancaria = objContaBancaria;
                        objMovBancario.Compensado = true;
                        // An empty ID makes Salvar create a new movement. Salvar then sets the ID
                        // read below.
                        objMovBancario.ID = string.Empty;
                        objMovBancario.Data_Referencia = objMovBancario.Data_Registro;
                        objMovBancario.Salvar();
                        // Recalculates from the movement's own date, so balances dated after it
                        // include the credit.
                        objContaBancaria.Recalcular_Saldo(objMovBancario.Data_Registro);

                        // This credit row has no title key, and it links to the bank movement
                        // through Bamo_Fkey, which Salvar fills in. Its quantity is the surplus
                        // value divided by the price and rounded.
                        objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
                        objCalvorio_Paletes_Devolvidos.Numero = Numero_Recibo.ToString();
                        // Has no title key, because this row records the surplus and not a settled
                        // title.
                        objCalvorio_Paletes_Devolvidos.Remo_fkey = "";
                        objCalvorio_Paletes_Devolvidos.Cust_Fkey = this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente.ID;
                        objCalvorio_Paletes_Devolvidos.Carr_Fkey = this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora.ID;
                        objCalvorio_Paletes_Devolvidos.Dist_fkey = "";
                        objCalvorio_Paletes_Devolvidos.Placa = this.textEdit_Veiculo_Placa.Text;
                        // Rounded with Convert.ToInt32, which uses banker's rounding, as on the
                        // title rows.
                        objCalvorio_Paletes_Devolvidos.Quantidade_Devolvida = Convert.ToInt32(qt);
                        objCalvorio_Paletes_Devolvidos.Baixa_Obs = "Crédito Cliente";
                        // Topa_fkey is cleared only on the credit row. The title rows leave it at
                        // the object's default.
                        objCalvorio_Paletes_Devolvidos.Topa_fkey = "";
                        objCalvorio_Paletes_Devolvidos.Bamo_Fkey = objMovBancario.ID;
                        objCalvorio_Paletes_Devolvidos.Numero_Vale = this.textEdit_Numero_Vale.Text;
                        objCalvorio_Paletes_Devolvidos.Qtd_Palete_Aberto = 0;
                        objCalvorio_Paletes_Devolvidos.Inserir();
                    }
                    else
                    {
                        // Declining undoes every title movement and row made so far. Salvar still
                        // closes the form afterwards.
                        objConexao.Transacao_Rollback();
                        objConexao.Fechar();
                        objConexao = null;
                        return;
                    }
                }
                    
                // The pending count is refreshed only after commit, because it reads the receipt
                // back by number. A failure inside it is caught below, and the rollback then runs
                // on a transaction that has already committed.
                objConexao.Transacao_Commit(false);
                // Runs on the same connection after Transacao_Commit, outside the committed
                // transaction.
                Update_Qtd_Palete_Pendente(objConexao, Numero_Recibo);
                objConexao.Fechar();
                objConexao = null;

            }
            catch (Exception ex)
            {                
                // The error is handled by Util.Erros.Processar_Erro and is not rethrown, so the
                // caller cannot tell this path from success.
                objConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex);
            }
            
        }
        /// <summary>
        /// An existing receipt only has its plate and voucher number updated. Quantities, titles
        /// and credits are left unchanged.
        /// </summary>
        private void Update()
        {
            // No transaction: the plate and voucher change is a single Update call on its own
            // connection.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);

            // Only Numero, Placa and Numero_Vale are set on this object before Update, and nothing
            // is loaded first.
            objCalvorio_Paletes_Devolvidos.Numero = this.ID;

            objCalvorio_Paletes_Devolvidos.Placa = this.textEdit_Veiculo_Placa.Text;
            objCalvorio_Paletes_Devolvidos.Numero_Vale = this.textEdit_Numero_Vale.Text;
            
            objCalvorio_Paletes_Devolvidos.Update();
            objConexao.Fechar();
        }

        /// <summary>
        /// Recounts the open pallets of the receipt's client by adding qtd_palete over all of the
        /// client's remaining titles, then stores that total against the receipt. The count is for
        /// the client, not only for the titles this receipt settled.
        /// </summary>
        private void Update_Qtd_Palete_Pendente(CALTARIX.ConexaoSqlClient objConexao, int Numero_Recibo)
        {
            // Uses the caller's connection, which is still open after the commit in Insert.
            clsCalvorio_paletes_devolvidos objCalvorio_Paletes_Devolvidos = new clsCalvorio_paletes_devolvidos(Sessao.Sessao_Atual, objConexao);
            
            objCalvorio_Paletes_Devolvidos.Numero = Numero_Recibo.ToString();
            // Filling the object by receipt number supplies Cust_Fkey, and that chooses whose
            // titles are recounted.
            objCalvorio_Paletes_Devolvidos.Carregar_Por_Numero();
            // Searches in CLIENTE mode with only the client, so driver and OC have no effect on
            // the recount.
            DataTable dtPaletes = objCalvorio_Paletes_Devolvidos.Carregar_Titulos_Paletes(objCalvorio_Paletes_Devolvidos.Cust_Fkey, "", "", "CLIENTE");
            int Qtd_Aberta = 0;
            foreach(DataRow drPaletes in dtPaletes.Rows){
                // An empty result leaves zero. A DBNull qtd_palete throws here.
                Qtd_Aberta += Convert.ToInt32(drPaletes["qtd_palete"]);
            }
            // Writes the total against the receipt number. Every row sharing that number is keyed
            // the same way.
            objCalvorio_Paletes_Devolvidos.Update_Qtd_Palete_Pendente(objCalvorio_Paletes_Devolvidos.Numero, Qtd_Aberta);
            
        }

        /// <summary>
        /// Closing with Cancel tells the caller that nothing was saved.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }        

        #region Stored Procedures
        /// <summary>
        /// Turns a null client or driver into an empty string before the stored procedure call. It
        /// also passes the configured pallet price along with the search.
        /// </summary>
        private DataTable Titulos_Paletes_(String sIDCliente, String sIDMotorista, String sNumero_OC, string sTipo)
        {
            if (sIDMotorista == null)
                sIDMotorista = "";
            if (sIDCliente == null)
                sIDCliente = "";
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Reads the pallet price on this method's own connection, before the procedure runs on
            // that connection.
            decimal valor_palete_financeiro = Convert.ToDecimal(clsParametro.Pegar(objConexao, "CALVORIO_VALOR_PALETE", "").Valor);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmControle_Paletes_Lancamento");
            // Client and driver go as Char parameters, while OC and mode go as VarChar.
            objStored_Procedure.Adicionar_Parametro("@tore_cust_fkey", SqlDbType.Char, sIDCliente);
            objStored_Procedure.Adicionar_Parametro("@carr_pkey", SqlDbType.Char, sIDMotorista);
            objStored_Procedure.Adicionar_Parametro("@OC", SqlDbType.VarChar, sNumero_OC);
            objStored_Procedure.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, sTipo);
            objStored_Procedure.Adicionar_Parametro("@Valor_Palete_Financeiro", SqlDbType.Decimal, valor_palete_financeiro);
            try
            {
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                // Failures are rethrown as translated errors. Fechar below runs only on success.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            objConexao.Fechar();
            // Only the first table of the result set is returned. Any further tables are ignored.
            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Fetches the history rows for one receipt number through its own connection.
        /// </summary>
        private DataTable Carregar_Grid_Historico_(String sNumero_Documento)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmControle_Paletes_historico");
            // The receipt number arrives as a string but is declared as an Int parameter, so it
            // must hold numeric text.
            objStored_Procedure.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, sNumero_Documento);
            try
            {
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            objConexao.Fechar();
            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Runs on the caller's connection and transaction. It closes nothing, because the caller
        /// owns the connection.
        /// </summary>
        private String Pegar_Sequencia_Movimento(String IDTitulo, CALTARIX.ConexaoSqlClient objConexao)
        {
            // Called right after Movimentar, so the sequence it reads comes from the movement
            // written in the same transaction.
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmControle_Paletes_Pegar_Sequencia_Movimento");
            objStored_Procedure.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, IDTitulo);
            try
            {
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Reads the first row's remo_sequ, so an empty result throws IndexOutOfRange, which
            // ends in the insert's rollback.
            return objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["remo_sequ"].ToString();
        }

        /// <summary>
        /// Creates a bank account for the client through the stored procedure. It runs inside the
        /// insert's transaction, so a rollback also removes the new account.
        /// </summary>
        private String Incluir_Conta_Cliente(String IsIDCliente, CALTARIX.ConexaoSqlClient objConexao)
        {
            // Like Pegar_Sequencia_Movimento, it leaves closing the connection to the caller.
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmControle_Paletes_Pegar_Incluir_Conta_Banco_Cliente");
            objStored_Procedure.Adicionar_Parametro("@bacc_cust_fkey", SqlDbType.Char, IsIDCliente);
            try
            {
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // The return value is always an empty string, and Insert ignores it.
            return "";
        }
        
        
        #endregion


        #region Designer

        /// <summary>
        /// Holds designer-created components such as caltarixValidacao, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, grid columns and layout items. The ID column, tore_pkey, has no
        /// Visible setting and stays hidden, yet Insert still relies on that field in the search
        /// results.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl_Grid = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Oc = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Titulo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage_Historico = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Historico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Numero_Vale = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Atualiza_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_OC_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Observacao_Credito = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Data_Baixa = new DevExpress.XtraEditors.DateEdit();
            this.uscFiltro_Transportadora_Persistencia_Simples1 = new BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Veiculo_Placa = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.evranoTextEdit_Quantidade_Devolvida = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem_Placa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade_Devolvida = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Baixa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Motorista = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Baixa = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_OC = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Obs = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grid)).BeginInit();
            this.xtraTabControl_Grid.SuspendLayout();
            this.xtraTabPage_Oc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulo)).BeginInit();
            this.xtraTabPage_Historico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Vale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OC_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao_Credito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Baixa.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Baixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Veiculo_Placa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Devolvida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraTabControl_Grid);
            this.layoutControl1.Controls.Add(this.textEdit_Numero_Vale);
            this.layoutControl1.Controls.Add(this.simpleButton_Atualiza_Grid);
            this.layoutControl1.Controls.Add(this.textEdit_OC_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Observacao_Credito);
            this.layoutControl1.Controls.Add(this.dateEdit_Data_Baixa);
            this.layoutControl1.Controls.Add(this.uscFiltro_Transportadora_Persistencia_Simples1);
            this.layoutControl1.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl1.Controls.Add(this.textEdit_Veiculo_Placa);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.evranoTextEdit_Quantidade_Devolvida);
            this.layoutControl1.Controls.Add(this.uscFiltro_Cliente_Persistencia_Simples_Cliente);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(339, 365, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(822, 556);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xtraTabControl_Grid
            // 
            this.xtraTabControl_Grid.Location = new System.Drawing.Point(12, 200);
            this.xtraTabControl_Grid.Name = "xtraTabControl_Grid";
            this.xtraTabControl_Grid.SelectedTabPage = this.xtraTabPage_Oc;
            this.xtraTabControl_Grid.Size = new System.Drawing.Size(798, 343);
            this.xtraTabControl_Grid.TabIndex = 30;
            this.xtraTabControl_Grid.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Oc,
            this.xtraTabPage_Historico});
            // 
            // xtraTabPage_Oc
            // 
            this.xtraTabPage_Oc.Controls.Add(this.gridControl_Titulo);
            this.xtraTabPage_Oc.Name = "xtraTabPage_Oc";
            this.xtraTabPage_Oc.Size = new System.Drawing.Size(796, 318);
            this.xtraTabPage_Oc.Text = "OC - Paletes";
            // 
            // gridControl_Titulo
            // 
            this.gridControl_Titulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulo.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Titulo.MainView = this.gridView_Titulo;
            this.gridControl_Titulo.Name = "gridControl_Titulo";
            this.gridControl_Titulo.Size = new System.Drawing.Size(796, 318);
            this.gridControl_Titulo.TabIndex = 14;
            this.gridControl_Titulo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulo});
            // 
            // gridView_Titulo
            // 
            this.gridView_Titulo.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Titulo.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_Titulo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView_Titulo.GridControl = this.gridControl_Titulo;
            this.gridView_Titulo.Name = "gridView_Titulo";
            this.gridView_Titulo.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "tore_pkey";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "OC";
            this.gridColumn2.FieldName = "fiou_docu_numb";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Data";
            this.gridColumn5.DisplayFormat.FormatString = "d";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "tore_regi_date";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Cliente";
            this.gridColumn6.FieldName = "cust_alia";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 126;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Motorista";
            this.gridColumn3.FieldName = "carr_alia";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 150;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "QTD de Paletes";
            this.gridColumn4.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "qtd_palete";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "qtd_palete", "{0:N0}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 100;
            // 
            // xtraTabPage_Historico
            // 
            this.xtraTabPage_Historico.Controls.Add(this.gridControl_Historico);
            this.xtraTabPage_Historico.Name = "xtraTabPage_Historico";
            this.xtraTabPage_Historico.Size = new System.Drawing.Size(796, 318);
            this.xtraTabPage_Historico.Text = "Histórico";
            // 
            // gridControl_Historico
            // 
            this.gridControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Historico.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Historico.MainView = this.gridView_Historico;
            this.gridControl_Historico.Name = "gridControl_Historico";
            this.gridControl_Historico.Size = new System.Drawing.Size(796, 318);
            this.gridControl_Historico.TabIndex = 15;
            this.gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Historico});
            // 
            // gridView_Historico
            // 
            this.gridView_Historico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Historico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView_Historico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Historico.GridControl = this.gridControl_Historico;
            this.gridView_Historico.Name = "gridView_Historico";
            this.gridView_Historico.OptionsView.ShowFooter = true;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "tcpad_id";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Documento";
            this.gridColumn8.FieldName = "Documento";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Data";
            this.gridColumn9.DisplayFormat.FormatString = "d";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn9.FieldName = "tcpad_data";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Cliente/Fornecedor";
            this.gridColumn10.FieldName = "Cliente_Fornecedor";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 126;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Lancamento";
            this.gridColumn11.FieldName = "tcpad_baixa";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 3;
            this.gridColumn11.Width = 150;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Quantidade";
            this.gridColumn12.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "tcpad_quantidade";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "qtd_palete", "{0:N0}")});
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 4;
            this.gridColumn12.Width = 100;
            // 
            // textEdit_Numero_Vale
            // 
            this.textEdit_Numero_Vale.Location = new System.Drawing.Point(668, 12);
            this.textEdit_Numero_Vale.Name = "textEdit_Numero_Vale";
            this.textEdit_Numero_Vale.Properties.MaxLength = 10;
            this.textEdit_Numero_Vale.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Numero_Vale.StyleController = this.layoutControl1;
            this.textEdit_Numero_Vale.TabIndex = 29;
            // 
            // simpleButton_Atualiza_Grid
            // 
            this.simpleButton_Atualiza_Grid.Location = new System.Drawing.Point(701, 64);
            this.simpleButton_Atualiza_Grid.Name = "simpleButton_Atualiza_Grid";
            this.simpleButton_Atualiza_Grid.Size = new System.Drawing.Size(109, 22);
            this.simpleButton_Atualiza_Grid.StyleController = this.layoutControl1;
            this.simpleButton_Atualiza_Grid.TabIndex = 28;
            this.simpleButton_Atualiza_Grid.Text = "Atualizar Grid";
            // 
            // textEdit_OC_Numero
            // 
            this.textEdit_OC_Numero.Location = new System.Drawing.Point(405, 164);
            this.textEdit_OC_Numero.Name = "textEdit_OC_Numero";
            this.textEdit_OC_Numero.Size = new System.Drawing.Size(132, 20);
            this.textEdit_OC_Numero.StyleController = this.layoutControl1;
            this.textEdit_OC_Numero.TabIndex = 27;
            // 
            // textEdit_Observacao_Credito
            // 
            this.textEdit_Observacao_Credito.Location = new System.Drawing.Point(139, 115);
            this.textEdit_Observacao_Credito.Name = "textEdit_Observacao_Credito";
            this.textEdit_Observacao_Credito.Properties.MaxLength = 255;
            this.textEdit_Observacao_Credito.Size = new System.Drawing.Size(671, 20);
            this.textEdit_Observacao_Credito.StyleController = this.layoutControl1;
            this.textEdit_Observacao_Credito.TabIndex = 26;
            // 
            // dateEdit_Data_Baixa
            // 
            this.dateEdit_Data_Baixa.EditValue = null;
            this.dateEdit_Data_Baixa.Location = new System.Drawing.Point(661, 164);
            this.dateEdit_Data_Baixa.Name = "dateEdit_Data_Baixa";
            this.dateEdit_Data_Baixa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Baixa.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Baixa.Size = new System.Drawing.Size(149, 20);
            this.dateEdit_Data_Baixa.StyleController = this.layoutControl1;
            this.dateEdit_Data_Baixa.TabIndex = 25;
            // 
            // uscFiltro_Transportadora_Persistencia_Simples1
            // 
            this.uscFiltro_Transportadora_Persistencia_Simples1.Location = new System.Drawing.Point(139, 64);
            this.uscFiltro_Transportadora_Persistencia_Simples1.Name = "uscFiltro_Transportadora_Persistencia_Simples1";
            this.uscFiltro_Transportadora_Persistencia_Simples1.Size = new System.Drawing.Size(558, 23);
            this.uscFiltro_Transportadora_Persistencia_Simples1.TabIndex = 24;
            this.uscFiltro_Transportadora_Persistencia_Simples1.Transportadora = null;
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.Location = new System.Drawing.Point(139, 162);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cliente"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Motorista"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "OC")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(217, 34);
            this.radioGroup_Tipo.StyleController = this.layoutControl1;
            this.radioGroup_Tipo.TabIndex = 15;
            // 
            // textEdit_Veiculo_Placa
            // 
            this.textEdit_Veiculo_Placa.Location = new System.Drawing.Point(139, 91);
            this.textEdit_Veiculo_Placa.Name = "textEdit_Veiculo_Placa";
            this.textEdit_Veiculo_Placa.Properties.MaxLength = 20;
            this.textEdit_Veiculo_Placa.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Veiculo_Placa.StyleController = this.layoutControl1;
            this.textEdit_Veiculo_Placa.TabIndex = 13;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(139, 12);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 12;
            // 
            // evranoTextEdit_Quantidade_Devolvida
            // 
            this.evranoTextEdit_Quantidade_Devolvida.Location = new System.Drawing.Point(668, 91);
            this.evranoTextEdit_Quantidade_Devolvida.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEdit_Quantidade_Devolvida.Name = "evranoTextEdit_Quantidade_Devolvida";
            this.evranoTextEdit_Quantidade_Devolvida.Size = new System.Drawing.Size(142, 20);
            this.evranoTextEdit_Quantidade_Devolvida.TabIndex = 11;
            this.evranoTextEdit_Quantidade_Devolvida.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // uscFiltro_Cliente_Persistencia_Simples_Cliente
            // 
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = null;
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Location = new System.Drawing.Point(139, 36);
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Name = "uscFiltro_Cliente_Persistencia_Simples_Cliente";
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Size = new System.Drawing.Size(671, 24);
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator2,
            this.layoutControlItem_Cliente,
            this.layoutControlItem4,
            this.simpleSeparator1,
            this.layoutControlItem_Placa,
            this.layoutControlItem_Quantidade_Devolvida,
            this.layoutControlItem_Baixa,
            this.layoutControlItem_Motorista,
            this.layoutControlItem_Data_Baixa,
            this.emptySpaceItem6,
            this.layoutControlItem_OC,
            this.layoutControlItem_Obs,
            this.emptySpaceItem4,
            this.layoutControlItem10,
            this.emptySpaceItem1,
            this.layoutControlItem11,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(822, 556);
            this.Root.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 535);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(802, 1);
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.uscFiltro_Cliente_Persistencia_Simples_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 28);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(256, 28);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(802, 28);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem4.Control = this.textEdit_Numero;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem4.Text = "Recibo Número:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(115, 13);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 149);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(802, 1);
            // 
            // layoutControlItem_Placa
            // 
            this.layoutControlItem_Placa.Control = this.textEdit_Veiculo_Placa;
            this.layoutControlItem_Placa.Location = new System.Drawing.Point(0, 79);
            this.layoutControlItem_Placa.Name = "layoutControlItem_Placa";
            this.layoutControlItem_Placa.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem_Placa.Text = "Veículo Placa:";
            this.layoutControlItem_Placa.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Quantidade_Devolvida
            // 
            this.layoutControlItem_Quantidade_Devolvida.Control = this.evranoTextEdit_Quantidade_Devolvida;
            this.layoutControlItem_Quantidade_Devolvida.Location = new System.Drawing.Point(529, 79);
            this.layoutControlItem_Quantidade_Devolvida.Name = "layoutControlItem_Quantidade_Devolvida";
            this.layoutControlItem_Quantidade_Devolvida.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem_Quantidade_Devolvida.Text = "Quantidade Devolvida:";
            this.layoutControlItem_Quantidade_Devolvida.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Baixa
            // 
            this.layoutControlItem_Baixa.Control = this.radioGroup_Tipo;
            this.layoutControlItem_Baixa.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem_Baixa.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem_Baixa.Name = "layoutControlItem_Baixa";
            this.layoutControlItem_Baixa.Size = new System.Drawing.Size(348, 38);
            this.layoutControlItem_Baixa.Text = "Baixa Por:";
            this.layoutControlItem_Baixa.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Motorista
            // 
            this.layoutControlItem_Motorista.Control = this.uscFiltro_Transportadora_Persistencia_Simples1;
            this.layoutControlItem_Motorista.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem_Motorista.MaxSize = new System.Drawing.Size(0, 27);
            this.layoutControlItem_Motorista.MinSize = new System.Drawing.Size(232, 27);
            this.layoutControlItem_Motorista.Name = "layoutControlItem_Motorista";
            this.layoutControlItem_Motorista.Size = new System.Drawing.Size(689, 27);
            this.layoutControlItem_Motorista.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Motorista.Text = "Motorista:";
            this.layoutControlItem_Motorista.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Data_Baixa
            // 
            this.layoutControlItem_Data_Baixa.Control = this.dateEdit_Data_Baixa;
            this.layoutControlItem_Data_Baixa.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem_Data_Baixa.Location = new System.Drawing.Point(529, 150);
            this.layoutControlItem_Data_Baixa.Name = "layoutControlItem_Data_Baixa";
            this.layoutControlItem_Data_Baixa.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem_Data_Baixa.Size = new System.Drawing.Size(273, 38);
            this.layoutControlItem_Data_Baixa.Text = "Data da Baixa:";
            this.layoutControlItem_Data_Baixa.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Data_Baixa.TextSize = new System.Drawing.Size(115, 0);
            this.layoutControlItem_Data_Baixa.TextToControlDistance = 5;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 127);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 22);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 22);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(802, 22);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_OC
            // 
            this.layoutControlItem_OC.Control = this.textEdit_OC_Numero;
            this.layoutControlItem_OC.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem_OC.CustomizationFormText = "OC";
            this.layoutControlItem_OC.Location = new System.Drawing.Point(348, 150);
            this.layoutControlItem_OC.Name = "layoutControlItem_OC";
            this.layoutControlItem_OC.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem_OC.Size = new System.Drawing.Size(181, 38);
            this.layoutControlItem_OC.Text = "Nº OC:";
            this.layoutControlItem_OC.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_OC.TextSize = new System.Drawing.Size(40, 20);
            this.layoutControlItem_OC.TextToControlDistance = 5;
            // 
            // layoutControlItem_Obs
            // 
            this.layoutControlItem_Obs.Control = this.textEdit_Observacao_Credito;
            this.layoutControlItem_Obs.Location = new System.Drawing.Point(0, 103);
            this.layoutControlItem_Obs.Name = "layoutControlItem_Obs";
            this.layoutControlItem_Obs.Size = new System.Drawing.Size(802, 24);
            this.layoutControlItem_Obs.Text = "Observação de Crédito:";
            this.layoutControlItem_Obs.TextSize = new System.Drawing.Size(115, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(273, 79);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(256, 24);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButton_Atualiza_Grid;
            this.layoutControlItem10.Location = new System.Drawing.Point(689, 52);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(113, 27);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(273, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(256, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Numero_Vale;
            this.layoutControlItem11.Location = new System.Drawing.Point(529, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem11.Text = "Vale Número:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControl_Grid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 188);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(802, 347);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(0, 0);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmControle_Paletes_Lancamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 556);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmControle_Paletes_Lancamento";
            this.Text = "Controle de Paletes Devolvidos";
            this.Load += new System.EventHandler(this.FrmControle_Paletes_Lancamento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grid)).EndInit();
            this.xtraTabControl_Grid.ResumeLayout(false);
            this.xtraTabPage_Oc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulo)).EndInit();
            this.xtraTabPage_Historico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Vale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OC_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao_Credito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Baixa.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Baixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Veiculo_Placa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade_Devolvida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
