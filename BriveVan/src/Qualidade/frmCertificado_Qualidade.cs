/*
 * Lets a user create a quality certificate or view a saved one. A template picked from a lookup
 * fills an attribute grid, and the certificate is tied either to a product or to a sales-order
 * item found by its order number. Load wires the handlers and fills the template lookup, and Shown
 * then reads a saved certificate through Carregar when myCerq_ID is set. myCerq_ID is the state
 * shared by Shown, Carregar_Atributos and Salvar, and it decides whether the form works on a new
 * record or a saved one. Saving validates through the EVRANOCadastro component, whose
 * ValidandoCampo handler skips the fields of the tab that is not selected, and then writes the
 * header and every grid row in one transaction.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CALTARIX;


#endregion

namespace BriveVan.Qualidade
{
    /// <summary>
    /// Callers set Cerq_ID before showing the form. After a save that does not throw, DialogResult
    /// is OK and the form closes itself.
    /// </summary>
    public class frmCertificado_Qualidade : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Propriedades

            /// <summary>
            /// Empty means a new certificate; any other value is the ID of a saved certificate,
            /// which the form loads and shows read-only.
            /// </summary>
            private string myCerq_ID = String.Empty;
            /// <summary>
            /// Write-only; set it before the form is shown, since Shown reads it once to decide
            /// whether to load.
            /// </summary>
            public string Cerq_ID
            {
                set
                {
                    this.myCerq_ID = value;
                }
            }

        #endregion Propriedades

        #region Construtor

        /// <summary>
        /// Only the designer layout is built here. Handlers and data are attached later, in Load.
        /// </summary>
        public frmCertificado_Qualidade()
        {
            InitializeComponent();
        }

        #endregion Construtor

        #region Eventos

            /// <summary>
            /// Apart from Load itself, every handler is attached here rather than in the designer,
            /// so none of them is active before the form loads.
            /// </summary>
            private void frmCertificado_Qualidade_Load(object sender, EventArgs e)
            {
                // Loading is done on Shown, after Load has filled the template lookup, so the
                // saved template ID can match a row in that lookup.
                this.Shown += new EventHandler(frmCertificado_Qualidade_Shown);
                // Save runs validation, asks for confirmation, then calls Salvar inside the busy
                // indicator.
                this.barButtonItem_Salvar.ItemClick += barButtonItem_Salvar_ItemClick;
                this.searchLookUpEdit_Modelo.EditValueChanged += searchLookUpEdit_Modelo_EditValueChanged;
                this.gridView_Atributos.ShowingEditor += gridView_Atributos_ShowingEditor;
                // Lets the form skip fields that belong to the tab that is not selected.
                this.evranoCadastro_Certificado.ValidandoCampo += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs>(evranoCadastro_Certificado_ValidandoCampo);
                // The Carregar button is the only place that fills the order-item lookup.
                this.simpleButton_Carregar.Click += simpleButton_Carregar_Click;
                // TextChanged clears the item lookup on every keystroke, so Carregar has to be
                // pressed again after the number changes.
                this.textEdit_Numero_Pedido.TextChanged += textEdit_Numero_Pedido_TextChanged;
                this.textEdit_Numero_Pedido.LostFocus += textEdit_Numero_Pedido_LostFocus;
                // Runs after the handlers are attached. It fills the template lookup and sets the
                // date default before Shown fires.
                this.Inicializar_Componentes();
            }


            /// <summary>
            /// Shown is raised only the first time the form is displayed, so a saved certificate is
            /// read once.
            /// </summary>
            private void frmCertificado_Qualidade_Shown(object sender, EventArgs e)
            {
                // A blank or whitespace ID opens an empty form for a new certificate.
                if (!String.IsNullOrWhiteSpace(myCerq_ID)) this.Carregar();
            }

            private void textEdit_Numero_Pedido_LostFocus(object sender, EventArgs e)
            {
                CALTARIX.Funcoes.Texto.Preencher_Zeros(textEdit_Numero_Pedido.Text, 10);
            }

        private void textEdit_Numero_Pedido_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the order number clears the chosen item and its list, so an item from a
            // different order cannot be saved.
            searchLookUpEdit_Item_Pedido.EditValue = null;
            searchLookUpEdit_Item_Pedido.Properties.DataSource = null;
        }

        /// <summary>
        /// Each click opens a new connection and runs the item search for the typed order. The
        /// first table of the result feeds the item lookup.
        /// </summary>
        private void simpleButton_Carregar_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient pconGeral = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure psp_Pesquisa = new Stored_Procedure("sp_EVRANO_frmCertificado_Qualidade_searchLookUpEdit_Item_Pedido");
            // The number is left-padded with zeros to 10 characters, the same length as the box's
            // MaxLength.
            psp_Pesquisa.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, CALTARIX.Funcoes.Texto.Preencher_Zeros(textEdit_Numero_Pedido.Text, 10));
            // For a typed order 4521 the parameter sent is 0000004521, following the padding
            // described above.
            pconGeral.Carregar_Stored_Procedure(psp_Pesquisa);

            // With no rows the item list stays empty, because the last text change already cleared
            // it, and a warning is shown.
            if (psp_Pesquisa.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The popup widens to fit its columns.
                this.searchLookUpEdit_Item_Pedido.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.searchLookUpEdit_Item_Pedido.Properties.ShowClearButton = false;
                // Item_Pedido is a column of the procedure's result and is used as the display
                // text. The popup view shows seli_orde, bar code, description and unit, and keeps
                // seli_pkey as a hidden column.
                this.searchLookUpEdit_Item_Pedido.Properties.DisplayMember = "Item_Pedido";
                // The saved value is seli_pkey. Salvar passes it to the sales-order item object as
                // its Pkey.
                this.searchLookUpEdit_Item_Pedido.Properties.ValueMember = "seli_pkey";
                this.searchLookUpEdit_Item_Pedido.Properties.DataSource = psp_Pesquisa.Retorno_DataSet.Tables[0];
            }
            else
            {
                // The warning text comes from the resource strings.
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCertificado_Qualidade___PedidoNaoEncontrado);
            }
        }

            /// <summary>
            /// Called by the validation component for each field it checks. Setting Tipo_Validacao
            /// to Cancelar_Validacao drops that field from the check.
            /// </summary>
            private void evranoCadastro_Certificado_ValidandoCampo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs e)
            {
                // This relies on the validated control sitting exactly three parents deep inside
                // the product filter control. Changing that nesting makes this branch stop
                // matching.
                if (e.Controle_Validado.Parent.Parent.Parent.Name == this.uscFiltro_Produto_Persistencia_Simples_Produto.Name)
                {
                    // Only the fields on the selected tab are checked. The product is not required
                    // when a sales-order item is used, and the other way round.
                    if (xtraTabControl_Certificado.SelectedTabPage == xtraTabPage_Pedido_Venda)
                    {
                        e.Tipo_Validacao = CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao;
                    }
                }
                else if (e.Controle_Validado.Name == this.searchLookUpEdit_Item_Pedido.Name)
                {
                    if (xtraTabControl_Certificado.SelectedTabPage == xtraTabPage_Produto)
                    {
                        e.Tipo_Validacao = CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao;
                    }
                }
            }

            /// <summary>
            /// Raised before a cell editor opens. Cancelling it keeps the cell read-only.
            /// </summary>
            private void gridView_Atributos_ShowingEditor(object sender, CancelEventArgs e)
            {
                // The cast holds because this handler is attached only to gridView_Atributos.
                DevExpress.XtraGrid.Views.Grid.GridView myView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

                // Only the Valor column can be edited. Name and formula come from the template and
                // are saved as they are shown.
                String[] sColunas_Permitidas = new String[1];
                sColunas_Permitidas[0] = "Valor";
                bool bCampoPermitido = false;
                foreach (String sColuna in sColunas_Permitidas)
                {
                    // Both names are upper-cased before the compare, so a field named VALOR would
                    // also match.
                    if (sColuna.ToUpper() == myView.FocusedColumn.FieldName.ToUpper())
                    {
                        bCampoPermitido = true;
                    }
                }
                // Any column not in the list, such as Nome or Formula, gets no editor.
                if (!bCampoPermitido) e.Cancel = true;
            }

            private void searchLookUpEdit_Modelo_EditValueChanged(object sender, EventArgs e)
            {
                // This also runs when Carregar sets the template of a saved certificate.
                // Carregar_Atributos then loads the saved attributes by certificate ID, not by the
                // template.
                this.Carregar_Atributos(this.searchLookUpEdit_Modelo.EditValue.ToString());
            }

            private void barButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
            {
                // The save runs only if the fields go through validation and the user confirms.
                if (this.evranoCadastro_Certificado.Executar_Validar_Cadastro())
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração do Certificado?") == DialogResult.Yes)
                    {
                        // Shows the busy indicator. The finally block makes sure Descansar runs
                        // even when Salvar throws.
                        Util.Trabalho.Iniciar(true);
                        try
                        {
                            this.Salvar();
                            // OK tells the caller that a certificate was written.
                            this.DialogResult = DialogResult.OK;
                        }
                        finally
                        {
                            Util.Trabalho.Descansar();
                        }
                        // Reached only after a save that does not throw. An exception from Salvar
                        // leaves the method after the finally block, so the form stays open.
                        this.Close();
                    }
                }
            }

        #endregion Eventos

        #region Metodos Privados

            /// <summary>
            /// Inicializa os componentes deste formulário
            /// </summary>
            private void Inicializar_Componentes()
            {
                // The busy indicator is paired with Descansar at the end of this method.
                Util.Trabalho.Iniciar(true);
                this.ribbon_Certificado.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
                this.ribbon_Certificado.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
                // Index 4 of the 16-pixel collection. The same index is used in the 32-pixel
                // collection for the large image.
                this.barButtonItem_Salvar.ImageIndex = 4;
                this.barButtonItem_Salvar.LargeImageIndex = this.barButtonItem_Salvar.ImageIndex;


                // Hands this form to the validation component, which Executar_Validar_Cadastro and
                // ValidandoCampo then work against.
                this.evranoCadastro_Certificado.Setar_Form_Controlado(this);
                // The same marker the designer puts on lot, template, date and order item, set
                // here on the inner control of the product filter.
                this.uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.Tag = "#V#";

                // A new certificate defaults to the current date and time. Clearing is disabled,
                // so Salvar always has a date to read.
                this.dateEdit_Emissao.DateTime = DateTime.Now;
                // With clearing and null input disabled, the date cannot be emptied after the
                // default is set.
                this.dateEdit_Emissao.Properties.ShowClear = false;
                this.dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

                // Adds a close button to the first ribbon page. Its click closes the form without
                // saving.
                CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Certificado.Pages[0]).ItemClick += new ItemClickEventHandler(frmCertificado_Qualidade_ItemClick);

                ConexaoSqlClient pconGeral = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure psp = new Stored_Procedure("sp_EVRANO_frmCertificado_Qualidade_searchLookUpEdit_Modelo");
                // Runs the template list procedure, with no parameters, on this short-lived
                // connection.
                pconGeral.Carregar_Stored_Procedure(psp);

                this.searchLookUpEdit_Modelo.Properties.NullText = "[Nenhum Modelo Selecionado]";
                this.searchLookUpEdit_Modelo.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.searchLookUpEdit_Modelo.Properties.ShowClearButton = false;
                this.searchLookUpEdit_Modelo.Properties.DisplayMember = "mdcq_nome";
                // mdcq_id becomes EditValue. Salvar sends it as the template ID, and Carregar sets
                // it back from the saved certificate.
                this.searchLookUpEdit_Modelo.Properties.ValueMember = "mdcq_id";
                // Binding the first result table makes every returned template selectable.
                this.searchLookUpEdit_Modelo.Properties.DataSource = psp.Retorno_DataSet.Tables[0];

                // The item lookup stays without a data source until Carregar is clicked.
                this.searchLookUpEdit_Item_Pedido.Properties.NullText = "[Nenhum Item Selecionado]";

                // This connection only fills the template lookup and is closed here.
                pconGeral.Fechar(); pconGeral = null; psp = null;
                Util.Trabalho.Descansar();
            }

            /// <summary>
            /// Rebinds the attribute grid from one of two procedures. It is called from the
            /// template handler and from Carregar, and it opens its own connection for each call.
            /// </summary>
            private void Carregar_Atributos(string sMdcq_ID)
            {
                Util.Trabalho.Iniciar(true);
                ConexaoSqlClient pconGeral = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure psp;
                // The choice depends on the form's certificate ID, not on the argument. With a
                // saved certificate, sMdcq_ID is ignored.
                if (myCerq_ID == String.Empty)
                {
                    psp = new Stored_Procedure("sp_EVRANO_frmCertificado_Qualidade_Carregar_Atributos_Novo");
                    // The template ID is passed in its string form for an Int parameter.
                    psp.Adicionar_Parametro("@mdcq_id", SqlDbType.Int, sMdcq_ID);
                }
                else
                {
                    psp = new Stored_Procedure("sp_EVRANO_frmCertificado_Qualidade_Carregar_Atributos_Salvos");
                    // Uses the saved certificate's ID in the same way, as text for an Int
                    // parameter.
                    psp.Adicionar_Parametro("@cerq_id", SqlDbType.Int, myCerq_ID);
                }
                // The grid binds to the first table of the result, whose Nome, Formula and Valor
                // columns match the grid's field names.
                pconGeral.Carregar_Stored_Procedure(psp);
                // This replaces the whole attribute grid, so any values typed in are lost when the
                // template changes.
                this.gridControl_Atributos.DataSource = psp.Retorno_DataSet.Tables[0];
                Util.Trabalho.Descansar();
            }

            /// <summary>
            /// Handler for the close button that Inicializar_Componentes adds to the ribbon.
            /// </summary>
            private void frmCertificado_Qualidade_ItemClick(object sender, ItemClickEventArgs e)
            {
                this.Close();
            }

            /// <summary>
            /// Builds the certificate and attribute objects from the form and writes them on one
            /// shared connection. It is called only from the save button, after validation and
            /// confirmation.
            /// </summary>
            private void Salvar()
            {
                ConexaoSqlClient pconGeral = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Head Fisico
                BriveVan.Objetos.clsCertificado_Qualidade pCertificado_Quali = new Objetos.clsCertificado_Qualidade(null, pconGeral);
                // An empty ID makes Salvar create a new record; otherwise the existing one is
                // updated.
                pCertificado_Quali.ID = myCerq_ID;
                // The date editor cannot be null, so DateTime always holds a value here.
                pCertificado_Quali.Emissao = this.dateEdit_Emissao.DateTime;
                pCertificado_Quali.Lote = this.textEdit_Lote.Text;
                // The template object is built with only its ID, taken from the lookup's mdcq_id.
                BriveVan.Objetos.clsModelo_Certificado pModelo = new Objetos.clsModelo_Certificado(null);
                // The template editor has no clear button and must go through validation, so it
                // holds a value by the time Salvar runs.
                pModelo.ID = this.searchLookUpEdit_Modelo.EditValue.ToString();
                pCertificado_Quali.Modelo_Certificado = pModelo;
                pCertificado_Quali.Observacoes = this.memoEdit_Observacoes.Text;
                // The selected tab decides the source of the product. In the order branch the
                // product is taken from the loaded order item, not from the product filter.
                if (xtraTabControl_Certificado.SelectedTabPage == xtraTabPage_Produto)
                {
                    // The product comes from the filter control, which the validation step
                    // required on this tab.
                    pCertificado_Quali.Produto = this.uscFiltro_Produto_Persistencia_Simples_Produto.Produto;
                }
                else if (xtraTabControl_Certificado.SelectedTabPage == xtraTabPage_Pedido_Venda)
                {
                    BriveVan.Objetos.clsPedido_Venda_Item pItem_Pedido_Venda = new Objetos.clsPedido_Venda_Item(null, pconGeral);
                    // seli_pkey from the item lookup becomes the item's key, and Carregar then
                    // fills its product and order.
                    pItem_Pedido_Venda.Pkey = this.searchLookUpEdit_Item_Pedido.EditValue.ToString();
                    // The item is read before the transaction starts, so this read is not part of
                    // it.
                    pItem_Pedido_Venda.Carregar();
                    pCertificado_Quali.Produto = pItem_Pedido_Venda.Produto;
                    // Both the product and the item are set, so a certificate made from an order
                    // also records its product.
                    pCertificado_Quali.Pedido_Venda_Item = pItem_Pedido_Venda;
                }


                // The header, the removal of old attributes and the new attribute rows all run in
                // this one transaction on the same connection. Every attribute object receives
                // pconGeral so that it takes part in it.
                pconGeral.Transacao_Begin();
                // Any exception from this point until the commit goes to the catch, which undoes
                // everything written in the transaction.
                try
                {
                // Writes the header. The attribute rows below reference this same object.
                pCertificado_Quali.Salvar();


                // For an existing certificate all attributes are deleted and every grid row is
                // written again, rather than changing rows one by one.
                if (!String.IsNullOrWhiteSpace(myCerq_ID)) pCertificado_Quali.Excluir_Atributos();
                // Row handles from 0 to DataRowCount - 1 cover the data rows the view shows, in
                // view order.
                for (int i = 0; i <= gridView_Atributos.DataRowCount - 1; i++)
                {
                    BriveVan.Objetos.clsCertificado_Qualidade_Atributo pCertificado_Quali_Atri = new Objetos.clsCertificado_Qualidade_Atributo(null, pconGeral);
                    // Each attribute is linked to the header saved above, so the header must be
                    // saved first.
                    pCertificado_Quali_Atri.Certificado_Qualidade = pCertificado_Quali;
                    // Nome and Formula come from the template or the saved rows. The hidden
                    // ceat_id column in the grid is not read here.
                    pCertificado_Quali_Atri.Nome = gridView_Atributos.GetRowCellValue(i, "Nome").ToString();
                    // A DBNull cell becomes an empty string when saved.
                    pCertificado_Quali_Atri.Valor = gridView_Atributos.GetRowCellValue(i, "Valor").ToString();
                    // The grid field Formula is stored as Formula_RPT.
                    pCertificado_Quali_Atri.Formula_RPT = gridView_Atributos.GetRowCellValue(i, "Formula").ToString();
                    pCertificado_Quali_Atri.Salvar();
                }

                // The commit comes only after every row is written. If row three of five fails,
                // the header and the first two rows are rolled back as well.
                pconGeral.Transacao_Commit(false);
                }
                catch
                {
                    // The open transaction is rolled back and the connection closed.
                    pconGeral.Fechar_e_Rollback();
                    // Rethrowing means the save handler neither sets OK nor closes the form.
                    throw;
                }
                // The connection is closed through the certificate object, which holds pconGeral.
                pCertificado_Quali.Conexao.Fechar();
            }

            /// <summary>
            /// Reads the saved certificate, fills the form and locks it. It is called only from
            /// Shown, when myCerq_ID is not blank.
            /// </summary>
            private void Carregar()
            {
                // This object opens its own connection from the connection string, and it is
                // closed again after the read.
                BriveVan.Objetos.clsCertificado_Qualidade pCertificado_Quali = new Objetos.clsCertificado_Qualidade(BriveVan.Util.Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
                pCertificado_Quali.ID = myCerq_ID;
                // Reads the header fields and the linked product, template and order item that are
                // used below.
                pCertificado_Quali.Carregar();

                // Documento is shown in textEdit_Numero, which the designer makes read-only and
                // only this method fills.
                this.textEdit_Numero.Text = pCertificado_Quali.Documento;
                this.textEdit_Lote.Text = pCertificado_Quali.Lote;
                // Setting the template raises EditValueChanged, which reloads the attribute grid
                // from the saved certificate.
                this.searchLookUpEdit_Modelo.EditValue = pCertificado_Quali.Modelo_Certificado.ID;
                this.memoEdit_Observacoes.Text = pCertificado_Quali.Observacoes;
                // Overwrites the current-date default set in Inicializar_Componentes.
                this.dateEdit_Emissao.DateTime = pCertificado_Quali.Emissao;

                // A certificate without an order item was made for a specific product. Only the
                // matching tab stays visible.
                if (pCertificado_Quali.Pedido_Venda_Item == null)
                {
                    this.xtraTabControl_Certificado.SelectedTabPage = this.xtraTabPage_Produto;
                    this.xtraTabPage_Pedido_Venda.PageVisible = false;
                    // The product filter loads its product from the saved product code.
                    this.uscFiltro_Produto_Persistencia_Simples_Produto.Carregar(pCertificado_Quali.Produto.Codigo);
                }
                else
                {
                    this.xtraTabControl_Certificado.SelectedTabPage = this.xtraTabPage_Pedido_Venda;
                    this.xtraTabPage_Produto.PageVisible = false;

                    // Setting this text raises TextChanged, which clears the item lookup. The key
                    // is then set on the next line.
                    this.textEdit_Numero_Pedido.Text = pCertificado_Quali.Pedido_Venda_Item.Pedido_Venda.Numero;
                    // The item list is never loaded here, so the lookup keeps the key with no
                    // matching row. It is made read-only so that it cannot be changed.
                    this.searchLookUpEdit_Item_Pedido.EditValue = pCertificado_Quali.Pedido_Venda_Item.Pkey;

                    // With the search button disabled and both boxes read-only, the order and item
                    // cannot be changed.
                    this.simpleButton_Carregar.Enabled = false;
                    this.textEdit_Numero_Pedido.Properties.ReadOnly = true;
                    this.searchLookUpEdit_Item_Pedido.Properties.ReadOnly = true;
                }

                // The attributes are bound here first. The call below binds them again from the
                // saved-attributes procedure, and that result is the one that stays.
                this.gridControl_Atributos.DataSource = pCertificado_Quali.Pegar_Atributos().Tables[0];

                // Closes the connection the certificate object opened, before Carregar_Atributos
                // opens its own.
                pCertificado_Quali.Conexao.Fechar(); pCertificado_Quali = null;
                // The argument is not used, because myCerq_ID is set; the saved-attributes
                // procedure is the one that runs.
                this.Carregar_Atributos(String.Empty);

                //Travando os controles
                this.xtraTabControl_Certificado.Enabled = false;
                
                //Detalhes

                this.textEdit_Lote.Properties.ReadOnly = true;
                // The template is locked, so EditValueChanged cannot reload the grid while a saved
                // certificate is open. Only the Valor column can still be edited.
                this.searchLookUpEdit_Modelo.Properties.ReadOnly = true;
                // The emission date is locked like the lot and the template.
                this.dateEdit_Emissao.Properties.ReadOnly = true;
            }

            /// <summary>
            /// Designer-pattern disposal. The container holds the components created with it.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    // Disposes the container, which includes the validation component created with
                    // this.components.
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container passed to the validation component at creation, so that Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout: the tab control docked on top, the details panel below it, and the
        /// attribute grid filling the rest. Only the Load event is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Certificado = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraTabControl_Certificado = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Produto = new DevExpress.XtraTab.XtraTabPage();
            this.uscFiltro_Produto_Persistencia_Simples_Produto = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_Pedido_Venda = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton_Carregar = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Item_Pedido = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Numero_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Item_Pedido = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Lote = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Atributos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Atributos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.searchLookUpEdit_Modelo = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.evranoCadastro_Certificado = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Certificado)).BeginInit();
            this.xtraTabControl_Certificado.SuspendLayout();
            this.xtraTabPage_Produto.SuspendLayout();
            this.xtraTabPage_Pedido_Venda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Item_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Atributos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Atributos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Certificado
            // 
            this.ribbon_Certificado.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Certificado.ExpandCollapseItem.Id = 0;
            this.ribbon_Certificado.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Certificado.ExpandCollapseItem,
            this.barButtonItem_Salvar});
            this.ribbon_Certificado.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Certificado.MaxItemId = 2;
            this.ribbon_Certificado.Name = "ribbon_Certificado";
            this.ribbon_Certificado.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Certificado.Size = new System.Drawing.Size(825, 143);
            this.ribbon_Certificado.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Certificado";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Certificado";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 552);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Certificado;
            this.ribbonStatusBar.Size = new System.Drawing.Size(825, 31);
            // 
            // xtraTabControl_Certificado
            // 
            this.xtraTabControl_Certificado.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl_Certificado.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl_Certificado.Name = "xtraTabControl_Certificado";
            this.xtraTabControl_Certificado.SelectedTabPage = this.xtraTabPage_Produto;
            this.xtraTabControl_Certificado.Size = new System.Drawing.Size(821, 95);
            this.xtraTabControl_Certificado.TabIndex = 2;
            this.xtraTabControl_Certificado.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Produto,
            this.xtraTabPage_Pedido_Venda});
            // 
            // xtraTabPage_Produto
            // 
            this.xtraTabPage_Produto.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Produto);
            this.xtraTabPage_Produto.Controls.Add(this.labelControl1);
            this.xtraTabPage_Produto.Name = "xtraTabPage_Produto";
            this.xtraTabPage_Produto.Size = new System.Drawing.Size(815, 67);
            this.xtraTabPage_Produto.Text = "Produto Específico";
            // 
            // uscFiltro_Produto_Persistencia_Simples_Produto
            // 
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Complemento_WHERE = "";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Location = new System.Drawing.Point(11, 35);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Name = "uscFiltro_Produto_Persistencia_Simples_Produto";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Size = new System.Drawing.Size(784, 20);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.TabIndex = 5;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Tag = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(212, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Produto objeto do Certificado de Qualidade:";
            // 
            // xtraTabPage_Pedido_Venda
            // 
            this.xtraTabPage_Pedido_Venda.Controls.Add(this.simpleButton_Carregar);
            this.xtraTabPage_Pedido_Venda.Controls.Add(this.searchLookUpEdit_Item_Pedido);
            this.xtraTabPage_Pedido_Venda.Controls.Add(this.textEdit_Numero_Pedido);
            this.xtraTabPage_Pedido_Venda.Controls.Add(this.labelControl_Item_Pedido);
            this.xtraTabPage_Pedido_Venda.Controls.Add(this.labelControl7);
            this.xtraTabPage_Pedido_Venda.Name = "xtraTabPage_Pedido_Venda";
            this.xtraTabPage_Pedido_Venda.Size = new System.Drawing.Size(815, 67);
            this.xtraTabPage_Pedido_Venda.Text = "Pedido de Venda";
            // 
            // simpleButton_Carregar
            // 
            this.simpleButton_Carregar.Location = new System.Drawing.Point(206, 10);
            this.simpleButton_Carregar.Name = "simpleButton_Carregar";
            this.simpleButton_Carregar.Size = new System.Drawing.Size(95, 23);
            this.simpleButton_Carregar.TabIndex = 3;
            this.simpleButton_Carregar.Text = "Carregar";
            // 
            // searchLookUpEdit_Item_Pedido
            // 
            this.searchLookUpEdit_Item_Pedido.Location = new System.Drawing.Point(99, 39);
            this.searchLookUpEdit_Item_Pedido.MenuManager = this.ribbon_Certificado;
            this.searchLookUpEdit_Item_Pedido.Name = "searchLookUpEdit_Item_Pedido";
            this.searchLookUpEdit_Item_Pedido.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Item_Pedido.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Item_Pedido.Size = new System.Drawing.Size(699, 20);
            this.searchLookUpEdit_Item_Pedido.TabIndex = 2;
            this.searchLookUpEdit_Item_Pedido.Tag = "#V#";
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn9});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Item";
            this.gridColumn8.FieldName = "seli_orde";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "seli_prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Produto";
            this.gridColumn2.FieldName = "seli_prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "seli_prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "seli_pkey";
            this.gridColumn9.FieldName = "seli_pkey";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // textEdit_Numero_Pedido
            // 
            this.textEdit_Numero_Pedido.Location = new System.Drawing.Point(99, 13);
            this.textEdit_Numero_Pedido.MenuManager = this.ribbon_Certificado;
            this.textEdit_Numero_Pedido.Name = "textEdit_Numero_Pedido";
            this.textEdit_Numero_Pedido.Properties.MaxLength = 10;
            this.textEdit_Numero_Pedido.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Numero_Pedido.TabIndex = 1;
            // 
            // labelControl_Item_Pedido
            // 
            this.labelControl_Item_Pedido.Location = new System.Drawing.Point(11, 42);
            this.labelControl_Item_Pedido.Name = "labelControl_Item_Pedido";
            this.labelControl_Item_Pedido.Size = new System.Drawing.Size(61, 13);
            this.labelControl_Item_Pedido.TabIndex = 0;
            this.labelControl_Item_Pedido.Text = "Item Pedido:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(9, 16);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "N° Pedido Venda:";
            // 
            // textEdit_Lote
            // 
            this.textEdit_Lote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Lote.Location = new System.Drawing.Point(620, 30);
            this.textEdit_Lote.MenuManager = this.ribbon_Certificado;
            this.textEdit_Lote.Name = "textEdit_Lote";
            this.textEdit_Lote.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Lote.TabIndex = 5;
            this.textEdit_Lote.Tag = "#V#";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(490, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(124, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Lote, Corrida ou N° Série:";
            // 
            // gridControl_Atributos
            // 
            this.gridControl_Atributos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Atributos.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Atributos.MainView = this.gridView_Atributos;
            this.gridControl_Atributos.MenuManager = this.ribbon_Certificado;
            this.gridControl_Atributos.Name = "gridControl_Atributos";
            this.gridControl_Atributos.Size = new System.Drawing.Size(817, 190);
            this.gridControl_Atributos.TabIndex = 3;
            this.gridControl_Atributos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Atributos});
            // 
            // gridView_Atributos
            // 
            this.gridView_Atributos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn10,
            this.gridColumn5,
            this.gridColumn7});
            this.gridView_Atributos.GridControl = this.gridControl_Atributos;
            this.gridView_Atributos.Name = "gridView_Atributos";
            this.gridView_Atributos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Atributo";
            this.gridColumn4.FieldName = "Nome";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Fórmula";
            this.gridColumn10.FieldName = "Formula";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Valor";
            this.gridColumn5.FieldName = "Valor";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "ceat_id";
            this.gridColumn7.FieldName = "ceat_id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.textEdit_Lote);
            this.panelControl1.Controls.Add(this.memoEdit_Observacoes);
            this.panelControl1.Controls.Add(this.searchLookUpEdit_Modelo);
            this.panelControl1.Controls.Add(this.dateEdit_Emissao);
            this.panelControl1.Controls.Add(this.textEdit_Numero);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 97);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(821, 116);
            this.panelControl1.TabIndex = 4;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(91, 58);
            this.memoEdit_Observacoes.MenuManager = this.ribbon_Certificado;
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(725, 52);
            this.memoEdit_Observacoes.TabIndex = 8;
            // 
            // searchLookUpEdit_Modelo
            // 
            this.searchLookUpEdit_Modelo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchLookUpEdit_Modelo.Location = new System.Drawing.Point(272, 6);
            this.searchLookUpEdit_Modelo.MenuManager = this.ribbon_Certificado;
            this.searchLookUpEdit_Modelo.Name = "searchLookUpEdit_Modelo";
            this.searchLookUpEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Modelo.Properties.PopupView = this.gridView2;
            this.searchLookUpEdit_Modelo.Size = new System.Drawing.Size(543, 20);
            this.searchLookUpEdit_Modelo.TabIndex = 7;
            this.searchLookUpEdit_Modelo.Tag = "#V#";
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Modelo de Certificado";
            this.gridColumn6.FieldName = "mdcq_nome";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(91, 32);
            this.dateEdit_Emissao.MenuManager = this.ribbon_Certificado;
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(118, 20);
            this.dateEdit_Emissao.TabIndex = 6;
            this.dateEdit_Emissao.Tag = "#V#";
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(91, 6);
            this.textEdit_Numero.MenuManager = this.ribbon_Certificado;
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(118, 20);
            this.textEdit_Numero.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 61);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(67, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Observações:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 37);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Emissão:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(228, 9);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(38, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Modelo:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 9);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(71, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "N° Certificado:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Controls.Add(this.panelControl1);
            this.panelControl3.Controls.Add(this.xtraTabControl_Certificado);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 143);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(825, 409);
            this.panelControl3.TabIndex = 8;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.gridControl_Atributos);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(2, 213);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(821, 194);
            this.panelControl4.TabIndex = 5;
            // 
            // evranoCadastro_Certificado
            // 
            this.evranoCadastro_Certificado.Chave = "";
            this.evranoCadastro_Certificado.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Novo;
            // 
            // frmCertificado_Qualidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 583);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Certificado);
            this.Name = "frmCertificado_Qualidade";
            this.Ribbon = this.ribbon_Certificado;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Certificado de Qualidade";
            this.Load += new System.EventHandler(this.frmCertificado_Qualidade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Certificado)).EndInit();
            this.xtraTabControl_Certificado.ResumeLayout(false);
            this.xtraTabPage_Produto.ResumeLayout(false);
            this.xtraTabPage_Produto.PerformLayout();
            this.xtraTabPage_Pedido_Venda.ResumeLayout(false);
            this.xtraTabPage_Pedido_Venda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Item_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Atributos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Atributos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Certificado;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// The selected tab decides between product and order item in both validation and Salvar.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Certificado;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Produto;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pedido_Venda;
        private DevExpress.XtraGrid.GridControl gridControl_Atributos;
        /// <summary>
        /// Only the Valor column accepts edits, through the ShowingEditor handler.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Atributos;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Lote;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Modelo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        /// <summary>
        /// Read-only certificate number, filled only when a saved certificate is loaded.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Hidden column for ceat_id. No code reads it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// Validation component. It checks the form's fields on save and raises ValidandoCampo for
        /// each one.
        /// </summary>
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Certificado;
        /// <summary>
        /// Product picker on the product tab. Salvar reads its Produto, and Carregar fills it by
        /// code.
        /// </summary>
        private BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Produto;
        /// <summary>
        /// Order-item lookup. Its value is seli_pkey once Carregar has bound the search result.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Item_Pedido;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Pedido;
        private DevExpress.XtraEditors.LabelControl labelControl_Item_Pedido;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// Hidden popup column holding seli_pkey, the lookup's value member.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar;
        /// <summary>
        /// Formula column. Salvar reads it and stores it as Formula_RPT.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;

        #endregion


    }
}
