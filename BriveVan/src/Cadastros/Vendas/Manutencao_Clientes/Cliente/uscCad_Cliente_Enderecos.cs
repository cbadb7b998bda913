/*
 * Edits a customer's addresses: one delivery address, one billing address and a grid of extra
 * addresses. The two fixed addresses sit in CALTARIXEndereco_Completo editors placed inside the
 * designer's placeholder controls, while the extra addresses live in a DataTable bound to the grid
 * and are added or changed through frmCad_Cliente_Endereco dialogs. The owning screen sets Cliente
 * and Tipo_Cliente, then calls Limpar, Carregar, Validar, Salvar and Salvar_Enderecos_Adicionais.
 * Carregar and both save methods need Cliente to be set first. Tipo_Cliente decides which address
 * fields are required, by adding or removing them from the caltarixValidacao component.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using CALTARIX.Resources;
using CALTARIX.Resources.Idiomas;
using BriveVan._Util.Seguranca;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente {
    public partial class uscCad_Cliente_Enderecos : UserControl {
        #region === Campos ===

        /// <summary>
        /// Customer being edited; set only through the write-only Cliente property and read by
        /// Carregar, Salvar and Salvar_Enderecos_Adicionais.
        /// </summary>
        clsCliente myCliente;
        /// <summary>
        /// Customer type whose Obrigar_Preenchimento_* flags drive Ajustar_Obrigatoriedades; null
        /// means no address field is required.
        /// </summary>
        clsTipo_Cliente myTipo_Cliente;

        // Campos de dados
        private DataTable myEnderecos;

        /// <summary>
        /// Both editors are created with the control and live for its whole life;
        /// Inicializar_Componentes puts them inside the designer placeholders, and the read-only
        /// properties below hand out these same instances.
        /// </summary>
        private CALTARIXEndereco_Completo myEndereco_Entrega = new CALTARIXEndereco_Completo();
        private CALTARIXEndereco_Completo myEndereco_Cobranca = new CALTARIXEndereco_Completo();

        #endregion

        #region === Propriedades ===

        public clsCliente Cliente {
            // No getter, so the customer can only be replaced from outside, never read back
            // through this property.
            set { myCliente = value; }
        }
        public clsTipo_Cliente Tipo_Cliente {
            // Setting the type reapplies the required-field rules at once, so changing the
            // customer type on the parent screen updates validation without any other call.
            set {
                myTipo_Cliente = value;
                Ajustar_Obrigatoriedades();
            }
        }
        public BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }
        /// <summary>
        /// Returns the live editor control, not a copy of its values, so callers reading it see
        /// whatever is typed at that moment.
        /// </summary>
        public CALTARIXEndereco_Completo Endereco_Entrega {
            get { return myEndereco_Entrega; }
        }
        public CALTARIXEndereco_Completo Endereco_Cobranca {
            get { return myEndereco_Cobranca; }
        }

        #endregion

        #region === Eventos Públicos ===

        /// <summary>
        /// Raised by both copy buttons with empty event args; the parent's handler is expected to
        /// fill the args with its commercial address, which is then copied into the delivery or
        /// billing editor.
        /// </summary>
        public event EventHandler<CALTARIX_Copiar_Endereco_EventArgs> CALTARIX_Copiar_Endereco_Comercial;

        #endregion

        #region === Construtor ===

        public uscCad_Cliente_Enderecos() {
            // The designer must create the buttons and grid before the handlers below can be
            // attached to them.
            InitializeComponent();

            this.simpleButton_Copiar_Cobranca.Click += new System.EventHandler(this.SimpleButton_Copiar_Cobranca_Click);
            this.simpleButton_Copiar_Entrega.Click += new System.EventHandler(this.SimpleButton_Copiar_Entrega_Click);

            this.simpleButton_Adicionar.Click += new EventHandler(SimpleButton_Adicionar_Click);
            this.simpleButton_Alterar.Click += new EventHandler(SimpleButton_Alterar_Click);
            this.simpleButton_Remover.Click += new EventHandler(SimpleButton_Remover_Click);

            // Double-clicking a row opens the same edit dialog as the Alterar button, but only
            // while that button is enabled, so disabling the button also blocks editing by
            // double-click.
            this.gridView_Enderecos.DoubleClick += new EventHandler((s, e) => {
                if (this.simpleButton_Alterar.Enabled) SimpleButton_Alterar_Click(s, e);
            });

            // Runs after the handlers are attached; it places the address editors, styles the grid
            // and buttons, and applies the initial required-field rules.
            Inicializar_Componentes();
        }

        #endregion

        #region === Eventos ===

        /// <summary>
        /// Removes the focused extra address after a yes/no confirmation.
        /// </summary>
        private void SimpleButton_Remover_Click(object sender, EventArgs e) {
            // A negative handle means no data row is focused, for example an empty grid or a
            // focused group row, since the grouping panel is enabled in Inicializar_Componentes.
            if (this.gridView_Enderecos.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            // On a DataTable source the row is marked Deleted or detached rather than saved at
            // once; Salvar_Enderecos_Adicionais skips rows left in the Deleted state.
            this.gridView_Enderecos.DeleteRow(this.gridView_Enderecos.FocusedRowHandle);
        }

        /// <summary>
        /// Opens the address dialog filled from the focused row and, on OK, writes every field back
        /// into that same row.
        /// </summary>
        private void SimpleButton_Alterar_Click(object sender, EventArgs e) {
            // Same guard as Remover: nothing happens without a focused data row.
            if (this.gridView_Enderecos.FocusedRowHandle < 0) return;

            var objeto = new frmCad_Cliente_Endereco();
            // Each cell is read by column name; these names must match the columns made by
            // Criar_DataTable_Endereco and by the table that Pegar_Enderecos_Adicionais returns.
            objeto.Identificacao = this.gridView_Enderecos.GetFocusedRowCellValue("clend_nome").ToString();
            objeto.Endereco.Logradouro = this.gridView_Enderecos.GetFocusedRowCellValue("clend_adrr").ToString();
            objeto.Endereco.Numero = this.gridView_Enderecos.GetFocusedRowCellValue("clend_numb").ToString();
            objeto.Endereco.Complemento = this.gridView_Enderecos.GetFocusedRowCellValue("clend_comp").ToString();
            objeto.Endereco.CEP = this.gridView_Enderecos.GetFocusedRowCellValue("clend_zip").ToString();
            objeto.Endereco.Bairro = this.gridView_Enderecos.GetFocusedRowCellValue("clend_neib").ToString();
            objeto.Endereco.Cidade = this.gridView_Enderecos.GetFocusedRowCellValue("clend_city").ToString();
            objeto.Endereco.UF = this.gridView_Enderecos.GetFocusedRowCellValue("clend_stat").ToString();
            objeto.Endereco.Pais = this.gridView_Enderecos.GetFocusedRowCellValue("clend_coun").ToString();
            // clend_cpf_cnpj has no grid column, yet it is still read from and written to the row,
            // so it travels with the row without being shown.
            objeto.CNPJ_CPF = this.gridView_Enderecos.GetFocusedRowCellValue("clend_cpf_cnpj").ToString();
            objeto.Endereco.Ponto_de_Referencia = this.gridView_Enderecos.GetFocusedRowCellValue("clend_ponto_referencia").ToString();
            objeto.Endereco.Latitude = this.gridView_Enderecos.GetFocusedRowCellValue("clend_latitude").ToString();
            objeto.Endereco.Longitude = this.gridView_Enderecos.GetFocusedRowCellValue("clend_longitude").ToString();

            // Cancelling the dialog leaves the row as it was, because no cell is written until the
            // result is OK.
            if (objeto.ShowDialog() == DialogResult.OK) {
                
                // The summary column is rebuilt from the edited parts, so it stays in step with
                // them; e.g. Logradouro "Rua A", Numero "10", Bairro "Centro", Cidade "Cidade X"
                // and UF "SP" give "Rua A, 10 - Centro - Cidade X/SP".
                this.gridView_Enderecos.SetFocusedRowCellValue("Endereco_Completo", objeto.Endereco.Logradouro + ", " + objeto.Endereco.Numero + " - " + objeto.Endereco.Bairro + " - " + objeto.Endereco.Cidade + "/" + objeto.Endereco.UF);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_nome", objeto.Identificacao);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_adrr", objeto.Endereco.Logradouro);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_numb", objeto.Endereco.Numero);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_comp", objeto.Endereco.Complemento);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_zip", objeto.Endereco.CEP);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_neib", objeto.Endereco.Bairro);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_city", objeto.Endereco.Cidade);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_stat", objeto.Endereco.UF);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_coun", objeto.Endereco.Pais);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_cpf_cnpj", objeto.CNPJ_CPF);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_ponto_referencia", objeto.Endereco.Ponto_de_Referencia);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_latitude", objeto.Endereco.Latitude);
                this.gridView_Enderecos.SetFocusedRowCellValue("clend_longitude", objeto.Endereco.Longitude);

            }
        }

        /// <summary>
        /// Opens an empty address dialog and, on OK, appends a new row to myEnderecos.
        /// </summary>
        private void SimpleButton_Adicionar_Click(object sender, EventArgs e) {
            var objeto = new frmCad_Cliente_Endereco();

            objeto.ShowDialog();
            // The result is checked on the form after ShowDialog returns; any result other than OK
            // adds nothing.
            if (objeto.DialogResult == DialogResult.OK) {
                var linha = myEnderecos.NewRow();

                // Same summary format as in Alterar; this column is only for display and is not
                // read by Salvar_Enderecos_Adicionais.
                linha["Endereco_Completo"] = objeto.Endereco.Logradouro + ", " + objeto.Endereco.Numero + " - " + objeto.Endereco.Bairro + " - " + objeto.Endereco.Cidade + "/" + objeto.Endereco.UF;
                linha["clend_nome"] = objeto.Identificacao;
                linha["clend_adrr"] = objeto.Endereco.Logradouro;
                linha["clend_numb"] = objeto.Endereco.Numero;
                linha["clend_comp"] = objeto.Endereco.Complemento;
                linha["clend_zip"] = objeto.Endereco.CEP;
                linha["clend_neib"] = objeto.Endereco.Bairro;
                linha["clend_city"] = objeto.Endereco.Cidade;
                linha["clend_stat"] = objeto.Endereco.UF;
                linha["clend_coun"] = objeto.Endereco.Pais;
                linha["clend_cpf_cnpj"] = objeto.CNPJ_CPF;
                linha["clend_ponto_referencia"] = objeto.Endereco.Ponto_de_Referencia;
                linha["clend_latitude"] = objeto.Endereco.Latitude;
                linha["clend_longitude"] = objeto.Endereco.Longitude;

                myEnderecos.Rows.Add(linha);

                // After Limpar the grid has no DataSource, so the first row added binds the table;
                // later additions only refresh the grid that is already bound to it.
                if (this.gridControl_Enderecos.DataSource == null) this.gridControl_Enderecos.DataSource = myEnderecos;
                else this.gridControl_Enderecos.RefreshDataSource();
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // once its values have been copied.
            objeto.Dispose();
        }

        /// <summary>
        /// Fills the delivery address from the commercial address that the parent supplies by
        /// handling CALTARIX_Copiar_Endereco_Comercial. The user's confirmation comes first, so
        /// declining changes nothing.
        /// </summary>
        private void SimpleButton_Copiar_Entrega_Click(object sender, EventArgs e) {
            // The confirmation comes before the event is raised, so saying No neither asks the
            // parent for an address nor changes the delivery editor.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Copiar_Endereco) == DialogResult.No) return;

            var ev = new CALTARIX_Copiar_Endereco_EventArgs();
            // With no subscriber the args keep the values they had when created, and those are
            // what the lines below copy.
            CALTARIX_Copiar_Endereco_Comercial?.Invoke(sender, ev);

            if (ev != null) {
                // Every address field, including coordinates, is overwritten, so anything typed in
                // the delivery editor before is replaced.
                myEndereco_Entrega.Logradouro = ev.Logradouro;
                myEndereco_Entrega.Numero = ev.Numero;
                myEndereco_Entrega.Bairro = ev.Bairro;
                myEndereco_Entrega.Complemento = ev.Complemento;
                myEndereco_Entrega.CEP = ev.CEP;
                myEndereco_Entrega.Cidade = ev.Cidade;
                myEndereco_Entrega.UF = ev.UF;
                myEndereco_Entrega.Pais = ev.Pais;
                myEndereco_Entrega.Ponto_de_Referencia = ev.Ponto_de_Referencia;
                myEndereco_Entrega.Latitude = ev.Latitude;
                myEndereco_Entrega.Longitude = ev.Longitude;
                
            }
        }

        /// <summary>
        /// Mirror of SimpleButton_Copiar_Entrega_Click for the billing editor: same confirmation,
        /// same event, same field-by-field copy.
        /// </summary>
        private void SimpleButton_Copiar_Cobranca_Click(object sender, EventArgs e) {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Copiar_Endereco) == DialogResult.No) return;

            var ev = new CALTARIX_Copiar_Endereco_EventArgs();
            // The sender passed on is the clicked button, so a handler shared by both copy actions
            // could tell billing from delivery by it.
            CALTARIX_Copiar_Endereco_Comercial?.Invoke(sender, ev);

            if (ev != null) {
                // Overwrites every billing field with what the handler put in the args.
                myEndereco_Cobranca.Logradouro = ev.Logradouro;
                myEndereco_Cobranca.Numero = ev.Numero;
                myEndereco_Cobranca.Bairro = ev.Bairro;
                myEndereco_Cobranca.Complemento = ev.Complemento;
                myEndereco_Cobranca.CEP = ev.CEP;
                myEndereco_Cobranca.Cidade = ev.Cidade;
                myEndereco_Cobranca.UF = ev.UF;
                myEndereco_Cobranca.Pais = ev.Pais;
                myEndereco_Cobranca.Ponto_de_Referencia = ev.Ponto_de_Referencia;
                myEndereco_Cobranca.Latitude = ev.Latitude;
                myEndereco_Cobranca.Longitude = ev.Longitude;

            }
        }

        #endregion

        #region === Métodos ===

        // Funções de inicialização do componente
        private void Inicializar_Componentes() {
            // Fill docking lets the control take the whole area of the tab or panel that hosts it.
            this.Dock = DockStyle.Fill;

            // Each placeholder is emptied before its editor is added, so it holds only that one
            // editor.
            this.myEndereco_Entrega.CALTARIX_Habilitar_Mascara_EX = true;
            this.xtraUserControl_Endereco_Entrega.Controls.Clear();
            this.xtraUserControl_Endereco_Entrega.Controls.Add(this.myEndereco_Entrega);

            this.myEndereco_Cobranca.CALTARIX_Habilitar_Mascara_EX = true;
            this.xtraUserControl_Endereco_Cobranca.Controls.Clear();
            this.xtraUserControl_Endereco_Cobranca.Controls.Add(this.myEndereco_Cobranca);
            
            // The grid is editable in place, and edits go straight into the bound myEnderecos
            // rows, alongside the dialog-based Adicionar and Alterar paths.
            var atributos = new GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            // Applies the attribute set through the project's GridView extension; the auto filter
            // and grouping panel can hide rows from view but not from the bound table.
            this.gridView_Enderecos.CALTARIX_Ajustar_UI(atributos);

            // Both copy buttons share the same paste icon; the other three get add, edit and
            // delete icons, all at 16 pixels, placed left of the text.
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Copiar_Entrega, Icones_16.Colar_1, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Copiar_Cobranca, Icones_16.Colar_1, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Adicionar, Icones_16.Adicionar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Alterar, Icones_16.Editar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Remover, Icones_16.Excluir, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            
            // At this point myTipo_Cliente is still null unless already set, so the first pass
            // removes every address field from validation; setting Tipo_Cliente later runs this
            // again.
            Ajustar_Obrigatoriedades();
        }

        // Métodos para ajustar regras da tela ( validação, etc )
        private void Ajustar_Obrigatoriedades() {

            // Ajusta obrigariedade para endereço
            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_Endereco) {
                // Each flag adds or removes its fields for both delivery and billing together, so
                // the two addresses always share the same rules. E.g. a type with Endereco and UF
                // required but not Cidade registers eight address fields and two UF combos, and
                // removes both city fields.
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Entrega.TextEdit_Logradouro, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Logradouro_Entrega);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Entrega.TextEdit_Numero, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Numero_Entrega);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Entrega.TextEdit_Bairro, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Bairro_Entrega);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Entrega.TextEdit_CEP, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_CEP_Entrega);

                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Cobranca.TextEdit_Logradouro, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Logradouro_Cobranca);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Cobranca.TextEdit_Numero, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Numero_Cobranca);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Cobranca.TextEdit_Bairro, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Bairro_Cobranca);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Cobranca.TextEdit_CEP, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_CEP_Cobranca);
            } else {
                // Removal runs whenever the type is null or the flag is off, so switching to a
                // type with looser rules drops fields that an earlier type had made required.
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Entrega.TextEdit_Logradouro);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Entrega.TextEdit_Numero);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Entrega.TextEdit_Bairro);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Entrega.TextEdit_CEP);

                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Cobranca.TextEdit_Logradouro);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Cobranca.TextEdit_Numero);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Cobranca.TextEdit_Bairro);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Cobranca.TextEdit_CEP);
            }

            // Ajusta obrigariedade para cidade
            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_Cidade) {
                // City is handled apart from the main address fields, so a type can require a city
                // without requiring street, number, district and postal code.
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Entrega.TextEdit_Cidade, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Cidade_Entrega);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Cobranca.TextEdit_Cidade, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_Cidade_Cobranca);
            } else {
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Entrega.TextEdit_Cidade);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Cobranca.TextEdit_Cidade);
            }

            // Ajusta obrigariedade para uf
            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_UF) {
                // UF is checked on the combo box editor rather than a text editor.
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Entrega.ComboBoxEdit_UF, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_UF_Entrega);
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.myEndereco_Cobranca.ComboBoxEdit_UF, Idiomas.Mensagens_Telas.uscCad_Cliente_Enderecos__Val_UF_Cobranca);
            } else {
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Entrega.ComboBoxEdit_UF);
                caltarixValidacao.CALTARIX_Remover_Controle(this.myEndereco_Cobranca.ComboBoxEdit_UF);
            }
            
            // Validation is re-run after the rule changes, with the same false argument used by
            // Limpar, Carregar and Validar.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

       

        // Métodos de contrução do objeto.
        private DataTable Criar_DataTable_Endereco() {
            // Every column is a string, so latitude and longitude are kept as text here and in the
            // grid.
            var tabela = new DataTable();
            // The column names are the keys used by the grid columns, by Adicionar, by Alterar and
            // by Salvar_Enderecos_Adicionais; renaming one means changing all of them.
            tabela.Columns.Add(new DataColumn("Endereco_Completo", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_nome", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_adrr", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_numb", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_comp", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_zip", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_neib", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_city", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_stat", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_coun", typeof(string)));
            // Kept in the table although the designer shows no grid column for it.
            tabela.Columns.Add(new DataColumn("clend_cpf_cnpj", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_ponto_referencia", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_latitude", typeof(string)));
            tabela.Columns.Add(new DataColumn("clend_longitude", typeof(string)));

            return tabela;
        }

        // Métodos da Interface

        #region === Interface ===
        /// <summary>
        /// Limpa todos os campos da tela.
        /// </summary>
        public void Limpar()
        {
            // Empties both fixed address editors.
            myEndereco_Entrega.Limpar();
            myEndereco_Cobranca.Limpar();

            // The grid is unbound before the table is replaced, so the first later Adicionar binds
            // the new table through its DataSource null branch.
            gridControl_Enderecos.DataSource = null;
            // A fresh, empty table with the expected columns is created so that Adicionar has a
            // table to add rows to after clearing.
            myEnderecos = Criar_DataTable_Endereco();

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Carrega os dados do objeto na tela.
        /// </summary>
        public void Carregar()
        {
            // Needs Cliente set beforehand; the city, UF and country values are read through
            // Cidade, Cidade.UF and Cidade.Pais, so those objects must be present on both
            // addresses.
            myEndereco_Entrega.Logradouro = myCliente.Endereco_Entrega.Logradouro;
            myEndereco_Entrega.Numero = myCliente.Endereco_Entrega.Numero;
            myEndereco_Entrega.Bairro = myCliente.Endereco_Entrega.Bairro;
            myEndereco_Entrega.Complemento = myCliente.Endereco_Entrega.Complemento;
            myEndereco_Entrega.CEP = myCliente.Endereco_Entrega.CEP;
            // The editor holds city, UF and country as plain text: the city name, the UF code
            // (Sigla) and the country name.
            myEndereco_Entrega.Cidade = myCliente.Endereco_Entrega.Cidade.Nome;
            myEndereco_Entrega.UF = myCliente.Endereco_Entrega.Cidade.UF.Sigla;
            myEndereco_Entrega.Pais = myCliente.Endereco_Entrega.Cidade.Pais.Nome;
            myEndereco_Entrega.Ponto_de_Referencia = myCliente.Endereco_Entrega.Ponto_de_Referencia;
            myEndereco_Entrega.Latitude = myCliente.Endereco_Entrega.Latitude;
            myEndereco_Entrega.Longitude = myCliente.Endereco_Entrega.Longitude;

            myEndereco_Cobranca.Logradouro = myCliente.Endereco_Cobranca.Logradouro;
            myEndereco_Cobranca.Numero = myCliente.Endereco_Cobranca.Numero;
            myEndereco_Cobranca.Bairro = myCliente.Endereco_Cobranca.Bairro;
            myEndereco_Cobranca.Complemento = myCliente.Endereco_Cobranca.Complemento;
            myEndereco_Cobranca.CEP = myCliente.Endereco_Cobranca.CEP;
            myEndereco_Cobranca.Cidade = myCliente.Endereco_Cobranca.Cidade.Nome;
            myEndereco_Cobranca.UF = myCliente.Endereco_Cobranca.Cidade.UF.Sigla;
            myEndereco_Cobranca.Pais = myCliente.Endereco_Cobranca.Cidade.Pais.Nome;
            myEndereco_Cobranca.Ponto_de_Referencia = myCliente.Endereco_Cobranca.Ponto_de_Referencia;
            myEndereco_Cobranca.Latitude = myCliente.Endereco_Cobranca.Latitude;
            myEndereco_Cobranca.Longitude = myCliente.Endereco_Cobranca.Longitude;

            // The customer's table replaces myEnderecos outright, so rows added in the grid before
            // loading are dropped; its columns must use the names built by
            // Criar_DataTable_Endereco.
            myEnderecos = myCliente.Pegar_Enderecos_Adicionais();
            gridControl_Enderecos.DataSource = myEnderecos;
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Salva o objeto a partir dos dados da tela.
        /// </summary>
        public void Salvar()
        {
            // Copies the editor values back onto the customer's address objects; the extra
            // addresses are not touched here but by Salvar_Enderecos_Adicionais.
            myCliente.Endereco_Entrega.Logradouro = myEndereco_Entrega.Logradouro;
            myCliente.Endereco_Entrega.Numero = myEndereco_Entrega.Numero;
            myCliente.Endereco_Entrega.Bairro = myEndereco_Entrega.Bairro;
            myCliente.Endereco_Entrega.Complemento = myEndereco_Entrega.Complemento;
            myCliente.Endereco_Entrega.CEP = myEndereco_Entrega.CEP;
            // A new city object is built from the three texts alone, replacing whatever city
            // object the address held before.
            myCliente.Endereco_Entrega.Cidade = new clsCidade(null) {
                Nome = myEndereco_Entrega.Cidade,
                UF = new clsUF(null) { Sigla = myEndereco_Entrega.UF },
                Pais = new clsPais(null) { Nome = myEndereco_Entrega.Pais }
            };
            myCliente.Endereco_Entrega.Ponto_de_Referencia = myEndereco_Entrega.Ponto_de_Referencia;
            myCliente.Endereco_Entrega.Latitude = myEndereco_Entrega.Latitude;
            myCliente.Endereco_Entrega.Longitude = myEndereco_Entrega.Longitude;

            myCliente.Endereco_Cobranca.Logradouro = myEndereco_Cobranca.Logradouro;
            myCliente.Endereco_Cobranca.Numero = myEndereco_Cobranca.Numero;
            myCliente.Endereco_Cobranca.Bairro = myEndereco_Cobranca.Bairro;
            myCliente.Endereco_Cobranca.Complemento = myEndereco_Cobranca.Complemento;
            myCliente.Endereco_Cobranca.CEP = myEndereco_Cobranca.CEP;
            // Same rebuild of the city, UF and country objects for the billing address.
            myCliente.Endereco_Cobranca.Cidade = new clsCidade(null) {
                Nome = myEndereco_Cobranca.Cidade,
                UF = new clsUF(null) { Sigla = myEndereco_Cobranca.UF },
                Pais = new clsPais(null) { Nome = myEndereco_Cobranca.Pais }
            };
            myCliente.Endereco_Cobranca.Ponto_de_Referencia = myEndereco_Cobranca.Ponto_de_Referencia;
            myCliente.Endereco_Cobranca.Latitude = myEndereco_Cobranca.Latitude;
            myCliente.Endereco_Cobranca.Longitude = myEndereco_Cobranca.Longitude;
        }

        /// <summary>
        /// Salva os endereços adicionais a partir dos dados da tela.
        /// </summary>
        public void Salvar_Enderecos_Adicionais() {
            // All of the customer's extra addresses are removed before the loop, so the stored
            // list is rebuilt from the table instead of being updated row by row.
            myCliente.Excluir_Enderecos();

            // Iterates over the rows of the bound DataTable, so rows hidden by the auto filter or
            // grouping panel enabled in Inicializar_Componentes are still saved; rows removed in
            // the grid are skipped. Each cell is read with ToString, so a DBNull cell becomes
            // an empty string and a missing column throws.
            for (int I = 0; I <= (this.myEnderecos?.Rows.Count ?? 0) - 1; I++) {
                var linha = this.myEnderecos.Rows[I];
                // Reading fields of a row in the Deleted state throws, so these rows must be
                // skipped before any cell is read.
                if (linha.RowState == DataRowState.Deleted) continue;

                // Each record is tied to the current session, the customer's connection and the
                // customer object.
                var clienteEndereco = new clsCliente_Endereco(Util.Sessao.Sessao_Atual, this.myCliente.Conexao) {
                    Cliente = this.myCliente
                };

                clienteEndereco.Identificacao = linha["clend_nome"].ToString();
                clienteEndereco.Logradouro = linha["clend_adrr"].ToString();
                clienteEndereco.Numero = linha["clend_numb"].ToString();
                clienteEndereco.Complemento = linha["clend_comp"].ToString();
                clienteEndereco.CEP = linha["clend_zip"].ToString();
                clienteEndereco.Bairro = linha["clend_neib"].ToString();
                clienteEndereco.Cidade = linha["clend_city"].ToString();
                clienteEndereco.UF = linha["clend_stat"].ToString();
                clienteEndereco.Pais = linha["clend_coun"].ToString();
                clienteEndereco.CNPJ_CPF = linha["clend_cpf_cnpj"].ToString();
                clienteEndereco.Ponto_Referencia = linha["clend_ponto_referencia"].ToString();
                clienteEndereco.Latitude = linha["clend_latitude"].ToString();
                clienteEndereco.Longitude = linha["clend_longitude"].ToString();

                // Rows are inserted in table order, one call per row.
                clienteEndereco.Inserir();
            }
        }

        /// <summary>
        /// Criar restrições de formulário.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes) {
            // Validation is re-run first so the component's state reflects the current field
            // values before it is handed over.
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
            // The validation component is passed as a whole, so the restrictions receive every
            // field that Ajustar_Obrigatoriedades registered.
            objRestricoes.Adicionar(this.caltarixValidacao);
        }
        #endregion
        /// <summary>
        /// Ajustar estado e país
        /// </summary>
        public void Ajustar_Estado_Pais() {
            // Passes the call to both address editors, delivery first and billing second.
            myEndereco_Entrega.Ajustar_Estado_Pais();
            myEndereco_Cobranca.Ajustar_Estado_Pais();
        }

        #endregion

    }
}
