/*
 * Drives a quality-certificate editing form: a document (own note, third-party note or order) is
 * looked up by number, its items fill a lookup, and each chosen item is saved as a certificate
 * item with chemical composition, mechanical test values and a run identifier. State is shared
 * through private fields: myCerd_ID holds the certificate header ID, myChaveDocumento the loaded
 * document key, and myCeid_ID the item last clicked in the grid. Adding items saves the header
 * first through _Salvar_Cabeçalho so that myCerd_ID exists, then saves the items, then rebuilds
 * the items grid from the database with Carregar_Grid. Handlers are wired in the Load handler, and
 * an existing certificate is loaded on Shown, once the series combo and model lookup have been
 * filled.
 */
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;
using Funcoes = CALTARIX.Funcoes;


namespace BriveVan._Especifico.IXTEREL
{
    public partial class frmCertificado_Qualidade_Doc : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Hosts the Salvar button. Inicializar_Componentes gives it the 16 and 32 pixel image
        /// collections and adds a close button to its first page.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Certificado;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Saves the header only, through Salvar(true). Its handler asks for confirmation first and
        /// closes the form with DialogResult.OK when the save succeeds.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// Linked to this form in Inicializar_Componentes. Its ValidandoCampo event is subscribed
        /// to a handler with an empty body, so it rejects no field.
        /// </summary>
        private EVRANOCadastro evranoCadastro_Certificado;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Certificado;
        /// <summary>
        /// The designer hides this date editor, but its DateTime is still written into every item
        /// saved, added or altered. It is filled by the last-certificate prefill and cleared to
        /// null by Limpar_Tela.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Ult_Certificado;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Todos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        /// <summary>
        /// Its SelectedIndex selects the document type across the form. The lookup and header code
        /// map 0 to own notes, 1 to third-party notes, 3 to purchase orders and 4 to sales orders.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Documento;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        /// <summary>
        /// Run text. It is trimmed on save and alter, and it is left empty for items added in bulk
        /// that have no earlier certificate.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Corrida;
        private DevExpress.XtraEditors.TextEdit textEdit_Carga_Prova;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit_Dureza;
        private DevExpress.XtraEditors.TextEdit textEdit_Alongamento;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit_Restriccao;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit textEdit_Carga_Captura;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit textEdit_Limite_Escalonamento;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit textEdit_Limite_Resistencia;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        /// <summary>
        /// Certificate model lookup. It is set to ID 1 and made read-only at startup, and the
        /// header save converts its EditValue with ToString.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Modelo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.GroupControl groupControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        /// <summary>
        /// The chemical editors use a mask with four decimal places and start at zero. Their Valor
        /// is copied as is into the matching Quimica_ fields of an item.
        /// </summary>
        private CALTARIXTextEditNumero evranoTextEditNumero_Cu;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Complemento;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private CALTARIXTextEditNumero evranoTextEditNumero_MO;
        private CALTARIXTextEditNumero evranoTextEditNumero_NI;
        private CALTARIXTextEditNumero evranoTextEditNumero_CR;
        private CALTARIXTextEditNumero evranoTextEditNumero_S;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private CALTARIXTextEditNumero evranoTextEditNumero_P;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private CALTARIXTextEditNumero evranoTextEditNumero_SI;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private CALTARIXTextEditNumero evranoTextEditNumero_MN;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private CALTARIXTextEditNumero evranoTextEditNumero_C;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEdit_Norma;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit_Material;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        /// <summary>
        /// Read-only display of the certificate's Documento. Only Carregar_Tela fills it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        /// <summary>
        /// Item lookup whose value member is chave_item_nota. Its popup rows also carry chave_item,
        /// the product key, and chave_documento, and several handlers read the focused popup row
        /// rather than EditValue.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Document number typed by the user, limited to 10 characters by the designer. Any change
        /// to it empties the item lookup.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl_Item_Pedido;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Receives the attachments control that Inicializar_Componentes creates and docks to fill
        /// the page.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Anexos;
        /// <summary>
        /// Shows the certificate's saved items. Carregar_Grid replaces its DataSource as a whole,
        /// and the hidden ceid_id column identifies each row for Alterar, Remover and the row
        /// click.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private GridView gridView1;


        /// <summary>
        /// Write-only entry point for the caller. Set it before the form is shown to open an
        /// existing certificate. Left empty, the form starts a new one.
        /// </summary>
        public string Cerd_ID { set { myCerd_ID = value; } }

        /// <summary>
        /// Certificate header ID. It stays empty until the first header save, which copies the ID
        /// back, and then every later item is linked to it.
        /// </summary>
        private string myCerd_ID = string.Empty;
        /// <summary>
        /// ID of the certificate item last clicked in the grid. Alterar requires it, and the
        /// last-certificate prefill copies it into the item object it uses.
        /// </summary>
        private string myCeid_ID = string.Empty;
        private string myChaveDocumento = string.Empty;
        /// <summary>
        /// The exit and entry item keys survive between saves on this form. Each save overwrites
        /// only the one chosen by the key length, and both are written into the item being saved.
        /// </summary>
        private string myChaveDocumentoItem_Saida = string.Empty;
        private string myChaveDocumentoItem_Entrada = string.Empty;

        public frmCertificado_Qualidade_Doc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached in code here, so none of them is active before Load runs.
        /// Inicializar_Componentes is called after all the wiring, and Shown is subscribed here
        /// because it fires after Load.
        /// </summary>
        private void frmCertificado_Qualidade_Load(object sender, EventArgs e)
        {
            this.Shown += frmCertificado_Qualidade_Shown;

            barButtonItem_Salvar.ItemClick += barButtonItem_Salvar_ItemClick;
            gridView_Itens.ShowingEditor += gridView_Atributos_ShowingEditor;

            evranoCadastro_Certificado.ValidandoCampo += evranoCadastro_Certificado_ValidandoCampo;
            simpleButton_Carregar.Click += simpleButton_Carregar_Click;
            // Both handlers watch the document number box. TextChanged runs on every keystroke and
            // on programmatic Text assignments too.
            textEdit_Documento.TextChanged += textEdit_Numero_Pedido_TextChanged;
            textEdit_Documento.LostFocus += textEdit_Numero_Pedido_LostFocus;

            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;
            gridView_Itens.Click += GridView_Itens_Click;
            radioGroup_Tipo_Documento.SelectedIndexChanged += RadioGroup_Tipo_Documento_SelectedIndexChanged;
            searchLookUpEdit_Item.EditValueChanged += SearchLookUpEdit_Item_EditValueChanged;
            simpleButton_Alterar.Click += SimpleButton_Alterar_Click;
            simpleButton_Adicionar_Todos.Click += SimpleButton_Adicionar_Todos_Click;
            Inicializar_Componentes();
        }

