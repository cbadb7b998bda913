/*
 * A modal lookup dialog that finds one invoice: either an own-issued one by internal series and
 * number, or a third-party one by issuing supplier, series and number. It shows the invoice's
 * access key, counterpart name, issue date, model and total, and hands it back through the public
 * properties with DialogResult OK. Load attaches the button handlers, then Inicializar_Componentes
 * fills the series combo. Each search button sets the "#V#" tag on its own group's inputs and
 * clears the other group's tags before running the validator, then replaces the other invoice
 * field with null. When Obrigar_Selecionar_Item is true, a found invoice also fills the item
 * lookup, and Selecionar requires an item and returns it as a new item object carrying only its
 * key.
 */
using System;

 namespace BriveVan._Util.Formularios_Busca
 {
     public partial class frmBuscar_Nota_Fiscal : DevExpress.XtraBars.Ribbon.RibbonForm
     {
        /// <summary>
        /// Item results, set only by Selecionar when an item is required; which one is set follows
        /// which invoice field is non-null.
        /// </summary>
        private BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item;
        private BriveVan.Objetos.clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item;
        /// <summary>
        /// Invoice found by the last successful search; each search sets one of these two and nulls
        /// the other, and a failed search leaves both null.
        /// </summary>
        private BriveVan.Objetos.clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        private BriveVan.Objetos.clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        public BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get {  return myNota_Fiscal_Terceiros_Item ;}

            set {  myNota_Fiscal_Terceiros_Item = value ;}
        }  // Fim Property Nota_Fiscal_Terceiros_Item
    
        public BriveVan.Objetos.clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get {  return myNota_Fiscal_Propria_Item ;}

            set {  myNota_Fiscal_Propria_Item = value ;}
        }  // Fim Property Nota_Fiscal_Propria_Item
    
        /// <summary>
        /// Besides storing the flag, the setter switches the item lookup on or off, so it must not
        /// be used before InitializeComponent has created the lookup.
        /// </summary>
        private bool myObrigar_Selecionar_Item = false;
        public bool Obrigar_Selecionar_Item
        {
            get {  return myObrigar_Selecionar_Item ;}

            set
            {  
                myObrigar_Selecionar_Item = value ;
                
                if (value)
                   searchLookUpEdit_Item.Enabled = true;
                else
                   searchLookUpEdit_Item.Enabled = false;
            }
        }  // Fim Property Obrigar_Selecionar_Item
    
        public BriveVan.Objetos.clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get {  return myNota_Fiscal_Propria ;}

            set {  myNota_Fiscal_Propria = value ;}
        }  // Fim Property Nota_Fiscal_Propria
    
        public BriveVan.Objetos.clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get {  return myNota_Fiscal_Terceiros ;}

            set {  myNota_Fiscal_Terceiros = value ;}
        }  // Fim Property Nota_Fiscal_Terceiros
    
        // ===========================================================================
        public frmBuscar_Nota_Fiscal()
        {
            // Creates all controls, so the properties that touch controls can be used from here
            // on.
            InitializeComponent();
        } // Fim Sub New


        // ===========================================================================
        private void frmBuscar_Nota_Fiscal_Load(object sender, System.EventArgs e)
        {
            // Handlers are attached on Load, not in the designer, so the buttons only respond once
            // the form has loaded.
            simpleButton_Nota_Propria_Buscar.Click += simpleButton_Nota_Propria_Buscar_Click;
            simpleButton_Nota_Terceiros_Buscar.Click += simpleButton_Nota_Terceiros_Buscar_Click;
            simpleButton_Fechar.Click += simpleButton_Fechar_Click;
            simpleButton_Selecionar.Click += simpleButton_Selecionar_Click;

            evranoCadastro_Validar.ValidandoCampo += evranoCadastro_Validar_ValidandoCampo;

            // Runs after the handlers are wired; it opens a connection to fill the series combo.
            Inicializar_Componentes();

        }  // Fim Sub frmBuscar_Nota_Fiscal_Load



        // ===========================================================================
        private void simpleButton_Selecionar_Click(object sender, System.EventArgs e)
        {
            // With no invoice found yet, the dialog warns and stays open.
            if (myNota_Fiscal_Propria == null && myNota_Fiscal_Terceiros == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma nota fiscal foi selecionada.");
            }
            else
            {
                // For model "55" or "65" a blank access key blocks the selection; any other model
                // passes even with an empty key.
                if ((textEdit_Modelo.Text == "55" || textEdit_Modelo.Text == "65") && string.IsNullOrWhiteSpace(textEdit_Chave_Acesso.Text))
                {
                    Util.Mensagem.Exibir_Aviso("A nota selecionada está sem a informação de chave de acesso, não sendo possível referenciá-la.");
                }
                else
                {
                    if (myObrigar_Selecionar_Item)
                    {
                        // The return keeps the dialog open, so the caller never gets OK without an
                        // item while the flag is set.
                        if (searchLookUpEdit_Item.EditValue == null)
                        {
                            Util.Mensagem.Exibir_Aviso("É obrigatório selecionar um item da nota localizada anteriormente.");
                            return;
                        }

                        // Nota própria
                        if (myNota_Fiscal_Propria != null)
                        {
                            // If both invoice fields were non-null, the own-invoice branch wins.
                            // The value is the lookup's "Chave" column, as set in Carregar_Itens,
                            // and the constructor gets null.
                            myNota_Fiscal_Propria_Item = new BriveVan.Objetos.clsNota_Fiscal_Propria_Item(null);
                            myNota_Fiscal_Propria_Item.Pkey = searchLookUpEdit_Item.EditValue.ToString();
                        }
                        else
                        {
                            myNota_Fiscal_Terceiros_Item = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item(null);
                            myNota_Fiscal_Terceiros_Item.Pkey = searchLookUpEdit_Item.EditValue.ToString();
                        } // Fim IF myNota_Fiscal
                    } // Fim IF Obrigar_Selecionar_Item


                    // The caller reads the invoice and item properties after seeing OK.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                } // Fim IF myNota_Fiscal
            } // Fim IF myNota_Fiscal
        }  // Fim Sub simpleButton_Selecionar_Click



        // ===========================================================================
        private void simpleButton_Fechar_Click(object sender, System.EventArgs e)
        {
            // The invoice fields are not cleared here, so a caller must check DialogResult rather
            // than test the properties for null.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }  // Fim Sub simpleButton_Fechar_Click



        // ===========================================================================
        private void evranoCadastro_Validar_ValidandoCampo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            // Only adjusts where the validator draws its error icon.
            e.Posicao_Icone_Erro = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
        }  // Fim Sub evranoCadastro_Validar_ValidandoCampo


        // ===========================================================================
        private void simpleButton_Nota_Terceiros_Buscar_Click(object sender, System.EventArgs e)
        {
            // Limpar Controles
            searchLookUpEdit_Item.Properties.DataSource = null;
            // The shared counterpart label and text box show the issuer for third-party invoices
            // and the recipient for own invoices. The item list is emptied before the search, so a
            // failed search leaves no old items.
            labelControl_Destinatario.Text = "Emitente:";

            // Limpar TAGS 
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Controle_ComboBoxEdit.Tag = string.Empty;
            // Own-invoice inputs get empty tags while the third-party inputs below get "#V#",
            // before Executar_Validar_Cadastro runs.
            textEdit_Nota_Fiscal_Propria_Numero.Tag = string.Empty;
            //
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.CALTARIX_Controle_Persistencia_Simples.Tag = "#V#";
            textEdit_Nota_Fiscal_Terceiros_Numero.Tag = "#V#";
            // Fim Limpar TAGS 
            if (evranoCadastro_Validar.Executar_Validar_Cadastro(true))
            {
                // Tentar buscar a nota fiscal
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Dropping the own invoice first means Selecionar and Carregar_Itens only see the
                // third-party one.
                myNota_Fiscal_Propria = null;
                myNota_Fiscal_Terceiros = new BriveVan.Objetos.clsNota_Fiscal_Terceiros(Util.Sessao.Sessao_Atual, myConexao);

                // The search uses the supplier chosen in the filter; Cliente is set to null before
                // loading.
                myNota_Fiscal_Terceiros.Emitente.Fornecedor = uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.Fornecedor;
                myNota_Fiscal_Terceiros.Emitente.Cliente = null;

                myNota_Fiscal_Terceiros.Serie = textEdit_Serie.Text.Trim();
                // Preencher_Zeros is applied with width 10, the same as the input's MaxLength.
                myNota_Fiscal_Terceiros.Numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(textEdit_Nota_Fiscal_Terceiros_Numero.Text, 10);

                // When no invoice matches, the field is reset to null so Selecionar reports that
                // nothing was chosen.
                if (myNota_Fiscal_Terceiros.Carregar_Por_Numero() == false)
                {
                    myNota_Fiscal_Terceiros = null;
                    Util.Mensagem.Exibir_Aviso("A nota fiscal não foi encontrada. Confirme se os dados foram digitados corretamente.");
                }
                else
                {
                    //  Foi encontrada a nota fiscal
                    textEdit_Chave_Acesso.Text = myNota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;

                    // Emitente
                    if (myNota_Fiscal_Terceiros.Emitente.Cliente == null)
                        textEdit_Destinatario.Text = myNota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;
                    else
                        textEdit_Destinatario.Text = myNota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
                    // Fim emitente

                    textEdit_Emissao.Text = myNota_Fiscal_Terceiros.Data_Emissao.ToString("dd/MM/yyyy");
                    // Third-party invoices carry their model directly, while own invoices take it
                    // from their fiscal series.
                    textEdit_Modelo.Text = myNota_Fiscal_Terceiros.Modelo.ID;
                    // "C2" formats the total as currency with two decimals in the current culture;
                    // the date uses the fixed day/month/year pattern.
                    textEdit_Total.Text = myNota_Fiscal_Terceiros.Total_Nota.ToString("C2");
                    


                    // Carregar os itens
                    if (myObrigar_Selecionar_Item)
                        Carregar_Itens();


                } // Fim IF Carregar...

                // The connection is closed on both the found and not-found paths.
                myConexao.Fechar();
                myConexao = null;
            } // Fim IF myEVRANO...
        }  // Fim Sub simpleButton_Nota_Terceiros_Buscar_Click


        // ===========================================================================
        private void simpleButton_Nota_Propria_Buscar_Click(object sender, System.EventArgs e)
        {
            // Limpar Controles
            searchLookUpEdit_Item.Properties.DataSource = null;
            // Mirror of the third-party search, with the counterpart label switched back to
            // recipient.
            labelControl_Destinatario.Text = "Destinatário:";

            // Limpar TAGS 
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Controle_ComboBoxEdit.Tag = "#V#";
            // Series and number get "#V#" here while the supplier and third-party number get empty
            // tags.
            textEdit_Nota_Fiscal_Propria_Numero.Tag = "#V#";
             // 
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.CALTARIX_Controle_Persistencia_Simples.Tag =  string.Empty;
            textEdit_Nota_Fiscal_Terceiros_Numero.Tag = string.Empty;
            // Fim Limpar TAGS 
            if (evranoCadastro_Validar.Executar_Validar_Cadastro(true))
            {
                // Tentar buscar a nota fiscal
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Dropping the third-party invoice first means only the own invoice is current.
                myNota_Fiscal_Terceiros = null;
                myNota_Fiscal_Propria = new BriveVan.Objetos.clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, myConexao);

                // The fiscal series comes from the combo; its Modelo is later read for the model
                // box.
                myNota_Fiscal_Propria.Serie_Fiscal = uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Serie_Fiscal;
                myNota_Fiscal_Propria.Numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(textEdit_Nota_Fiscal_Propria_Numero.Text, 10);

                // Not found resets the field to null, as in the third-party search.
                if (myNota_Fiscal_Propria.Carregar_Por_Numero() == false)
                {
                    myNota_Fiscal_Propria = null;
                    Util.Mensagem.Exibir_Aviso("A nota fiscal não foi encontrada. Confirme se os dados foram digitados corretamente.");
                }
                else
                {
                    //  Foi encontrada a nota fiscal
                    textEdit_Chave_Acesso.Text = myNota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;

                    // Destinatario
                    if (myNota_Fiscal_Propria.Destinatario.Cliente == null)
                        textEdit_Destinatario.Text = myNota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;
                    else
                        textEdit_Destinatario.Text = myNota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;
                    // Fim Destinatario

                    textEdit_Emissao.Text = myNota_Fiscal_Propria.Data_Emissao.ToString("dd/MM/yyyy");
                    // The model comes from the series object, not from the invoice itself.
                    textEdit_Modelo.Text = myNota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                    textEdit_Total.Text = myNota_Fiscal_Propria.Total_Nota.ToString("C2");
                    // Carregar os itens
                    if (myObrigar_Selecionar_Item)
                        Carregar_Itens();

                } // Fim IF

                myConexao.Fechar();
                myConexao = null;
            } // Fim IF myEVRANO...
        }  // Fim Sub  simpleButton_Nota_Propria_Buscar_Click



        // ===========================================================================
        private void Inicializar_Componentes()
        {

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Set to false before Carregar, overriding the designer's true, so the series list is
            // loaded with this flag off.
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Carregar(myConexao);

            myConexao.Fechar();
            myConexao = null;

            // Icones dos botoes
            simpleButton_Nota_Propria_Buscar.Image = CALTARIX.Resources.Icones_16.Buscar;
            // Icons are assigned at runtime, not in the designer.
            simpleButton_Nota_Terceiros_Buscar.Image = CALTARIX.Resources.Icones_16.Buscar;
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            simpleButton_Selecionar.Image = CALTARIX.Resources.Icones_16.Ok;


            // EVRANO
            evranoCadastro_Validar.Setar_Form_Controlado(this);
        }  // Fim Sub Inicializar_Componentes


        // ===========================================================================
        private void Carregar_Itens()
        {
            // Called only after a successful load, so the invoice it reads here is non-null.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure myStored = new CALTARIX.Stored_Procedure("sp_EVRANO_frmBuscar_Nota_Fiscal_Carregar_Itens");

            if (myNota_Fiscal_Propria != null)
            {
                // Exactly one of the two key parameters gets a value and the other gets DBNull, so
                // the procedure receives only the current invoice's key.
                myStored.Adicionar_Parametro("@fiot_fiou_fkey", System.Data.SqlDbType.Char, myNota_Fiscal_Propria.Pkey, false);
                myStored.Adicionar_Parametro("@fiit_fiin_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            }
            else
            {
                myStored.Adicionar_Parametro("@fiot_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                myStored.Adicionar_Parametro("@fiit_fiin_fkey", System.Data.SqlDbType.Char, myNota_Fiscal_Terceiros.Pkey, false);
            }


            // The result is read as a DataSet, whose first table becomes the lookup's data source.
            myConexao.Carregar_Stored_Procedure(myStored,CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            searchLookUpEdit_Item.Properties.DisplayMember = "Item";
            // "Chave" becomes EditValue and thus the Pkey set in Selecionar; the grid columns also
            // bind to Codigo, Item, Qtde, Unitario and Total from this same table.
            searchLookUpEdit_Item.Properties.ValueMember = "Chave";

            searchLookUpEdit_Item.Properties.DataSource = myStored.Retorno_DataSet.Tables[0];

            // The connection is closed once the table is bound.
            myConexao.Fechar();
            myConexao = null;
        }  // Fim Sub Carregar_Itens

     } // Fim Class FrmBuscar_Nota_Fiscal
 } // Fim NameSpace BriveVan._Util.Formularios_Busca