        /// <summary>
        /// This adds every item of the loaded document. Each item gets the product's last
        /// certificate values when they exist, and the screen values otherwise.
        /// </summary>
        private void SimpleButton_Adicionar_Todos_Click(object sender, EventArgs e)
        {
            // The key is set only by a successful document load. This check comes before any
            // header save, so nothing is written while no document is loaded.
            if (myChaveDocumento == string.Empty)
            {
                Mensagem.Exibir_Aviso("Nehum documento selecionado!");
            }
            else
            {
                // RowCount and the row handles come from the popup view, so the loop walks the
                // document's rows as that view presents them.
                GridView gridView = searchLookUpEdit_Item.Properties.View;
                // The header is saved first so that myCerd_ID holds the certificate ID before any
                // item is inserted against it. On a new certificate, the items would otherwise
                // have no header to point to.
                _Salvar_Cabeçalho();
                // Row handles run from 0 to RowCount minus 1, one new item per row with a product
                // key.
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    // Rows with a null product key are skipped. chaveItemNota is assumed present
                    // whenever chave is.
                    object chave = gridView.GetRowCellValue(i, "chave_item");
                    object chaveItemNota = gridView.GetRowCellValue(i, "chave_item_nota");
                    if (chave != null)
                    {
                        // Each call opens its own connection, reloads the header by myCerd_ID and
                        // saves one new item.
                        Inserir_iten(chave.ToString(), chaveItemNota.ToString());
                    }
                }
                // The grid is rebuilt once after the whole loop rather than after each item.
                Carregar_Grid();
            }
        }

        /// <summary>
        /// Alterar needs a grid row clicked first, because myCeid_ID is set only by
        /// GridView_Itens_Click.
        /// </summary>
        private void SimpleButton_Alterar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(myCeid_ID))
            {
                Mensagem.Exibir_Aviso("Selecione um item no grid primeiro!");
                return;
            }

            // The code is read from the focused grid row, the same row whose click set myCeid_ID.
            // A null or DBNull code becomes empty, which turns off replication and leaves only the
            // current item.
            object codigo = gridView_Itens.GetFocusedRowCellValue("prod_bar__code");
            string sCodigo_Produto = (codigo != null && codigo != DBNull.Value) ? codigo.ToString().Trim() : string.Empty;

            Alterar_E_Replicar_Para_Mesmo_Produto(sCodigo_Produto);
        }

        /// <summary>
        /// This applies the screen values to the current item and to every grid item with the same
        /// product code, after confirmation when there are several.
        /// </summary>
        private void Alterar_E_Replicar_Para_Mesmo_Produto(string sCodigo_Produto)
        {
            // Collects the ID of every saved row that shares the product code, the focused row
            // included. For example, a code on rows with IDs 7 and 12 yields two IDs and triggers
            // the confirmation.
            List<string> ceids = new List<string>();
            // The grid's source is the table Carregar_Grid bound, so matching uses saved
            // certificate items and not the item lookup.
            DataTable dtGrid = gridControl_Item.DataSource as DataTable;
            if (dtGrid != null && dtGrid.Columns.Contains("prod_bar__code") && dtGrid.Columns.Contains("ceid_id") && !string.IsNullOrEmpty(sCodigo_Produto))
            {
                foreach (DataRow x in dtGrid.Rows)
                {
                    if (x["prod_bar__code"] == null || x["prod_bar__code"] == DBNull.Value) continue;
                    // Codes are compared after trimming, so padding differences in prod_bar__code
                    // do not hide repeated products.
                    if (x["prod_bar__code"].ToString().Trim() == sCodigo_Produto) ceids.Add(x["ceid_id"].ToString());
                }
            }

            // This falls back to the focused item alone when the product code is empty, when the
            // grid lacks the code or ID columns, or when no row matched.
            if (ceids.Count == 0) ceids.Add(myCeid_ID);

            // Confirmation is asked only when the change will be replicated to more than one item.
            // A single item is saved without a prompt.
            if (ceids.Count > 1)
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Este produto aparece " + ceids.Count.ToString() + " vezes nesta nota. Confirma a alteração e replicação das informações da tela para todos eles?") != DialogResult.Yes) return;
            }

            try
            {
                // Iniciar and Descansar are paired. The catch also calls Descansar, so the pair
                // stays balanced when an item fails part way through.
                Trabalho.Iniciar(true);
                ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
                // One connection is shared by every item. Each item is reloaded before the screen
                // values are applied, so fields not written by Preencher_Item_Com_Tela keep their
                // stored values.
                foreach (string sCeid in ceids)
                {
                    clsCertificado_Qualidade_Item_Doc objCertificado_Item = new clsCertificado_Qualidade_Item_Doc(null, conexao);
                    objCertificado_Item.ID = sCeid;
                    objCertificado_Item.Carregar();
                    Preencher_Item_Com_Tela(objCertificado_Item);
                    objCertificado_Item.Salvar();
                }
                conexao.Fechar();
                Carregar_Grid();
                Trabalho.Descansar();
                // The message reports how many IDs were processed. For example, three matching
                // rows give "Informações replicadas para 3 itens com sucesso!".
                Mensagem.Exibir_Aviso(ceids.Count == 1 ? "Item alterado com sucesso!" : "Informações replicadas para " + ceids.Count.ToString() + " itens com sucesso!");
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                // Errors go to the shared handler after the busy state has been released.
                ValnoTra.Tratar_Erro(ex);
            }
        }


        /// <summary>
        /// This copies every chemical, mechanical and text field from the screen into the item.
        /// Empty or null editors become empty strings through Pegar_Texto_Editor.
        /// </summary>
        private void Preencher_Item_Com_Tela(clsCertificado_Qualidade_Item_Doc objCertificado_Item)
        {
            // Unlike Salvar and Inserir_iten, which skip null text editors, this always assigns,
            // so a cleared editor overwrites the stored text with an empty string.
            objCertificado_Item.Observacoes = Pegar_Texto_Editor(memoEdit_Complemento);
            objCertificado_Item.Norma = Pegar_Texto_Editor(textEdit_Norma);
            objCertificado_Item.Material = Pegar_Texto_Editor(textEdit_Material);
            // The numeric editors are copied as they are. After Limpar_Tela they hold 0, so an
            // untouched editor saves 0.
            objCertificado_Item.Quimica_c = evranoTextEditNumero_C.Valor;
            objCertificado_Item.Quimica_mn = evranoTextEditNumero_MN.Valor;
            objCertificado_Item.Quimica_si = evranoTextEditNumero_SI.Valor;
            objCertificado_Item.Quimica_p = evranoTextEditNumero_P.Valor;
            objCertificado_Item.Quimica_s = evranoTextEditNumero_S.Valor;
            objCertificado_Item.Quimica_cr = evranoTextEditNumero_CR.Valor;
            objCertificado_Item.Quimica_ni = evranoTextEditNumero_NI.Valor;
            objCertificado_Item.Quimica_mo = evranoTextEditNumero_MO.Valor;
            objCertificado_Item.Quimica_cu = evranoTextEditNumero_Cu.Valor;
            objCertificado_Item.Mecanico_limite_escalonamento = Pegar_Texto_Editor(textEdit_Limite_Escalonamento);
            objCertificado_Item.Mecanico_limite_resistencia = Pegar_Texto_Editor(textEdit_Limite_Resistencia);
            objCertificado_Item.Mecanico_cargar_ruptura = Pegar_Texto_Editor(textEdit_Carga_Captura);
            objCertificado_Item.Mecanico_limite_estriccao = Pegar_Texto_Editor(textEdit_Restriccao);
            objCertificado_Item.Mecanico_limite_alongamento = Pegar_Texto_Editor(textEdit_Alongamento);
            objCertificado_Item.Mecanico_limite_dureza = Pegar_Texto_Editor(textEdit_Dureza);
            objCertificado_Item.Mecanico_limite_carga_prova = Pegar_Texto_Editor(textEdit_Carga_Prova);
            // Corrida is trimmed so that stray spaces do not make two runs look different.
            objCertificado_Item.Corrida = Pegar_Texto_Editor(textEdit_Corrida).Trim();
            // The date comes from the hidden editor, which only the last-certificate prefill fills
            // and Limpar_Tela sets to null.
            objCertificado_Item.Data_Ult_Certificado = dateEdit_Ult_Certificado.DateTime;
        }

        /// <summary>
        /// Null, a missing editor and DBNull all map to an empty string, so the item never receives
        /// null text from here.
        /// </summary>
        private string Pegar_Texto_Editor(DevExpress.XtraEditors.BaseEdit objEditor)
        {
            if (objEditor == null || objEditor.EditValue == null || objEditor.EditValue == DBNull.Value) return string.Empty;
            // Any other value is passed through ToString, so a number or date takes the text of
            // the current culture.
            return objEditor.EditValue.ToString();
        }



        /// <summary>
        /// Runs whenever the item lookup value changes. That includes code setting it in
        /// GridView_Itens_Click and carregar_LookUP_Itens_ID, and TextChanged setting it to null.
        /// </summary>
        private void SearchLookUpEdit_Item_EditValueChanged(object sender, EventArgs e)
        {
            // The keys come from the popup's focused row rather than from the new EditValue, so
            // they describe whichever row that view has focused.
            if (searchLookUpEdit_Item != null && searchLookUpEdit_Item.Properties.View != null)
            {
                string sChave_Nota = null;
                object ocChave_Nota = searchLookUpEdit_Item.Properties.View.GetFocusedRowCellValue("chave_item_nota");
                object ocChave_Item = searchLookUpEdit_Item.Properties.View.GetFocusedRowCellValue("chave_item");
                // A missing product key stays null, and the check below treats it the same as
                // empty.
                string sChave_Item = ocChave_Item != null ? ocChave_Item.ToString() : null;

                if (ocChave_Nota != null)
                {
                    sChave_Nota = ocChave_Nota.ToString();
                }

                // The fields are cleared before loading. A product with no earlier certificate
                // therefore shows empty text and zero composition instead of the previous item's
                // values.
                Limpar_Tela();
                // The last certificate is looked up only when both the note-item key and the
                // product key are present. A cleared lookup just leaves the screen empty.
                if (!string.IsNullOrEmpty(sChave_Nota) && !string.IsNullOrEmpty(sChave_Item))
                {
                    Pega_Ultimo_Certificado_Preenche_Tela(sChave_Item);
                }
            }
        }

        /// <summary>
        /// This prefills the screen with the most recent certificate values recorded for the
        /// product. The screen is left untouched when none exists.
        /// </summary>
        private void Pega_Ultimo_Certificado_Preenche_Tela(string chave_item)
        {
            // A new connection is opened for each prefill and closed at the end of the method,
            // whether or not a certificate was found.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            clsCertificado_Qualidade_Item_Doc objCertificado_Item = new clsCertificado_Qualidade_Item_Doc(null, conexao);
            // The current item ID goes into the object, while the product key is passed to
            // Carregar_Ultimo_Por_Produto on its own.
            objCertificado_Item.ID = myCeid_ID;

            // Only a true result copies values. On false nothing is assigned, so the caller's
            // cleared fields stay as they are.
            if (objCertificado_Item.Carregar_Ultimo_Por_Produto(chave_item))
            {
                memoEdit_Complemento.EditValue = objCertificado_Item.Observacoes;
                textEdit_Norma.EditValue = objCertificado_Item.Norma;
                textEdit_Material.EditValue = objCertificado_Item.Material;
                evranoTextEditNumero_C.Valor = objCertificado_Item.Quimica_c;
                evranoTextEditNumero_MN.Valor = objCertificado_Item.Quimica_mn;
                evranoTextEditNumero_SI.Valor = objCertificado_Item.Quimica_si;
                evranoTextEditNumero_P.Valor = objCertificado_Item.Quimica_p;
                evranoTextEditNumero_S.Valor = objCertificado_Item.Quimica_s;
                evranoTextEditNumero_CR.Valor = objCertificado_Item.Quimica_cr;
                evranoTextEditNumero_NI.Valor = objCertificado_Item.Quimica_ni;
                evranoTextEditNumero_MO.Valor = objCertificado_Item.Quimica_mo;
                evranoTextEditNumero_Cu.Valor = objCertificado_Item.Quimica_cu;
                textEdit_Limite_Escalonamento.EditValue = objCertificado_Item.Mecanico_limite_escalonamento;
                textEdit_Limite_Resistencia.EditValue = objCertificado_Item.Mecanico_limite_resistencia;
                textEdit_Carga_Captura.EditValue = objCertificado_Item.Mecanico_cargar_ruptura;
                textEdit_Restriccao.EditValue = objCertificado_Item.Mecanico_limite_estriccao;
                textEdit_Alongamento.EditValue = objCertificado_Item.Mecanico_limite_alongamento;
                textEdit_Dureza.EditValue = objCertificado_Item.Mecanico_limite_dureza;
                textEdit_Carga_Prova.EditValue = objCertificado_Item.Mecanico_limite_carga_prova;
                textEdit_Corrida.EditValue = objCertificado_Item.Corrida;
                // The date is assigned through EditValue here, while the save paths read it back
                // through DateTime.
                dateEdit_Ult_Certificado.EditValue = objCertificado_Item.Data_Ult_Certificado;
            }
            conexao.Fechar();
        }
        /// <summary>
        /// Changing the document type refills the series list only. The loaded document key and the
        /// item lookup stay until Carregar is pressed again.
        /// </summary>
        private void RadioGroup_Tipo_Documento_SelectedIndexChanged(object sender, EventArgs e)
        {
            Carrega_Combo();
        }

        /// <summary>
        /// Clicking a grid row makes it the current item (myCeid_ID). Alterar and the fields below
        /// then work on that row.
        /// </summary>
        private void GridView_Itens_Click(object sender, EventArgs e)
        {
            // Clicking outside a data row yields null here and leaves the current item unchanged.
            if (gridView_Itens.GetFocusedRowCellValue("ceid_id") == null) return;

            // Kept as text until another row is clicked. Remover does not use this field and
            // deletes by the focused row instead.
            myCeid_ID = gridView_Itens.GetFocusedRowCellValue("ceid_id").ToString();
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            clsCertificado_Qualidade_Item_Doc objCertificado_Item = new clsCertificado_Qualidade_Item_Doc(null, conexao);
            objCertificado_Item.ID = myCeid_ID;
            // The item is loaded by ID on a connection that is closed at the end of this method.
            objCertificado_Item.Carregar();

            // Complemento is set here and again at the end, because the lookup change in between
            // clears it.
            memoEdit_Complemento.EditValue = objCertificado_Item.Observacoes;
            // Setting the lookup value raises EditValueChanged, which clears the screen and loads
            // the product's last certificate. The item's own values are assigned after that, so
            // they prevail.
            searchLookUpEdit_Item.EditValue = objCertificado_Item.Chave_Documento_Item_Saida.ToString();
            textEdit_Norma.EditValue = objCertificado_Item.Norma;
            textEdit_Material.EditValue = objCertificado_Item.Material;
            evranoTextEditNumero_C.Valor = objCertificado_Item.Quimica_c;
            evranoTextEditNumero_MN.Valor = objCertificado_Item.Quimica_mn;
            evranoTextEditNumero_SI.Valor = objCertificado_Item.Quimica_si;
            evranoTextEditNumero_P.Valor = objCertificado_Item.Quimica_p;
            evranoTextEditNumero_S.Valor = objCertificado_Item.Quimica_s;
            evranoTextEditNumero_CR.Valor = objCertificado_Item.Quimica_cr;
            evranoTextEditNumero_NI.Valor = objCertificado_Item.Quimica_ni;
            evranoTextEditNumero_MO.Valor = objCertificado_Item.Quimica_mo;
            evranoTextEditNumero_Cu.Valor = objCertificado_Item.Quimica_cu;
            textEdit_Limite_Escalonamento.EditValue = objCertificado_Item.Mecanico_limite_escalonamento;
            textEdit_Limite_Resistencia.EditValue = objCertificado_Item.Mecanico_limite_resistencia;
            textEdit_Carga_Captura.EditValue = objCertificado_Item.Mecanico_cargar_ruptura;
            textEdit_Restriccao.EditValue = objCertificado_Item.Mecanico_limite_estriccao;
            textEdit_Alongamento.EditValue = objCertificado_Item.Mecanico_limite_alongamento;
            textEdit_Dureza.EditValue = objCertificado_Item.Mecanico_limite_dureza;
            textEdit_Carga_Prova.EditValue = objCertificado_Item.Mecanico_limite_carga_prova;
            textEdit_Corrida.EditValue = objCertificado_Item.Corrida;
            // The hidden date is not reassigned after the lookup change. It keeps the value from
            // the product's last certificate, or null when there is none.
            memoEdit_Complemento.EditValue = objCertificado_Item.Observacoes;

            conexao.Fechar();
        }

        private void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            string sCeid_Id = string.Empty;
            try
            {
                // A missing focused row makes ToString throw. The catch turns that into the
                // "select an item" warning.
                sCeid_Id = gridView_Itens.GetFocusedRowCellValue("ceid_id").ToString();
            }
            catch
            {
                Mensagem.Exibir_Aviso("Selecione um item primeiro!");
                return;
            }

            try
            {
                Trabalho.Iniciar(true);
                ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsCertificado_Qualidade_Item_Doc objCertificado_Item = new clsCertificado_Qualidade_Item_Doc(null, conexao);
                objCertificado_Item.ID = sCeid_Id;
                // The delete runs as soon as a row is focused, with no confirmation prompt.
                objCertificado_Item.Excluir();
                // Carregar_Grid opens its own connection, so the grid is rebuilt while this one is
                // still open.
                Carregar_Grid();
                conexao.Fechar();
                Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                ValnoTra.Tratar_Erro(ex);
            }
        }

        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            // Passing false makes Salvar save the header and then the single item selected in the
            // lookup, using the screen values.
            Salvar(false);
        }

        private void frmCertificado_Qualidade_Shown(object sender, EventArgs e)
        {
            // Loading runs on Shown, after the Load handler has filled the series combo and the
            // model lookup. This lets Carregar_Tela position both of them.
            if (!string.IsNullOrWhiteSpace(myCerd_ID)) Carregar_Tela();
        }

        private void textEdit_Numero_Pedido_LostFocus(object sender, EventArgs e)
        {
            // Padding to 10 digits works on the text only for lookup purposes: "123" becomes
            // "0000000123". The editor's text is not changed here.
            Funcoes.Texto.Preencher_Zeros(textEdit_Documento.Text, 10);
        }

        /// <summary>
        /// This also fires for the Text assignment in Carregar_Tela, which reloads the lookup
        /// afterwards.
        /// </summary>
        private void textEdit_Numero_Pedido_TextChanged(object sender, EventArgs e)
        {
            // A new document number clears the item lookup, so items of the previously loaded
            // document cannot be picked for the new one.
            searchLookUpEdit_Item.EditValue = null;
            searchLookUpEdit_Item.Properties.DataSource = null;

        }

        private void simpleButton_Carregar_Click(object sender, EventArgs e)
        {
            // The typed text is passed as is. The helper pads it according to the document type.
            carregar_LookUP_Itens_Documento(textEdit_Documento.Text);
        }

        /// <summary>
        /// This loads the document's items into the item lookup. The number is zero-padded by
        /// document type, for example "123" becomes "0000000123" for notes and sales orders and
        /// "000123" for purchase orders.
        /// </summary>
        private void carregar_LookUP_Itens_Documento(string sNumero_Nota)
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            // One stored procedure serves every document type, and @Tipo tells them apart.
            Stored_Procedure SP = new Stored_Procedure("sp_IXTEREL_frmCertificado_Qualidade_Doc_searchLookUpEdit");
            string Numero = sNumero_Nota;
            string Tipo = string.Empty;
            // The indices exclude each other, so at most one branch runs. For example, index 3
            // with "42" gives Tipo Pedido_Compra and the number "000042". Any other index leaves
            // Tipo empty and sends the number unpadded.
            if (radioGroup_Tipo_Documento.SelectedIndex == 0)
            {
                Tipo = "Nota_Propria";
                Numero = Funcoes.Texto.Preencher_Zeros(sNumero_Nota, 10);
            }
            if (radioGroup_Tipo_Documento.SelectedIndex == 1)
            {
                Tipo = "Nota_Terceiro";
                Numero = Funcoes.Texto.Preencher_Zeros(sNumero_Nota, 10);
            }
            if (radioGroup_Tipo_Documento.SelectedIndex == 4)
            {
                Tipo = "Pedido_Venda";
                Numero = Funcoes.Texto.Preencher_Zeros(sNumero_Nota, 10);
            }
            if (radioGroup_Tipo_Documento.SelectedIndex == 3)
            {
                Tipo = "Pedido_Compra";
                Numero = Funcoes.Texto.Preencher_Zeros(sNumero_Nota, 6);
            }


            // Parameters are sent as VarChar, so the padded number keeps its leading zeros.
            SP.Adicionar_Parametro("@Documento", SqlDbType.VarChar, Numero, false);
            SP.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, Tipo, false);
            // No series selected is sent as an empty string rather than null.
            if (comboBoxEdit_Serie.EditValue == null)
                SP.Adicionar_Parametro("@Serie", SqlDbType.VarChar, string.Empty, false);
            else
                SP.Adicionar_Parametro("@Serie", SqlDbType.VarChar, comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave, false);

            // The result comes back as a DataSet, and table 0 holds one row for each document
            // item.
            conexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            if (SP.Retorno_DataSet.Tables.Count > 0)
            {
                if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The lookup settings are applied again on every load, in the same way as
                    // carregar_LookUP_Itens_ID, so either loader leaves the lookup set up alike.
                    searchLookUpEdit_Item.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                    searchLookUpEdit_Item.Properties.ShowClearButton = false;
                    searchLookUpEdit_Item.Properties.DisplayMember = "item";
                    searchLookUpEdit_Item.Properties.ValueMember = "chave_item_nota";
                    searchLookUpEdit_Item.Properties.DataSource = SP.Retorno_DataSet.Tables[0];

                    // The document key is taken from the first row. Every row returned for one
                    // document is expected to carry the same chave_documento.
                    myChaveDocumento = SP.Retorno_DataSet.Tables[0].Rows[0]["chave_documento"].ToString();
                }
                else
                {
                    // When nothing is found, the previous data source and myChaveDocumento are
                    // left as they were.
                    Mensagem.Exibir_Aviso("Documento não Encontrado");
                }
            }
            else
            {
                Mensagem.Exibir_Aviso("Documento não Encontrado");
            }
        }

        /// <summary>
        /// This loads the item lookup from the keys stored on an existing certificate, rather than
        /// from a typed number.
        /// </summary>
        private void carregar_LookUP_Itens_ID(clsCertificado_Qualidade_Doc objCertificado)
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure SP = new Stored_Procedure("sp_IXTEREL_frmCertificado_Qualidade_Doc_ID_searchLookUpEdit");
            // All four document keys are sent together, taken from whichever fields the stored
            // certificate has.
            SP.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, objCertificado.Nota_Entrada_Id, false);
            SP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objCertificado.Nota_Saida_Id, false);
            // An empty sales-order ID is sent as NULL, because Guid.Parse would throw on an empty
            // string.
            if (objCertificado.Pedido_Venda_Id == "")
                SP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            else
                SP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objCertificado.Pedido_Venda_Id), false);
            // The purchase-order key is sent as Char, while the sales-order key above is sent as a
            // uniqueidentifier.
            SP.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, objCertificado.Pedido_Compra_Id, false);

            conexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            if (SP.Retorno_DataSet.Tables.Count > 0)
            {
                if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    searchLookUpEdit_Item.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                    searchLookUpEdit_Item.Properties.ShowClearButton = false;
                    searchLookUpEdit_Item.Properties.DisplayMember = "item";
                    searchLookUpEdit_Item.Properties.ValueMember = "chave_item_nota";
                    searchLookUpEdit_Item.Properties.DataSource = SP.Retorno_DataSet.Tables[0];

                    // The document key is again read from the first returned row.
                    myChaveDocumento = SP.Retorno_DataSet.Tables[0].Rows[0]["chave_documento"].ToString();

                    // The first item is preselected, which triggers EditValueChanged and the
                    // prefill of its last values.
                    searchLookUpEdit_Item.EditValue = SP.Retorno_DataSet.Tables[0].Rows[0]["chave_item_nota"].ToString();
                }
                else
                {
                    Mensagem.Exibir_Aviso("Documento não Encontrado");
                }
            }
            else
            {
                Mensagem.Exibir_Aviso("Documento não Encontrado");
            }
        }

        /// <summary>
        /// Subscribed to the registration component's field validation. The body is empty, so every
        /// field passes.
        /// </summary>
        private void evranoCadastro_Certificado_ValidandoCampo(object sender, EVRANOCadastro_ValidandoCampoEventArgs e)
        {

        }

        /// <summary>
        /// Editing in the items grid is cancelled for every column except "Valor", compared
        /// case-insensitively.
        /// </summary>
        private void gridView_Atributos_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The cast relies on the sender being a GridView. Here the handler is attached only to
            // gridView_Itens.
            GridView gridView = (GridView)sender;

            // Adding a field name to this array would make that column editable as well.
            string[] Bloqueio = new string[] { "Valor" };

            bool blockAcesso = false;
            // Both sides are upper-cased, so "valor" and "VALOR" both count as listed.
            foreach (string item in Bloqueio)
            {
                if (item.ToUpper() == gridView.FocusedColumn.FieldName.ToUpper())
                {
                    blockAcesso = true;
                }
            }

            // No column that the designer adds to gridView_Itens is named Valor, so every designed
            // column cancels editing. For example, focusing prod_desc cancels.
            if (!blockAcesso) e.Cancel = true;
        }

        private void barButtonItem_Salvar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon save stores only the header. On success the form closes with
            // DialogResult.OK so the caller can refresh.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração do Certificado?") == DialogResult.Yes)
            {
                Trabalho.Iniciar(true);
                // Salvar(true) runs its checks before writing, so a false result means a warning
                // has already been shown.
                if (Salvar(true))
                {
                    DialogResult = DialogResult.OK;
                    Trabalho.Descansar();
                    Close();
                }
                else
                {
                    // After a failed check the busy state is released and the form stays open for
                    // correction.
                    Trabalho.Descansar();
                }
            }
        }

        /// <summary>
        /// Everything is set up with one connection: images, the close button, the model lookup and
        /// the attachments tab. The series combo is filled last.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Trabalho.Iniciar(true);
            ribbon_Certificado.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Certificado.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            // Index 4 selects the same image from both the 16 and the 32 pixel collections just
            // assigned.
            barButtonItem_Salvar.ImageIndex = 4;
            barButtonItem_Salvar.LargeImageIndex = 4;

            evranoCadastro_Certificado.Setar_Form_Controlado(this);

            // A new certificate defaults to the current date. Carregar_Tela overwrites it for an
            // existing certificate and makes it read-only.
            dateEdit_Emissao.DateTime = DateTime.Now;
            dateEdit_Emissao.Properties.ShowClear = false;
            dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            // The close button only closes the form and leaves DialogResult unchanged, unlike the
            // ribbon save.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Certificado.Pages[0]).ItemClick += frmCertificado_Qualidade_ItemClick;

            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure SP = new Stored_Procedure("sp_IXTEREL_frmCertificado_Qualidade_searchLookUpEdit_Modelo");

            // The model list comes from a stored procedure, and table 0 of its result is bound as
            // the lookup source.
            conexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // The null text appears while no model is selected. The item lookup gets its own null
            // text in the same step.
            searchLookUpEdit_Modelo.Properties.NullText = "[Nenhum Modelo Selecionado]";
            searchLookUpEdit_Modelo.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Modelo.Properties.ShowClearButton = false;
            searchLookUpEdit_Modelo.Properties.DisplayMember = "mdcq_nome";
            searchLookUpEdit_Modelo.Properties.ValueMember = "mdcq_id";
            searchLookUpEdit_Modelo.Properties.DataSource = SP.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Item.Properties.NullText = "[Nenhum Item Selecionado]";
            // The model is fixed to ID 1 and made read-only, so every certificate from this screen
            // uses that model.
            searchLookUpEdit_Modelo.EditValue = 1;
            searchLookUpEdit_Modelo.Properties.ReadOnly = true;

            // The attachments control is created for every form, new or existing. Only an existing
            // certificate gets loaded into it.
            uscCertificado_Anexos uscCertificado_Anexos = new uscCertificado_Anexos();
            xtraTabPage_Anexos.Controls.Add(uscCertificado_Anexos);
            uscCertificado_Anexos.Dock = DockStyle.Fill;

            // Attachments are loaded only for an existing certificate. For a new one, the control
            // starts with no certificate.
            if (myCerd_ID != string.Empty)
            {
                // The header is loaded on the startup connection and handed to the attachments
                // control both as a field and through Carregar, before that connection is closed.
                clsCertificado_Qualidade_Doc objCertificado_Qualidade_Doc = new clsCertificado_Qualidade_Doc(null, conexao);
                objCertificado_Qualidade_Doc.ID = myCerd_ID;
                objCertificado_Qualidade_Doc.Carregar();
                uscCertificado_Anexos.myCertificado = objCertificado_Qualidade_Doc;

                uscCertificado_Anexos.Carregar(conexao, objCertificado_Qualidade_Doc);
            }
            conexao.Fechar();
            conexao = null;
            SP = null;
            // Carrega_Combo opens its own connection after this one is closed, and it fills the
            // series for the current document type.
            Carrega_Combo();
            Trabalho.Descansar();
        }

        private void Carrega_Combo()
        {
            // Clearing first keeps series from an earlier document type from piling up in the
            // list.
            comboBoxEdit_Serie.Properties.Items.Clear();

            // Order types have no series, so the combo stays empty and @Serie is sent as an empty
            // string.
            if (radioGroup_Tipo_Documento.SelectedIndex == 4 || radioGroup_Tipo_Documento.SelectedIndex == 3)
            {
            }
            else
            {
                ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
                DataSet ds = new DataSet();
                string Sql = "";
                // Own-note series are read from the exit-document table joined to the series
                // table, giving a key and a name for each.
                if (radioGroup_Tipo_Documento.SelectedIndex == 0)
                    Sql = "select distinct fiou_seri as Serie, seri_name from Fiscal_Document_Out inner join Fiscal_Series on seri_pkey=fiou_seri where fiou_date>'01/01/2019' ORDER BY fiou_seri";
                // For third-party notes the document type field serves as both the key and the
                // name, and empty types are left out.
                if (radioGroup_Tipo_Documento.SelectedIndex == 1)
                    Sql = "select distinct fiin_type as Serie, fiin_type as seri_name  from Fiscal_Document_in where fiin_date>'01/01/2019' and fiin_type<>'' ORDER BY fiin_type";

                ds = conexao.Carregar_DataSet(Sql);
                // BeginUpdate and EndUpdate group all the additions into one refresh of the combo.
                comboBoxEdit_Serie.Properties.BeginUpdate();
                foreach (DataRow DR in ds.Tables[0].Rows)
                {
                    comboBoxEdit_Serie.CALTARIX_Adicionar_Item(DR["Serie"].ToString(), DR["seri_name"].ToString());
                }
                comboBoxEdit_Serie.Properties.EndUpdate();
                // The first series is preselected, so a lookup never runs with a blank series for
                // note types.
                comboBoxEdit_Serie.SelectedIndex = 0;
                conexao.Fechar();


            }
        }

        /// <summary>
        /// The items grid is always rebuilt from the database using the current myCerd_ID, rather
        /// than being patched in place.
        /// </summary>
        private void Carregar_Grid()
        {
            Trabalho.Iniciar(true);
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            clsCertificado_Qualidade_Doc objCertificado = new clsCertificado_Qualidade_Doc(null, conexao);
            objCertificado.ID = myCerd_ID;
            // The header is reloaded by ID and assigned to the item object, which Carregar_Todos
            // uses to list the rows.
            objCertificado.Carregar();
            clsCertificado_Qualidade_Item_Doc objCertificado_Item = new clsCertificado_Qualidade_Item_Doc(null, conexao);
            objCertificado_Item.Certificado = objCertificado;
            // Only table 0 of the result is bound to the grid.
            gridControl_Item.DataSource = objCertificado_Item.Carregar_Todos().Tables[0];

            conexao.Fechar();
            Trabalho.Descansar();
        }

        private void frmCertificado_Qualidade_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The document key goes into the ID field that matches the selected document type. The
        /// other three IDs are left as the object's defaults.
        /// </summary>
        private void _Salvar_Cabeçalho()
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            clsCertificado_Qualidade_Doc objCertificado = new clsCertificado_Qualidade_Doc(null, conexao);
            objCertificado.ID = myCerd_ID;
            objCertificado.Emissao = dateEdit_Emissao.DateTime;
            clsModelo_Certificado objModelo_Certificado_Qualidade = new clsModelo_Certificado(null);
            objModelo_Certificado_Qualidade.ID = searchLookUpEdit_Modelo.EditValue.ToString();
            objCertificado.Modelo_Certificado = objModelo_Certificado_Qualidade;
            // Header notes come from memoEdit_Observacao, which is separate from the per-item
            // memoEdit_Complemento.
            objCertificado.Observacoes = memoEdit_Observacao.Text;
            // For example, with index 1 selected the loaded key goes to Nota_Entrada_Id.
            if (radioGroup_Tipo_Documento.SelectedIndex == 0) objCertificado.Nota_Saida_Id = myChaveDocumento;
            if (radioGroup_Tipo_Documento.SelectedIndex == 1) objCertificado.Nota_Entrada_Id = myChaveDocumento;
            if (radioGroup_Tipo_Documento.SelectedIndex == 4) objCertificado.Pedido_Venda_Id = myChaveDocumento;
            if (radioGroup_Tipo_Documento.SelectedIndex == 3) objCertificado.Pedido_Compra_Id = myChaveDocumento;
            objCertificado.Salvar();

            // The ID returned by the save is copied back, so later saves on this form reuse the
            // same header instead of creating another.
            myCerd_ID = objCertificado.ID;
            conexao.Fechar();
        }
        /// <summary>
        /// With bCabc true only the header is saved. Otherwise the header is saved first and then
        /// the item selected in the lookup, using the screen values.
        /// </summary>
        private bool Salvar(bool bCabc)
        {
            // A document must be loaded first, because the header needs myChaveDocumento to link
            // the certificate.
            if (myChaveDocumento == string.Empty)
            {
                Mensagem.Exibir_Aviso("Carregue o Documento antes de salvar!");
                return false;
            }
            if (searchLookUpEdit_Modelo.EditValue == null)
            {
                Mensagem.Exibir_Aviso("Nenhum Modelo de Certificado selecionado!");
                return false;
            }
            if (bCabc)
            {
                _Salvar_Cabeçalho();
                return true;
            }
            else
            {

                // This check comes before the header save, so a missing item leaves the database
                // untouched.
                if (searchLookUpEdit_Item.EditValue == null)
                {
                    Mensagem.Exibir_Aviso("Nenhum Item selecionado!");
                    return false;
                }
                _Salvar_Cabeçalho();


                ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsCertificado_Qualidade_Doc objCertificado = new clsCertificado_Qualidade_Doc(null, conexao);
                clsCertificado_Qualidade_Item_Doc objCertificado_Item = new clsCertificado_Qualidade_Item_Doc(null, conexao);
                objCertificado.ID = myCerd_ID;
                // The header is reloaded by ID on this method's connection, after
                // _Salvar_Cabeçalho has closed its own.
                objCertificado.Carregar();

                // The product comes from the focused row of the lookup popup, while the note-item
                // key comes from EditValue. Both refer to the selected item.
                string prod_pkey = searchLookUpEdit_Item.Properties.View.GetFocusedRowCellValue("chave_item").ToString();
                clsProduto objProduto = new clsProduto(null, conexao);
                objProduto.Pkey = prod_pkey;
                objProduto.Carregar();
                objCertificado_Item.Produto = objProduto;

                objCertificado_Item.Certificado = objCertificado;
                // EditValue holds the note-item key because the lookup's ValueMember is
                // chave_item_nota.
                string chaveItemNota = searchLookUpEdit_Item.EditValue.ToString();
                // Item-note keys longer than 35 characters are stored as entry-item keys and all
                // others as exit-item keys. Only one of the two fields is assigned here, so the
                // other keeps whatever an earlier save on this form left in it.
                if (chaveItemNota.Length > 35) myChaveDocumentoItem_Entrada = chaveItemNota;
                else myChaveDocumentoItem_Saida = chaveItemNota;

                // Null editors leave the item's text fields at their defaults instead of writing
                // "null".
                if (memoEdit_Complemento.EditValue != null)
                    objCertificado_Item.Observacoes = memoEdit_Complemento.EditValue.ToString();
                if (textEdit_Norma.EditValue != null)
                    objCertificado_Item.Norma = textEdit_Norma.EditValue.ToString();
                if (textEdit_Material.EditValue != null)
                    objCertificado_Item.Material = textEdit_Material.EditValue.ToString();
                // The numeric editors are always copied, while the text editors above and below
                // are copied only when they are not null.
                objCertificado_Item.Quimica_c = evranoTextEditNumero_C.Valor;
                objCertificado_Item.Quimica_mn = evranoTextEditNumero_MN.Valor;
                objCertificado_Item.Quimica_si = evranoTextEditNumero_SI.Valor;
                objCertificado_Item.Quimica_p = evranoTextEditNumero_P.Valor;
                objCertificado_Item.Quimica_s = evranoTextEditNumero_S.Valor;
                objCertificado_Item.Quimica_cr = evranoTextEditNumero_CR.Valor;
                objCertificado_Item.Quimica_ni = evranoTextEditNumero_NI.Valor;
                objCertificado_Item.Quimica_mo = evranoTextEditNumero_MO.Valor;
                objCertificado_Item.Quimica_cu = evranoTextEditNumero_Cu.Valor;
                if (textEdit_Limite_Escalonamento.EditValue != null)
                    objCertificado_Item.Mecanico_limite_escalonamento = textEdit_Limite_Escalonamento.EditValue.ToString();
                if (textEdit_Limite_Resistencia.EditValue != null)
                    objCertificado_Item.Mecanico_limite_resistencia = textEdit_Limite_Resistencia.EditValue.ToString();
                if (textEdit_Carga_Captura.EditValue != null)
                    objCertificado_Item.Mecanico_cargar_ruptura = textEdit_Carga_Captura.EditValue.ToString();
                if (textEdit_Restriccao.EditValue != null)
                    objCertificado_Item.Mecanico_limite_estriccao = textEdit_Restriccao.EditValue.ToString();
                if (textEdit_Alongamento.EditValue != null)
                    objCertificado_Item.Mecanico_limite_alongamento = textEdit_Alongamento.EditValue.ToString();
                if (textEdit_Dureza.EditValue != null)
                    objCertificado_Item.Mecanico_limite_dureza = textEdit_Dureza.EditValue.ToString();
                if (textEdit_Carga_Prova.EditValue != null)
                    objCertificado_Item.Mecanico_limite_carga_prova = textEdit_Carga_Prova.EditValue.ToString();
                objCertificado_Item.Chave_Documento_Item_Entrada = myChaveDocumentoItem_Entrada;
                objCertificado_Item.Chave_Documento_Item_Saida = myChaveDocumentoItem_Saida;
                // Limpar_Tela sets Corrida to an empty string rather than null, so this ToString
                // call gets text after a clear.
                objCertificado_Item.Corrida = textEdit_Corrida.EditValue.ToString().Trim();
                objCertificado_Item.Data_Ult_Certificado = dateEdit_Ult_Certificado.DateTime;

                // The item object gets no ID before this save, unlike Alterar, which sets an ID
                // and loads the item before saving.
                objCertificado_Item.Salvar();
                Carregar_Grid();
                conexao.Fechar();
                return true;
            }
        }

        private void Inserir_iten(string chave_item, string chaveItemNota)
        {
            // Each call opens and closes its own connection and reloads the header by myCerd_ID,
            // so the header must already be saved.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            clsCertificado_Qualidade_Doc objCertificado = new clsCertificado_Qualidade_Doc(null, conexao);
            clsCertificado_Qualidade_Item_Doc objCertificado_Item = new clsCertificado_Qualidade_Item_Doc(null, conexao);
            objCertificado.ID = myCerd_ID;
            objCertificado.Carregar();

            // If the product already has a certificate item, its last recorded values are reused
            // rather than the screen's values. The loaded ID is cleared so this new row does not
            // carry the ID of the item it was copied from.
            if (objCertificado_Item.Carregar_Ultimo_Por_Produto(chave_item))
            {
                objCertificado_Item.ID = "";
                objCertificado_Item.Certificado = objCertificado;
                // The same length rule as in Salvar decides whether the key goes to the entry or
                // the exit field: more than 35 characters means entry.
                if (chaveItemNota.Length > 35) myChaveDocumentoItem_Entrada = chaveItemNota;
                else myChaveDocumentoItem_Saida = chaveItemNota;

                objCertificado_Item.Chave_Documento_Item_Entrada = myChaveDocumentoItem_Entrada;
                objCertificado_Item.Chave_Documento_Item_Saida = myChaveDocumentoItem_Saida;
            }
            else
            {
                // With no earlier certificate, the product is loaded from its key and the screen
                // values fill the item, as in Salvar, except for Corrida.
                clsProduto objProduto = new clsProduto(null, conexao);
                objProduto.Pkey = chave_item;
                objProduto.Carregar();
                objCertificado_Item.Produto = objProduto;

                objCertificado_Item.Certificado = objCertificado;
                if (memoEdit_Complemento.EditValue != null)
                    objCertificado_Item.Observacoes = memoEdit_Complemento.EditValue.ToString();
                if (textEdit_Norma.EditValue != null)
                    objCertificado_Item.Norma = textEdit_Norma.EditValue.ToString();
                if (textEdit_Material.EditValue != null)
                    objCertificado_Item.Material = textEdit_Material.EditValue.ToString();
                objCertificado_Item.Quimica_c = evranoTextEditNumero_C.Valor;
                objCertificado_Item.Quimica_mn = evranoTextEditNumero_MN.Valor;
                objCertificado_Item.Quimica_si = evranoTextEditNumero_SI.Valor;
                objCertificado_Item.Quimica_p = evranoTextEditNumero_P.Valor;
                objCertificado_Item.Quimica_s = evranoTextEditNumero_S.Valor;
                objCertificado_Item.Quimica_cr = evranoTextEditNumero_CR.Valor;
                objCertificado_Item.Quimica_ni = evranoTextEditNumero_NI.Valor;
                objCertificado_Item.Quimica_mo = evranoTextEditNumero_MO.Valor;
                objCertificado_Item.Quimica_cu = evranoTextEditNumero_Cu.Valor;
                if (textEdit_Limite_Escalonamento.EditValue != null)
                    objCertificado_Item.Mecanico_limite_escalonamento = textEdit_Limite_Escalonamento.EditValue.ToString();
                if (textEdit_Limite_Resistencia.EditValue != null)
                    objCertificado_Item.Mecanico_limite_resistencia = textEdit_Limite_Resistencia.EditValue.ToString();
                if (textEdit_Carga_Captura.EditValue != null)
                    objCertificado_Item.Mecanico_cargar_ruptura = textEdit_Carga_Captura.EditValue.ToString();
                if (textEdit_Restriccao.EditValue != null)
                    objCertificado_Item.Mecanico_limite_estriccao = textEdit_Restriccao.EditValue.ToString();
                if (textEdit_Alongamento.EditValue != null)
                    objCertificado_Item.Mecanico_limite_alongamento = textEdit_Alongamento.EditValue.ToString();
                if (textEdit_Dureza.EditValue != null)
                    objCertificado_Item.Mecanico_limite_dureza = textEdit_Dureza.EditValue.ToString();
                if (textEdit_Carga_Prova.EditValue != null)
                    objCertificado_Item.Mecanico_limite_carga_prova = textEdit_Carga_Prova.EditValue.ToString();
                if (chaveItemNota.Length > 35) myChaveDocumentoItem_Entrada = chaveItemNota;
                else myChaveDocumentoItem_Saida = chaveItemNota;

                objCertificado_Item.Chave_Documento_Item_Entrada = myChaveDocumentoItem_Entrada;
                objCertificado_Item.Chave_Documento_Item_Saida = myChaveDocumentoItem_Saida;
                // Items with no earlier certificate are inserted with an empty Corrida, even when
                // the screen has one filled in.
                objCertificado_Item.Corrida = "";
            }
            // Both branches end at this one save on this method's connection.
            objCertificado_Item.Salvar();

            conexao.Fechar();
        }

        /// <summary>
        /// This rebuilds the screen for an existing certificate. Document type, number and model
        /// are locked so the certificate stays tied to its original document.
        /// </summary>
        private void Carregar_Tela()
        {
            // This constructor takes the session and the connection string. The connection it
            // opens is closed through objCertificado.Conexao at the end.
            clsCertificado_Qualidade_Doc objCertificado = new clsCertificado_Qualidade_Doc(Sessao.Sessao_Atual, Logon.String_Conexao);
            objCertificado.ID = myCerd_ID;
            objCertificado.Carregar();

            // Setting Text raises TextChanged, which clears the item lookup. The lookup is loaded
            // again further down.
            textEdit_Documento.Text = objCertificado.Numero_Documento;
            textEdit_Numero.Text = objCertificado.Documento;
            searchLookUpEdit_Modelo.EditValue = objCertificado.Modelo_Certificado.ID;
            memoEdit_Observacao.Text = objCertificado.Observacoes;
            // Emissao is read through Value, so it must be set on every stored certificate this
            // form opens.
            dateEdit_Emissao.DateTime = objCertificado.Emissao.Value;
            // When more than one document ID is filled in, the last non-empty one wins. The order
            // of precedence is sales order, then purchase order, then entry note, then exit note.
            if (objCertificado.Nota_Saida_Id != string.Empty) myChaveDocumento = objCertificado.Nota_Saida_Id;
            if (objCertificado.Nota_Entrada_Id != string.Empty) myChaveDocumento = objCertificado.Nota_Entrada_Id;
            if (objCertificado.Pedido_Compra_Id != string.Empty) myChaveDocumento = objCertificado.Pedido_Compra_Id;
            if (objCertificado.Pedido_Venda_Id != string.Empty) myChaveDocumento = objCertificado.Pedido_Venda_Id;

            searchLookUpEdit_Modelo.Properties.ReadOnly = true;
            dateEdit_Emissao.Properties.ReadOnly = true;
            // myCerd_ID is never empty here, because Shown calls this only when it is set. When
            // the radio index below changes, SelectedIndexChanged refills the series list through
            // Carrega_Combo before the series is positioned.
            if (myCerd_ID != "")
            {
                textEdit_Documento.Properties.ReadOnly = true;
                radioGroup_Tipo_Documento.Properties.ReadOnly = true;
                simpleButton_Carregar.Enabled = false;
            }

            // The radio selection uses its own precedence: exit note first, then entry note, then
            // sales order, then purchase order. An empty certificate defaults to own notes.
            if (objCertificado.Nota_Saida_Id != string.Empty) radioGroup_Tipo_Documento.SelectedIndex = 0;
            else if (objCertificado.Nota_Entrada_Id != string.Empty) radioGroup_Tipo_Documento.SelectedIndex = 1;
            else if (objCertificado.Pedido_Venda_Id != string.Empty) radioGroup_Tipo_Documento.SelectedIndex = 2;
            else if (objCertificado.Pedido_Compra_Id != string.Empty) radioGroup_Tipo_Documento.SelectedIndex = 3;
            else radioGroup_Tipo_Documento.SelectedIndex = 0;

            // The series is positioned from the exit note when there is one. Otherwise it is taken
            // from the third-party note.
            if (objCertificado.Nota_Saida_Id != string.Empty) comboBoxEdit_Serie.CALTARIX_Posicionar_Item(objCertificado.Nota_Fiscal_Propria.Serie_Fiscal.ID);
            else comboBoxEdit_Serie.CALTARIX_Posicionar_Item(objCertificado.Nota_Fiscal_Terceiros.Serie);

            // The item lookup is reloaded with the stored document number, which also sets
            // myChaveDocumento from the query result.
            carregar_LookUP_Itens_Documento(objCertificado.Numero_Documento);


            // The grid is loaded last, from myCerd_ID, after the lookup reload has set
            // myChaveDocumento from the query result.
            Carregar_Grid();
            objCertificado.Conexao.Fechar();
            objCertificado = null;
        }

        /// <summary>
        /// Composition values reset to zero and text fields to empty strings, never to null.
        /// </summary>
        private void Limpar_Tela()
        {
            memoEdit_Complemento.EditValue = string.Empty;
            textEdit_Norma.EditValue = string.Empty;
            textEdit_Material.EditValue = string.Empty;
            evranoTextEditNumero_C.Valor = 0;
            evranoTextEditNumero_MN.Valor = 0;
            evranoTextEditNumero_SI.Valor = 0;
            evranoTextEditNumero_P.Valor = 0;
            evranoTextEditNumero_S.Valor = 0;
            evranoTextEditNumero_CR.Valor = 0;
            evranoTextEditNumero_NI.Valor = 0;
            evranoTextEditNumero_MO.Valor = 0;
            evranoTextEditNumero_Cu.Valor = 0;
            textEdit_Limite_Escalonamento.EditValue = string.Empty;
            textEdit_Limite_Resistencia.EditValue = string.Empty;
            textEdit_Carga_Captura.EditValue = string.Empty;
            textEdit_Restriccao.EditValue = string.Empty;
            textEdit_Alongamento.EditValue = string.Empty;
            textEdit_Dureza.EditValue = string.Empty;
            textEdit_Carga_Prova.EditValue = string.Empty;
            textEdit_Corrida.EditValue = string.Empty;
            // The date is the only field cleared to null. The save paths then store whatever
            // DateTime the editor gives for that state.
            dateEdit_Ult_Certificado.EditValue = null;
        }

        /// <summary>
        /// Reads all items through the object's Certificado and filters them by its Produto's code,
        /// so both must be set. Any matching row returns true.
        /// </summary>
        private bool Item_ja_Incluso(clsCertificado_Qualidade_Item_Doc objCertificado_Item)
        {
            DataTable dt = objCertificado_Item.Carregar_Todos().Tables[0];
            // For example, a product code 123 builds the filter expression prod_bar__code = 123 on
            // the loaded table.
            DataRow[] dr = dt.Select("prod_bar__code = " + objCertificado_Item.Produto.Codigo);
            if (dr.Length == 0) return false;
            return true;
        }


        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only when disposing is true, meaning the call
            // came from Dispose and not from a finalizer.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ribbon_Certificado = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Certificado = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Item = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dateEdit_Ult_Certificado = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Adicionar_Todos = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.radioGroup_Tipo_Documento = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Corrida = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Carga_Prova = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Dureza = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Alongamento = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Restriccao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Carga_Captura = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Limite_Escalonamento = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Limite_Resistencia = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit_Modelo = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Opcoes = new DevExpress.XtraEditors.GroupControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Cu = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Complemento = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_MO = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_NI = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_CR = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_S = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_P = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_SI = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_MN = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_C = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Norma = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Material = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Carregar = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.searchLookUpEdit_Item = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Item_Pedido = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_Anexos = new DevExpress.XtraTab.XtraTabPage();
            this.evranoCadastro_Certificado = new CALTARIX.Winforms.Componentes.EVRANOCadastro( this.components );
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_Certificado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ult_Certificado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ult_Certificado.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Corrida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carga_Prova.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Alongamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Restriccao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carga_Captura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite_Escalonamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite_Resistencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).BeginInit();
            this.groupControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Complemento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Norma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Material.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Item.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            this.SuspendLayout();
            // ribbon_Certificado
            this.ribbon_Certificado.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Certificado.ExpandCollapseItem.Id = 0;
            this.ribbon_Certificado.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Certificado.ExpandCollapseItem,
            this.barButtonItem_Salvar});
            this.ribbon_Certificado.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Certificado.MaxItemId = 2;
            this.ribbon_Certificado.Name = "ribbon_Certificado";
            this.ribbon_Certificado.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Certificado.Size = new System.Drawing.Size(1031, 158);
            this.ribbon_Certificado.StatusBar = this.ribbonStatusBar;
            // barButtonItem_Salvar
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // ribbonPage1
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Certificado";
            // ribbonPageGroup1
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Certificado";
            // ribbonStatusBar
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 757);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Certificado;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1031, 24);
            // panelControl3
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 158);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1031, 599);
            this.panelControl3.TabIndex = 8;
            // panelControl4
            this.panelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl4.Controls.Add(this.xtraTabControl1);
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1027, 591);
            this.panelControl4.TabIndex = 6;
            // xtraTabControl1
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 3);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Certificado;
            this.xtraTabControl1.Size = new System.Drawing.Size(1017, 583);
            this.xtraTabControl1.TabIndex = 6;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Certificado,
            this.xtraTabPage_Anexos});
            // xtraTabPage_Certificado
            this.xtraTabPage_Certificado.Controls.Add(this.gridControl_Item);
            this.xtraTabPage_Certificado.Controls.Add(this.dateEdit_Ult_Certificado);
            this.xtraTabPage_Certificado.Controls.Add(this.simpleButton_Adicionar_Todos);
            this.xtraTabPage_Certificado.Controls.Add(this.simpleButton_Alterar);
            this.xtraTabPage_Certificado.Controls.Add(this.labelControl2);
            this.xtraTabPage_Certificado.Controls.Add(this.comboBoxEdit_Serie);
            this.xtraTabPage_Certificado.Controls.Add(this.simpleButton_Adicionar);
            this.xtraTabPage_Certificado.Controls.Add(this.simpleButton_Remover);
            this.xtraTabPage_Certificado.Controls.Add(this.memoEdit_Observacao);
            this.xtraTabPage_Certificado.Controls.Add(this.radioGroup_Tipo_Documento);
            this.xtraTabPage_Certificado.Controls.Add(this.groupControl1);
            this.xtraTabPage_Certificado.Controls.Add(this.searchLookUpEdit_Modelo);
            this.xtraTabPage_Certificado.Controls.Add(this.groupControl_Opcoes);
            this.xtraTabPage_Certificado.Controls.Add(this.simpleButton_Carregar);
            this.xtraTabPage_Certificado.Controls.Add(this.dateEdit_Emissao);
            this.xtraTabPage_Certificado.Controls.Add(this.textEdit_Numero);
            this.xtraTabPage_Certificado.Controls.Add(this.searchLookUpEdit_Item);
            this.xtraTabPage_Certificado.Controls.Add(this.labelControl6);
            this.xtraTabPage_Certificado.Controls.Add(this.labelControl4);
            this.xtraTabPage_Certificado.Controls.Add(this.textEdit_Documento);
            this.xtraTabPage_Certificado.Controls.Add(this.labelControl5);
            this.xtraTabPage_Certificado.Controls.Add(this.labelControl_Item_Pedido);
            this.xtraTabPage_Certificado.Controls.Add(this.labelControl3);
            this.xtraTabPage_Certificado.Controls.Add(this.labelControl7);
            this.xtraTabPage_Certificado.Name = "xtraTabPage_Certificado";
            this.xtraTabPage_Certificado.Size = new System.Drawing.Size(1015, 558);
            this.xtraTabPage_Certificado.Text = "Dados do Certificado";
            // gridControl_Item
            this.gridControl_Item.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridControl_Item.Location = new System.Drawing.Point(4, 311);
            this.gridControl_Item.MainView = this.gridView_Itens;
            this.gridControl_Item.MenuManager = this.ribbon_Certificado;
            this.gridControl_Item.Name = "gridControl_Item";
            this.gridControl_Item.Size = new System.Drawing.Size(1003, 244);
            this.gridControl_Item.TabIndex = 189;
            this.gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens,
            this.gridView1});
            // gridView_Itens
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn16,
            this.gridColumn4,
            this.gridColumn10,
            this.gridColumn13,
            this.gridColumn12,
            this.gridColumn17,
            this.gridColumn7});
            this.gridView_Itens.GridControl = this.gridControl_Item;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;
            // gridColumn16
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn16.Caption = "Sequencial";
            this.gridColumn16.FieldName = "sequencial";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 0;
            this.gridColumn16.Width = 60;
            // gridColumn4
            this.gridColumn4.Caption = "Código";
            this.gridColumn4.FieldName = "prod_bar__code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 80;
            // gridColumn10
            this.gridColumn10.Caption = "Descrição";
            this.gridColumn10.FieldName = "prod_desc";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 638;
            // gridColumn13
            this.gridColumn13.Caption = "UM";
            this.gridColumn13.FieldName = "prod_unit";
            this.gridColumn13.MinWidth = 21;
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 3;
            this.gridColumn13.Width = 50;
            // gridColumn12
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Quantidade";
            this.gridColumn12.FieldName = "item_qtd";
            this.gridColumn12.MinWidth = 21;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 4;
            this.gridColumn12.Width = 70;
            // gridColumn17
            this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn17.Caption = "Ult. Certificado";
            this.gridColumn17.FieldName = "ceid_data_ult_certificado";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 5;
            this.gridColumn17.Width = 100;
            // gridColumn7
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "ceid_id";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Width = 50;
            // gridView1
            this.gridView1.GridControl = this.gridControl_Item;
            this.gridView1.Name = "gridView1";
            // dateEdit_Ult_Certificado
            this.dateEdit_Ult_Certificado.EditValue = null;
            this.dateEdit_Ult_Certificado.Location = new System.Drawing.Point(631, 283);
            this.dateEdit_Ult_Certificado.MenuManager = this.ribbon_Certificado;
            this.dateEdit_Ult_Certificado.Name = "dateEdit_Ult_Certificado";
            this.dateEdit_Ult_Certificado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Ult_Certificado.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_Ult_Certificado.Size = new System.Drawing.Size(46, 20);
            this.dateEdit_Ult_Certificado.TabIndex = 178;
            this.dateEdit_Ult_Certificado.Tag = "#V#";
            this.dateEdit_Ult_Certificado.Visible = false;
            // simpleButton_Adicionar_Todos
            this.simpleButton_Adicionar_Todos.Location = new System.Drawing.Point(893, 81);
            this.simpleButton_Adicionar_Todos.Name = "simpleButton_Adicionar_Todos";
            this.simpleButton_Adicionar_Todos.Size = new System.Drawing.Size(114, 24);
            this.simpleButton_Adicionar_Todos.TabIndex = 186;
            this.simpleButton_Adicionar_Todos.Text = "Adiciona Todos Itens";
            // simpleButton_Alterar
            this.simpleButton_Alterar.Location = new System.Drawing.Point(773, 281);
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size(114, 24);
            this.simpleButton_Alterar.TabIndex = 185;
            this.simpleButton_Alterar.Text = "Alterar";
            // labelControl2
            this.labelControl2.Location = new System.Drawing.Point(254, 87);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 184;
            this.labelControl2.Text = "Série:";
            // comboBoxEdit_Serie
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(290, 84);
            this.comboBoxEdit_Serie.MenuManager = this.ribbon_Certificado;
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(82, 20);
            this.comboBoxEdit_Serie.TabIndex = 183;
            // simpleButton_Adicionar
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(893, 281);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(114, 24);
            this.simpleButton_Adicionar.TabIndex = 181;
            this.simpleButton_Adicionar.Text = "Adiciona";
            // simpleButton_Remover
            this.simpleButton_Remover.Location = new System.Drawing.Point(511, 281);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(114, 24);
            this.simpleButton_Remover.TabIndex = 182;
            this.simpleButton_Remover.Text = "Remover";
            // memoEdit_Observacao
            this.memoEdit_Observacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Observacao.Location = new System.Drawing.Point(94, 34);
            this.memoEdit_Observacao.MenuManager = this.ribbon_Certificado;
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(913, 38);
            this.memoEdit_Observacao.TabIndex = 177;
            // radioGroup_Tipo_Documento
            this.radioGroup_Tipo_Documento.Location = new System.Drawing.Point(515, 82);
            this.radioGroup_Tipo_Documento.MenuManager = this.ribbon_Certificado;
            this.radioGroup_Tipo_Documento.Name = "radioGroup_Tipo_Documento";
            this.radioGroup_Tipo_Documento.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Notas Proprias"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Notas de Terceiros")});
            this.radioGroup_Tipo_Documento.Size = new System.Drawing.Size(248, 23);
            this.radioGroup_Tipo_Documento.TabIndex = 172;
            // groupControl1
            this.groupControl1.Controls.Add(this.labelControl26);
            this.groupControl1.Controls.Add(this.textEdit_Corrida);
            this.groupControl1.Controls.Add(this.textEdit_Carga_Prova);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.textEdit_Dureza);
            this.groupControl1.Controls.Add(this.textEdit_Alongamento);
            this.groupControl1.Controls.Add(this.labelControl23);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.textEdit_Restriccao);
            this.groupControl1.Controls.Add(this.labelControl22);
            this.groupControl1.Controls.Add(this.textEdit_Carga_Captura);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.textEdit_Limite_Escalonamento);
            this.groupControl1.Controls.Add(this.labelControl20);
            this.groupControl1.Controls.Add(this.textEdit_Limite_Resistencia);
            this.groupControl1.Controls.Add(this.labelControl21);
            this.groupControl1.Location = new System.Drawing.Point(511, 150);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(495, 126);
            this.groupControl1.TabIndex = 180;
            this.groupControl1.Text = "Ensaio Mecânico";
            // labelControl26
            this.labelControl26.Location = new System.Drawing.Point(292, 104);
            this.labelControl26.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(35, 13);
            this.labelControl26.TabIndex = 170;
            this.labelControl26.Text = "Corrida";
            // textEdit_Corrida
            this.textEdit_Corrida.Location = new System.Drawing.Point(337, 101);
            this.textEdit_Corrida.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Corrida.Name = "textEdit_Corrida";
            this.textEdit_Corrida.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Corrida.TabIndex = 169;
            // textEdit_Carga_Prova
            this.textEdit_Carga_Prova.Location = new System.Drawing.Point(123, 100);
            this.textEdit_Carga_Prova.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Carga_Prova.Name = "textEdit_Carga_Prova";
            this.textEdit_Carga_Prova.Size = new System.Drawing.Size(114, 20);
            this.textEdit_Carga_Prova.TabIndex = 168;
            // labelControl10
            this.labelControl10.Location = new System.Drawing.Point(50, 102);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(64, 13);
            this.labelControl10.TabIndex = 167;
            this.labelControl10.Text = "Carga Prova:";
            // textEdit_Dureza
            this.textEdit_Dureza.Location = new System.Drawing.Point(337, 75);
            this.textEdit_Dureza.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Dureza.Name = "textEdit_Dureza";
            this.textEdit_Dureza.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Dureza.TabIndex = 166;
            // textEdit_Alongamento
            this.textEdit_Alongamento.Location = new System.Drawing.Point(123, 75);
            this.textEdit_Alongamento.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Alongamento.Name = "textEdit_Alongamento";
            this.textEdit_Alongamento.Size = new System.Drawing.Size(114, 20);
            this.textEdit_Alongamento.TabIndex = 165;
            // labelControl23
            this.labelControl23.Location = new System.Drawing.Point(293, 78);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(38, 13);
            this.labelControl23.TabIndex = 164;
            this.labelControl23.Text = "Dureza:";
            // labelControl9
            this.labelControl9.Location = new System.Drawing.Point(50, 78);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(67, 13);
            this.labelControl9.TabIndex = 163;
            this.labelControl9.Text = "Alongamento:";
            // textEdit_Restriccao
            this.textEdit_Restriccao.Location = new System.Drawing.Point(337, 50);
            this.textEdit_Restriccao.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Restriccao.Name = "textEdit_Restriccao";
            this.textEdit_Restriccao.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Restriccao.TabIndex = 162;
            // labelControl22
            this.labelControl22.Location = new System.Drawing.Point(277, 53);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(47, 13);
            this.labelControl22.TabIndex = 161;
            this.labelControl22.Text = "Estricção:";
            // textEdit_Carga_Captura
            this.textEdit_Carga_Captura.Location = new System.Drawing.Point(123, 50);
            this.textEdit_Carga_Captura.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Carga_Captura.Name = "textEdit_Carga_Captura";
            this.textEdit_Carga_Captura.Size = new System.Drawing.Size(114, 20);
            this.textEdit_Carga_Captura.TabIndex = 160;
            // labelControl14
            this.labelControl14.Location = new System.Drawing.Point(243, 28);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(88, 13);
            this.labelControl14.TabIndex = 147;
            this.labelControl14.Text = "Limite Resistência:";
            // textEdit_Limite_Escalonamento
            this.textEdit_Limite_Escalonamento.Location = new System.Drawing.Point(123, 25);
            this.textEdit_Limite_Escalonamento.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Limite_Escalonamento.Name = "textEdit_Limite_Escalonamento";
            this.textEdit_Limite_Escalonamento.Size = new System.Drawing.Size(114, 20);
            this.textEdit_Limite_Escalonamento.TabIndex = 129;
            // labelControl20
            this.labelControl20.Location = new System.Drawing.Point(26, 28);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(92, 13);
            this.labelControl20.TabIndex = 128;
            this.labelControl20.Text = "Limite Escoamento:";
            // textEdit_Limite_Resistencia
            this.textEdit_Limite_Resistencia.Location = new System.Drawing.Point(337, 25);
            this.textEdit_Limite_Resistencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Limite_Resistencia.Name = "textEdit_Limite_Resistencia";
            this.textEdit_Limite_Resistencia.Size = new System.Drawing.Size(142, 20);
            this.textEdit_Limite_Resistencia.TabIndex = 130;
            // labelControl21
            this.labelControl21.Location = new System.Drawing.Point(27, 53);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(90, 13);
            this.labelControl21.TabIndex = 131;
            this.labelControl21.Text = "Carga de Ruptura:";
            // searchLookUpEdit_Modelo
            this.searchLookUpEdit_Modelo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchLookUpEdit_Modelo.Location = new System.Drawing.Point(559, 8);
            this.searchLookUpEdit_Modelo.MenuManager = this.ribbon_Certificado;
            this.searchLookUpEdit_Modelo.Name = "searchLookUpEdit_Modelo";
            this.searchLookUpEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Modelo.Properties.PopupView = this.gridView2;
            this.searchLookUpEdit_Modelo.Size = new System.Drawing.Size(447, 20);
            this.searchLookUpEdit_Modelo.TabIndex = 176;
            this.searchLookUpEdit_Modelo.Tag = "#V#";
            // gridView2
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // gridColumn6
            this.gridColumn6.Caption = "Modelo de Certificado";
            this.gridColumn6.FieldName = "mdcq_nome";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            // groupControl_Opcoes
            this.groupControl_Opcoes.Controls.Add(this.labelControl25);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_Cu);
            this.groupControl_Opcoes.Controls.Add(this.labelControl1);
            this.groupControl_Opcoes.Controls.Add(this.memoEdit_Complemento);
            this.groupControl_Opcoes.Controls.Add(this.labelControl24);
            this.groupControl_Opcoes.Controls.Add(this.labelControl13);
            this.groupControl_Opcoes.Controls.Add(this.labelControl12);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_MO);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_NI);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_CR);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_S);
            this.groupControl_Opcoes.Controls.Add(this.labelControl19);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_P);
            this.groupControl_Opcoes.Controls.Add(this.labelControl18);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_SI);
            this.groupControl_Opcoes.Controls.Add(this.labelControl17);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_MN);
            this.groupControl_Opcoes.Controls.Add(this.labelControl16);
            this.groupControl_Opcoes.Controls.Add(this.evranoTextEditNumero_C);
            this.groupControl_Opcoes.Controls.Add(this.labelControl15);
            this.groupControl_Opcoes.Controls.Add(this.textEdit_Norma);
            this.groupControl_Opcoes.Controls.Add(this.labelControl8);
            this.groupControl_Opcoes.Controls.Add(this.textEdit_Material);
            this.groupControl_Opcoes.Controls.Add(this.labelControl11);
            this.groupControl_Opcoes.Location = new System.Drawing.Point(4, 150);
            this.groupControl_Opcoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl_Opcoes.Name = "groupControl_Opcoes";
            this.groupControl_Opcoes.Size = new System.Drawing.Size(493, 155);
            this.groupControl_Opcoes.TabIndex = 179;
            this.groupControl_Opcoes.Text = "Analise Química";
            // labelControl25
            this.labelControl25.Location = new System.Drawing.Point(34, 113);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(17, 13);
            this.labelControl25.TabIndex = 166;
            this.labelControl25.Text = "Cu:";
            // evranoTextEditNumero_Cu
            this.evranoTextEditNumero_Cu.Location = new System.Drawing.Point(52, 107);
            this.evranoTextEditNumero_Cu.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Cu.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_Cu.Name = "evranoTextEditNumero_Cu";
            this.evranoTextEditNumero_Cu.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_Cu.TabIndex = 165;
            this.evranoTextEditNumero_Cu.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(52, 131);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(118, 13);
            this.labelControl1.TabIndex = 164;
            this.labelControl1.Text = "Complemento Descrição:";
            // memoEdit_Complemento
            this.memoEdit_Complemento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Complemento.Location = new System.Drawing.Point(172, 112);
            this.memoEdit_Complemento.MenuManager = this.ribbon_Certificado;
            this.memoEdit_Complemento.Name = "memoEdit_Complemento";
            this.memoEdit_Complemento.Size = new System.Drawing.Size(304, 38);
            this.memoEdit_Complemento.TabIndex = 163;
            // labelControl24
            this.labelControl24.Location = new System.Drawing.Point(386, 85);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(18, 13);
            this.labelControl24.TabIndex = 162;
            this.labelControl24.Text = "Mo:";
            // labelControl13
            this.labelControl13.Location = new System.Drawing.Point(289, 85);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(13, 13);
            this.labelControl13.TabIndex = 161;
            this.labelControl13.Text = "Ni:";
            // labelControl12
            this.labelControl12.Location = new System.Drawing.Point(143, 84);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(15, 13);
            this.labelControl12.TabIndex = 160;
            this.labelControl12.Text = "Cr:";
            // evranoTextEditNumero_MO
            this.evranoTextEditNumero_MO.Location = new System.Drawing.Point(411, 81);
            this.evranoTextEditNumero_MO.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_MO.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_MO.Name = "evranoTextEditNumero_MO";
            this.evranoTextEditNumero_MO.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_MO.TabIndex = 159;
            this.evranoTextEditNumero_MO.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // evranoTextEditNumero_NI
            this.evranoTextEditNumero_NI.Location = new System.Drawing.Point(310, 81);
            this.evranoTextEditNumero_NI.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_NI.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_NI.Name = "evranoTextEditNumero_NI";
            this.evranoTextEditNumero_NI.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_NI.TabIndex = 158;
            this.evranoTextEditNumero_NI.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // evranoTextEditNumero_CR
            this.evranoTextEditNumero_CR.Location = new System.Drawing.Point(169, 81);
            this.evranoTextEditNumero_CR.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_CR.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_CR.Name = "evranoTextEditNumero_CR";
            this.evranoTextEditNumero_CR.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_CR.TabIndex = 157;
            this.evranoTextEditNumero_CR.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // evranoTextEditNumero_S
            this.evranoTextEditNumero_S.Location = new System.Drawing.Point(52, 81);
            this.evranoTextEditNumero_S.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_S.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_S.Name = "evranoTextEditNumero_S";
            this.evranoTextEditNumero_S.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_S.TabIndex = 156;
            this.evranoTextEditNumero_S.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // labelControl19
            this.labelControl19.Location = new System.Drawing.Point(35, 84);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(10, 13);
            this.labelControl19.TabIndex = 155;
            this.labelControl19.Text = "S:";
            // evranoTextEditNumero_P
            this.evranoTextEditNumero_P.Location = new System.Drawing.Point(411, 54);
            this.evranoTextEditNumero_P.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_P.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_P.Name = "evranoTextEditNumero_P";
            this.evranoTextEditNumero_P.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_P.TabIndex = 154;
            this.evranoTextEditNumero_P.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // labelControl18
            this.labelControl18.Location = new System.Drawing.Point(396, 57);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(10, 13);
            this.labelControl18.TabIndex = 153;
            this.labelControl18.Text = "P:";
            // evranoTextEditNumero_SI
            this.evranoTextEditNumero_SI.Location = new System.Drawing.Point(310, 54);
            this.evranoTextEditNumero_SI.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_SI.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_SI.Name = "evranoTextEditNumero_SI";
            this.evranoTextEditNumero_SI.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_SI.TabIndex = 152;
            this.evranoTextEditNumero_SI.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // labelControl17
            this.labelControl17.Location = new System.Drawing.Point(289, 57);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(12, 13);
            this.labelControl17.TabIndex = 151;
            this.labelControl17.Text = "Si:";
            // evranoTextEditNumero_MN
            this.evranoTextEditNumero_MN.Location = new System.Drawing.Point(169, 54);
            this.evranoTextEditNumero_MN.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_MN.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_MN.Name = "evranoTextEditNumero_MN";
            this.evranoTextEditNumero_MN.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_MN.TabIndex = 150;
            this.evranoTextEditNumero_MN.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // labelControl16
            this.labelControl16.Location = new System.Drawing.Point(143, 57);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(18, 13);
            this.labelControl16.TabIndex = 149;
            this.labelControl16.Text = "Mn:";
            // evranoTextEditNumero_C
            this.evranoTextEditNumero_C.Location = new System.Drawing.Point(52, 54);
            this.evranoTextEditNumero_C.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_C.Mascara = "#,###,##0.0000";
            this.evranoTextEditNumero_C.Name = "evranoTextEditNumero_C";
            this.evranoTextEditNumero_C.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_C.TabIndex = 148;
            this.evranoTextEditNumero_C.Valor = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // labelControl15
            this.labelControl15.Location = new System.Drawing.Point(262, 29);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(42, 13);
            this.labelControl15.TabIndex = 147;
            this.labelControl15.Text = "Material:";
            // textEdit_Norma
            this.textEdit_Norma.Location = new System.Drawing.Point(52, 27);
            this.textEdit_Norma.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Norma.Name = "textEdit_Norma";
            this.textEdit_Norma.Size = new System.Drawing.Size(185, 20);
            this.textEdit_Norma.TabIndex = 129;
            // labelControl8
            this.labelControl8.Location = new System.Drawing.Point(15, 30);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(35, 13);
            this.labelControl8.TabIndex = 128;
            this.labelControl8.Text = "Norma:";
            // textEdit_Material
            this.textEdit_Material.Location = new System.Drawing.Point(310, 27);
            this.textEdit_Material.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Material.Name = "textEdit_Material";
            this.textEdit_Material.Size = new System.Drawing.Size(169, 20);
            this.textEdit_Material.TabIndex = 130;
            // labelControl11
            this.labelControl11.Location = new System.Drawing.Point(34, 58);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(11, 13);
            this.labelControl11.TabIndex = 131;
            this.labelControl11.Text = "C:";
            // simpleButton_Carregar
            this.simpleButton_Carregar.Location = new System.Drawing.Point(387, 83);
            this.simpleButton_Carregar.Name = "simpleButton_Carregar";
            this.simpleButton_Carregar.Size = new System.Drawing.Size(110, 23);
            this.simpleButton_Carregar.TabIndex = 168;
            this.simpleButton_Carregar.Text = "Carregar";
            // dateEdit_Emissao
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(385, 7);
            this.dateEdit_Emissao.MenuManager = this.ribbon_Certificado;
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(104, 20);
            this.dateEdit_Emissao.TabIndex = 175;
            this.dateEdit_Emissao.Tag = "#V#";
            // textEdit_Numero
            this.textEdit_Numero.Location = new System.Drawing.Point(94, 6);
            this.textEdit_Numero.MenuManager = this.ribbon_Certificado;
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(222, 20);
            this.textEdit_Numero.TabIndex = 174;
            // searchLookUpEdit_Item
            this.searchLookUpEdit_Item.Location = new System.Drawing.Point(94, 112);
            this.searchLookUpEdit_Item.MenuManager = this.ribbon_Certificado;
            this.searchLookUpEdit_Item.Name = "searchLookUpEdit_Item";
            this.searchLookUpEdit_Item.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Item.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Item.Size = new System.Drawing.Size(913, 20);
            this.searchLookUpEdit_Item.TabIndex = 167;
            this.searchLookUpEdit_Item.Tag = "#V#";
            // searchLookUpEdit1View
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn11,
            this.gridColumn14,
            this.gridColumn15});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // gridColumn8
            this.gridColumn8.Caption = "Item";
            this.gridColumn8.FieldName = "item";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            // gridColumn1
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "produto";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 80;
            // gridColumn2
            this.gridColumn2.Caption = "Produto";
            this.gridColumn2.FieldName = "descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 57;
            // gridColumn3
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "unidade";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 80;
            // gridColumn5
            this.gridColumn5.Caption = "chave_documento";
            this.gridColumn5.FieldName = "chave_documento";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            // gridColumn9
            this.gridColumn9.Caption = "chave_item";
            this.gridColumn9.FieldName = "chave_item";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            // gridColumn11
            this.gridColumn11.Caption = "chave_item_nota";
            this.gridColumn11.FieldName = "chave_item_nota";
            this.gridColumn11.MinWidth = 12;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Width = 45;
            // gridColumn14
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Quantidade";
            this.gridColumn14.FieldName = "qty";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 4;
            this.gridColumn14.Width = 80;
            // gridColumn15
            this.gridColumn15.Caption = "Sequencial";
            this.gridColumn15.FieldName = "sequencial";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 0;
            this.gridColumn15.Width = 80;
            // labelControl6
            this.labelControl6.Location = new System.Drawing.Point(16, 35);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(67, 13);
            this.labelControl6.TabIndex = 171;
            this.labelControl6.Text = "Observações:";
            // labelControl4
            this.labelControl4.Location = new System.Drawing.Point(337, 9);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 13);
            this.labelControl4.TabIndex = 170;
            this.labelControl4.Text = "Emissão:";
            // textEdit_Documento
            this.textEdit_Documento.Location = new System.Drawing.Point(94, 85);
            this.textEdit_Documento.MenuManager = this.ribbon_Certificado;
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 10;
            this.textEdit_Documento.Size = new System.Drawing.Size(143, 20);
            this.textEdit_Documento.TabIndex = 166;
            // labelControl5
            this.labelControl5.Location = new System.Drawing.Point(515, 11);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(38, 13);
            this.labelControl5.TabIndex = 169;
            this.labelControl5.Text = "Modelo:";
            // labelControl_Item_Pedido
            this.labelControl_Item_Pedido.Location = new System.Drawing.Point(25, 115);
            this.labelControl_Item_Pedido.Name = "labelControl_Item_Pedido";
            this.labelControl_Item_Pedido.Size = new System.Drawing.Size(61, 13);
            this.labelControl_Item_Pedido.TabIndex = 165;
            this.labelControl_Item_Pedido.Text = "Item Pedido:";
            // labelControl3
            this.labelControl3.Location = new System.Drawing.Point(12, 9);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(71, 13);
            this.labelControl3.TabIndex = 173;
            this.labelControl3.Text = "N° Certificado:";
            // labelControl7
            this.labelControl7.Location = new System.Drawing.Point(10, 88);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(73, 13);
            this.labelControl7.TabIndex = 164;
            this.labelControl7.Text = "N° Documento:";
            // xtraTabPage_Anexos
            this.xtraTabPage_Anexos.Name = "xtraTabPage_Anexos";
            this.xtraTabPage_Anexos.Size = new System.Drawing.Size(1015, 558);
            this.xtraTabPage_Anexos.Text = "Anexos";
            // evranoCadastro_Certificado
            this.evranoCadastro_Certificado.Chave = "";
            this.evranoCadastro_Certificado.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // frmCertificado_Qualidade_Doc
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1031, 781);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.ribbon_Certificado);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmCertificado_Qualidade_Doc";
            this.Ribbon = this.ribbon_Certificado;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Certificado de Qualidade";
            this.Load += new System.EventHandler(this.frmCertificado_Qualidade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage_Certificado.ResumeLayout(false);
            this.xtraTabPage_Certificado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ult_Certificado.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Ult_Certificado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Corrida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carga_Prova.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Alongamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Restriccao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carga_Captura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite_Escalonamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite_Resistencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Opcoes)).EndInit();
            this.groupControl_Opcoes.ResumeLayout(false);
            this.groupControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Complemento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Norma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Material.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Item.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
